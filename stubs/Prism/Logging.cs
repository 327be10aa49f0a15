// Stand-in for Prism 4's Microsoft.Practices.Prism.Logging: only the members this code base calls.
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;

namespace Microsoft.Practices.Prism.Logging
{
	public enum Category { Debug, Exception, Info, Warn }

	public enum Priority { None, High, Medium, Low }

	public interface ILoggerFacade
	{
		void Log(string message, Category category, Priority priority);
	}

	/// <summary>Writes one line per call to its writer (the console when none is given).</summary>
	public class TextLogger : ILoggerFacade, IDisposable
	{
		private readonly TextWriter m_writer;

		public TextLogger() : this(Console.Out) { }

		public TextLogger(TextWriter writer)
		{
			m_writer = writer ?? throw new ArgumentNullException("writer");
		}

		public void Log(string message, Category category, Priority priority)
		{
			m_writer.WriteLine(string.Format(CultureInfo.InvariantCulture, "{1}: {2}. Priority: {3}. Timestamp:{0:u}.",
				DateTime.Now, category.ToString().ToUpper(CultureInfo.InvariantCulture), message, priority));
			m_writer.Flush();
		}

		public void Dispose()
		{
			m_writer.Dispose();
		}
	}

	/// <summary>Sends each call to System.Diagnostics.Trace.</summary>
	public class TraceLogger : ILoggerFacade
	{
		public void Log(string message, Category category, Priority priority)
		{
			if (category == Category.Exception)
			{
				Trace.TraceError(message);
			}
			else
			{
				Trace.TraceInformation(message);
			}
		}
	}
}
