/*
 * Exercises the correction table editor, opened from the tray menu, over table files in the test
 * folder. OpenTable writes table a with three rows and table b with one, starts the program and
 * opens a. The grid is read-only until button1 starts editing, and button2 writes the file and
 * refreshes the live table kept in Form1. The tests cover loading, updates and their checks,
 * moving, inserting and deleting rows, key-token buttons, export to the other table, search, and
 * closing with unsaved edits.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Speach_Input;
using Xunit;

namespace Speach_Input.Tests
{
	public class TableTests : AppTest
	{
		/// <summary>
		/// The message shown when an editing action is used before editing starts.
		/// </summary>
		private const string NotEditing = "編集ボタンをクリックしてから行って下さい。";
		private Form1 form1;
		private Form2 form2;
		private DataGridView grid;

		private string TablePath(string name) => Path.Combine(Form1.CorrectTablePath, name + ".tsv");

		/// <summary>
		/// Opens table "a" (three rows) through the tray item, as the user does; "b" is another table.
		/// </summary>
		private void OpenTable()
		{
			// The row columns are the text before, the text after, an empty column and a fourth
			// column. The fourth column is "r1" in the first row, and the second row's after text
			// ends in {Enter}.
			File.WriteAllText(TablePath("a"), "あ\tA\t\tr1\nい\tB{Enter}\t\t\nう\tC\t\t\n");
			File.WriteAllText(TablePath("b"), "え\tE\t\t\n");
			form1 = Start();
			// Reopen finds the window and grid again, because each opening makes a new window.
			Reopen();
		}

		private void Reopen()
		{
			Form17 form17 = Get<Form17>(form1, "mform17");
			ClickTrayItem(form17, "Item_correctTable");
			form2 = OpenForms().OfType<Form2>().Single();
			grid = Get<DataGridView>(form2, "dataGridView1");
			Pump(200);
		}

		/// <summary>
		/// Skips the grid's trailing new row and returns one column's cell values.
		/// </summary>
		private string[] Column(int column) => grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => (string)r.Cells[column].Value).ToArray();

		/// <summary>
		/// The selection is cleared first, so only the listed rows end up selected.
		/// </summary>
		private void SelectRows(params int[] rows)
		{
			grid.ClearSelection();
			foreach (int row in rows) { grid.Rows[row].Selected = true; }
		}

		[Fact]
		public void Open_LoadsNumberedRows_FillsLiveTable_TableWithoutFileIsEmpty()
		{
			OpenTable();
			Assert.Equal("テーブル名: a", Get<Label>(form2, "label2").Text);
			Assert.Equal(new[] { "あ", "い", "う" }, Column(0));
			// Row headers number the rows from 1.
			Assert.Equal(new[] { "1", "2", "3" }, grid.Rows.Cast<DataGridViewRow>().Take(3).Select(r => (string)r.HeaderCell.Value));
			Assert.Equal(3, Form1.maxrow);
			// In the live table, {Enter} is replaced by escape_EnterKey, so "B{Enter}" becomes "B"
			// followed by the escape.
			Assert.Equal("B" + Form1.escape_EnterKey, Form1.AfterInput[1]);
			Assert.True(grid.ReadOnly);

			form2.Close();
			File.Delete(TablePath("a"));
			Reopen();
			// A table with no file opens with only the new row, and maxrow is 0.
			Assert.Equal(1, grid.RowCount);
			Assert.Equal(0, Form1.maxrow);
		}

		[Fact]
		public void EditAndUpdate_WritesFile_RefusesConflictingKeyRows_RevertReloads_EmptyDeletesFile()
		{
			OpenTable();
			Click(form2, "button2");
			Assert.Equal(NotEditing, Messages.Last());

			Click(form2, "button1");
			Assert.Equal("編集中", Get<Label>(form2, "label1").Text);
			grid[1, 0].Value = "X";
			Click(form2, "button2");
			// The update rewrites every row, keeps the fourth column and ends editing.
			Assert.Equal(new[] { "あ\tX\t\tr1", "い\tB{Enter}\t\t", "う\tC\t\t" }, File.ReadAllLines(TablePath("a")));
			Assert.Equal("", Get<Label>(form2, "label1").Text);
			Assert.Equal("X", Form1.AfterInput[0]);

			Click(form2, "button1");
			grid[1, 0].Value = "{Back Space}";
			// Row 2's before text now contains row 1's, with {Back Space} and {Enter} in the after
			// texts. The update is refused with the message, and editing continues.
			grid[0, 1].Value = "ああ";
			Click(form2, "button2");
			Assert.Equal("{Enter}のための「No.2の補正前の設定」が「No.1の補正前の設定内容」を含んでいます。\r\n含まないように、補正前の言葉を設定して下さい。", Messages.Last());
			Assert.Equal("編集中", Get<Label>(form2, "label1").Text);

			// Clicking button1 during editing reloads the grid from the file, dropping the
			// rejected edits.
			Click(form2, "button1");
			Assert.Equal(new[] { "X", "B{Enter}", "C" }, Column(1));

			foreach (DataGridViewRow row in grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow))
			{
				// Columns 0 to 2 of every row are emptied, leaving the fourth column as it is; the
				// update then deletes the file.
				for (int c = 0; c <= 2; c++) { row.Cells[c].Value = ""; }
			}
			Click(form2, "button2");
			Assert.False(File.Exists(TablePath("a")));
		}

		[Fact]
		public void RowOperations_MoveBlocksDeleteInsertSelect_RefuseWhenNotEditingOrNothingSelected()
		{
			OpenTable();
			// Before editing, each of the four row buttons is refused with the same message.
			foreach (string button in new[] { "button3", "button5", "button6", "button12" })
			{
				Click(form2, button);
			}
			Assert.Equal(Enumerable.Repeat(NotEditing, 4), Messages);

			grid.CurrentCell = grid[0, 0];
			Click(form2, "button1");
			// The range is given as row numbers, and the full-width "２" is accepted. Rows 2 to 3
			// are indices 1 and 2.
			Get<TextBox>(form2, "textBox1").Text = "２";
			Get<TextBox>(form2, "textBox2").Text = "3";
			Click(form2, "button17");
			Assert.Equal(new[] { 1, 2 }, grid.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).OrderBy(i => i));
			// button5 moves the selected block up one row, and the fourth column travels with its
			// row.
			Click(form2, "button5");
			Assert.Equal(new[] { "い", "う", "あ" }, Column(0));
			Assert.Equal(new[] { "r1" }, Column(3).Where(v => v != "").ToArray());
			SelectRows(0, 1);
			// button6 moves the block back down.
			Click(form2, "button6");
			Assert.Equal(new[] { "あ", "い", "う" }, Column(0));

			SelectRows(0);
			Click(form2, "button3");
			Assert.Equal(new[] { "い", "う" }, Column(0));
			// The row headers are renumbered after a delete.
			Assert.Equal("2", grid.Rows[1].HeaderCell.Value);

			grid.CurrentCell = grid[0, 1];
			SelectRows(1);
			// Inserts an empty row at the selected row.
			Click(form2, "button12");
			Assert.Equal(new[] { "い", "", "う" }, Column(0));

			Messages.Clear();
			grid.ClearSelection();
			foreach (string button in new[] { "button3", "button5", "button12" })
			{
				Click(form2, button);
			}
			// With nothing selected, delete, move and insert each give their own message.
			Assert.Equal(new[] { "削除する行が選択されていません。", "移動する行が選択されていません。", "挿入する位置の行を選択して下さい。" }, Messages);

			Click(form2, "button9");
			Assert.Equal(0, grid.CurrentCell.RowIndex);
			Click(form2, "button8");
			// button8 goes to the last row; RowCount - 1 counts the new row.
			Assert.Equal(grid.RowCount - 1, grid.CurrentCell.RowIndex);
		}

		[Fact]
		public void KeyButtons_AppendTokens_EnterOnlyWhenAllowed()
		{
			OpenTable();
			Click(form2, "button1");
			grid.CurrentCell = grid[0, 0];
			// Each button appends its token to the current row's after text. The two Enter
			// buttons, button15 and button16, are refused while Enter emulation is off.
			foreach (string button in new[] { "button10", "button11", "button13", "button14", "button7", "button18", "button15", "button16" })
			{
				Click(form2, button);
			}
			Assert.Equal("A{←}{→}{↓}{↑}{改行コード}{Back Space}", grid[1, 0].Value);
			Assert.Equal(2, Messages.Count(m => m.StartsWith("音声によるEnterキーの操作が許可されていません。")));

			Form1.Enter_EmulateEnable = true;
			// With Enter emulation allowed, the same buttons append {Enter} and {Shift+Enter}.
			Click(form2, "button15");
			Click(form2, "button16");
			Assert.EndsWith("{Back Space}{Enter}{Shift+Enter}", (string)grid[1, 0].Value);
		}

		[Fact]
		public void Export_AddsSelectedRowsToTheOtherTable_OneWindowAtATime()
		{
			OpenTable();
			SelectRows(0, 2);
			Click(form2, "button4");
			// The second click is refused, and the export window lists only the other table.
			Click(form2, "button4");
			Assert.Equal("ウィンドウは既に開かれています。", Messages.Single());
			Form4 form4 = OpenForms().OfType<Form4>().Single();
			Assert.Equal(new object[] { "b" }, Get<ComboBox>(form4, "comboBox1").Items.Cast<object>());

			Click(form4, "button1");
			// The selected rows are appended after b's row, in grid order and with their fourth
			// column. The export window then closes and clears its flag.
			Assert.Equal(new[] { "え\tE\t\t", "あ\tA\t\tr1", "う\tC\t\t" }, File.ReadAllLines(TablePath("b")));
			Assert.True(form4.IsDisposed);
			Assert.False(Form1.form4_opend);
		}

		[Fact]
		public void Search_SelectsTheNextMatchAndWraps_OneWindowAtATime()
		{
			OpenTable();
			Click(form2, "button19");
			// The second click adds neither a second window nor a message.
			Click(form2, "button19");
			Form25 form25 = OpenForms().OfType<Form25>().Single();
			TextBox text = Get<TextBox>(form25, "textBox1");

			text.Text = "C";
			Click(form25, "button1");
			// "C" is found in column 1 of row 2. "あ" then wraps back to the first cell.
			Assert.Equal(new[] { 1, 2 }, new[] { grid.CurrentCell.ColumnIndex, grid.CurrentCell.RowIndex });
			text.Text = "あ";
			Click(form25, "button1");
			Assert.Equal(new[] { 0, 0 }, new[] { grid.CurrentCell.ColumnIndex, grid.CurrentCell.RowIndex });
			text.Text = "zzz";
			Click(form25, "button1");
			Assert.Equal("見つかりませんでした。", Messages.Single());

			form25.Close();
			Assert.False(Form1.frm25_opend_f2);
		}

		[Fact]
		public void Close_AsksWhileEditing_GeometryIsRestoredAtNextOpen()
		{
			OpenTable();
			Click(form2, "button1");
			// Answering No cancels the close, so the window stays undisposed.
			Form8Answer = DialogResult.No;
			form2.Close();
			Assert.False(form2.IsDisposed);
			Assert.Equal("編集中の内容は破棄されます。\r\n 補正テーブルを閉じますか？", Messages.Single());

			Form8Answer = DialogResult.Yes;
			form2.Location = new System.Drawing.Point(100, 120);
			Pump(200);
			form2.Close();
			Assert.True(form2.IsDisposed);
			// The position is saved as a fraction of the screen width, in invariant culture, and
			// reopening puts the window back at the same point.
			Assert.Contains("WinPos_Correct_X\t" + (100f / Program.PixelCnt_W).ToString(System.Globalization.CultureInfo.InvariantCulture), File.ReadAllLines(Ini("iniWindow.tsv")));

			Reopen();
			Assert.Equal(new System.Drawing.Point(100, 120), form2.Location);
		}
	}
}
