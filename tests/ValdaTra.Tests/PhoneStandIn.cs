/*
 * Starts a Python script as a child process for each test, each on its own loopback address with a
 * fresh state folder, and kills it on Dispose.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace ValdaTra.Tests {
	/// <summary>
	/// Runs stubs/phone_standin.py on its own loopback address with a fresh state folder.
	/// </summary>
	sealed class PhoneStandIn : IDisposable {
		static int next = 2;
		public readonly string Address;
		public readonly string StateDir;
		readonly Process process;

		public PhoneStandIn(params string[] options) {
			Address = string.Format("127.0.{0}.{1}", Process.GetCurrentProcess().Id % 250 + 1, next++);
			StateDir = Path.Combine(FormHelpers.TestFiles, "standin-" + Guid.NewGuid().ToString("N"));
			string script = Path.Combine(Root, "stubs", "phone_standin.py");
			var info = new ProcessStartInfo("python3", string.Format("\"{0}\" --address {1} --state-dir \"{2}\" {3}", script, Address, StateDir, string.Join(" ", options))) {
				UseShellExecute = false,
				RedirectStandardOutput = true,
				RedirectStandardError = true,
			};
			process = Process.Start(info);
			// Blocks until the script prints its first line; any line other than ready fails with
			// the script's error output.
			string line = process.StandardOutput.ReadLine();
			if (line != "ready")
				throw new InvalidOperationException("phone stand-in did not start: " + process.StandardError.ReadToEnd());
			// Stderr keeps draining after startup so its output does not pile up in the pipe.
			process.ErrorDataReceived += (s, e) => { };
			process.BeginErrorReadLine();
		}

		public static string Root {
			get {
				string dir = AppDomain.CurrentDomain.BaseDirectory;
				while (!File.Exists(Path.Combine(dir, "stubs", "phone_standin.py")))
					dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
				return dir;
			}
		}

		public void Dispose() {
			// Kill throws InvalidOperationException once the process has ended, and that case is
			// ignored.
			try {
				process.Kill();
				process.WaitForExit(5000);
			} catch (InvalidOperationException) {
			}
		}
	}
}
