/*
 * Displays one correction table in a grid, edits it and saves it. The table's name comes from the
 * selected item of a ListBox passed in, and its rows are read from and written to the TSV file
 * CorrectTablePath\name.tsv through Output_InputTsv. The grid stays read-only until the edit
 * button is pressed, and label1 showing "編集中" marks edit mode; most row and key-token buttons
 * refuse to act without it. On load and on update, the before and after columns are also copied
 * into Form1's static BeforeValue and AfterInput arrays, with token placeholders swapped for
 * Form1's escape strings, and Form1.maxrow is set. Window position, client size and panel scroll
 * are kept in Form1 static fields as fractions of Program.PixelCnt_W and PixelCnt_H: the
 * constructor and Shown restore them, the move, scroll and resize handlers track them, and closing
 * saves them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Speach_Input
{
	public class Form2 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Table name taken from the selected ListBox item; it builds the TSV path and is shown in
		/// label2. It stays null if nothing is selected.
		/// </summary>
		private string CorrFname;
		/// <summary>
		/// ListBox received from the caller; it is passed on to Form4 by the export button.
		/// </summary>
		private ListBox mlistbox;
		/// <summary>
		/// Set true only at the end of the constructor; the scroll, move and resize handlers write
		/// to Form1 only when it is true, so resizes made while the window is being restored are
		/// not stored.
		/// </summary>
		private bool frm2_location_output_enable;
		/// <summary>
		/// Set when the window is minimized with restore-last-state on; the next non-minimized
		/// SizeChanged clears the focused control once and resets it.
		/// </summary>
		private bool F2_ACT_CTR_toNull;
		/// <summary>
		/// Last client height, used to fit the grid between its top edge and a scaled 20-pixel
		/// bottom margin.
		/// </summary>
		private int Cli_Height;
		/// <summary>
		/// Gates the automatic BeginEdit in DataGridView1_CurrentCellChanged. It is false until the
		/// edit button is pressed, and the row-moving, deleting and inserting handlers clear it
		/// while they change CurrentCell in code.
		/// </summary>
		bool enable_beginEdit;

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.DataGridView dataGridView1;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button button3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button button4;
		private System.Windows.Forms.Button button5;
		private System.Windows.Forms.Button button6;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Button button12;
		private System.Windows.Forms.Button button7;
		private System.Windows.Forms.Button button8;
		private System.Windows.Forms.Button button9;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Button button11;
		private System.Windows.Forms.Button button10;
		private System.Windows.Forms.Button button13;
		private System.Windows.Forms.Button button14;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button button16;
		private System.Windows.Forms.Button button15;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Button button17;
		private System.Windows.Forms.TextBox textBox2;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button button18;
		private System.Windows.Forms.Button button19;

		/// <summary>
		/// The caller's ListBox must already have the table selected. Sizing, event hookup, name
		/// lookup, geometry restore and grid fitting run in that order.
		/// </summary>
		public Form2(ListBox listbox2, string corr_tableName)
		{
			InitializeComponent();
			this.SizeCorrect2(); // 一番最初に呼ぶ
			// Handlers are attached after SizeCorrect2 so its scaling does not reach
			// Form2_SizeChanged; the ClientSize assignment below does raise it, but
			// frm2_location_output_enable is still false then, so nothing is stored.
			this.SizeChanged += new System.EventHandler(this.Form2_SizeChanged);
			this.LocationChanged += new System.EventHandler(this.Form2_LocationChanged);
			this.panel1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.Panel1_Scroll);
			this.Shown += new System.EventHandler(this.Form2_Shown);
			this.Activated += new System.EventHandler(this.Form2_Activated);
			this.Deactivate += new System.EventHandler(this.Form2_Deactivate);
			this.textBox1.KeyPress += new KeyPressEventHandler(this.TextBox1_KeyPress);
			this.textBox2.KeyPress += new KeyPressEventHandler(this.TextBox2_KeyPress);
			this.dataGridView1.CurrentCellChanged += new System.EventHandler(this.DataGridView1_CurrentCellChanged);
			this.dataGridView1.RowStateChanged += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.DataGridView1_RowStateChanged);

			mlistbox = listbox2;
			// Reset to false in Form2_Closed.
			Form1.form2_visible = true;

			int i;
			// Scans every item and keeps the one at SelectedIndex; with no selection the index is
			// -1, no item matches, and the label shows only its prefix.
			for (i = 0; i < listbox2.Items.Count; i++)
			{
				if (listbox2.SelectedIndex == i)
				{
					CorrFname = listbox2.Items[i].ToString();
				}
			}
			label2.Text = "テーブル名: " + CorrFname;

			corr_tableName = CorrFname;

			// Stored values are fractions of the screen, so WinPos_Correct_X of 0.25 with
			// PixelCnt_W 1920 gives Left 480.
			if (Form1.MainAndCorrectTableWindow_SizeAndPos_LastValue && Form1.WinPos_Correct_X > -1.2 && Form1.WinPos_Correct_Y > -1.2 && Form1.WinSize_Correct_X > 0 && Form1.WinSize_Correct_Y > 0) // ウィンドウの位置とサイズを復元するか&&保存されていた終了時ウィンドウ位置の設定値がデフォルト値でないか（-1.2で保存されているか）→位置復元時
			{
				this.StartPosition = FormStartPosition.Manual;
				this.Left = Convert.ToInt32(Form1.WinPos_Correct_X * Program.PixelCnt_W);
				this.Top = Convert.ToInt32(Form1.WinPos_Correct_Y * Program.PixelCnt_H);

				// Keeps at least half the window width on screen. With WinSize_Correct_X 0.5 and
				// width 1920, half the window is 480 pixels, so Left is held between -480 and
				// 1440.
				if (this.Left <= -1 * Convert.ToInt32(Form1.WinSize_Correct_X * Program.PixelCnt_W / 2)) { this.Left = -1 * Convert.ToInt32(Form1.WinSize_Correct_X * Program.PixelCnt_W / 2); }
				if (this.Left >= Program.PixelCnt_W - Convert.ToInt32(Form1.WinSize_Correct_X * Program.PixelCnt_W / 2)) { this.Left = Program.PixelCnt_W - Convert.ToInt32(Form1.WinSize_Correct_X * Program.PixelCnt_W / 2); }
				if (this.Top <= 0) { this.Top = 0; }
				// Top is kept at 0 or more and at most the screen height minus two thirds of the
				// window height: with WinSize_Correct_Y 0.6 and PixelCnt_H 1080, that limit is
				// 1080 - 648/1.5 = 648.
				if (this.Top >= Program.PixelCnt_H - Convert.ToInt32(Form1.WinSize_Correct_Y * Program.PixelCnt_H / 1.5)) { this.Top = Program.PixelCnt_H - Convert.ToInt32(Form1.WinSize_Correct_Y * Program.PixelCnt_H / 1.5); }

				// The saved width is multiplied by intHyoujiRatio and divided by
				// intLastBairitu_form2, so a change of display ratio since the last save rescales
				// it; for example, saved under 100 and opened under 125, the width grows by a
				// factor of 1.25. Height is restored unscaled.
				this.ClientSize = new System.Drawing.Size(Convert.ToInt32(Form1.WinSize_Correct_X * Program.PixelCnt_W * Form1.intHyoujiRatio / Form1.intLastBairitu_form2), Convert.ToInt32(Form1.WinSize_Correct_Y * Program.PixelCnt_H));
			}
			// Records the ratio now in use, so the next opening compares against it.
			Form1.intLastBairitu_form2 = Form1.intHyoujiRatio;

			Cli_Height = this.ClientSize.Height;
			// The grid fills the client area below its top, leaving a 20-pixel margin scaled by
			// WindowSize_Ratio2. At ratio 1, a client height of 631 and grid top 137 give 631 -
			// 137 - 20 = 474. It collapses to 0 when minimized or when there is no room.
			if (this.dataGridView1.Top + Convert.ToInt32(20 * Program.WindowSize_Ratio2) < Cli_Height && this.WindowState != FormWindowState.Minimized)
			{
				this.dataGridView1.Height = Cli_Height - this.dataGridView1.Top - Convert.ToInt32(20 * Program.WindowSize_Ratio2);
			}
			else
			{
				this.dataGridView1.Height = 0;
			}

			// Saved scroll fractions become pixels in the temp fields. They hold the negative
			// values that AutoScrollPosition returns, so Shown and Activated negate them back,
			// because its setter takes positive offsets.
			Form1.temp_WinScroll_Correct_X = Convert.ToInt32(Form1.WinScroll_Correct_X * Program.PixelCnt_W);
			Form1.temp_WinScroll_Correct_Y = Convert.ToInt32(Form1.WinScroll_Correct_Y * Program.PixelCnt_H);

			frm2_location_output_enable = true;
			Form1.form2_SizeMin = false;

			Change_ButtonFlatStyle();
		}

		/// <summary>
		/// Once any whole row is selected, a pending cell edit is committed, so row-level actions
		/// work on stored values.
		/// </summary>
		private void DataGridView1_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
		{
			if (this.dataGridView1.SelectedRows.Count >= 1)
			{
				this.dataGridView1.EndEdit();
			}
		}

		/// <summary>
		/// With edit mode on and exactly one cell selected, moving the current cell opens it for
		/// editing with its text selected; any exception from BeginEdit is ignored.
		/// </summary>
		private void DataGridView1_CurrentCellChanged(object sender, EventArgs e)
		{
			try
			{
				if (this.dataGridView1.SelectedCells.Count == 1 && enable_beginEdit)
				{
					dataGridView1.BeginEdit(true);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Any key other than the ASCII digits and the other character codes listed below is marked
		/// handled, so textBox2 never receives it; button17_Click still parses the text and reports
		/// a bad value.
		/// </summary>
		private void TextBox2_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (!(e.KeyChar >= '0' && e.KeyChar <= '9'))
			{
				if (!(e.KeyChar == 8 || e.KeyChar == 22 || e.KeyChar == (char)0xff10 || e.KeyChar == (char)0xff11 || e.KeyChar == (char)0xff12 || e.KeyChar == (char)0xff13 || e.KeyChar == (char)0xff14 || e.KeyChar == (char)0xff15 || e.KeyChar == (char)0xff16 || e.KeyChar == (char)0xff17 || e.KeyChar == (char)0xff18 || e.KeyChar == (char)0xff19))
				{
					e.Handled = (true);
				}
			}
		}

		/// <summary>
		/// Same key filter as TextBox2_KeyPress, applied to the first-row box.
		/// </summary>
		private void TextBox1_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (!(e.KeyChar >= '0' && e.KeyChar <= '9'))
			{
				if (!(e.KeyChar == 8 || e.KeyChar == 22 || e.KeyChar == (char)0xff10 || e.KeyChar == (char)0xff11 || e.KeyChar == (char)0xff12 || e.KeyChar == (char)0xff13 || e.KeyChar == (char)0xff14 || e.KeyChar == (char)0xff15 || e.KeyChar == (char)0xff16 || e.KeyChar == (char)0xff17 || e.KeyChar == (char)0xff18 || e.KeyChar == (char)0xff19))
				{
					e.Handled = (true);
				}
			}
		}

		/// <summary>
		/// Turns the tracked pixel scroll back into screen fractions whenever the window loses
		/// activation, so the stored scroll follows the user between activations, not only on
		/// close.
		/// </summary>
		private void Form2_Deactivate(object sender, EventArgs e)
		{
			Form1.WinScroll_Correct_X = (float)Form1.temp_WinScroll_Correct_X / Program.PixelCnt_W;
			Form1.WinScroll_Correct_Y = (float)Form1.temp_WinScroll_Correct_Y / Program.PixelCnt_H;
		}

		/// <summary>
		/// Reapplies the tracked scroll on every activation; the negation turns the stored negative
		/// getter values into the positive offsets the setter expects.
		/// </summary>
		private void Form2_Activated(object sender, EventArgs e)
		{
			this.panel1.AutoScrollPosition = new System.Drawing.Point(-1 * Form1.temp_WinScroll_Correct_X, -1 * Form1.temp_WinScroll_Correct_Y);
		}

		/// <summary>
		/// Clears focus and restores the saved scroll only when restore-last-state is on. It then
		/// re-reads the real scroll and position into the temp fields, unless minimized, so they
		/// match what the panel accepted.
		/// </summary>
		private void Form2_Shown(object sender, EventArgs e)
		{
			if (Form1.MainAndCorrectTableWindow_SizeAndPos_LastValue)
			{
				this.ActiveControl = null;
			}

			if (Form1.MainAndCorrectTableWindow_SizeAndPos_LastValue)
			{
				this.panel1.AutoScrollPosition = new System.Drawing.Point(-1 * Form1.temp_WinScroll_Correct_X, -1 * Form1.temp_WinScroll_Correct_Y);
			}

			if (this.WindowState != FormWindowState.Minimized)
			{
				Form1.temp_WinScroll_Correct_X = this.panel1.AutoScrollPosition.X;
				Form1.temp_WinScroll_Correct_Y = this.panel1.AutoScrollPosition.Y;
				Form1.temp_WinPos_Correct_X = this.Left;
				Form1.temp_WinPos_Correct_Y = this.Top;
			}
		}

		/// <summary>
		/// Tracks scroll in pixels, as the negative values AutoScrollPosition returns; they become
		/// fractions on Deactivate and on closing.
		/// </summary>
		private void Panel1_Scroll(object sender, ScrollEventArgs e)
		{
			if (this.WindowState != FormWindowState.Minimized && frm2_location_output_enable == true)
			{
				Form1.temp_WinScroll_Correct_X = this.panel1.AutoScrollPosition.X;
				Form1.temp_WinScroll_Correct_Y = this.panel1.AutoScrollPosition.Y;
			}
		}

		/// <summary>
		/// Tracks position in pixels only; it is turned into fractions in Form2_Closing.
		/// </summary>
		private void Form2_LocationChanged(object sender, EventArgs e)
		{
			if (this.WindowState != FormWindowState.Minimized && frm2_location_output_enable == true)
			{
				Form1.temp_WinPos_Correct_X = this.Left;
				Form1.temp_WinPos_Correct_Y = this.Top;
			}
		}

		/// <summary>
		/// Runs on every resize, including minimize and restore. It stores the new size, keeps the
		/// scroll, tracks the minimized state in Form1.form2_SizeMin and refits the grid.
		/// </summary>
		private void Form2_SizeChanged(object sender, EventArgs e)
		{
			// Runs once on the first resize after a minimize that set the flag.
			if (F2_ACT_CTR_toNull == true && this.WindowState != FormWindowState.Minimized)
			{
				this.ActiveControl = null;
				F2_ACT_CTR_toNull = false;
			}

			// Client size is stored as a screen fraction, for example a width of 960 on 1920 gives
			// 0.5. The tracked scroll is then set again on the panel.
			if (this.WindowState != FormWindowState.Minimized && frm2_location_output_enable == true)
			{
				Form1.WinSize_Correct_X = (float)this.ClientSize.Width / Program.PixelCnt_W;
				Form1.WinSize_Correct_Y = (float)this.ClientSize.Height / Program.PixelCnt_H;
				this.panel1.AutoScrollPosition = new System.Drawing.Point(-1 * Form1.temp_WinScroll_Correct_X, -1 * Form1.temp_WinScroll_Correct_Y);
			}

			// Minimizing only sets flags, so the size and position stored before minimizing are
			// kept.
			if (this.WindowState == FormWindowState.Minimized)
			{
				if (Form1.MainAndCorrectTableWindow_SizeAndPos_LastValue == true)
				{
					F2_ACT_CTR_toNull = true;
				}
				Form1.form2_SizeMin = true;
			}
			else
			{
				Form1.form2_SizeMin = false;
			}

			// Same grid fitting as in the constructor; minimizing gives height 0.
			Cli_Height = this.ClientSize.Height;
			if (this.dataGridView1.Top + Convert.ToInt32(20 * Program.WindowSize_Ratio2) < Cli_Height && this.WindowState != FormWindowState.Minimized)
			{
				this.dataGridView1.Height = Cli_Height - this.dataGridView1.Top - Convert.ToInt32(20 * Program.WindowSize_Ratio2);
			}
			else
			{
				this.dataGridView1.Height = 0;
			}
		}

		/// <summary>
		/// Sets up the grid's columns, loads the TSV when it exists, copies the rows into Form1's
		/// arrays, then locks the grid until edit mode.
		/// </summary>
		private void Form2_Load(object sender, EventArgs e)
		{
			this.dataGridView1.EnableHeadersVisualStyles = false;
			// Columns are: 0 the text before correction, 1 the text after it, 2 read-back text
			// (created but hidden), 3 remarks. Later code reads cells by these indexes.
			this.dataGridView1.ColumnCount = 4;
			this.dataGridView1.TopLeftHeaderCell.Value = "No.";
			this.dataGridView1.RowHeadersWidth = Convert.ToInt32(65 * Program.WindowSize_Ratio2);
			this.dataGridView1.RowHeadersDefaultCellStyle.BackColor = System.Drawing.Color.AliceBlue;
			this.dataGridView1.TopLeftHeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.dataGridView1.Columns[0].HeaderText = "補正前";
			this.dataGridView1.Columns[0].Width = Convert.ToInt32(310 * Program.WindowSize_Ratio2);
			this.dataGridView1.Columns[1].HeaderText = "補正後";
			this.dataGridView1.Columns[1].Width = Convert.ToInt32(310 * Program.WindowSize_Ratio2);
			this.dataGridView1.Columns[2].HeaderText = "復唱内容";
			this.dataGridView1.Columns[2].Width = Convert.ToInt32(310 * Program.WindowSize_Ratio2);
			this.dataGridView1.Columns[2].Visible = false;
			this.dataGridView1.Columns[3].HeaderText = "備考";
			this.dataGridView1.Columns[3].Width = Convert.ToInt32(300 * Program.WindowSize_Ratio2);
			this.dataGridView1.Columns[0].HeaderCell.Style.BackColor = System.Drawing.Color.AliceBlue;
			this.dataGridView1.Columns[1].HeaderCell.Style.BackColor = System.Drawing.Color.AliceBlue;
			this.dataGridView1.Columns[2].HeaderCell.Style.BackColor = System.Drawing.Color.AliceBlue;
			this.dataGridView1.Columns[3].HeaderCell.Style.BackColor = System.Drawing.Color.AliceBlue;
			this.dataGridView1.TopLeftHeaderCell.Style.BackColor = System.Drawing.Color.AliceBlue; //(DataGridViewRowHeaderCell)
			this.dataGridView1.Columns[0].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;//Headerの文字位置（左右）
			this.dataGridView1.Columns[1].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;//Headerの文字位置（左右）
			this.dataGridView1.Columns[2].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;//Headerの文字位置（左右）
			this.dataGridView1.Columns[3].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;//Headerの文字位置（左右）
			this.dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;

			// 補正テーブル読み込み
			if (File.Exists(Form1.CorrectTablePath + "\\" + CorrFname + ".tsv"))
			{
				Output_InputTsv cls = new Output_InputTsv(dataGridView1, Form1.CorrectTablePath + "\\" + CorrFname + ".tsv");
				cls.inputTsv2();
			}
			// Row headers are sized after loading, so the width fits the numbers actually present.
			dataGridView1.AutoResizeRowHeadersWidth(DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders);
			dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;

			//ソートを禁止する
			foreach (DataGridViewColumn cl in this.dataGridView1.Columns)
			{
				// Row order carries meaning: update_ok compares each row only with rows below it,
				// and the headers number rows by position.
				cl.SortMode = DataGridViewColumnSortMode.NotSortable;
			}

			// Clears limitRow + 1 entries, so both arrays must hold at least that many.
			System.Array.Clear(Form1.BeforeValue, 0, Form1.limitRow + 1);
			System.Array.Clear(Form1.AfterInput, 0, Form1.limitRow + 1);

			// Capped at limitRow + 1, and the loop below stops at index i - 2, leaving out the
			// last counted row, which is the grid's new-row placeholder. With RowCount 4 (three
			// data rows and the placeholder), rows 0 to 2 are copied and maxrow becomes 3; with
			// limitRow 100 and 150 rows, only rows 0 to 99 are copied.
			int i = dataGridView1.RowCount;
			if (i >= Form1.limitRow + 1)
			{
				i = Form1.limitRow + 1;
			}
			for (int x = 0; x <= i - 1 - 1; x++)
			{
				Form1.BeforeValue[x] = (string)dataGridView1.Rows[x].Cells[0].Value;
				Form1.AfterInput[x] = (string)dataGridView1.Rows[x].Cells[1].Value;
				// Null after-text becomes "", and each literal token is replaced with its Form1
				// escape string. The braces form is kept in the grid and the file; only the arrays
				// hold the escapes.
				if (Form1.AfterInput[x] != null)
				{
					Form1.AfterInput[x] = Form1.AfterInput[x].Replace("{改行コード}", Form1.escape_NewRowCode);
					Form1.AfterInput[x] = Form1.AfterInput[x].Replace("{Enter}", Form1.escape_EnterKey);
					Form1.AfterInput[x] = Form1.AfterInput[x].Replace("{Shift+Enter}", Form1.escape_ShiftEnterKey);
					Form1.AfterInput[x] = Form1.AfterInput[x].Replace("{Back Space}", Form1.escape_BackSpace);
				}
				else
				{
					Form1.AfterInput[x] = "";
				}
				// Headers number rows from 1, matching the numbers typed into the row-selection
				// boxes.
				dataGridView1.Rows[x].HeaderCell.Value = (x + 1).ToString();
			}
			Form1.maxrow = i - 1;
			dataGridView1.ReadOnly = true;
			dataGridView1.AllowUserToDeleteRows = false;
			// Scrolls to and focuses the placeholder row; any exception from doing so is ignored.
			try
			{
				dataGridView1.FirstDisplayedScrollingRowIndex = dataGridView1.RowCount - 1;
				dataGridView1.CurrentCell = dataGridView1[0, dataGridView1.RowCount - 1];
			}
			catch
			{
			}
		}

		// 閉じる際に呼び出される
		private void Form2_Closing(object sender, CancelEventArgs e)
		{
			if (this.WindowState != FormWindowState.Minimized)
			{
				Form1.temp_WinPos_Correct_X = this.Left;
				Form1.temp_WinPos_Correct_Y = this.Top;
				Form1.temp_WinScroll_Correct_X = panel1.AutoScrollPosition.X;
				Form1.temp_WinScroll_Correct_Y = panel1.AutoScrollPosition.Y;
				Form1.WinSize_Correct_X = (float)this.ClientSize.Width / Program.PixelCnt_W;
				Form1.WinSize_Correct_Y = (float)this.ClientSize.Height / Program.PixelCnt_H;
				// Position and scroll turn from pixels into screen fractions here, for example
				// Left 480 on PixelCnt_W 1920 gives 0.25.
				Form1.WinPos_Correct_X = (float)Form1.temp_WinPos_Correct_X / Program.PixelCnt_W;
				Form1.WinPos_Correct_Y = (float)Form1.temp_WinPos_Correct_Y / Program.PixelCnt_H;
				Form1.WinScroll_Correct_X = (float)Form1.temp_WinScroll_Correct_X / Program.PixelCnt_W;
				Form1.WinScroll_Correct_Y = (float)Form1.temp_WinScroll_Correct_Y / Program.PixelCnt_H;
			}

			// Only edit mode triggers the confirmation prompt; outside edit mode the form closes
			// at once.
			if (label1.Text == "編集中")
			{
				e.Cancel = true;
				Form8 frm_s = new Form8("編集中の内容は破棄されます。\r\n 補正テーブルを閉じますか？");
				frm_s.ShowDialog();
				if (frm_s.DialogResult == DialogResult.Yes)
				{
					e.Cancel = false;
				}
				//  "はい"を選択しない限り、クローズさせない
				frm_s.Dispose();
			}
		}

		/// <summary>
		/// Writes the window settings to iniWindow.tsv under initialsettingPath, and a second copy
		/// to WindowSettings_Params.ini when the startup-settings folder exists under
		/// settingFilePath.
		/// </summary>
		private void Form2_Closed(object sender, FormClosedEventArgs e)  //補正テーブルを閉じる時
		{
			Form1.form2_visible = false;

			Form1.WriteSettings_window(Program.initialsettingPath + @"\" + "iniWindow.tsv");
			if (Directory.Exists(Program.settingFilePath + "GallavioVoice起動時設定"))
			{
				Form1.WriteSettings_window(Program.settingFilePath + @"GallavioVoice起動時設定\WindowSettings_Params.ini");
			}
		}

		/// <summary>
		/// Highlights the update button to show that edits wait for it, and turns on automatic cell
		/// editing. It starts editing right away only when no whole row is selected; errors from
		/// that are ignored.
		/// </summary>
		private void button1_Click(object sender, EventArgs e) // 編集ボタン
		{
			btn1_clicked();

			button2.BackColor = System.Drawing.Color.CornflowerBlue;
			button2.ForeColor = System.Drawing.Color.White;
			button1.BackColor = System.Drawing.Color.White;

			enable_beginEdit = true;

			try
			{
				if (dataGridView1.SelectedRows.Count == 0)
				{
					dataGridView1.BeginEdit(true);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// The first press, while button1 reads "編集", unlocks the grid and switches it to edit
		/// mode. While in edit mode, the same button reloads the file and drops unsaved changes.
		/// Edit mode stays on, and the grid ends empty if the file no longer exists.
		/// </summary>
		private void btn1_clicked()
		{
			if (button1.Text == "編集")
			{
				dataGridView1.ReadOnly = (false);
				label1.Text = ("編集中");
				label5.Text = ("編集内容は更新後に有効になります");
				button1.Text = ("編集前に戻る");
				button1.Width = Convert.ToInt32(100 * Program.WindowSize_Ratio2);
				dataGridView1.Focus();
			}
			else
			{
				dataGridView1.ReadOnly = (false);
				dataGridView1.Rows.Clear();
				if (File.Exists(Form1.CorrectTablePath + "\\" + CorrFname + ".tsv"))
				{
					Output_InputTsv cls = new Output_InputTsv(dataGridView1, Form1.CorrectTablePath + "\\" + CorrFname + ".tsv");
					cls.inputTsv2();
				}
			}
		}

		/// <summary>
		/// Update and colour reset run even when btn2_clicked refuses or fails validation, so the
		/// highlight is cleared in every case.
		/// </summary>
		private void button2_Click(object sender, EventArgs e) // 更新ボタン
		{
			btn2_clicked();
			button2.BackColor = System.Drawing.Color.White;
			button2.ForeColor = System.Drawing.Color.Black;
			button1.BackColor = System.Drawing.Color.White;
		}

		/// <summary>
		/// Before saving, checks that no later row's before-text contains the before-text of an
		/// earlier row whose after-text holds a key token. It shows a Form7 message for the first
		/// conflict and returns false.
		/// </summary>
		private bool update_ok()
		{
			string itemBefore, itemAfter;
			string itemBefore_n, itemAfter_n;

			int rows = dataGridView1.RowCount;
			// Same cap and placeholder exclusion as in Form2_Load: rows 0 to rows - 2 are checked.
			if (rows >= Form1.limitRow + 1)
			{
				rows = Form1.limitRow + 1;
			}

			int x2;
			int a = 0;

			// x jumps to a rather than stepping by one. a starts at x + 1. During the inner scan,
			// each row without a token moves a to the row after it, until the first row with a
			// token, which fixes a there. Example: row 0 has {Enter}, rows 1 and 2 have none and
			// row 3 has {Enter}; the scan sets a to 2, then 3, and the next outer pass starts at
			// row 3.
			for (int x = 0; x <= rows - 1 - 1; x = a)
			{
				bool bl = false;

				a = x + 1;

				itemBefore = (string)dataGridView1.Rows[x].Cells[0].Value;
				itemAfter = (string)dataGridView1.Rows[x].Cells[1].Value;
				x2 = x + 1;
				if (itemAfter != null)
				{
					// Rows whose after-text is null, or holds none of the four tokens, are never
					// used as the earlier row, and a stays x + 1 for them.
					if (itemAfter.Contains("{Enter}") || itemAfter.Contains("{Shift+Enter}") || itemAfter.Contains("{改行コード}") || itemAfter.Contains("{Back Space}"))
					{
						// A null before-text skips the scan. An empty one is contained in every
						// string, so any later row with a checked token makes the check fail.
						if (itemBefore != null)
						{
							for (int x3 = x2; x3 <= rows - 1 - 1; x3++)
							{
								itemBefore_n = (string)dataGridView1.Rows[x3].Cells[0].Value;
								itemAfter_n = (string)dataGridView1.Rows[x3].Cells[1].Value;
								if (itemBefore_n == null)
								{
									itemBefore_n = "";
								}
								if (itemAfter_n == null)
								{
									itemAfter_n = "";
								}
								if (itemAfter_n.Contains("{Enter}") || itemAfter_n.Contains("{Shift+Enter}") || itemAfter_n.Contains("{改行コード}") || itemAfter_n.Contains("{Back Space}"))
								{
									if (!bl)
									{
										a = x3;
									}
									bl = true;
								}
								else if (!bl)
								{
									a = x3 + 1;
								}

								// {Shift+Enter}, {Enter} and {Back Space} in the later row fail
								// whenever its before-text contains the earlier one. {改行コード} in
								// the later row fails only when the earlier row's after-text has
								// {Enter} or {Shift+Enter}.
								if (itemBefore_n.Contains(itemBefore) && itemAfter_n.Contains("{Shift+Enter}"))
								{
									Form7 frm_e7 = new Form7("{Shift+Enter}のための「No." + (x3 + 1).ToString() + "の補正前の設定」が「No." + (x + 1).ToString() + "の補正前の設定内容」を含んでいます。\r\n含まないように、補正前の言葉を設定して下さい。", 820, 350);
									frm_e7.ShowDialog();
									return false;
								}
								else if (itemBefore_n.Contains(itemBefore) && itemAfter_n.Contains("{Enter}"))
								{
									Form7 frm_e7 = new Form7("{Enter}のための「No." + (x3 + 1).ToString() + "の補正前の設定」が「No." + (x + 1).ToString() + "の補正前の設定内容」を含んでいます。\r\n含まないように、補正前の言葉を設定して下さい。", 770, 325);
									frm_e7.ShowDialog();
									return false;
								}
								else if (itemBefore_n.Contains(itemBefore) && itemAfter_n.Contains("{Back Space}"))
								{
									Form7 frm_e7 = new Form7("{Back Space}のための「No." + (x3 + 1).ToString() + "の補正前の設定」が「No." + (x + 1).ToString() + "の補正前の設定内容」を含んでいます。\r\n含まないように、補正前の言葉を設定して下さい。", 770, 325);
									frm_e7.ShowDialog();
									return false;
								}
								else if (itemBefore_n.Contains(itemBefore) && itemAfter_n.Contains("{改行コード}"))
								{
									if (itemAfter.Contains("{Enter}") || itemAfter.Contains("{Shift+Enter}"))
									{
										Form7 frm_e7 = new Form7("{改行コード}のための「No." + (x3 + 1).ToString() + "の補正前の設定」が「No." + (x + 1).ToString() + "の補正前の設定内容」を含んでいます。\r\n含まないように、補正前の言葉を設定して下さい。", 790, 335);
										frm_e7.ShowDialog();
										return false;
									}
								}
							}
						}
					}
				}
			}

			return true;
		}

		/// <summary>
		/// Saves the table: it refuses outside edit mode, renumbers the rows, validates them,
		/// copies them into Form1's arrays and then writes or deletes the TSV. Finally it leaves
		/// edit mode and locks the grid.
		/// </summary>
		private void btn2_clicked()
		{
			if (label1.Text != "編集中")
			{
				Form7 frm_e7 = new Form7("編集ボタンをクリックしてから行って下さい。", 340, 110);
				frm_e7.ShowDialog();
				return;
			}

			int i = dataGridView1.RowCount;
			if (i >= Form1.limitRow + 1)
			{
				i = Form1.limitRow + 1;
			}

			// Renumbering comes first so the row numbers in update_ok's messages match what the
			// user sees after deletes, moves and inserts.
			for (int x = 0; x <= i - 1 - 1; x++)
			{
				dataGridView1.Rows[x].HeaderCell.Value = (x + 1).ToString(); //行のHeader再描写
			}

			// On a validation failure, edit mode and the unsaved grid stay as they are, so the
			// user can fix the rows and press update again.
			if (update_ok() == false)
			{
				return;
			}

			//補正テーブル内容を配列へ保管
			System.Array.Clear(Form1.BeforeValue, 0, Form1.limitRow + 1);
			System.Array.Clear(Form1.AfterInput, 0, Form1.limitRow + 1);
			// Same copy and token replacement as in Form2_Load, now taken from the edited grid.
			for (int x = 0; x <= i - 1 - 1; x++)
			{
				Form1.BeforeValue[x] = (string)dataGridView1.Rows[x].Cells[0].Value;
				Form1.AfterInput[x] = (string)dataGridView1.Rows[x].Cells[1].Value;
				if (Form1.AfterInput[x] != null)
				{
					Form1.AfterInput[x] = Form1.AfterInput[x].Replace("{改行コード}", Form1.escape_NewRowCode);
					Form1.AfterInput[x] = Form1.AfterInput[x].Replace("{Enter}", Form1.escape_EnterKey);
					Form1.AfterInput[x] = Form1.AfterInput[x].Replace("{Shift+Enter}", Form1.escape_ShiftEnterKey);
					Form1.AfterInput[x] = Form1.AfterInput[x].Replace("{Back Space}", Form1.escape_BackSpace);
				}
				else
				{
					Form1.AfterInput[x] = "";
				}
			}

			Form1.maxrow = i - 1;

			//補正テーブルへの出力
			bool a = false;
			// Only columns 0 to 2 are checked. A table whose rows hold only remarks counts as
			// empty, and its file is deleted instead of written.
			for (int x = 0; x <= i - 1 - 1; x++)
			{
				for (int x2 = 0; x2 <= 2; x2++)
				{
					if (!string.IsNullOrEmpty((string)dataGridView1.Rows[x].Cells[x2].Value))
					{
						a = true;
						break;
					}
				}
			}

			if (a == true)
			{
				Output_InputTsv cls = new Output_InputTsv(dataGridView1, Form1.CorrectTablePath + "\\" + CorrFname + ".tsv");
				cls.outputTsv();
			}
			else
			{
				// If deleting fails, a message is shown but edit mode still ends below, while the
				// old file stays on disk.
				if (File.Exists(Form1.CorrectTablePath + "\\" + CorrFname + ".tsv"))
				{
					try
					{
						File.Delete(Form1.CorrectTablePath + "\\" + CorrFname + ".tsv");
					}
					catch
					{
						Form7 frm_e7 = new Form7("補正テーブルの更新に失敗しました。", 330, 105);
						frm_e7.ShowDialog();
					}
				}
			}

			button1.Text = ("編集");
			button1.Width = Convert.ToInt32(80 * Program.WindowSize_Ratio2);
			label1.Text = ("");
			label5.Text = ("");

			dataGridView1.AutoResizeRowHeadersWidth(DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders);

			dataGridView1.ReadOnly = (true);
			button1.Focus();
		}

		/// <summary>
		/// Deletes the selected data rows in edit mode. It refuses when the last row (the
		/// placeholder) is selected or when no data row is selected, and renumbers afterwards.
		/// </summary>
		private void button3_Click(object sender, EventArgs e) // 行を削除ボタン
		{
			if (label1.Text != "編集中")
			{
				Form7 frm_e7 = new Form7("編集ボタンをクリックしてから行って下さい。", 340, 110);
				frm_e7.ShowDialog();
				return;
			}

			int selectedrows = 0;
			int i = dataGridView1.Rows.Count;
			// Checks the true last row before any cap, so selecting the placeholder always blocks
			// the whole delete.
			if (dataGridView1.Rows[i - 1].Selected == true)
			{
				Form7 frm_e7 = new Form7("一番下の行は削除できません。", 290, 85);
				frm_e7.ShowDialog();
				return;
			}

			if (i >= Form1.limitRow + 1)
			{
				i = Form1.limitRow + 1;
			}

			// Counts selected rows among all data rows, leaving out the placeholder.
			for (int x = 0; x <= dataGridView1.RowCount - 1 - 1; x++)
			{
				if (dataGridView1.Rows[x].Selected == (true))
				{
					selectedrows += 1;
				}
			}
			if (selectedrows == 0)
			{
				Form7 frm_e7 = new Form7("削除する行が選択されていません。", 320, 100);
				frm_e7.ShowDialog();
				return;
			}

			this.enable_beginEdit = false;

			try
			{
				// IsNewRow also guards the loop itself. Any exception from removal is ignored, and
				// the renumbering below still runs.
				foreach (DataGridViewRow row in dataGridView1.SelectedRows)
				{
					if (!row.IsNewRow)
					{
						dataGridView1.Rows.Remove(row);
					}
				}
			}
			catch
			{
			}

			for (int x = 0; x <= dataGridView1.RowCount - 1 - 1; x++)
			{
				dataGridView1.Rows[x].HeaderCell.Value = (x + 1).ToString();
			}

			this.enable_beginEdit = true;
		}

		/// <summary>
		/// Opens Form4 with the ListBox and this grid so selected rows can be sent to another
		/// table; it does not require edit mode. Form1.form4_opend keeps more than one such window
		/// from opening through this button.
		/// </summary>
		private void button4_Click(object sender, EventArgs e) // 他のテーブルに出力ボタン
		{
			int selectedrows = 0;
			int i = dataGridView1.Rows.Count;

			if (i >= Form1.limitRow + 1)
			{
				i = Form1.limitRow + 1;
			}

			// Only rows before the capped count, without its last row, count as selected here.
			for (int x = 0; x <= i - 1 - 1; x++)
			{
				if (dataGridView1.Rows[x].Selected == (true))
				{
					selectedrows += 1;
				}
			}

			if (selectedrows == 0)
			{
				Form7 frm_e7 = new Form7("出力する行が選択されていません。", 320, 100);
				frm_e7.ShowDialog();
				return;
			}

			if (!Form1.form4_opend)
			{
				Form1.form4_opend = true;
				Form4 frm_4 = new Form4(mlistbox, dataGridView1);
				frm_4.StartPosition = FormStartPosition.CenterScreen;
				frm_4.Owner = this;
				frm_4.Show();
			}
			else
			{
				Form7 frm_e7 = new Form7("ウィンドウは既に開かれています。", 300, 90);
				frm_e7.ShowDialog();
			}
		}

		/// <summary>
		/// Moves every selected row up one place in edit mode. A block of adjacent selected rows
		/// moves together, and the row above the block drops below it.
		/// </summary>
		private void button5_Click(object sender, EventArgs e) // 上へ移動ボタン
		{
			if (label1.Text != "編集中")
			{
				Form7 frm_e7 = new Form7("編集ボタンをクリックしてから行って下さい。", 340, 110);
				frm_e7.ShowDialog();
				return;
			}

			int selectedrows = 0;
			int rows = dataGridView1.Rows.Count;
			int currentRow = -1;

			if (dataGridView1.CurrentRow != null)
			{
				currentRow = dataGridView1.CurrentRow.Index;
			}
			else
			{
				Form7 frm_e7 = new Form7("移動する行が選択されていません。", 320, 100);
				frm_e7.ShowDialog();
				return;
			}
			// Refused when row 0 is selected, since it has nowhere to go; this also means the loop
			// below can start at 1.
			if (dataGridView1.Rows[0].Selected == true)
			{
				Form7 frm_e7 = new Form7("これ以上移動できません。", 260, 70);
				frm_e7.ShowDialog();
				return;
			}

			if (dataGridView1.Rows[rows - 1].Selected == true && dataGridView1.Rows[rows - 1].IsNewRow == true)
			{
				Form7 frm_e7 = new Form7("移動できない行が含まれています。", 310, 95);
				frm_e7.ShowDialog();
				return;
			}

			this.enable_beginEdit = false;

			dataGridView1.EndEdit(); //入力中セルがあるならば確定の処理を走らせておく

			// Sized to the full row count, placeholder included. retval holds a working copy of
			// the grid, temp the new values, isEffectiveRows the rows to rewrite and isSelected
			// the rows to reselect.
			string[] temp1 = new string[rows];
			string[] temp2 = new string[rows];
			string[] temp3 = new string[rows];
			string[] temp4 = new string[rows];

			string[] retval1 = new string[rows];
			string[] retval2 = new string[rows];
			string[] retval3 = new string[rows];
			string[] retval4 = new string[rows];

			bool[] isEffectiveRows = new bool[rows];
			bool[] isSelected = new bool[rows];

			for (int x = 0; x <= rows - 1; x++)
			{
				retval1[x] = (string)dataGridView1.Rows[x].Cells[0].Value;
				retval2[x] = (string)dataGridView1.Rows[x].Cells[1].Value;
				retval3[x] = (string)dataGridView1.Rows[x].Cells[2].Value;
				retval4[x] = (string)dataGridView1.Rows[x].Cells[3].Value;
			}

			// Scanning downward lets a displaced row travel through a block. With rows A, B, C and
			// B, C selected: at x = 1, temp[0] = B and temp[1] = retval[1] = A; at x = 2, temp[1]
			// = C and retval[2] = temp[2] = A, giving B, C, A.
			for (int x = 1; x <= rows - 1; x++)
			{
				if (dataGridView1.Rows[x].Selected == true)
				{
					selectedrows += 1;

					temp1[x - 1] = retval1[x];
					temp2[x - 1] = retval2[x];
					temp3[x - 1] = retval3[x];
					temp4[x - 1] = retval4[x];

					retval1[x] = retval1[x - 1];
					retval2[x] = retval2[x - 1];
					retval3[x] = retval3[x - 1];
					retval4[x] = retval4[x - 1];

					temp1[x] = retval1[x];
					temp2[x] = retval2[x];
					temp3[x] = retval3[x];
					temp4[x] = retval4[x];

					isEffectiveRows[x] = true;
					isEffectiveRows[x - 1] = true;
					isSelected[x - 1] = true;
				}
			}

			// Reached only when nothing below row 0 is selected, because a selected row 0 was
			// already refused.
			if (selectedrows == 0)
			{
				Form7 frm_e7 = new Form7("移動する行が選択されていません。", 320, 100);
				frm_e7.ShowDialog();

				System.Array.Clear(isSelected, 0, rows);
				System.Array.Clear(retval1, 0, rows);
				System.Array.Clear(retval2, 0, rows);
				System.Array.Clear(retval3, 0, rows);
				System.Array.Clear(retval4, 0, rows);
				System.Array.Clear(temp1, 0, rows);
				System.Array.Clear(temp2, 0, rows);
				System.Array.Clear(temp3, 0, rows);
				System.Array.Clear(temp4, 0, rows);
				System.Array.Clear(isEffectiveRows, 0, rows);
				System.Array.Clear(isSelected, 0, rows);

				this.enable_beginEdit = true;

				return;
			}

			try
			{
				// Only changed rows are rewritten. Selection then follows the moved rows, and the
				// current cell moves to the row above the old one, but not above 0.
				for (int x = 0; x <= rows - 1; x++)
				{
					if (isEffectiveRows[x] == true)
					{
						this.dataGridView1.Rows[x].Cells[0].Value = temp1[x];
						this.dataGridView1.Rows[x].Cells[1].Value = temp2[x];
						this.dataGridView1.Rows[x].Cells[2].Value = temp3[x];
						this.dataGridView1.Rows[x].Cells[3].Value = temp4[x];
					}
					this.dataGridView1.CurrentCell = this.dataGridView1.Rows[Math.Max(currentRow - 1, 0)].Cells[0];
					if (isSelected[x] == true)
					{
						this.dataGridView1.Rows[x].Selected = true;
					}
					else
					{
						this.dataGridView1.Rows[x].Selected = false;
					}
				}
				System.Array.Clear(isSelected, 0, rows);
				System.Array.Clear(retval1, 0, rows);
				System.Array.Clear(retval2, 0, rows);
				System.Array.Clear(retval3, 0, rows);
				System.Array.Clear(retval4, 0, rows);
				System.Array.Clear(temp1, 0, rows);
				System.Array.Clear(temp2, 0, rows);
				System.Array.Clear(temp3, 0, rows);
				System.Array.Clear(temp4, 0, rows);
				System.Array.Clear(isEffectiveRows, 0, rows);
				System.Array.Clear(isSelected, 0, rows);
			}
			catch
			{
				Form7 frm_e7 = new Form7("移動できませんでした。", 250, 65);
				frm_e7.ShowDialog();

				System.Array.Clear(isSelected, 0, rows);
				System.Array.Clear(retval1, 0, rows);
				System.Array.Clear(retval2, 0, rows);
				System.Array.Clear(retval3, 0, rows);
				System.Array.Clear(retval4, 0, rows);
				System.Array.Clear(temp1, 0, rows);
				System.Array.Clear(temp2, 0, rows);
				System.Array.Clear(temp3, 0, rows);
				System.Array.Clear(temp4, 0, rows);
				System.Array.Clear(isEffectiveRows, 0, rows);
				System.Array.Clear(isSelected, 0, rows);
			}

			this.enable_beginEdit = true;
		}

		/// <summary>
		/// Moves every selected row down one place in edit mode. A block of adjacent selected rows
		/// moves together, and the row below the block rises above it.
		/// </summary>
		private void button6_Click(object sender, EventArgs e) // 下へ移動ボタン
		{
			if (label1.Text != "編集中")
			{
				Form7 frm_e7 = new Form7("編集ボタンをクリックしてから行って下さい。", 340, 110);
				frm_e7.ShowDialog();
				return;
			}

			int selectedrows = 0;
			int rows = dataGridView1.Rows.Count;
			int currentRow = -1;

			if (dataGridView1.CurrentRow != null)
			{
				currentRow = dataGridView1.CurrentRow.Index;
			}
			else
			{
				Form7 frm_e7 = new Form7("移動する行が選択されていません。", 320, 100);
				frm_e7.ShowDialog();
				return;
			}

			// A row count of 1 means only the placeholder exists.
			if (rows == 1)
			{
				Form7 frm_e7 = new Form7("移動できる行がありません。", 260, 70);
				frm_e7.ShowDialog();
				return;
			}

			if (dataGridView1.Rows[rows - 1].Selected == true && dataGridView1.Rows[rows - 1].IsNewRow == true)
			{
				Form7 frm_e7 = new Form7("移動できない行が含まれています。", 310, 95);
				frm_e7.ShowDialog();
				return;
			}

			// The last data row cannot move down, since the placeholder is below it.
			if (dataGridView1.Rows[rows - 2].Selected == true)
			{
				Form7 frm_e7 = new Form7("これ以上移動できません。", 260, 70);
				frm_e7.ShowDialog();
				return;
			}

			this.enable_beginEdit = false;

			dataGridView1.EndEdit();

			string[] temp1 = new string[rows];
			string[] temp2 = new string[rows];
			string[] temp3 = new string[rows];
			string[] temp4 = new string[rows];
			string[] retval1 = new string[rows];
			string[] retval2 = new string[rows];
			string[] retval3 = new string[rows];
			string[] retval4 = new string[rows];
			bool[] isEffectiveRows = new bool[rows];
			bool[] isSelected = new bool[rows];

			for (int x = 0; x <= rows - 1; x++)
			{
				retval1[x] = (string)dataGridView1.Rows[x].Cells[0].Value;
				retval2[x] = (string)dataGridView1.Rows[x].Cells[1].Value;
				retval3[x] = (string)dataGridView1.Rows[x].Cells[2].Value;
				retval4[x] = (string)dataGridView1.Rows[x].Cells[3].Value;
			}

			// Scans upward, the mirror of the move-up case. With rows A, B, C and A, B selected:
			// at x = 1, temp[2] = B and retval[1] = temp[1] = C; at x = 0, temp[1] = A and
			// retval[0] = temp[0] = C, giving C, A, B.
			for (int x = rows - 2; x >= 0; x--)
			{
				if (dataGridView1.Rows[x].Selected == true)
				{
					selectedrows += 1;

					temp1[x + 1] = retval1[x];
					temp2[x + 1] = retval2[x];
					temp3[x + 1] = retval3[x];
					temp4[x + 1] = retval4[x];

					retval1[x] = retval1[x + 1];
					retval2[x] = retval2[x + 1];
					retval3[x] = retval3[x + 1];
					retval4[x] = retval4[x + 1];

					temp1[x] = retval1[x];
					temp2[x] = retval2[x];
					temp3[x] = retval3[x];
					temp4[x] = retval4[x];

					isEffectiveRows[x] = true;
					isEffectiveRows[x + 1] = true;
					isSelected[x + 1] = true;
				}
			}

			if (selectedrows == 0)
			{
				Form7 frm_e7 = new Form7("移動する行が選択されていません。", 320, 100);
				frm_e7.ShowDialog();

				System.Array.Clear(isSelected, 0, rows);
				System.Array.Clear(retval1, 0, rows);
				System.Array.Clear(retval2, 0, rows);
				System.Array.Clear(retval3, 0, rows);
				System.Array.Clear(retval4, 0, rows);
				System.Array.Clear(temp1, 0, rows);
				System.Array.Clear(temp2, 0, rows);
				System.Array.Clear(temp3, 0, rows);
				System.Array.Clear(temp4, 0, rows);
				System.Array.Clear(isEffectiveRows, 0, rows);
				System.Array.Clear(isSelected, 0, rows);

				this.enable_beginEdit = true;

				return;
			}

			try
			{
				for (int x = 0; x <= rows - 1; x++)
				{
					if (isEffectiveRows[x] == true)
					{
						this.dataGridView1.Rows[x].Cells[0].Value = temp1[x];
						this.dataGridView1.Rows[x].Cells[1].Value = temp2[x];
						this.dataGridView1.Rows[x].Cells[2].Value = temp3[x];
						this.dataGridView1.Rows[x].Cells[3].Value = temp4[x];
					}
					// The current cell moves to the row below the old one, no further than the
					// last row.
					this.dataGridView1.CurrentCell = this.dataGridView1.Rows[Math.Min(currentRow + 1, rows - 1)].Cells[0];
					if (isSelected[x] == true)
					{
						this.dataGridView1.Rows[x].Selected = true;
					}
					else
					{
						this.dataGridView1.Rows[x].Selected = false;
					}
				}
				System.Array.Clear(isSelected, 0, rows);
				System.Array.Clear(retval1, 0, rows);
				System.Array.Clear(retval2, 0, rows);
				System.Array.Clear(retval3, 0, rows);
				System.Array.Clear(retval4, 0, rows);
				System.Array.Clear(temp1, 0, rows);
				System.Array.Clear(temp2, 0, rows);
				System.Array.Clear(temp3, 0, rows);
				System.Array.Clear(temp4, 0, rows);
				System.Array.Clear(isEffectiveRows, 0, rows);
				System.Array.Clear(isSelected, 0, rows);
			}
			catch
			{
				Form7 frm_e7 = new Form7("移動できませんでした。", 250, 65);
				frm_e7.ShowDialog();

				System.Array.Clear(isSelected, 0, rows);
				System.Array.Clear(retval1, 0, rows);
				System.Array.Clear(retval2, 0, rows);
				System.Array.Clear(retval3, 0, rows);
				System.Array.Clear(retval4, 0, rows);
				System.Array.Clear(temp1, 0, rows);
				System.Array.Clear(temp2, 0, rows);
				System.Array.Clear(temp3, 0, rows);
				System.Array.Clear(temp4, 0, rows);
				System.Array.Clear(isEffectiveRows, 0, rows);
				System.Array.Clear(isSelected, 0, rows);
			}

			this.enable_beginEdit = true;
		}

		/// <summary>
		/// Appends the {改行コード} token to the after-text of the current row in edit mode. The key
		/// buttons below follow the same steps with their own tokens.
		/// </summary>
		private void button7_Click(object sender, EventArgs e) // 改行コードボタン
		{
			if (this.label1.Text != "編集中")
			{
				Form7 frm_e7 = new Form7("編集ボタンをクリックしてから行って下さい。", 340, 110);
				frm_e7.ShowDialog();
				return;
			}

			try
			{
				int CurrentRow = dataGridView1.CurrentRow.Index;
				// On the placeholder row, Rows.Add inserts a real row before the placeholder, so
				// the saved index then names a real row that can take a value.
				if (dataGridView1.CurrentRow.IsNewRow)
				{
					dataGridView1.Rows.Add();
				}
				dataGridView1.CurrentCell = dataGridView1.Rows[CurrentRow].Cells[1];
				// Commits typed text first, so the token is added after it instead of being lost
				// when the edit closes; a null cell plus the token gives the token alone.
				dataGridView1.EndEdit();
				dataGridView1.Rows[CurrentRow].Cells[1].Value = dataGridView1.Rows[CurrentRow].Cells[1].Value + "{改行コード}";
				this.ActiveControl = dataGridView1;
				// Reopens the cell for editing without selecting its text, so further typing is
				// not lost by replacing the selection.
				dataGridView1.BeginEdit(false);
			}
			catch
			{
				Form7 frm_e7 = new Form7("キーを追加できません。行を選択していない場合は行を選択して下さい。", 530, 205);
				frm_e7.ShowDialog();
			}
		}

		/// <summary>
		/// Inserts an empty row at the current row in edit mode. Exactly one row must be selected,
		/// and the current row must not be the placeholder; any failure during the shift shows a
		/// message.
		/// </summary>
		private void button12_Click(object sender, EventArgs e) // 行を挿入ボタン
		{
			string[] cellValues = new string[4];

			if (this.label1.Text != "編集中")
			{
				Form7 frm_e7 = new Form7("編集ボタンをクリックしてから行って下さい。", 340, 110);
				frm_e7.ShowDialog();
				return;
			}

			int currentRow, currentColumn;
			int selectedrows = 0;
			int rows = dataGridView1.Rows.Count;
			if (rows >= Form1.limitRow + 1)
			{
				rows = Form1.limitRow + 1;
			}

			for (int x = 0; x <= rows - 1; x++)
			{
				if (dataGridView1.Rows[x].Selected == true)
				{
					selectedrows += 1;
				}
			}

			if (selectedrows == 0)
			{
				Form7 frm_e7 = new Form7("挿入する位置の行を選択して下さい。", 330, 105);
				frm_e7.ShowDialog();
				return;
			}

			if (selectedrows >= 2)
			{
				Form7 frm_e7 = new Form7("複数の行は挿入できません。", 280, 80);
				frm_e7.ShowDialog();
				return;
			}

			try
			{
				currentRow = dataGridView1.CurrentRow.Index;
				currentColumn = dataGridView1.CurrentCell.ColumnIndex;
				if (dataGridView1.CurrentRow.IsNewRow)
				{
					Form7 frm_e7 = new Form7("ここには挿入できません。", 250, 65);
					frm_e7.ShowDialog();
					return;
				}

				this.enable_beginEdit = false;

				dataGridView1.Rows.Add();
				// Copies each row's four cells one row down, working from the bottom up so no row
				// is overwritten before it is copied. The current row is then cleared to "".
				for (int x = dataGridView1.RowCount - 2; x >= currentRow; x--)
				{
					for (int x2 = 0; x2 <= 3; x2++)
					{
						cellValues[x2] = (string)dataGridView1.Rows[x].Cells[x2].Value;
					}
					for (int x2 = 0; x2 <= 3; x2++)
					{
						dataGridView1.Rows[x + 1].Cells[x2].Value = cellValues[x2];
					}
				}
				dataGridView1.CurrentCell = dataGridView1[currentColumn, currentRow];
				for (int x2 = 0; x2 <= 3; x2++)
				{
					dataGridView1.CurrentRow.Cells[x2].Value = "";
				}
			}
			catch
			{
				Form7 frm_e7 = new Form7("挿入できません。", 190, 35);
				frm_e7.ShowDialog();
			}

			this.enable_beginEdit = true;
		}

		/// <summary>
		/// Scrolls to the last row, the placeholder. Edit mode is detected here by button1's text
		/// rather than by label1.
		/// </summary>
		private void button8_Click(object sender, EventArgs e) // 最後の行へ移動ボタン
		{
			dataGridView1.FirstDisplayedScrollingRowIndex = dataGridView1.RowCount - 1;
			dataGridView1.CurrentCell = dataGridView1[0, dataGridView1.RowCount - 1];

			if (button1.Text == "編集前に戻る")
			{
				dataGridView1.BeginEdit(true);
			}
		}

		/// <summary>
		/// Scrolls to and focuses the first row's first cell, and opens it for editing in edit
		/// mode.
		/// </summary>
		private void button9_Click(object sender, EventArgs e) // 最初の行へ移動ボタン
		{
			dataGridView1.FirstDisplayedScrollingRowIndex = 0;
			dataGridView1.CurrentCell = dataGridView1[0, 0];

			if (button1.Text == "編集前に戻る")
			{
				dataGridView1.BeginEdit(true);
			}
		}

		/// <summary>
		/// Same steps as button7_Click, appending {←}.
		/// </summary>
		private void button10_Click(object sender, EventArgs e) // ←ボタン
		{
			if (this.label1.Text != "編集中")
			{
				Form7 frm_e7 = new Form7("編集ボタンをクリックしてから行って下さい。", 340, 110);
				frm_e7.ShowDialog();
				return;
			}

			try
			{
				int CurrentRow = dataGridView1.CurrentRow.Index;
				if (dataGridView1.CurrentRow.IsNewRow)
				{
					dataGridView1.Rows.Add();
				}
				dataGridView1.CurrentCell = dataGridView1.Rows[CurrentRow].Cells[1];
				dataGridView1.EndEdit();
				dataGridView1.Rows[CurrentRow].Cells[1].Value = dataGridView1.Rows[CurrentRow].Cells[1].Value + "{←}";
				this.ActiveControl = dataGridView1;
				dataGridView1.BeginEdit(false);
			}
			catch
			{
				Form7 frm_e7 = new Form7("キーを追加できません。行を選択していない場合は行を選択して下さい。", 530, 205);
				frm_e7.ShowDialog();
			}
		}

		/// <summary>
		/// Same steps as button7_Click, appending {→}.
		/// </summary>
		private void button11_Click(object sender, EventArgs e) // →ボタン
		{
			if (this.label1.Text != "編集中")
			{
				Form7 frm_e7 = new Form7("編集ボタンをクリックしてから行って下さい。", 340, 110);
				frm_e7.ShowDialog();
				return;
			}

			try
			{
				int CurrentRow = dataGridView1.CurrentRow.Index;
				if (dataGridView1.CurrentRow.IsNewRow)
				{
					dataGridView1.Rows.Add();
				}
				dataGridView1.CurrentCell = dataGridView1.Rows[CurrentRow].Cells[1];
				dataGridView1.EndEdit();
				dataGridView1.Rows[CurrentRow].Cells[1].Value = dataGridView1.Rows[CurrentRow].Cells[1].Value + "{→}";
				this.ActiveControl = dataGridView1;
				dataGridView1.BeginEdit(false);
			}
			catch
			{
				Form7 frm_e7 = new Form7("キーを追加できません。行を選択していない場合は行を選択して下さい。", 530, 205);
				frm_e7.ShowDialog();
			}
		}

		/// <summary>
		/// Same steps as button7_Click, appending {↓}.
		/// </summary>
		private void button13_Click(object sender, EventArgs e) // ↓ボタン
		{
			if (this.label1.Text != "編集中")
			{
				Form7 frm_e7 = new Form7("編集ボタンをクリックしてから行って下さい。", 340, 110);
				frm_e7.ShowDialog();
				return;
			}

			try
			{
				int CurrentRow = dataGridView1.CurrentRow.Index;
				if (dataGridView1.CurrentRow.IsNewRow)
				{
					dataGridView1.Rows.Add();
				}
				dataGridView1.CurrentCell = dataGridView1.Rows[CurrentRow].Cells[1];
				dataGridView1.EndEdit();
				dataGridView1.Rows[CurrentRow].Cells[1].Value = dataGridView1.Rows[CurrentRow].Cells[1].Value + "{↓}";
				this.ActiveControl = dataGridView1;
				dataGridView1.BeginEdit(false);
			}
			catch
			{
				Form7 frm_e7 = new Form7("キーを追加できません。行を選択していない場合は行を選択して下さい。", 530, 205);
				frm_e7.ShowDialog();
			}
		}

		/// <summary>
		/// Same steps as button7_Click, appending {↑}.
		/// </summary>
		private void button14_Click(object sender, EventArgs e) // ↑ボタン
		{
			if (this.label1.Text != "編集中")
			{
				Form7 frm_e7 = new Form7("編集ボタンをクリックしてから行って下さい。", 340, 110);
				frm_e7.ShowDialog();
				return;
			}

			try
			{
				int CurrentRow = dataGridView1.CurrentRow.Index;
				if (dataGridView1.CurrentRow.IsNewRow)
				{
					dataGridView1.Rows.Add();
				}
				dataGridView1.CurrentCell = dataGridView1.Rows[CurrentRow].Cells[1];
				dataGridView1.EndEdit();
				dataGridView1.Rows[CurrentRow].Cells[1].Value = dataGridView1.Rows[CurrentRow].Cells[1].Value + "{↑}";
				this.ActiveControl = dataGridView1;
				dataGridView1.BeginEdit(false);
			}
			catch
			{
				Form7 frm_e7 = new Form7("キーを追加できません。行を選択していない場合は行を選択して下さい。", 530, 205);
				frm_e7.ShowDialog();
			}
		}

		/// <summary>
		/// Same steps as button7_Click, appending {Enter}. It also requires
		/// Form1.Enter_EmulateEnable; otherwise a message points to the detailed settings screen.
		/// </summary>
		private void button15_Click(object sender, EventArgs e) // Enterボタン
		{
			if (this.label1.Text != "編集中")
			{
				Form7 frm_e7 = new Form7("編集ボタンをクリックしてから行って下さい。", 340, 110);
				frm_e7.ShowDialog();
				return;
			}

			if (!Form1.Enter_EmulateEnable)
			{
				Form7 frm_e7 = new Form7("音声によるEnterキーの操作が許可されていません。\r\n「音声によるEnterキーの操作」の許可は詳細設定画面から行えます。", 540, 210);
				frm_e7.ShowDialog();
				return;
			}

			try
			{
				int CurrentRow = dataGridView1.CurrentRow.Index;
				if (dataGridView1.CurrentRow.IsNewRow)
				{
					dataGridView1.Rows.Add();
				}
				dataGridView1.CurrentCell = dataGridView1.Rows[CurrentRow].Cells[1];
				dataGridView1.EndEdit();
				dataGridView1.Rows[CurrentRow].Cells[1].Value = dataGridView1.Rows[CurrentRow].Cells[1].Value + "{Enter}";
				this.ActiveControl = dataGridView1;
				dataGridView1.BeginEdit(false);
			}
			catch
			{
				Form7 frm_e7 = new Form7("キーを追加できません。行を選択していない場合は行を選択して下さい。", 530, 205);
				frm_e7.ShowDialog();
			}
		}

		/// <summary>
		/// Same steps and the same Enter_EmulateEnable requirement as button15_Click, appending
		/// {Shift+Enter}.
		/// </summary>
		private void button16_Click(object sender, EventArgs e) // Shift+Enterボタン
		{
			if (this.label1.Text != "編集中")
			{
				Form7 frm_e7 = new Form7("編集ボタンをクリックしてから行って下さい。", 340, 110);
				frm_e7.ShowDialog();
				return;
			}

			if (!Form1.Enter_EmulateEnable)
			{
				Form7 frm_e7 = new Form7("音声によるEnterキーの操作が許可されていません。\r\n「音声によるEnterキーの操作」の許可は詳細設定画面から行えます。", 540, 210);
				frm_e7.ShowDialog();
				return;
			}

			try
			{
				int CurrentRow = dataGridView1.CurrentRow.Index;
				if (dataGridView1.CurrentRow.IsNewRow)
				{
					dataGridView1.Rows.Add();
				}
				dataGridView1.CurrentCell = dataGridView1.Rows[CurrentRow].Cells[1];
				dataGridView1.EndEdit();
				dataGridView1.Rows[CurrentRow].Cells[1].Value = dataGridView1.Rows[CurrentRow].Cells[1].Value + "{Shift+Enter}";
				this.ActiveControl = dataGridView1;
				dataGridView1.BeginEdit(false);
			}
			catch
			{
				Form7 frm_e7 = new Form7("キーを追加できません。行を選択していない場合は行を選択して下さい。", 530, 205);
				frm_e7.ShowDialog();
			}
		}

		/// <summary>
		/// Scales the form and every control by Program.WindowSize_Ratio2, then limits the form to
		/// the display. At ratio 1.25, button1 at (11, 30) with size 80 x 30 becomes (14, 38) with
		/// size 100 x 38; Convert.ToInt32 rounds 37.5 to the even 38. Its 12-pixel font becomes 15
		/// pixels.
		/// </summary>
		private void SizeCorrect2()
		{
			//画面設定に応じてサイズを補正する

			this.Height = Convert.ToInt32(this.Height * Program.WindowSize_Ratio2) + Program.Off_H;
			// The window grows by the ratio plus a fixed Off_W or Off_H, while child positions get
			// the ratio alone.
			this.Width = Convert.ToInt32(this.Width * Program.WindowSize_Ratio2) + Program.Off_W;

			button1.Left = Convert.ToInt32(button1.Left * Program.WindowSize_Ratio2);
			button1.Top = Convert.ToInt32(button1.Top * Program.WindowSize_Ratio2);
			button1.Height = Convert.ToInt32(button1.Height * Program.WindowSize_Ratio2);
			button1.Width = Convert.ToInt32(button1.Width * Program.WindowSize_Ratio2);
			button1.Font = new System.Drawing.Font("Meiryo UI", this.button1.Font.Size * Program.WindowSize_Ratio2, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 128);

			button2.Left = Convert.ToInt32(button2.Left * Program.WindowSize_Ratio2);
			button2.Top = Convert.ToInt32(button2.Top * Program.WindowSize_Ratio2);
			button2.Height = Convert.ToInt32(button2.Height * Program.WindowSize_Ratio2);
			button2.Width = Convert.ToInt32(button2.Width * Program.WindowSize_Ratio2);
			button2.Font = new System.Drawing.Font("Meiryo UI", this.button2.Font.Size * Program.WindowSize_Ratio2, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 128);

			button3.Left = Convert.ToInt32(button3.Left * Program.WindowSize_Ratio2);
			button3.Top = Convert.ToInt32(button3.Top * Program.WindowSize_Ratio2);
			button3.Height = Convert.ToInt32(button3.Height * Program.WindowSize_Ratio2);
			button3.Width = Convert.ToInt32(button3.Width * Program.WindowSize_Ratio2);
			button3.Font = new System.Drawing.Font("Meiryo UI", this.button3.Font.Size * Program.WindowSize_Ratio2, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 128);

			button4.Left = Convert.ToInt32(button4.Left * Program.WindowSize_Ratio2);
			button4.Top = Convert.ToInt32(button4.Top * Program.WindowSize_Ratio2);
			button4.Height = Convert.ToInt32(button4.Height * Program.WindowSize_Ratio2);
			button4.Width = Convert.ToInt32(button4.Width * Program.WindowSize_Ratio2);
			button4.Font = new System.Drawing.Font("Meiryo UI", this.button4.Font.Size * Program.WindowSize_Ratio2, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 128);

			button5.Left = Convert.ToInt32(button5.Left * Program.WindowSize_Ratio2);
			button5.Top = Convert.ToInt32(button5.Top * Program.WindowSize_Ratio2);
			button5.Height = Convert.ToInt32(button5.Height * Program.WindowSize_Ratio2);
			button5.Width = Convert.ToInt32(button5.Width * Program.WindowSize_Ratio2);
			button5.Font = new System.Drawing.Font("Meiryo UI", this.button5.Font.Size * Program.WindowSize_Ratio2, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 128);

			button6.Left = Convert.ToInt32(button6.Left * Program.WindowSize_Ratio2);
			button6.Top = Convert.ToInt32(button6.Top * Program.WindowSize_Ratio2);
			button6.Height = Convert.ToInt32(button6.Height * Program.WindowSize_Ratio2);
			button6.Width = Convert.ToInt32(button6.Width * Program.WindowSize_Ratio2);
			button6.Font = new System.Drawing.Font("Meiryo UI", this.button6.Font.Size * Program.WindowSize_Ratio2, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 128);

			button7.Left = Convert.ToInt32(button7.Left * Program.WindowSize_Ratio2);
			button7.Top = Convert.ToInt32(button7.Top * Program.WindowSize_Ratio2);
			button7.Height = Convert.ToInt32(button7.Height * Program.WindowSize_Ratio2);
			button7.Width = Convert.ToInt32(button7.Width * Program.WindowSize_Ratio2);
			button7.Font = new System.Drawing.Font("Meiryo UI", this.button7.Font.Size * Program.WindowSize_Ratio2, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 128);

			button8.Left = Convert.ToInt32(button8.Left * Program.WindowSize_Ratio2);
			button8.Top = Convert.ToInt32(button8.Top * Program.WindowSize_Ratio2);
			button8.Height = Convert.ToInt32(button8.Height * Program.WindowSize_Ratio2);
			button8.Width = Convert.ToInt32(button8.Width * Program.WindowSize_Ratio2);
			button8.Font = new System.Drawing.Font("Meiryo UI", this.button8.Font.Size * Program.WindowSize_Ratio2, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 128);

			button9.Left = Convert.ToInt32(button9.Left * Program.WindowSize_Ratio2);
			button9.Top = Convert.ToInt32(button9.Top * Program.WindowSize_Ratio2);
			button9.Height = Convert.ToInt32(button9.Height * Program.WindowSize_Ratio2);
			button9.Width = Convert.ToInt32(button9.Width * Program.WindowSize_Ratio2);
			button9.Font = new System.Drawing.Font("Meiryo UI", this.button9.Font.Size * Program.WindowSize_Ratio2, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 128);

			button10.Left = Convert.ToInt32(button10.Left * Program.WindowSize_Ratio2);
			button10.Top = Convert.ToInt32(button10.Top * Program.WindowSize_Ratio2);
			button10.Height = Convert.ToInt32(button10.Height * Program.WindowSize_Ratio2);
			button10.Width = Convert.ToInt32(button10.Width * Program.WindowSize_Ratio2);
			button10.Font = new System.Drawing.Font("Meiryo UI", this.button10.Font.Size * Program.WindowSize_Ratio2, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 128);

			button11.Left = Convert.ToInt32(button11.Left * Program.WindowSize_Ratio2);
			button11.Top = Convert.ToInt32(button11.Top * Program.WindowSize_Ratio2);
			button11.Height = Convert.ToInt32(button11.Height * Program.WindowSize_Ratio2);
			button11.Width = Convert.ToInt32(button11.Width * Program.WindowSize_Ratio2);
			button11.Font = new System.Drawing.Font("Meiryo UI", this.button11.Font.Size * Program.WindowSize_Ratio2, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 128);

			button12.Left = Convert.ToInt32(button12.Left * Program.WindowSize_Ratio2);
			button12.Top = Convert.ToInt32(button12.Top * Program.WindowSize_Ratio2);
			button12.Height = Convert.ToInt32(button12.Height * Program.WindowSize_Ratio2);
			button12.Width = Convert.ToInt32(button12.Width * Program.WindowSize_Ratio2);
			button12.Font = new System.Drawing.Font("Meiryo UI", this.button12.Font.Size * Program.WindowSize_Ratio2, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 128);

			button13.Left = Convert.ToInt32(button13.Left * Program.WindowSize_Ratio2);
			button13.Top = Convert.ToInt32(button13.Top * Program.WindowSize_Ratio2);
			button13.Height = Convert.ToInt32(button13.Height * Program.WindowSize_Ratio2);
			button13.Width = Convert.ToInt32(button13.Width * Program.WindowSize_Ratio2);
			button13.Font = new System.Drawing.Font("Meiryo UI", this.button13.Font.Size * Program.WindowSize_Ratio2, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 128);

			button14.Left = Convert.ToInt32(button14.Left * Program.WindowSize_Ratio2);
			button14.Top = Convert.ToInt32(button14.Top * Program.WindowSize_Ratio2);
			button14.Height = Convert.ToInt32(button14.Height * Program.WindowSize_Ratio2);
			button14.Width = Convert.ToInt32(button14.Width * Program.WindowSize_Ratio2);
			button14.Font = new System.Drawing.Font("Meiryo UI", this.button14.Font.Size * Program.WindowSize_Ratio2, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 128);

			button15.Left = Convert.ToInt32(button15.Left * Program.WindowSize_Ratio2);
			button15.Top = Convert.ToInt32(button15.Top * Program.WindowSize_Ratio2);
			button15.Height = Convert.ToInt32(button15.Height * Program.WindowSize_Ratio2);
			button15.Width = Convert.ToInt32(button15.Width * Program.WindowSize_Ratio2);
			button15.Font = new System.Drawing.Font("Meiryo UI", this.button15.Font.Size * Program.WindowSize_Ratio2, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 128);

			button16.Left = Convert.ToInt32(button16.Left * Program.WindowSize_Ratio2);
			button16.Top = Convert.ToInt32(button16.Top * Program.WindowSize_Ratio2);
			button16.Height = Convert.ToInt32(button16.Height * Program.WindowSize_Ratio2);
			button16.Width = Convert.ToInt32(button16.Width * Program.WindowSize_Ratio2);
			button16.Font = new System.Drawing.Font("Meiryo UI", this.button16.Font.Size * Program.WindowSize_Ratio2, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 128);

			button17.Left = Convert.ToInt32(button17.Left * Program.WindowSize_Ratio2);
			button17.Top = Convert.ToInt32(button17.Top * Program.WindowSize_Ratio2);
			button17.Height = Convert.ToInt32(button17.Height * Program.WindowSize_Ratio2);
			button17.Width = Convert.ToInt32(button17.Width * Program.WindowSize_Ratio2);
			button17.Font = new System.Drawing.Font("Meiryo UI", this.button17.Font.Size * Program.WindowSize_Ratio2, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 128);

			button18.Left = Convert.ToInt32(button18.Left * Program.WindowSize_Ratio2);
			button18.Top = Convert.ToInt32(button18.Top * Program.WindowSize_Ratio2);
			button18.Height = Convert.ToInt32(button18.Height * Program.WindowSize_Ratio2);
			button18.Width = Convert.ToInt32(button18.Width * Program.WindowSize_Ratio2);
			button18.Font = new System.Drawing.Font("Meiryo UI", this.button18.Font.Size * Program.WindowSize_Ratio2, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 128);

			button19.Left = Convert.ToInt32(button19.Left * Program.WindowSize_Ratio2);
			button19.Top = Convert.ToInt32(button19.Top * Program.WindowSize_Ratio2);
			button19.Height = Convert.ToInt32(button19.Height * Program.WindowSize_Ratio2);
			button19.Width = Convert.ToInt32(button19.Width * Program.WindowSize_Ratio2);
			button19.Font = new System.Drawing.Font("Meiryo UI", this.button19.Font.Size * Program.WindowSize_Ratio2, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 128);

			label1.Left = Convert.ToInt32(label1.Left * Program.WindowSize_Ratio2);
			label1.Top = Convert.ToInt32(label1.Top * Program.WindowSize_Ratio2);
			label1.Height = Convert.ToInt32(label1.Height * Program.WindowSize_Ratio2);
			label1.Width = Convert.ToInt32(label1.Width * Program.WindowSize_Ratio2);
			label1.Font = new System.Drawing.Font("Meiryo UI", this.label1.Font.Size * Program.WindowSize_Ratio2, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 128);
			label2.Left = Convert.ToInt32(label2.Left * Program.WindowSize_Ratio2);
			label2.Top = Convert.ToInt32(label2.Top * Program.WindowSize_Ratio2);
			label2.Height = Convert.ToInt32(label2.Height * Program.WindowSize_Ratio2);
			label2.Width = Convert.ToInt32(label2.Width * Program.WindowSize_Ratio2);
			label2.Font = new System.Drawing.Font("Meiryo UI", this.label2.Font.Size * Program.WindowSize_Ratio2, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 128);
			label3.Left = Convert.ToInt32(label3.Left * Program.WindowSize_Ratio2);
			label3.Top = Convert.ToInt32(label3.Top * Program.WindowSize_Ratio2);
			label3.Height = Convert.ToInt32(label3.Height * Program.WindowSize_Ratio2);
			label3.Width = Convert.ToInt32(label3.Width * Program.WindowSize_Ratio2);
			label3.Font = new System.Drawing.Font("Meiryo UI", this.label3.Font.Size * Program.WindowSize_Ratio2, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 128);
			label4.Left = Convert.ToInt32(label4.Left * Program.WindowSize_Ratio2);
			label4.Top = Convert.ToInt32(label4.Top * Program.WindowSize_Ratio2);
			label4.Height = Convert.ToInt32(label4.Height * Program.WindowSize_Ratio2);
			label4.Width = Convert.ToInt32(label4.Width * Program.WindowSize_Ratio2);
			label4.Font = new System.Drawing.Font("Meiryo UI", this.label4.Font.Size * Program.WindowSize_Ratio2, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 128);
			label5.Left = Convert.ToInt32(label5.Left * Program.WindowSize_Ratio2);
			label5.Top = Convert.ToInt32(label5.Top * Program.WindowSize_Ratio2);
			label5.Height = Convert.ToInt32(label5.Height * Program.WindowSize_Ratio2);
			label5.Width = Convert.ToInt32(label5.Width * Program.WindowSize_Ratio2);
			label5.Font = new System.Drawing.Font("Meiryo UI", this.label5.Font.Size * Program.WindowSize_Ratio2, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 128);

			dataGridView1.Left = Convert.ToInt32(dataGridView1.Left * Program.WindowSize_Ratio2);
			dataGridView1.Top = Convert.ToInt32(dataGridView1.Top * Program.WindowSize_Ratio2);
			dataGridView1.Height = Convert.ToInt32(dataGridView1.Height * Program.WindowSize_Ratio2);
			dataGridView1.Width = Convert.ToInt32(dataGridView1.Width * Program.WindowSize_Ratio2);
			// The grid font starts from a fixed 12 pixels rather than its current size, so the
			// result depends only on the ratio.
			dataGridView1.Font = new System.Drawing.Font("Meiryo UI", 12 * Program.WindowSize_Ratio2, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 128);

			groupBox1.Left = Convert.ToInt32(groupBox1.Left * Program.WindowSize_Ratio2);
			groupBox1.Top = Convert.ToInt32(groupBox1.Top * Program.WindowSize_Ratio2);
			groupBox1.Height = Convert.ToInt32(groupBox1.Height * Program.WindowSize_Ratio2);
			groupBox1.Width = Convert.ToInt32(groupBox1.Width * Program.WindowSize_Ratio2);
			groupBox1.Font = new System.Drawing.Font("Meiryo UI", this.groupBox1.Font.Size * Program.WindowSize_Ratio2, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 128);
			groupBox2.Left = Convert.ToInt32(groupBox2.Left * Program.WindowSize_Ratio2);
			groupBox2.Top = Convert.ToInt32(groupBox2.Top * Program.WindowSize_Ratio2);
			groupBox2.Height = Convert.ToInt32(groupBox2.Height * Program.WindowSize_Ratio2);
			groupBox2.Width = Convert.ToInt32(groupBox2.Width * Program.WindowSize_Ratio2);
			groupBox2.Font = new System.Drawing.Font("Meiryo UI", this.groupBox2.Font.Size * Program.WindowSize_Ratio2, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 128);
			groupBox3.Left = Convert.ToInt32(groupBox3.Left * Program.WindowSize_Ratio2);
			groupBox3.Top = Convert.ToInt32(groupBox3.Top * Program.WindowSize_Ratio2);
			groupBox3.Height = Convert.ToInt32(groupBox3.Height * Program.WindowSize_Ratio2);
			groupBox3.Width = Convert.ToInt32(groupBox3.Width * Program.WindowSize_Ratio2);
			groupBox3.Font = new System.Drawing.Font("Meiryo UI", this.groupBox3.Font.Size * Program.WindowSize_Ratio2, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 128);

			textBox1.Left = Convert.ToInt32(textBox1.Left * Program.WindowSize_Ratio2);
			textBox1.Top = Convert.ToInt32(textBox1.Top * Program.WindowSize_Ratio2);
			textBox1.Height = Convert.ToInt32(textBox1.Height * Program.WindowSize_Ratio2);
			textBox1.Width = Convert.ToInt32(textBox1.Width * Program.WindowSize_Ratio2);
			textBox1.Font = new System.Drawing.Font("Meiryo UI", this.textBox1.Font.Size * Program.WindowSize_Ratio2, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 128);
			textBox2.Left = Convert.ToInt32(textBox2.Left * Program.WindowSize_Ratio2);
			textBox2.Top = Convert.ToInt32(textBox2.Top * Program.WindowSize_Ratio2);
			textBox2.Height = Convert.ToInt32(textBox2.Height * Program.WindowSize_Ratio2);
			textBox2.Width = Convert.ToInt32(textBox2.Width * Program.WindowSize_Ratio2);
			textBox2.Font = new System.Drawing.Font("Meiryo UI", this.textBox2.Font.Size * Program.WindowSize_Ratio2, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 128);

			// Widens the client area so the grid's right edge plus 4 pixels fits.
			if (this.ClientSize.Width <= dataGridView1.Right + 4)
			{
				this.ClientSize = new System.Drawing.Size(dataGridView1.Right + 4, this.ClientSize.Height);
			}

			// Caps the window to Disp_Width and to Disp_Hight minus 30; these limits are applied
			// after the widening above.
			if (this.Width > Program.Disp_Width)
			{
				this.Width = Program.Disp_Width;
			}
			if (this.Height > Program.Disp_Hight - 30)
			{
				this.Height = Program.Disp_Hight - 30;
			}
		}

		//ボタンの外観をWindows98のようにする
		private void Change_ButtonFlatStyle()
		{
			// Buttons get FlatStyle.Standard only when Program.mBtn_FlatStyle is Standard; any
			// other value gives Flat.
			FlatStyle mFlatStyle;
			if (Program.mBtn_FlatStyle == Program.Btn_FlatStyle.Standard)
			{
				mFlatStyle = FlatStyle.Standard;
			}
			else
			{
				mFlatStyle = FlatStyle.Flat;
			}

			this.button1.FlatStyle = mFlatStyle;
			this.button2.FlatStyle = mFlatStyle;
			this.button3.FlatStyle = mFlatStyle;
			this.button4.FlatStyle = mFlatStyle;
			this.button5.FlatStyle = mFlatStyle;
			this.button6.FlatStyle = mFlatStyle;
			this.button7.FlatStyle = mFlatStyle;
			this.button8.FlatStyle = mFlatStyle;
			this.button9.FlatStyle = mFlatStyle;
			this.button10.FlatStyle = mFlatStyle;
			this.button11.FlatStyle = mFlatStyle;
			this.button12.FlatStyle = mFlatStyle;
			this.button13.FlatStyle = mFlatStyle;
			this.button14.FlatStyle = mFlatStyle;
			this.button15.FlatStyle = mFlatStyle;
			this.button16.FlatStyle = mFlatStyle;
			this.button17.FlatStyle = mFlatStyle;
			this.button18.FlatStyle = mFlatStyle;
			this.button19.FlatStyle = mFlatStyle;
		}

		/// <summary>
		/// Selects a range of rows by the 1-based numbers typed into the two boxes, after turning
		/// full-width digits "０"–"９" into ASCII. Example: with ten data rows plus the placeholder
		/// and the range 3 to 50, the end is cut to 10 and indexes 2 to 9 are selected.
		/// </summary>
		private void button17_Click(object sender, EventArgs e) // 行を選択ボタン
		{
			if (textBox1.Text == "" || textBox1.Text == null)
			{
				Form7 frm_e7 = new Form7("最初の行が未設定です。", 250, 65);
				frm_e7.ShowDialog();
				return;
			}
			if (textBox2.Text == "" || textBox2.Text == null)
			{
				Form7 frm_e7 = new Form7("最後の行が未設定です。", 250, 65);
				frm_e7.ShowDialog();
				return;
			}

			int SelectedRow_F = 0;
			try
			{
				// Commits any cell edit before the selection changes.
				this.dataGridView1.EndEdit();
				SelectedRow_F = Convert.ToInt32(textBox1.Text.Replace("０", "0").Replace("１", "1").Replace("２", "2").Replace("３", "3").Replace("４", "4").Replace("５", "5").Replace("６", "6").Replace("７", "7").Replace("８", "8").Replace("９", "9"));
			}
			catch
			{
				Form7 frm_e7 = new Form7("最初の行の設定内容が不適切です。", 330, 105);
				frm_e7.ShowDialog();
				return;
			}

			int SelectedRow_T = 0;
			try
			{
				SelectedRow_T = Convert.ToInt32(textBox2.Text.Replace("０", "0").Replace("１", "1").Replace("２", "2").Replace("３", "3").Replace("４", "4").Replace("５", "5").Replace("６", "6").Replace("７", "7").Replace("８", "8").Replace("９", "9"));
			}
			catch
			{
				Form7 frm_e7 = new Form7("最後の行の設定内容が不適切です。", 330, 105);
				frm_e7.ShowDialog();
				return;
			}

			// The first number must name a data row, from 1 to RowCount - 1. The last number may
			// be larger, and is cut down after the order check.
			if (SelectedRow_F < 1 || SelectedRow_F > dataGridView1.RowCount - 1)
			{
				Form7 frm_e7 = new Form7("最初の行の設定内容が不適切です。", 330, 105);
				frm_e7.ShowDialog();
				return;
			}

			if (SelectedRow_F > SelectedRow_T)
			{
				Form7 frm_e7 = new Form7("最後の行の設定値は最初の行の設定値以上にする必要があります。", 540, 210);
				frm_e7.ShowDialog();
				return;
			}

			if (SelectedRow_T > dataGridView1.RowCount - 1)
			{
				SelectedRow_T = dataGridView1.RowCount - 1;
			}

			// Clears the old selection first, so only the new range is selected.
			for (int x = 0; x <= dataGridView1.RowCount - 1; x++)
			{
				if (dataGridView1.Rows[x].Selected == true)
				{
					dataGridView1.Rows[x].Selected = false;
				}
			}

			try
			{
				for (int x = SelectedRow_F; x <= SelectedRow_T; x++)
				{
					dataGridView1.Rows[x - 1].Selected = true;
				}
			}
			catch
			{
				Form7 frm_e7 = new Form7("設定した行を選択できません。", 290, 85);
				frm_e7.ShowDialog();
			}
		}

		private void button18_Click(object sender, EventArgs e) // Back Spaceボタン
		{
			if (this.label1.Text != "編集中")
			{
				Form7 frm_e7 = new Form7("編集ボタンをクリックしてから行って下さい。", 340, 110);
				frm_e7.ShowDialog();
				return;
			}

			try
			{
				int CurrentRow = dataGridView1.CurrentRow.Index;
				if (dataGridView1.CurrentRow.IsNewRow)
				{
					dataGridView1.Rows.Add();
				}
				dataGridView1.CurrentCell = dataGridView1.Rows[CurrentRow].Cells[1];
				dataGridView1.EndEdit();
				dataGridView1.Rows[CurrentRow].Cells[1].Value = dataGridView1.Rows[CurrentRow].Cells[1].Value + "{Back Space}";
				this.ActiveControl = dataGridView1;
				dataGridView1.BeginEdit(false);
			}
			catch
			{
				Form7 frm_e7 = new Form7("キーを追加できません。行を選択していない場合は行を選択して下さい。", 530, 205);
				frm_e7.ShowDialog();
			}
		}

		/// <summary>
		/// Opens one Form25 search window over this grid, placed at this form's top right edge.
		/// Form1.frm25_opend_f2 keeps a second one from opening through this button.
		/// </summary>
		private void button19_Click(object sender, EventArgs e) // 検索
		{
			if (!Form1.frm25_opend_f2)
			{
				Form1.frm25_opend_f2 = true;
				Form25 frm_25 = new Form25(dataGridView1, "補正テーブル検索");
				frm_25.Owner = this;
				frm_25.StartPosition = FormStartPosition.Manual;
				frm_25.Top = this.Top;
				frm_25.Left = this.Right - frm_25.Width;
				frm_25.Show();
			}
		}

		/// <summary>
		/// Releases the designer's component container before the base form's own cleanup.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout at ratio 1, which SizeCorrect2 later scales. panel1 fills the form with
		/// AutoScroll on; its scroll offsets are what the handlers track. The Load, Closing and
		/// Closed handlers are attached here.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form2));
			this.dataGridView1 = new System.Windows.Forms.DataGridView();
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.button3 = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.button4 = new System.Windows.Forms.Button();
			this.button5 = new System.Windows.Forms.Button();
			this.button6 = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.button12 = new System.Windows.Forms.Button();
			this.label5 = new System.Windows.Forms.Label();
			this.button7 = new System.Windows.Forms.Button();
			this.button8 = new System.Windows.Forms.Button();
			this.button9 = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.button18 = new System.Windows.Forms.Button();
			this.button16 = new System.Windows.Forms.Button();
			this.button14 = new System.Windows.Forms.Button();
			this.button15 = new System.Windows.Forms.Button();
			this.button13 = new System.Windows.Forms.Button();
			this.button11 = new System.Windows.Forms.Button();
			this.button10 = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.button19 = new System.Windows.Forms.Button();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.button17 = new System.Windows.Forms.Button();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
			this.groupBox2.SuspendLayout();
			this.panel1.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// dataGridView1
			// 
			this.dataGridView1.BackgroundColor = System.Drawing.Color.WhiteSmoke;
			this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView1.Location = new System.Drawing.Point(11, 137);
			this.dataGridView1.Name = "dataGridView1";
			this.dataGridView1.RowTemplate.Height = 21;
			this.dataGridView1.Size = new System.Drawing.Size(1013, 477);
			this.dataGridView1.TabIndex = 3;
			this.dataGridView1.TabStop = false;
			// 
			// button1
			// 
			this.button1.BackColor = System.Drawing.Color.AliceBlue;
			this.button1.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.button1.Location = new System.Drawing.Point(11, 30);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(80, 30);
			this.button1.TabIndex = 1;
			this.button1.Text = "編集";
			this.button1.UseVisualStyleBackColor = false;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// button2
			// 
			this.button2.BackColor = System.Drawing.Color.White;
			this.button2.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.button2.Location = new System.Drawing.Point(129, 30);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(81, 30);
			this.button2.TabIndex = 2;
			this.button2.Text = "更新";
			this.button2.UseVisualStyleBackColor = false;
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.label1.ForeColor = System.Drawing.Color.RoyalBlue;
			this.label1.Location = new System.Drawing.Point(16, 109);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(0, 15);
			this.label1.TabIndex = 15;
			// 
			// button3
			// 
			this.button3.BackColor = System.Drawing.Color.White;
			this.button3.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.button3.Location = new System.Drawing.Point(473, 28);
			this.button3.Name = "button3";
			this.button3.Size = new System.Drawing.Size(81, 30);
			this.button3.TabIndex = 6;
			this.button3.Text = "行を削除";
			this.button3.UseVisualStyleBackColor = false;
			this.button3.Click += new System.EventHandler(this.button3_Click);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Meiryo UI", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.label2.Location = new System.Drawing.Point(7, 5);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(55, 20);
			this.label2.TabIndex = 14;
			this.label2.Text = "label2";
			// 
			// button4
			// 
			this.button4.BackColor = System.Drawing.Color.White;
			this.button4.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.button4.Location = new System.Drawing.Point(644, 28);
			this.button4.Name = "button4";
			this.button4.Size = new System.Drawing.Size(132, 30);
			this.button4.TabIndex = 8;
			this.button4.Text = "他のテーブルに出力";
			this.button4.UseVisualStyleBackColor = false;
			this.button4.Click += new System.EventHandler(this.button4_Click);
			// 
			// button5
			// 
			this.button5.BackColor = System.Drawing.Color.White;
			this.button5.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.button5.Location = new System.Drawing.Point(304, 28);
			this.button5.Name = "button5";
			this.button5.Size = new System.Drawing.Size(81, 30);
			this.button5.TabIndex = 4;
			this.button5.Text = "上へ移動";
			this.button5.UseVisualStyleBackColor = false;
			this.button5.Click += new System.EventHandler(this.button5_Click);
			// 
			// button6
			// 
			this.button6.BackColor = System.Drawing.Color.White;
			this.button6.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.button6.Location = new System.Drawing.Point(388, 28);
			this.button6.Name = "button6";
			this.button6.Size = new System.Drawing.Size(81, 30);
			this.button6.TabIndex = 5;
			this.button6.Text = "下へ移動";
			this.button6.UseVisualStyleBackColor = false;
			this.button6.Click += new System.EventHandler(this.button6_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.groupBox1.ForeColor = System.Drawing.Color.DimGray;
			this.groupBox1.Location = new System.Drawing.Point(294, 10);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(492, 55);
			this.groupBox1.TabIndex = 19;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "選択した行の操作";
			// 
			// button12
			// 
			this.button12.BackColor = System.Drawing.Color.White;
			this.button12.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.button12.Location = new System.Drawing.Point(558, 28);
			this.button12.Name = "button12";
			this.button12.Size = new System.Drawing.Size(81, 30);
			this.button12.TabIndex = 7;
			this.button12.Text = "行を挿入";
			this.button12.UseVisualStyleBackColor = false;
			this.button12.Click += new System.EventHandler(this.button12_Click);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.label5.ForeColor = System.Drawing.Color.RoyalBlue;
			this.label5.Location = new System.Drawing.Point(69, 109);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(0, 15);
			this.label5.TabIndex = 16;
			// 
			// button7
			// 
			this.button7.BackColor = System.Drawing.Color.White;
			this.button7.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.button7.ForeColor = System.Drawing.Color.Black;
			this.button7.Location = new System.Drawing.Point(364, 17);
			this.button7.Name = "button7";
			this.button7.Size = new System.Drawing.Size(80, 30);
			this.button7.TabIndex = 9;
			this.button7.Text = "改行コード";
			this.button7.UseVisualStyleBackColor = false;
			this.button7.Click += new System.EventHandler(this.button7_Click);
			// 
			// button8
			// 
			this.button8.BackColor = System.Drawing.Color.White;
			this.button8.Font = new System.Drawing.Font("Meiryo UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.button8.Location = new System.Drawing.Point(129, 67);
			this.button8.Name = "button8";
			this.button8.Size = new System.Drawing.Size(100, 30);
			this.button8.TabIndex = 20;
			this.button8.Text = "最後の行へ移動";
			this.button8.UseVisualStyleBackColor = false;
			this.button8.Click += new System.EventHandler(this.button8_Click);
			// 
			// button9
			// 
			this.button9.BackColor = System.Drawing.Color.White;
			this.button9.Font = new System.Drawing.Font("Meiryo UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.button9.Location = new System.Drawing.Point(11, 67);
			this.button9.Name = "button9";
			this.button9.Size = new System.Drawing.Size(100, 30);
			this.button9.TabIndex = 21;
			this.button9.Text = "最初の行へ移動";
			this.button9.UseVisualStyleBackColor = false;
			this.button9.Click += new System.EventHandler(this.button9_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.button18);
			this.groupBox2.Controls.Add(this.button16);
			this.groupBox2.Controls.Add(this.button14);
			this.groupBox2.Controls.Add(this.button15);
			this.groupBox2.Controls.Add(this.button7);
			this.groupBox2.Controls.Add(this.button13);
			this.groupBox2.Controls.Add(this.button11);
			this.groupBox2.Controls.Add(this.button10);
			this.groupBox2.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.groupBox2.ForeColor = System.Drawing.Color.DimGray;
			this.groupBox2.Location = new System.Drawing.Point(294, 72);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(559, 55);
			this.groupBox2.TabIndex = 22;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "キー追加";
			// 
			// button18
			// 
			this.button18.BackColor = System.Drawing.Color.White;
			this.button18.ForeColor = System.Drawing.Color.Black;
			this.button18.Location = new System.Drawing.Point(447, 17);
			this.button18.Name = "button18";
			this.button18.Size = new System.Drawing.Size(95, 30);
			this.button18.TabIndex = 24;
			this.button18.Text = "Back Space";
			this.button18.UseVisualStyleBackColor = false;
			this.button18.Click += new System.EventHandler(this.button18_Click);
			// 
			// button16
			// 
			this.button16.BackColor = System.Drawing.Color.White;
			this.button16.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.button16.ForeColor = System.Drawing.Color.Black;
			this.button16.Location = new System.Drawing.Point(266, 17);
			this.button16.Name = "button16";
			this.button16.Size = new System.Drawing.Size(95, 30);
			this.button16.TabIndex = 28;
			this.button16.Text = "Shift+Enter";
			this.button16.UseVisualStyleBackColor = false;
			this.button16.Click += new System.EventHandler(this.button16_Click);
			// 
			// button14
			// 
			this.button14.BackColor = System.Drawing.Color.White;
			this.button14.ForeColor = System.Drawing.Color.Black;
			this.button14.Location = new System.Drawing.Point(155, 17);
			this.button14.Name = "button14";
			this.button14.Size = new System.Drawing.Size(45, 30);
			this.button14.TabIndex = 26;
			this.button14.Text = "↑";
			this.button14.UseVisualStyleBackColor = false;
			this.button14.Click += new System.EventHandler(this.button14_Click);
			// 
			// button15
			// 
			this.button15.BackColor = System.Drawing.Color.White;
			this.button15.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.button15.ForeColor = System.Drawing.Color.Black;
			this.button15.Location = new System.Drawing.Point(203, 17);
			this.button15.Name = "button15";
			this.button15.Size = new System.Drawing.Size(60, 30);
			this.button15.TabIndex = 27;
			this.button15.Text = "Enter";
			this.button15.UseVisualStyleBackColor = false;
			this.button15.Click += new System.EventHandler(this.button15_Click);
			// 
			// button13
			// 
			this.button13.BackColor = System.Drawing.Color.White;
			this.button13.ForeColor = System.Drawing.Color.Black;
			this.button13.Location = new System.Drawing.Point(107, 17);
			this.button13.Name = "button13";
			this.button13.Size = new System.Drawing.Size(45, 30);
			this.button13.TabIndex = 25;
			this.button13.Text = "↓";
			this.button13.UseVisualStyleBackColor = false;
			this.button13.Click += new System.EventHandler(this.button13_Click);
			// 
			// button11
			// 
			this.button11.BackColor = System.Drawing.Color.White;
			this.button11.ForeColor = System.Drawing.Color.Black;
			this.button11.Location = new System.Drawing.Point(59, 17);
			this.button11.Name = "button11";
			this.button11.Size = new System.Drawing.Size(45, 30);
			this.button11.TabIndex = 24;
			this.button11.Text = "→";
			this.button11.UseVisualStyleBackColor = false;
			this.button11.Click += new System.EventHandler(this.button11_Click);
			// 
			// button10
			// 
			this.button10.BackColor = System.Drawing.Color.White;
			this.button10.ForeColor = System.Drawing.Color.Black;
			this.button10.Location = new System.Drawing.Point(11, 17);
			this.button10.Name = "button10";
			this.button10.Size = new System.Drawing.Size(45, 30);
			this.button10.TabIndex = 23;
			this.button10.Text = "←";
			this.button10.UseVisualStyleBackColor = false;
			this.button10.Click += new System.EventHandler(this.button10_Click);
			// 
			// panel1
			// 
			this.panel1.AutoScroll = true;
			this.panel1.AutoSize = true;
			this.panel1.Controls.Add(this.button19);
			this.panel1.Controls.Add(this.groupBox3);
			this.panel1.Controls.Add(this.groupBox2);
			this.panel1.Controls.Add(this.button9);
			this.panel1.Controls.Add(this.button8);
			this.panel1.Controls.Add(this.label5);
			this.panel1.Controls.Add(this.button12);
			this.panel1.Controls.Add(this.button4);
			this.panel1.Controls.Add(this.button6);
			this.panel1.Controls.Add(this.button5);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.button3);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.button2);
			this.panel1.Controls.Add(this.button1);
			this.panel1.Controls.Add(this.dataGridView1);
			this.panel1.Controls.Add(this.groupBox1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(1036, 631);
			this.panel1.TabIndex = 23;
			// 
			// button19
			// 
			this.button19.BackColor = System.Drawing.Color.White;
			this.button19.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.button19.Location = new System.Drawing.Point(792, 28);
			this.button19.Name = "button19";
			this.button19.Size = new System.Drawing.Size(61, 30);
			this.button19.TabIndex = 24;
			this.button19.Text = "検索";
			this.button19.UseVisualStyleBackColor = false;
			this.button19.Click += new System.EventHandler(this.button19_Click);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.button17);
			this.groupBox3.Controls.Add(this.textBox2);
			this.groupBox3.Controls.Add(this.textBox1);
			this.groupBox3.Controls.Add(this.label4);
			this.groupBox3.Controls.Add(this.label3);
			this.groupBox3.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.groupBox3.ForeColor = System.Drawing.Color.DimGray;
			this.groupBox3.Location = new System.Drawing.Point(869, 12);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(151, 115);
			this.groupBox3.TabIndex = 23;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "行を選択";
			// 
			// button17
			// 
			this.button17.BackColor = System.Drawing.Color.White;
			this.button17.ForeColor = System.Drawing.Color.Black;
			this.button17.Location = new System.Drawing.Point(67, 77);
			this.button17.Name = "button17";
			this.button17.Size = new System.Drawing.Size(77, 30);
			this.button17.TabIndex = 28;
			this.button17.Text = "選択";
			this.button17.UseVisualStyleBackColor = false;
			this.button17.Click += new System.EventHandler(this.button17_Click);
			// 
			// textBox2
			// 
			this.textBox2.Location = new System.Drawing.Point(67, 49);
			this.textBox2.Name = "textBox2";
			this.textBox2.Size = new System.Drawing.Size(77, 23);
			this.textBox2.TabIndex = 27;
			// 
			// textBox1
			// 
			this.textBox1.Location = new System.Drawing.Point(67, 19);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(77, 23);
			this.textBox1.TabIndex = 26;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(8, 55);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(53, 15);
			this.label4.TabIndex = 25;
			this.label4.Text = "最後の行";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(8, 24);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(53, 15);
			this.label3.TabIndex = 24;
			this.label3.Text = "最初の行";
			// 
			// Form2
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.ClientSize = new System.Drawing.Size(1036, 631);
			this.Controls.Add(this.panel1);
			this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "Form2";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "補正テーブル";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form2_Closing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form2_Closed);
			this.Load += new System.EventHandler(this.Form2_Load);
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
