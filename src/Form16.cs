/*
 * Loads its controls from Form1's static fields in the constructor and copies them back only when
 * 適用 is pressed, so closing without it discards any edits. The two combo boxes map by index onto
 * Form1.Rec_ONOFF_Size and Form1.Rec_ONOFF_Pos, so their items must stay in enum order. Closing
 * the dialog clears Form1.form16_opend.
 */
using System;
using System.Windows.Forms;

namespace Speach_Input
{
	/// <summary>
	/// 詳細設定: the settings that the panel, the table editor and the speech server read. 適用
	/// sets them, writes the settings files and refreshes the main window's two labels.
	/// </summary>
	public class Form16 : Form
	{
		private Label mlabel13;
		private Label mlabel14;
		private System.Windows.Forms.CheckBox checkBox1;
		private System.Windows.Forms.CheckBox checkBox2;
		private System.Windows.Forms.CheckBox checkBox3;
		private System.Windows.Forms.CheckBox checkBox4;
		private System.Windows.Forms.CheckBox checkBox5;
		private System.Windows.Forms.CheckBox checkBox6;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox comboBox1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox comboBox2;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;

		public Form16(Label frm1_label13, Label frm1_label14)
		{
			InitializeComponent();
			mlabel13 = frm1_label13;
			mlabel14 = frm1_label14;
			checkBox1.Checked = Form1.Enter_EmulateEnable;
			checkBox2.Checked = Form1.sound_notice_RecOnOff;
			checkBox3.Checked = Form1.Rec_ONOFF_Change_Notice;
			checkBox4.Checked = Form1.EnableChangeLang_OnRecON;
			checkBox5.Checked = Form1.use_SharedMemory_forRecStart;
			checkBox6.Checked = Form1.MainAndCorrectTableWindow_SizeAndPos_LastValue;
			// The enum value is the combo index, so None is 3, the item 表示しない.
			comboBox1.SelectedIndex = (int)Form1.mRec_ONOFF_Size;
			comboBox2.SelectedIndex = (int)Form1.mRec_ONOFF_Pos;
		}

		private void button1_Click(object sender, EventArgs e) // 適用ボタン
		{
			Form1.Enter_EmulateEnable = checkBox1.Checked;
			Form1.sound_notice_RecOnOff = checkBox2.Checked;
			Form1.Rec_ONOFF_Change_Notice = checkBox3.Checked;
			Form1.EnableChangeLang_OnRecON = checkBox4.Checked;
			// Turning the shared-memory start on makes the status loop set the shared word to 1
			// first; turning it off makes it reset the word to 0 once.
			if (checkBox5.Checked != Form1.use_SharedMemory_forRecStart)
			{
				// These one-time flags are set only on a real change, so pressing 適用 again with
				// the same choice leaves them alone.
				Form1.first_Loop_afterCheck_SharedMemory = checkBox5.Checked;
				Form1.changeTo_notUseSharedMemory = !checkBox5.Checked;
				Form1.use_SharedMemory_forRecStart = checkBox5.Checked;
			}
			Form1.MainAndCorrectTableWindow_SizeAndPos_LastValue = checkBox6.Checked;
			Form1.mRec_ONOFF_Size = (Form1.Rec_ONOFF_Size)comboBox1.SelectedIndex;
			Form1.mRec_ONOFF_Pos = (Form1.Rec_ONOFF_Pos)comboBox2.SelectedIndex;
			// With errMessage_show set, a dialog appears if a detail file cannot be written;
			// window file failures stay silent.
			Form1.Save_AllSettings(true);
			// Refreshed after the fields are set, so the main window's labels show the applied
			// values.
			Form1.Show_SettingLabels(mlabel13, mlabel14);
		}

		private void button2_Click(object sender, EventArgs e) // 閉じるボタン
		{
			this.Close();
		}

		private void Form16_Closed(object sender, FormClosedEventArgs e)
		{
			Form1.form16_opend = false;
		}

		private void InitializeComponent()
		{
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.checkBox2 = new System.Windows.Forms.CheckBox();
			this.checkBox3 = new System.Windows.Forms.CheckBox();
			this.checkBox4 = new System.Windows.Forms.CheckBox();
			this.checkBox5 = new System.Windows.Forms.CheckBox();
			this.checkBox6 = new System.Windows.Forms.CheckBox();
			this.label1 = new System.Windows.Forms.Label();
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.comboBox2 = new System.Windows.Forms.ComboBox();
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// checkBox1
			this.checkBox1.AutoSize = true;
			this.checkBox1.Location = new System.Drawing.Point(15, 15);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.TabIndex = 0;
			this.checkBox1.Text = "音声によるEnterキーの操作を許可する";
			// checkBox2
			this.checkBox2.AutoSize = true;
			this.checkBox2.Location = new System.Drawing.Point(15, 45);
			this.checkBox2.Name = "checkBox2";
			this.checkBox2.TabIndex = 1;
			this.checkBox2.Text = "音声認識のON/OFF時に音を鳴らす";
			// checkBox3
			this.checkBox3.AutoSize = true;
			this.checkBox3.Location = new System.Drawing.Point(15, 75);
			this.checkBox3.Name = "checkBox3";
			this.checkBox3.TabIndex = 2;
			this.checkBox3.Text = "音声認識のON/OFFを通知する（ON/OFF ウィンドウ非表示時）";
			// checkBox4
			this.checkBox4.AutoSize = true;
			this.checkBox4.Location = new System.Drawing.Point(15, 105);
			this.checkBox4.Name = "checkBox4";
			this.checkBox4.TabIndex = 3;
			this.checkBox4.Text = "音声認識ON中の言語の切り替えを許可する";
			// checkBox5
			this.checkBox5.AutoSize = true;
			this.checkBox5.Location = new System.Drawing.Point(15, 135);
			this.checkBox5.Name = "checkBox5";
			this.checkBox5.TabIndex = 4;
			this.checkBox5.Text = "共有メモリによる音声認識の開始を有効にする";
			// checkBox6
			this.checkBox6.AutoSize = true;
			this.checkBox6.Location = new System.Drawing.Point(15, 165);
			this.checkBox6.Name = "checkBox6";
			this.checkBox6.TabIndex = 5;
			this.checkBox6.Text = "補正テーブルのウィンドウの位置とサイズを復元する";
			// label1
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 203);
			this.label1.Name = "label1";
			this.label1.Text = "起動時の音声認識ON/OFF ウィンドウのサイズ";
			// comboBox1
			this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox1.Items.AddRange(new object[] { "大", "小", "前回終了時のサイズ", "表示しない" });
			this.comboBox1.Location = new System.Drawing.Point(300, 200);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new System.Drawing.Size(160, 24);
			this.comboBox1.TabIndex = 6;
			// label2
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 238);
			this.label2.Name = "label2";
			this.label2.Text = "起動時の音声認識ON/OFF ウィンドウの位置";
			// comboBox2
			this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox2.Items.AddRange(new object[] { "右下", "左下", "中央下", "前回終了時の位置" });
			this.comboBox2.Location = new System.Drawing.Point(300, 235);
			this.comboBox2.Name = "comboBox2";
			this.comboBox2.Size = new System.Drawing.Size(160, 24);
			this.comboBox2.TabIndex = 7;
			// button1
			this.button1.BackColor = System.Drawing.Color.White;
			this.button1.Location = new System.Drawing.Point(270, 280);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(90, 30);
			this.button1.TabIndex = 8;
			this.button1.Text = "適用";
			this.button1.UseVisualStyleBackColor = false;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// button2
			this.button2.BackColor = System.Drawing.Color.White;
			this.button2.Location = new System.Drawing.Point(370, 280);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(90, 30);
			this.button2.TabIndex = 9;
			this.button2.Text = "閉じる";
			this.button2.UseVisualStyleBackColor = false;
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// Form16
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.ClientSize = new System.Drawing.Size(475, 325);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.comboBox2);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.comboBox1);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.checkBox6);
			this.Controls.Add(this.checkBox5);
			this.Controls.Add(this.checkBox4);
			this.Controls.Add(this.checkBox3);
			this.Controls.Add(this.checkBox2);
			this.Controls.Add(this.checkBox1);
			this.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "Form16";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "詳細設定";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form16_Closed);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
