using System;
using System.Diagnostics;
using System.IO;

namespace QuadeRo
{
	/// <summary>
	/// The log of QuadeRo and of the program that uses it: errors, warnings and information go to
	/// the log file when logging is on at their level, traces when tracing is on (Util's settings).
	/// </summary>
	public class ApplicationLog
	{
		private static readonly object m_Lock = new object();

		public static void WriteError(string inMessage)
		{
			Write(TraceLevel.Error, inMessage);
		}

		public static void WriteWarning(string inMessage)
		{
			Write(TraceLevel.Warning, inMessage);
		}

		public static void WriteInfo(string inMessage)
		{
			Write(TraceLevel.Info, inMessage);
		}

		public static void WriteInfo(Exception inException)
		{
			Write(TraceLevel.Info, FormatException(inException));
		}

		public static void WriteTrace(object inMessage)
		{
			if (Util.m_bTracingEnabled && Util.m_enTracingTraceLevel >= TraceLevel.Verbose)
				Append(Util.m_strTraceFile, "Trace", Convert.ToString(inMessage));
		}

		public static string FormatException(Exception inException)
		{
			if (inException == null)
				return string.Empty;
			string strText = inException.GetType().Name + ": " + inException.Message;
			if (inException.InnerException != null)
				strText += Environment.NewLine + FormatException(inException.InnerException);
			return strText;
		}

		private static void Write(TraceLevel inLevel, string inMessage)
		{
			if (Util.m_bLogEnabled && Util.m_enLoggingTraceLevel >= inLevel)
				Append(Util.m_strTraceFile, inLevel.ToString(), inMessage);
		}

		private static void Append(string inFile, string inKind, string inMessage)
		{
			try
			{
				lock (m_Lock)
					File.AppendAllText(inFile, DateTime.Now.ToString("s") + " " + inKind + ": " + inMessage + Environment.NewLine);
			}
			catch (IOException)
			{
			}
			catch (UnauthorizedAccessException)
			{
			}
		}
	}
}
