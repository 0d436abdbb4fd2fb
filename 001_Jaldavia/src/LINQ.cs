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
				var SingleObject = app.GetObjectNamesForType(source).FirstOrDefault();
				AssertExt.assertFalse(StringExt.empty(SingleObject), "{0} spring id not exist", source);
				forms.Application.Run(app[SingleObject] as forms.Form);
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

		public static void csvFile(this forms.DataGridView dataGrid,string path)
		{
			var grid = dataGrid;
			var gridName = grid.Name.ToString();
			// Assumes the grid name has a three-character prefix; with a name "dgvOrders" the
			// suffix is "Orders". Names shorter than three characters throw here, outside the try.
			var suffix = gridName.Substring(3, gridName.Length - 3);
			try
			{
				forms.SaveFileDialog dlg = new forms.SaveFileDialog();
				dlg.Title = "Save";
				dlg.Filter = "Text files (*.csv)|*.csv|All files (*.*)|*.*";
				if (!StringExt.empty(path))
				{
					dlg.InitialDirectory = path;
				}
				// hh is the 12-hour clock, so morning and afternoon saves can share a name; e.g.
				// 2:05:09 PM on 3 Jan 2024 with suffix "Orders" gives "20240103020509Orders".
				string fileName = "{0:yyyyMMddhhmmss}{1}".format(DateTime.Now,suffix);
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
			// The header has no trailing comma, but every data cell below ends with one, so data
			// lines carry one extra empty field.
			z.Add(string.Join(",", ((System.Collections.IEnumerable)grid.Columns).Cast<forms.DataGridViewColumn>().Select(x => x.HeaderText)));
			z.Line();
			for (int i = 0; i < RowCount; i++)
			{
				for (int j = 0; j < ColumnCount; j++)
				{
					var x = grid[j, i].Value;
					// Null cells still emit a comma so the following values keep their column
					// positions.
					if (x == null)
					{
						z.Add(",");
					}
					else
					{
						z.Add((x is DateTime) ? "{0:yyyy-MM-dd HH:mm:ss},".format(x) : "{0},".format(x));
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
