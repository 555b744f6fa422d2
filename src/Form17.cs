/*
 * Shows a small topmost panel and a tray icon for switching speech recognition on and off,
 * choosing mode and language, and reaching the main window's settings through a context menu. The
 * constructor first takes references to controls owned by Form1. It records each control's
 * designer size once, scales the layout by Window_Size_Ratio_form17, builds the menu, places the
 * window and starts UpdateRecStatus. That loop runs while Form1.Gallavio_Voice_Open is true and
 * reads static Form1 fields about every 200 ms. It mirrors them into icons, tooltips and control
 * visibility, and carries out pending change requests by setting Form1.toRecON or Form1.toRecOFF.
 * Btn_Click and the language handlers request changes through those same static fields. Afterwards
 * they hand focus back to the window that was active before the panel was touched, which the loop
 * records in ActWin_hwnd and BackUpActWin_hwnd.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.Media;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.IO;

namespace Speach_Input
{
	/// <summary>
	/// The form keeps little state of its own: recognition status, language, mode, sizes and stored
	/// positions live in static fields of Form1 and Program. Several handlers and the polling loop
	/// read and write those shared values on the UI thread.
	/// </summary>
	public class Form17 : Form
	{
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Label label1;
		private IContainer components;

		private System.Windows.Forms.ToolTip toolTip1;

		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Button button3;

		/// <summary>
		/// Last foreign window seen in the foreground by the polling loop; Show_ActWindow hands
		/// focus back to it after a click on the panel, tray icon or menu.
		/// </summary>
		private static nint ActWin_hwnd;
		/// <summary>
		/// Previous value of ActWin_hwnd, kept so a handler can fall back to it when ActWin_hwnd
		/// equals the window that was in the foreground at the moment of the click.
		/// </summary>
		private static nint BackUpActWin_hwnd;
		/// <summary>
		/// Foreground window read on the latest loop pass.
		/// </summary>
		private static nint NowWin_hwnd;
		/// <summary>
		/// Foreground window captured when the tray icon is pressed; the loop skips this handle so
		/// it is not recorded as the focus target.
		/// </summary>
		private static nint NotTargetWin_hwnd;
		/// <summary>
		/// Handle of the context menu, stored each time it opens and likewise skipped by the loop.
		/// </summary>
		private static nint NotTargetWin2_hwnd;
		/// <summary>
		/// Foreground window read when a language menu item is released; used only for the fallback
		/// comparison in those two handlers.
		/// </summary>
		private static nint NotTargetWin3_hwnd;
		/// <summary>
		/// Counts loop passes while Form1.websocket_connect_count is non-zero. It climbs to 100001,
		/// then the next pass resets it to 0, and it is also reset on every pass with no
		/// connection.
		/// </summary>
		public static int cnt_forLoopCheck;

		/// <summary>
		/// Flag bits for the Win32 SetWindowPos call; SetTopMost combines several of them into its
		/// uFlags argument.
		/// </summary>
		private enum SWP : int
		{
			NOSIZE = 0x0001,
			NOMOVE = 0x0002,
			NOZORDER = 0x0004,
			NOREDRAW = 0x0008,
			NOACTIVATE = 0x0010,
			FRAMECHANGED = 0x0020,
			SHOWWINDOW = 0x0040,
			HIDEWINDOW = 0x0080,
			NOCOPYBITS = 0x0100,
			NOOWNERZORDER = 0x0200,
			NOSENDCHANGING = 0x0400,
		}
		/// <summary>
		/// Insert-after values for SetWindowPos; HWND_TOPMOST places the window above all
		/// non-topmost windows.
		/// </summary>
		private const int HWND_TOPMOST = -1;
		private const int HWND_NOTOPMOST = -2;

		/// <summary>
		/// GetForegroundWindow returns the window the user is working in; SetForegroundWindow gives
		/// focus back to a stored one.
		/// </summary>
		[DllImport("user32.dll")]
		public static extern nint GetForegroundWindow();
		[DllImport("user32.dll")]
		public static extern nint SetForegroundWindow(nint intPtr);
		/// <summary>
		/// With SWP.NOSIZE in the flags, cx and cy are ignored, which is why SetTopMost passes 0
		/// for both.
		/// </summary>
		[DllImport("user32.dll")]
		private static extern bool SetWindowPos(nint hWnd, int hWndInsertAfter, int x, int y, int cx, int cy, uint flags);
		/// <summary>
		/// Size.Empty is 0×0, which for MinimumSize and MaximumSize means no limit. Handlers assign
		/// it first so they can resize freely, then set the new limits.
		/// </summary>
		private System.Drawing.Size Size0 = System.Drawing.Size.Empty;
		/// <summary>
		/// Client heights of the collapsed (buttons only) and expanded (with combo boxes) layouts,
		/// plus the width shared by both; recomputed by set_window_Layout and the menu resize
		/// handlers.
		/// </summary>
		private static int Cli_Height_S, Cli_Height_B,Cli_Width;
		/// <summary>
		/// Client sizes built from those values; button3_Click switches between their heights.
		/// </summary>
		private System.Drawing.Size Form_CliSize_S;
		private System.Drawing.Size Form_CliSize_B;
		/// <summary>
		/// Recognition status seen on the previous poll. Comparing it with Form1.mrecogStatus
		/// detects the switch into ON or into OFF, so start and stop popups appear only on a
		/// transition.
		/// </summary>
		private static Form1.RecogStatus Before_Status;
		/// <summary>
		/// Controls owned by Form1 and handed in by the constructor; this form reads and writes
		/// them so both windows show the same settings.
		/// </summary>
		private System.Windows.Forms.ComboBox mcomboBox1;
		private System.Windows.Forms.ComboBox mcomboBox4;
		private System.Windows.Forms.Label mlabel13;
		private System.Windows.Forms.Label mlabel14;

		private System.Windows.Forms.ListBox mlistBox2;
		/// <summary>
		/// The main window, restored or closed from the tray menu.
		/// </summary>
		private Form1 mform1;
		private System.Windows.Forms.CheckBox mcheckbox3;
		/// <summary>
		/// Tray icon whose image reflects the state that UpdateRecStatus last applied.
		/// </summary>
		private System.Windows.Forms.NotifyIcon notifyIcon1;
		/// <summary>
		/// Images loaded by load_picture. The loop compares button1.BackgroundImage by reference
		/// against image1, image2 and image3 to decide whether a change is due.
		/// </summary>
		private Image image1;
		private Image image2;
		private Image image3;
		private Image image4;
		private Image image5;
		private Image image6;
		private Image image7;
		private Image image8;
		private Image image9;
		/// <summary>
		/// icon1 is used with no connection and icon2 while recognition is off. icon3 is used while
		/// on, and icon4 while on with the key-press option set and the keys not held.
		/// </summary>
		private Icon icon1;
		private Icon icon2;
		private Icon icon3;
		private Icon icon4;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox comboBox1;
		private System.Windows.Forms.ComboBox comboBox2;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.PictureBox pictureBox3;
		/// <summary>
		/// Players built from Form1's sound paths; the loop calls play_soundOn or play_soundOff on
		/// a new thread each time a sound is due.
		/// </summary>
		private System.Media.SoundPlayer player_on = new System.Media.SoundPlayer(Form1.sound_on);
		private System.Media.SoundPlayer player_off = new System.Media.SoundPlayer(Form1.sound_off);

		/// <summary>
		/// Tray tooltip texts, one per state; the loop compares notifyIcon1.Text with these so the
		/// tooltip is only reassigned when the state differs.
		/// </summary>
		private string tool_tip_message_None = "Gallavio Voice" + Environment.NewLine + "音声認識画面と未接続";
		private string tool_tip_message_RecOFF = "Gallavio Voice" + Environment.NewLine + "音声認識 OFF";
		private string tool_tip_message_RecON_OneWord_Jp = "Gallavio Voice" + Environment.NewLine + "一言モード" + Environment.NewLine + "日本語を認識中";
		private string tool_tip_message_RecON_OneWord_En_US = "Gallavio Voice" + Environment.NewLine + "一言モード" + Environment.NewLine + "英語を認識中";
		private string tool_tip_message_RecON_Standard_Jp = "Gallavio Voice" + Environment.NewLine + "標準モード" + Environment.NewLine + "日本語を認識中";
		private string tool_tip_message_RecON_Standard_En_US = "Gallavio Voice" + Environment.NewLine + "標準モード" + Environment.NewLine + "英語を認識中";
		/// <summary>
		/// Tray menu; which items are added depends on Form1.FixedSettings, as the constructor
		/// shows.
		/// </summary>
		public ContextMenuStrip mcontextMenuStrip = new System.Windows.Forms.ContextMenuStrip();
		private ToolStripMenuItem Item_ONOFF_Window = new System.Windows.Forms.ToolStripMenuItem("音声認識ON/OFF ウィンドウ表示");
		private ToolStripMenuItem Item_OnlyMicBtn = new System.Windows.Forms.ToolStripMenuItem("マイクボタンのみ表示 （音声認識ON/OFF ウィンドウ）");
		private ToolStripMenuItem Item_MicBtnSize = new System.Windows.Forms.ToolStripMenuItem("マイクボタンのサイズ：大");
		private ToolStripMenuItem Item_Ctr_Win = new System.Windows.Forms.ToolStripMenuItem("[Ctrl]+[Windows]を押下で入力");
		private ToolStripMenuItem Item_Detail_Setting = new System.Windows.Forms.ToolStripMenuItem("詳細設定");
		private ToolStripMenuItem Item_RecLang = new System.Windows.Forms.ToolStripMenuItem("音声認識する言語");
		private ToolStripMenuItem Item_Lang_Ja = new System.Windows.Forms.ToolStripMenuItem("日本語");
		private ToolStripMenuItem Item_Lang_EnUs = new System.Windows.Forms.ToolStripMenuItem("英語（US）");
		private ToolStripMenuItem Item_correctTable = new System.Windows.Forms.ToolStripMenuItem("補正テーブルを開く");
		private ToolStripMenuItem Item_ExtendCmd = new System.Windows.Forms.ToolStripMenuItem("音声コマンド拡張設定");
		private ToolStripMenuItem Item_MainwindowVisible = new System.Windows.Forms.ToolStripMenuItem("メインウィンドウ表示");
		private ToolStripMenuItem Item_AppliExit = new System.Windows.Forms.ToolStripMenuItem("アプリを終了");
		/// <summary>
		/// Item_Dummy and the two dummy separators are hidden while the menu opens and made visible
		/// again when it closes or the tray icon is right-pressed.
		/// </summary>
		private ToolStripMenuItem Item_Dummy = new System.Windows.Forms.ToolStripMenuItem("Dummy");
		/// <summary>
		/// Editable ratio box inside Item_ONOFF_Window_bairitu; its handlers accept digits only and
		/// apply a value from Form1.intMinHyoujiRatio_ONOFF to 100.
		/// </summary>
		private ToolStripComboBox ToolStripComboBox1 = new System.Windows.Forms.ToolStripComboBox();
		/// <summary>
		/// The caption shows the allowed range, 100 down to Form1.intMinHyoujiRatio_ONOFF, read
		/// once when this field is initialised.
		/// </summary>
		private ToolStripMenuItem Item_ONOFF_Window_bairitu = new System.Windows.Forms.ToolStripMenuItem("音声認識ON/OFF ウィンドウ表示倍率(%):範囲 100～" + Form1.intMinHyoujiRatio_ONOFF.ToString());
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator_dummy = new System.Windows.Forms.ToolStripSeparator();
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator_dummy2 = new System.Windows.Forms.ToolStripSeparator();
		/// <summary>
		/// Twin items on Form1's menu; the CheckedChanged handlers below keep each pair equal to
		/// this form's items.
		/// </summary>
		private System.Windows.Forms.ToolStripMenuItem Item_mform1MicBtnSize;
		private System.Windows.Forms.ToolStripMenuItem Item_mform1OnlyMicBtn;
		/// <summary>
		/// Square edge of the mic button at the small and big sizes; the big edge is twice the
		/// scaled designer width. Example: designer width 18 at ratio 1.5 gives 27 and 54.
		/// </summary>
		private int s_Btn1_HeightWidth;
		private int B_Btn1_HeightWidth;
		/// <summary>
		/// Left edge of button1 as last placed by a resize handler, used to place button3 after it.
		/// </summary>
		private int Btn1_left;

		/// <summary>
		/// Non-client border (outer minus client size), measured right after InitializeComponent
		/// and kept at least 4 pixels. It is added to client sizes when setting MinimumSize,
		/// MaximumSize and Size, which are outer sizes.
		/// </summary>
		private int Bound_Width;
		private int Bound_Height;

		/// <summary>
		/// Guard for the CheckedChanged handlers; it becomes true only after the constructor has
		/// set every initial check mark.
		/// </summary>
		private bool menuItemCheckChangeEvent_StartOK;

		/// <summary>
		/// Scale applied to every designer size; computed in the constructor from
		/// Program.WindowSizeRatio and Form1.intHyoujiRatio_ONOFF, and replaced when the ratio box
		/// accepts a new value.
		/// </summary>
		public static float Window_Size_Ratio_form17;
		/// <summary>
		/// Public flag; when true, the next VisibleChanged event reruns set_window_Layout and
		/// clears it.
		/// </summary>
		public static bool need_changeBairitu;
		/// <summary>
		/// Armed when the loop first sees recognition switch on and cleared after the next switch
		/// to off, so a stop popup only follows a start this form saw.
		/// </summary>
		private bool RecStopDialog_ShowEnable;

		/// <summary>
		/// Designer geometry and font size of each control, captured once by get_origSize_Pos.
		/// set_window_Layout scales from these stored values rather than from current sizes, so
		/// repeated rescales do not compound.
		/// </summary>
		private static int o_win_width;
		private static int o_win_height;
		private static int o_combobox1_left;
		private static int o_combobox1_top;
		private static int o_combobox1_width;
		private static int o_combobox1_height;
		private static float o_combobox1_FontSize;

		private static int o_combobox2_left;
		private static int o_combobox2_top;
		private static int o_combobox2_width;
		private static int o_combobox2_height;
		private static float o_combobox2_FontSize;

		private static int o_label1_left;
		private static int o_label1_top;
		private static int o_label1_width;
		private static int o_label1_height;
		private static float o_label1_FontSize;

		private static int o_label2_left;
		private static int o_label2_top;
		private static int o_label2_width;
		private static int o_label2_height;
		private static float o_label2_FontSize;

		private static int o_Btn1_left;
		private static int o_Btn1_top;
		private static int o_Btn1_width;
		private static int o_Btn1_Height;
		private static float o_Btn1_FontSize;

		private static int o_Btn2_left;
		private static int o_Btn2_top;
		private static int o_Btn2_width;
		private static int o_Btn2_Height;
		private static float o_Btn2_FontSize;

		private static int o_Btn3_left;
		private static int o_Btn3_top;
		private static int o_Btn3_width;
		private static int o_Btn3_Height;
		private static float o_Btn3_FontSize;

		private static int o_picturebox1_left;
		private static int o_picturebox1_top;
		private static int o_picturebox1_width;
		private static int o_picturebox1_height;
		private static float o_picturebox1_FontSize;

		private static int o_picturebox2_left;
		private static int o_picturebox2_top;
		private static int o_picturebox2_width;
		private static int o_picturebox2_height;
		private static float o_picturebox2_FontSize;

		private static int o_picturebox3_left;
		private static int o_picturebox3_top;
		private static int o_picturebox3_width;
		private static int o_picturebox3_height;
		private static float o_picturebox3_FontSize;

		/// <summary>
		/// Set by the Load event; until then comboBox1 selection changes do not write the settings
		/// files, so the constructor's initial selection is not saved.
		/// </summary>
		private bool form_loadComp;

		/// <summary>
		/// Cursor position inside the form at the left-button press; Form17_MouseMove shifts the
		/// window by the offset from it.
		/// </summary>
		private System.Drawing.Point mousePoint;

		/// <summary>
		/// Receives Form1's controls and menu items so this panel can mirror and drive them. Order
		/// matters: borders are measured before any resize, and designer sizes are captured before
		/// set_window_Layout scales them. Images load before the loop compares them, and the
		/// CheckedChanged handlers are attached only after the initial check marks are set.
		/// </summary>
		public Form17(System.Windows.Forms.ComboBox form1_comboBox1, System.Windows.Forms.ComboBox form1_comboBox4, Form1 form1, System.Windows.Forms.Label frm1_label13, System.Windows.Forms.Label frm1_label14, System.Windows.Forms.CheckBox checkBox3, System.Windows.Forms.ToolStripMenuItem Item_form1MicBtnSize, System.Windows.Forms.ToolStripMenuItem Item_form1OnlyMicBtn, ListBox listBox)
		{
			this.InitializeComponent();

			// Outer minus client size gives the thickness of the SizableToolWindow border and
			// title bar.
			this.Bound_Width = this.Width - this.ClientSize.Width;
			Bound_Height = Height - ClientSize.Height;
			// A floor of 4 pixels applies when the measured border is smaller.
			if (Bound_Height < 4) { Bound_Height = 4; }
			if (Bound_Width < 4) { Bound_Width = 4; }

			// When Form1.FixedSettings is true, only the two mic button items are added to the
			// menu; language, ratio, key option, settings and exit items are left out.
			bool setting_overWrite = Form1.FixedSettings;

			notifyIcon1.MouseUp += new MouseEventHandler(notifyIcon1_MouseUp);
			notifyIcon1.MouseDown += new MouseEventHandler(NotifyIcon1_MouseDown);

			comboBox1.Items.Add("標準モード");
			comboBox1.Items.Add("一言モード");
			comboBox2.Items.Add("日本語");
			comboBox2.Items.Add("英語（US）");
			// Setting SelectedIndex already fires comboBox2_SelectedIndexChanged, which writes
			// Form1.rec_lang and sets Form1.NeedSend_LangInfo.
			if (Form1.rec_lang == "en-US") { comboBox2.SelectedIndex = 1; }
			else { comboBox2.SelectedIndex = 0; }

			this.mcomboBox1 = form1_comboBox1;
			this.mcomboBox4 = form1_comboBox4;
			this.mlistBox2 = listBox;
			this.mlabel13 = frm1_label13;
			this.mlabel14 = frm1_label14;
			this.mcheckbox3 = checkBox3;
			this.mform1 = form1;
			Item_mform1MicBtnSize = Item_form1MicBtnSize;
			Item_mform1OnlyMicBtn = Item_form1OnlyMicBtn;

			// Below 0.9 the global ratio is replaced by a fixed 0.9 and the user percentage is
			// ignored; otherwise, for example, 1.25 × 80 / 100 gives 1.0.
			if (Program.WindowSizeRatio < 0.9)
			{
				Window_Size_Ratio_form17 = 0.9f;
			}
			else
			{
				Window_Size_Ratio_form17 = Program.WindowSizeRatio * Form1.intHyoujiRatio_ONOFF/100;
			}

			// get_origSize_Pos must see the unscaled designer sizes, so it runs before
			// set_window_Layout.
			get_origSize_Pos();
			set_window_Layout();

			// When Form1's comboBox4 is at index 2, the mode and language boxes start hidden and
			// disabled. The loop shows them again while no page is connected or recognition is
			// off, unless mic-only mode is set.
			if (mcomboBox4.SelectedIndex == 2)
			{
				comboBox1.Visible = false;
				comboBox2.Visible = false;
				comboBox1.Enabled = false;
				comboBox2.Enabled = false;
			}

			Before_Status = Form1.RecogStatus.OFF;
			if (Form1.mRec_ONOFF_Size == Form1.Rec_ONOFF_Size.None)
			{
				Before_Status = Form1.RecogStatus.OFF;
			}


			// A load failure sets Form1.frm17_load_fail, which keeps UpdateRecStatus from being
			// started at the end of the constructor.
			load_picture();

			// Setting the index fires comboBox1_SelectedIndexChanged, but form_loadComp is still
			// false here, so nothing is saved.
			if (Form1.mRecogMode == Form1.RecogMode.Standard) { comboBox1.SelectedIndex = 0; label1.Text = "標準"; }
			else { comboBox1.SelectedIndex = 1; label1.Text = "一言"; }

			this.MouseDown += new MouseEventHandler(Form17_MouseDown);
			this.MouseMove += new MouseEventHandler(Form17_MouseMove);
			this.VisibleChanged += new System.EventHandler(this.Form17_VisibleChanged);

			// Language and ratio items are added only when settings are not fixed.
			if (!setting_overWrite)
			{
				//「音声認識する言語」に日本語と英語をセット
				Item_RecLang.DropDownItems.Add(Item_Lang_Ja);
				Item_RecLang.DropDownItems.Add(Item_Lang_EnUs);
				mcontextMenuStrip.Items.Add(Item_RecLang);

				mcontextMenuStrip.Items.Add(Item_ONOFF_Window);

				//音声認識ON/OFF ウィンドウ表示倍率(%)
				mcontextMenuStrip.Items.Add(Item_ONOFF_Window_bairitu);
				Item_ONOFF_Window_bairitu.DropDownItems.AddRange(new ToolStripItem[] { ToolStripComboBox1 });
				// The ratio choices are 100, each multiple of 10 above the minimum, and the
				// minimum itself when it is below 95. Example: minimum 65 gives 100, 90, 80, 70,
				// 65; a minimum of 95 or more hides and disables the whole item.
				ToolStripComboBox1.Items.Add("100");
				if (Form1.intMinHyoujiRatio_ONOFF < 90) { ToolStripComboBox1.Items.Add("90"); }
				if (Form1.intMinHyoujiRatio_ONOFF < 80) { ToolStripComboBox1.Items.Add("80"); }
				if (Form1.intMinHyoujiRatio_ONOFF < 70) { ToolStripComboBox1.Items.Add("70"); }
				if (Form1.intMinHyoujiRatio_ONOFF < 60) { ToolStripComboBox1.Items.Add("60"); }
				if (Form1.intMinHyoujiRatio_ONOFF < 50) { ToolStripComboBox1.Items.Add("50"); }
				if (Form1.intMinHyoujiRatio_ONOFF < 40) { ToolStripComboBox1.Items.Add("40"); }
				if (Form1.intMinHyoujiRatio_ONOFF < 30) { ToolStripComboBox1.Items.Add("30"); }
				if (Form1.intMinHyoujiRatio_ONOFF < 95) { ToolStripComboBox1.Items.Add(Form1.intMinHyoujiRatio_ONOFF.ToString()); }
				if (Form1.intMinHyoujiRatio_ONOFF >= 95)
				{
					Item_ONOFF_Window_bairitu.Enabled = false;
					ToolStripComboBox1.Enabled = false;
					Item_ONOFF_Window_bairitu.Visible = false;
				}
			}

			//マイクボタンのみ表示 （音声認識ON/OFF ウィンドウ）
			mcontextMenuStrip.Items.Add(Item_OnlyMicBtn);
			//マイクボタンのサイズ： 大
			mcontextMenuStrip.Items.Add(Item_MicBtnSize);

			// Items from the key option down to the dummy entry also exist only when settings are
			// not fixed; the MouseUp handlers below are attached whether or not their items were
			// added.
			if (!setting_overWrite)
			{
				mcontextMenuStrip.Items.Add(Item_Ctr_Win);
				mcontextMenuStrip.Items.Add(toolStripSeparator2);

				mcontextMenuStrip.Items.Add(Item_Detail_Setting);
				mcontextMenuStrip.Items.Add(Item_correctTable);
				mcontextMenuStrip.Items.Add(Item_ExtendCmd);
				mcontextMenuStrip.Items.Add(Item_MainwindowVisible);
				mcontextMenuStrip.Items.Add(toolStripSeparator1);
				mcontextMenuStrip.Items.Add(Item_AppliExit);
				mcontextMenuStrip.Items.Add(toolStripSeparator_dummy);
				mcontextMenuStrip.Items.Add(toolStripSeparator_dummy2);
				mcontextMenuStrip.Items.Add(Item_Dummy);
			}
			// These items have no automatic check toggling; the toggle handlers flip Checked
			// themselves in MouseUp.
			Item_Ctr_Win.MouseUp += new MouseEventHandler(Item_Ctr_Win_MouseUp);
			Item_OnlyMicBtn.MouseUp += new MouseEventHandler(Item_OnlyMicBtn_MouseUp);
			Item_Detail_Setting.MouseUp += new MouseEventHandler(Item_Detail_Setting_MouseUp);
			Item_correctTable.MouseUp += new MouseEventHandler(Item_correctTable_MouseUp);
			Item_ExtendCmd.MouseUp += new MouseEventHandler(Item_ExtendCmd_MouseUp);
			Item_AppliExit.MouseUp += new MouseEventHandler(Item_AppliExit_MouseUp);
			Item_MainwindowVisible.MouseUp += new MouseEventHandler(Item_MainwindowVisible_MouseUp);
			Item_ONOFF_Window.MouseUp += new MouseEventHandler(Item_ONOFF_Window_MouseUp);
			Item_MicBtnSize.MouseUp += new MouseEventHandler(Item_MicBtnSize_MouseUp);
			Item_Lang_Ja.MouseUp += new MouseEventHandler(Item_Lang_Ja_MouseUp);
			Item_Lang_EnUs.MouseUp += new MouseEventHandler(Item_Lang_EnUs_MouseUp);

			// ToolStripComboBox1
			ToolStripComboBox1.TextChanged += new System.EventHandler(ToolStripComboBox1_TextChanged);
			ToolStripComboBox1.KeyPress += new KeyPressEventHandler(ToolStripComboBox1_KeyPress);
			ToolStripComboBox1.LostFocus += new System.EventHandler(ToolStripComboBox1_LostFocus);
			ToolStripComboBox1.KeyUp += new KeyEventHandler(ToolStripComboBox1_KeyUp);

			//マイクボタンのサイズ
			if (Form1.MicBtnSize_Big)
			{
				Item_MicBtnSize.Checked = true;
				Item_mform1MicBtnSize.Checked = true;
			}
			else
			{
				Item_MicBtnSize.Checked = false;
				Item_mform1MicBtnSize.Checked = false;
			}

			//マイクボタンのみ表示（音声認識on-offウインドウ）
			if (Form1.F17_MicBtn_Only)
			{
				Item_OnlyMicBtn.Checked = true;
				Item_mform1OnlyMicBtn.Checked = true;
			}
			else
			{
				Item_OnlyMicBtn.Checked = false;
				Item_mform1OnlyMicBtn.Checked = false;
			}

			//[Ctrl]+[Windows]を押下で入力
			if (mcheckbox3.Checked)
			{
				Item_Ctr_Win.Checked = true;
			}
			else
			{
				Item_Ctr_Win.Checked = false;
			}

			//音声認識ON/OFF ウィンドウ表示
			if (this.Visible)
			{
				Item_ONOFF_Window.Checked = true;
			}
			else
			{
				Item_ONOFF_Window.Checked = false;
			}

			// From here on the CheckedChanged handlers may act.
			menuItemCheckChangeEvent_StartOK = true;

			Item_MicBtnSize.CheckedChanged += new System.EventHandler(this.Item_MicBtnSize_CheckedChanged);
			Item_mform1MicBtnSize.CheckedChanged += new System.EventHandler(this.Item_mform1MicBtnSize_CheckedChanged);

			Item_OnlyMicBtn.CheckedChanged += new System.EventHandler(this.Item_OnlyMicBtn_CheckedChanged);
			Item_mform1OnlyMicBtn.CheckedChanged += new System.EventHandler(this.Item_mform1OnlyMicBtn_CheckedChanged);

			mcontextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.McontextMenuStrip_Opening);
			mcontextMenuStrip.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.McontextMenuStrip_Closed);

			// Right-clicking the tray icon opens this menu.
			notifyIcon1.ContextMenuStrip = mcontextMenuStrip;

			// Initial position in screen pixels from Form1.mRec_ONOFF_Pos, with corner offsets
			// scaled by the ratio. Example: 1920×1080 screen, width 180, ratio 1.5, Cli_Height_B
			// 100 gives Lower_Right x = 1920 − 180 − 45 = 1695 and y = 1080 − 100 − 105 = 875.
			int set_x = 0, set_y = 0;
			if (Form1.mRec_ONOFF_Pos == Form1.Rec_ONOFF_Pos.Lower_Right)
			{
				set_x = Program.PixelCnt_W - this.Width - Convert.ToInt32(30.0 * Window_Size_Ratio_form17);
				set_y = Program.PixelCnt_H - Cli_Height_B - Convert.ToInt32(70.0 * Window_Size_Ratio_form17);
			}
			else if (Form1.mRec_ONOFF_Pos == Form1.Rec_ONOFF_Pos.Bottom_Left)
			{
				set_x = 0;
				set_y = Program.PixelCnt_H - Cli_Height_B - Convert.ToInt32(70.0 * Window_Size_Ratio_form17);
			}
			else if (Form1.mRec_ONOFF_Pos == Form1.Rec_ONOFF_Pos.Bottom_Center)
			{
				set_x = Program.PixelCnt_W / 2 - this.Width / 2;
				set_y = Program.PixelCnt_H - Cli_Height_B - Convert.ToInt32(70.0 * Window_Size_Ratio_form17);
			}
			else if (Form1.mRec_ONOFF_Pos == Form1.Rec_ONOFF_Pos.Last_Pos)
			{
				// Last_Pos stores the position as fractions of the screen, with negative values
				// meaning none was stored; 0.5 on a 1920-pixel screen gives x = 960. The result is
				// clamped so at least half the width stays on screen at the left and width/1.3
				// (about 77%) at the right, with the whole height inside the screen.
				if ((Form1.WinPos_ONOFF_X > -1) && (Form1.WinPos_ONOFF_Y > -1))
				{
					set_x = Convert.ToInt32(Form1.WinPos_ONOFF_X * Program.PixelCnt_W);
					set_y = Convert.ToInt32(Form1.WinPos_ONOFF_Y * Program.PixelCnt_H);

					if (set_x <= -1 * this.Width / 2) { set_x = -1 * this.Width / 2; }
					if (set_x >= Convert.ToInt32(Program.PixelCnt_W - this.Width / 1.3)) { set_x = Convert.ToInt32(Program.PixelCnt_W - this.Width / 1.3); }

					if (set_y <= (0)) { set_y = 0; }
					if (set_y >= Program.PixelCnt_H - this.Height) { set_y = Program.PixelCnt_H - this.Height; }
				}
				else
				{
					set_x = Program.PixelCnt_W - this.Width - Convert.ToInt32(30.0 * Window_Size_Ratio_form17);
					set_y = Program.PixelCnt_H - Cli_Height_B - Convert.ToInt32(70.0 * Window_Size_Ratio_form17);
				}
			}
			else
			{
				set_x = Program.PixelCnt_W - this.Width - Convert.ToInt32(30.0 * Window_Size_Ratio_form17);
				set_y = Program.PixelCnt_H - Cli_Height_B - Convert.ToInt32(70.0 * Window_Size_Ratio_form17);
			}
			// Moves the window and makes it topmost without resizing or activating it.
			SetTopMost(Handle, set_x, set_y);

			// UpdateRecStatus is started without awaiting: its first pass runs inside the
			// constructor, and later passes resume on the UI thread after each 200 ms wait.
			if (!Form1.frm17_load_fail)
			{
				this.UpdateRecStatus();
			}


		}
		/// <summary>
		/// A relayout requested through need_changeBairitu is applied on the next show or hide.
		/// </summary>
		private void Form17_VisibleChanged(object sender, System.EventArgs e)
		{
			if (need_changeBairitu)
			{
				need_changeBairitu = false;
				set_window_Layout();
			}
		}
		/// <summary>
		/// Records the designer geometry and font sizes of the window and every control into the
		/// static o_ fields; it must run before anything rescales the controls.
		/// </summary>
		private void get_origSize_Pos()
		{
			o_win_width = this.Width;
			o_win_height = this.Height;

			o_Btn1_left = this.button1.Left;
			o_Btn1_top = this.button1.Top;
			o_Btn1_width = this.button1.Width;
			o_Btn1_Height = this.button1.Height;
			o_Btn1_FontSize = this.button1.Font.Size;

			o_Btn2_left = this.button2.Left;
			o_Btn2_top = this.button2.Top;
			o_Btn2_width = this.button2.Width;
			o_Btn2_Height = this.button2.Height;
			o_Btn2_FontSize = this.button2.Font.Size;

			o_Btn3_left = this.button3.Left;
			o_Btn3_top = this.button3.Top;
			o_Btn3_width = this.button3.Width;
			o_Btn3_Height = this.button3.Height;
			o_Btn3_FontSize = this.button3.Font.Size;

			o_label1_left = this.label1.Left;
			o_label1_top = this.label1.Top;
			o_label1_width = this.label1.Width;
			o_label1_height = this.label1.Top;
			o_label1_FontSize = this.label1.Font.Size;

			o_label2_left = this.label2.Left;
			o_label2_top = this.label2.Top;
			o_label2_width = this.label2.Width;
			o_label2_height = this.label2.Top;
			o_label2_FontSize = this.label2.Font.Size;

			o_combobox1_left = this.comboBox1.Left;
			o_combobox1_top = this.comboBox1.Top;
			o_combobox1_width = this.comboBox1.Width;
			o_combobox1_height = this.comboBox1.Height;
			o_combobox1_FontSize = this.comboBox1.Font.Size;

			o_combobox2_left = this.comboBox2.Left;
			o_combobox2_top = this.comboBox2.Top;
			o_combobox2_width = this.comboBox2.Width;
			o_combobox2_height = this.comboBox2.Height;
			o_combobox2_FontSize = this.comboBox2.Font.Size;

			o_picturebox1_left = this.pictureBox1.Left;
			o_picturebox1_top = this.pictureBox1.Top;
			o_picturebox1_width = this.pictureBox1.Width;
			o_picturebox1_height = this.pictureBox1.Height;
			o_picturebox1_FontSize = this.pictureBox1.Font.Size;

			o_picturebox2_left = this.pictureBox2.Left;
			o_picturebox2_top = this.pictureBox2.Top;
			o_picturebox2_width = this.pictureBox2.Width;
			o_picturebox2_height = this.pictureBox2.Height;
			o_picturebox2_FontSize = this.pictureBox2.Font.Size;

			o_picturebox3_left = this.pictureBox3.Left;
			o_picturebox3_top = this.pictureBox3.Top;
			o_picturebox3_width = this.pictureBox3.Width;
			o_picturebox3_height = this.pictureBox3.Height;
			o_picturebox3_FontSize = this.pictureBox3.Font.Size;
		}

		/// <summary>
		/// Rebuilds the layout from the stored designer values and the current ratio. Sizes and
		/// fonts are scaled first, then controls are chained left to right from label1 with gaps of
		/// 4 × ratio. Next the small and big client heights are derived. Finally the client size
		/// and the outer size limits are set according to mic-only mode and Form1.mRec_ONOFF_Size.
		/// </summary>
		private void set_window_Layout()
		{
			// Program.Off_H and Off_W are added after scaling and are not scaled themselves.
			this.Height = Convert.ToInt32(o_win_height * Window_Size_Ratio_form17) + Program.Off_H;
			this.Width = Convert.ToInt32(o_win_width * Window_Size_Ratio_form17) + Program.Off_W;

			this.label1.Top = Convert.ToInt32(o_label1_top * Window_Size_Ratio_form17);
			this.label1.Height = Convert.ToInt32(o_label1_height * Window_Size_Ratio_form17);
			this.label1.Width = Convert.ToInt32(o_label1_width * Window_Size_Ratio_form17);
			// Fonts use pixel units and charset 128 (Shift-JIS), so the scaled size follows the
			// ratio directly.
			this.label1.Font = new System.Drawing.Font("Meiryo UI", o_label1_FontSize * Window_Size_Ratio_form17, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));

			this.label2.Height = Convert.ToInt32(o_label2_height * Window_Size_Ratio_form17);
			this.label2.Width = Convert.ToInt32(o_label2_width * Window_Size_Ratio_form17);
			this.label2.Font = new System.Drawing.Font("Meiryo UI", o_label2_FontSize * Window_Size_Ratio_form17, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));

			this.comboBox1.Height = Convert.ToInt32(o_combobox1_height * Window_Size_Ratio_form17);
			this.comboBox1.Width = Convert.ToInt32(o_combobox1_width * Window_Size_Ratio_form17);
			this.comboBox1.Font = new System.Drawing.Font("Meiryo UI", o_combobox1_FontSize * Window_Size_Ratio_form17, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));

			this.comboBox2.Top = Convert.ToInt32(o_combobox2_top * Window_Size_Ratio_form17);
			this.comboBox2.Height = Convert.ToInt32(o_combobox2_height * Window_Size_Ratio_form17);
			this.comboBox2.Width = Convert.ToInt32(o_combobox2_width * Window_Size_Ratio_form17);
			this.comboBox2.Font = new System.Drawing.Font("Meiryo UI", o_combobox2_FontSize * Window_Size_Ratio_form17, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));

			this.button1.Top = Convert.ToInt32(o_Btn1_top * Window_Size_Ratio_form17);
			// The mic button is square; both edges are kept so F17_Layout_ReSize can swap sizes
			// without recomputing them.
			s_Btn1_HeightWidth = Convert.ToInt32(o_Btn1_width * Window_Size_Ratio_form17);
			B_Btn1_HeightWidth = Convert.ToInt32(o_Btn1_width * Window_Size_Ratio_form17 * 2);
			if (!Form1.MicBtnSize_Big)
			{
				this.button1.Height = s_Btn1_HeightWidth;
				this.button1.Width = s_Btn1_HeightWidth;
			}
			else
			{
				this.button1.Height = B_Btn1_HeightWidth;
				this.button1.Width = B_Btn1_HeightWidth;
			}

			this.button1.Font = new System.Drawing.Font("Meiryo UI", o_Btn1_FontSize * Window_Size_Ratio_form17, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));

			this.button2.Top = Convert.ToInt32(o_Btn2_top * Window_Size_Ratio_form17);
			this.button2.Height = Convert.ToInt32(o_Btn2_Height * Window_Size_Ratio_form17);
			this.button2.Width = Convert.ToInt32(o_Btn2_width * Window_Size_Ratio_form17);
			this.button2.Font = new System.Drawing.Font("Meiryo UI", o_Btn2_FontSize * Window_Size_Ratio_form17, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));

			this.button3.Top = Convert.ToInt32(o_Btn3_top * Window_Size_Ratio_form17);
			this.button3.Height = Convert.ToInt32(o_Btn3_Height * Window_Size_Ratio_form17);
			this.button3.Width = Convert.ToInt32(o_Btn3_width * Window_Size_Ratio_form17);
			this.button3.Font = new System.Drawing.Font("Meiryo UI", o_Btn3_FontSize * Window_Size_Ratio_form17, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));

			this.pictureBox1.Height = Convert.ToInt32(o_picturebox1_height * Window_Size_Ratio_form17);
			this.pictureBox1.Width = Convert.ToInt32(o_picturebox1_width * Window_Size_Ratio_form17);
			this.pictureBox1.Font = new System.Drawing.Font("Meiryo UI", o_picturebox1_FontSize * Window_Size_Ratio_form17, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));

			this.pictureBox2.Height = Convert.ToInt32(o_picturebox2_height * Window_Size_Ratio_form17);
			this.pictureBox2.Width = Convert.ToInt32(o_picturebox2_width * Window_Size_Ratio_form17);
			this.pictureBox2.Font = new System.Drawing.Font("Meiryo UI", o_picturebox2_FontSize * Window_Size_Ratio_form17, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));

			this.pictureBox3.Height = Convert.ToInt32(o_picturebox3_height * Window_Size_Ratio_form17);
			this.pictureBox3.Width = Convert.ToInt32(o_picturebox3_width * Window_Size_Ratio_form17);
			this.pictureBox3.Font = new System.Drawing.Font("Meiryo UI", o_picturebox3_FontSize * Window_Size_Ratio_form17, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));

			// Horizontal chain: label1 at 20 × ratio, then button1, button3 and button2, each 4 ×
			// ratio after the previous one. Example at ratio 1.0 with label1 ending at 49 and
			// 18-pixel buttons: button1 at 53, button3 at 75, button2 at 97.
			this.label1.Left = Convert.ToInt32(Window_Size_Ratio_form17 * 20.0f);
			this.label2.Left = this.label1.Left;
			this.button1.Left = this.label1.Right + Convert.ToInt32(Window_Size_Ratio_form17 * 4.0f);
			this.button3.Left = this.button1.Right + Convert.ToInt32(Window_Size_Ratio_form17 * 4.0f);
			this.button2.Left = this.button3.Right + Convert.ToInt32(Window_Size_Ratio_form17 * 4.0f);
			this.comboBox1.Top = this.button1.Bottom + Convert.ToInt32(Window_Size_Ratio_form17 * 4.0f);
			this.comboBox2.Top = this.comboBox1.Bottom;
			// The sum equals button2.Right when button3 and button2 are equally wide and the mic
			// button is small, so the combo boxes end under button2's right edge; a big mic button
			// does not move them.
			this.comboBox1.Left = this.label1.Right + s_Btn1_HeightWidth + Convert.ToInt32(Window_Size_Ratio_form17 * 4.0f) * 3 + this.button2.Width * 2 - this.comboBox1.Width;
			this.comboBox2.Left = this.comboBox1.Left;
			// The small pictures sit just left of each combo box and are centred vertically on it;
			// pictureBox1 is placed halfway between them.
			this.pictureBox2.Left = this.comboBox2.Left - this.pictureBox2.Width - Convert.ToInt32(Window_Size_Ratio_form17 * 1.0f);
			this.pictureBox3.Left = this.comboBox1.Left - this.pictureBox3.Width - Convert.ToInt32(Window_Size_Ratio_form17 * 2.0f);
			this.pictureBox2.Top = (this.comboBox2.Top + this.comboBox2.Bottom) / 2 - this.pictureBox2.Height / 2;
			this.pictureBox3.Top = (this.comboBox1.Top + this.comboBox1.Bottom) / 2 - this.pictureBox3.Height / 2;
			this.pictureBox1.Top = (this.pictureBox2.Top + this.pictureBox3.Top) / 2;

			// The small height ends 2 × ratio below the mic button and the big height 6 × ratio
			// below comboBox2; button3 compares ClientSize.Height with Cli_Height_B to tell which
			// state it is in.
			Cli_Height_S = Convert.ToInt32(this.button1.Top + this.button1.Height + Window_Size_Ratio_form17 * 2.0f);
			Cli_Height_B = Convert.ToInt32(this.comboBox2.Bottom + Window_Size_Ratio_form17 * 6.0f);

			this.pictureBox1.Left = this.label2.Right + Convert.ToInt32(Window_Size_Ratio_form17 * 4.0f);
			this.label2.Top = pictureBox1.Top + pictureBox1.Height / 2 - label2.Height / 2;

			if (Form1.F17_MicBtn_Only)///////////////////////////////////////////////////////////////////　マイクボタンのみ表示の場合　の処理
			{
				this.button2.Visible = false;
				this.button3.Visible = false;
				this.label1.Visible = false;
				this.label2.Visible = false;
				this.comboBox1.Visible = false;
				this.comboBox2.Visible = false;
				this.pictureBox1.Visible = false;
				this.pictureBox2.Visible = false;
				this.pictureBox3.Visible = false;

				this.button2.Enabled = false;
				this.button3.Enabled = false;
				this.comboBox1.Enabled = false;
				this.comboBox2.Enabled = false;

				// In mic-only mode the button moves to label1's place, the width shrinks to the
				// button plus a 6 × ratio margin, and the panel starts at the small height.
				this.button1.Left = label1.Left;
				Cli_Width = Convert.ToInt32(this.button1.Right + Window_Size_Ratio_form17 * 6.0f);
				Form_CliSize_S = new System.Drawing.Size(Cli_Width, Cli_Height_S);
				Form_CliSize_B = new System.Drawing.Size(Cli_Width, Cli_Height_B);
				ClientSize = new System.Drawing.Size(Cli_Width, Cli_Height_S);
			}

			else /////////////////////////////////////////////////////////////////////////　以下、マイクボタンのみ表示しない場合　の処理
			{
				// Full mode starts with pictureBox1 and label2 hidden; the loop shows them while
				// recognition is on.
				Cli_Width = Convert.ToInt32(this.button2.Right + Window_Size_Ratio_form17 * 6.0f);
				Form_CliSize_S = new System.Drawing.Size(Cli_Width, Cli_Height_S);
				Form_CliSize_B = new System.Drawing.Size(Cli_Width, Cli_Height_B);
				this.pictureBox1.Visible = false;
				this.label2.Visible = false;

				// Last_Size multiplies stored screen fractions by the screen size; non-positive
				// fractions, like any other size setting, fall back to the big layout.
				if (Form1.mRec_ONOFF_Size == Form1.Rec_ONOFF_Size.Big)
				{
					ClientSize = Form_CliSize_B;
				}
				else if (Form1.mRec_ONOFF_Size == Form1.Rec_ONOFF_Size.Small)
				{
					ClientSize = Form_CliSize_S;
				}
				else if (Form1.mRec_ONOFF_Size == Form1.Rec_ONOFF_Size.Last_Size)
				{
					if ((Form1.WinSize_ONOFF_X > 0) && (Form1.WinSize_ONOFF_Y > 0))
					{
						ClientSize = new System.Drawing.Size(Convert.ToInt32(Form1.WinSize_ONOFF_X * Program.PixelCnt_W), Convert.ToInt32(Form1.WinSize_ONOFF_Y * Program.PixelCnt_H));
					}
					else
					{
						ClientSize = Form_CliSize_B;
					}
				}
				else
				{
					ClientSize = Form_CliSize_B;
				}
			}
			// The minimum client size keeps the mic button fully visible and is stored in Form1
			// for Item_ONOFF_Window_MouseUp; Bound sizes convert it to the outer size MinimumSize
			// expects.
			Form1.mform17_MinWidth = Convert.ToInt32(this.button1.Right + Window_Size_Ratio_form17 * 6.0f);
			Form1.mform17_MinHeight = Convert.ToInt32(this.button1.Bottom + Window_Size_Ratio_form17 * 2.0f);

			this.MinimumSize = new System.Drawing.Size(Form1.mform17_MinWidth + Bound_Width, Form1.mform17_MinHeight + Bound_Height);

			// In mic-only mode MaximumSize is taken from the current Size before Size is set. In
			// full mode both the limit and the size are the big layout, so the panel can shrink to
			// the button but not grow past the expanded layout.
			if (Form1.F17_MicBtn_Only)
			{
				this.MaximumSize = Size;
				Size = new System.Drawing.Size(Cli_Width + Bound_Width, Cli_Height_S + Bound_Height);
			}
			else
			{
				this.MaximumSize = new System.Drawing.Size(Cli_Width + Bound_Width, Cli_Height_B + Bound_Height);
				Size = new System.Drawing.Size(Cli_Width + Bound_Width, Cli_Height_B + Bound_Height);
			}
		}
		/// <summary>
		/// Return turns into a click on the ratio box.
		/// </summary>
		private void ToolStripComboBox1_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				ToolStripComboBox1.PerformClick();
			}
		}
		/// <summary>
		/// On leaving the box, a number above 100 or below the minimum shows a message and restores
		/// the stored ratio, and text that does not parse is restored silently. A valid value was
		/// already applied by TextChanged.
		/// </summary>
		private void ToolStripComboBox1_LostFocus(object sender, System.EventArgs e)
		{
			String tmp_text = this.ToolStripComboBox1.Text;
			int input_w;
			try
			{
				input_w = int.Parse(tmp_text);
				if (input_w > 100)
				{
					Form7 aM_form7 = new Form7("設定可能な最大値は100です。", 300, 90);
					aM_form7.ShowDialog();
					this.ToolStripComboBox1.Text = Form1.intHyoujiRatio_ONOFF.ToString();
				}
				else if (input_w < Form1.intMinHyoujiRatio_ONOFF)
				{
					Form7 aM_form7 = new Form7("設定可能な最小値は" + Form1.intMinHyoujiRatio_ONOFF.ToString() + "です。", 300, 90);
					aM_form7.ShowDialog();
					this.ToolStripComboBox1.Text = Form1.intHyoujiRatio_ONOFF.ToString();
				}
			}
			catch
			{
				this.ToolStripComboBox1.Text = Form1.intHyoujiRatio_ONOFF.ToString();
			}
		}
		/// <summary>
		/// Only digits, backspace (8) and Ctrl+V (22) reach the box; any other character is marked
		/// handled and dropped.
		/// </summary>
		private void ToolStripComboBox1_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar < '0' || e.KeyChar > '9')
			{
				if (e.KeyChar != 8 && e.KeyChar != 22) { e.Handled = true; }
			}
		}
		/// <summary>
		/// Applies the ratio while typing, but waits while the text could still grow: one
		/// character, or "10", which could become 100. Four or more characters cannot be valid and
		/// are reset. Example: typing 8 then 0 applies 80 at the second key if the minimum allows
		/// it.
		/// </summary>
		private void ToolStripComboBox1_TextChanged(object sender, EventArgs e)
		{
			String tmp_text = this.ToolStripComboBox1.Text;
			if (tmp_text == null) { return; }
			if (tmp_text.Length <= 1) { return; }
			if (tmp_text == "10") { return; }
			if (tmp_text.Length >= 4)
			{
				ToolStripComboBox1.PerformClick();
				this.ToolStripComboBox1.Text = Form1.intHyoujiRatio_ONOFF.ToString();
				return;
			}

			int input_f17_ratio;
			try
			{
				input_f17_ratio = int.Parse(tmp_text);
				if (input_f17_ratio > 100) { return; }
				if (input_f17_ratio < Form1.intMinHyoujiRatio_ONOFF) { return; }
				// The form ratio is the global ratio times the percentage, floored at 1.0; when
				// the global ratio is at most 1.0 the ratio is forced to 1.0 and the percentage to
				// 100. Example: global 1.5 with 80 gives 1.2; global 1.2 with 70 gives 0.84,
				// raised to 1.0.
				if (Program.WindowSizeRatio * input_f17_ratio / 100.0f < 1.0f) { Window_Size_Ratio_form17 = 1.0f; }
				else { Window_Size_Ratio_form17 = Program.WindowSizeRatio * input_f17_ratio / 100.0f; }
				if (Program.WindowSizeRatio <= 1.0f) { Window_Size_Ratio_form17 = 1.0f; input_f17_ratio = 100; }
				// Nothing is relaid out when the value equals the stored percentage.
				if (input_f17_ratio == Form1.intHyoujiRatio_ONOFF) { return; }
				Form1.intHyoujiRatio_ONOFF = input_f17_ratio;
				// The flag stays set while the form is hidden, relaid out and shown again, and is
				// cleared afterwards or in the catch on an exception.
				Form1.not_outputSettings_form17Unvisible = true;
				this.Visible = false;
				set_window_Layout();
				this.Visible = true;
				Form1.not_outputSettings_form17Unvisible = false;
			}
			catch { Form1.not_outputSettings_form17Unvisible = false; }
			// Every path that reaches here shows the stored ratio, which also undoes an entry that
			// was rejected.
			this.ToolStripComboBox1.Text = Form1.intHyoujiRatio_ONOFF.ToString();
		}
		/// <summary>
		/// Dummy entries become visible once the menu closes; McontextMenuStrip_Opening hides them
		/// again.
		/// </summary>
		private void McontextMenuStrip_Closed(object sender, ToolStripDropDownClosedEventArgs e)
		{
			Item_Dummy.Visible = true;
			toolStripSeparator_dummy.Visible = true;
			toolStripSeparator_dummy2.Visible = true;
		}
		/// <summary>
		/// Restores and raises the main window; setting TopMost on and then off brings it to the
		/// front without keeping it on top.
		/// </summary>
		private void Item_MainwindowVisible_MouseUp(object sender, MouseEventArgs e)
		{
			mform1.Visible = true;
			mform1.WindowState = System.Windows.Forms.FormWindowState.Normal;
			mform1.ShowInTaskbar = true;
			mform1.TopMost = true;
			mform1.TopMost = false;
			Form1.MainWindow_Visible = true;
		}
		/// <summary>
		/// Closes the main window; this form's own Closing handler cancels its own close while
		/// Form1.Gallavio_Voice_Open is true.
		/// </summary>
		private void Item_AppliExit_MouseUp(object sender, MouseEventArgs e)
		{
			mform1.Close();
		}
		/// <summary>
		/// Opens the extended command window unless Form1.form19_opend reports it is already open,
		/// in which case a notice is shown.
		/// </summary>
		private void Item_ExtendCmd_MouseUp(object sender, MouseEventArgs e)
		{
			if (!(Form1.form19_opend))
			{
				Form19 aM_form19 = new Form19();
				aM_form19.Show();
			}
			else
			{
				Form7 aM_form7 = new Form7("既に開かれています。", 230, 55);
				aM_form7.ShowDialog();
			}
		}
		/// <summary>
		/// A failure while creating or showing the correction table window is reported in a message
		/// instead of propagating.
		/// </summary>
		private void Item_correctTable_MouseUp(object sender, MouseEventArgs e)
		{
			if (Form1.form2_visible)
			{
				Form7 aM_form7 = new Form7("補正テーブルは既に開かれています。", 330, 105);
				aM_form7.ShowDialog();
			}
			else
			{
				try
				{
					Form2 aM_form2 = new Form2(mlistBox2, Form1.corr_tableName);
					aM_form2.Show();
				}
				catch
				{
					Form7 aM_form7 = new Form7("補正テーブルを開けません。", 270, 75);
					aM_form7.ShowDialog();
					return;
				}
			}
		}
		/// <summary>
		/// Flipping Checked fires Item_OnlyMicBtn_CheckedChanged, which performs the layout change.
		/// </summary>
		private void Item_OnlyMicBtn_MouseUp(object sender, MouseEventArgs e)
		{
			ToolStripMenuItem aM_Item = (ToolStripMenuItem)sender;
			if (aM_Item.Checked == false)
			{
				aM_Item.Checked = true;
			}
			else
			{
				aM_Item.Checked = false;
			}
		}
		/// <summary>
		/// Keeps Form1's checkbox in step with this menu item.
		/// </summary>
		private void Item_Ctr_Win_MouseUp(object sender, MouseEventArgs e)
		{
			ToolStripMenuItem aM_Item = (ToolStripMenuItem)sender;

			if (aM_Item.Checked == false)
			{
				aM_Item.Checked = true;
				mcheckbox3.Checked = true;
			}
			else
			{
				aM_Item.Checked = false;
				mcheckbox3.Checked = false;
			}
		}
		/// <summary>
		/// This handler sets Form1.form16_opend itself before opening the settings window, so a
		/// second click shows a notice instead of a second window.
		/// </summary>
		private void Item_Detail_Setting_MouseUp(object sender, MouseEventArgs e)
		{
			if (!(Form1.form16_opend))
			{
				Form1.form16_opend = true;
				Form16 aM_form16 = new Form16(mlabel13, mlabel14);
				aM_form16.Show();
			}
			else
			{
				Form7 aM_form7 = new Form7("「詳細設定」は既に開かれています。", 320, 100);
				aM_form7.ShowDialog();
			}
		}
		/// <summary>
		/// Shows or hides the panel, then raises the client size to at least Form1.mform17_MinWidth
		/// by Form1.mform17_MinHeight.
		/// </summary>
		private void Item_ONOFF_Window_MouseUp(object sender, MouseEventArgs e)
		{
			ToolStripMenuItem aM_Item = (ToolStripMenuItem)sender;
			if (aM_Item.Checked == false)
			{
				aM_Item.Checked = true;
				this.Visible = true;
			}
			else
			{
				aM_Item.Checked = false;
				this.Visible = false;
			}
			if (this.ClientSize.Width < Form1.mform17_MinWidth)
			{
				this.ClientSize = new System.Drawing.Size(Form1.mform17_MinWidth, this.ClientSize.Height);
			}
			if (this.ClientSize.Height < Form1.mform17_MinHeight)
			{
				this.ClientSize = new System.Drawing.Size(this.ClientSize.Width, Form1.mform17_MinHeight);
			}
		}
		/// <summary>
		/// The language items use Indeterminate as their selected mark; an already marked item only
		/// returns focus. Changing comboBox2 fires its handler, which updates Form1.rec_lang.
		/// </summary>
		private void Item_Lang_EnUs_MouseUp(object sender, MouseEventArgs e)
		{
			// When the recorded target equals the current foreground window, the previous target
			// is used instead.
			NotTargetWin3_hwnd = GetForegroundWindow();
			if (ActWin_hwnd == NotTargetWin3_hwnd) { ActWin_hwnd = BackUpActWin_hwnd; }

			ToolStripMenuItem aM_Item = (ToolStripMenuItem)sender;
			if (aM_Item.Checked == false)
			{
				aM_Item.CheckState = CheckState.Indeterminate;
				if (comboBox2.SelectedIndex != 1)
				{
					comboBox2.SelectedIndex = 1;
				}
			}
			Show_ActWindow();
		}
		/// <summary>
		/// Same steps as Item_Lang_EnUs_MouseUp, selecting index 0.
		/// </summary>
		private void Item_Lang_Ja_MouseUp(object sender, MouseEventArgs e)
		{
			NotTargetWin3_hwnd = GetForegroundWindow();
			if (ActWin_hwnd == NotTargetWin3_hwnd) { ActWin_hwnd = BackUpActWin_hwnd; }

			ToolStripMenuItem aM_Item = (ToolStripMenuItem)sender;
			if (aM_Item.Checked == false)
			{
				aM_Item.CheckState = CheckState.Indeterminate;
				if (comboBox2.SelectedIndex != 0)
				{
					comboBox2.SelectedIndex = 0;
				}
			}
			Show_ActWindow();
		}
		/// <summary>
		/// Flipping Checked fires Item_MicBtnSize_CheckedChanged, which resizes the button.
		/// </summary>
		private void Item_MicBtnSize_MouseUp(object sender, MouseEventArgs e)
		{
			ToolStripMenuItem aM_Item = (ToolStripMenuItem)sender;
			if (aM_Item.Checked == false) { aM_Item.Checked = true; }
			else { aM_Item.Checked = false; }
		}
		/// <summary>
		/// On a right press the current foreground window is stored as excluded from tracking, and
		/// the focus target falls back if needed. The dummy entries are made visible before the
		/// menu opens.
		/// </summary>
		private void NotifyIcon1_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				NotTargetWin_hwnd = GetForegroundWindow();
				if (ActWin_hwnd == NotTargetWin_hwnd) { ActWin_hwnd = BackUpActWin_hwnd; }

				this.Item_Dummy.Visible = true;
				this.toolStripSeparator_dummy.Visible = true;
				this.toolStripSeparator_dummy2.Visible = true;
			}
		}
		/// <summary>
		/// Copies Form1's item state into this menu's item; assigning only when they differ keeps
		/// the two handlers from bouncing between each other.
		/// </summary>
		private void Item_mform1OnlyMicBtn_CheckedChanged(object sender, System.EventArgs e)
		{
			if (menuItemCheckChangeEvent_StartOK == true)
			{
				ToolStripMenuItem aM_item = (ToolStripMenuItem)sender;
				if (aM_item.Checked == true)
				{
					if (!Item_OnlyMicBtn.Checked) { Item_OnlyMicBtn.Checked = true; }
				}
				else
				{
					if (Item_OnlyMicBtn.Checked) { Item_OnlyMicBtn.Checked = false; }
				}
			}
		}
		/// <summary>
		/// Syncs Form1's twin item, then relays out for mic-only or full mode. Size limits are
		/// cleared first so the client size can change freely. They are then rebuilt from button1,
		/// and the new outer size becomes the maximum.
		/// </summary>
		private void Item_OnlyMicBtn_CheckedChanged(object sender, System.EventArgs e)
		{
			if (menuItemCheckChangeEvent_StartOK == true)
			{
				ToolStripMenuItem aM_item = (ToolStripMenuItem)sender;
				if (aM_item.Checked == true)
				{
					if (!Item_mform1OnlyMicBtn.Checked) { Item_mform1OnlyMicBtn.Checked = true; }
				}
				else
				{
					if (Item_mform1OnlyMicBtn.Checked) { Item_mform1OnlyMicBtn.Checked = false; }
				}
				this.MinimumSize = Size0;
				this.MaximumSize = Size0;
				if (aM_item.Checked == true)
				{
					Form1.F17_MicBtn_Only = true;
					this.button2.Visible = false;
					this.button3.Visible = false;
					this.label1.Visible = false;
					this.label2.Visible = false;
					this.comboBox1.Visible = false;
					this.comboBox2.Visible = false;
					this.pictureBox1.Visible = false;
					this.pictureBox2.Visible = false;
					this.pictureBox3.Visible = false;

					this.button2.Enabled = false;
					this.button3.Enabled = false;
					this.comboBox1.Enabled = false;
					this.comboBox2.Enabled = false;

					// The width becomes the button plus a 6 × ratio margin and the height drops to
					// the small variant.
					this.button1.Left = label1.Left;
					Btn1_left = this.label1.Left;
					Cli_Width = Convert.ToInt32(Btn1_left + this.button1.Width + Window_Size_Ratio_form17 * 6.0f);
					Form_CliSize_S = new System.Drawing.Size(Cli_Width, Cli_Height_S);
					Form_CliSize_B = new System.Drawing.Size(Cli_Width, Cli_Height_B);
					ClientSize = new System.Drawing.Size(Cli_Width, Cli_Height_S);
				}
				else
				{
					Form1.F17_MicBtn_Only = false;
					this.button2.Visible = true;
					this.button3.Visible = true;
					this.label1.Visible = true;
					this.label2.Visible = true;
					this.comboBox1.Visible = true;
					this.comboBox2.Visible = true;
					this.pictureBox1.Visible = true;
					this.pictureBox2.Visible = true;
					this.pictureBox3.Visible = true;

					this.button2.Enabled = true;
					this.button3.Enabled = true;
					this.comboBox1.Enabled = true;
					this.comboBox2.Enabled = true;

					// Full mode rebuilds the button chain and opens at the big height.
					this.button1.Left = this.label1.Right + Convert.ToInt32(Window_Size_Ratio_form17 * 4.0f);
					this.button3.Left = this.button1.Right + Convert.ToInt32(Window_Size_Ratio_form17 * 4.0f);
					this.button2.Left = this.button3.Right + Convert.ToInt32(Window_Size_Ratio_form17 * 4.0f);
					Cli_Width = Convert.ToInt32(this.button2.Right + Window_Size_Ratio_form17 * 6.0f);
					Form_CliSize_S = new System.Drawing.Size(Cli_Width, Cli_Height_S);
					Form_CliSize_B = new System.Drawing.Size(Cli_Width, Cli_Height_B);
					ClientSize = new System.Drawing.Size(Cli_Width, Cli_Height_B);
				}
				Form1.mform17_MinWidth = Convert.ToInt32(this.button1.Right + Window_Size_Ratio_form17 * 6.0f);
				Form1.mform17_MinHeight = Convert.ToInt32(this.button1.Bottom + Window_Size_Ratio_form17 * 2.0f);
				this.MinimumSize = new System.Drawing.Size(Form1.mform17_MinWidth + Bound_Width, Form1.mform17_MinHeight + Bound_Height);
				this.MaximumSize = Size;
			}
		}
		/// <summary>
		/// Copies Form1's item state into this menu's item, with the same guard against bouncing as
		/// the mic-only pair.
		/// </summary>
		private void Item_mform1MicBtnSize_CheckedChanged(object sender, System.EventArgs e)
		{
			if (menuItemCheckChangeEvent_StartOK == true)
			{
				ToolStripMenuItem aM_item = (ToolStripMenuItem)sender;
				if (aM_item.Checked == true)
				{
					if (!Item_MicBtnSize.Checked) { Item_MicBtnSize.Checked = true; }
				}
				else
				{
					if (Item_MicBtnSize.Checked) { Item_MicBtnSize.Checked = false; }
				}
			}
		}
		/// <summary>
		/// Syncs Form1's item, stores the choice in Form1.MicBtnSize_Big, relays out with
		/// F17_Layout_ReSize and then rebuilds the limits. In full mode Cli_Width and Cli_Height_B
		/// are recomputed because the button size moves button2 and the combo boxes.
		/// </summary>
		private void Item_MicBtnSize_CheckedChanged(object sender, System.EventArgs e)
		{
			if (menuItemCheckChangeEvent_StartOK == true)
			{
				ToolStripMenuItem aM_item = (ToolStripMenuItem)sender;
				if (aM_item.Checked == true)
				{
					if (!Item_mform1MicBtnSize.Checked) { Item_mform1MicBtnSize.Checked = true; }
				}
				else
				{
					if (Item_mform1MicBtnSize.Checked) { Item_mform1MicBtnSize.Checked = false; }
				}
				this.MinimumSize = Size0;
				this.MaximumSize = Size0;
				if (aM_item.Checked == false)
				{
					Form1.MicBtnSize_Big = false;
					F17_Layout_ReSize();
				}
				else
				{
					Form1.MicBtnSize_Big = true;
					F17_Layout_ReSize();
				}
				Form1.mform17_MinWidth = Convert.ToInt32(this.button1.Right + Window_Size_Ratio_form17 * 6.0f);
				Form1.mform17_MinHeight = Convert.ToInt32(this.button1.Bottom + Window_Size_Ratio_form17 * 2.0f);
				this.MinimumSize = new System.Drawing.Size(Form1.mform17_MinWidth + Bound_Width, Form1.mform17_MinHeight + Bound_Height);
				if (Form1.F17_MicBtn_Only)
				{
					this.MaximumSize = Size;
				}
				else
				{
					Cli_Width = Convert.ToInt32(this.button2.Right + Window_Size_Ratio_form17 * 6.0f);
					Cli_Height_B = Convert.ToInt32(this.comboBox2.Top + this.comboBox2.Height + Window_Size_Ratio_form17 * 6.0f);
					this.MaximumSize = new System.Drawing.Size(Cli_Width + Bound_Width, Cli_Height_B + Bound_Height);
				}
			}
		}
		/// <summary>
		/// Before each opening, check marks are refreshed from the shared state and the ratio box
		/// shows the stored ratio. The dummy entries are hidden, and the menu handle is stored so
		/// the loop does not take the menu as the focus target.
		/// </summary>
		private void McontextMenuStrip_Opening(object sender, CancelEventArgs e)
		{
			if (Form1.MicBtnSize_Big)
			{
				Item_MicBtnSize.Checked = true;
			}
			else
			{
				Item_MicBtnSize.Checked = false;
			}

			if (Form1.F17_MicBtn_Only)
			{
				Item_OnlyMicBtn.Checked = true;
			}
			else
			{
				Item_OnlyMicBtn.Checked = false;
			}

			if (mcheckbox3.Checked)
			{
				Item_Ctr_Win.Checked = true;
			}
			else
			{
				Item_Ctr_Win.Checked = false;
			}

			//音声認識ON-OFF表示
			if (this.Visible == true)
			{
				Item_ONOFF_Window.Checked = true;
			}
			else
			{
				Item_ONOFF_Window.Checked = false;
			}

			//音声認識言語
			if (Form1.rec_lang == "ja-JP")
			{
				// Indeterminate marks the current language; any other value of Form1.rec_lang
				// leaves both marks as they were.
				Item_Lang_Ja.CheckState = CheckState.Indeterminate;
				Item_Lang_EnUs.CheckState = CheckState.Unchecked;
			}
			else if (Form1.rec_lang == "en-US")
			{
				Item_Lang_Ja.CheckState = CheckState.Unchecked;
				Item_Lang_EnUs.CheckState = CheckState.Indeterminate;
			}

			//音声認識ON/OFF ウィンドウの表示倍率を表示
			ToolStripComboBox1.Text = Form1.intHyoujiRatio_ONOFF.ToString();

			Item_Dummy.Visible = false;
			this.toolStripSeparator_dummy.Visible = false;
			this.toolStripSeparator_dummy2.Visible = false;

			NotTargetWin2_hwnd = mcontextMenuStrip.Handle;
		}
		/// <summary>
		/// Places the window at the given point above non-topmost windows, keeping its size and
		/// without activating it.
		/// </summary>
		private void SetTopMost(nint hWnd, int x_pos, int y_pos)
		{
			uint uFlags = (uint)(SWP.NOSIZE | SWP.NOACTIVATE | SWP.FRAMECHANGED | SWP.NOOWNERZORDER | SWP.NOSENDCHANGING);
			SetWindowPos(hWnd, HWND_TOPMOST, x_pos, y_pos, 0, 0, uFlags);
		}
		/// <summary>
		/// Gives focus back to the window recorded by the loop unless that is this panel; an
		/// exception from the call is ignored.
		/// </summary>
		private void Show_ActWindow()
		{
			if (ActWin_hwnd != this.Handle)
			{
				try
				{
					SetForegroundWindow(ActWin_hwnd);
				}
				catch { }
			}
		}
		/// <summary>
		/// A left press records the cursor offset inside the form for dragging.
		/// </summary>
		private void Form17_MouseDown(object sender, MouseEventArgs e)
		{
			if ((e.Button & System.Windows.Forms.MouseButtons.Left) == System.Windows.Forms.MouseButtons.Left)
			{
				this.mousePoint = new System.Drawing.Point(e.X, e.Y);
			}
		}

		/// <summary>
		/// While the left button is held, each move shifts the window by the change from the press
		/// point. Position and client size are then stored as screen fractions for Last_Pos and
		/// Last_Size; for example, Left 960 on a 1920-pixel screen stores 0.5.
		/// </summary>
		private void Form17_MouseMove(object sender, MouseEventArgs e)
		{
			if ((e.Button & System.Windows.Forms.MouseButtons.Left) == System.Windows.Forms.MouseButtons.Left)
			{
				this.Left += e.X - this.mousePoint.X;
				this.Top += e.Y - this.mousePoint.Y;
				Form1.WinPos_ONOFF_X = ((float)this.Left / Program.PixelCnt_W);
				Form1.WinPos_ONOFF_Y = ((float)this.Top / Program.PixelCnt_H);
				Form1.WinSize_ONOFF_X = ((float)this.ClientSize.Width / Program.PixelCnt_W);
				Form1.WinSize_ONOFF_Y = ((float)this.ClientSize.Height / Program.PixelCnt_H);
			}
		}

		/// <summary>
		/// button3 shows image5 while the client height is below Cli_Height_B and image6 otherwise.
		/// </summary>
		private void Fom17_SizeChanged(object sender, EventArgs e)
		{
			if (this.ClientSize.Height < Cli_Height_B)
			{
				this.button3.BackgroundImage = image5;
			}
			else
			{
				this.button3.BackgroundImage = image6;
			}
		}
		/// <summary>
		/// Loads every image and icon from Form1.ImagePath. A missing Icon4.ico is reported with
		/// its path relative to Program.ExePath and replaced by Icon3.ico. Any other failure sets
		/// Form1.frm17_load_fail and shows a message.
		/// </summary>
		private void load_picture()
		{
			try
			{
				image4 = System.Drawing.Image.FromStream(System.IO.File.OpenRead(Form1.ImagePath + @"\image13.png"), false, false);
				this.button2.BackgroundImage = image4;

				image5 = System.Drawing.Image.FromStream(System.IO.File.OpenRead(Form1.ImagePath + @"\image14.png"), false, false);
				image6 = System.Drawing.Image.FromStream(System.IO.File.OpenRead(Form1.ImagePath + @"\image15.png"), false, false);
				this.button3.BackgroundImage = image5;

				image1 = System.Drawing.Image.FromStream(System.IO.File.OpenRead(Form1.ImagePath + @"\image16.png"), false, false);

				image2 = System.Drawing.Image.FromStream(System.IO.File.OpenRead(Form1.ImagePath + @"\image10.png"), false, false);

				image3 = System.Drawing.Image.FromStream(System.IO.File.OpenRead(Form1.ImagePath + @"\image11.png"), false, false);

				image7 = System.Drawing.Image.FromStream(System.IO.File.OpenRead(Form1.ImagePath + @"\image17.png"), false, false);

				image8 = System.Drawing.Image.FromStream(System.IO.File.OpenRead(Form1.ImagePath + @"\image19.png"), false, false);

				image9 = System.Drawing.Image.FromStream(System.IO.File.OpenRead(Form1.ImagePath + @"\image18.png"), false, false);
				this.pictureBox1.Image = image7;
				this.pictureBox2.Image = image8;
				this.pictureBox3.Image = image9;

				icon1 = new System.Drawing.Icon(Form1.ImagePath + @"\Icon1.ico");
				icon2 = new System.Drawing.Icon(Form1.ImagePath + @"\Icon2.ico");
				icon3 = new System.Drawing.Icon(Form1.ImagePath + @"\Icon3.ico");
				if (File.Exists(Form1.ImagePath + @"\Icon4.ico")) { icon4 = new System.Drawing.Icon(Form1.ImagePath + @"\Icon4.ico"); }
				else  // Icon4.ico が存在しない場合はお知らせし、Icon3.ico で代用する。
				{
					// The part of the icon path after Program.ExePath, shown in the message.
					var addfilename = 
						(Form1.ImagePath + @"\Icon4.ico")
						.Substring(
							Program.ExePath.Length,
							(Form1.ImagePath + @"\Icon4.ico").Length - Program.ExePath.Length
							);
					Form7 aM_form7 = new Form7("Ver.4.1.0で追加したアイコンファイル" + "\r\n"
						+ "「" + addfilename + "」"
						+ "が見つかりません。", 460, 170);
					aM_form7.ShowDialog();
					icon4 = new System.Drawing.Icon(Form1.ImagePath + @"\Icon3.ico");
				}
				this.button1.BackgroundImage = image1;
				notifyIcon1.Icon = icon1;
			}
			catch { Form1.frm17_load_fail = true;
				Form7 aM_form7 = new Form7("イメージファイルを読み込めません。", 320, 100);
				aM_form7.ShowDialog();
			}
		}
		/// <summary>
		/// Shared toggle used by button1, the tray icon and the shared-memory trigger. With no
		/// connection it first opens the recognition page when allowed. Then, if a change is
		/// allowed, status OFF requests ON with the mode and language from the combo boxes, and any
		/// other status requests OFF; it only sets Form1.toRecON or toRecOFF.
		/// </summary>
		private void Btn_Click()
		{
			if (Form1.websocket_connect_count == 0)
			{
				if (Form1.OpenRecWindow_Enable)
				{
					Form1.BtnClicked = 1;
					Open_ReccogWindow();
				}
			}

			if (Form1.RecOnOffChange_Enable)
			{
				if (Form1.mrecogStatus == Form1.RecogStatus.OFF)
				{
					if (comboBox1.SelectedIndex == 0) { Form1.mRecogMode = Form1.RecogMode.Standard; }
					else { Form1.mRecogMode = Form1.RecogMode.OneWord; }

					if (comboBox2.SelectedIndex == 0) { Form1.rec_lang = "ja-JP"; }
					else { Form1.rec_lang = "en-US"; }

					Form1.toRecON = true;
					Form1.toRecOFF = false;
				}
				else
				{
					Form1.toRecOFF = true;
					Form1.toRecON = false;
				}
			}
			Show_ActWindow();
		}
		private void button1_Click(object sender, EventArgs e)
		{
			Btn_Click();
		}
		/// <summary>
		/// Any exception from Play is swallowed, so the thread started for it ends quietly.
		/// </summary>
		private void play_soundOn()
		{
			try
			{
				player_on.Play();
			}
			catch { return; }
		}
		private void play_soundOff()  //音声認識on-off時に音を鳴らす
		{
			try
			{
				player_off.Play();
			}
			catch { return; }
		}
		/// <summary>
		/// Status loop for the panel and tray icon. It polls the shared Form1 state every 200 ms
		/// for as long as Form1.Gallavio_Voice_Open stays true. Because it is async void and resumes
		/// on the UI thread, it can touch controls directly. Each property is written only when it
		/// differs from the wanted value, so repeated polls do not redraw or reset tooltips. Any
		/// exception ends only the current pass; the next poll starts fresh.
		/// </summary>
		private async void UpdateRecStatus()
		{
			// Last value read from the shared-memory flag.
			int shared_val_forReadAndWrite = 0;
			while (Form1.Gallavio_Voice_Open)
			{
				try
				{
					// With no page connected, the panel is reset to the idle look: icon1, image1
					// and a white button. The combo boxes are shown unless in mic-only mode, the
					// ON label and picture are hidden, and changes are allowed again.
					if (Form1.websocket_connect_count == 0)
					{
						cnt_forLoopCheck = 0;

						if ((comboBox1.Enabled == false) && (!Form1.F17_MicBtn_Only))
						{
							comboBox1.Enabled = true;
							comboBox2.Enabled = true;
						}

						if (button1.BackgroundImage != image1)
						{
							button1.BackgroundImage = image1;
							toolTip1.SetToolTip(button1, "Gallavio Voice" + System.Environment.NewLine + "音声認識画面を開いて音声認識を開始します。");
						}
						if (button1.BackColor != System.Drawing.Color.White)
						{
							button1.BackColor = System.Drawing.Color.White;
						}
						// Going from an ON icon straight to the disconnected state plays the off
						// sound.
						if (notifyIcon1.Icon != icon1)
						{
							if (notifyIcon1.Icon == icon4 || notifyIcon1.Icon == icon3)
							{
								if (Form1.sound_notice_RecOnOff)
								{
									System.Threading.Thread thread_1 = new System.Threading.Thread(new System.Threading.ThreadStart(play_soundOff));
									thread_1.Start();
								}
							}
							notifyIcon1.Icon = icon1;
						}
						if (notifyIcon1.Text != tool_tip_message_None)
						{
							notifyIcon1.Text = tool_tip_message_None;
						}
						if (comboBox1.Visible == false && (!Form1.F17_MicBtn_Only))
						{
							comboBox1.Visible = true;
							comboBox2.Visible = true;
							comboBox1.Enabled = true;
							comboBox2.Enabled = true;
							pictureBox2.Visible = true;
							pictureBox3.Visible = true;
						}
						if (pictureBox1.Visible)
						{
							pictureBox1.Visible = false;
						}
						if (label2.Visible)
						{
							label2.Visible = false;
						}
						Form1.RecOnOffChange_Enable = true;

						Form1.mStatus_ToChangeRecLang = Form1.Status_toChangeRecLang.NotChange;

						SpeechServer.cmd_mouse_stop = true;

						// Optional trigger through a named memory-mapped file whose first Int32 is
						// a flag. The first pass writes 1. After that a 2 is reset to 1 and starts
						// recognition through Btn_Click, a 1 is left alone, and any other value is
						// written as 1. A missing file or access error is ignored.
						if (Form1.use_SharedMemory_forRecStart)
						{
							try
							{
								var mmf = System.IO.MemoryMappedFiles.MemoryMappedFile.OpenExisting("Tool_for_GallavioVoice_GAE5673ADA9C99F3E02491A85FDB5D");
								var shared_Memory = mmf.CreateViewAccessor();
								shared_val_forReadAndWrite = shared_Memory.ReadInt32(0);

								if (Form1.first_Loop_afterCheck_SharedMemory)
								{
									shared_Memory.Write(0, value: 1);
									Form1.first_Loop_afterCheck_SharedMemory = false;
								}
								else if (shared_val_forReadAndWrite == 2)// 共有メモリの値が「2」なら「1」に書き換えて
								{
									shared_Memory.Write(0, value: 1);
									Btn_Click();  // 音声認識を開始
								}
								else if (shared_val_forReadAndWrite == 1)
								{ // 「１」なら、開始指示が出ているので何もせずに待機
								}
								else
								{
									shared_Memory.Write(0, value: 1);
								}
								shared_Memory.Dispose();
								mmf.Dispose();
							}
							catch { }
						}
						else if (Form1.changeTo_notUseSharedMemory)
						{
							try
							{
								Form1.changeTo_notUseSharedMemory = false;// 一遍変更したらtrueのままではダメ！
								var mmf = System.IO.MemoryMappedFiles.MemoryMappedFile.OpenExisting("Tool_for_GallavioVoice_GAE5673ADA9C99F3E02491A85FDB5D");
								var shared_Memory = mmf.CreateViewAccessor();
								shared_val_forReadAndWrite = shared_Memory.ReadInt32(0);
								shared_Memory.Write(0, value: 0);
								shared_Memory.Dispose();
								mmf.Dispose();
							}
							catch { }
						}
					}
					else if (Form1.websocket_connect_count != 0)
					{
						// The wrap after 100001 keeps the counter bounded.
						if (cnt_forLoopCheck <= 100000) { cnt_forLoopCheck++; }
						else { cnt_forLoopCheck = 0; }

						// The language box follows Form1.rec_lang unless it has focus. While
						// recognition is on, label2 names the language being recognised, except
						// during a language change.
						if (Form1.rec_lang == "en-US")
						{
							if (comboBox2.SelectedIndex != 1 && !(comboBox2.Focused))
							{
								comboBox2.SelectedIndex = 1;
							}
							if ((Form1.mrecogStatus == Form1.RecogStatus.ON_Oneshot
								|| Form1.mrecogStatus == Form1.RecogStatus.ON_Standard)
								&& (Form1.mStatus_ToChangeRecLang != Form1.Status_toChangeRecLang.Changing_toOFF)
								&& (!label2.Text.Contains("英語")))
							{
								label2.Text = "英語" + Environment.NewLine + "認識中";
							}
						}
						else if (Form1.rec_lang == "ja-JP")
						{
							if (comboBox2.SelectedIndex != 0 && !(comboBox2.Focused))
							{
								comboBox2.SelectedIndex = 0;
							}
							if (Form1.mrecogStatus == Form1.RecogStatus.ON_Oneshot || Form1.mrecogStatus == Form1.RecogStatus.ON_Standard)
							{
								if (Form1.mStatus_ToChangeRecLang != Form1.Status_toChangeRecLang.Changing_toOFF
									&& (!label2.Text.Contains("日本語")))
								{
									label2.Text = "日本語" + Environment.NewLine + "認識中";
								}
							}
						}

						// One-word mode ON. On the first pass after switching on (icon not yet
						// icon3 or icon4), the start time is recorded, page opening is re-enabled,
						// the stop popup is armed and the on sound may play.
						if (Form1.mrecogStatus == Form1.RecogStatus.ON_Oneshot)
						{//ON one word mode

							if (this.comboBox1.Enabled == true) { this.comboBox1.Enabled = false; }
							if ((notifyIcon1.Icon != icon3) && (notifyIcon1.Icon != icon4))
							{
								Form1.OpenRecWindow_Enable = true;
								Form1.Time_StartRec = DateTime.Now;
								RecStopDialog_ShowEnable = true;
								if (Form1.sound_notice_RecOnOff)
								{
									System.Threading.Thread thread_2 = new System.Threading.Thread(new System.Threading.ThreadStart(play_soundOn));
									thread_2.Start();
								}
							}
							// With the [Ctrl]+[Windows] option on, the icon is icon3 with a white
							// button while the keys are held and icon4 with a lime button while
							// they are not; otherwise it is icon3.
							if (mcheckbox3.Checked == false)
							{
								if (notifyIcon1.Icon != icon3)
								{
									notifyIcon1.Icon = icon3;
									button1.BackColor = System.Drawing.Color.White;
								}
							}
							else
							{
								if ((Form1.CtrWinPressed) && (notifyIcon1.Icon != icon3))
								{
									notifyIcon1.Icon = icon3;
									button1.BackColor = System.Drawing.Color.White;
								}
								else if ((!Form1.CtrWinPressed) && (notifyIcon1.Icon != icon4))
								{
									notifyIcon1.Icon = icon4;
									button1.BackColor = System.Drawing.Color.Lime;
								}
							}

							// A start popup appears only on the transition into ON, only while the
							// panel is hidden or minimised, and not while a mode or language
							// change is suspending notices.
							if ((Before_Status != Form1.RecogStatus.ON_Oneshot) && (Before_Status != Form1.RecogStatus.ON_Standard))
							{
								if (this.Visible == false || this.WindowState == FormWindowState.Minimized)
								{
									if ((Form1.Rec_ONOFF_Change_Notice) && (!Form1.RecOnOffNotice_Suspend_ModeChanging) && (!Form1.RecOnOffNotice_Suspend_LangChanging))
									{
										if (Form1.rec_lang == "ja-JP")
										{
											frm11_show("一言モード　日本語", image_show: true, rec_start: true);
										}
										else
										{
											frm11_show("一言モード　英語", image_show: true, rec_start: true);
										}
									}
								}
							}
							// The mode box follows the actual status; setting it fires
							// comboBox1_SelectedIndexChanged, which may save settings.
							if (comboBox1.SelectedIndex != 1) { label1.Text = "一言"; comboBox1.SelectedIndex = 1; Form1.mRecogMode = Form1.RecogMode.OneWord; }
							if (Form1.rec_lang == "ja-JP")
							{
								if (notifyIcon1.Text != tool_tip_message_RecON_OneWord_Jp)
								{
									notifyIcon1.Text = tool_tip_message_RecON_OneWord_Jp;
								}
							}
							else if (Form1.rec_lang == "en-US")
							{
								if (notifyIcon1.Text != tool_tip_message_RecON_OneWord_En_US)
								{
									notifyIcon1.Text = tool_tip_message_RecON_OneWord_En_US;
								}
							}

							if (this.button1.BackgroundImage != image3)
							{
								button1.BackgroundImage = image3;
								toolTip1.SetToolTip(button1, "Gallavio Voice" + System.Environment.NewLine + "音声認識のON/OFFを切り替えます。");
							}

							// While on, the combo boxes give way to label2 and pictureBox1 unless
							// Form1.EnableChangeLang_OnRecON allows changing language during
							// recognition; in that case the combos stay and the label and picture
							// are hidden.
							if ((comboBox1.Visible == true) && (!Form1.EnableChangeLang_OnRecON))
							{
								comboBox1.Visible = false;
								comboBox2.Visible = false;
								comboBox1.Enabled = false;
								comboBox2.Enabled = false;
								pictureBox2.Visible = false;
								pictureBox3.Visible = false;
							}

							if ((pictureBox1.Visible == false) && (!Form1.F17_MicBtn_Only) && (!Form1.EnableChangeLang_OnRecON))
							{
								pictureBox1.Visible = true;
							}
							if ((label2.Visible == false) && (!Form1.F17_MicBtn_Only) && (!Form1.EnableChangeLang_OnRecON))
							{
								label2.Visible = true;
							}

							if (Form1.EnableChangeLang_OnRecON)
							{
								if ((comboBox1.Visible == false) && (!Form1.F17_MicBtn_Only))
								{
									comboBox1.Visible = true;
									comboBox2.Visible = true;
									comboBox1.Enabled = true;
									comboBox2.Enabled = true;
									pictureBox2.Visible = true;
									pictureBox3.Visible = true;
								}
							}

							if ((label2.Visible == true) && (Form1.EnableChangeLang_OnRecON))
							{
								label2.Visible = false;
								pictureBox1.Visible = false;
							}

							Form1.RecOnOffChange_Enable = true;

							// Language change steps: the combo handler sets Changing_toOFF, and
							// here recognition is asked to stop with notices suspended. The OFF
							// branch then asks for ON and sets Changing_toON, and back in an ON
							// branch the state returns to NotChange. The mode flag below follows
							// the same steps.
							if (Form1.mStatus_ToChangeRecLang == Form1.Status_toChangeRecLang.Changing_toOFF)
							{
								Form1.toRecOFF = true;
								Form1.toRecON = false;
								Form1.RecOnOffNotice_Suspend_LangChanging = true;
							}
							else if (Form1.mStatus_ToChangeRecLang == Form1.Status_toChangeRecLang.Changing_toON)
							{
								Form1.mStatus_ToChangeRecLang = Form1.Status_toChangeRecLang.NotChange;
							}

							if (Form1.mstatus_ToChangeRecMode == Form1.Status_toChangeRecMode.Changing_toOFF)
							{
								Form1.toRecOFF = true;
								Form1.toRecON = false;
								Form1.RecOnOffNotice_Suspend_ModeChanging = true;
							}
							else if (Form1.mstatus_ToChangeRecMode == Form1.Status_toChangeRecMode.Changing_toON)
							{
								Form1.mstatus_ToChangeRecMode = Form1.Status_toChangeRecMode.NotChange;
							}
						}//ON one word mode closed

						else if (Form1.mrecogStatus == Form1.RecogStatus.ON_Standard)
						{//ON Standard mode

							if (this.comboBox1.Enabled == true) { this.comboBox1.Enabled = false; }
							if ((notifyIcon1.Icon != icon3) && (notifyIcon1.Icon != icon4))
							{
								Form1.OpenRecWindow_Enable = true;
								Form1.Time_StartRec = DateTime.Now;
								RecStopDialog_ShowEnable = true;
								if (Form1.sound_notice_RecOnOff)
								{
									System.Threading.Thread thread_3 = new System.Threading.Thread(new System.Threading.ThreadStart(play_soundOn));
									thread_3.Start();
								}
							}

							if (mcheckbox3.Checked == false)
							{
								if (notifyIcon1.Icon != icon3)
								{
									notifyIcon1.Icon = icon3; button1.BackColor = System.Drawing.Color.White;
								}
							}
							else
							{
								// ※[ctrl]+[win] で入力を有効にするの設定の際は、[ctrl]と[win]が同時押し下  but icon3も表示させたい。
								if ((Form1.CtrWinPressed) && (notifyIcon1.Icon != icon3))
								{
									notifyIcon1.Icon = icon3; button1.BackColor = System.Drawing.Color.White;
								}
								else if ((!Form1.CtrWinPressed) && (notifyIcon1.Icon != icon4))
								{
									notifyIcon1.Icon = icon4; button1.BackColor = System.Drawing.Color.Lime;
								}
							}

							if ((Before_Status != Form1.RecogStatus.ON_Oneshot) && (Before_Status != Form1.RecogStatus.ON_Standard))
							{
								if (this.Visible == false || this.WindowState == FormWindowState.Minimized)
								{
									if ((Form1.Rec_ONOFF_Change_Notice) && (!Form1.RecOnOffNotice_Suspend_ModeChanging) && (!Form1.RecOnOffNotice_Suspend_LangChanging))
									{
										if (Form1.rec_lang == "ja-JP")
										{
											frm11_show("標準モード　日本語", image_show: true, rec_start: true);
										}
										else
										{
											frm11_show("標準モード　英語", image_show: true, rec_start: true);
										}
									}
								}
							}

							if (comboBox1.SelectedIndex != 0) { label1.Text = "標準"; comboBox1.SelectedIndex = 0; Form1.mRecogMode = Form1.RecogMode.Standard; }
							if (Form1.rec_lang == "ja-JP")
							{
								if (notifyIcon1.Text != tool_tip_message_RecON_Standard_Jp)
								{
									notifyIcon1.Text = tool_tip_message_RecON_Standard_Jp;
								}
							}
							else if (Form1.rec_lang == "en-US")
							{
								if (notifyIcon1.Text != tool_tip_message_RecON_Standard_En_US)
								{
									notifyIcon1.Text = tool_tip_message_RecON_Standard_En_US;
								}
							}

							if (this.button1.BackgroundImage != image3)
							{
								button1.BackgroundImage = image3;
								toolTip1.SetToolTip(button1, "Gallavio Voice" + System.Environment.NewLine + "音声認識のON/OFFを切り替えます。");
							}

							if ((comboBox1.Visible == true) && (!Form1.EnableChangeLang_OnRecON))
							{
								comboBox1.Visible = false;
								comboBox2.Visible = false;
								comboBox1.Enabled = false;
								comboBox2.Enabled = false;
								pictureBox2.Visible = false;
								pictureBox3.Visible = false;
							}

							if ((pictureBox1.Visible == false) && (!Form1.F17_MicBtn_Only) && (!Form1.EnableChangeLang_OnRecON))
							{
								pictureBox1.Visible = true;
							}
							if ((label2.Visible == false) && (!Form1.F17_MicBtn_Only) && (!Form1.EnableChangeLang_OnRecON))
							{
								label2.Visible = true;
							}

							if (Form1.EnableChangeLang_OnRecON)
							{
								if ((comboBox1.Visible == false) && (!Form1.F17_MicBtn_Only))
								{
									comboBox1.Visible = true;
									comboBox2.Visible = true;
									comboBox1.Enabled = true;
									comboBox2.Enabled = true;
									pictureBox2.Visible = true;
									pictureBox3.Visible = true;
								}
							}

							if ((label2.Visible == true) && (Form1.EnableChangeLang_OnRecON))
							{
								label2.Visible = false;
								pictureBox1.Visible = false;
							}

							Form1.RecOnOffChange_Enable = true;

							if (Form1.mStatus_ToChangeRecLang == Form1.Status_toChangeRecLang.Changing_toOFF)
							{
								Form1.toRecOFF = true;
								Form1.toRecON = false;
								Form1.RecOnOffNotice_Suspend_LangChanging = true;
							}
							else if (Form1.mStatus_ToChangeRecLang == Form1.Status_toChangeRecLang.Changing_toON)
							{
								Form1.mStatus_ToChangeRecLang = Form1.Status_toChangeRecLang.NotChange;
							}

							if (Form1.mstatus_ToChangeRecMode == Form1.Status_toChangeRecMode.Changing_toOFF)
							{
								Form1.toRecOFF = true;
								Form1.toRecON = false;
								Form1.RecOnOffNotice_Suspend_ModeChanging = true;
							}
							else if (Form1.mstatus_ToChangeRecMode == Form1.Status_toChangeRecMode.Changing_toON)
							{
								Form1.mstatus_ToChangeRecMode = Form1.Status_toChangeRecMode.NotChange;
							}
						}//ON Standard mode closed

						else if (Form1.mrecogStatus == Form1.RecogStatus.OFF)
						{//Rec OFF

							// The off sound plays when leaving an ON icon, unless the stop is part
							// of a language or mode change.
							if (notifyIcon1.Icon != icon2)
							{
								if (notifyIcon1.Icon == icon4 || notifyIcon1.Icon == icon3)
								{
									if (Form1.sound_notice_RecOnOff && (!Form1.RecOnOffNotice_Suspend_LangChanging) && (!Form1.RecOnOffNotice_Suspend_ModeChanging))
									{
										System.Threading.Thread thread_4 = new System.Threading.Thread(new System.Threading.ThreadStart(play_soundOff));
										thread_4.Start();
									}
								}
								notifyIcon1.Icon = icon2;
							}
							if (notifyIcon1.Text != tool_tip_message_RecOFF)
							{
								notifyIcon1.Text = tool_tip_message_RecOFF;
							}
							if (button1.BackColor != System.Drawing.Color.White)
							{
								button1.BackColor = System.Drawing.Color.White;
							}
							if ((comboBox1.Enabled == false) && (!Form1.F17_MicBtn_Only))
							{
								comboBox1.Enabled = true;
								comboBox2.Enabled = true;
							}
							if ((comboBox1.Visible == false) && (!Form1.F17_MicBtn_Only))
							{
								comboBox1.Visible = true;
								comboBox2.Visible = true;
								pictureBox2.Visible = true;
								pictureBox3.Visible = true;
							}
							if (pictureBox1.Visible)
							{
								pictureBox1.Visible = false;
							}
							if (label2.Visible)
							{
								label2.Visible = false;
							}

							if (this.button1.BackgroundImage != image2)
							{
								button1.BackgroundImage = image2;
								toolTip1.SetToolTip(button1, "Gallavio Voice" + System.Environment.NewLine + "音声認識のON/OFFを切り替えます。");
								// DoEvents processes pending messages here, including the repaint
								// for the new image.
								Application.DoEvents();
							}
							Form1.RecOnOffChange_Enable = true;

							// Second step of a language or mode change: with recognition now off,
							// ON is requested again.
							if (Form1.mStatus_ToChangeRecLang == Form1.Status_toChangeRecLang.Changing_toOFF)
							{
								Form1.toRecOFF = false; Form1.toRecON = true;
								Form1.mStatus_ToChangeRecLang = Form1.Status_toChangeRecLang.Changing_toON;
							}
							if (Form1.mstatus_ToChangeRecMode == Form1.Status_toChangeRecMode.Changing_toOFF)
							{
								Form1.toRecOFF = false; Form1.toRecON = true;
								Form1.mstatus_ToChangeRecMode = Form1.Status_toChangeRecMode.Changing_toON;
							}
							SpeechServer.cmd_mouse_stop = true;
						}//Rec OFF closed

						else if (Form1.mrecogStatus == Form1.RecogStatus.Changing)
						{//Rec Changing

							// While the status is Changing, no new on/off request is accepted.
							Form1.RecOnOffChange_Enable = false;
						}//Rec Changing closed
					}
					// Runs with or without a connection. On each transition into OFF the stop
					// popup may show, and then the notice suspensions and the popup arm are
					// cleared.
					if ((Form1.mrecogStatus == Form1.RecogStatus.OFF) && (Before_Status != Form1.RecogStatus.OFF))//音声認識offになった
					{
						Form1.OpenRecWindow_Enable = true;
						if (this.Visible == false || this.WindowState == FormWindowState.Minimized)
						{
							if ((Form1.Rec_ONOFF_Change_Notice) && (RecStopDialog_ShowEnable) && (!Form1.RecOnOffNotice_Suspend_ModeChanging) && (!Form1.RecOnOffNotice_Suspend_LangChanging))
							{
								frm11_show("停止", true, false);
							}
						}
						Form1.RecOnOffNotice_Suspend_ModeChanging = false;
						Form1.RecOnOffNotice_Suspend_LangChanging = false;
						RecStopDialog_ShowEnable = false;
					}
					// Status Other is not stored, so transitions are judged against the last known
					// real state.
					if (Form1.mrecogStatus != Form1.RecogStatus.Other)
					{
						Before_Status = Form1.mrecogStatus;
					}

				}
				catch
				{
				}
				try
				{
					// Records the last foreign foreground window, ignoring this panel, the window
					// seen at the tray press and the menu; the previous target becomes the backup.
					NowWin_hwnd = GetForegroundWindow();
					if (NowWin_hwnd != Handle && NowWin_hwnd != NotTargetWin_hwnd && NowWin_hwnd != NotTargetWin2_hwnd)
					{
						if (ActWin_hwnd != NowWin_hwnd)
						{
							BackUpActWin_hwnd = ActWin_hwnd;
						}
						ActWin_hwnd = NowWin_hwnd;
					}
				}
				catch { }

				// The wait runs on a pool thread and the loop resumes on the UI thread, so the UI
				// stays responsive between passes about 200 ms apart.
				await Task.Run(() =>
				{
					Thread.Sleep(200);
				});
			}
		}

		/// <summary>
		/// Shows a notice window, lets it paint, holds the calling thread for one second and then
		/// closes and disposes it.
		/// </summary>
		private void frm11_show(string labeltext, bool image_show, bool rec_start)
		{
			Form11 aM_Form11 = new Form11(labeltext, image_show, rec_start,true,System.Drawing.Color.DimGray);
			aM_Form11.Show();
			Application.DoEvents();
			Thread.Sleep(1000);
			aM_Form11.Close();
			try { aM_Form11.Dispose(); } catch { }
		}
		/// <summary>
		/// Marks loading as finished so later mode selections are saved.
		/// </summary>
		private void Form17_Load(object sender, EventArgs e)
		{
			form_loadComp = true;
		}
		/// <summary>
		/// Stores position and size as screen fractions, then cancels the close while
		/// Form1.Gallavio_Voice_Open is true. Only a close that goes through hides and disposes the
		/// tray icon and icons and detaches VisibleChanged.
		/// </summary>
		private void Form17_Closing(object sender, CancelEventArgs e)
		{
			Form1.WinPos_ONOFF_X = ((float)this.Left / Program.PixelCnt_W);
			Form1.WinPos_ONOFF_Y = ((float)this.Top / Program.PixelCnt_H);
			Form1.WinSize_ONOFF_X = ((float)this.ClientSize.Width / Program.PixelCnt_W);
			Form1.WinSize_ONOFF_Y = ((float)this.ClientSize.Height / Program.PixelCnt_H);

			if (Form1.Gallavio_Voice_Open)
			{
				e.Cancel = true;
			}

			if (!e.Cancel)
			{
				try
				{
					notifyIcon1.Visible = false;
					notifyIcon1.Dispose();
					icon1.Dispose();
					icon2.Dispose();
					icon3.Dispose();
					icon4.Dispose();
				}
				catch { }
				this.VisibleChanged -= new System.EventHandler(this.Form17_VisibleChanged);
			}
		}
		private void Form17_Closed(object sender, FormClosedEventArgs e)
		{
		}
		/// <summary>
		/// Starts a browser with Form1.URL_RecWindow, chosen by Form1's comboBox1. Index 0 and
		/// index 1 each try two fixed install paths, and any other index opens the URL with the
		/// system handler. A waiting dialog runs alongside until Form1.RecogWindowOpend is set.
		/// Failures reset Form1.BtnClicked and re-enable opening.
		/// </summary>
		private void Open_ReccogWindow()
		{
			if (Form1.websocket_connect_count >= 1)
			{
				Form7 aM_form7 = new Form7("音声認識画面は既に開かれてます。", 320, 100);
				aM_form7.ShowDialog();
				return;
			}
			else
			{
				Form1.OpenRecWindow_Enable = false;
				// The main window is minimised before the browser starts.
				mform1.WindowState = FormWindowState.Minimized;

				Form1.proc_name = "";
				Form1.RecogWindowOpend = false;
				open_brouser_message("音声認識を開始します。お待ちください。");
				try
				{
					if (this.mcomboBox1.SelectedIndex == 0)
					{
						if (File.Exists(@"C:\Program Files\Google\Chrome\Application\chrome.exe"))
						{//x64->クローム
							Form1.proc_name = "chrome";
							System.Diagnostics.Process.Start(@"C:\Program Files\Google\Chrome\Application\chrome.exe", Form1.URL_RecWindow).WaitForInputIdle();
						}
						else if (File.Exists(@"C:\Program Files (x86)\Google\Chrome\Application\chrome.exe"))
						{//x86->クローム
							Form1.proc_name = "chrome";
							System.Diagnostics.Process.Start(@"C:\Program Files (x86)\Google\Chrome\Application\chrome.exe", Form1.URL_RecWindow).WaitForInputIdle();
						}
						else
						{
							Form1.BtnClicked = 0;
							Form7 aM_form7 = new Form7("音声認識画面を開けません。", 280, 80);
							aM_form7.ShowDialog();
							Form1.OpenRecWindow_Enable = true;

						}
					}
					else if (this.mcomboBox1.SelectedIndex == 1)
					{
						Form1.proc_name = "edge";
						if (File.Exists(@"C:\Program Files\Microsoft\Edge\Application\msedge.exe"))
						{
							System.Diagnostics.Process.Start(@"C:\Program Files\Microsoft\Edge\Application\msedge.exe", Form1.URL_RecWindow).WaitForInputIdle();
						}
						else if (File.Exists(@"C:\Program Files (x86)\Microsoft\Edge\Application\msedge.exe"))
						{
							System.Diagnostics.Process.Start(@"C:\Program Files (x86)\Microsoft\Edge\Application\msedge.exe", Form1.URL_RecWindow).WaitForInputIdle();
						}
						else
						{
							Form1.BtnClicked = 0;
							Form7 aM_form7 = new Form7("音声認識画面を開けません。", 280, 80);
							aM_form7.ShowDialog();
							Form1.OpenRecWindow_Enable = true;

						}
					}
					else
					{
						// The started process supplies the name stored in Form1.proc_name and is
						// waited on until idle.
						Process proc = System.Diagnostics.Process.Start(Form1.URL_RecWindow);
						Form1.proc_name = proc.ProcessName;
						proc.WaitForInputIdle();
					}
				}

				catch
				{
					Form1.BtnClicked = 0;
					Form7 aM_form7 = new Form7("音声認識画面を開けません。", 280, 80);
					aM_form7.ShowDialog();
					Form1.OpenRecWindow_Enable = true;
				}
			}
		}
		/// <summary>
		/// Shows a waiting dialog on a pool thread and pumps messages until Form1.RecogWindowOpend
		/// becomes true or 122 waits of 0.5 s (about 61 s) pass. It then closes the dialog,
		/// re-enables opening and, on timeout, shows advice.
		/// </summary>
		private async void open_brouser_message(string Dia_mess)
		{
			await Task.Run(() =>
			{
				Dialog1 aM_Dialog1 = new Dialog1(Dia_mess);
				aM_Dialog1.TopMost = true;
				aM_Dialog1.Show();
				Application.DoEvents();//必須
				Thread.Sleep(30);
				Application.DoEvents();//必須
				int cnt = 0;
				bool bln_openFalse = false;
				while (!Form1.RecogWindowOpend)
				{
					Thread.Sleep(500);// 0.5秒
					Application.DoEvents();
					if (cnt <= 120) { cnt++; }
					else { bln_openFalse = true; break; }
				}
				try
				{
					aM_Dialog1.Close();  // 閉じる。
					aM_Dialog1.Dispose();
				}
				catch { }
				Form1.OpenRecWindow_Enable = true;
				if (bln_openFalse)
				{
					Form7 aM_form7 = new Form7("音声認識画面が開かない場合はブラウザを起動した後に[音声認識画面を開く]ボタンをクリックしてください。", 770, 322);
					aM_form7.ShowDialog();
				}
			});
		}
		/// <summary>
		/// Hides the panel; Close is called only when the application is no longer open, because
		/// the Closing handler cancels otherwise.
		/// </summary>
		private void button2_Click(object sender, EventArgs e)
		{
			this.Visible = false;
			if (!(Form1.Gallavio_Voice_Open))
			{
				Close();
			}
		}
		/// <summary>
		/// Switches between the small and big heights while keeping the width; the SizeChanged
		/// handler then swaps button3's image.
		/// </summary>
		private void button3_Click(object sender, EventArgs e)
		{
			if (this.ClientSize.Height < Cli_Height_B)
			{ // Smallならbigに
				this.ClientSize = new System.Drawing.Size(this.ClientSize.Width, Form_CliSize_B.Height);
			}
			else
			{ // Bigならsmallに
				this.ClientSize = new System.Drawing.Size(this.ClientSize.Width, Form_CliSize_S.Height);
			}
		}
		/// <summary>
		/// A left click on the tray icon acts like button1, with the window in the foreground at
		/// the click excluded as focus target.
		/// </summary>
		private void notifyIcon1_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				NotTargetWin_hwnd = GetForegroundWindow();
				if (ActWin_hwnd == NotTargetWin_hwnd) { ActWin_hwnd = BackUpActWin_hwnd; }
				Btn_Click();
			}
		}
		private void pictureBox1_Click(object sender, EventArgs e)
		{
		}
		/// <summary>
		/// Updates both mode enums and the label; once Load has run, the detail settings are also
		/// written.
		/// </summary>
		private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
		{
			if ((comboBox1.SelectedIndex == 0))
			{
				Form1.mRecogMode2 = Form1.RecogMode2.Standard;
				Form1.mRecogMode = Form1.RecogMode.Standard;
				label1.Text = "標準";
			}
			else
			{
				Form1.mRecogMode2 = Form1.RecogMode2.OneWord;
				Form1.mRecogMode = Form1.RecogMode.OneWord;
				label1.Text = "一言";
			}

			if (form_loadComp)
			{
				SaveSettings_det();
			}
		}
		/// <summary>
		/// Writes the detail settings to the common iniDet.tsv under Program.initialsettingPath,
		/// and also to the per-user file when the startup settings folder exists.
		/// </summary>
		private void SaveSettings_det()
		{
			Form1.WriteSettings_detail((Program.initialsettingPath + @"\" + "iniDet.tsv"), false);// 共通

			string startup_Folder = Program.settingFilePath + "GallavioVoice起動時設定";
			string new_file_name = Program.settingFilePath + "GallavioVoice起動時設定" + @"\" + "DetailSettings_Params.ini";
			if (System.IO.Directory.Exists(startup_Folder))
			{   // ユーザ単位
				Form1.WriteSettings_detail(new_file_name, false);
			}
		}
		/// <summary>
		/// While recognition is on, choosing the other language stores it and starts the language
		/// change steps carried out by the loop; otherwise the language is only stored. Either way
		/// Form1.NeedSend_LangInfo is set.
		/// </summary>
		private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
		{
			if ((Form1.mrecogStatus == Form1.RecogStatus.ON_Oneshot) || (Form1.mrecogStatus == Form1.RecogStatus.ON_Standard))
			{
				if ((comboBox2.SelectedIndex == 0 && Form1.rec_lang == "en-US") || (comboBox2.SelectedIndex == 1 && Form1.rec_lang == "ja-JP"))
				{
					if (comboBox2.SelectedIndex == 0) { Form1.rec_lang = "ja-JP"; }
					else if (comboBox2.SelectedIndex == 1) { Form1.rec_lang = "en-US"; }

					Form1.mStatus_ToChangeRecLang = Form1.Status_toChangeRecLang.Changing_toOFF;
					Show_ActWindow();
				}
			}
			else
			{
				if (comboBox2.SelectedIndex == 0) { Form1.rec_lang = "ja-JP"; }
				else if (comboBox2.SelectedIndex == 1) { Form1.rec_lang = "en-US"; }
			}

			Form1.NeedSend_LangInfo = true;
		}
		/// <summary>
		/// Sets the mic button to the stored big or small edge and re-places the controls after it.
		/// bun is the edge difference, positive when growing. In full mode the outer size changes
		/// by bun in both directions, while mic-only mode fits the client size to the button.
		/// Example: edges 27 and 54 give bun = +27 or −27.
		/// </summary>
		private void F17_Layout_ReSize()
		{
			this.button1.Height = Convert.ToInt32(this.button1.Height * Window_Size_Ratio_form17);
			this.button1.Width = Convert.ToInt32(this.button1.Width * Window_Size_Ratio_form17);
			this.button1.Font
				= new System.Drawing.Font("Meiryo UI", this.button1.Font.Size * Window_Size_Ratio_form17, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));

			int bun;
			if (Form1.MicBtnSize_Big)
			{
				this.button1.Width = B_Btn1_HeightWidth;
				this.button1.Height = B_Btn1_HeightWidth;
				bun = B_Btn1_HeightWidth - s_Btn1_HeightWidth;
			}
			else
			{
				this.button1.Width = s_Btn1_HeightWidth;
				this.button1.Height = s_Btn1_HeightWidth;
				bun = s_Btn1_HeightWidth - B_Btn1_HeightWidth;
			}

			if (!Form1.F17_MicBtn_Only)
			{
				this.button1.Left = this.label1.Right + Convert.ToInt32(Window_Size_Ratio_form17 * 4.0f);
				Btn1_left = this.button1.Left;
			}
			else
			{
				this.button1.Left = label1.Left;
				Btn1_left = this.label1.Left;
			}

			this.button3.Left = Btn1_left + this.button1.Width + Convert.ToInt32(Window_Size_Ratio_form17 * 4.0f);
			this.button2.Left = this.button3.Right + Convert.ToInt32(Window_Size_Ratio_form17 * 4.0f);
			this.comboBox1.Top = this.button1.Bottom + Convert.ToInt32(Window_Size_Ratio_form17 * 4.0f);
			this.comboBox2.Top = this.comboBox1.Bottom;
			this.pictureBox1.Top = this.comboBox1.Top;
			this.pictureBox2.Top = (this.comboBox2.Top + this.comboBox2.Bottom) / 2 - this.pictureBox2.Height / 2;
			this.pictureBox3.Top = (this.comboBox1.Top + this.comboBox1.Bottom) / 2 - this.pictureBox3.Height / 2;
			this.pictureBox1.Top = (this.pictureBox2.Top + this.pictureBox3.Top) / 2;

			Cli_Height_S = Convert.ToInt32(this.button1.Top + this.button1.Height + Window_Size_Ratio_form17 * 2.0f);
			Cli_Height_B = Convert.ToInt32(this.comboBox2.Top + this.comboBox2.Height + Window_Size_Ratio_form17 * 6.0f);
			Cli_Width = Convert.ToInt32(this.button2.Right + Window_Size_Ratio_form17 * 6.0f);

			Form_CliSize_S = new System.Drawing.Size(Cli_Width, Cli_Height_S);
			Form_CliSize_B = new System.Drawing.Size(Cli_Width, Cli_Height_B);

			this.pictureBox1.Left = this.label2.Right + Convert.ToInt32(Window_Size_Ratio_form17 * 4.0f);
			this.label2.Top = pictureBox1.Top + pictureBox1.Height / 2 - label2.Height / 2;

			if (!Form1.F17_MicBtn_Only)
			{
				this.Height = this.Height + bun;
				this.Width = this.Width + bun;
			}
			else
			{
				ClientSize = new System.Drawing.Size
					(Convert.ToInt32(this.button1.Right + Window_Size_Ratio_form17 * 6.0f), Cli_Height_S);
			}
		}
		/// <summary>
		/// Disposes the designer components together with the form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Designer setup; the sizes here are the ratio 1.0 values that get_origSize_Pos captures
		/// and set_window_Layout scales.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form17));
			this.button1 = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.button2 = new System.Windows.Forms.Button();
			this.button3 = new System.Windows.Forms.Button();
			this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.label2 = new System.Windows.Forms.Label();
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.comboBox2 = new System.Windows.Forms.ComboBox();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.pictureBox3 = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
			this.SuspendLayout();
			// button1
			this.button1.BackColor = System.Drawing.Color.Lime;
			this.button1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button1.Font = new System.Drawing.Font("Meiryo UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.button1.ForeColor = System.Drawing.Color.Black;
			this.button1.Location = new System.Drawing.Point(54, 0);
			this.button1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(18, 18);
			this.button1.TabIndex = 0;
			this.button1.TabStop = false;
			this.toolTip1.SetToolTip(this.button1, "音声認識画面を開いて音声認識を開始します。");
			this.button1.UseVisualStyleBackColor = false;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// label1
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.Color.AliceBlue;
			this.label1.Font = new System.Drawing.Font("Meiryo UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.label1.ForeColor = System.Drawing.Color.DimGray;
			this.label1.Location = new System.Drawing.Point(17, 0);
			this.label1.Name = "label1";
			this.label1.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
			this.label1.Size = new System.Drawing.Size(29, 16);
			this.label1.TabIndex = 2;
			this.label1.Text = "一言";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// toolTip1
			this.toolTip1.ShowAlways = true;
			// button2
			this.button2.BackColor = System.Drawing.Color.WhiteSmoke;
			this.button2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button2.ForeColor = System.Drawing.Color.DimGray;
			this.button2.Location = new System.Drawing.Point(99, 0);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(18, 18);
			this.button2.TabIndex = 4;
			this.button2.TabStop = false;
			this.button2.UseVisualStyleBackColor = false;
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// button3
			this.button3.BackColor = System.Drawing.Color.WhiteSmoke;
			this.button3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button3.ForeColor = System.Drawing.Color.DimGray;
			this.button3.Location = new System.Drawing.Point(78, 0);
			this.button3.Name = "button3";
			this.button3.Size = new System.Drawing.Size(18, 18);
			this.button3.TabIndex = 5;
			this.button3.TabStop = false;
			this.button3.UseVisualStyleBackColor = false;
			this.button3.Click += new System.EventHandler(this.button3_Click);
			// notifyIcon1
			this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
			this.notifyIcon1.Text = "notifyIcon1";
			this.notifyIcon1.Visible = true;
			// pictureBox1
			this.pictureBox1.Location = new System.Drawing.Point(74, 30);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(28, 28);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox1.TabIndex = 6;
			this.pictureBox1.TabStop = false;
			this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
			// label2
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Meiryo UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.label2.ForeColor = System.Drawing.Color.DimGray;
			this.label2.Location = new System.Drawing.Point(20, 36);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(40, 28);
			this.label2.TabIndex = 7;
			this.label2.Text = "\r\n認識中\r\n";
			// comboBox1
			this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox1.FormattingEnabled = true;
			this.comboBox1.Location = new System.Drawing.Point(38, 22);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new System.Drawing.Size(76, 21);
			this.comboBox1.TabIndex = 8;
			this.comboBox1.TabStop = false;
			this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
			// comboBox2
			this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox2.FormattingEnabled = true;
			this.comboBox2.Location = new System.Drawing.Point(38, 44);
			this.comboBox2.Name = "comboBox2";
			this.comboBox2.Size = new System.Drawing.Size(76, 21);
			this.comboBox2.TabIndex = 9;
			this.comboBox2.TabStop = false;
			this.comboBox2.SelectedIndexChanged += new System.EventHandler(this.comboBox2_SelectedIndexChanged);
			// pictureBox2
			this.pictureBox2.Location = new System.Drawing.Point(12, 44);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(20, 20);
			this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox2.TabIndex = 10;
			this.pictureBox2.TabStop = false;
			// pictureBox3
			this.pictureBox3.Location = new System.Drawing.Point(12, 20);
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.Size = new System.Drawing.Size(20, 20);
			this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox3.TabIndex = 11;
			this.pictureBox3.TabStop = false;
			// Form17
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(120, 68);
			this.ControlBox = false;
			this.Controls.Add(this.pictureBox3);
			this.Controls.Add(this.pictureBox2);
			this.Controls.Add(this.comboBox2);
			this.Controls.Add(this.comboBox1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.button3);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.button1);
			this.Font = new System.Drawing.Font("Meiryo UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(10, 10);
			this.Name = "Form17";
			this.ShowInTaskbar = false;
			this.Tag = "";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form17_Closing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form17_Closed);
			this.Load += new System.EventHandler(this.Form17_Load);
			this.SizeChanged += new System.EventHandler(this.Fom17_SizeChanged);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
