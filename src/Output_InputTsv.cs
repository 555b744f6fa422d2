using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Speach_Input
{
	/// <summary>
	/// Reads and writes a correction table file: one line a row, the four columns (補正前, 補正後,
	/// 復唱内容, 備考) separated by tabs, in UTF-8.
	/// </summary>
	public class Output_InputTsv
	{
		private static readonly Encoding utf8 = new UTF8Encoding(false);
		private DataGridView mdataGridView;
		private string mfilePath;

		public Output_InputTsv(DataGridView dataGridView, string filePath)
		{
			mdataGridView = dataGridView;
			mfilePath = filePath;
		}

		/// <summary>
		/// Adds the file's rows to the grid.
		/// </summary>
		public void inputTsv2()
		{
			foreach (string[] cells in ReadTsv(mfilePath))
			{
				mdataGridView.Rows.Add(cells);
			}
		}

		/// <summary>
		/// Writes the grid's data rows over the file; the new-entry row is left out.
		/// </summary>
		public void outputTsv()
		{
			File.WriteAllLines(mfilePath, mdataGridView.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(ToLine), utf8);
		}

		/// <summary>
		/// Adds the grid's selected data rows, in grid order, to the end of the file.
		/// </summary>
		public void outputTsv_SelectedRows()
		{
			File.AppendAllLines(mfilePath, mdataGridView.Rows.Cast<DataGridViewRow>().Where(r => r.Selected && !r.IsNewRow).OrderBy(r => r.Index).Select(ToLine), utf8);
		}

		private static string ToLine(DataGridViewRow row)
		{
			return string.Join("\t", Enumerable.Range(0, 4).Select(i => (string)row.Cells[i].Value ?? ""));
		}

		/// <summary>
		/// The file's rows, each with four cells; missing cells are empty strings.
		/// </summary>
		public static List<string[]> ReadTsv(string path)
		{
			return File.ReadAllLines(path, utf8).Select(line => line.Split('\t').Concat(new string[4]).Take(4).Select(c => c ?? "").ToArray()).ToList();
		}
	}
}
