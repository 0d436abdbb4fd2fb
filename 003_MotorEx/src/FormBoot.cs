/*
 * A WinForms test panel for one servo slave, driven through a CAT-type PLC manager. The
 * constructor renames the control group from the configured slave number, so each bound control's
 * name points at that slave. On Load, InitCAT registers that slave's bit and word groups and a
 * mapping group, hooks change and connection events, and connects. Button handlers then write
 * target, speed, accel and decel words and request bits through `cat`. Sequences that wait on the
 * drive run on pool threads.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq.Expressions;
using System.Windows.Forms;

using Floware.LINQ;

using Jaldavia.FORM;
using Jaldavia.ENVT;
using Jaldavia.BIT;
using Jaldavia.WORD;
using Floware.PLC;
using Floware.PLC.Model;
using Floware.PLC.CAT;

namespace MotorEx {
	public class FormBoot: AskForm {

		#region Enums
		public enum OptName { SlaveNo }
		#endregion


		Jaldavia.EXT.AskGroup askGroup2;
		AskBit askBit26;
		AskBit askBit27;
		AskBit askBit28;
		AskBit askBit29;
		AskBit askBit2;
		AskBit askBit3;
		AskBit askBit5;
		AskBit askBit6;
		AskBit askBit7;
		AskBit askBit35;
		AskBit askBit37;
		AskBit askBit38;
		AskBit askBit40;
		AskBit askOpEnable;
		AskBit askBit43;
		AskBit askBit44;
		AskWord askCP;
		AskWord askDcl;
		AskWord askAcl;
		AskWord askWord33;
		AskWord askWord1;
		AskWord askWord32;
		AskWord askWord38;
		AskBit askMvStop;
		AskWord askCV;
		AskBit askBit39;
		AskWord askVel;
		AskBit askBitHm;
		AskBit askBit42;
		AskWord askMvPos1;
		AskBit askBit1;
		AskBit askMoveTo;
		Button bJogSlow;
		AskWord askWord2;
		Button button1;
		TextBox tbTs;
		Label label1;
		Button bTsGet;
		Button bTsSet;
		Button bJogNorm;
		Button bYasGear;
		Button bQuickstop;
		AskBit askBit14;
		AskBit askBit4;
		IContainer components = null;

		public FormBoot() {
			InitializeComponent();

			// Replaces the designer's "S0" with "S" followed by the SlaveNo option text. Move2nd
			// builds its bit name as group name, underscore, bit name, so it follows this prefix
			// too.
			askGroup2.AskName =
				"S" + EnumExt.option(OptName.SlaveNo, "");
		}

		protected override void OnAskWordChgd(WordBlock block) {
		}

		private void FormBoot_Load(object sender, EventArgs e) {
			InitCAT();
		}

		protected override void OnAskBitChgd(BitBlock block) {
			base.OnAskBitChgd(block);

			// Only the name is compared, so position and speed are logged on both the rising and
			// falling edge of the set-point acknowledge lamp.
			if (block.Name.Equals(askBit6.AskFullNameLP)) {
				logger.I("cp:{0:f1} cv:{1:f1}", CurrPos, CurrVel);
			}
		}

		private void button1_Click(object sender, EventArgs e) {
			// Runs on a pool thread because each WaitChgBit blocks for up to 10 s. The four
			// targets (speed, position) are (300, 500), (400, 1000), (500, 2000) and (800, 3000).
			// Before each next Move2nd request it waits for the acknowledge bit to turn on and
			// then off again.
			ThreadExt.pool(false, () => {
				ToVel = 300;
				ToPos = 500;
				Move2nd = true;

				cat.WaitChgBit(_10sec, askBit6.AskFullNameLP, true);
				cat.WaitChgBit(_10sec, askBit6.AskFullNameLP, false);

				ToVel = 400;
				ToPos = 1000;
				Move2nd = true;

				cat.WaitChgBit(_10sec, askBit6.AskFullNameLP, true);
				cat.WaitChgBit(_10sec, askBit6.AskFullNameLP, false);

				ToVel = 500;
				ToPos = 2000;
				Move2nd = true;

				cat.WaitChgBit(_10sec, askBit6.AskFullNameLP, true);
				cat.WaitChgBit(_10sec, askBit6.AskFullNameLP, false);

				ToVel = 800;
				ToPos = 3000;
				Move2nd = true;
			});
		}

		/// <summary>
		/// Timeout shared by every acknowledge wait in button1_Click.
		/// </summary>
		TimeSpan _10sec= TimeSpan.FromSeconds(10);
				
		/// <summary>
		/// Both getters read the word from the PLC on each access and return its Value as text.
		/// </summary>
		public string CurrPos { get => cat.ReadWord(askCP.AskFullName).Value; }
		public string CurrVel { get => cat.ReadWord(askCV.AskFullName).Value; }
		/// <summary>
		/// These setters are write-only. Assigning one writes straight to the PLC word or switch
		/// bit named by its bound control, so the assignment itself is the command.
		/// </summary>
		public double ToPos { set => cat.WriteWord(askMvPos1.AskFullName, value); }
		public double ToVel { set => cat.WriteWord(askVel.AskFullName, value); }
		public double ToAcl { set => cat.WriteWord(askAcl.AskFullName, value); }
		public double ToDcl { set => cat.WriteWord(askDcl.AskFullName, value); }
		public bool MoveTo { set => cat.WriteBit(askMoveTo.AskFullNameSW, value); }
		/// <summary>
		/// This bit has no control; its name is taken from the slave group like every other name.
		/// </summary>
		public bool Move2nd { set => cat.WriteBit("{0}_{1}".format(askGroup2.AskName, MotorBitY.REQ_MOVE_2ND), value); }
		public bool MoveStop { set => cat.WriteBit(askMvStop.AskFullNameSW, value); }

		private void bTsGet_Click(object sender, EventArgs e) {
			// Reads mailbox index 0x6087, subindex 0, into the box labelled "Torque slope".
			tbTs.Text = cat.MbxGetValue(0, 0x6087, 0).ToString();
		}

		private void bTsSet_Click(object sender, EventArgs e) {
			// An empty box writes nothing; other text is converted with intOf before the write.
			if (!StringExt.empty(tbTs.Text)) {
				cat.MbxSetValue(0, 0x6087, 0, tbTs.Text.intOf());
			}
		}

		private void bJogSlow_Click(object sender, EventArgs e) {
			JogSpeed(10);
		}

		private void bJogNorm_Click(object sender, EventArgs e) {
			JogSpeed(100);
		}

		/// <summary>
		/// Accel and decel are both speed / 0.3. A slow jog of 10 gives about 33.3, and a normal
		/// jog of 100 gives about 333.3.
		/// </summary>
		private void JogSpeed(double spd) {
			cat.WriteWord(askVel.AskFullName, spd);
			cat.WriteWord(askAcl.AskFullName, spd / 0.3);
			cat.WriteWord(askDcl.AskFullName, spd / 0.3);
		}

		private void bYasGear_Click(object sender, EventArgs e) {
			// Steps are spaced by fixed 500 ms waits, not by acknowledge bits. The last step
			// changes only the speed to 400 and issues MoveTo again with position 1200 still set.
			ThreadExt.pool(false, () => {
				ToPos = 500;
				MoveTo = true;
				MonitorExt.wait(500);

				ToPos = 1000;
				Move2nd = true;
				MonitorExt.wait(500);

				ToPos = 1200;
				MoveTo = true;
				MonitorExt.wait(500);

				ToVel = 400;
				MoveTo = true;
			});
		}

		private void bQuickstop_Click(object sender, EventArgs e) {
			// Writes speed 0 and issues MoveTo instead of setting the MoveStop bit. The position
			// word is left unchanged.
			ToVel = 0;
			MoveTo = true;
		}

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.askGroup2 = new Jaldavia.EXT.AskGroup();
			this.askBit4 = new Jaldavia.BIT.AskBit();
			this.askWord2 = new Jaldavia.WORD.AskWord();
			this.askMoveTo = new Jaldavia.BIT.AskBit();
			this.askBit1 = new Jaldavia.BIT.AskBit();
			this.askCP = new Jaldavia.WORD.AskWord();
			this.askDcl = new Jaldavia.WORD.AskWord();
			this.askAcl = new Jaldavia.WORD.AskWord();
			this.askWord33 = new Jaldavia.WORD.AskWord();
			this.askWord1 = new Jaldavia.WORD.AskWord();
			this.askWord32 = new Jaldavia.WORD.AskWord();
			this.askWord38 = new Jaldavia.WORD.AskWord();
			this.askMvStop = new Jaldavia.BIT.AskBit();
			this.askCV = new Jaldavia.WORD.AskWord();
			this.askBit39 = new Jaldavia.BIT.AskBit();
			this.askVel = new Jaldavia.WORD.AskWord();
			this.askBitHm = new Jaldavia.BIT.AskBit();
			this.askBit42 = new Jaldavia.BIT.AskBit();
			this.askMvPos1 = new Jaldavia.WORD.AskWord();
			this.askBit26 = new Jaldavia.BIT.AskBit();
			this.askBit27 = new Jaldavia.BIT.AskBit();
			this.askBit28 = new Jaldavia.BIT.AskBit();
			this.askBit29 = new Jaldavia.BIT.AskBit();
			this.askBit2 = new Jaldavia.BIT.AskBit();
			this.askBit3 = new Jaldavia.BIT.AskBit();
			this.askBit5 = new Jaldavia.BIT.AskBit();
			this.askBit6 = new Jaldavia.BIT.AskBit();
			this.askBit7 = new Jaldavia.BIT.AskBit();
			this.askBit35 = new Jaldavia.BIT.AskBit();
			this.askBit37 = new Jaldavia.BIT.AskBit();
			this.askBit38 = new Jaldavia.BIT.AskBit();
			this.askBit40 = new Jaldavia.BIT.AskBit();
			this.askOpEnable = new Jaldavia.BIT.AskBit();
			this.askBit43 = new Jaldavia.BIT.AskBit();
			this.askBit44 = new Jaldavia.BIT.AskBit();
			this.bJogSlow = new System.Windows.Forms.Button();
			this.button1 = new System.Windows.Forms.Button();
			this.tbTs = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.bTsGet = new System.Windows.Forms.Button();
			this.bTsSet = new System.Windows.Forms.Button();
			this.bJogNorm = new System.Windows.Forms.Button();
			this.bYasGear = new System.Windows.Forms.Button();
			this.bQuickstop = new System.Windows.Forms.Button();
			this.askBit14 = new Jaldavia.BIT.AskBit();
			this.askGroup2.SuspendLayout();
			this.SuspendLayout();
			// 
			// askGroup2
			// 
			this.askGroup2.AskName = "S0";
			this.askGroup2.BackColor = System.Drawing.Color.White;
			this.askGroup2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.askGroup2.Controls.Add(this.askBit4);
			this.askGroup2.Controls.Add(this.askWord2);
			this.askGroup2.Controls.Add(this.askMoveTo);
			this.askGroup2.Controls.Add(this.askBit1);
			this.askGroup2.Controls.Add(this.askCP);
			this.askGroup2.Controls.Add(this.askDcl);
			this.askGroup2.Controls.Add(this.askAcl);
			this.askGroup2.Controls.Add(this.askWord33);
			this.askGroup2.Controls.Add(this.askWord1);
			this.askGroup2.Controls.Add(this.askWord32);
			this.askGroup2.Controls.Add(this.askWord38);
			this.askGroup2.Controls.Add(this.askMvStop);
			this.askGroup2.Controls.Add(this.askCV);
			this.askGroup2.Controls.Add(this.askBit39);
			this.askGroup2.Controls.Add(this.askVel);
			this.askGroup2.Controls.Add(this.askBitHm);
			this.askGroup2.Controls.Add(this.askBit42);
			this.askGroup2.Controls.Add(this.askMvPos1);
			this.askGroup2.Controls.Add(this.askBit26);
			this.askGroup2.Controls.Add(this.askBit27);
			this.askGroup2.Controls.Add(this.askBit28);
			this.askGroup2.Controls.Add(this.askBit29);
			this.askGroup2.Controls.Add(this.askBit2);
			this.askGroup2.Controls.Add(this.askBit3);
			this.askGroup2.Controls.Add(this.askBit5);
			this.askGroup2.Controls.Add(this.askBit6);
			this.askGroup2.Controls.Add(this.askBit7);
			this.askGroup2.Controls.Add(this.askBit35);
			this.askGroup2.Controls.Add(this.askBit37);
			this.askGroup2.Controls.Add(this.askBit38);
			this.askGroup2.Controls.Add(this.askBit40);
			this.askGroup2.Controls.Add(this.askOpEnable);
			this.askGroup2.Controls.Add(this.askBit43);
			this.askGroup2.Controls.Add(this.askBit44);
			this.askGroup2.Location = new System.Drawing.Point(49, 40);
			this.askGroup2.Name = "askGroup2";
			this.askGroup2.Size = new System.Drawing.Size(551, 340);
			this.askGroup2.TabIndex = 160;
			// 
			// askBit4
			// 
			this.askBit4.AskBitOn = false;
			this.askBit4.AskColorBitOff = System.Drawing.Color.Transparent;
			this.askBit4.AskColorBitOn = System.Drawing.Color.Lime;
			this.askBit4.AskLampType = Jaldavia.BIT.AskBit.LampType.None;
			this.askBit4.AskNameLP = null;
			this.askBit4.AskNameSW = "REQ_MOVE_ONE";
			this.askBit4.AskText = "Move One";
			this.askBit4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.askBit4.Location = new System.Drawing.Point(221, 241);
			this.askBit4.Name = "askBit4";
			this.askBit4.Size = new System.Drawing.Size(87, 37);
			this.askBit4.TabIndex = 149;
			this.askBit4.Text = "Move One";
			this.askBit4.UseVisualStyleBackColor = false;
			// 
			// askWord2
			// 
			this.askWord2.AskLabel = "Csp Toq";
			this.askWord2.AskName = "TQ";
			this.askWord2.AskNumpadMax = 0D;
			this.askWord2.AskNumpadMin = 0D;
			this.askWord2.AskNumpadTitle = null;
			this.askWord2.AskValue = "TQ";
			this.askWord2.AskWriteable = true;
			this.askWord2.Location = new System.Drawing.Point(221, 285);
			this.askWord2.Name = "askWord2";
			this.askWord2.Size = new System.Drawing.Size(87, 37);
			this.askWord2.TabIndex = 148;
			// 
			// askMoveTo
			// 
			this.askMoveTo.AskBitOn = false;
			this.askMoveTo.AskColorBitOff = System.Drawing.Color.Transparent;
			this.askMoveTo.AskColorBitOn = System.Drawing.Color.Lime;
			this.askMoveTo.AskLampType = Jaldavia.BIT.AskBit.LampType.None;
			this.askMoveTo.AskNameLP = null;
			this.askMoveTo.AskNameSW = "REQ_MOVE_TO";
			this.askMoveTo.AskText = "Move To";
			this.askMoveTo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.askMoveTo.Location = new System.Drawing.Point(221, 200);
			this.askMoveTo.Name = "askMoveTo";
			this.askMoveTo.Size = new System.Drawing.Size(87, 37);
			this.askMoveTo.TabIndex = 147;
			this.askMoveTo.Text = "Move To";
			this.askMoveTo.UseVisualStyleBackColor = false;
			// 
			// askBit1
			// 
			this.askBit1.AskBitOn = false;
			this.askBit1.AskColorBitOff = System.Drawing.Color.Transparent;
			this.askBit1.AskColorBitOn = System.Drawing.Color.Lime;
			this.askBit1.AskLampType = Jaldavia.BIT.AskBit.LampType.None;
			this.askBit1.AskNameLP = null;
			this.askBit1.AskNameSW = "REQ_CONTINUE";
			this.askBit1.AskText = "Continue";
			this.askBit1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.askBit1.Location = new System.Drawing.Point(128, 285);
			this.askBit1.Name = "askBit1";
			this.askBit1.Size = new System.Drawing.Size(87, 37);
			this.askBit1.TabIndex = 146;
			this.askBit1.Text = "Continue";
			this.askBit1.UseVisualStyleBackColor = false;
			// 
			// askCP
			// 
			this.askCP.AskLabel = "Curr Pos";
			this.askCP.AskName = "CURR_POS";
			this.askCP.AskNumpadMax = 0D;
			this.askCP.AskNumpadMin = 0D;
			this.askCP.AskNumpadTitle = null;
			this.askCP.AskValue = "CURR_POS";
			this.askCP.Location = new System.Drawing.Point(3, 15);
			this.askCP.Name = "askCP";
			this.askCP.Size = new System.Drawing.Size(87, 37);
			this.askCP.TabIndex = 132;
			// 
			// askDcl
			// 
			this.askDcl.AskLabel = "PP Decel";
			this.askDcl.AskName = "PP_DECEL";
			this.askDcl.AskNumpadMax = 0D;
			this.askDcl.AskNumpadMin = 0D;
			this.askDcl.AskNumpadTitle = null;
			this.askDcl.AskValue = "PP_DECEL";
			this.askDcl.AskWriteable = true;
			this.askDcl.Location = new System.Drawing.Point(180, 52);
			this.askDcl.Name = "askDcl";
			this.askDcl.Size = new System.Drawing.Size(87, 37);
			this.askDcl.TabIndex = 136;
			// 
			// askAcl
			// 
			this.askAcl.AskLabel = "PP Accel";
			this.askAcl.AskName = "PP_ACCEL";
			this.askAcl.AskNumpadMax = 0D;
			this.askAcl.AskNumpadMin = 0D;
			this.askAcl.AskNumpadTitle = null;
			this.askAcl.AskValue = "PP_ACCEL";
			this.askAcl.AskWriteable = true;
			this.askAcl.Location = new System.Drawing.Point(92, 52);
			this.askAcl.Name = "askAcl";
			this.askAcl.Size = new System.Drawing.Size(87, 37);
			this.askAcl.TabIndex = 135;
			// 
			// askWord33
			// 
			this.askWord33.AskLabel = "Mode";
			this.askWord33.AskName = "OP_MODE";
			this.askWord33.AskNumpadMax = 0D;
			this.askWord33.AskNumpadMin = 0D;
			this.askWord33.AskNumpadTitle = null;
			this.askWord33.AskValue = "OP_MODE";
			this.askWord33.AskWriteable = true;
			this.askWord33.Location = new System.Drawing.Point(3, 135);
			this.askWord33.Name = "askWord33";
			this.askWord33.Size = new System.Drawing.Size(87, 37);
			this.askWord33.TabIndex = 138;
			// 
			// askWord1
			// 
			this.askWord1.AskLabel = "Err Code";
			this.askWord1.AskName = "ERR_CODE";
			this.askWord1.AskNumpadMax = 0D;
			this.askWord1.AskNumpadMin = 0D;
			this.askWord1.AskNumpadTitle = null;
			this.askWord1.AskValue = "ERR_CODE";
			this.askWord1.AskWordType = Jaldavia.WORD.AskWord.AskType.Hex;
			this.askWord1.Location = new System.Drawing.Point(180, 135);
			this.askWord1.Name = "askWord1";
			this.askWord1.Size = new System.Drawing.Size(87, 37);
			this.askWord1.TabIndex = 145;
			// 
			// askWord32
			// 
			this.askWord32.AskLabel = "Curr Toq";
			this.askWord32.AskName = "CURR_TOQ";
			this.askWord32.AskNumpadMax = 0D;
			this.askWord32.AskNumpadMin = 0D;
			this.askWord32.AskNumpadTitle = null;
			this.askWord32.AskValue = "CURR_TOQ";
			this.askWord32.Location = new System.Drawing.Point(180, 15);
			this.askWord32.Name = "askWord32";
			this.askWord32.Size = new System.Drawing.Size(87, 37);
			this.askWord32.TabIndex = 134;
			// 
			// askWord38
			// 
			this.askWord38.AskLabel = "Vel spd";
			this.askWord38.AskName = "PV_SPD";
			this.askWord38.AskNumpadMax = 0D;
			this.askWord38.AskNumpadMin = 0D;
			this.askWord38.AskNumpadTitle = null;
			this.askWord38.AskValue = "PV_SPD";
			this.askWord38.AskWriteable = true;
			this.askWord38.Location = new System.Drawing.Point(3, 93);
			this.askWord38.Name = "askWord38";
			this.askWord38.Size = new System.Drawing.Size(87, 37);
			this.askWord38.TabIndex = 144;
			// 
			// askMvStop
			// 
			this.askMvStop.AskBitOn = false;
			this.askMvStop.AskColorBitOff = System.Drawing.Color.Transparent;
			this.askMvStop.AskColorBitOn = System.Drawing.Color.Lime;
			this.askMvStop.AskLampType = Jaldavia.BIT.AskBit.LampType.None;
			this.askMvStop.AskNameLP = null;
			this.askMvStop.AskNameSW = "REQ_MOVE_STOP";
			this.askMvStop.AskText = "Move Stop";
			this.askMvStop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.askMvStop.Location = new System.Drawing.Point(128, 242);
			this.askMvStop.Name = "askMvStop";
			this.askMvStop.Size = new System.Drawing.Size(87, 37);
			this.askMvStop.TabIndex = 143;
			this.askMvStop.Text = "Move Stop";
			this.askMvStop.UseVisualStyleBackColor = false;
			// 
			// askCV
			// 
			this.askCV.AskLabel = "Curr Speed";
			this.askCV.AskName = "CURR_SPD";
			this.askCV.AskNumpadMax = 0D;
			this.askCV.AskNumpadMin = 0D;
			this.askCV.AskNumpadTitle = null;
			this.askCV.AskValue = "CURR_SPD";
			this.askCV.Location = new System.Drawing.Point(92, 15);
			this.askCV.Name = "askCV";
			this.askCV.Size = new System.Drawing.Size(87, 37);
			this.askCV.TabIndex = 133;
			// 
			// askBit39
			// 
			this.askBit39.AskBitOn = false;
			this.askBit39.AskColorBitOff = System.Drawing.Color.Transparent;
			this.askBit39.AskColorBitOn = System.Drawing.Color.Lime;
			this.askBit39.AskLampType = Jaldavia.BIT.AskBit.LampType.None;
			this.askBit39.AskNameLP = null;
			this.askBit39.AskNameSW = "REQ_JOG_M";
			this.askBit39.AskText = "Jog [-]";
			this.askBit39.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.askBit39.Location = new System.Drawing.Point(180, 97);
			this.askBit39.Name = "askBit39";
			this.askBit39.Size = new System.Drawing.Size(87, 32);
			this.askBit39.TabIndex = 142;
			this.askBit39.Text = "Jog [-]";
			this.askBit39.UseVisualStyleBackColor = false;
			// 
			// askVel
			// 
			this.askVel.AskLabel = "PP spd";
			this.askVel.AskName = "PP_SPD";
			this.askVel.AskNumpadMax = 0D;
			this.askVel.AskNumpadMin = 0D;
			this.askVel.AskNumpadTitle = null;
			this.askVel.AskValue = "PP_SPD";
			this.askVel.AskWriteable = true;
			this.askVel.Location = new System.Drawing.Point(3, 52);
			this.askVel.Name = "askVel";
			this.askVel.Size = new System.Drawing.Size(87, 37);
			this.askVel.TabIndex = 137;
			// 
			// askBitHm
			// 
			this.askBitHm.AskBitOn = false;
			this.askBitHm.AskBitType = Jaldavia.BIT.AskBit.BitType.Toggle;
			this.askBitHm.AskColorBitOff = System.Drawing.Color.Transparent;
			this.askBitHm.AskColorBitOn = System.Drawing.Color.Lime;
			this.askBitHm.AskLampType = Jaldavia.BIT.AskBit.LampType.None;
			this.askBitHm.AskNameLP = null;
			this.askBitHm.AskNameSW = "REQ_HOME";
			this.askBitHm.AskText = "Home";
			this.askBitHm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.askBitHm.Location = new System.Drawing.Point(3, 241);
			this.askBitHm.Name = "askBitHm";
			this.askBitHm.Size = new System.Drawing.Size(87, 37);
			this.askBitHm.TabIndex = 140;
			this.askBitHm.Text = "Home";
			this.askBitHm.UseVisualStyleBackColor = false;
			// 
			// askBit42
			// 
			this.askBit42.AskBitOn = false;
			this.askBit42.AskColorBitOff = System.Drawing.Color.Transparent;
			this.askBit42.AskColorBitOn = System.Drawing.Color.Lime;
			this.askBit42.AskLampType = Jaldavia.BIT.AskBit.LampType.None;
			this.askBit42.AskNameLP = null;
			this.askBit42.AskNameSW = "REQ_JOG_P";
			this.askBit42.AskText = "Jog [+]";
			this.askBit42.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.askBit42.Location = new System.Drawing.Point(92, 97);
			this.askBit42.Name = "askBit42";
			this.askBit42.Size = new System.Drawing.Size(87, 32);
			this.askBit42.TabIndex = 141;
			this.askBit42.Text = "Jog [+]";
			this.askBit42.UseVisualStyleBackColor = false;
			// 
			// askMvPos1
			// 
			this.askMvPos1.AskLabel = "Move Pos";
			this.askMvPos1.AskName = "PP_POS";
			this.askMvPos1.AskNumpadMax = 0D;
			this.askMvPos1.AskNumpadMin = 0D;
			this.askMvPos1.AskNumpadTitle = null;
			this.askMvPos1.AskValue = "PP_POS";
			this.askMvPos1.AskWriteable = true;
			this.askMvPos1.Location = new System.Drawing.Point(128, 200);
			this.askMvPos1.Name = "askMvPos1";
			this.askMvPos1.Size = new System.Drawing.Size(87, 37);
			this.askMvPos1.TabIndex = 139;
			// 
			// askBit26
			// 
			this.askBit26.AskBitOn = false;
			this.askBit26.AskColorBitOff = System.Drawing.Color.Transparent;
			this.askBit26.AskColorBitOn = System.Drawing.Color.Yellow;
			this.askBit26.AskNameLP = "WARNING";
			this.askBit26.AskNameSW = null;
			this.askBit26.AskText = "Warning";
			this.askBit26.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.askBit26.Location = new System.Drawing.Point(342, 274);
			this.askBit26.Name = "askBit26";
			this.askBit26.Size = new System.Drawing.Size(90, 37);
			this.askBit26.TabIndex = 125;
			this.askBit26.Text = "Warning";
			this.askBit26.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.askBit26.UseVisualStyleBackColor = false;
			// 
			// askBit27
			// 
			this.askBit27.AskBitOn = false;
			this.askBit27.AskColorBitOff = System.Drawing.Color.Transparent;
			this.askBit27.AskColorBitOn = System.Drawing.Color.Lime;
			this.askBit27.AskNameLP = "INTERNAL_LIMIT";
			this.askBit27.AskNameSW = null;
			this.askBit27.AskText = "Limit";
			this.askBit27.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.askBit27.Location = new System.Drawing.Point(440, 126);
			this.askBit27.Name = "askBit27";
			this.askBit27.Size = new System.Drawing.Size(90, 37);
			this.askBit27.TabIndex = 117;
			this.askBit27.Text = "Limit";
			this.askBit27.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.askBit27.UseVisualStyleBackColor = false;
			// 
			// askBit28
			// 
			this.askBit28.AskBitOn = false;
			this.askBit28.AskBitType = Jaldavia.BIT.AskBit.BitType.Toggle;
			this.askBit28.AskColorBitOff = System.Drawing.Color.Transparent;
			this.askBit28.AskColorBitOn = System.Drawing.Color.Lime;
			this.askBit28.AskNameLP = "SVO_ON";
			this.askBit28.AskNameSW = "REQ_SVO_ON";
			this.askBit28.AskText = "Servo ON";
			this.askBit28.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.askBit28.Location = new System.Drawing.Point(342, 52);
			this.askBit28.Name = "askBit28";
			this.askBit28.Size = new System.Drawing.Size(90, 37);
			this.askBit28.TabIndex = 118;
			this.askBit28.Text = "Servo ON";
			this.askBit28.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.askBit28.UseVisualStyleBackColor = false;
			// 
			// askBit29
			// 
			this.askBit29.AskBitOn = false;
			this.askBit29.AskColorBitOff = System.Drawing.Color.Transparent;
			this.askBit29.AskColorBitOn = System.Drawing.Color.Lime;
			this.askBit29.AskNameLP = "SAFETY_ACTIVE";
			this.askBit29.AskNameSW = null;
			this.askBit29.AskText = "Safety\r\nActive";
			this.askBit29.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.askBit29.Location = new System.Drawing.Point(440, 274);
			this.askBit29.Name = "askBit29";
			this.askBit29.Size = new System.Drawing.Size(90, 37);
			this.askBit29.TabIndex = 131;
			this.askBit29.Text = "Safety\r\nActive";
			this.askBit29.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.askBit29.UseVisualStyleBackColor = false;
			// 
			// askBit2
			// 
			this.askBit2.AskBitOn = false;
			this.askBit2.AskBitType = Jaldavia.BIT.AskBit.BitType.Toggle;
			this.askBit2.AskColorBitOff = System.Drawing.Color.Transparent;
			this.askBit2.AskColorBitOn = System.Drawing.Color.Lime;
			this.askBit2.AskNameLP = "READY";
			this.askBit2.AskNameSW = null;
			this.askBit2.AskText = "Ready";
			this.askBit2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.askBit2.Location = new System.Drawing.Point(342, 15);
			this.askBit2.Name = "askBit2";
			this.askBit2.Size = new System.Drawing.Size(90, 37);
			this.askBit2.TabIndex = 116;
			this.askBit2.Text = "Ready";
			this.askBit2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.askBit2.UseVisualStyleBackColor = false;
			// 
			// askBit3
			// 
			this.askBit3.AskBitOn = false;
			this.askBit3.AskColorBitOff = System.Drawing.Color.Transparent;
			this.askBit3.AskColorBitOn = System.Drawing.Color.Lime;
			this.askBit3.AskNameLP = "ACTIVE_MODE_STOP";
			this.askBit3.AskNameSW = null;
			this.askBit3.AskText = "Active\r\nModeStop";
			this.askBit3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.askBit3.Location = new System.Drawing.Point(440, 15);
			this.askBit3.Name = "askBit3";
			this.askBit3.Size = new System.Drawing.Size(90, 37);
			this.askBit3.TabIndex = 121;
			this.askBit3.Text = "Active\r\nModeStop";
			this.askBit3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.askBit3.UseVisualStyleBackColor = false;
			// 
			// askBit5
			// 
			this.askBit5.AskBitOn = false;
			this.askBit5.AskColorBitOff = System.Drawing.Color.Transparent;
			this.askBit5.AskColorBitOn = System.Drawing.Color.Red;
			this.askBit5.AskNameLP = "FAULT";
			this.askBit5.AskNameSW = "REQ_FAULT_RST";
			this.askBit5.AskText = "Fault";
			this.askBit5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.askBit5.Location = new System.Drawing.Point(342, 126);
			this.askBit5.Name = "askBit5";
			this.askBit5.Size = new System.Drawing.Size(90, 37);
			this.askBit5.TabIndex = 124;
			this.askBit5.Text = "Fault";
			this.askBit5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.askBit5.UseVisualStyleBackColor = false;
			// 
			// askBit6
			// 
			this.askBit6.AskBitOn = false;
			this.askBit6.AskColorBitOff = System.Drawing.Color.Transparent;
			this.askBit6.AskColorBitOn = System.Drawing.Color.Lime;
			this.askBit6.AskNameLP = "SET_POINT_ACK";
			this.askBit6.AskNameSW = null;
			this.askBit6.AskText = "Set Point";
			this.askBit6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.askBit6.Location = new System.Drawing.Point(440, 163);
			this.askBit6.Name = "askBit6";
			this.askBit6.Size = new System.Drawing.Size(90, 37);
			this.askBit6.TabIndex = 130;
			this.askBit6.Text = "Set Point";
			this.askBit6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.askBit6.UseVisualStyleBackColor = false;
			// 
			// askBit7
			// 
			this.askBit7.AskBitOn = false;
			this.askBit7.AskColorBitOff = System.Drawing.Color.Transparent;
			this.askBit7.AskColorBitOn = System.Drawing.Color.Lime;
			this.askBit7.AskNameLP = "VOLTAGE";
			this.askBit7.AskNameSW = null;
			this.askBit7.AskText = "Voltage";
			this.askBit7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.askBit7.Location = new System.Drawing.Point(342, 163);
			this.askBit7.Name = "askBit7";
			this.askBit7.Size = new System.Drawing.Size(90, 37);
			this.askBit7.TabIndex = 126;
			this.askBit7.Text = "Voltage";
			this.askBit7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.askBit7.UseVisualStyleBackColor = false;
			// 
			// askBit35
			// 
			this.askBit35.AskBitOn = false;
			this.askBit35.AskColorBitOff = System.Drawing.Color.Transparent;
			this.askBit35.AskColorBitOn = System.Drawing.Color.Red;
			this.askBit35.AskNameLP = "QUICK_STOP";
			this.askBit35.AskNameSW = null;
			this.askBit35.AskText = "QuickStop";
			this.askBit35.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.askBit35.Location = new System.Drawing.Point(342, 200);
			this.askBit35.Name = "askBit35";
			this.askBit35.Size = new System.Drawing.Size(90, 37);
			this.askBit35.TabIndex = 122;
			this.askBit35.Text = "QuickStop";
			this.askBit35.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.askBit35.UseVisualStyleBackColor = false;
			// 
			// askBit37
			// 
			this.askBit37.AskBitOn = false;
			this.askBit37.AskColorBitOff = System.Drawing.Color.Transparent;
			this.askBit37.AskColorBitOn = System.Drawing.Color.Red;
			this.askBit37.AskNameLP = "SVO_OFF";
			this.askBit37.AskNameSW = null;
			this.askBit37.AskText = "Servo Off";
			this.askBit37.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.askBit37.Location = new System.Drawing.Point(342, 237);
			this.askBit37.Name = "askBit37";
			this.askBit37.Size = new System.Drawing.Size(90, 37);
			this.askBit37.TabIndex = 119;
			this.askBit37.Text = "Servo Off";
			this.askBit37.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.askBit37.UseVisualStyleBackColor = false;
			// 
			// askBit38
			// 
			this.askBit38.AskBitOn = false;
			this.askBit38.AskColorBitOff = System.Drawing.Color.Transparent;
			this.askBit38.AskColorBitOn = System.Drawing.Color.Lime;
			this.askBit38.AskNameLP = "TARGET_REACHED";
			this.askBit38.AskNameSW = null;
			this.askBit38.AskText = "Target\r\nReached";
			this.askBit38.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.askBit38.Location = new System.Drawing.Point(440, 89);
			this.askBit38.Name = "askBit38";
			this.askBit38.Size = new System.Drawing.Size(90, 37);
			this.askBit38.TabIndex = 129;
			this.askBit38.Text = "Target\r\nReached";
			this.askBit38.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.askBit38.UseVisualStyleBackColor = false;
			// 
			// askBit40
			// 
			this.askBit40.AskBitOn = false;
			this.askBit40.AskColorBitOff = System.Drawing.Color.Transparent;
			this.askBit40.AskColorBitOn = System.Drawing.Color.Coral;
			this.askBit40.AskNameLP = "SVO_ERROR";
			this.askBit40.AskNameSW = null;
			this.askBit40.AskText = "Error";
			this.askBit40.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.askBit40.Location = new System.Drawing.Point(440, 200);
			this.askBit40.Name = "askBit40";
			this.askBit40.Size = new System.Drawing.Size(90, 37);
			this.askBit40.TabIndex = 127;
			this.askBit40.Text = "Error";
			this.askBit40.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.askBit40.UseVisualStyleBackColor = false;
			// 
			// askOpEnable
			// 
			this.askOpEnable.AskBitOn = false;
			this.askOpEnable.AskColorBitOff = System.Drawing.Color.Transparent;
			this.askOpEnable.AskColorBitOn = System.Drawing.Color.Lime;
			this.askOpEnable.AskNameLP = "OP_ENABLE";
			this.askOpEnable.AskNameSW = null;
			this.askOpEnable.AskText = "OpEnable";
			this.askOpEnable.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.askOpEnable.Location = new System.Drawing.Point(342, 89);
			this.askOpEnable.Name = "askOpEnable";
			this.askOpEnable.Size = new System.Drawing.Size(90, 37);
			this.askOpEnable.TabIndex = 120;
			this.askOpEnable.Text = "OpEnable";
			this.askOpEnable.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.askOpEnable.UseVisualStyleBackColor = false;
			// 
			// askBit43
			// 
			this.askBit43.AskBitOn = false;
			this.askBit43.AskColorBitOff = System.Drawing.Color.Transparent;
			this.askBit43.AskColorBitOn = System.Drawing.Color.Lime;
			this.askBit43.AskNameLP = "REMOTE";
			this.askBit43.AskNameSW = null;
			this.askBit43.AskText = "Remote";
			this.askBit43.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.askBit43.Location = new System.Drawing.Point(440, 52);
			this.askBit43.Name = "askBit43";
			this.askBit43.Size = new System.Drawing.Size(90, 37);
			this.askBit43.TabIndex = 123;
			this.askBit43.Text = "Remote";
			this.askBit43.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.askBit43.UseVisualStyleBackColor = false;
			// 
			// askBit44
			// 
			this.askBit44.AskBitOn = false;
			this.askBit44.AskColorBitOff = System.Drawing.Color.Transparent;
			this.askBit44.AskColorBitOn = System.Drawing.Color.Lime;
			this.askBit44.AskNameLP = "TOQ_LIMIT";
			this.askBit44.AskNameSW = null;
			this.askBit44.AskText = "Torque\r\nLimit";
			this.askBit44.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.askBit44.Location = new System.Drawing.Point(440, 237);
			this.askBit44.Name = "askBit44";
			this.askBit44.Size = new System.Drawing.Size(90, 37);
			this.askBit44.TabIndex = 128;
			this.askBit44.Text = "Torque\r\nLimit";
			this.askBit44.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.askBit44.UseVisualStyleBackColor = false;
			// 
			// bJogSlow
			// 
			this.bJogSlow.Location = new System.Drawing.Point(240, 386);
			this.bJogSlow.Name = "bJogSlow";
			this.bJogSlow.Size = new System.Drawing.Size(85, 30);
			this.bJogSlow.TabIndex = 161;
			this.bJogSlow.Text = "Slow jog";
			this.bJogSlow.UseVisualStyleBackColor = true;
			this.bJogSlow.Click += new System.EventHandler(this.bJogSlow_Click);
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(440, 386);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(85, 34);
			this.button1.TabIndex = 164;
			this.button1.Text = "Move 2nd";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// tbTs
			// 
			this.tbTs.Location = new System.Drawing.Point(49, 416);
			this.tbTs.Name = "tbTs";
			this.tbTs.Size = new System.Drawing.Size(82, 21);
			this.tbTs.TabIndex = 165;
			this.tbTs.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(49, 401);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(80, 12);
			this.label1.TabIndex = 166;
			this.label1.Text = "Torque slope";
			// 
			// bTsGet
			// 
			this.bTsGet.Location = new System.Drawing.Point(142, 386);
			this.bTsGet.Name = "bTsGet";
			this.bTsGet.Size = new System.Drawing.Size(55, 30);
			this.bTsGet.TabIndex = 167;
			this.bTsGet.Text = "Get";
			this.bTsGet.UseVisualStyleBackColor = true;
			this.bTsGet.Click += new System.EventHandler(this.bTsGet_Click);
			// 
			// bTsSet
			// 
			this.bTsSet.Location = new System.Drawing.Point(142, 416);
			this.bTsSet.Name = "bTsSet";
			this.bTsSet.Size = new System.Drawing.Size(55, 30);
			this.bTsSet.TabIndex = 168;
			this.bTsSet.Text = "Set";
			this.bTsSet.UseVisualStyleBackColor = true;
			this.bTsSet.Click += new System.EventHandler(this.bTsSet_Click);
			// 
			// bJogNorm
			// 
			this.bJogNorm.Location = new System.Drawing.Point(240, 416);
			this.bJogNorm.Name = "bJogNorm";
			this.bJogNorm.Size = new System.Drawing.Size(85, 30);
			this.bJogNorm.TabIndex = 169;
			this.bJogNorm.Text = "Normal jog";
			this.bJogNorm.UseVisualStyleBackColor = true;
			this.bJogNorm.Click += new System.EventHandler(this.bJogNorm_Click);
			// 
			// bYasGear
			// 
			this.bYasGear.Location = new System.Drawing.Point(555, 416);
			this.bYasGear.Name = "bYasGear";
			this.bYasGear.Size = new System.Drawing.Size(85, 30);
			this.bYasGear.TabIndex = 170;
			this.bYasGear.Text = "Yas Gear";
			this.bYasGear.UseVisualStyleBackColor = true;
			this.bYasGear.Click += new System.EventHandler(this.bYasGear_Click);
			// 
			// bQuickstop
			// 
			this.bQuickstop.Location = new System.Drawing.Point(331, 386);
			this.bQuickstop.Name = "bQuickstop";
			this.bQuickstop.Size = new System.Drawing.Size(85, 30);
			this.bQuickstop.TabIndex = 171;
			this.bQuickstop.Text = "Q stop";
			this.bQuickstop.UseVisualStyleBackColor = true;
			this.bQuickstop.Click += new System.EventHandler(this.bQuickstop_Click);
			// 
			// askBit14
			// 
			this.askBit14.AskBitOn = false;
			this.askBit14.AskBitType = Jaldavia.BIT.AskBit.BitType.Toggle;
			this.askBit14.AskColorBitOff = System.Drawing.Color.Transparent;
			this.askBit14.AskColorBitOn = System.Drawing.Color.Lime;
			this.askBit14.AskFaked = true;
			this.askBit14.AskNameLP = "DA2DF867-EC0C-41F7-AD18-D9501D0F6668";
			this.askBit14.AskNameSW = "DA2DF867-EC0C-41F7-AD18-D9501D0F6668";
			this.askBit14.AskText = "ToolTip";
			this.askBit14.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.askBit14.Location = new System.Drawing.Point(331, 422);
			this.askBit14.Name = "askBit14";
			this.askBit14.Size = new System.Drawing.Size(100, 22);
			this.askBit14.TabIndex = 172;
			this.askBit14.Text = "ToolTip";
			this.askBit14.UseVisualStyleBackColor = false;
			// 
			// FormBoot
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(713, 447);
			this.Controls.Add(this.askBit14);
			this.Controls.Add(this.bQuickstop);
			this.Controls.Add(this.bYasGear);
			this.Controls.Add(this.bJogNorm);
			this.Controls.Add(this.bTsSet);
			this.Controls.Add(this.bTsGet);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.tbTs);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.bJogSlow);
			this.Controls.Add(this.askGroup2);
			this.Name = "FormBoot";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "FormMan";
			this.Load += new System.EventHandler(this.FormBoot_Load);
			this.askGroup2.ResumeLayout(false);
			this.askGroup2.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		/// <summary>
		/// The base `plc` viewed as a CatManager; all reads and writes above go through it.
		/// </summary>
		public CatManager cat { get => plc as CatManager; }

		void InitCAT() {

			// A one-element array, so each loop below runs once. Adding slave numbers would
			// register their blocks in the same four groups.
			var slaveNo = new[]{
				EnumExt.option(OptName.SlaveNo,"").intOf()};

			// Bit and word groups for devices X and Y; IsBit selects bit blocks. All groups are
			// added before Connect.
			var grpBX = new CatGroup { Device = CatDevice.X, IsBit = true };
			var grpBY = new CatGroup { Device = CatDevice.Y, IsBit = true };
			var grpWX = new CatGroup { Device = CatDevice.X };
			var grpWY = new CatGroup { Device = CatDevice.Y };

			slaveNo.each((slNo) => {
				var bits = CatUtils.MotBitX(slNo);
				bits.ForEach(x => grpBX.AddBitBlock(x));
			});

			slaveNo.each((slNo) => {
				var bits = CatUtils.MotBitY(slNo);
				bits.ForEach(x => grpBY.AddBitBlock(x));
			});

			slaveNo.each((slNo) => {
				var blocks = CatUtils.MotWordX(slNo, cat);
				blocks.ForEach(x => grpWX.AddWordBlock(x));
			});

			slaveNo.each((slNo) => {
				var blocks = CatUtils.MotWordY(slNo, cat);
				blocks.ForEach(x => grpWY.AddWordBlock(x));
			});

			plc.AddGroup(grpBX);
			plc.AddGroup(grpBY);
			plc.AddGroup(grpWX);
			plc.AddGroup(grpWY);

			{
				var grp = new CatGroup { Device = CatDevice.M };
				CatUtils.MapECAT().ForEach(x => grp.AddWordBlock(x));
				plc.AddGroup(grp);
			}


			// Subscribed before Connect so that connection and early change events reach these
			// handlers.
			plc.OnBitChanged += cat_OnBitChanged;
			plc.OnWordChanged += cat_OnWordChanged;
			plc.OnWriteComplete += cat_OnWriteComplete;

			plc.OnConnect += plc_OnConnect;
			plc.OnDisconnect += plc_OnDisconnect;

			plc.Connect();
		}

		void plc_OnDisconnect(string id) {
			// Records the connection state in the base indexer under "PLC": 0 on disconnect, 1 on
			// connect.
			base["PLC"] = 0;
		}

		void plc_OnConnect(string id) {
			base["PLC"] = 1;
		}

		void cat_OnWriteComplete(Block block) {
			logger.I(">>>>>>>> {0}", block);
		}

		void cat_OnBitChanged(BitBlock block) {
			logger.I(block);
		}

		void cat_OnWordChanged(WordBlock block) {
			// Blocks flagged NoLoG are left out of the log.
			if (!block.NoLoG) logger.I(block);
		}

	}
} //end of namespace MotorEx
