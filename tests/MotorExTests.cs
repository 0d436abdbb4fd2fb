/*
 * Drives the MotorEx panel end to end against the shared CAT server fixture, checking lamps,
 * displayed values, written request bits and the log. Each test calls Panel, which builds FormBoot
 * from the Spring XML, zeroes X and Y word 20 through a Client, and waits for the first error-word
 * read before running the test body. The test then changes bits and words from the client side, or
 * presses and clicks controls, and waits with Until for the other side to follow. One
 * MemoryAppender, added once, collects log events for every test in the process.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Floware.Logging;
using Floware.PLC.CAT;
using Floware.Spring;
using Jaldavia.BIT;
using Jaldavia.WORD;
using log4net.Appender;
using MotorEx;
using Xunit;
using static Tests.CatServerFixture;

namespace Tests
{
    /// <summary>
    /// MotorEx's FormBoot as its Spring file makes it, on slave 1 (its App.config): X and Y bits
    /// at word 20, position at X21, speed X23, torque X25, error X26; set points from Y21, the
    /// mode byte at Y32.
    /// </summary>
    [Collection("cell")]
    public class MotorExTests
    {
        /// <summary>
        /// Base word of the slave: W+1 and W+3 hold 32-bit values across two words each, W+5 a
        /// 16-bit torque and W+6 the error code.
        /// </summary>
        const int W = 20;
        /// <summary>
        /// Static and never cleared, so Logged can match events written by earlier tests as well.
        /// </summary>
        static readonly MemoryAppender log = new MemoryAppender();
        readonly CatServerFixture server;

        /// <summary>
        /// Runs once per process, so the appender is registered only once however many tests run.
        /// </summary>
        static MotorExTests()
        {
            LogUtils.Configure();
            LogUtils.AddAppender(log);
        }

        public MotorExTests(CatServerFixture server) { this.server = server; }

        static void Panel(Action<FormBoot, Client> body) => Ui.Run(() =>
        {
            var form = (FormBoot)new AppContextXmlFile(new[] { "MotorEx.xml" })["formBoot"];
            using (var client = new Client())
            {
                // Zeroing both bit words first gives every test lamps and request bits that start
                // off.
                client.Word(CatDevice.X, W, 0, 0);
                client.Word(CatDevice.Y, W, 0, 0);
                form.Show();
                // The body must not start until the panel has registered S1_ERR_CODE and read a
                // value for it, which shows a first poll has completed.
                Until(() => form.cat.HasWordName("S1_ERR_CODE") && form.cat.ReadWord("S1_ERR_CODE").Value != null);
                Application.DoEvents();
                body(form, client);
            }
        });

        static T Get<T>(FormBoot form, string name) => Ui.Field<T>(form, name);

        static bool Logged(string text) => log.GetEvents().Any(x => x.RenderedMessage.Contains(text));

        [Fact]
        public void Starts_registers_the_slave_and_sets_the_PLC_word_on_connect_and_disconnect()
        {
            Panel((form, client) =>
            {
                string plc = null;
                // The handler is attached before the server stops, so the "0" and "1" writes of
                // the PLC word are not missed.
                form.cat.OnWordChanged += x => { if (x.Name == "PLC") plc = x.Value; };
                Assert.True(Enum.GetNames(typeof(MotorBitX)).All(x => form.cat.HasBitName("S1_" + x)));
                Assert.True(Enum.GetNames(typeof(MotorBitY)).All(x => form.cat.HasBitName("S1_" + x)));
                Assert.True(new[] { "S1_CURR_POS", "S1_ERR_CODE", "S1_PP_POS", "S1_OP_MODE", "PWR", "WKC" }.All(form.cat.HasWordName));

                server.Stop();
                Until(() => plc == "0");
                server.Start();
                // Reconnecting is given the longer wait of 10000 rather than Until's default.
                Until(() => plc == "1", 10000);
            });
        }

        [Fact]
        public void Status_bits_light_their_lamps_and_go_dark()
        {
            Panel((form, client) =>
            {
                // GetNames returns names in value order, which lets the FAULT lamp be found at
                // index (int)MotorBitX.FAULT below.
                var lamps = Enum.GetNames(typeof(MotorBitX)).Select(name => Get<Control>(form, "askGroup2").Controls.OfType<AskBit>().Single(x => x.AskNameLP == name)).ToList();
                // 0xFF, 0xFF sets all 16 bits of X20 at once.
                client.Word(CatDevice.X, W, 0xFF, 0xFF);
                Until(() => lamps.All(x => x.AskBitOn));
                client.Bit(CatDevice.X, W, (int)MotorBitX.FAULT, false);
                Until(() => !lamps[(int)MotorBitX.FAULT].AskBitOn);
                client.Word(CatDevice.X, W, 0, 0);
                Until(() => lamps.All(x => !x.AskBitOn));
            });
        }

        [Fact]
        public void Values_show_scaled_and_formatted()
        {
            Panel((form, client) =>
            {
                // Each value goes in as raw little-endian bytes. 12340 across X21–X22 shows as
                // 123.4 (divided by 100), -2500 at X23 as -25.0, and the short -37 at X25
                // unscaled.
                client.Word(CatDevice.X, W + 1, BitConverter.GetBytes(12340));
                client.Word(CatDevice.X, W + 3, BitConverter.GetBytes(-2500));
                client.Word(CatDevice.X, W + 5, BitConverter.GetBytes((short)-37));
                // Low byte first, so the error word holds 0x1234.
                client.Word(CatDevice.X, W + 6, 0x34, 0x12);
                client.Word(CatDevice.Y, W + 9, BitConverter.GetBytes(4200));
                client.Write(CatSubCmd.SetWordOnBit, 1, CatDevice.Y.Code, W + 12, 0, 8);
                // The first Until waits for the X-side update; the three Asserts after it read
                // values from the same words. The mode at Y32 gets its own wait.
                Until(() => Get<AskWord>(form, "askWord1").AskValue == "0x1234");
                Assert.Equal("123.4", Get<AskWord>(form, "askCP").AskValue);
                Assert.Equal("-25.0", Get<AskWord>(form, "askCV").AskValue);
                Assert.Equal("-37", Get<AskWord>(form, "askWord32").AskValue);
                Until(() => Get<AskWord>(form, "askWord33").AskValue == "8");
                Assert.Equal("42.0", Get<AskWord>(form, "askWord38").AskValue);
            });
        }

        [Fact]
        public void Switches_write_their_request_bits()
        {
            Panel((form, client) =>
            {
                // Momentary switches: pressing sets the request bit and releasing clears it again.
                var momentary = new[] { ("askBit5", MotorBitY.REQ_FAULT_RST), ("askMoveTo", MotorBitY.REQ_MOVE_TO), ("askBit4", MotorBitY.REQ_MOVE_ONE),
                    ("askMvStop", MotorBitY.REQ_MOVE_STOP), ("askBit1", MotorBitY.REQ_CONTINUE), ("askBit42", MotorBitY.REQ_JOG_P), ("askBit39", MotorBitY.REQ_JOG_M) };
                foreach (var (name, bit) in momentary)
                {
                    Ui.Press(Get<AskBit>(form, name));
                    Until(() => client.IsOn(CatDevice.Y, W, (int)bit));
                    Ui.Release(Get<AskBit>(form, name));
                    Until(() => !client.IsOn(CatDevice.Y, W, (int)bit));
                }

                // The servo switch latches. A press and release sets REQ_SVO_ON, the lamp follows
                // only the X-side SVO_ON, and a second press and release clears the request.
                var servo = Get<AskBit>(form, "askBit28");
                Ui.Press(servo);
                Ui.Release(servo);
                Until(() => client.IsOn(CatDevice.Y, W, (int)MotorBitY.REQ_SVO_ON));
                client.Bit(CatDevice.X, W, (int)MotorBitX.SVO_ON, true);
                Until(() => servo.AskBitOn);
                Ui.Press(servo);
                Ui.Release(servo);
                Until(() => !client.IsOn(CatDevice.Y, W, (int)MotorBitY.REQ_SVO_ON));

                Ui.Press(Get<AskBit>(form, "askBitHm"));
                Until(() => client.IsOn(CatDevice.Y, W, (int)MotorBitY.REQ_HOME));
            });
        }

        [Fact]
        public void A_set_point_clicked_takes_a_number_and_writes_it()
        {
            Panel((form, client) =>
            {
                // The numpad is answered before the click opens it. -12.5 is written scaled by
                // 100, so Y21 reads -1250.
                Ui.Answer<Jaldavia.VIEW.AskNumpad>(x => x.AskValue = "-12.5");
                Ui.Call(Get<AskWord>(form, "askMvPos1"), "OnClick", EventArgs.Empty);
                Until(() => client.Int32(CatDevice.Y, W + 1) == -1250);

                Ui.Answer<Jaldavia.VIEW.AskNumpad>(x => x.AskValue = "6");
                // The mode is written unscaled as one byte, so 6 arrives as 6.
                Ui.Call(Get<AskWord>(form, "askWord33"), "OnClick", EventArgs.Empty);
                Until(() => client.Read(CatDevice.Y, W + 12, 1)[0] == 6);
            });
        }

        [Fact]
        public void Move_2nd_writes_each_target_after_the_set_point_acknowledge_rises_and_falls()
        {
            Panel((form, client) =>
            {
                // Targets are scaled by 100, so (500, 300) shows as 50000 at Y21 and 30000 at Y23.
                Get<Button>(form, "button1").PerformClick();
                foreach (var (position, speed) in new[] { (500, 300), (1000, 400), (2000, 500), (3000, 800) })
                {
                    Until(() => client.Int32(CatDevice.Y, W + 1) == position * 100 && client.Int32(CatDevice.Y, W + 3) == speed * 100);
                    Assert.True(client.IsOn(CatDevice.Y, W, (int)MotorBitY.REQ_MOVE_2ND));
                    if (position == 3000) break;
                    // After 300 the position must still be unchanged, which shows the next target
                    // waits for the acknowledge. The last target breaks out before any acknowledge
                    // is given.
                    System.Threading.Thread.Sleep(300);
                    Assert.Equal(position * 100, client.Int32(CatDevice.Y, W + 1));
                    client.Bit(CatDevice.X, W, (int)MotorBitX.SET_POINT_ACK, true);
                    // Clearing the acknowledge only after the panel has read it ON makes sure it
                    // sees both the rise and the fall.
                    Until(() => form.cat.ReadBit("S1_SET_POINT_ACK").IsBitOn);
                    client.Bit(CatDevice.X, W, (int)MotorBitX.SET_POINT_ACK, false);
                }
            });
        }

        [Fact]
        public void Jog_slow_and_normal_write_speed_accel_and_decel()
        {
            Panel((form, client) =>
            {
                Get<Button>(form, "bJogSlow").PerformClick();
                // Slow jog writes speed 1000 and accel/decel 3333 to Y25 and Y27. Normal jog
                // writes ten times those values, 10000 and 33333.
                Until(() => client.Int32(CatDevice.Y, W + 3) == 1000 && client.Int32(CatDevice.Y, W + 5) == 3333 && client.Int32(CatDevice.Y, W + 7) == 3333);
                Get<Button>(form, "bJogNorm").PerformClick();
                Until(() => client.Int32(CatDevice.Y, W + 3) == 10000 && client.Int32(CatDevice.Y, W + 5) == 33333 && client.Int32(CatDevice.Y, W + 7) == 33333);
            });
        }

        [Fact]
        public void Yas_Gear_runs_its_timed_moves()
        {
            Panel((form, client) =>
            {
                Get<Button>(form, "bYasGear").PerformClick();
                // The Untils run in order: first 50000 with REQ_MOVE_TO, then 100000 with
                // REQ_MOVE_2ND, then 120000, and finally speed 40000.
                Until(() => client.Int32(CatDevice.Y, W + 1) == 50000 && client.IsOn(CatDevice.Y, W, (int)MotorBitY.REQ_MOVE_TO));
                Until(() => client.Int32(CatDevice.Y, W + 1) == 100000 && client.IsOn(CatDevice.Y, W, (int)MotorBitY.REQ_MOVE_2ND));
                Until(() => client.Int32(CatDevice.Y, W + 1) == 120000);
                Until(() => client.Int32(CatDevice.Y, W + 3) == 40000);
            });
        }

        [Fact]
        public void Quick_stop_writes_speed_zero_and_Move_To()
        {
            Panel((form, client) =>
            {
                // Presetting a non-zero speed means the wait below can only pass after quick stop
                // has written 0.
                client.Word(CatDevice.Y, W + 3, BitConverter.GetBytes(5000));
                Get<Button>(form, "bQuickstop").PerformClick();
                Until(() => client.Int32(CatDevice.Y, W + 3) == 0 && client.IsOn(CatDevice.Y, W, (int)MotorBitY.REQ_MOVE_TO));
            });
        }

        [Fact]
        public void Torque_slope_is_set_and_read_back_through_the_mailbox()
        {
            Panel((form, client) =>
            {
                var box = Get<TextBox>(form, "tbTs");
                box.Text = "250";
                Get<Button>(form, "bTsSet").PerformClick();
                // Clearing the box before Get proves that 250 comes back from the read and was not
                // simply left in the box.
                box.Text = string.Empty;
                Get<Button>(form, "bTsGet").PerformClick();
                Assert.Equal("250", box.Text);
            });
        }

        [Fact]
        public void The_ToolTip_switch_turns_address_tooltips_on_and_off()
        {
            Panel((form, client) =>
            {
                var tipSwitch = Get<AskBit>(form, "askBit14");
                // Collects the private toolTip1 of every AskBit and AskWord in the group, so the
                // switch can be checked against all of them.
                var tips = Get<Control>(form, "askGroup2").Controls.OfType<Control>().Where(x => x is AskBit || x is AskWord)
                    .Select(x => Ui.Field<ToolTip>(x, "toolTip1")).ToList();
                Ui.Press(tipSwitch);
                Assert.True(tips.All(x => x.Active));
                var servo = Get<AskBit>(form, "askBit28");
                // The tooltip lists the X status bit and then the Y request bit. Removing \r lets
                // either newline form match.
                Assert.Equal("X0020.1 S1_SVO_ON\nY0020.0 S1_REQ_SVO_ON", Ui.Field<ToolTip>(servo, "toolTip1").GetToolTip(servo).Replace("\r", ""));
                Ui.Press(tipSwitch);
                Assert.True(tips.All(x => !x.Active));
            });
        }

        [Fact]
        public void Changes_and_writes_are_logged_but_NoLoG_words_are_not()
        {
            Panel((form, client) =>
            {
                // 777000 at X21 appears as CurrPos "7770.0", and error code 9 goes to X26.
                client.Word(CatDevice.X, W + 1, BitConverter.GetBytes(777000));
                client.Word(CatDevice.X, W + 6, 9, 0);
                Until(() => form.CurrPos == "7770.0");
                client.Bit(CatDevice.X, W, (int)MotorBitX.SET_POINT_ACK, true);
                Until(() => Logged("S1_SET_POINT_ACK ON") && Logged("S1_ERR_CODE 9") && Logged("cp:7770.0"));
                // S1_CURR_POS changed but is NoLoG, so it is missing from the log even though the
                // cp: line is there.
                Assert.False(Logged("S1_CURR_POS"));
                Get<Button>(form, "bQuickstop").PerformClick();
                // Quick stop's write to Y23 is logged with the >>>>>>>> prefix and the address.
                Until(() => Logged(">>>>>>>> Y0023 S1_PP_SPD"));
            });
            // Runs after Panel returns. Of slave 1's X words, only S1_CURR_POS and S1_CURR_SPD
            // carry NoLoG, in that order.
            Assert.Equal(new[] { "S1_CURR_POS", "S1_CURR_SPD" }, CatUtils.MotWordXFas(1, null).Where(x => x.NoLoG).Select(x => x.Name));
        }
    }
}
