using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ZenneLin
{
	/// <summary>
	/// Hands every line to each writer added to it.
	/// </summary>
	public class MioLogger
	{
		protected List<MioLogWriter> writers = new List<MioLogWriter>();

		public void AddWriter(MioLogWriter writer)
		{
			lock (writers)
			{
				writers.Add(writer);
			}
		}

		public void Write(string text)
		{
			Write(text, MioLogWriter.LogLevel.Info);
		}

		public void Write(string text, MioLogWriter.LogLevel level)
		{
			lock (writers)
			{
				foreach (MioLogWriter writer in writers)
				{
					writer.Write(text, level);
				}
			}
		}
	}

	public abstract class MioLogWriter
	{
		public enum LogLevel
		{
			CRITICAL,
			Warning,
			Info
		}

		public abstract void Write(string text, LogLevel level);

		public virtual void Clear()
		{
		}
	}

	/// <summary>
	/// Appends each line, stamped with the time and level, to a text file.
	/// </summary>
	public class MioLogWriterFile : MioLogWriter
	{
		private string filePath;

		public MioLogWriterFile(string filePath)
		{
			this.filePath = filePath;
		}

		public override void Write(string text, LogLevel level)
		{
			File.AppendAllText(filePath, DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff") + " [" + level + "] " + text + Environment.NewLine);
		}
	}

	/// <summary>
	/// Keeps everything written since the last Clear, as it was written.
	/// </summary>
	public class MioLogWriterString : MioLogWriter
	{
		private StringBuilder log = new StringBuilder();

		public override void Write(string text, LogLevel level)
		{
			log.Append(text);
		}

		public override void Clear()
		{
			log.Clear();
		}

		public string GetLog()
		{
			return log.ToString();
		}
	}
}
