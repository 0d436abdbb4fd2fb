using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Jaldavia.BIT;

namespace Jaldavia.FORM
{
    /// <summary>
    /// A page for each key, listing its bits as lamps that follow their live state.
    /// </summary>
    public class AskFormXY : AskForm
    {
        readonly TabControl tabs = new TabControl { Dock = DockStyle.Fill };

        public AskFormXY()
        {
            Text = "XY";
            Controls.Add(tabs);
        }

        /// <summary>
        /// Adds the bits to the key's page; a key seen before keeps its page and grows.
        /// </summary>
        public void AddXY(string key, IEnumerable<string> bitNames)
        {
            TabPage page = tabs.TabPages[key];
            if (page == null)
            {
                page = new TabPage(key) { Name = key };
                page.Controls.Add(new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true });
                tabs.TabPages.Add(page);
            }
            foreach (string name in bitNames)
            {
                var lamp = new AskBit { AskText = name, Size = new Size(240, 30) };
                page.Controls[0].Controls.Add(lamp);
                AskRename(lamp, name, null);
            }
        }
    }
}
