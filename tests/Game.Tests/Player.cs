using System;
using System.Diagnostics;
using System.IO;

namespace Game.Tests
{
	/// <summary>Runs the host as a user does: typed commands on its input, what it prints read back.</summary>
	public static class Player
	{
		public static string Run(string save, params string[] commands)
		{
			string prefs = Path.GetTempFileName();
			File.WriteAllText(prefs, save);
			var start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "Host.dll"))
			{
				RedirectStandardInput = true,
				RedirectStandardOutput = true,
				UseShellExecute = false,
			};
			start.Environment["PLAYERPREFS_PATH"] = prefs;
			using Process host = Process.Start(start);
			host.StandardInput.WriteLine(string.Join("\n", commands));
			host.StandardInput.WriteLine("quit");
			string output = host.StandardOutput.ReadToEnd();
			host.WaitForExit();
			Saved = File.ReadAllText(prefs);
			File.Delete(prefs);
			return output;
		}

		/// <summary>The saved preferences as this thread's last run left them (test classes run in parallel).</summary>
		[field: ThreadStatic] public static string Saved { get; private set; }
	}
}
