using System;
using System.Windows.Forms;

namespace Speach_Input
{
	/// <summary>
	/// 他のテーブルに出力: adds the table editor's selected rows to another table of the main
	/// window's list. Only one is open at a time (Form1.form4_opend).
	/// </summary>
	public class Form4 : Form
	{
		private DataGridView mdataGridView;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox comboBox1;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;

		public Form4(ListBox listbox, DataGridView dataGridView)
		{
			InitializeComponent();
			mdataGridView = dataGridView;
			// The open table is the one selected in the list; it is not offered.
			for (int i = 0; i < listbox.Items.Count; i++)
			{
				if (i != listbox.SelectedIndex)
				{
					comboBox1.Items.Add(listbox.Items[i].ToString());
				}
			}
			// With no other table, the combo box stays at -1, which the output button checks
			// first.
			if (comboBox1.Items.Count > 0) { comboBox1.SelectedIndex = 0; }
		}

		private void button1_Click(object sender, EventArgs e) // 出力ボタン
		{
			if (comboBox1.SelectedIndex < 0)
			{
				Form7 frm_e7 = new Form7("出力先のテーブルがありません。", 300, 90);
				frm_e7.ShowDialog();
				return;
			}
			// Any failure shows a message and leaves this window open, so the user can choose
			// another table.
			try
			{
				// Commits a cell still being edited, so its text is written too.
				mdataGridView.EndEdit();
				// The table's file is its list name plus ".tsv" in CorrectTablePath. The name
				// comes from the combo box, whose indexes are shifted by the skipped entry.
				Output_InputTsv cls = new Output_InputTsv(mdataGridView, Form1.CorrectTablePath + "\\" + comboBox1.Text + ".tsv");
				cls.outputTsv_SelectedRows();
			}
			catch
			{
				Form7 frm_e7 = new Form7("出力できませんでした。", 250, 65);
				frm_e7.ShowDialog();
				return;
			}
			Form7 aM_form7 = new Form7("「" + comboBox1.Text + "」に出力しました。", 300, 90);
			aM_form7.ShowDialog();
			this.Close();
		}

		private void button2_Click(object sender, EventArgs e) // 閉じるボタン
		{
			this.Close();
		}

		private void Form4_Closed(object sender, FormClosedEventArgs e)
		{
			Form1.form4_opend = false;
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// label1
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 15);
			this.label1.Name = "label1";
			this.label1.Text = "選択した行の出力先のテーブル";
			// comboBox1
			this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox1.Location = new System.Drawing.Point(15, 40);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new System.Drawing.Size(300, 24);
			this.comboBox1.TabIndex = 0;
			// button1
			this.button1.BackColor = System.Drawing.Color.White;
			this.button1.Location = new System.Drawing.Point(125, 80);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(90, 30);
			this.button1.TabIndex = 1;
			this.button1.Text = "出力";
			this.button1.UseVisualStyleBackColor = false;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// button2
			this.button2.BackColor = System.Drawing.Color.White;
			this.button2.Location = new System.Drawing.Point(225, 80);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(90, 30);
			this.button2.TabIndex = 2;
			this.button2.Text = "閉じる";
			this.button2.UseVisualStyleBackColor = false;
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// Form4
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.ClientSize = new System.Drawing.Size(330, 125);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.comboBox1);
			this.Controls.Add(this.label1);
			this.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form4";
			this.ShowInTaskbar = false;
			this.Text = "他のテーブルに出力";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form4_Closed);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
