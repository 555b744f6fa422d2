using System;
using System.IO;
using System.Windows.Forms;

namespace Speach_Input
{
	public static class Program
	{
		public enum Btn_FlatStyle : int
		{
			Standard = 0,
			Flat = 1,
		}

		public static string ExePath = Path.GetDirectoryName(typeof(Program).Assembly.Location);
		// Common settings folder beside the exe; the per-user start-up settings folder lies under
		// settingFilePath, which ends with a separator.
		public static string initialsettingPath = ExePath + @"\initialsetting";
		public static string settingFilePath = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments) + @"\";

		public static int PixelCnt_W = Screen.PrimaryScreen.Bounds.Width;
		public static int PixelCnt_H = Screen.PrimaryScreen.Bounds.Height;
		public static int Disp_Width = Screen.PrimaryScreen.WorkingArea.Width;
		public static int Disp_Hight = Screen.PrimaryScreen.WorkingArea.Height;

		// The windows are designed for a screen 768 px high. WindowSizeRatio scales them to this
		// screen, and WindowSize_Ratio2 adds the display ratio (%) of the settings.
		public static float WindowSizeRatio = PixelCnt_H / 768.0f;
		public static float WindowSize_Ratio2 = WindowSizeRatio;

		// A scaled outer size also scales the frame. Adding these offsets keeps the frame at its
		// real thickness.
		public static int Off_W = Convert.ToInt32(SystemInformation.FrameBorderSize.Width * 2 * (1.0f - WindowSizeRatio));
		public static int Off_H = Convert.ToInt32((SystemInformation.CaptionHeight + SystemInformation.FrameBorderSize.Height * 2) * (1.0f - WindowSizeRatio));

		public static Btn_FlatStyle mBtn_FlatStyle = Btn_FlatStyle.Standard;

		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Form1.ReadSettings();
			Application.Run(new Form1());
		}
	}
}
