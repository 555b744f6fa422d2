using System;
using System.Windows.Forms;

namespace Speach_Input
{
	/// <summary>
	/// Yes/no question; DialogResult is Yes or No.
	/// </summary>
	public class Form8 : Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;

		/// <summary>
		/// Esc clicks いいえ, so Esc returns No.
		/// </summary>
		public Form8(string message)
		{
			InitializeComponent();
			label1.Text = message;
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// label1
			this.label1.Location = new System.Drawing.Point(10, 10);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(380, 80);
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// button1
			this.button1.BackColor = System.Drawing.Color.White;
			this.button1.DialogResult = System.Windows.Forms.DialogResult.Yes;
			this.button1.Location = new System.Drawing.Point(100, 100);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(90, 30);
			this.button1.TabIndex = 0;
			this.button1.Text = "はい";
			this.button1.UseVisualStyleBackColor = false;
			// button2
			this.button2.BackColor = System.Drawing.Color.White;
			this.button2.DialogResult = System.Windows.Forms.DialogResult.No;
			this.button2.Location = new System.Drawing.Point(210, 100);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(90, 30);
			this.button2.TabIndex = 1;
			this.button2.Text = "いいえ";
			this.button2.UseVisualStyleBackColor = false;
			// Form8
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.CancelButton = this.button2;
			this.ClientSize = new System.Drawing.Size(400, 145);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.label1);
			this.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form8";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "確認";
			this.TopMost = true;
			this.ResumeLayout(false);
		}
	}
}
