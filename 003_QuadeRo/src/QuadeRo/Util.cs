/*
 * Holds process-wide logging and tracing settings, all off by default; the two file paths are
 * fixed from the current directory when the class is first used.
 */
using System;
using System.Security.Cryptography;
using System.Data.SqlClient;
using System.Diagnostics;


namespace QuadeRo
{
	public class Util
	{
		public static TraceLevel m_enLoggingTraceLevel = TraceLevel.Off;
		public static TraceLevel m_enTracingTraceLevel = TraceLevel.Off;
		public static bool m_bTracingEnabled           = false;
		public static bool m_bLogEnabled               = false;
		public static string m_strTracingSwitchName    = Environment.CurrentDirectory + "\\garraNoTrace.txt";
		public static string m_strTraceFile            = Environment.CurrentDirectory + "\\garraNoTrace.txt";
		public static string m_strTraceSwitchDescription = "";
		public Util()
		{
		
		}
	}
}
