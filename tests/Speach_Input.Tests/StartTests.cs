/*
 * Checks start and exit against settings files written into the test's own folder. It covers the
 * mode and panel position restored at start, the settings written back on exit and the WebSocket
 * port released. It covers which folder wins when the common ini and the per-user file disagree.
 * It covers the list of correction tables, the stored selection and the correction SpeechServer
 * applies with it.
 */
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Windows.Forms;
using Speach_Input;
using Xunit;

namespace Speach_Input.Tests
{
	public class StartTests : AppTest
	{
		[Fact]
		public void Start_RestoresSettingsAndPanel_ExitWritesSettingsAndStopsServer()
		{
			Directory.CreateDirectory(Program.initialsettingPath);
			// Last_Pos places the panel from the stored fractions. On a 1920×1080 screen, 0.25 and
			// 0.5 give Left 480 and Top 540, with 1 pixel allowed for rounding.
			File.WriteAllText(Ini("iniDet.tsv"), "mRecogMode\tOneWord\nmRec_ONOFF_Pos\tLast_Pos\n");
			File.WriteAllText(Ini("iniWindow.tsv"), "WinPos_ONOFF_X\t0.25\nWinPos_ONOFF_Y\t0.5\n");
			Form1 form1 = Start();
			Form17 form17 = Get<Form17>(form1, "mform17");

			Assert.True(form17.Visible);
			Assert.Equal("一言", Get<System.Windows.Forms.Label>(form17, "label1").Text);
			Assert.InRange(form17.Left - Program.PixelCnt_W / 4, -1, 1);
			Assert.InRange(form17.Top - Program.PixelCnt_H / 2, -1, 1);
			Assert.True(Form1.Gallavio_Voice_Open);

			// Closing the main window writes the settings back and disposes the panel.
			form1.Close();
			Assert.False(Form1.Gallavio_Voice_Open);
			Assert.True(form17.IsDisposed);
			Assert.Contains("mRecogMode\tOneWord", File.ReadAllLines(Ini("iniDet.tsv")));
			Assert.Contains("WinPos_ONOFF_X\t0.25", File.ReadAllLines(Ini("iniWindow.tsv")));
			// Starting a listener on the port throws while the port is still taken, so getting
			// past this line shows that the server let it go.
			new TcpListener(System.Net.IPAddress.Loopback, Form1.WebSocket_Port).Start();
		}

		[Fact]
		public void ReadSettings_PerUserFolderOverridesCommon_FixedSettingsOnlyFromCommon()
		{
			Directory.CreateDirectory(Program.initialsettingPath);
			File.WriteAllText(Ini("iniDet.tsv"), "rec_lang\tja-JP\nFixedSettings\tFalse\nintHyoujiRatio\t80\n");
			Directory.CreateDirectory(Form1.Startup_Folder);
			// The per-user file overrides rec_lang, but its FixedSettings is not taken; only the
			// common file sets that field.
			File.WriteAllText(Path.Combine(Form1.Startup_Folder, "DetailSettings_Params.ini"), "rec_lang\ten-US\nFixedSettings\tTrue\n");
			Form1.ReadSettings();
			Assert.Equal("en-US", Form1.rec_lang);
			Assert.False(Form1.FixedSettings);
			// intHyoujiRatio 80 in the common file scales WindowSize_Ratio2 to 0.8 of
			// WindowSizeRatio.
			Assert.Equal(Program.WindowSizeRatio * 0.8f, Program.WindowSize_Ratio2, 4);
		}

		[Fact]
		public void MainWindow_ListsTables_SelectedTableIsStoredAndCorrects()
		{
			// The sample table ships beside the exe. It is not listed, because the table folder
			// points at the test's folder.
			Assert.True(File.Exists(Path.Combine(Program.ExePath, "CorrectTable", "サンプル.tsv")));
			File.WriteAllText(Path.Combine(Form1.CorrectTablePath, "a.tsv"), "x\tX\t\t\n");
			File.WriteAllText(Path.Combine(Form1.CorrectTablePath, "b.tsv"), "y\tY\t\t\n");
			Directory.CreateDirectory(Program.initialsettingPath);
			// The stored name selects table b at start.
			File.WriteAllText(Ini("iniDet.tsv"), "corr_tableName\tb\n");
			ListBox list = Get<ListBox>(Start(), "listBox");

			Assert.Equal(new object[] { "a", "b" }, list.Items.Cast<object>());
			Assert.Equal("b", list.SelectedItem);
			// Table b maps "y" to "Y", so "xy" becomes "xY". Selecting a updates corr_tableName,
			// and the result becomes "Xy".
			Assert.Equal("xY", SpeechServer.Correct("xy"));
			list.SelectedIndex = 0;
			Assert.Equal("a", Form1.corr_tableName);
			Assert.Equal("Xy", SpeechServer.Correct("xy"));
		}
	}
}
