// Stand-in for the recognition page (a browser page with speech recognition, which cannot run
// here). It connects to the speech server as the page does, answers ON and OFF requests, and
// sends each line read from its standard input as recognized text while recognition is ON; in
// one-word mode it turns OFF after one phrase.
using System;
using WebSocketSharp;

static class RecPage
{
	static string status = "OFF";
	static string mode = "Standard";
	static string lang = "ja-JP";

	static void Main(string[] args)
	{
		var ws = new WebSocket(args.Length > 0 ? args[0] : "ws://localhost:55100/");
		ws.OnMessage += (sender, e) =>
		{
			string[] item = e.Data.Split('\t');
			if (item[0] == "ON" && item.Length == 3)
			{
				mode = item[1];
				lang = item[2];
				status = (mode == "OneWord") ? "ON_Oneshot" : "ON_Standard";
			}
			else if (item[0] == "OFF") { status = "OFF"; }
			else if (item[0] == "LANG" && item.Length == 2) { lang = item[1]; return; }
			else { return; }
			ws.Send("STATUS\t" + status);
			Console.Error.WriteLine("recognition " + status + " " + lang);
		};
		ws.OnClose += (sender, e) => Environment.Exit(0);
		ws.Connect();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			if (status == "OFF") { Console.Error.WriteLine("recognition is OFF: not sent"); continue; }
			ws.Send("RESULT\t" + line);
			if (status == "ON_Oneshot")
			{
				status = "OFF";
				ws.Send("STATUS\tOFF");
				Console.Error.WriteLine("recognition OFF (one phrase)");
			}
		}
		ws.Close();
	}
}
