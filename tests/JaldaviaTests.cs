/*
 * Runs the Ask controls and forms end to end against the live CatServer. Each test builds its
 * objects from a Spring file inside Ui.Run and changes bits and words through a raw Client. It
 * then waits with Until for a form to show the change, or presses a control and waits for its
 * write to reach the server. Panel supplies PanelForm from Cell.xml, and Example supplies the
 * example program's boot form from Example.xml. A dialog that a click opens is answered by a
 * Ui.Answer timer set up before the click, because the click blocks until the dialog closes.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Floware.PLC.CAT;
using Floware.Spring;
using Jaldavia;
using Jaldavia.BIT;
using Jaldavia.EQP;
using Jaldavia.EXT;
using Jaldavia.FORM;
using Jaldavia.STK;
using Jaldavia.VIEW;
using JaldaviaExample;
using Xunit;
using static Tests.CatServerFixture;

namespace Tests
{
    /// <summary>
    /// Jaldavia's forms and controls as Spring files put them together, on CatServer: the test
    /// PanelForm (Cell.xml) at word 200, and the example program (Example.xml).
    /// </summary>
    [Collection("cell")]
    public class JaldaviaTests
    {
        /// <summary>
        /// Taking the fixture makes xUnit start the server before these tests run; the tests reach
        /// it only through Client.
        /// </summary>
        public JaldaviaTests(CatServerFixture server) { }

        /// <summary>
        /// Each call builds a new context, so every Spring object, the form included, is new. When
        /// the body ends, the client is closed and Ui.Run disposes the forms.
        /// </summary>
        static void Panel(Action<PanelForm, AppContextXmlFile, Client> body) => Ui.Run(() =>
        {
            var context = new AppContextXmlFile(new[] { "Cell.xml" });
            var form = (PanelForm)context["panel"];
            using (var client = new Client())
            {
                // Four bytes zero X200 to X201 and eight zero Y200 to Y203, so bits left by an
                // earlier test are gone before the form's first read.
                client.Word(CatDevice.X, 200, 0, 0, 0, 0);
                client.Word(CatDevice.Y, 200, 0, 0, 0, 0, 0, 0, 0, 0);
                form.Show();
                // Holds until OnLoad has registered P_G_CODE and a read has given it a value;
                // DoEvents then runs any messages still waiting.
                Until(() => form.plc.HasWordName("P_G_CODE") && form.plc.ReadWord("P_G_CODE").Value != null);
                Application.DoEvents();
                body(form, context, client);
            }
        });

        static void Example(Action<ExampleBoot, AppContextXmlFile, Client> body) => Ui.Run(() =>
        {
            var context = new AppContextXmlFile(new[] { "Example.xml" });
            var boot = (ExampleBoot)context["boot"];
            using (var client = new Client())
            {
                // Zeroes X0 and Y0, and with 12 bytes Y10 to Y15, the words whose values these
                // tests check.
                client.Word(CatDevice.X, 0, 0, 0);
                client.Word(CatDevice.Y, 0, 0, 0);
                client.Word(CatDevice.Y, 10, new byte[12]);
                boot.Show();
                Until(() => boot.askTopPlc.Text == "COMM");
                body(boot, context, client);
            }
        });

        /// <summary>
        /// Picks out a message box's form by its type name, for Ui.Answer on yes/no and OK/Cancel
        /// prompts.
        /// </summary>
        static bool MessageBox(Form form) => form.GetType().Name == "MessageBoxForm";

        [Fact]
        public void AskForm_pushes_plc_changes_into_its_controls_and_sends_their_writes()
        {
            Panel((form, context, client) =>
            {
                // X200.0 is P_G_LAMP. Code is expected to show 0x2A in X201 in hex with four
                // digits, 0x002A.
                client.Bit(CatDevice.X, 200, 0, true);
                client.Word(CatDevice.X, 201, 0x2A, 0);
                Until(() => form.Lamp.AskBitOn && form.Code.AskValue == "0x002A");

                // Press and release write SW, Y200.0, on and then off, as a momentary switch.
                Ui.Press(form.Lamp);
                Until(() => client.IsOn(CatDevice.Y, 200, 0));
                Ui.Release(form.Lamp);
                Until(() => !client.IsOn(CatDevice.Y, 200, 0));

                // With Multiple 10, -12.5 is expected to reach Y202 to Y203 as the int -125.
                Ui.Answer<AskNumpad>(x => x.AskValue = "-12.5");
                Ui.Call(form.Word, "OnClick", EventArgs.Empty);
                Until(() => client.Int32(CatDevice.Y, 202) == -125 && form.Word.AskValue == "-12.5");

                // A simulated value changes the lamp at once but writes nothing: X200.0 stays on
                // in the server.
                form.Simulate("P_G_LAMP", false);
                Assert.False(form.Lamp.AskBitOn);
                Assert.True(client.IsOn(CatDevice.X, 200, 0));
            });
        }

        [Fact]
        public void AskForm_refresh_pushes_every_group_belt_and_diverter_state_too()
        {
            Panel((form, context, client) =>
            {
                client.Bit(CatDevice.X, 200, 2, true);
                client.Bit(CatDevice.X, 200, 4, true);
                Until(() => form.Belt.AskState && form.Diverter.AskState);
                // These are cleared by hand with no PLC change, so only RefreshAll can bring them
                // back.
                form.Belt.AskState = form.Diverter.AskState = form.Lamp.AskBitOn = false;
                // Refresh pushes the values the plc already holds back into every control, so the
                // belt and diverter are expected to read true again.
                form.RefreshAll();
                Assert.True(form.Belt.AskState);
                Assert.True(form.Diverter.AskState);
            });
        }

        [Fact]
        public void AskForm_rename_moves_a_word_and_an_unknown_name_shows_itself()
        {
            Panel((form, context, client) =>
            {
                client.Word(CatDevice.X, 201, 9, 0);
                // An unknown name has no value, so the control is expected to show its full name,
                // P_G_NOPE, instead.
                form.Rename(form.Word, "NOPE");
                Assert.Equal("P_G_NOPE", form.Word.AskValue);
                // Renamed to CODE, Word reads X201 and keeps following it; Word is not hex, so 9
                // shows as 9.
                form.Rename(form.Word, "CODE");
                Until(() => form.Word.AskValue == "9");
                client.Word(CatDevice.X, 201, 10, 0);
                Until(() => form.Word.AskValue == "10");
            });
        }

        [Fact]
        public void AskForm_fill_puts_a_child_form_in_a_panel_under_a_group_name()
        {
            Panel((form, context, client) =>
            {
                client.Bit(CatDevice.X, 200, 0, true);
                Until(() => form.Lamp.AskBitOn);
                var child = (ChildForm)context["child"];
                // Filling under P_G binds the child's LAMP to P_G_LAMP; the lamp is expected on at
                // once, before any new change arrives.
                form.FillWith(child, "P_G");
                Assert.Same(form.Fill, child.Parent);
                Assert.True(child.Lamp.AskBitOn);
                client.Bit(CatDevice.X, 200, 0, false);
                Until(() => !child.Lamp.AskBitOn);
            });
        }

        [Fact]
        public void AskFormBoot_shows_pages_from_its_bottom_buttons_with_state_clock_and_exit_confirmation()
        {
            Example((boot, context, client) =>
            {
                var io = (Form)context["formIO"];
                var xy = (Form)context["formXY"];
                Assert.Same(boot.pnlBody, io.Parent);
                Assert.Same(boot.pnlBody, xy.Parent);
                // B2 brings formXY forward and hides formIO. The pressed button takes
                // AskSeltdBtnBackColor and the other turns transparent.
                boot.AskBottomB2.PerformClick();
                Assert.True(xy.Visible);
                Assert.False(io.Visible);
                Assert.Equal(AskForm.AskSeltdBtnBackColor, boot.AskBottomB2.BackColor);
                Assert.Equal(Color.Transparent, boot.AskBottomB1.BackColor);
                // Only the shape of the clock text is checked, two digits per field, not its
                // value.
                Until(() => Regex.IsMatch(boot.lblTime.Text, @"^\d\d-\d\d \d\d:\d\d:\d\d$"));

                // Cancel on the exit prompt keeps the boot form up; OK then closes it, leaving it
                // hidden or disposed.
                Ui.Answer(MessageBox, x => { }, DialogResult.Cancel);
                boot.AskBottomBExit.PerformClick();
                Assert.True(boot.Visible);
                Ui.Answer(MessageBox, x => { }, DialogResult.OK);
                boot.AskBottomBExit.PerformClick();
                Assert.True(boot.IsDisposed || !boot.Visible);
            });
        }

        [Fact]
        public void AskFormMenu_shows_pages_from_its_menu_buttons()
        {
            Ui.Run(() =>
            {
                var context = new AppContextXmlFile(new[] { "Cell.xml" });
#pragma warning disable CS0618
                // CS0618 is the obsolete-member warning: AskFormMenu is marked obsolete and is
                // still tested here.
                var menu = (AskFormMenu)context["menu"];
#pragma warning restore CS0618
                // The page ids are set before Show; once the menu is shown, pageA is expected in
                // pnlBody with the first button selected.
                menu.btnMenu1.AskFormID = "pageA";
                menu.btnMenu2.AskFormID = "pageB";
                menu.Show();
                Application.DoEvents();
                var pageA = (Form)context["pageA"];
                var pageB = (Form)context["pageB"];
                Assert.Same(menu.pnlBody, pageA.Parent);
                Assert.Equal(AskForm.AskSeltdBtnBackColor, menu.btnMenu1.BackColor);
                menu.btnMenu2.PerformClick();
                Assert.True(pageB.Visible);
                Assert.False(pageA.Visible);
                Assert.Equal(AskForm.AskSeltdBtnBackColor, menu.btnMenu2.BackColor);
            });
        }

        /// <summary>
        /// Column 0 of each row holds the name.
        /// </summary>
        static string[] Names(AskFormIO io) => Enumerable.Range(0, io.dg1.RowCount).Select(i => (string)io.dg1[0, i].Value).ToArray();

        /// <summary>
        /// Gives -1 when the name is not listed.
        /// </summary>
        static int Row(AskFormIO io, string name) => Array.IndexOf(Names(io), name);

        /// <summary>
        /// Calls the form's own double-click handler on column 3, the value column checked at X0.3
        /// below, with a two-click left-button event.
        /// </summary>
        static void DoubleClickValue(AskFormIO io, string name) =>
            Ui.Call(io, "dg1_CellMouseDoubleClick", io.dg1, new DataGridViewCellMouseEventArgs(3, Row(io, name), 5, 5, new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0)));

        [Fact]
        public void AskFormIO_lists_sorts_clears_updates_and_writes_in_write_mode()
        {
            Example((boot, context, client) =>
            {
                var io = (AskFormIO)context["formIO"];
                io.bQueryAll.PerformClick();
                // Query all is expected to list 11 rows. The lower-case search x_in still finds
                // the X_IN names, so matching ignores case.
                Assert.Equal(11, io.dg1.RowCount);
                io.tbName.Text = "x_in";
                io.bQuery.PerformClick();
                Assert.Equal(new[] { "X_IN0", "X_IN1", "X_IN2", "X_IN3" }, Names(io));
                io.SortByIndex(1, SortOrder.Descending);
                Assert.Equal("X_IN3", io.dg1[0, 0].Value);
                // X_IN3, on X0.3, is row 0 after the descending sort, and its value cell is
                // expected to read True.
                client.Bit(CatDevice.X, 0, 3, true);
                Until(() => "True".Equals(io.dg1[3, 0].Value));
                io.btnClear.PerformClick();
                Assert.Equal(0, io.dg1.RowCount);

                // In write mode, a double-click on a value asks AskConfirm before writing. Y_OUT2
                // is Y0.2, which is off after Example zeroes it, and is expected to turn on.
                io.cbWriteMode.Checked = true;
                io.bQueryAll.PerformClick();
                Ui.Answer<AskConfirm>(x => { });
                DoubleClickValue(io, "Y_OUT2");
                Until(() => client.IsOn(CatDevice.Y, 0, 2));

                string original = null;
                // Two timers run at once, each waiting for its own dialog type, so the numpad is
                // filled first and the confirm answered after it. The numpad should open with the
                // current value 0.0, and -3.5 should reach Y10 as -35.
                Ui.Answer<AskNumpad>(x => { original = x.AskOrgV; x.AskValue = "-3.5"; });
                Ui.Answer<AskConfirm>(x => { });
                DoubleClickValue(io, "Y_SPEED");
                Until(() => client.Int32(CatDevice.Y, 10) == -35);
                Assert.Equal("0.0", original);

                Ui.Answer<AskVirtualKB>(x => x.AskValue = "HELLO");
                Ui.Answer<AskConfirm>(x => { });
                // Four words are eight bytes, so HELLO fills Y12 to Y15 followed by three zero
                // bytes.
                DoubleClickValue(io, "Y_TEXT");
                Until(() => Encoding.ASCII.GetString(client.Read(CatDevice.Y, 12, 4)) == "HELLO\0\0\0");
            });
        }

        [Fact]
        public void AskFormIO_search_joins_plain_terms_drops_bang_terms_and_requires_ampersand_terms()
        {
            Example((boot, context, client) =>
            {
                var io = (AskFormIO)context["formIO"];
                // Plain terms add names, ! terms drop names that contain them, and & terms must
                // all be present. The X_IN and Y_OUT names, minus X_IN3, keeping only those with
                // 1, leave X_IN1 and Y_OUT1.
                io.tbName.Text = "X_IN Y_OUT !X_IN3 &1";
                io.bQuery.PerformClick();
                Assert.Equal(new[] { "X_IN1", "Y_OUT1" }, Names(io));
                // Dropping X_IN removes every name that the only plain term added, so the list is
                // empty.
                io.tbName.Text = "X_IN !X_IN &X";
                io.bQuery.PerformClick();
                Assert.Empty(Names(io));
                io.tbName.Text = "_";
                // Unchecking chkBit is expected to rerun the query with no click, leaving only the
                // three word names.
                io.chkBit.Checked = false;
                Assert.Equal(new[] { "X_COUNT", "Y_SPEED", "Y_TEXT" }, Names(io));
            });
        }

        [Fact]
        public void AskFormXY_lists_each_key_with_live_bits()
        {
            Example((boot, context, client) =>
            {
                var xy = (AskFormXY)context["formXY"];
                var pages = xy.Controls.OfType<TabControl>().Single().TabPages.Cast<TabPage>().ToList();
                Assert.Equal(new[] { "X", "Y" }, pages.Select(x => x.Text));
                // The first tab's first control holds one AskBit per X name; X0.1 is expected to
                // drive lamps[1], X_IN1.
                var lamps = pages[0].Controls[0].Controls.OfType<AskBit>().ToList();
                Assert.Equal(new[] { "X_IN0", "X_IN1", "X_IN2", "X_IN3" }, lamps.Select(x => x.AskText));
                client.Bit(CatDevice.X, 0, 1, true);
                Until(() => lamps[1].AskBitOn);
                client.Bit(CatDevice.X, 0, 1, false);
                Until(() => !lamps[1].AskBitOn);
            });
        }

        [Fact]
        public void AskBit_lamp_follows_its_bit_and_a_normal_switch_is_momentary()
        {
            Panel((form, context, client) =>
            {
                client.Bit(CatDevice.X, 200, 0, true);
                Until(() => form.Lamp.AskBitOn && form.Blink.AskBitOn);
                // NoLamp reads the same bit but has no lamp type, so it is expected to stay off.
                Assert.False(form.NoLamp.AskBitOn);
                // Blink runs its private timerBlink only while its bit is on; the bit going off
                // stops the timer and leaves the lamp off.
                Assert.True(Ui.Field<System.Windows.Forms.Timer>(form.Blink, "timerBlink").Enabled);
                client.Bit(CatDevice.X, 200, 0, false);
                Until(() => !form.Lamp.AskBitOn);
                Assert.False(Ui.Field<System.Windows.Forms.Timer>(form.Blink, "timerBlink").Enabled);
                Assert.False(form.Blink.AskBitOn);

                Ui.Press(form.Lamp);
                Until(() => client.IsOn(CatDevice.Y, 200, 0));
                Ui.Release(form.Lamp);
                Until(() => !client.IsOn(CatDevice.Y, 200, 0));

                // AskImage picks an image by name, and Save is expected to give one.
                form.Lamp.AskImage = "Save";
                Assert.NotNull(form.Lamp.Image);
            });
        }

        [Fact]
        public void AskBit_toggle_writes_the_opposite_of_its_lamp()
        {
            Panel((form, context, client) =>
            {
                // The lamp X200.0 is off, so the first click writes ON to Y200.0. Once the lamp is
                // on, the next click writes OFF even though Y200.0 was already on: the write
                // follows the lamp, not the switch bit.
                Ui.Press(form.Toggle);
                Ui.Release(form.Toggle);
                Until(() => client.IsOn(CatDevice.Y, 200, 0));
                client.Bit(CatDevice.X, 200, 0, true);
                Until(() => form.Toggle.AskBitOn);
                Ui.Press(form.Toggle);
                Ui.Release(form.Toggle);
                Until(() => !client.IsOn(CatDevice.Y, 200, 0));
            });
        }

        [Fact]
        public void AskBit_sensor_B_lights_on_an_off_bit_and_writes_reversed()
        {
            Panel((form, context, client) =>
            {
                client.Bit(CatDevice.X, 200, 0, true);
                Until(() => form.Lamp.AskBitOn);
                // Sensor B lights while its bit is off: it is dark with X200.0 on, then lit in
                // AskColorBitOn with the Fill lamp once the bit clears.
                Assert.False(form.SensorB.AskBitOn);
                client.Bit(CatDevice.X, 200, 0, false);
                Until(() => form.SensorB.AskBitOn);
                Assert.Equal(form.SensorB.AskColorBitOn, form.SensorB.BackColor);

                // Y200.0 is set first so the press can be seen writing OFF and the release writing
                // ON.
                client.Bit(CatDevice.Y, 200, 0, true);
                Ui.Press(form.SensorB);
                Until(() => !client.IsOn(CatDevice.Y, 200, 0));
                Ui.Release(form.SensorB);
                Until(() => client.IsOn(CatDevice.Y, 200, 0));
            });
        }

        [Fact]
        public void AskBit_long_click_writes_only_after_the_full_hold()
        {
            Panel((form, context, client) =>
            {
                var label = Ui.Field<Label>(form.Long, "label1");
                bool offThread = false;
                // Flags any colour change of the inner label made off the window thread.
                label.BackColorChanged += (sender, e) => offThread |= form.Long.InvokeRequired;
                form.Long.Height = 60;
                Ui.Press(form.Long);
                // Pump keeps the long click's timers running: a 500 ms hold followed by 2.5 s more
                // must write nothing.
                Pump(500);
                Ui.Release(form.Long);
                Pump(2500);
                Assert.False(client.IsOn(CatDevice.Y, 200, 0));
                Ui.Press(form.Long);
                // If the button is held without release, the write is expected within Until's 5 s.
                Until(() => client.IsOn(CatDevice.Y, 200, 0));
                Ui.Release(form.Long);
                Until(() => label.BackColor == form.Long.AskColorBitOff);
                Assert.Equal(new Point(5, 5), label.Location);
                Assert.False(offThread);
            });
        }

        [Fact]
        public void AskBit_user_confirm_No_and_faked_writes_send_nothing_to_the_plc()
        {
            Panel((form, context, client) =>
            {
                form.Lamp.AskUserConfirm = true;
                // Answering No on the confirm prompt must stop the press from writing.
                Ui.Answer(MessageBox, x => { }, DialogResult.No);
                Ui.Press(form.Lamp);
                Ui.Release(form.Lamp);

                // Fake's names are not registered, so as a faked toggle each press flips its lamp
                // locally.
                Ui.Press(form.Fake);
                Assert.True(form.Fake.AskBitOn);
                Ui.Press(form.Fake);
                Assert.False(form.Fake.AskBitOn);
                // A short wait lets any stray write land before Y200.0 is checked.
                Thread.Sleep(200);
                Assert.False(client.IsOn(CatDevice.Y, 200, 0));
            });
        }

        [Fact]
        public void AskWord_shows_plain_or_hex_values_and_writes_numbers_within_its_range()
        {
            Panel((form, context, client) =>
            {
                client.Word(CatDevice.X, 201, 0xFF, 0);
                Until(() => form.Code.AskValue == "0x00FF");
                Assert.Equal("Speed", form.Word.AskLabel);
                // The tooltip on lblValue shows the address, then the full name.
                Assert.Equal("Y0202 P_G_WORD", Ui.Field<ToolTip>(form.Word, "toolTip1").GetToolTip(Ui.Field<Label>(form.Word, "lblValue")));

                // 500 is above AskNumpadMax and is expected to write nothing; 50 is in range and,
                // times Multiple 10, reaches Y202 as 500.
                form.Word.AskNumpadMin = 0;
                form.Word.AskNumpadMax = 100;
                Ui.Answer<AskNumpad>(x => x.AskValue = "500");
                Ui.Call(form.Word, "OnClick", EventArgs.Empty);
                Ui.Answer<AskNumpad>(x => x.AskValue = "50");
                Ui.Call(form.Word, "OnClick", EventArgs.Empty);
                Until(() => client.Int32(CatDevice.Y, 202) == 500);
            });
        }

        [Fact]
        public void AskState_shows_the_model_matching_the_word()
        {
            Panel((form, context, client) =>
            {
                // The models come from PanelForm's constructor, and the word is X201.
                client.Word(CatDevice.X, 201, 7, 0);
                Until(() => form.State.Text == "SEVEN");
                Assert.Equal(Color.Red, form.State.BackColor);
                client.Word(CatDevice.X, 201, 8, 0);
                Until(() => form.State.Text == "EIGHT");
                Assert.Equal(Color.Lime, form.State.BackColor);
            });
        }

        [Fact]
        public void AskBitImage_shows_its_image_by_index_and_size_on_and_off()
        {
            Panel((form, context, client) =>
            {
                var picture = Ui.Field<PictureBox>(form.Image, "pb1");
                // The index and size are expected to load the picture and make the control 64 by
                // 64; the picture stays disabled until PIMG, X200.3, turns on.
                form.Image.AskImageIndex = 2;
                form.Image.AskImageSize = ImageSize.x64;
                Assert.NotNull(picture.Image);
                Assert.Equal(new Size(64, 64), form.Image.Size);
                Assert.False(picture.Enabled);
                client.Bit(CatDevice.X, 200, 3, true);
                Until(() => picture.Enabled);
            });
        }

        [Fact]
        public void AskBelt_and_AskDiverter_show_direction_occupied_and_service()
        {
            Panel((form, context, client) =>
            {
                var arrows = Ui.Field<Label>(form.Belt, "label1");
                // Three north arrows stack one per line, and a north belt is expected to be taller
                // than it is wide.
                form.Belt.AskArrowCount = 3;
                form.Belt.AskDirection = AskBelt.Direction.North;
                Assert.Equal(string.Join(Environment.NewLine, "▲", "▲", "▲"), arrows.Text);
                Assert.True(form.Belt.Height > form.Belt.Width);

                // With BELT X200.2 and DVT X200.4 off, both show out of service. Turning on those
                // state bits and OCC X200.1 is expected to give the belt its full colour and the
                // diverter its in-service colour.
                Assert.Equal(form.Belt.AskColorOutOfService, arrows.BackColor);
                Assert.Equal(form.Diverter.AskColorOutOfService, form.Diverter.BackColor);
                client.Bit(CatDevice.X, 200, 2, true);
                client.Bit(CatDevice.X, 200, 1, true);
                client.Bit(CatDevice.X, 200, 4, true);
                Until(() => arrows.BackColor == form.Belt.AskColorFull && form.Diverter.BackColor == form.Diverter.AskColorInService);
            });
        }

        [Fact]
        public void AskPort_and_AskCrane_colour_their_states()
        {
            Ui.Run(() =>
            {
                // Built with no PLC, so each setter is expected to repaint at once.
                var port = new AskPort { AskAccessMode = false };
                Assert.Equal(port.AskColorManual, port.BackColor);
                port.AskAccessMode = true;
                Assert.Equal(port.AskColorAuto, port.BackColor);
                port.AskState = Color.Red;
                Assert.Equal(Color.Red, port.Controls[0].BackColor);
                port.AskUsed = false;
                port.AskDirection = AskPort.Direction.West;
                Assert.NotNull(port.Controls[0].BackgroundImage);

                // Each flag colours its own part: busy the left label, occupied the centre button,
                // state false the panel. AskUsed false then overrides the panel with the not-used
                // colour.
                var crane = new AskCrane { AskBusy = true, AskOccupied = true, AskState = false };
                Assert.Equal(crane.AskColorBusy, Ui.Field<Label>(crane, "lblLeft").BackColor);
                Assert.Equal(crane.AskColorFull, Ui.Field<Button>(crane, "btnCenter").BackColor);
                Assert.Equal(crane.AskColorOutOfService, Ui.Field<Panel>(crane, "panel").BackColor);
                crane.AskUsed = false;
                Assert.Equal(crane.AskColorNotUsed, Ui.Field<Panel>(crane, "panel").BackColor);
            });
        }

        [Fact]
        public void AskBank_and_AskSlotMap_number_their_cells_and_raise_clicks()
        {
            Ui.Run(() =>
            {
                var bank = new AskBank { AskCountBay = 3, AskCountLevel = 2, AskBayRight = true, Height = 100 };
                bank.ViewEnable();
                // Cell ids are bay then level, two digits each. With AskBayRight, column 0 is bay
                // 03 and row 0 is level 02, so column 2, row 1 is 0101.
                Assert.Equal("0302", bank.GetCellID(0, 0));
                Assert.Equal("0101", bank.GetCellID(2, 1));
                // Bay 1, level 1 is grid cell [2, 1]; bay 2, level 2 is [1, 0].
                bank.AskId(1, 1, "A");
                bank.AskOccupied(1, 1, true);
                Assert.Equal("A", bank[2, 1].Value);
                Assert.Equal(bank.AskColorFull, bank[2, 1].Style.BackColor);
                bank.AskUsed(2, 2, false);
                Assert.Equal(bank.AskColorNotUsed, bank[1, 0].Style.BackColor);
                string clicked = null;
                bank.AskShelfClick += x => clicked = x;
                // The click handler is called directly, and the event is expected to hand back the
                // cell's id, A.
                Ui.Call(bank, "OnCellClick", new DataGridViewCellEventArgs(2, 1));
                Assert.Equal("A", clicked);
                bank.AskCountBay = 4;
                Ui.Call(bank, "OnCellClick", new DataGridViewCellEventArgs(2, 1));
                Assert.Equal("A", clicked);

                var host = new Form();
                var slots = new AskSlotMap { AskSlotCount = 5, Height = 100 };
                host.Controls.Add(slots);
                host.Show();
                var grid = Ui.Field<DataGridView>(slots, "dg1");
                slots.AskText(2, "W2");
                // Slot n sits in row 5 - n, with slot 1 at the bottom: slot 2 is in row 3 and row
                // 0 is slot 5.
                Assert.Equal("W2", grid[0, 3].Value);
                int slot = 0;
                slots.AskSlotClick += x => slot = x;
                Ui.Call(slots, "dg1_CellClick", grid, new DataGridViewCellEventArgs(0, 0));
                Assert.Equal(5, slot);
                // Counted from the top, slot n sits in row n - 1: slot 2 is in row 1, and with 6
                // slots, slot 6 is in row 5.
                slots.AskSlotTop = true;
                Assert.Equal("W2", grid[0, 1].Value);
                slots.AskSlotCount = 6;
                slots.AskText(6, "W6");
                Assert.Equal("W6", grid[0, 5].Value);
            });
        }

        [Fact]
        public void AskGroup_names_its_tags_and_AskShowButton_takes_images()
        {
            Panel((form, context, client) =>
            {
                // Full names join prefix P, group G and the control's own name with underscores.
                Assert.Equal("P_G_LAMP", form.Lamp.AskFullNameLP);
                Assert.Equal("P_G_SW", form.Lamp.AskFullNameSW);
                Assert.Equal("P_G_WORD", form.Word.AskFullName);
                form.Group.AskLabel = "Group G";
                Assert.Equal("Group G", form.Group.AskLabel);

                var button = new AskShowButton { AskImage = "Exit" };
                Assert.NotNull(button.Image);
                button.AskImage = string.Empty;
                Assert.NotNull(button.Image);
            });
        }

        [Fact]
        public void LINQ_boot_starts_a_program_from_its_Spring_file_and_csvFile_exports_a_grid()
        {
            Ui.Run(() =>
            {
                ExampleBoot shown = null;
                FileDialog saved = null;
                EventHandler idle = null;
                // boot runs until its form closes, so the work is done from Application.Idle. The
                // handler unhooks itself once the form exists and reads COMM, so it acts only
                // once.
                idle = (sender, e) =>
                {
                    shown = Application.OpenForms.OfType<ExampleBoot>().FirstOrDefault();
                    if (shown == null || shown.askTopPlc.Text != "COMM") return;
                    Application.Idle -= idle;
                    var io = shown.pnlBody.Controls.OfType<AskFormIO>().Single();
                    io.bQueryAll.PerformClick();
                    // The save dialog's form is matched by type name. Its private owner field
                    // gives the FileDialog, whose own save button fills in FileName.
                    Ui.Answer(x => x.GetType().Name == "DialogForm", x =>
                    {
                        saved = Ui.Field<FileDialog>(x, "owner");
                        Ui.Field<Button>(saved, "openSaveButton").PerformClick();
                    }, DialogResult.OK);
                    // Save As blocks in the dialog that the timer above answers; closing the boot
                    // form afterwards lets boot return.
                    io.btnSaveAs.PerformClick();
                    shown.Close();
                };
                Application.Idle += idle;
                typeof(ExampleBoot).boot("Example.xml");
                Assert.NotNull(shown);
                // The file name is expected to begin with the current date and hour.
                Assert.StartsWith(DateTime.Now.ToString("yyyyMMddHH"), Path.GetFileName(saved.FileName));
                // Twelve lines, the header plus the 11 rows, mark the file as fully written.
                Until(() => File.Exists(saved.FileName) && File.ReadAllLines(saved.FileName).Length == 12);
                string[] lines = File.ReadAllLines(saved.FileName);
                File.Delete(saved.FileName);
                Assert.Equal("Name,Address,Changed,Value,SubText,Desc,SubNo", lines[0]);
                Assert.All(lines, x => Assert.Equal(7, x.Split(',').Length));
                // X_COUNT, a word at X0010, is expected as the first data row.
                Assert.StartsWith("X_COUNT,X0010,", lines[1]);
            });
        }
    }
}
