/*
 * Hosts the main window and the static state that the other windows read: recognition status
 * flags, the detail and window settings, and the live correction table. Settings move between
 * these fields and tab-separated files by reflection, where each name in detail_Params or
 * window_Params is a public static field of Form1. ReadSettings therefore has to run before the
 * window is built, or the controls start from the defaults. The constructor fills the controls
 * from the fields, loads the selected correction table, starts the speech server on
 * WebSocket_Port, then creates the panel and starts the 100 ms timer that polls the keys and, on
 * Mono, restacks new windows.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Speach_Input
{
	public class Form1 : Form
	{
		public enum RecogStatus : int
		{
			OFF,
			ON_Standard,
			ON_Oneshot,
			Changing,
			Other,
		}
		public enum RecogMode : int
		{
			Standard,
			OneWord,
		}
		public enum RecogMode2 : int
		{
			Standard,
			OneWord,
		}
		/// <summary>
		/// The order must match Form16's comboBox1 items, because the value is stored and restored
		/// as that combo's SelectedIndex; None keeps the constructor from showing the panel.
		/// </summary>
		public enum Rec_ONOFF_Size : int
		{
			Big,
			Small,
			Last_Size,
			None,
		}
		/// <summary>
		/// The order must match Form16's comboBox2 items, for the same index mapping as
		/// Rec_ONOFF_Size.
		/// </summary>
		public enum Rec_ONOFF_Pos : int
		{
			Lower_Right,
			Bottom_Left,
			Bottom_Center,
			Last_Pos,
		}
		public enum Status_toChangeRecLang : int
		{
			NotChange,
			Changing_toOFF,
			Changing_toON,
		}
		public enum Status_toChangeRecMode : int
		{
			NotChange,
			Changing_toOFF,
			Changing_toON,
		}

		// State shared by the panel, the table editor and the speech server.
		public static bool Gallavio_Voice_Open;
		/// <summary>
		/// A mode change in comboBox4 starts the restart cycle only when this is one of the two ON
		/// values.
		/// </summary>
		public static RecogStatus mrecogStatus = RecogStatus.OFF;
		public static Status_toChangeRecLang mStatus_ToChangeRecLang = Status_toChangeRecLang.NotChange;
		public static Status_toChangeRecMode mstatus_ToChangeRecMode = Status_toChangeRecMode.NotChange;
		public static int websocket_connect_count;
		public static int BtnClicked;
		public static bool RecogWindowOpend;
		public static bool toRecON;
		public static bool toRecOFF;
		public static bool NeedSend_LangInfo;
		public static bool OpenRecWindow_Enable = true;
		public static bool RecOnOffChange_Enable = true;
		public static bool RecOnOffNotice_Suspend_ModeChanging;
		public static bool RecOnOffNotice_Suspend_LangChanging;
		public static bool CtrWinPressed;
		public static bool first_Loop_afterCheck_SharedMemory = true;
		public static bool changeTo_notUseSharedMemory;
		/// <summary>
		/// While true, hiding the panel does not write the settings files.
		/// </summary>
		public static bool not_outputSettings_form17Unvisible;
		/// <summary>
		/// Cleared by Form1_Resize when minimizing hides this window.
		/// </summary>
		public static bool MainWindow_Visible = true;
		public static bool frm17_load_fail;
		public static bool form2_visible;
		public static bool form2_SizeMin;
		public static bool form4_opend;
		public static bool form16_opend;
		/// <summary>
		/// Cleared by Form16 when it closes.
		/// </summary>
		public static bool form19_opend;
		public static bool frm25_opend_f2;
		public static DateTime Time_StartRec;
		public static string proc_name = "";
		public static int mform17_MinWidth;
		public static int mform17_MinHeight;
		public static int temp_WinPos_Correct_X;
		public static int temp_WinPos_Correct_Y;
		public static int temp_WinScroll_Correct_X;
		public static int temp_WinScroll_Correct_Y;

		// The live correction table: maxrow rows of before-text and after-text, the after-text
		// holding the escape strings below in place of the key tokens.
		public static int limitRow = 1000;
		/// <summary>
		/// Count of filled rows. After Load_CorrectTable, every slot at or past maxrow is null.
		/// </summary>
		public static int maxrow;
		/// <summary>
		/// There are limitRow + 1 slots, but Load_CorrectTable fills at most limitRow of them, so
		/// slot limitRow is always null after a load.
		/// </summary>
		public static string[] BeforeValue = new string[limitRow + 1];
		public static string[] AfterInput = new string[limitRow + 1];
		/// <summary>
		/// These are Unicode private-use code points. Load_CorrectTable puts them in the after-text
		/// in place of {改行コード}, {Enter}, {Shift+Enter} and {Back Space}.
		/// </summary>
		public static string escape_NewRowCode = "\uE000";
		public static string escape_EnterKey = "\uE001";
		public static string escape_ShiftEnterKey = "\uE002";
		public static string escape_BackSpace = "\uE003";

		/// <summary>
		/// Form11 loads its image10.png and image11.png from here.
		/// </summary>
		public static string ImagePath = Program.ExePath + @"\image";
		public static string sound_on = Program.ExePath + @"\sound\on.wav";
		public static string sound_off = Program.ExePath + @"\sound\off.wav";
		public static string CorrectTablePath = Program.ExePath + @"\CorrectTable";
		// The effective panel ratio (screen ratio times this percentage) never drops below 1.
		public static int intMinHyoujiRatio_ONOFF = Math.Min(100, (int)Math.Ceiling(100.0f / Program.WindowSizeRatio));

		// Detail settings (WriteSettings_detail).
		public static RecogMode mRecogMode = RecogMode.Standard;
		public static RecogMode2 mRecogMode2 = RecogMode2.Standard;
		public static string rec_lang = "ja-JP";
		public static int Browser_Index = 2;
		public static bool CtrWin_Input;
		public static string corr_tableName = "";
		public static bool Enter_EmulateEnable;
		public static bool sound_notice_RecOnOff = true;
		public static bool Rec_ONOFF_Change_Notice = true;
		public static bool EnableChangeLang_OnRecON;
		public static bool use_SharedMemory_forRecStart;
		public static bool MainAndCorrectTableWindow_SizeAndPos_LastValue = true;
		public static Rec_ONOFF_Size mRec_ONOFF_Size = Rec_ONOFF_Size.Big;
		public static Rec_ONOFF_Pos mRec_ONOFF_Pos = Rec_ONOFF_Pos.Lower_Right;
		public static bool MicBtnSize_Big;
		public static bool F17_MicBtn_Only;
		public static int intHyoujiRatio_ONOFF = 100;
		/// <summary>
		/// ReadSettings multiplies Program.WindowSizeRatio by this percentage: a ratio of 1.5 with
		/// 80 gives WindowSize_Ratio2 = 1.2.
		/// </summary>
		public static int intHyoujiRatio = 100;
		public static bool FixedSettings;
		public static string URL_RecWindow = "";
		/// <summary>
		/// Passed to SpeechServer.Start by the constructor, so a changed port takes effect only at
		/// the next start.
		/// </summary>
		public static int WebSocket_Port = 55100;
		public static bool MouseCmd_Enable;
		public static string MouseCmd_Up = "上";
		public static string MouseCmd_Down = "下";
		public static string MouseCmd_Left = "左";
		public static string MouseCmd_Right = "右";
		public static string MouseCmd_Click = "クリック";
		public static string MouseCmd_Stop = "ストップ";

		// Window settings (WriteSettings_window): positions and sizes as screen fractions.
		public static float WinPos_ONOFF_X = -1;
		public static float WinPos_ONOFF_Y = -1;
		public static float WinSize_ONOFF_X;
		public static float WinSize_ONOFF_Y;
		public static float WinPos_Correct_X = -1.2f;
		public static float WinPos_Correct_Y = -1.2f;
		public static float WinSize_Correct_X;
		public static float WinSize_Correct_Y;
		public static float WinScroll_Correct_X;
		public static float WinScroll_Correct_Y;
		public static int intLastBairitu_form2 = 100;

		/// <summary>
		/// Each entry is the exact name of a public static field of Form1 and also its key in the
		/// settings files, found by reflection in WriteParams and ReadParams. Renaming a field
		/// means renaming its entry, and stored files then lose that value.
		/// </summary>
		private static readonly string[] detail_Params = { "mRecogMode", "mRecogMode2", "rec_lang", "Browser_Index", "CtrWin_Input", "corr_tableName", "Enter_EmulateEnable", "sound_notice_RecOnOff", "Rec_ONOFF_Change_Notice", "EnableChangeLang_OnRecON", "use_SharedMemory_forRecStart", "MainAndCorrectTableWindow_SizeAndPos_LastValue", "mRec_ONOFF_Size", "mRec_ONOFF_Pos", "MicBtnSize_Big", "F17_MicBtn_Only", "intHyoujiRatio_ONOFF", "intHyoujiRatio", "FixedSettings", "URL_RecWindow", "WebSocket_Port", "MouseCmd_Enable", "MouseCmd_Up", "MouseCmd_Down", "MouseCmd_Left", "MouseCmd_Right", "MouseCmd_Click", "MouseCmd_Stop" };
		/// <summary>
		/// Uses the same reflection lookup as detail_Params; intLastBairitu_form2 is the only int
		/// here, and the others are floats written with the invariant culture.
		/// </summary>
		private static readonly string[] window_Params = { "WinPos_ONOFF_X", "WinPos_ONOFF_Y", "WinSize_ONOFF_X", "WinSize_ONOFF_Y", "WinPos_Correct_X", "WinPos_Correct_Y", "WinSize_Correct_X", "WinSize_Correct_Y", "WinScroll_Correct_X", "WinScroll_Correct_Y", "intLastBairitu_form2" };

		[DllImport("user32.dll")]
		private static extern short GetAsyncKeyState(int vKey);
		/// <summary>
		/// Virtual-key codes for [Ctrl] and the left and right [Windows] keys, polled by
		/// timer1_Tick.
		/// </summary>
		private const int VK_CONTROL = 0x11;
		private const int VK_LWIN = 0x5B;
		private const int VK_RWIN = 0x5C;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem Item_View;
		private System.Windows.Forms.ToolStripMenuItem Item_OnlyMicBtn;
		private System.Windows.Forms.ToolStripMenuItem Item_MicBtnSize;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox comboBox1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox comboBox4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ListBox listBox;
		private System.Windows.Forms.CheckBox checkBox3;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Timer timer1;
		private Form17 mform17;
		private SpeechServer mSpeechServer;
		/// <summary>
		/// True only when the Mono runtime type exists, and only then does timer1_Tick restack
		/// windows.
		/// </summary>
		private static readonly bool onMono = Type.GetType("Mono.Runtime") != null;
		/// <summary>
		/// Forms already restacked, so each open form is restacked once. Disposed forms are removed
		/// on each tick.
		/// </summary>
		private System.Collections.Generic.HashSet<Form> stacked_Forms = new System.Collections.Generic.HashSet<Form>();

		public Form1()
		{
			InitializeComponent();
			Gallavio_Voice_Open = true;

			// Clamps the stored index to the three browser items, so a stored 5 selects 2 and -1
			// selects 0. Setting SelectedIndex raises comboBox1_SelectedIndexChanged, which writes
			// the clamped value back to Browser_Index.
			comboBox1.SelectedIndex = Math.Max(0, Math.Min(2, Browser_Index));
			// mRecogMode is 0 or 1, matching comboBox4's two items. The change event this raises
			// returns at once, because the mode it computes equals mRecogMode.
			comboBox4.SelectedIndex = (int)mRecogMode;
			checkBox3.Checked = CtrWin_Input;
			Show_SettingLabels(label13, label14);

			// The list holds the tables of CorrectTablePath; the stored table is selected, or else
			// the first one.
			if (Directory.Exists(CorrectTablePath))
			{
				// Items are the file names without the .tsv extension, sorted ordinally so that
				// the order does not depend on the culture.
				listBox.Items.AddRange(Directory.GetFiles(CorrectTablePath, "*.tsv").Select(f => Path.GetFileNameWithoutExtension(f)).OrderBy(n => n, StringComparer.Ordinal).ToArray());
			}
			// IndexOf gives -1 when the stored name is absent, which leaves nothing selected. Any
			// index of 0 or more raises listBox_SelectedIndexChanged, which loads that table.
			listBox.SelectedIndex = listBox.Items.IndexOf(corr_tableName);
			// With no tables at all the selection stays -1 and no table is loaded.
			if (listBox.SelectedIndex < 0 && listBox.Items.Count > 0) { listBox.SelectedIndex = 0; }

			// The panel's status loop, the wait dialog and Mono's sounds each hold a pool thread; keep enough ready that the server's socket work never waits behind them.
			System.Threading.ThreadPool.SetMinThreads(32, 32);
			mSpeechServer = new SpeechServer(checkBox3);
			mSpeechServer.Start(WebSocket_Port);

			mform17 = new Form17(comboBox1, comboBox4, this, label13, label14, checkBox3, Item_MicBtnSize, Item_OnlyMicBtn, listBox);
			// Subscribed before Show so that the panel's first visibility change is seen. With
			// Rec_ONOFF_Size.None the panel is created but not shown here.
			mform17.VisibleChanged += new System.EventHandler(this.mform17_VisibleChanged);
			if (mRec_ONOFF_Size != Rec_ONOFF_Size.None)
			{
				mform17.Show();
			}
			timer1.Start();
		}

		/// <summary>
		/// Reads the common settings, then the per-user ones when the start-up settings folder
		/// holds them. FixedSettings is taken from the common file alone.
		/// </summary>
		public static void ReadSettings()
		{
			// Creates the common folder so that later writes to it can succeed. Missing files are
			// skipped by ReadParams.
			Directory.CreateDirectory(Program.initialsettingPath);
			ReadParams(Program.initialsettingPath + @"\iniDet.tsv", detail_Params);
			ReadParams(Program.initialsettingPath + @"\iniWindow.tsv", window_Params);
			// Kept before the per-user reads and put back after them, which would otherwise
			// overwrite it.
			bool fixedSettings = FixedSettings;
			ReadParams(Startup_Folder + @"\DetailSettings_Params.ini", detail_Params);
			ReadParams(Startup_Folder + @"\WindowSettings_Params.ini", window_Params);
			FixedSettings = fixedSettings;
			// Computed after both reads so that the final intHyoujiRatio counts.
			Program.WindowSize_Ratio2 = Program.WindowSizeRatio * intHyoujiRatio / 100.0f;
		}

		// The per-user start-up settings folder that the panel and the table editor write to.
		public static string Startup_Folder => Program.settingFilePath + "GallavioVoice起動時設定";

		public static void WriteSettings_detail(string path, bool errMessage_show)
		{
			WriteParams(path, detail_Params, errMessage_show);
		}

		/// <summary>
		/// Never shows the error dialog, even when the detail write would.
		/// </summary>
		public static void WriteSettings_window(string path)
		{
			WriteParams(path, window_Params, false);
		}

		/// <summary>
		/// Writes both settings files to the common folder, and to the start-up settings folder
		/// when it exists.
		/// </summary>
		public static void Save_AllSettings(bool errMessage_show)
		{
			// The common files are always written. The per-user ones are written only into an
			// existing folder, so saving never creates it.
			WriteSettings_detail(Program.initialsettingPath + @"\iniDet.tsv", errMessage_show);
			WriteSettings_window(Program.initialsettingPath + @"\iniWindow.tsv");
			if (Directory.Exists(Startup_Folder))
			{
				WriteSettings_detail(Startup_Folder + @"\DetailSettings_Params.ini", errMessage_show);
				WriteSettings_window(Startup_Folder + @"\WindowSettings_Params.ini");
			}
		}

		// One "name<TAB>value" line for each setting, values in the invariant culture.
		private static void WriteParams(string path, string[] names, bool errMessage_show)
		{
			try
			{
				// Convert.ToString with the invariant culture writes floats with a period (0.25),
				// bools as True or False, and enums by name, all of which ReadParams parses back
				// with the same culture.
				File.WriteAllLines(path, names.Select(n => n + "\t" + Convert.ToString(typeof(Form1).GetField(n).GetValue(null), CultureInfo.InvariantCulture)));
			}
			catch
			{
				// Any write failure is swallowed, and the dialog appears only when errMessage_show
				// is set.
				if (errMessage_show)
				{
					Form7 aM_form7 = new Form7("設定を保存できません。", 250, 65);
					aM_form7.ShowDialog();
				}
			}
		}

		// Unknown names and values that do not parse are skipped, so their defaults stay.
		private static void ReadParams(string path, string[] names)
		{
			if (!File.Exists(path)) { return; }
			foreach (string line in File.ReadAllLines(path))
			{
				// Splitting into at most two parts keeps any further tab inside the value. A line
				// without a tab gives one part and is skipped.
				string[] item = line.Split(new char[] { '\t' }, 2);
				// Only names in the given list are set, so a detail name found in a window file is
				// ignored.
				if (item.Length < 2 || !names.Contains(item[0])) { continue; }
				System.Reflection.FieldInfo field = typeof(Form1).GetField(item[0]);
				try
				{
					// Enums go through Enum.Parse, which accepts a name or a numeric string such
					// as "1"; other types go through Convert.ChangeType. A value that fails to
					// parse throws, and the empty catch leaves the current value.
					field.SetValue(null, field.FieldType.IsEnum ? Enum.Parse(field.FieldType, item[1]) : Convert.ChangeType(item[1], field.FieldType, CultureInfo.InvariantCulture));
				}
				catch { }
			}
		}

		/// <summary>
		/// Fills the live correction table from the selected table's file, with the key tokens
		/// turned into the escape strings as the table editor does.
		/// </summary>
		public static void Load_CorrectTable()
		{
			// Clears every slot, so rows from a longer table loaded earlier do not remain past the
			// new maxrow.
			System.Array.Clear(BeforeValue, 0, limitRow + 1);
			System.Array.Clear(AfterInput, 0, limitRow + 1);
			maxrow = 0;
			string path = CorrectTablePath + "\\" + corr_tableName + ".tsv";
			// A missing file leaves the table empty with maxrow 0.
			if (!File.Exists(path)) { return; }
			// Take(limitRow) keeps at most 1000 rows, so a longer file is cut off.
			foreach (string[] cells in Output_InputTsv.ReadTsv(path).Take(limitRow))
			{
				BeforeValue[maxrow] = cells[0];
				// The four replacements run in turn: "了解{Enter}" becomes "了解" followed by
				// escape_EnterKey.
				AfterInput[maxrow] = cells[1].Replace("{改行コード}", escape_NewRowCode).Replace("{Enter}", escape_EnterKey).Replace("{Shift+Enter}", escape_ShiftEnterKey).Replace("{Back Space}", escape_BackSpace);
				maxrow++;
			}
		}

		public static void Show_SettingLabels(Label frm1_label13, Label frm1_label14)
		{
			frm1_label13.Text = "音声によるEnterキーの操作：" + (Enter_EmulateEnable ? "許可" : "不許可");
			frm1_label14.Text = "共有メモリによる音声認識開始：" + (use_SharedMemory_forRecStart ? "有効" : "無効");
		}

		private void listBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Guards against the -1 raised when the selection is cleared, as in the constructor
			// when the stored table is absent.
			if (listBox.SelectedIndex >= 0)
			{
				corr_tableName = listBox.SelectedItem.ToString();
				Load_CorrectTable();
			}
		}

		private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
		{
			Browser_Index = comboBox1.SelectedIndex;
		}

		/// <summary>
		/// A mode change while recognition is ON runs the OFF-then-ON cycle of the panel's status
		/// loop, so the page restarts in the new mode.
		/// </summary>
		private void comboBox4_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Index 0 gives Standard, and any other index gives OneWord.
			RecogMode mode = (comboBox4.SelectedIndex == 0) ? RecogMode.Standard : RecogMode.OneWord;
			// Returning on an unchanged mode keeps a re-selection, or the constructor's first
			// assignment, from starting a restart cycle.
			if (mode == mRecogMode) { return; }
			mRecogMode = mode;
			// The value cast relies on both enums listing Standard and then OneWord.
			mRecogMode2 = (RecogMode2)mode;
			// When recognition is not ON, only the fields change and no cycle is requested.
			if (mrecogStatus == RecogStatus.ON_Standard || mrecogStatus == RecogStatus.ON_Oneshot)
			{
				mstatus_ToChangeRecMode = Status_toChangeRecMode.Changing_toOFF;
			}
		}

		private void checkBox3_CheckedChanged(object sender, EventArgs e)
		{
			CtrWin_Input = checkBox3.Checked;
		}

		// Tracks whether [Ctrl] and [Windows] are held, for input with checkBox3 on.
		private void timer1_Tick(object sender, EventArgs e)
		{
			// GetAsyncKeyState returns a negative short while a key is down. The flag is therefore
			// true only when checkBox3 is on, [Ctrl] is down and either [Windows] key is down.
			CtrWinPressed = checkBox3.Checked && GetAsyncKeyState(VK_CONTROL) < 0 && (GetAsyncKeyState(VK_LWIN) < 0 || GetAsyncKeyState(VK_RWIN) < 0);
			if (onMono)
			{
				// An InvalidOperationException from the open-forms collection abandons that tick's
				// restacking.
				try
				{
					stacked_Forms.RemoveWhere(f => f.IsDisposed);
					// HashSet.Add returns true only for a form not yet in the set, so each form is
					// restacked on the first tick it is seen. ToList takes a copy before any
					// Restack call.
					foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => stacked_Forms.Add(f)).ToList()) { Restack(f); }
				}
				catch (InvalidOperationException) { }
			}
		}

		/// <summary>
		/// Mono stacks a container's child windows in the reverse of their collection order, so a
		/// control added later covers the earlier ones (the table editor's row buttons lie under
		/// their group box). Each newly opened window is stacked again in collection order.
		/// </summary>
		private static void Restack(Control parent)
		{
			// Copied to an array because BringToFront reorders parent.Controls while the loop
			// runs.
			Control[] children = parent.Controls.Cast<Control>().ToArray();
			// Bringing each child to the front from last to first leaves the first child on top:
			// children A, B, C end with A in front of B, and B in front of C.
			for (int i = children.Length - 1; i >= 0; i--)
			{
				children[i].BringToFront();
				// Only Panel and GroupBox children are descended into; other containers keep their
				// order.
				if (children[i] is Panel || children[i] is GroupBox) { Restack(children[i]); }
			}
		}

		/// <summary>
		/// Minimizing hides the main window to the tray; the panel's menu shows it again.
		/// </summary>
		private void Form1_Resize(object sender, EventArgs e)
		{
			if (this.WindowState == FormWindowState.Minimized)
			{
				this.ShowInTaskbar = false;
				this.Visible = false;
				MainWindow_Visible = false;
			}
		}

		// The user hiding the panel writes the settings; a hide for re-layout does not.
		private void mform17_VisibleChanged(object sender, EventArgs e)
		{
			if (!mform17.Visible && !not_outputSettings_form17Unvisible && Gallavio_Voice_Open)
			{
				Save_AllSettings(false);
			}
		}

		/// <summary>
		/// Ends the program: the status loop stops, the panel closes for real, the settings are
		/// written and the speech server stops.
		/// </summary>
		private void Form1_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Cleared before mform17.Close, so that closing the panel does not make
			// mform17_VisibleChanged save; the single save follows.
			Gallavio_Voice_Open = false;
			timer1.Stop();
			mform17.Close();
			Save_AllSettings(false);
			mSpeechServer.Stop();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The item order of comboBox1 and comboBox4 is the index stored in Browser_Index and
		/// mRecogMode. timer1's 100 ms interval sets how often the keys are polled.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.Item_View = new System.Windows.Forms.ToolStripMenuItem();
			this.Item_OnlyMicBtn = new System.Windows.Forms.ToolStripMenuItem();
			this.Item_MicBtnSize = new System.Windows.Forms.ToolStripMenuItem();
			this.label1 = new System.Windows.Forms.Label();
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.comboBox4 = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.listBox = new System.Windows.Forms.ListBox();
			this.checkBox3 = new System.Windows.Forms.CheckBox();
			this.label13 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.menuStrip1.SuspendLayout();
			this.SuspendLayout();
			// menuStrip1
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.Item_View });
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(400, 24);
			this.menuStrip1.TabIndex = 0;
			// Item_View
			this.Item_View.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.Item_OnlyMicBtn, this.Item_MicBtnSize });
			this.Item_View.Name = "Item_View";
			this.Item_View.Text = "表示";
			// Item_OnlyMicBtn
			this.Item_OnlyMicBtn.CheckOnClick = true;
			this.Item_OnlyMicBtn.Name = "Item_OnlyMicBtn";
			this.Item_OnlyMicBtn.Text = "マイクボタンのみ表示 （音声認識ON/OFF ウィンドウ）";
			// Item_MicBtnSize
			this.Item_MicBtnSize.CheckOnClick = true;
			this.Item_MicBtnSize.Name = "Item_MicBtnSize";
			this.Item_MicBtnSize.Text = "マイクボタンのサイズ：大";
			// label1
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 38);
			this.label1.Name = "label1";
			this.label1.Text = "ブラウザ";
			// comboBox1
			this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox1.Items.AddRange(new object[] { "Google Chrome", "Microsoft Edge", "既定のブラウザ" });
			this.comboBox1.Location = new System.Drawing.Point(120, 34);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new System.Drawing.Size(260, 24);
			this.comboBox1.TabIndex = 1;
			this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
			// label2
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 72);
			this.label2.Name = "label2";
			this.label2.Text = "認識モード";
			// comboBox4
			this.comboBox4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox4.Items.AddRange(new object[] { "標準モード", "一言モード" });
			this.comboBox4.Location = new System.Drawing.Point(120, 68);
			this.comboBox4.Name = "comboBox4";
			this.comboBox4.Size = new System.Drawing.Size(260, 24);
			this.comboBox4.TabIndex = 2;
			this.comboBox4.SelectedIndexChanged += new System.EventHandler(this.comboBox4_SelectedIndexChanged);
			// label3
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(12, 104);
			this.label3.Name = "label3";
			this.label3.Text = "補正テーブル";
			// listBox
			this.listBox.Location = new System.Drawing.Point(120, 102);
			this.listBox.Name = "listBox";
			this.listBox.Size = new System.Drawing.Size(260, 100);
			this.listBox.TabIndex = 3;
			this.listBox.SelectedIndexChanged += new System.EventHandler(this.listBox_SelectedIndexChanged);
			// checkBox3
			this.checkBox3.AutoSize = true;
			this.checkBox3.Location = new System.Drawing.Point(15, 214);
			this.checkBox3.Name = "checkBox3";
			this.checkBox3.TabIndex = 4;
			this.checkBox3.Text = "[Ctrl]+[Windows]を押下で入力";
			this.checkBox3.CheckedChanged += new System.EventHandler(this.checkBox3_CheckedChanged);
			// label13
			this.label13.AutoSize = true;
			this.label13.ForeColor = System.Drawing.Color.DimGray;
			this.label13.Location = new System.Drawing.Point(12, 246);
			this.label13.Name = "label13";
			// label14
			this.label14.AutoSize = true;
			this.label14.ForeColor = System.Drawing.Color.DimGray;
			this.label14.Location = new System.Drawing.Point(12, 270);
			this.label14.Name = "label14";
			// timer1
			this.timer1.Interval = 100;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// Form1
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(400, 300);
			this.Controls.Add(this.label14);
			this.Controls.Add(this.label13);
			this.Controls.Add(this.checkBox3);
			this.Controls.Add(this.listBox);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.comboBox4);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.comboBox1);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.menuStrip1);
			this.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MainMenuStrip = this.menuStrip1;
			this.MaximizeBox = false;
			this.Name = "Form1";
			this.Text = "音声入力";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
			this.Resize += new System.EventHandler(this.Form1_Resize);
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
