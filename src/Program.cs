using System;
using System.Windows.Forms;

namespace ValdaTra {
	internal static class Program {
		[STAThread]
		static int Main(string[] args) {
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			// As on Windows, an error in a handler is shown and the window stays open.
			Application.ThreadException += (sender, e) => MessageBox.Show(e.Exception.Message, "ValdaTra");
			// Command line arguments are passed to the main form.
			Application.Run(new BBTool(args));
			return 0;
		}
	}
}
