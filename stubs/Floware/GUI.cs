// Working replacement of the maker's Floware.GUI (not served): WinForms helpers.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Floware.GUI
{
    public static class FormGUIExt
    {
        /// <summary>
        /// Every control nested in this one, at any depth.
        /// </summary>
        public static IEnumerable<Control> children(this Control source)
        {
            return source.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(x.children())).ToList();
        }

        /// <summary>
        /// Runs the method on the control's own thread.
        /// </summary>
        public static void invoke<T1, T2>(this Control source, Action<T1, T2> method, T1 arg1, T2 arg2) => source.Invoke(method, arg1, arg2);

        public static void doubleBuffer(this Control source)
        {
            typeof(Control).GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(source, true);
        }
    }
}
