using System;
using System.Windows.Forms;

namespace Speach_Input
{
	/// <summary>
	/// Finds text in the grid's cells: each search selects the next cell after the current one,
	/// row by row, and wraps to the top. Only one is open at a time (Form1.frm25_opend_f2).
	/// </summary>
	public class Form25 : Form
	{
		private DataGridView mdataGridView;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Button button1;

		public Form25(DataGridView dataGridView, string title)
		{
			InitializeComponent();
			mdataGridView = dataGridView;
			this.Text = title;
		}

		private void button1_Click(object sender, EventArgs e) // 次を検索ボタン
		{
			if (textBox1.Text == "") { return; }
			int cols = mdataGridView.ColumnCount;
			// The new-row placeholder at the bottom is not searched.
			int cells = (mdataGridView.RowCount - (mdataGridView.AllowUserToAddRows ? 1 : 0)) * cols;
			// With no current cell, start is -1, so the first cell checked is cell 0.
			int start = (mdataGridView.CurrentCell == null) ? -1 : mdataGridView.CurrentCell.RowIndex * cols + mdataGridView.CurrentCell.ColumnIndex;
			for (int n = 1; n <= cells; n++)
			{
				// Cells are counted row by row. With 3 columns and 2 rows, the current cell (1,2)
				// is 5, so n=1 gives (5+1+6)%6 = 0 and the search wraps to the top. The current
				// cell itself is checked last.
				int pos = (start + n + cells) % cells;
				DataGridViewCell cell = mdataGridView.Rows[pos / cols].Cells[pos % cols];
				// Hidden cells and null values are skipped. Contains is case-sensitive.
				if (cell.Visible && cell.Value != null && cell.Value.ToString().Contains(textBox1.Text))
				{
					mdataGridView.CurrentCell = cell;
					return;
				}
			}
			Form7 frm_e7 = new Form7("見つかりませんでした。", 250, 65);
			frm_e7.ShowDialog();
		}

		private void Form25_Closed(object sender, FormClosedEventArgs e)
		{
			Form1.frm25_opend_f2 = false;
		}

		private void InitializeComponent()
		{
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.button1 = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// textBox1
			this.textBox1.Location = new System.Drawing.Point(12, 14);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(220, 23);
			this.textBox1.TabIndex = 0;
			// button1
			this.button1.BackColor = System.Drawing.Color.White;
			this.button1.Location = new System.Drawing.Point(240, 10);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(90, 30);
			this.button1.TabIndex = 1;
			this.button1.Text = "次を検索";
			this.button1.UseVisualStyleBackColor = false;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// Form25
			this.AcceptButton = this.button1;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.ClientSize = new System.Drawing.Size(342, 52);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.textBox1);
			this.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "Form25";
			this.ShowInTaskbar = false;
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form25_Closed);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
