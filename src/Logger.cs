using System;
using System.Diagnostics;

namespace Uninstall
{
	public abstract class Logger : IDisposable
	{
		// Turns the trace output on or off
		private bool enabled = false;
		public bool Enabled 
		{
			get 
			{  
				return enabled;  
			}
			set 
			{ 
				if (value == enabled) return;
				// Close runs before the new value is stored, so switching off tears down the
				// target; Open then acts only when switching on.
				Close(); 
				enabled = value; 
				Open(); 
			}
		}

		// All classes that derive from Logger must set a valid 
		// trace listener
		protected TraceListener listener;
	
		// Parse the argument list and if any element is equal (ignoring
		// case) to the value set enabled to true.
		public virtual void Parse(string[] args, string val)
		{
			// Any matching argument switches logging on; nothing here switches it off, and an
			// empty list changes nothing.
			foreach (string i in args)
				if (String.Compare(i, val, true) == 0)
					Enabled = true;
		}

		// Called by Enabled set accessor to create new listener and add
		// listener to the Trace class's collection of listeners.
		protected virtual void Open()
		{
			if (!enabled) return;

			// The try/catch avoids exceptions in the uninstaller.
			try
			{
				Trace.Listeners.Add(listener);
			} 
			catch (Exception e)
			{
				Trace.WriteLine("Execption: " + e.ToString());
			}
		}

		// Called by Enabled set accessor to clean up listener
		protected virtual void Close()
		{
			if (!enabled) return;

			// Flush before removing so buffered output reaches the target while it is still
			// attached.
			Trace.Flush();
			listener.Flush();
			Trace.Listeners.Remove(listener);
			listener.Close();
			listener = null;

			enabled = false;
		}

		// Destructor - safty net
		~Logger() 
		{
			Dispose(false);
		}

		// Called when we are sure no references to this object still exist
		public void Dispose()
		{
			Dispose (true);
			GC.SuppressFinalize (this);
		}

		// Implicitely or explicitely called
		protected virtual void Dispose (bool disposing)
		{
			// A second Dispose or the finalizer must not repeat Close.
			if (disposed) 
				return;

			Close();
			disposed = true;
		}

		// Close may get called as part of running the finalizer.  This will
		// prevent us from closing more than once.
		private bool disposed = false;
	}  // End class Logger
}  // End namespace
