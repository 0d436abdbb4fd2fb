/*
 * Sets up the example's main form. The two bottom buttons open the pages formIO and formXY, and
 * the top label named PLC shows COMM on lime for 1 or NOT_COMM on grey for 0. On load, the form
 * registers four groups with plc: bits 0 to 3 of X and Y under the names in inputs and outputs,
 * and three words. It then hands the bit names to AskAddXY, runs the base load and connects. Each
 * change in the connection is written under the name PLC as 1 or 0.
 */
using System;
using System.Drawing;
using System.Linq;
using Floware.PLC.CAT;
using Jaldavia.FORM;
using Jaldavia.WORD;

namespace JaldaviaExample
{
    /// <summary>
    /// The IO and XY pages behind the bottom buttons, the PLC state on the top bar, and a few X
    /// and Y bits and words of CatServer.
    /// </summary>
    public class ExampleBoot : AskFormBoot
    {
        /// <summary>
        /// Both arrays hold four names, and the loop in OnLoad indexes outputs by inputs.Length, so
        /// the two must keep the same length.
        /// </summary>
        static readonly string[] inputs = Enumerable.Range(0, 4).Select(x => "X_IN" + x).ToArray();
        static readonly string[] outputs = Enumerable.Range(0, 4).Select(x => "Y_OUT" + x).ToArray();

        public ExampleBoot()
        {
            Text = "Jaldavia example";
            AskBottomB1.AskFormID = "formIO";
            AskBottomB2.AskFormID = "formXY";
            askTopPlc.AskName = "PLC";
            // AskState picks a model by comparing its Value as text with the word's value, so "1"
            // and "0" must match that text exactly.
            askTopPlc.AskStateModels.Add(new StateModel { ValueDisplay = "COMM", BackColor = Color.Lime, Value = "1" });
            askTopPlc.AskStateModels.Add(new StateModel { ValueDisplay = "NOT_COMM", BackColor = Color.LightGray, Value = "0" });
        }

        protected override void OnLoad(EventArgs e)
        {
            var bitsX = new CatGroup { Device = CatDevice.X, IsBit = true };
            var bitsY = new CatGroup { Device = CatDevice.Y, IsBit = true };
            for (int i = 0; i < inputs.Length; i++)
            {
                bitsX.AddBitBlock(new CatBitBlock { Name = inputs[i], BitIndex = i });
                bitsY.AddBitBlock(new CatBitBlock { Name = outputs[i], BitIndex = i });
            }
            var wordsX = new CatGroup { Device = CatDevice.X };
            wordsX.AddWordBlock(new CatWordBlock { Name = "X_COUNT", Address = 10, Point = 1, Format = "N" });
            var wordsY = new CatGroup { Device = CatDevice.Y };
            wordsY.AddWordBlock(new CatWordBlock { Name = "Y_SPEED", Address = 10, Point = 2, Format = "SI", Multiple = 10, MultipleFormatter = "f1" });
            wordsY.AddWordBlock(new CatWordBlock { Name = "Y_TEXT", Address = 12, Point = 4, Format = "A" });
            plc.AddGroup(bitsX);
            plc.AddGroup(bitsY);
            plc.AddGroup(wordsX);
            plc.AddGroup(wordsY);

            AskAddXY("X", inputs);
            AskAddXY("Y", outputs);
            base.OnLoad(e);
            // Connecting comes last, after every group is added, so the blocks exist before any
            // change is reported.
            plc.Connect();
        }

        protected override void OnAskCommPLC(string id, bool comm)
        {
            this["PLC"] = comm ? 1 : 0;
        }
    }
}
