/*
 * Configures log4net's root repository in code and exposes static wrappers that pass a message,
 * with an optional exception, to one logger named after the product. Setup must run first: until
 * it assigns the logger, every Debug, Info, Warn, Error and Fatal call does nothing. Output goes
 * to a size-rolling file under the user's application-data folder and to an in-memory appender.
 */
using System;

using System.IO;
using System.Threading;
using System.Diagnostics;
using log4net.Appender;

namespace RennoZa.Common.Logger
{
	public static class CommonLogger
	{
		private static log4net.ILog logger = null;

		public static void Setup(int logLevel)
		{
			// create hierarchy logger
			log4net.Repository.Hierarchy.Hierarchy hierarchy = (log4net.Repository.Hierarchy.Hierarchy)log4net.LogManager.GetRepository();

			// create pattern layout
			log4net.Layout.PatternLayout patternLayout = new log4net.Layout.PatternLayout();
			patternLayout.ConversionPattern = "%date [%thread] %-5level - %message%newline";  // Date Thread Level - Message\r\n
			patternLayout.ActivateOptions();

			// create rolling file appender
			RollingFileAppender roller = new RollingFileAppender();
			// The existing log file is overwritten on each Setup rather than continued.
			roller.AppendToFile = false;
			// The three Combine steps build ApplicationData\ProductName\logs\EventLog.txt.
			roller.File = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), System.Windows.Forms.Application.ProductName);
			roller.File = Path.Combine(roller.File, "logs");
			roller.File = Path.Combine(roller.File, "EventLog.txt");
			roller.Layout = patternLayout;
			// The file rolls once it passes 100MB and at most 5 older files are kept, so the logs
			// take roughly 6 × 100MB = 600MB at most.
			roller.MaxSizeRollBackups = 5;
			roller.MaximumFileSize = "100MB";
			roller.RollingStyle = RollingFileAppender.RollingMode.Size;
			roller.StaticLogFileName = true;
			roller.ActivateOptions();
			hierarchy.Root.AddAppender(roller);

			// create in-memory appender
			MemoryAppender memory = new MemoryAppender();
			// With a threshold of Off, this appender accepts no events.
			memory.Threshold = log4net.Core.Level.Off;
			memory.ActivateOptions();
			hierarchy.Root.AddAppender(memory);

			// set appender level
			switch (logLevel)
			{
				// Levels 1 to 4 map to Error through Debug, so 3 gives Info and filters out Debug
				// messages; any other value, such as 0 or 5, falls to Fatal, the narrowest level.
				case 1:
					hierarchy.Root.Level = log4net.Core.Level.Error;
					break;
				case 2:
					hierarchy.Root.Level = log4net.Core.Level.Warn;
					break;
				case 3:
					hierarchy.Root.Level = log4net.Core.Level.Info;
					break;
				case 4:
					hierarchy.Root.Level = log4net.Core.Level.Debug;
					break;
				default:
					hierarchy.Root.Level = log4net.Core.Level.Fatal;
					break;
			}

			// activate root logger
			hierarchy.Configured = true;

			// create this class logger
			logger = log4net.LogManager.GetLogger(System.Windows.Forms.Application.ProductName);
			// The confirmation is written at the chosen level itself, so it always passes the root
			// threshold.
			switch (logLevel)
			{
				case 1:
					Error("Logging initialized on Error level");
					break;
				case 2:
					Warn("Logging initialized on Warn level");
					break;
				case 3:
					Info("Logging initialized on Info level");
					break;
				case 4:
					Debug("Logging initialized on Debug level");
					break;
				default:
					Fatal("Logging initialized on Fatal level");
					break;
			}
		}

		public static void Debug(object message, Exception exception = null)
		{
			// Calls made before Setup are dropped here instead of failing on a null logger.
			if (logger != null)
			{
				if (exception == null)
				{
					logger.Debug(message);
				}
				else
				{
					logger.Debug(message, exception);
				}
			}
		}

		public static void Info(object message, Exception exception = null)
		{
			if (logger != null)
			{
				if (exception == null)
				{
					logger.Info(message);
				}
				else
				{
					logger.Info(message, exception);
				}
			}
		}

		public static void Warn(object message, Exception exception = null)
		{
			if (logger != null)
			{
				if (exception == null)
				{
					logger.Warn(message);
				}
				else
				{
					logger.Warn(message, exception);
				}
			}
		}

		public static void Error(object message, Exception exception = null)
		{
			if (logger != null)
			{
				if (exception == null)
				{
					logger.Error(message);
				}
				else
				{
					logger.Error(message, exception);
				}
			}
		}

		public static void Fatal(object message, Exception exception = null)
		{
			if (logger != null)
			{
				if (exception == null)
				{
					logger.Fatal(message);
				}
				else
				{
					logger.Fatal(message, exception);
				}
			}
		}
	}
}
