using System;
using System.Windows.Forms;

namespace Speach_Input
{
	/// <summary>
	/// Message dialog: the message fills a client area of the given width and height (at ratio 1),
	/// with the OK button below it.
	/// </summary>
	public class Form7 : Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button button1;

		public Form7(string message, int cli_width, int cli_height)
		{
			InitializeComponent();
			// Font, label, button and margins all scale by this ratio. At ratio 1, a 250×65
			// message gives a client area of 270×121 (10+65+8+28+10).
			float ratio = Program.WindowSize_Ratio2;
			this.Font = new System.Drawing.Font("Meiryo UI", 12.0f * ratio, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 128);
			label1.Text = message;
			label1.Bounds = new System.Drawing.Rectangle(Convert.ToInt32(10 * ratio), Convert.ToInt32(10 * ratio), Convert.ToInt32(cli_width * ratio), Convert.ToInt32(cli_height * ratio));
			button1.Size = new System.Drawing.Size(Convert.ToInt32(80 * ratio), Convert.ToInt32(28 * ratio));
			// The button is centred under the label.
			button1.Location = new System.Drawing.Point(label1.Left + (label1.Width - button1.Width) / 2, label1.Bottom + Convert.ToInt32(8 * ratio));
			this.ClientSize = new System.Drawing.Size(label1.Right + Convert.ToInt32(10 * ratio), button1.Bottom + Convert.ToInt32(10 * ratio));
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.button1 = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// label1
			this.label1.Name = "label1";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// button1
			this.button1.BackColor = System.Drawing.Color.White;
			this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.button1.Name = "button1";
			this.button1.TabIndex = 0;
			this.button1.Text = "OK";
			this.button1.UseVisualStyleBackColor = false;
			// Form7
			this.AcceptButton = this.button1;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.Controls.Add(this.button1);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form7";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "お知らせ";
			this.TopMost = true;
			this.ResumeLayout(false);
		}
	}
}
