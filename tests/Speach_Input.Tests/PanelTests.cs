/*
 * Drives the floating panel and its tray menu through private handlers, which AppTest reaches by
 * reflection, and checks the static Form1 settings each action leaves behind. Each test calls
 * Start, takes the panel from Form1's mform17 field, then clicks or calls handlers directly. It
 * asserts on panel geometry, menu text, the messages the dialog closer recorded, and the fields
 * the panel shares with the main window. The last test writes FixedSettings into the common ini
 * before Start to check the reduced menu.
 */
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Speach_Input;
using Xunit;

namespace Speach_Input.Tests
{
	public class PanelTests : AppTest
	{
		[Fact]
		public void Panel_DragStoresPosition_HideKeepsItOpen()
		{
			Form17 form17 = Get<Form17>(Start(), "mform17");

			System.Drawing.Point start = form17.Location;
			// A press at (5,5) and a move to (45,25) with the left button held shift the panel by
			// the difference, (40,20).
			Call(form17, "Form17_MouseDown", form17, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
			Call(form17, "Form17_MouseMove", form17, new MouseEventArgs(MouseButtons.Left, 0, 45, 25, 0));
			Assert.Equal(new System.Drawing.Point(start.X + 40, start.Y + 20), form17.Location);
			// The position is kept as a fraction of the screen size. For example, Left 480 on a
			// screen 1920 pixels wide is stored as 0.25.
			Assert.Equal((float)form17.Left / Program.PixelCnt_W, Form1.WinPos_ONOFF_X);
			Assert.Equal((float)form17.Top / Program.PixelCnt_H, Form1.WinPos_ONOFF_Y);

			// button2 only hides the panel; it stays undisposed.
			Click(form17, "button2");
			Assert.False(form17.Visible);
			Assert.False(form17.IsDisposed);
		}

		[Fact]
		public void TrayMenu_HoldsAllItems_RatioBoxChecksItsRange()
		{
			Form17 form17 = Get<Form17>(Start(), "mform17");
			// The Opening handler is called directly so that the item list is checked in the state
			// it has after opening.
			Call(form17, "McontextMenuStrip_Opening", form17.mcontextMenuStrip, new CancelEventArgs());
			// The ratio item's text carries intMinHyoujiRatio_ONOFF as its lower bound, and the
			// empty texts are separators.
			Assert.Equal(new[] { "音声認識する言語", "音声認識ON/OFF ウィンドウ表示", "音声認識ON/OFF ウィンドウ表示倍率(%):範囲 100～" + Form1.intMinHyoujiRatio_ONOFF, "マイクボタンのみ表示 （音声認識ON/OFF ウィンドウ）", "マイクボタンのサイズ：大", "[Ctrl]+[Windows]を押下で入力", "", "詳細設定", "補正テーブルを開く", "音声コマンド拡張設定", "メインウィンドウ表示", "", "アプリを終了", "", "", "Dummy" },
				form17.mcontextMenuStrip.Items.Cast<ToolStripItem>().Select(i => i.Text));

			ToolStripComboBox box = Get<ToolStripComboBox>(form17, "ToolStripComboBox1");
			// The three inputs are above 100, one below the minimum, and not a number. Losing
			// focus resets each of them to "100".
			foreach (string typed in new[] { "101", (Form1.intMinHyoujiRatio_ONOFF - 1).ToString(), "ab" })
			{
				box.Text = typed;
				Call(form17, "ToolStripComboBox1_LostFocus", box, System.EventArgs.Empty);
				// The pump gives the dialog closer time to record the dialog's message.
				Pump(100);
				Assert.Equal("100", box.Text);
			}
			// Only two messages are recorded, so the non-numeric input is reset without a dialog.
			Assert.Equal(new[] { "設定可能な最大値は100です。", "設定可能な最小値は" + Form1.intMinHyoujiRatio_ONOFF + "です。" }, Messages);

			// Setting Text alone, with no LostFocus, applies the ratio at once.
			box.Text = "90";
			Assert.Equal(90, Form1.intHyoujiRatio_ONOFF);
			// The panel's ratio is WindowSizeRatio scaled by 0.9 but not below 1. For example, 1.5
			// gives 1.35 and 1.0 gives 1. Equality is checked to 3 decimals.
			Assert.Equal(System.Math.Max(1.0f, Program.WindowSizeRatio * 0.9f), Form17.Window_Size_Ratio_form17, 3);
		}

		[Fact]
		public void MicButtonItems_MirrorMainMenu_CtrWinItemMirrorsCheckBox3()
		{
			Form1 form1 = Start();
			Form17 form17 = Get<Form17>(form1, "mform17");
			int width = form17.Width;

			// The main window's menu item is clicked, and the panel's copy of the item must follow
			// it.
			Get<ToolStripMenuItem>(form1, "Item_OnlyMicBtn").PerformClick();
			Assert.True(Get<ToolStripMenuItem>(form17, "Item_OnlyMicBtn").Checked);
			Assert.True(Form1.F17_MicBtn_Only);
			Assert.False(Get<Button>(form17, "button2").Visible);
			// With button2 hidden, the panel is narrower.
			Assert.True(form17.Width < width);

			int button = Get<Button>(form17, "button1").Width;
			ClickTrayItem(form17, "Item_MicBtnSize");
			Assert.True(Get<ToolStripMenuItem>(form1, "Item_MicBtnSize").Checked);
			Assert.True(Form1.MicBtnSize_Big);
			// The big size doubles the mic button's width, allowing 1 pixel for rounding. For
			// example, 40 becomes 79 to 81.
			Assert.InRange(Get<Button>(form17, "button1").Width - button * 2, -1, 1);

			// This tray item ticks checkBox3 in the main window as well as setting the flag.
			ClickTrayItem(form17, "Item_Ctr_Win");
			Assert.True(Get<CheckBox>(form1, "checkBox3").Checked);
			Assert.True(Form1.CtrWin_Input);
		}

		[Fact]
		public void TrayItems_OpenEachWindowOnce_ShowMainWindow_Exit()
		{
			Form1 form1 = Start();
			Form17 form17 = Get<Form17>(form1, "mform17");
			// Each item is clicked twice without closing. The second click is refused with a
			// message and opens no second window.
			foreach (string item in new[] { "Item_Detail_Setting", "Item_correctTable", "Item_ExtendCmd" })
			{
				ClickTrayItem(form17, item);
				ClickTrayItem(form17, item);
				Pump(100);
			}
			// The messages arrive in the same order as the items.
			Assert.Equal(new[] { "「詳細設定」は既に開かれています。", "補正テーブルは既に開かれています。", "既に開かれています。" }, Messages);
			Assert.Single(OpenForms().OfType<Form16>());
			Assert.Single(OpenForms().OfType<Form2>());
			Assert.Single(OpenForms().OfType<Form19>());

			// The main window is put into its hidden state first, so the tray item has something
			// to restore.
			form1.ShowInTaskbar = false;
			form1.Visible = false;
			Form1.MainWindow_Visible = false;
			ClickTrayItem(form17, "Item_MainwindowVisible");
			Assert.True(form1.Visible);
			Assert.True(form1.ShowInTaskbar);

			// Exit disposes the main window and clears the open flag that AppTest.Dispose also
			// resets.
			ClickTrayItem(form17, "Item_AppliExit");
			Assert.True(form1.IsDisposed);
			Assert.False(Form1.Gallavio_Voice_Open);
		}

		[Fact]
		public void FixedSettings_LeaveOnlyTheMicButtonItems()
		{
			// FixedSettings is read from the common folder before Start, and only the two
			// mic-button items are left in the menu.
			System.IO.Directory.CreateDirectory(Program.initialsettingPath);
			System.IO.File.WriteAllText(Ini("iniDet.tsv"), "FixedSettings\tTrue\n");
			Form17 form17 = Get<Form17>(Start(), "mform17");
			Assert.Equal(new[] { "マイクボタンのみ表示 （音声認識ON/OFF ウィンドウ）", "マイクボタンのサイズ：大" },
				form17.mcontextMenuStrip.Items.Cast<ToolStripItem>().Select(i => i.Text));
		}
	}
}
