/*
 * Opens the detail settings and extended command windows from the tray menu. It checks that
 * applying them sets Form1's static fields, refreshes the main window's labels and writes
 * iniDet.tsv. The first test also restarts the program to see an applied setting come back from
 * the file. The second test plays a page over the WebSocket and sends recognised words that the
 * extended settings map to mouse commands, then checks the real cursor position and a click on a
 * form of its own.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Speach_Input;
using WebSocketSharp;
using Xunit;

namespace Speach_Input.Tests
{
	public class SettingsTests : AppTest
	{
		/// <summary>
		/// Single fails if the item opened no window or more than one of type T.
		/// </summary>
		private static T Open<T>(Form17 form17, string item) where T : Form
		{
			ClickTrayItem(form17, item);
			return OpenForms().OfType<T>().Single();
		}

		[Fact]
		public void DetailSettings_ApplySetsWritesRefreshesLabels_AndLastAtNextStart()
		{
			Form1 form1 = Start();
			Form16 form16 = Open<Form16>(Get<Form17>(form1, "mform17"), "Item_Detail_Setting");
			Get<CheckBox>(form16, "checkBox1").Checked = true;
			Get<CheckBox>(form16, "checkBox2").Checked = true;
			Get<CheckBox>(form16, "checkBox5").Checked = true;
			// The combo box's index is the Rec_ONOFF_Pos value.
			Get<ComboBox>(form16, "comboBox2").SelectedIndex = (int)Form1.Rec_ONOFF_Pos.Bottom_Left;
			Click(form16, "button1");

			Assert.True(Form1.Enter_EmulateEnable);
			Assert.True(Form1.sound_notice_RecOnOff);
			Assert.True(Form1.use_SharedMemory_forRecStart);
			Assert.Equal("音声によるEnterキーの操作：許可", Get<Label>(form1, "label13").Text);
			Assert.Equal("共有メモリによる音声認識開始：有効", Get<Label>(form1, "label14").Text);
			Assert.Contains("mRec_ONOFF_Pos\tBottom_Left", File.ReadAllLines(Ini("iniDet.tsv")));

			Get<CheckBox>(form16, "checkBox5").Checked = false;
			Click(form16, "button1");
			// Unticking shared memory while it is on sets this flag for the program to act on,
			// instead of only clearing the setting.
			Assert.True(Form1.changeTo_notUseSharedMemory);
			form16.Close();
			// Closing clears form16_opend, so the tray item can open the window again.
			Assert.False(Form1.form16_opend);

			form1.Close();
			// The flag is cleared in memory only. The restart reads it back from the file, and
			// Bottom_Left puts the panel at Left 0.
			Form1.Enter_EmulateEnable = false;
			Assert.Equal(0, Get<Form17>(Start(), "mform17").Left);
			Assert.True(Form1.Enter_EmulateEnable);
		}

		[Fact]
		public void VoiceMouseCommands_MoveUntilStopOrOff_AndClick()
		{
			Form1 form1 = Start();
			Form19 form19 = Open<Form19>(Get<Form17>(form1, "mform17"), "Item_ExtendCmd");
			Assert.True(Form1.form19_opend);
			// checkBox1 enables the voice mouse commands, and textBoxes[0] holds the word written
			// as MouseCmd_Up.
			Get<CheckBox>(form19, "checkBox1").Checked = true;
			Get<TextBox[]>(form19, "textBoxes")[0].Text = "up";
			Click(form19, "button1");
			Assert.Contains("MouseCmd_Up\tup", File.ReadAllLines(Ini("iniDet.tsv")));
			form19.Close();
			Assert.False(Form1.form19_opend);

			// A bare socket stands in for the page and sets the status itself.
			WebSocket page = new WebSocket("ws://localhost:" + Form1.WebSocket_Port + "/");
			page.Connect();
			page.Send("STATUS\tON_Standard");
			Wait(() => Form1.mrecogStatus == Form1.RecogStatus.ON_Standard);
			Cursor.Position = new Point(400, 600);
			page.Send("RESULT\tup");
			// "up" keeps moving the cursor upward; 40 pixels shows that it moved.
			Wait(() => Cursor.Position.Y < 560);
			page.Send("RESULT\tストップ");
			// After the stop word, two readings 300 ms apart must match, and X must be untouched.
			Pump(200);
			int y = Cursor.Position.Y;
			Pump(300);
			Assert.Equal(y, Cursor.Position.Y);
			Assert.Equal(400, Cursor.Position.X);

			page.Send("RESULT\t右");
			Wait(() => Cursor.Position.X > 440);
			// A status of OFF also ends the motion, setting cmd_mouse_stop.
			page.Send("STATUS\tOFF");
			Wait(() => SpeechServer.cmd_mouse_stop);
			Pump(200);
			int x = Cursor.Position.X;
			Pump(300);
			Assert.Equal(x, Cursor.Position.X);

			bool clicked = false;
			// The button fills a form at the screen's top left, and the cursor is put on its
			// centre before the click word.
			Form target = new Form { StartPosition = FormStartPosition.Manual, Location = new Point(0, 0), ClientSize = new Size(200, 200) };
			Button button = new Button { Dock = DockStyle.Fill };
			button.Click += (s, e) => clicked = true;
			target.Controls.Add(button);
			target.Show();
			Pump(300);
			Cursor.Position = button.PointToScreen(new Point(100, 100));
			page.Send("STATUS\tON_Standard");
			Wait(() => Form1.mrecogStatus == Form1.RecogStatus.ON_Standard);
			page.Send("RESULT\tクリック");
			Wait(() => clicked);
			page.Close();
		}
	}
}
