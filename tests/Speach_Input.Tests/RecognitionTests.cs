/*
 * Tests the path from the mic button, the tray icon and the mode and language selectors, through
 * Form1's WebSocket server, to a recognition page and back. The nested Page plays the page. It
 * connects on the port AppTest chose for this test, consumes the LANG greeting, and answers each
 * ON or OFF with the STATUS the program waits for. This lets a test check the program's state,
 * labels and tray tooltip after each round trip. Other tests open the page through a script, fail
 * to open it, and start recognition through a shared-memory word.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Speach_Input;
using WebSocketSharp;
using Xunit;

namespace Speach_Input.Tests
{
	public class RecognitionTests : AppTest
	{
		/// <summary>
		/// A recognition page on the test's side of the socket: it records what the program sends
		/// and answers ON and OFF as the page does.
		/// </summary>
		private sealed class Page : IDisposable
		{
			/// <summary>
			/// Filled on the socket's thread; Next takes the messages in the order they arrived.
			/// </summary>
			public readonly BlockingCollection<string> Received = new BlockingCollection<string>();
			/// <summary>
			/// The port is read when the Page is built, so a Page is made only after Start has the
			/// server listening there.
			/// </summary>
			private readonly WebSocket ws = new WebSocket("ws://localhost:" + Form1.WebSocket_Port + "/");

			public Page()
			{
				ws.OnMessage += (s, e) =>
				{
					Received.Add(e.Data);
					string[] item = e.Data.Split('\t');
					// ON carries the mode in its second field. "OneWord" is answered as
					// ON_Oneshot, and any other mode as ON_Standard.
					if (item[0] == "ON") { Send("STATUS\t" + (item[1] == "OneWord" ? "ON_Oneshot" : "ON_Standard")); }
					if (item[0] == "OFF") { Send("STATUS\tOFF"); }
				};
				ws.Connect();
				// A count of 1 means the program has registered this page. Its first message is
				// the current language, and consuming it here lets Next start at later messages.
				Wait(() => Form1.websocket_connect_count == 1);
				Assert.Equal("LANG\t" + Form1.rec_lang, Next());
			}

			public void Send(string message) { ws.Send(message); }

			public string Next()
			{
				string message;
				// Wait pumps the UI thread meanwhile, so sends the program makes from that thread
				// still go out. With one consumer, TryTake then succeeds.
				Wait(() => Received.Count > 0);
				Received.TryTake(out message);
				return message;
			}

			/// <summary>
			/// Closing lets the program see the page leave, which the tests observe through the
			/// tooltip going to "None".
			/// </summary>
			public void Dispose() { ws.Close(); }
		}

		private Form1 form1;
		private Form17 form17;

		private void StartProgram()
		{
			form1 = Start();
			form17 = Get<Form17>(form1, "mform17");
		}

		/// <summary>
		/// The tray icon sits on the panel, and its tooltip text reflects the recognition state.
		/// </summary>
		private NotifyIcon Tray => Get<NotifyIcon>(form17, "notifyIcon1");

		/// <summary>
		/// Expected tooltips are read from the panel's own tool_tip_message_ fields instead of
		/// being repeated as literals.
		/// </summary>
		private string Tip(string name) => Get<string>(form17, "tool_tip_message_" + name);

		[Fact]
		public void MicButton_WithNoPage_OpensPage_WaitsAndStartsRecognition()
		{
			// The repository root is five levels above the exe folder. The page URL is a script in
			// the repository's stubs folder, which receives the server address and an input file
			// through the environment.
			string repo = Path.GetFullPath(Path.Combine(Program.ExePath, "../../../../.."));
			Form1.URL_RecWindow = Path.Combine(repo, "stubs/RecPage/open-recpage.sh");
			Environment.SetEnvironmentVariable("RECPAGE_SERVER", "ws://localhost:" + Form1.WebSocket_Port + "/");
			Environment.SetEnvironmentVariable("RECPAGE_INPUT", Path.Combine(Dir, "input.txt"));
			StartProgram();

			Click(form17, "button1");
			// BtnClicked stays 1 while the click waits for the page, and returns to 0 once
			// recognition is ON.
			Assert.Equal(1, Form1.BtnClicked);
			// The wait dialog shows while the page opens. The 20 s limit leaves room for the
			// script to start.
			Wait(() => OpenForms().OfType<Dialog1>().Any(), 3000);
			Wait(() => Form1.mrecogStatus == Form1.RecogStatus.ON_Standard, 20000);
			Wait(() => !OpenForms().OfType<Dialog1>().Any(), 3000);
			Assert.Equal(0, Form1.BtnClicked);
			Wait(() => Tray.Text == Tip("RecON_Standard_Jp"));
		}

		[Fact]
		public void MicButton_WithChromeMissing_SaysThePageCannotOpen()
		{
			// Browser_Index 0 selects a browser that the test's name says is absent. The click
			// then ends in the cannot-open message, with the pending click cleared and opening
			// still enabled.
			Form1.Browser_Index = 0;
			StartProgram();
			Click(form17, "button1");
			Wait(() => Messages.Contains("音声認識画面を開けません。"));
			Assert.Equal(0, Form1.BtnClicked);
			Assert.True(Form1.OpenRecWindow_Enable);
		}

		[Fact]
		public void MicButtonAndTrayClick_TurnOnAndOff_InPanelModeAndLanguage()
		{
			StartProgram();
			using (Page page = new Page())
			{
				// A connected page marks the recognition window as open, so the click sends ON at
				// once.
				Assert.True(Form1.RecogWindowOpend);
				Click(form17, "button1");
				// ON's fields are the command, the mode and the language.
				Assert.Equal("ON\tStandard\tja-JP", page.Next());
				Wait(() => Tray.Text == Tip("RecON_Standard_Jp"));
				Assert.Equal("日本語" + Environment.NewLine + "認識中", Get<Label>(form17, "label2").Text);

				Click(form17, "button1");
				Assert.Equal("OFF", page.Next());
				Wait(() => Tray.Text == Tip("RecOFF"));

				// Index 1 selects OneWord in the mode box and en-US in the language box. While
				// recognition is OFF, only the language change sends anything.
				Get<ComboBox>(form17, "comboBox1").SelectedIndex = 1;
				Get<ComboBox>(form17, "comboBox2").SelectedIndex = 1;
				Assert.Equal("LANG\ten-US", page.Next());
				// A left click on the tray icon toggles recognition just as button1 does.
				Call(form17, "notifyIcon1_MouseUp", Tray, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
				Assert.Equal("ON\tOneWord\ten-US", page.Next());
				Wait(() => Tray.Text == Tip("RecON_OneWord_En_US"));
			}
			// After the page leaves, the tooltip falls back to "None" and the status to OFF.
			Wait(() => Tray.Text == Tip("None"));
			Assert.Equal(Form1.RecogStatus.OFF, Form1.mrecogStatus);
		}

		[Fact]
		public void LanguageChangeWhileOn_RunsOffThenOnInTheNewLanguage()
		{
			// Changing the language while ON is allowed only with this flag.
			Form1.EnableChangeLang_OnRecON = true;
			StartProgram();
			using (Page page = new Page())
			{
				Click(form17, "button1");
				Assert.Equal("ON\tStandard\tja-JP", page.Next());
				Wait(() => Form1.mrecogStatus == Form1.RecogStatus.ON_Standard);
				Get<ComboBox>(form17, "comboBox2").SelectedIndex = 1;
				// LANG and OFF may arrive in either order, so both are sorted before the
				// comparison.
				Assert.Equal(new[] { "LANG\ten-US", "OFF" }, new[] { page.Next(), page.Next() }.OrderBy(m => m));
				Assert.Equal("ON\tStandard\ten-US", page.Next());
				// The language-change state returns to NotChange once the restart in en-US is
				// done.
				Wait(() => Form1.mStatus_ToChangeRecLang == Form1.Status_toChangeRecLang.NotChange && Tray.Text == Tip("RecON_Standard_En_US"));
			}
		}

		[Fact]
		public void MainWindowModeChangeWhileOn_RestartsInTheNewMode()
		{
			StartProgram();
			using (Page page = new Page())
			{
				Click(form17, "button1");
				Assert.Equal("ON\tStandard\tja-JP", page.Next());
				Wait(() => Form1.mrecogStatus == Form1.RecogStatus.ON_Standard);
				// The main window's comboBox4 also selects the mode. Changing it while ON sends
				// OFF and then ON in the new mode, in that order.
				Get<ComboBox>(form1, "comboBox4").SelectedIndex = 1;
				Assert.Equal(new[] { "OFF", "ON\tOneWord\tja-JP" }, new[] { page.Next(), page.Next() });
				Wait(() => Form1.mrecogStatus == Form1.RecogStatus.ON_Oneshot && Get<Label>(form17, "label1").Text == "一言");
			}
		}

		[Fact]
		public void ModeSelector_SetsModeAndLabel_AndWritesSettings()
		{
			StartProgram();
			Get<ComboBox>(form17, "comboBox1").SelectedIndex = 1;
			Assert.Equal(Form1.RecogMode.OneWord, Form1.mRecogMode);
			Assert.Equal("一言", Get<Label>(form17, "label1").Text);
			// The change is written to iniDet.tsv at once, as a tab-separated key and value line.
			Assert.Contains("mRecogMode\tOneWord", File.ReadAllLines(Ini("iniDet.tsv")));
		}

		[Fact]
		public void SharedMemoryStartRequest_StartsRecognitionOnce()
		{
			Form1.use_SharedMemory_forRecStart = true;
			// The test creates the 4-byte map under the name the program opens, before Start.
			using (MemoryMappedFile mmf = MemoryMappedFile.CreateNew("Tool_for_GallavioVoice_GAE5673ADA9C99F3E02491A85FDB5D", 4))
			using (MemoryMappedViewAccessor word = mmf.CreateViewAccessor())
			{
				StartProgram();
				// The word reads 1 once the program is using the shared memory.
				Wait(() => word.ReadInt32(0) == 1);
				using (Page page = new Page())
				{
					Form1.use_SharedMemory_forRecStart = false;
					// Both flags are switched while a page is connected; afterwards the word reads
					// 0.
					Form1.changeTo_notUseSharedMemory = true;
				}
				Wait(() => word.ReadInt32(0) == 0);
				Form1.use_SharedMemory_forRecStart = true;
				// Writing 2 asks for a start. The program responds with a click, or with a message
				// if no page opens, and puts 1 back.
				word.Write(0, 2);
				Wait(() => Form1.BtnClicked == 1 || Messages.Any());
				Assert.Equal(1, word.ReadInt32(0));
				// The word is still 1 after 500 ms, so the request is taken once and not repeated.
				Pump(500);
				Assert.Equal(1, word.ReadInt32(0));
			}
		}
	}
}
