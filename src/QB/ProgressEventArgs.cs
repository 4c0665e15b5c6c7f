/*
 * Carries a single progress, status, error or completion message from the importers to a handler.
 * A counter and scale can drive a progress bar, and for errors the object also carries the input
 * line number.
 */
using System;


namespace QB
{
	public class ProgressEventArgs : EventArgs
	{
		private string msg;
		private string err;
		private int line;
		private statusMsgType type;
		private int progress;
		private int scale;

		public string Message
		{
			get { return msg; }
			set { msg = value; }
		}
		public string ErrorMessage
		{
			get { return err; }
			set { err = value; }
		}
		public int Line
		{
			get { return line; }
			set { line = value; }
		}
		public statusMsgType msgType
		{
			get { return this.type; }
			set { this.type = value; }
		}
		public int ProgressCounter
		{
			get { return progress; }
			set { progress = value; }
		}
		public int ProgressScale
		{
			get { return scale; }
			set { scale = value; }
		}

		/// <summary>
		/// A plain progress message with counter 0 and scale 1.
		/// </summary>
		public ProgressEventArgs( string msg )
		{
			this.Message = msg;
			this.msgType = statusMsgType.progress;
			this.ProgressCounter = 0;
			this.ProgressScale = 1;
		}
		/// <summary>
		/// The message starts empty; callers reuse this object and set Message before each invoke.
		/// </summary>
		public ProgressEventArgs( int counter, int scale )
		{
			this.Message = "";
			this.msgType = statusMsgType.progress;
			this.ProgressCounter = counter;
			this.ProgressScale = scale;
		}
		public ProgressEventArgs( string msg, statusMsgType mType, int counter, int scale )
		{
			this.Message = msg;
			this.msgType = mType;
			this.ProgressCounter = counter;
			this.ProgressScale = scale;
		}
		/// <summary>
		/// Error form: Message is empty and the text goes into ErrorMessage. Counter and scale keep
		/// their default of 0.
		/// </summary>
		public ProgressEventArgs( int line, string errorMsg )
		{
			this.Message = "";
			this.msgType = statusMsgType.error;
			this.ErrorMessage = errorMsg;
			this.Line = line;
		}

		public enum statusMsgType { status, error, done, progress }
	}

	/// <summary>
	/// The sender is whichever importer or line item raised the message.
	/// </summary>
	public delegate void ProgressEventHandler(Object sender, ProgressEventArgs ev);
}
