/*
 * Carries a status message and a locked flag for status events.
 */
using System;

namespace ValdaTra {
	class StatusEventArgs:EventArgs {
		public string Status;
		public bool Locked;
		public StatusEventArgs(string status,bool locked) {
			Status=status;
			Locked=locked;
		}
	}
}
