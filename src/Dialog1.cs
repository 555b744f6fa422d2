/*
 * Builds a centred, taskbar-hidden dialog with no control box, whose single label fills the window
 * and shows the given message.
 */
using System.Windows.Forms;

namespace Speach_Input
{
	/// <summary>
	/// Wait message shown while the recognition page opens; the caller closes it.
	/// </summary>
	public class Dialog1 : Form
	{
		private System.Windows.Forms.Label label1;

		public Dialog1(string message)
		{
			InitializeComponent();
			label1.Text = message;
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// label1
			this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label1.Name = "label1";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// Dialog1
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(360, 90);
			this.ControlBox = false;
			this.Controls.Add(this.label1);
			this.Font = new System.Drawing.Font("Meiryo UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "Dialog1";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "音声認識画面";
			this.ResumeLayout(false);
		}
	}
}
