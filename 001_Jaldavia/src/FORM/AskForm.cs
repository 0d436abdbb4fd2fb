/*
 * Binds child controls of a WinForms form to named bits and words of an FpcManager controller:
 * lamps, switches, images, belts, diverters, words and states. Once Spring has injected
 * properties, AfterPropertiesSet subscribes to the controller's events and GrpChild groups the
 * controls into dictionaries keyed by their prefixed signal names. Each incoming change is
 * dispatched by name to every control in the matching group, and AskRefresh replays the current
 * values the same way. Switches and writeable words raise write events that go back to the
 * controller as real writes or as fake changes. The form can also embed other forms, looked up by
 * Spring object id, and show one of them at a time when an AskShowButton is clicked.
 */
using Floware.LINQ;
using Floware.Logging;
using Floware.PLC;
using Floware.PLC.FAKE;
using Floware.PLC.Model;
using Jaldavia.BIT;
using Jaldavia.EQP;
using Jaldavia.EXT;
using Jaldavia.FORM;
using Jaldavia.WORD;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using Spring.Context;
using Spring.Objects.Factory;
using Floware.GUI;

namespace Jaldavia.FORM {
    /// <summary>
    /// Base form for controller-bound screens: IInitializingObject makes Spring call
    /// AfterPropertiesSet once plc and the other properties are set, and IApplicationContextAware
    /// supplies the context used to look up other forms by id.
    /// </summary>
    public class AskForm :
        Form,
        IInitializingObject,
        IApplicationContextAware
    {
        protected const String CAT_ASK = "ASK";
        /// <summary>
        /// Each dictionary maps a full signal name to every control bound to it, so one change
        /// updates several controls; GrpChild replaces all of them.
        /// </summary>
        private Dictionary<String, List<AskBit>> grpBitLPs = new Dictionary<String, List<AskBit>>();
        private Dictionary<String, List<AskBit>> grpBitSWs = new Dictionary<String, List<AskBit>>();
        /// <summary>
        /// Has no initializer, so it stays null until GrpChild assigns it.
        /// </summary>
        private Dictionary<String, List<AskBitImage>> grpBitImages;
        private Dictionary<String, List<AskBelt>> grpBeltsOccupied = new Dictionary<String, List<AskBelt>>();
        private Dictionary<String, List<AskBelt>> grpBeltsState = new Dictionary<String, List<AskBelt>>();
        private Dictionary<String, List<AskDiverter>> grpDvtsState = new Dictionary<String, List<AskDiverter>>();
        private Dictionary<String, List<AskWord>> grpWds = new Dictionary<String, List<AskWord>>();
        private Dictionary<String, List<AskState>> grpSts = new Dictionary<String, List<AskState>>();
        /// <summary>
        /// Keyed by the hash code of the host panel, so AskFill tracks at most one embedded child
        /// per panel; OnClosed closes them all.
        /// </summary>
        private Dictionary<int, AskForm> fills = new Dictionary<int, AskForm>();
        protected static Logger logger = Logger.GetLogger();
        /// <summary>
        /// Static, so every AskForm highlights the selected AskShowButton with the same color.
        /// </summary>
        public static Color AskSeltdBtnBackColor = Color.Aqua;
        protected IApplicationContext ctx;
        /// <summary>
        /// A bit with this name turns tooltips on or off for every AskBit and AskWord of the form
        /// that receives it, in addition to the normal group dispatch.
        /// </summary>
        private const String FAKE_NAME_TOOLTIP = "DA2DF867-EC0C-41F7-AD18-D9501D0F6668";
        /// <summary>
        /// Static, so controls that are renamed or re-tooltipped later pick up the last toggle
        /// state, and the state is shared across all forms.
        /// </summary>
        private static bool toolTipVisible;
        private System.ComponentModel.IContainer components;

        public AskForm() 
        {
            InitializeComponent();
            // With an empty prefix, control names are used exactly as written.
            AskPrefix = String.Empty;
            FormList = new List<Form>();
            // Visibility changes are turned into the OnAskShown and OnAskHidden hooks.
            this.VisibleChanged += new System.EventHandler(AskForm_VisibleChanged);
        }

        /// <summary>
        /// Holds the forms embedded by AskAddChild; AskShow hides every one except the one being
        /// shown.
        /// </summary>
        private List<Form> FormList { get; set; }
        public FpcManager plc { get; set; }

        /// <summary>
        /// Prepended to each control's name in GrpChild and AskRename; for example, prefix "L1_"
        /// and name "RUN" bind the control to "L1_RUN".
        /// </summary>
        [Category(CAT_ASK), Description("AskBit,AskBitImage,AskState,AskWord prefix 자동 설정")]
        public String AskPrefix { get; set; }

        public IApplicationContext ApplicationContext {
            set { this.ctx = value; }
        }

        /// <summary>
        /// Without a controller no events are subscribed, but the controls are still grouped.
        /// Hooking TabControl changes makes the controls on a newly selected tab receive current
        /// values through AskRefresh.
        /// </summary>
        public virtual void AfterPropertiesSet() {      
            if(plc != null) FpcLink();
            if(!IsHandleCreated) this.CreateHandle();
            GrpChild();
            this.children().OfType<TabControl>().each(x => x.SelectedIndexChanged += new EventHandler(TabControl_SelectedIndexChanged));
        }

        private void TabControl_SelectedIndexChanged(object sender, EventArgs e) { AskRefresh(); }

        /// <summary>
        /// These subscriptions are mirrored one for one in FpcUnlink; removing a delegate built
        /// from the same method and target detaches the earlier one.
        /// </summary>
        private void FpcLink() {
            plc.OnBitChanged       += new Action<BitBlock>       (_BitChgd);
            plc.OnWordChanged      += new Action<WordBlock>      (_WordChgd);
            plc.OnConnect          += new Action<String>         (_Comm);
            plc.OnDisconnect       += new Action<String>         (_NotComm);
            plc.OnWriteComplete += new Action<Block>(OnAskBlockWrite);
        }
        /// <summary>
        /// Hook for subclasses, called when the controller reports a completed write; empty here.
        /// </summary>
        protected virtual void OnAskBlockWrite(Block block) {
		}

        private void FpcUnlink() {
            plc.OnBitChanged       -= new Action<BitBlock>       (_BitChgd);
            plc.OnWordChanged      -= new Action<WordBlock>      (_WordChgd);
            plc.OnConnect          -= new Action<String>         (_Comm);
            plc.OnDisconnect       -= new Action<String>         (_NotComm);
            plc.OnWriteComplete -= new Action<Block>(OnAskBlockWrite);

            // Also detaches the write handlers, so switches and writeable words stop reaching the
            // controller.
            grpBitSWs.SelectMany(x => x.Value).each(x => x.OnAskWriteBit  -= new Action<String, bool, bool>(AskWriteBit));
            grpWds.SelectMany(x => x.Value).Where(x => x.AskWriteable).each(x => x.OnAskWriteWord -= new Action<String, String, bool>(AskWriteWord));
        }

        /// <summary>
        /// Embedded AskFill children are closed after this form's own close has run.
        /// </summary>
        protected override void OnClosed(EventArgs e) {
            if(plc != null) FpcUnlink();
            base.OnClosed(e);
            fills.Values.each(x => x.Close());
        }

        /// <summary>
        /// Gives the child this form's controller and names its first AskGroup grpName before the
        /// child's AfterPropertiesSet, so the child groups and subscribes with that name. The child
        /// is then embedded to fill the panel and refreshed.
        /// </summary>
        protected void AskFill(Control panel, AskForm child, String grpName) {
            child.plc = plc;
            AskGroup askGroup = child.children().OfType<AskGroup>().FirstOrDefault();
            askGroup.assertNotNull("Not contains AskGroup in {0}", child);
            askGroup.AskName = grpName;
            child.AfterPropertiesSet();
            child.TopLevel = false;
            child.FormBorderStyle = FormBorderStyle.None;
            child.Dock = DockStyle.Fill;
            child.BackColor = this.BackColor;
            panel.Controls.Add(child);
            child.Show();
            child.AskRefresh();

            // A child added earlier to the same panel is disposed only after the new one is in
            // place, and the new child replaces it in fills.
            if(fills.ContainsKey(panel.GetHashCode())) {
                fills[panel.GetHashCode()].Dispose();
            }
            fills[panel.GetHashCode()] = child;
        }

        /// <summary>
        /// Pushes the current controller values into every control, as if each signal had just
        /// changed; only names the controller knows are read.
        /// </summary>
        protected void AskRefresh() {
            // A form without a controller has nothing to push.
            if(plc == null) return;
            // Tooltips are rebuilt before the values are replayed.
            ToolTipMake();
            // grpBitImages is null until GrpChild runs, so this must not be called before
            // AfterPropertiesSet.
            grpBitLPs.Where(x => plc.HasBitName(x.Key)).each(x => { _BitChgd(plc.ReadBit(x.Key)); });
            grpBitImages.Where(x => plc.HasBitName(x.Key)).each(x => { _BitChgd(plc.ReadBit(x.Key)); });
            grpWds.Where(x => plc.HasWordName(x.Key)).each(x=>{_WordChgd(plc.ReadWord(x.Key));});
            grpSts.Where(x => plc.HasWordName(x.Key)).each(x => { _WordChgd(plc.ReadWord(x.Key)); });
            grpBeltsOccupied.Where(x => plc.HasBitName(x.Key)).each(x => { _BitChgd(plc.ReadBit(x.Key)); });
            grpBeltsState.Where(x => plc.HasBitName(x.Key)).each(x => { _BitChgd(plc.ReadBit(x.Key)); });
            grpDvtsState.Where(x => plc.HasBitName(x.Key)).each(x => { _BitChgd(plc.ReadBit(x.Key)); });
        }

        /// <summary>
        /// Hooks the click of every AskShowButton found under the panel.
        /// </summary>
        internal void EventLinkSeltdBtnBgColorAndShow(Control panel) {
            panel.children().OfType<AskShowButton>().each(x => x.Click += ShowBtn_Click);
		}

        /// <summary>
        /// Highlights the clicked button and clears the color of its sibling buttons under the same
        /// parent, then shows the form named by AskFormID if that id is not empty; a button without
        /// a parent does nothing.
        /// </summary>
        void ShowBtn_Click(object sender, EventArgs e) {
            AskShowButton show = sender as AskShowButton;
            if(show.Parent != null) {
                show.Parent.children().OfType<AskShowButton>().each(x => x.BackColor = Color.Transparent);
                show.BackColor = AskSeltdBtnBackColor;
                if(!show.AskFormID.empty(true)) AskShow(show.AskFormID);
            }
        }

        /// <summary>
        /// Rebuilds every group from the current children. Each control first builds its full name
        /// from AskPrefix and is then grouped under that name.
        /// </summary>
        private void GrpChild() {
            IEnumerable<Control> ctrls = this.children();

            // Images get no full-name call; their key is simply AskPrefix concatenated with
            // AskName.
            grpBitImages = ctrls.OfType<AskBitImage   >().Where(x => !x.AskName.empty(false)).groupList(x => AskPrefix +x.AskName);
            grpSts       = ctrls.OfType<AskState>().Where(x => !x.AskName.empty(false)).each(x => x.FullName(AskPrefix)).groupList(x => x.AskFullName);
            // Lamps with lamp type None are left out, so they never react to bit changes.
            grpBitLPs    = ctrls.OfType<AskBit        >().Where(x => !x.AskNameLP.empty(false)).Where(x => x.AskLampType != AskBit.LampType.None).each(x => x.FullNameLP(AskPrefix)).groupList(x => x.AskFullNameLP);
            grpBitSWs    = ctrls.OfType<AskBit        >().Where(x => !x.AskNameSW.empty(false)).each(x => x.FullNameSW(AskPrefix)).groupList(x => x.AskFullNameSW);
            grpBeltsOccupied = ctrls.OfType<AskBelt>().Where(x => !x.AskBitNameOccupied.empty(true)).each(x => x.FullNameOccupied(AskPrefix)).groupList(x => x.AskFullNameOccupied);
            grpBeltsState    = ctrls.OfType<AskBelt>().Where(x => !x.AskBitNameState.empty(true)).each(x => x.FullNameState(AskPrefix)).groupList(x => x.AskFullNameState);
            grpDvtsState     = ctrls.OfType<AskDiverter>().Where(x => !x.AskBitNameState.empty(true)).each(x => x.FullNameState(AskPrefix)).groupList(x => x.AskFullNameState);
                                                                                                            
            grpWds       = ctrls.OfType<AskWord       >().Where(x => !x.AskName.empty(false)).each(x => x.FullName(AskPrefix)).groupList(x => x.AskFullName);

            // Unsubscribing before subscribing keeps repeated GrpChild calls from attaching
            // AskWriteBit or AskWriteWord twice to the same control.
            grpBitSWs.SelectMany(x => x.Value).ToList().each(x => x.OnAskWriteBit  -= new Action<String, bool, bool>   (AskWriteBit)).each(x => x.OnAskWriteBit += new Action<String, bool, bool>(AskWriteBit));
            grpWds.SelectMany(x => x.Value).Where(x => x.AskWriteable).ToList().each(x => x.OnAskWriteWord -= new Action<String, String, bool>(AskWriteWord)).each(x => x.OnAskWriteWord += new Action<String, String, bool>(AskWriteWord));
        }

        /// <summary>
        /// Moves a word control to a new name: it is detached and taken out of its old group, then
        /// renamed and re-prefixed. If the controller knows the new name, the control joins that
        /// group without duplicates, shows the current value and, when writeable, is reattached for
        /// writes. Otherwise it shows its own full name as its value. plc is used without a null
        /// check.
        /// </summary>
        protected void AskRename(AskWord wd, String name) {
            wd.OnAskWriteWord -= new Action<String, String, bool>(AskWriteWord);
            if(!wd.AskFullName.empty(false)) {
                if(grpWds.ContainsKey(wd.AskFullName)) grpWds[wd.AskFullName].Remove(wd);
            }
            
            wd.AskName = name;
            wd.FullName(AskPrefix);
            if(plc.HasWordName(wd.AskFullName)) {
                if(!grpWds.ContainsKey(wd.AskFullName)) { grpWds.Add(wd.AskFullName, new List<AskWord>()); }
                if(!grpWds[wd.AskFullName].Contains(wd)) { grpWds[wd.AskFullName].Add(wd); }
                wd.AskWordChgd(plc.ReadWord(wd.AskFullName));
                if(wd.AskWriteable) wd.OnAskWriteWord += new Action<String, String, bool>(AskWriteWord);
            } else {
                wd.AskValue = wd.AskFullName;
            }
        }

        /// <summary>
        /// Renames the lamp half and the switch half independently, and an empty name leaves that
        /// half untouched. A known lamp name pushes the current value and lamp tooltip; a known
        /// switch name reattaches the write handler and sets the switch tooltip. An unknown name
        /// keeps the new name but leaves the control out of the groups.
        /// </summary>
        protected void AskRename(AskBit bit, String nameLP, String nameSW) {
            if(!nameLP.empty(false)) {
                if(!bit.AskFullNameLP.empty(false)) {
                    if(grpBitLPs.ContainsKey(bit.AskFullNameLP)) grpBitLPs[bit.AskFullNameLP].Remove(bit);
                }
                bit.AskNameLP = nameLP;
                bit.FullNameLP(AskPrefix);
                if(plc.HasBitName(bit.AskFullNameLP)) {
                    if(!grpBitLPs.ContainsKey(bit.AskFullNameLP)) { grpBitLPs.Add(bit.AskFullNameLP, new List<AskBit>()); }
                    if(!grpBitLPs[bit.AskFullNameLP].Contains(bit)) { grpBitLPs[bit.AskFullNameLP].Add(bit); }
                    bit.AskChgdBit(plc.ReadBit(bit.AskFullNameLP));
                    bit.ToolTipLamp(plc.ReadBit(bit.AskFullNameLP));
                }
            }
            if(!nameSW.empty(false)) {
                bit.OnAskWriteBit -= new Action<String, bool, bool>(AskWriteBit);
                if(!bit.AskFullNameSW.empty(false)) {
                    if(grpBitSWs.ContainsKey(bit.AskFullNameSW)) grpBitSWs[bit.AskFullNameSW].Remove(bit);
                }
                bit.AskNameSW = nameSW;
                bit.FullNameSW(AskPrefix);
                if(plc.HasBitName(bit.AskFullNameSW)) {
                    if(!grpBitSWs.ContainsKey(bit.AskFullNameSW)) { grpBitSWs.Add(bit.AskFullNameSW, new List<AskBit>()); }
                    if(!grpBitSWs[bit.AskFullNameSW].Contains(bit)) { grpBitSWs[bit.AskFullNameSW].Add(bit); }
                    bit.OnAskWriteBit += new Action<string, bool, bool>(AskWriteBit);
                    bit.ToolTipSwitch(plc.ReadBit(bit.AskFullNameSW));
                }
            }
            bit.ToolTipActive = toolTipVisible;
        }

        /// <summary>
        /// Exceptions from a child's OnAskFormClosing are swallowed, so the remaining children are
        /// still notified.
        /// </summary>
        protected void AskNotifyCloseToChildForms() {
            FormList.OfType<AskForm>().each(x => {
                try { x.OnAskFormClosing(); } catch(Exception ) { }
			});
        }

        /// <summary>
        /// Looks the form up through Spring and hides every other embedded form before showing it.
        /// </summary>
        private void AskShow(String objID) {
            Form show = AskGetForm(objID);
            FormList.Where(x => !x.Equals(show)).each(x => x.Hide());
            show.Show();
        }

        /// <summary>
        /// The as cast yields null when the Spring object is not a Form.
        /// </summary>
        protected Form AskGetForm(String objID) {
            return ctx.GetObject(objID) as Form;
        }

        /// <summary>
        /// Forwards the key and bit names to the first Spring object of type AskFormXY; nothing
        /// happens when there is none.
        /// </summary>
        protected void AskAddXY(String key, IEnumerable<String> bitNames) {
            String[] names = ctx.GetObjectNamesForType(typeof(AskFormXY));
            if(!names.empty()) (AskGetForm(names.First()) as AskFormXY).AddXY(key, bitNames);
        }

        protected virtual void OnAskFormClosing() { }
        protected virtual void OnAskShown() { }
        protected virtual void OnAskHidden() { }

        /// <summary>
        /// Collects the form ids of the menu's AskShowButtons, skipping empty ids, in reverse of
        /// their control order.
        /// </summary>
        internal void AskAddChild(Control menu, Control body) {
            List<AskShowButton> btns = menu.children().OfType<AskShowButton>()
                .Where(x => !x.AskFormID.empty(true)).Reverse().ToList();

            AskAddChild(body,
                btns.Select(x => x.AskFormID).ToArray()
            );
        }

        /// <summary>
        /// The loop walks the whole FormList, so forms added by earlier calls are configured, added
        /// to control and shown again.
        /// </summary>
        protected void AskAddChild(Control control, params String[] objIDs) {
            FormList.AddRange(objIDs.Select(x => AskGetForm(x)));
            foreach (Form frm in FormList) {
                frm.TopLevel = false;
                frm.FormBorderStyle = FormBorderStyle.None;
                frm.Dock = DockStyle.Fill;
                frm.BackColor = this.BackColor;
                control.Controls.Add(frm);
                frm.Show();
            }
        }

        /// <summary>
        /// Setting a value injects a fake change. A bool becomes a fake bit, and any other value
        /// becomes a fake word from ToString: this["X"] = true turns X on, and this["Y"] = 42 sets
        /// Y to "42". A null value fails the bool test and reaches ToString, which throws
        /// NullReferenceException. Nothing is sent without a controller.
        /// </summary>
        protected Object this[String name, Enum kind = null] {
            set {
                if(plc != null) {
                    if(value is Boolean ) {
                        plc.FakeBitChgd(new FakeBitBlock       {Name= name, IsBitOn = (bool)value, KindE = kind, SubObject = value });
                    } else {
                        plc.FakeWordChgd(new FakeWordBlock     {Name= name, Value = value.ToString(), KindE = kind, SubObject = value });
                    }
                }
            }
        }

        /// <summary>
        /// Uses the enum member's text as the signal name, with no kind.
        /// </summary>
        protected Object this[Enum name] {
            set {
                this[name.ToString(), null] = value;
            }
        }

        /// <summary>
        /// Faked writes become fake bit changes. Real writes happen only for names the controller
        /// has registered; any other name is only logged as a warning.
        /// </summary>
        private void AskWriteBit(String name, bool bitOn, bool faked) {
            if(plc != null) {
                if(faked) plc.FakeBitChgd(new FakeBitBlock {Name = name, IsBitOn = bitOn});
                else {
                    if(plc.HasBitName(name)) plc.WriteBit(name, bitOn);
                    else logger.W("Bit {0} need to register or Use fake", name);
                }
            }
        }

        private void AskWriteWord(String name, String v, bool faked) {
            if(plc != null) {
                if(faked) plc.FakeWordChgd(new FakeWordBlock {Name = name, Value = v});
                else if(plc.HasWordName(name)) plc.WriteWord(name, v);
                else logger.W("AskWriteWord {0} need to register or Use fake", name);
            }
        }

        /// <summary>
        /// The tooltip toggle bit is not returned early, so it still goes through the group
        /// dispatch. Matching is by exact full name, and OnAskBitChgd runs for every block, matched
        /// or not.
        /// </summary>
        private void _BitChgd(BitBlock block) {
            if(block.Name.Equals(FAKE_NAME_TOOLTIP)) {
                toolTipVisible = block.IsBitOn;
                this.children().OfType<AskBit>().each(x => x.ToolTipActive = block.IsBitOn);
                this.children().OfType<AskWord>().each(x => x.ToolTipActive = block.IsBitOn);
            }

            if(grpBitImages.ContainsKey(block.Name)) grpBitImages[block.Name].ForEach(x=>x.AskChgdBit = block.IsBitOn);
            if(grpBitLPs   .ContainsKey(block.Name)) grpBitLPs   [block.Name].ForEach(x=>x.AskChgdBit(block));
            if(grpBeltsState.ContainsKey(block.Name)) grpBeltsState[block.Name].ForEach(x=>x.ChgState(block));
            if(grpBeltsOccupied.ContainsKey(block.Name)) grpBeltsOccupied[block.Name].ForEach(x=>x.ChgOccupied(block));
            if(grpDvtsState.ContainsKey(block.Name)) grpDvtsState[block.Name].ForEach(x=>x.ChgState(block));
            OnAskBitChgd(block);
        }

        /// <summary>
        /// Words and states are dispatched by exact full name, and OnAskWordChgd runs for every
        /// block.
        /// </summary>
        private void _WordChgd(WordBlock block) {
            if(grpWds.ContainsKey(block.Name)) grpWds[block.Name].ForEach(x=>x.AskWordChgd(block));
            if(grpSts.ContainsKey(block.Name)) grpSts[block.Name].ForEach(x=>x.AskWordChgd(block));
            OnAskWordChgd(block);
        }

        /// <summary>
        /// Clears every AskBit tooltip, rebuilds tooltips from the controller's blocks for names it
        /// knows, then applies the shared toggle. It relies on the full names that GrpChild or
        /// AskRename have already built.
        /// </summary>
        private void ToolTipMake() {
            List<AskBit>  bits = this.children().OfType<AskBit>().ToList();
            bits.ForEach(x => x.ToolTipClear());
            bits.Where(x => !x.AskFullNameLP.empty(false))
                .Where(x => plc.HasBitName(x.AskFullNameLP))
                .each(x => x.ToolTipLamp(plc.GetBitBlock(x.AskFullNameLP)));
            bits.Where(x => !x.AskFullNameSW.empty(false))
                .Where(x => plc.HasBitName(x.AskFullNameSW))
                .each(x => x.ToolTipSwitch(plc.GetBitBlock(x.AskFullNameSW)));
            bits.ForEach(x => x.ToolTipActive = toolTipVisible);

            List<AskWord> words = this.children().OfType<AskWord>().ToList();
            words.Where(x => !x.AskFullName.empty(false))
                .Where(x => plc.HasWordName(x.AskFullName))
                .each(x => x.ToolTipText(plc.GetWordBlock(x.AskFullName)));
            words.ForEach(x => x.ToolTipActive = toolTipVisible);
        }

        /// <summary>
        /// On connect the tooltips are rebuilt from the controller before subclasses are told with
        /// true.
        /// </summary>
        private void _Comm(String id) {
            ToolTipMake();
            OnAskCommPLC(id, true);
        }
        private void _NotComm(String id) {
            OnAskCommPLC(id, false);
        }
        protected virtual void OnAskCommPLC(String id, bool comm) { }
        protected virtual void OnAskBitChgd (BitBlock  block) { }
        protected virtual void OnAskWordChgd(WordBlock block) { }

        /// <summary>
        /// The DesignMode check keeps the show and hide hooks from running in the designer.
        /// </summary>
        private void AskForm_VisibleChanged(object sender, EventArgs e) {
            if(!this.DesignMode) {
                if(this.Visible) OnAskShown(); else OnAskHidden();
            }
        }

        /// <summary>
        /// Besides disposing components, the controller events and write handlers are unlinked when
        /// plc is set.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
            if(plc != null) FpcUnlink();
        }

        #region Windows Form Designer generated code
        private void InitializeComponent() {
            this.SuspendLayout();
            // 
            // AskForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(348, 314);
            this.Name = "AskForm";
            this.Text = "AskForm";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
