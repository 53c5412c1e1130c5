using System;
using System.Text.RegularExpressions;
using System.IO;
using System.Collections;
namespace VelreNexUtilities
{
	/// <summary>
	/// Helper class for logging text output
	/// </summary>
	public class TextLogger
	{
		/// <summary>
		/// Design dependent constants
		/// </summary>
		private static bool enabled = true;
		private const string DefaultPrefix = "pearl";
		private const int RetentionCount = 2;
		private const int UpperSizeLimit = 1000000; // 1MB
		
		/// <summary>
		/// Flush type specifies the buffering strategy
		/// </summary>
		public enum LogFlushType { AutoClose = 0, AutoFlush = 1, Manual = 2 };
		private static LogFlushType flushType = LogFlushType.AutoClose;

		/// <summary>
		/// Prefix for the log file name, e.g. prefix-020506-log.txt
		/// </summary>
		static string prefix;
		static string logDir;

		static string logfile_re_pattern;
		static Regex logfile_re;
		/// <summary>
		/// Starting at MinValue makes the first Log call run housekeeping.
		/// </summary>
		static DateTime nextHousekeeping = DateTime.MinValue;

		static StreamWriter writer = null;
		static bool useHiResDateTime;

		/// <summary>
		/// static initialization for the class
		/// </summary>
		static TextLogger()
		{
			try {
				// Set through the property, not the field, so logfile_re is built too. Otherwise
				// Housekeeping would hit a null regex.
				Prefix = DefaultPrefix;
				logDir = Path.GetTempPath();
			} catch (Exception) {
				// This fallback is used when the temp path cannot be read. An empty logDir puts
				// logs in the working directory.
				logDir = @"\Temp\";
				if (!Directory.Exists(logDir))
				{
					logDir = "";
				}
			}
		}

		/// <summary>
		/// Prevent caller from creating instances of this class
		/// </summary>
		TextLogger()
		{
		}

		/// <summary>
		/// UseHiResDateTime sets the local setting for whether to use the HiRes DateTime
		/// class for time entries in log
		/// </summary>
		public static bool UseHiResDateTime
		{
			set { useHiResDateTime = value; }
		}
		
		/// <summary>
		/// Enabled gets/sets whether logging is enabled
		/// </summary>
		public static bool Enabled
		{
			get { return enabled; }
			set { enabled = value; }
		}

		/// <summary>
		/// Prefix property gets or sets the filename stem for the log. If the file
		/// name were "prefix-020506-log.txt" then the prefix would be "prefix".
		/// </summary>
		/// <value>Name stem for log file, minus ".txt" and "-YYMMDD".</value>
		public static string Prefix
		{
			get
			{
				return prefix;
			}

			set
			{
				prefix = value;
				// Rebuilt on every Prefix change so housekeeping only matches files for the
				// current prefix. For example, "pearl" matches "...pearl-020506-log.txt".
				logfile_re_pattern = String.Format(@".*{0}-\d{{6}}-log.txt$", prefix);
				logfile_re = new Regex(logfile_re_pattern, RegexOptions.Compiled);
			}
		}

		/// <summary>
		/// LogPath property returns the current full path to the log file
		/// </summary>
		public static string LogPath
		{
			// The date is read on every access. An already open writer stays on its original file
			// until it is closed and reopened, so with AutoFlush or Manual it does not roll over
			// at midnight.
			get {return String.Format(@"{0}{1}-{2:yyMMdd}-log.txt", logDir, Prefix, DateTime.Now);}
		}

		/// <summary>
		/// FlushType gets/sets the buffering strategy for logs
		/// </summary>
		public static LogFlushType FlushType
		{
			get { return flushType; }
			set { flushType = value; }
		}

		/// <summary>
		/// FlushTypes returns an array of supported FlushType enums, suitable for the UI
		/// </summary>
		public static LogFlushType[] FlushTypes
		{
			get {
				LogFlushType[] flushTypes = { LogFlushType.AutoClose, LogFlushType.AutoFlush, LogFlushType.Manual };
				return flushTypes;
			}
		}

		/// <summary>
		/// Flush commits all unwritten output.
		/// </summary>
		public static void Flush()
		{
			if (!Enabled) {return;}

			if (writer != null)
			{
				writer.Flush();
			}
		}

		/// <summary>
		/// Close closes the log
		/// </summary>
		public static void Close()
		{
			if (!Enabled) {return;}

			if (writer != null)
			{
				writer.Close();
				writer = null;
			}
		}

		/// <summary>
		/// Reset deletes the log and makes an entry saying reset under control
		/// </summary>
		public static void Reset()
		{
			if (!Enabled) {return;}

			// Deleting first means the new file holds only the reset entry.
			Delete();
			Log("Log file reset under program control");
		}

		/// <summary>
		/// Delete deletes the log
		/// </summary>
		public static void Delete()
		{
			if (!Enabled) {return;}

			string logPath = LogPath;
			// The writer must be closed before the file is deleted, because an open StreamWriter
			// still holds the file.
			Close();
			File.Delete(logPath);
		}

		/// <summary>
		/// Log writes the output to the log file, preceded by a timestamp
		/// </summary>
		/// <param name="format">A format string, as in String.Format</param>
		/// <param name="arg">An array of format arguments</param>
		public static void Log(string format, params object[] arg)
		{
			if (!Enabled) {return;}

			string logPath = LogPath;
			try
			{
				// do housekeeping once per day
				if (DateTime.Now > nextHousekeeping)
				{
					Housekeeping();
					// don't house keep again for a day
					nextHousekeeping = DateTime.Now.AddDays((double)1);
				}

				Open();
				DateTime now = Now;
				// The time is written with hundredths of a second. No date is written, since the
				// date is already in the file name.
				writer.Write("{0:HH:mm:ss.ff} ", now);
				writer.WriteLine(format, arg);
				if (FlushType == LogFlushType.AutoFlush)
				{
					Flush();
				}
				else if (FlushType == LogFlushType.AutoClose)
				{
					Close();
				}
			}
			catch (Exception)
			{
				// Every failure is swallowed, and the writer is dropped so the next Log call
				// reopens the file from scratch.
				if (writer != null)
				{
					writer.Close();
					writer = null;
				}
			}
		}

		/// <summary>
		/// This private property returns either DateTime.Now or a HiRes version
		/// </summary>
		/// <value>current date and time, or a reasonable substitute</value>
		static DateTime Now
		{
			get
			{
				if (!useHiResDateTime)
					return DateTime.Now;
				return HiResDateTime.Now;
			}
		}

		static void Open()
		{
			if (!Enabled) {return;}

			if (writer == null)
			{
				// Opens in append mode, so entries from earlier runs on the same day are kept.
				writer = new StreamWriter(LogPath, true);
			}
		}

		static void Housekeeping()
		{
			if (!Enabled) {return;}

			string[] logs = Directory.GetFiles(logDir);
			
			ArrayList mylogs = new ArrayList();
			foreach (string lo in logs)
			{
				if (logfile_re.IsMatch(lo))
				{
					mylogs.Add(new Logfile(lo));
				}
			}
			
			mylogs.Sort();
			// keep at least RetentionCount logs, even if there are more than 1MB
			for (int i=RetentionCount; i < mylogs.Count; i++)
			{
				Logfile lo = (Logfile) mylogs[i];
				lo.Delete();
			}
			
			// if the latest log is too big, delete it
			if (File.Exists(LogPath))
			{
				FileInfo logInfo = new FileInfo(LogPath);
				if (logInfo.Length > UpperSizeLimit)
				{
					Delete();
				}
			}
		}


		/// <summary>
		/// Sorts in reverse path order. The date in the name is yyMMdd, so for files in the same
		/// folder the newest sorts first. For example, "pearl-240102-log.txt" comes before
		/// "pearl-231231-log.txt".
		/// </summary>
		class Logfile : IComparable
		{
			string path;
			
			public Logfile(string path)
			{
				this.path = path;
			}

			public void Delete()
			{
				File.Delete(path);
			}

			public int CompareTo(Object obj)
			{
				string p = ((Logfile)obj).path;
				return p.CompareTo(this.path);
			}
		}

	}
}
