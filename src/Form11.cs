/*
 * Builds a borderless, taskbar-hidden notice with an image box and a label. The image file is read
 * into bytes and loaded from a memory stream, so the file is not kept open. A missing or
 * unreadable image is ignored, and the box stays empty.
 */
using System.Windows.Forms;

namespace Speach_Input
{
	/// <summary>
	/// The ON/OFF notice shown for a moment at the screen centre: the ON or OFF image when
	/// image_show, and the text in the given color.
	/// </summary>
	public class Form11 : Form
	{
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label label1;

		public Form11(string labeltext, bool image_show, bool rec_start, bool frm_TopMost, System.Drawing.Color color)
		{
			InitializeComponent();
			label1.Text = labeltext;
			label1.ForeColor = color;
			this.TopMost = frm_TopMost;
			pictureBox1.Visible = image_show;
			if (image_show)
			{
				try
				{
					pictureBox1.Image = System.Drawing.Image.FromStream(new System.IO.MemoryStream(System.IO.File.ReadAllBytes(Form1.ImagePath + (rec_start ? @"\image11.png" : @"\image10.png"))));
				}
				catch { }
			}
		}

		private void InitializeComponent()
		{
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.label1 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// pictureBox1
			this.pictureBox1.Location = new System.Drawing.Point(10, 10);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(40, 40);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox1.TabStop = false;
			// label1
			this.label1.Location = new System.Drawing.Point(56, 10);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(200, 40);
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// Form11
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(266, 60);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.pictureBox1);
			this.Font = new System.Drawing.Font("Meiryo UI", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "Form11";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
