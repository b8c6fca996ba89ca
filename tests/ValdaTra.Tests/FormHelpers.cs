using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ValdaTra.Tests {
	/// <summary>
	/// Reaches the form's private controls and members the way its own handlers do.
	/// </summary>
	static class FormHelpers {
		const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

		static readonly BlockingCollection<Action> uiWork = new BlockingCollection<Action>();

		/// <summary>The files the tests make, one folder a run.</summary>
		public static readonly string TestFiles = Path.Combine(Path.GetTempPath(), "valdatra-tests-" + Process.GetCurrentProcess().Id);

		static FormHelpers() {
			if (Directory.Exists(TestFiles))
				Directory.Delete(TestFiles, true);
			// An exception a handler leaves in the message loop is dropped, so the window stays open.
			Application.ThreadException += (s, e) => { };
			var ui = new Thread(() => { foreach (Action work in uiWork.GetConsumingEnumerable()) work(); }) { IsBackground = true };
			ui.Start();
		}

		/// <summary>
		/// Runs a test on the one thread that owns every window, as the program's own Main thread does:
		/// Mono posts the handlers' awaits back to the first thread that showed a window.
		/// </summary>
		public static void OnUiThread(Action test) {
			ExceptionDispatchInfo failure = null;
			using (var done = new ManualResetEventSlim()) {
				uiWork.Add(() => {
					try {
						test();
					} catch (Exception e) {
						failure = ExceptionDispatchInfo.Capture(e);
					} finally {
						done.Set();
					}
				});
				done.Wait();
			}
			failure?.Throw();
		}

		/// <summary>
		/// Clicks a button whose handler ends by opening a file or folder in the desktop's program for
		/// it. Mono cannot do that here and throws Win32Exception, after the handler's own work.
		/// </summary>
		public static void ClickOpening(Form form, string button) {
			try {
				Click(form, button);
			} catch (Win32Exception) {
			}
		}

		public static T Get<T>(object owner, string name) {
			return (T)owner.GetType().GetField(name, All).GetValue(owner);
		}

		public static void Set(object owner, string name, object value) {
			owner.GetType().GetField(name, All).SetValue(owner, value);
		}

		public static object Call(object owner, string name, params object[] args) {
			foreach (MethodInfo m in owner.GetType().GetMethods(All))
				if (m.Name == name && m.GetParameters().Length == args.Length)
					return m.Invoke(owner, args);
			throw new MissingMethodException(name);
		}

		public static void Click(Form form, string button) {
			Get<Button>(form, button).PerformClick();
			Pump(() => true, 200);
		}

		/// <summary>Runs the message loop until the condition holds; false when the time ran out.</summary>
		public static bool Pump(Func<bool> until, int milliseconds = 20000) {
			Stopwatch sw = Stopwatch.StartNew();
			while (true) {
				Application.DoEvents();
				if (until() || sw.ElapsedMilliseconds > milliseconds)
					return until();
				Thread.Sleep(20);
			}
		}

		/// <summary>
		/// Runs the action while a timer presses the named button on each dialog that shows one.
		/// </summary>
		public static void Answer(string button, Action action, Action<Form> prepare = null) {
			using (var timer = new System.Windows.Forms.Timer { Interval = 100 }) {
				timer.Tick += (s, e) => {
					foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
						if (!(f is BBTool)) {
							Button b = FindButton(f, button);
							if (b != null) {
								prepare?.Invoke(f);
								b.PerformClick();
							}
						}
				};
				timer.Start();
				action();
			}
		}

		/// <summary>
		/// Runs the action while a timer types the path into the file dialog it opens and presses the button.
		/// </summary>
		public static void ChooseFile(string button, string path, Action action) {
			Answer(button, action, dialog => dialog.Controls.Cast<Control>().Where(c => c.GetType() == typeof(ComboBox)).OrderBy(c => c.Top).First().Text = path);
		}

		static Button FindButton(Control parent, string text) {
			foreach (Control c in parent.Controls) {
				if (c is Button && c.Text.Replace("&", "") == text)
					return (Button)c;
				Button inner = FindButton(c, text);
				if (inner != null)
					return inner;
			}
			return null;
		}

		public static BBTool Open(params string[] args) {
			BBTool form = new BBTool(args);
			form.Show();
			Pump(() => true, 300);
			return form;
		}

		/// <summary>Opens the window on the stand-in, waits for the login, then presses the navigation button.</summary>
		public static BBTool OpenLoggedIn(PhoneStandIn phone, string button) {
			BBTool form = Open(phone.Address);
			Assert.True(Pump(() => Status(form).StartsWith("Logged in")), Status(form));
			Click(form, button);
			return form;
		}

		public static string Status(Form form) => Get<Label>(form, "StatusLabel").Text;
	}
}
