using System;
using System.Windows.Forms;

namespace ValdaTra {
	internal static class Program {
		[STAThread]
		static int Main(string[] args) {
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			// Command line arguments are passed to the main form.
			Application.Run(new BBTool(args));
			return 0;
		}
	}
}
