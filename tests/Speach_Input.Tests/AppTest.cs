using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Speach_Input;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Speach_Input.Tests
{
	/// <summary>
	/// Each test starts from the program's default state, with its settings and tables in a
	/// folder of its own. Message dialogs that appear are recorded and answered.
	/// </summary>
	public abstract class AppTest : IDisposable
	{
		private static Dictionary<FieldInfo, object> defaults;
		private static int port = 56100;
		private readonly System.Threading.Timer dialogCloser;
		private readonly HashSet<Form> answered = new HashSet<Form>();
		protected readonly string Dir = Path.Combine(Path.GetTempPath(), "si-test-" + Guid.NewGuid().ToString("N"));
		protected readonly List<string> Messages = new List<string>();
		protected DialogResult Form8Answer = DialogResult.Yes;

		protected AppTest()
		{
			// The panel's status loop resumes through the UI thread's context, as under Application.Run.
			SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
			FieldInfo[] fields = typeof(Form1).GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => !f.IsLiteral && !f.IsInitOnly).ToArray();
			if (defaults == null) { defaults = fields.ToDictionary(f => f, f => f.GetValue(null)); }
			foreach (FieldInfo f in fields)
			{
				if (f.FieldType.IsArray) { Array.Clear((Array)f.GetValue(null), 0, ((Array)f.GetValue(null)).Length); }
				else { f.SetValue(null, defaults[f]); }
			}
			// Under Mono without a sound device a sound never ends and keeps its pool thread; all tests
			// share one process, so only the test of the sounds turns them on.
			Form1.sound_notice_RecOnOff = false;
			SpeechServer.cmd_mouse_stop = true;
			Form1.WebSocket_Port = ++port;
			Program.initialsettingPath = Path.Combine(Dir, "ini");
			Program.settingFilePath = Path.Combine(Dir, "user") + "/";
			Form1.CorrectTablePath = Path.Combine(Dir, "tables");
			Directory.CreateDirectory(Form1.CorrectTablePath);
			// A pool thread finds each dialog and closes it on the dialog's own message loop.
			dialogCloser = new System.Threading.Timer(state =>
			{
				foreach (Form f in OpenForms().Where(f => (f is Form7 || f is Form8) && f.Visible && !answered.Contains(f)))
				{
					answered.Add(f);
					f.BeginInvoke((Action)(() =>
					{
						Messages.Add(Get<Label>(f, "label1").Text);
						f.DialogResult = (f is Form8) ? Form8Answer : DialogResult.OK;
					}));
				}
			}, null, 50, 50);
		}

		public virtual void Dispose()
		{
			Form8Answer = DialogResult.Yes;
			Form1.Gallavio_Voice_Open = false;
			// A wait dialog still waiting for the page gives up.
			Form1.RecogWindowOpend = true;
			Pump(() => !OpenForms().OfType<Dialog1>().Any(), 2000);
			foreach (Form f in OpenForms())
			{
				f.Close();
				f.Dispose();
			}
			// The panel's status loop ends at its next pass, and the server sees its pages go.
			Pump(400);
			Pump(() => Form1.websocket_connect_count <= 0, 3000);
			dialogCloser.Dispose();
			try { Directory.Delete(Dir, true); } catch { }
		}

		/// <summary>
		/// The open forms; the wait dialog opens and closes on a thread of its own.
		/// </summary>
		protected static List<Form> OpenForms()
		{
			while (true)
			{
				try { return Application.OpenForms.Cast<Form>().ToList(); }
				catch (InvalidOperationException) { }
			}
		}

		protected static T Get<T>(object o, string name)
		{
			Type t = o as Type ?? o.GetType();
			return (T)t.GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static).GetValue(o is Type ? null : o);
		}

		protected static object Call(object o, string name, params object[] args)
		{
			Type t = o as Type ?? o.GetType();
			return t.GetMethod(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static).Invoke(o is Type ? null : o, args);
		}

		protected static void Click(object form, string button)
		{
			Get<Button>(form, button).PerformClick();
		}

		/// <summary>
		/// A left click on an item of the panel's tray menu; the items act on mouse up.
		/// </summary>
		protected static void ClickTrayItem(Form17 form17, string item)
		{
			Call(form17, item + "_MouseUp", Get<ToolStripMenuItem>(form17, item), new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
		}

		/// <summary>
		/// Pumps the UI thread until the condition holds or the time runs out.
		/// </summary>
		protected static bool Pump(Func<bool> until, int ms = 5000)
		{
			DateTime end = DateTime.Now.AddMilliseconds(ms);
			while (!until())
			{
				if (DateTime.Now > end) { return false; }
				Application.DoEvents();
				Thread.Sleep(20);
			}
			return true;
		}

		protected static void Wait(Func<bool> until, int ms = 5000, [System.Runtime.CompilerServices.CallerLineNumber] int line = 0)
		{
			Assert.True(Pump(until, ms), "waited in vain at line " + line);
		}

		protected static void Pump(int ms)
		{
			Pump(() => false, ms);
		}

		/// <summary>
		/// Starts the program as Program.Main does, from the settings written so far.
		/// </summary>
		protected Form1 Start()
		{
			Form1.ReadSettings();
			Form1 form1 = new Form1();
			form1.Show();
			Pump(300);
			return form1;
		}

		protected string Ini(string name)
		{
			return Path.Combine(Program.initialsettingPath, name);
		}
	}
}
