/*
 * Two forms that Cell.xml builds for the tests. PanelForm puts one of each Ask control in group G.
 * On load it registers the PLC names those controls bind to, then connects its plc. Its public
 * wrappers let tests reach AskForm's protected members. ChildForm is a small form that tests place
 * inside PanelForm's Fill panel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Floware.PLC.CAT;
using Jaldavia.BIT;
using Jaldavia.EQP;
using Jaldavia.EXT;
using Jaldavia.FORM;
using Jaldavia.WORD;

namespace Tests
{
    /// <summary>
    /// A program's form: prefix P, an AskGroup G of controls, its names registered at word 200 of
    /// CatServer's X and Y maps and connected on load, as FormBoot does.
    /// </summary>
    public class PanelForm : AskForm
    {
        public readonly AskGroup Group = new AskGroup { AskName = "G", Dock = DockStyle.Left, Width = 400 };
        /// <summary>
        /// Lamp, Toggle, SensorB, Blink and NoLamp all read LAMP, so they follow X200.0, and those
        /// with a switch write SW, Y200.0; one bit in tests reaches them all.
        /// </summary>
        public readonly AskBit Lamp = new AskBit { AskNameLP = "LAMP", AskNameSW = "SW" };
        public readonly AskBit Toggle = new AskBit { AskNameLP = "LAMP", AskNameSW = "SW", AskBitType = AskBit.BitType.Toggle };
        public readonly AskBit SensorB = new AskBit { AskNameLP = "LAMP", AskNameSW = "SW", AskSensorType = AskBit.SensorType.B, AskLampType = AskBit.LampType.Fill };
        public readonly AskBit Long = new AskBit { AskNameSW = "SW", AskBitType = AskBit.BitType.LongClick };
        public readonly AskBit Blink = new AskBit { AskNameLP = "LAMP", AskBitType = AskBit.BitType.Blink };
        public readonly AskBit NoLamp = new AskBit { AskNameLP = "LAMP", AskLampType = AskBit.LampType.None };
        /// <summary>
        /// FAKE is never registered in OnLoad, and tests expect clicks on this faked toggle to
        /// change only its lamp.
        /// </summary>
        public readonly AskBit Fake = new AskBit { AskNameLP = "FAKE", AskNameSW = "FAKE", AskFaked = true, AskBitType = AskBit.BitType.Toggle };
        public readonly AskWord Word = new AskWord { AskName = "WORD", AskLabel = "Speed", AskWriteable = true };
        public readonly AskWord Code = new AskWord { AskName = "CODE", AskWordType = AskWord.AskType.Hex };
        /// <summary>
        /// Reads the same word as Code, X201.
        /// </summary>
        public readonly AskState State = new AskState { AskName = "CODE" };
        public readonly AskBelt Belt = new AskBelt { AskBitNameOccupied = "OCC", AskBitNameState = "BELT" };
        public readonly AskDiverter Diverter = new AskDiverter { AskBitNameState = "DVT" };
        public readonly AskBitImage Image = new AskBitImage { AskName = "IMG" };
        public readonly Panel Fill = new Panel { Dock = DockStyle.Fill };

        public PanelForm()
        {
            ClientSize = new Size(800, 600);
            // Fill is added before the left-docked group because WinForms docks the last-added
            // control first: the group takes its 400 pixels and Fill gets the rest.
            Group.Controls.AddRange(new Control[] { Lamp, Toggle, SensorB, Long, Blink, NoLamp, Fake, Word, Code, State, Belt, Diverter, Image });
            Controls.Add(Fill);
            Controls.Add(Group);
            // A word value of 7 shows SEVEN on red, and 8 shows EIGHT on lime.
            State.AskStateModels.Add(new StateModel { Value = "7", ValueDisplay = "SEVEN", BackColor = Color.Red });
            State.AskStateModels.Add(new StateModel { Value = "8", ValueDisplay = "EIGHT", BackColor = Color.Lime });
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The names exist only after the form loads, which is why the test helper waits after
            // Show for P_G_CODE to get a value. Bits sit at X200.0 to .4 and Y200.0, Code at X201
            // and Word at Y202.
            var bitsX = new CatGroup { Device = CatDevice.X, IsBit = true };
            bitsX.AddBitBlock(new CatBitBlock { Name = "P_G_LAMP", Address = 200, BitIndex = 0 });
            bitsX.AddBitBlock(new CatBitBlock { Name = "P_G_OCC", Address = 200, BitIndex = 1 });
            bitsX.AddBitBlock(new CatBitBlock { Name = "P_G_BELT", Address = 200, BitIndex = 2 });
            bitsX.AddBitBlock(new CatBitBlock { Name = "PIMG", Address = 200, BitIndex = 3 });
            bitsX.AddBitBlock(new CatBitBlock { Name = "P_G_DVT", Address = 200, BitIndex = 4 });
            var bitsY = new CatGroup { Device = CatDevice.Y, IsBit = true };
            bitsY.AddBitBlock(new CatBitBlock { Name = "P_G_SW", Address = 200, BitIndex = 0 });
            var wordsX = new CatGroup { Device = CatDevice.X };
            wordsX.AddWordBlock(new CatWordBlock { Name = "P_G_CODE", Address = 201, Point = 1, Format = "N" });
            var wordsY = new CatGroup { Device = CatDevice.Y };
            // Tests read this as two words: with Multiple 10, an entered -12.5 is expected at Y202
            // as the int -125 and shown again as -12.5.
            wordsY.AddWordBlock(new CatWordBlock { Name = "P_G_WORD", Address = 202, Point = 2, Format = "SI", Multiple = 10, MultipleFormatter = "f1" });
            plc.AddGroup(bitsX);
            plc.AddGroup(bitsY);
            plc.AddGroup(wordsX);
            plc.AddGroup(wordsY);
            plc.Connect();
        }

        public void RefreshAll() => AskRefresh();
        public void Rename(AskWord word, string name) => AskRename(word, name);
        public void FillWith(AskForm child, string group) => AskFill(Fill, child, group);
        /// <summary>
        /// Sets the value through the form's indexer; the test expects the control to change while
        /// the bit in CatServer stays as it was.
        /// </summary>
        public void Simulate(string name, object value) => this[name] = value;
    }

    /// <summary>
    /// A form to fill a panel with: an AskGroup holding a lamp.
    /// </summary>
    public class ChildForm : AskForm
    {
        /// <summary>
        /// Has no group name of its own; when filled under "P_G" it follows P_G_LAMP.
        /// </summary>
        public readonly AskBit Lamp = new AskBit { AskNameLP = "LAMP" };

        public ChildForm()
        {
            var group = new AskGroup();
            group.Controls.Add(Lamp);
            Controls.Add(group);
        }
    }
}
