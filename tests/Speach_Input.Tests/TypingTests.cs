using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Speach_Input;
using WebSocketSharp;
using Xunit;

namespace Speach_Input.Tests
{
	public class TypingTests : AppTest
	{
		private Process xterm;
		private WebSocket page;

		private string Typed => File.ReadAllText(Path.Combine(Dir, "out"));

		/// <summary>
		/// Starts the program with a table, a page that has turned recognition ON, and an xterm as
		/// the active window, whose keyboard input goes to the file "out".
		/// </summary>
		private void StartTyping(string table)
		{
			File.WriteAllText(Path.Combine(Form1.CorrectTablePath, "t.tsv"), table);
			Form1.corr_tableName = "t";
			Start();
			page = new WebSocket("ws://localhost:" + Form1.WebSocket_Port + "/");
			page.Connect();
			page.Send("STATUS\tON_Standard");
			Wait(() => Form1.mrecogStatus == Form1.RecogStatus.ON_Standard);
			string wid = Path.Combine(Dir, "wid");
			xterm = Process.Start("xterm", "-e sh -c 'stty -icanon -echo; : > " + Dir + "/out; echo $WINDOWID > " + wid + "; exec cat > " + Dir + "/out'");
			Wait(() => File.Exists(wid) && File.ReadAllText(wid).Trim() != "", 10000);
			Form17.SetForegroundWindow((IntPtr)long.Parse(File.ReadAllText(wid).Trim()));
		}

		public override void Dispose()
		{
			page.Close();
			xterm.Kill();
			base.Dispose();
		}

		[Fact]
		public void RecognizedText_IsCorrectedAndTyped_EnterOnlyWhenAllowed()
		{
			StartTyping("まる\t。\t\t\nえんたー\t{Enter}\t\t\nひだり\t{←}\t\t\n");
			page.Send("RESULT\tテストまるえんたー");
			Wait(() => Typed == "テスト。");
			Form1.Enter_EmulateEnable = true;
			page.Send("RESULT\tabcひだりXえんたー");
			Wait(() => Typed == "テスト。abc\u001b[DX\n");
		}

		[DllImport("libX11.so.6")] private static extern IntPtr XOpenDisplay(IntPtr name);
		[DllImport("libX11.so.6")] private static extern byte XKeysymToKeycode(IntPtr display, IntPtr keysym);
		[DllImport("libX11.so.6")] private static extern int XFlush(IntPtr display);
		[DllImport("libXtst.so.6")] private static extern int XTestFakeKeyEvent(IntPtr display, uint keycode, bool press, IntPtr delay);

		private static void HoldCtrlWin(bool down)
		{
			IntPtr display = XOpenDisplay(IntPtr.Zero);
			XTestFakeKeyEvent(display, XKeysymToKeycode(display, (IntPtr)0xffe3), down, IntPtr.Zero);
			XTestFakeKeyEvent(display, XKeysymToKeycode(display, (IntPtr)0xffeb), down, IntPtr.Zero);
			XFlush(display);
		}

		[Fact]
		public void CtrlWinInput_TypesOnlyWhileBothKeysAreHeld()
		{
			Form1.CtrWin_Input = true;
			StartTyping("");
			page.Send("RESULT\tno");
			Pump(500);
			HoldCtrlWin(true);
			Wait(() => Form1.CtrWinPressed);
			page.Send("RESULT\tyes");
			Wait(() => Typed == "yes");
			HoldCtrlWin(false);
			Wait(() => !Form1.CtrWinPressed);
			Assert.Equal("yes", Typed);
		}

		/// <summary>
		/// The ON and OFF sounds hold pool threads (under Mono without a sound device, for good);
		/// a phrase heard right after each ON is still typed at once.
		/// </summary>
		[Fact]
		public void PhraseRightAfterEachOn_IsTypedAtOnce_WhileTheOnOffSoundsPlay()
		{
			Form1.sound_notice_RecOnOff = true;
			StartTyping("");
			Form17 form17 = OpenForms().OfType<Form17>().Single();
			// The panel hands focus back to the window it saw in front: the xterm.
			Wait(() => Get<nint>(typeof(Form17), "ActWin_hwnd") == Form17.GetForegroundWindow());
			string typed = "";
			for (int i = 0; i < 3; i++)
			{
				foreach (string status in new[] { "OFF", "ON_Standard" })
				{
					Click(form17, "button1");
					Wait(() => Form1.mrecogStatus == Form1.RecogStatus.Changing);
					page.Send("STATUS\t" + status);
					Wait(() => Form1.mrecogStatus.ToString() == status);
					Pump(300); // the panel's loop sees the change and starts its sound
				}
				page.Send("RESULT\t" + i);
				typed += i;
				Wait(() => Typed == typed, 500);
			}
		}
	}
}
