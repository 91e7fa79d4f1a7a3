using System.Diagnostics;

namespace Uninstall
{
	// Logger that writes the trace output to a text file
	public class FileLogger : Logger
	{
		// Name of the file the listener writes to
		private string fileName;

		// Keep the file name; the listener is made on each Open
		public FileLogger(string fileName)
		{
			this.fileName = fileName;
		}

		// Create a new listener on the file, then add it to Trace
		protected override void Open()
		{
			if (Enabled)
				listener = new TextWriterTraceListener(fileName);
			base.Open();
		}
	}  // End class FileLogger
}  // End namespace
