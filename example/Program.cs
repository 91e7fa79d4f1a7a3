using System.Diagnostics;
using Uninstall;

// Writes its arguments to uninstall.log when one of them is /log
class Program
{
	static void Main(string[] args)
	{
		using (FileLogger logger = new FileLogger("uninstall.log"))
		{
			logger.Parse(args, "/log");
			foreach (string arg in args)
				Trace.WriteLine(arg);
		}
	}
}
