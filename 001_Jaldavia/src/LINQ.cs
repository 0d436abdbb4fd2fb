using System;
using forms = System.Windows.Forms;

using sd = System.Drawing;
using System.Linq;
using Floware;
using Floware.LINQ;
using Floware.Logging;
using System.IO;

namespace Jaldavia
{
	public static class LINQ
	{
		#region "common"
		static Logger logger = Logger.GetLogger();

		/// <summary>
		///  runner
		/// </summary>
		/// <param name="source"></param>
		/// <param name="springConfig">spring 설정</param>
		public static void boot(this Type source, string springConfig)
		{
			try
			{
				
				var app = new Floware.Spring.AppContextXmlFile(new string[] { springConfig });
				var id = app.GetObjectNamesForType(source).FirstOrDefault();
				AssertExt.assertFalse(StringExt.empty(id), "{0} spring id not exist", source);
				forms.Application.Run(app[id] as forms.Form);
			}	
			catch (Exception ex)
			{
				logger.E(ex);
			}
			}
		internal static double abs(this double source) { return Math.Abs(source); }
		#endregion

		internal static sd.Bitmap resourceBitmap(this string name)
		{
			var mgr = Properties.Resources.ResourceManager;
			mgr.IgnoreCase = true;
			try
			{
				return (sd.Bitmap)mgr.GetObject(name);
			}
			catch (Exception)
			{
				return new sd.Bitmap(1, 1);

			}
		}

		/// <summary>
		/// AskBit's naming rule: prefix_group_name, the group being a parent AskGroup's name when
		/// both names are set; empty parts are left out.
		/// </summary>
		internal static string fullName(this forms.Control source, string prefix, string name)
		{
			var group = source.Parent as EXT.AskGroup;
			return string.Join("_", new[] { prefix, !name.empty() && group != null ? group.AskName : null, name }.Where(x => !x.empty()));
		}

		public static void csvFile(this forms.DataGridView grid,string path)
		{
			var gridName = grid.Name;
			// Assumes the grid name has a three-character prefix; with a name "dgvOrders" the
			// suffix is "Orders". Names shorter than three characters give no suffix.
			var suffix = gridName.Length < 3 ? string.Empty : gridName.Substring(3, gridName.Length - 3);
			try
			{
				forms.SaveFileDialog dlg = new forms.SaveFileDialog();
				dlg.Title = "Save";
				dlg.Filter = "Text files (*.csv)|*.csv|All files (*.*)|*.*";
				if (!StringExt.empty(path))
				{
					dlg.InitialDirectory = path;
				}
				// 24-hour clock, e.g. 2:05:09 PM on 3 Jan 2024 with suffix "Orders" gives
				// "20240103140509Orders".
				string fileName = "{0:yyyyMMddHHmmss}{1}".format(DateTime.Now,suffix);
				dlg.FileName = fileName;
				if (dlg.ShowDialog() == forms.DialogResult.OK)
				{
					// The file is written on a separate thread so the UI stays responsive; the
					// grid is still read from that thread.
					ThreadExt.thread(true, () => MakeCsv(grid, dlg.FileName)); //쏜다

				}
			}
			catch (Exception ex)
			{
			    logger.E(ex);
			}
		}
		private static void MakeCsv(forms.DataGridView grid,string path)
		{
			Ztring z = 1024 * 128;
			int ColumnCount = grid.ColumnCount;
			int RowCount = grid.Rows.Count;
			// Cells are separated by commas, so data lines carry as many fields as the header.
			z.Add(string.Join(",", grid.Columns.Cast<forms.DataGridViewColumn>().Select(x => x.HeaderText)));
			z.Line();
			for (int i = 0; i < RowCount; i++)
			{
				for (int j = 0; j < ColumnCount; j++)
				{
					var x = grid[j, i].Value;
					if (j > 0)
					{
						z.Add(",");
					}
					// Null cells leave their field empty so the following values keep their
					// column positions.
					if (x != null)
					{
						z.Add((x is DateTime) ? "{0:yyyy-MM-dd HH:mm:ss}".format(x) : "{0}".format(x));
					}
				}
				z.Line();
			}
			// Encoding.Default is the machine's ANSI code page, so non-ASCII text depends on the
			// system locale.
			File.WriteAllText(path, z.ToString(), System.Text.Encoding.Default);
		}
	}
}
