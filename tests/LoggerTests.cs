/*
 * Checks through Trace that the file logger writes only while enabled, that Parse turns it on only
 * for an argument matching the switch in any case, and that disposing twice leaves it off with the
 * written text kept.
 */
using System.Diagnostics;
using System.IO;
using Uninstall;
using Xunit;

// One class, since Trace.Listeners is shared by the process
public class LoggerTests
{
	[Fact]
	public void EnabledSendsOutputOnlyWhileOn()
	{
		// GetTempFileName creates the file empty, so the assertion sees only logged text.
		string file = Path.GetTempFileName();
		using (FileLogger logger = new FileLogger(file))
		{
			Trace.WriteLine("before");
			logger.Enabled = true;
			Trace.WriteLine("first");
			// Re-enabling must keep the earlier line, so both enabled writes are expected.
			logger.Enabled = false;
			Trace.WriteLine("off");
			logger.Enabled = true;
			Trace.WriteLine("again");
			logger.Enabled = false;
		}
		Assert.Equal("first\nagain\n", File.ReadAllText(file));
	}

	[Fact]
	public void ParseSwitchesOnOnlyForAMatch()
	{
		string file = Path.GetTempFileName();
		// A near miss such as /logs and an empty argument list must both leave the file empty.
		foreach (string[] args in new string[][] { new string[] { "a", "/logs" }, new string[0] })
			using (FileLogger logger = new FileLogger(file))
			{
				logger.Parse(args, "/log");
				Trace.WriteLine("none");
			}
		Assert.Equal("", File.ReadAllText(file));
		using (FileLogger logger = new FileLogger(file))
		{
			logger.Parse(new string[] { "a", "/LOG" }, "/log");
			Trace.WriteLine("on");
		}
		Assert.Equal("on\n", File.ReadAllText(file));
	}

	[Fact]
	public void DisposeClosesOnce()
	{
		string file = Path.GetTempFileName();
		FileLogger logger = new FileLogger(file);
		logger.Enabled = true;
		Trace.WriteLine("kept");
		logger.Dispose();
		logger.Dispose();
		Assert.False(logger.Enabled);
		Assert.Equal("kept\n", File.ReadAllText(file));
	}
}
