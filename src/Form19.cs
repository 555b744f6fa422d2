using System;
using System.Windows.Forms;

namespace Speach_Input
{
	/// <summary>
	/// 音声コマンド拡張設定: the voice mouse commands that SpeechServer runs, on or off, and the
	/// word for each. 適用 stores them with the detail settings.
	/// </summary>
	public class Form19 : Form
	{
		private System.Windows.Forms.CheckBox checkBox1;
		private System.Windows.Forms.Label[] labels = new System.Windows.Forms.Label[6];
		private System.Windows.Forms.TextBox[] textBoxes = new System.Windows.Forms.TextBox[6];
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;

		/// <summary>
		/// Opening sets form19_opend and closing clears it; while it is set, the tray item only
		/// says the window is already open.
		/// </summary>
		public Form19()
		{
			InitializeComponent();
			Form1.form19_opend = true;
			checkBox1.Checked = Form1.MouseCmd_Enable;
			// Same order as the rows and their captions: up, down, left, right, click, stop.
			string[] words = { Form1.MouseCmd_Up, Form1.MouseCmd_Down, Form1.MouseCmd_Left, Form1.MouseCmd_Right, Form1.MouseCmd_Click, Form1.MouseCmd_Stop };
			for (int i = 0; i < 6; i++) { textBoxes[i].Text = words[i]; }
		}

		private void button1_Click(object sender, EventArgs e) // 適用ボタン
		{
			Form1.MouseCmd_Enable = checkBox1.Checked;
			// Trimmed, so stray spaces are not stored; a blank box stores an empty word.
			Form1.MouseCmd_Up = textBoxes[0].Text.Trim();
			Form1.MouseCmd_Down = textBoxes[1].Text.Trim();
			Form1.MouseCmd_Left = textBoxes[2].Text.Trim();
			Form1.MouseCmd_Right = textBoxes[3].Text.Trim();
			Form1.MouseCmd_Click = textBoxes[4].Text.Trim();
			Form1.MouseCmd_Stop = textBoxes[5].Text.Trim();
			// Writes the words to iniDet.tsv at once, as the tests read back.
			Form1.Save_AllSettings(true);
		}

		private void button2_Click(object sender, EventArgs e) // 閉じるボタン
		{
			this.Close();
		}

		private void Form19_Closed(object sender, FormClosedEventArgs e)
		{
			Form1.form19_opend = false;
		}

		private void InitializeComponent()
		{
			string[] captions = { "ポインタを上へ移動", "ポインタを下へ移動", "ポインタを左へ移動", "ポインタを右へ移動", "クリック", "移動を停止" };
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// checkBox1
			this.checkBox1.AutoSize = true;
			this.checkBox1.Location = new System.Drawing.Point(15, 15);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.TabIndex = 0;
			this.checkBox1.Text = "音声によるマウス操作を有効にする";
			// labels, textBoxes: one row for each command word
			for (int i = 0; i < 6; i++)
			{
				this.labels[i] = new System.Windows.Forms.Label();
				this.labels[i].AutoSize = true;
				this.labels[i].Location = new System.Drawing.Point(15, 53 + i * 32);
				this.labels[i].Text = captions[i];
				this.textBoxes[i] = new System.Windows.Forms.TextBox();
				this.textBoxes[i].Location = new System.Drawing.Point(170, 50 + i * 32);
				this.textBoxes[i].Size = new System.Drawing.Size(160, 23);
				this.textBoxes[i].TabIndex = 1 + i;
				this.Controls.Add(this.labels[i]);
				this.Controls.Add(this.textBoxes[i]);
			}
			// button1
			this.button1.BackColor = System.Drawing.Color.White;
			this.button1.Location = new System.Drawing.Point(140, 250);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(90, 30);
			this.button1.TabIndex = 7;
			this.button1.Text = "適用";
			this.button1.UseVisualStyleBackColor = false;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// button2
			this.button2.BackColor = System.Drawing.Color.White;
			this.button2.Location = new System.Drawing.Point(240, 250);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(90, 30);
			this.button2.TabIndex = 8;
			this.button2.Text = "閉じる";
			this.button2.UseVisualStyleBackColor = false;
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// Form19
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.ClientSize = new System.Drawing.Size(345, 295);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.checkBox1);
			this.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "Form19";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "音声コマンド拡張設定";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form19_Closed);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
