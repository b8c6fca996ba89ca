/*
 * Event argument types passed to handlers: a status message, install progress, delete progress and
 * a list of found phones. Each constructor only copies its arguments into public fields.
 */
using System;
using System.Collections.Generic;

namespace ValdaTra {
	public class MessageEventArgs:EventArgs {
		public string Message;
		public MessageEventArgs(string message) {
			Message=message;
		}
	}

	/// <summary>
	/// Progress of the file being installed (percent) and of the whole install (bytes).
	/// </summary>
	public class ProgressEventArgs:EventArgs {
		public string filename;
		/// <summary>
		/// progress is a percent of the current file only, while completedbytes counts towards
		/// totalsize across the whole install.
		/// </summary>
		public int progress;
		public long filesize;
		public long totalsize;
		public long completedbytes;
		public DateTime starttime;
		public ProgressEventArgs(string filename,int progress,long filesize,long totalsize,long completedbytes,DateTime starttime) {
			this.filename=filename;
			this.progress=progress;
			this.filesize=filesize;
			this.totalsize=totalsize;
			this.completedbytes=completedbytes;
			this.starttime=starttime;
		}
	}

	public class DeleteEventArgs:EventArgs {
		/// <summary>
		/// current and total are stored as given; nothing here keeps current within total.
		/// </summary>
		public int current;
		public int total;
		public DeleteEventArgs(int current,int total) {
			this.current=current;
			this.total=total;
		}
	}

	public class MultiplePhonesEventArgs:EventArgs {
		/// <summary>
		/// The list reference is stored, not copied, so the handler sees the caller's own list.
		/// </summary>
		public List<FoundPhone> phones;
		public MultiplePhonesEventArgs(List<FoundPhone> phones) {
			this.phones=phones;
		}
	}
}
