// Stand-in for SQL Server, keeping its databases in PostgreSQL: the stored procedures the program
// calls, one handler method each. A handler is a static method of the partial class
// Procedures marked [Procedure("up_name")]; each group of procedures has its own file
// (Procedures.Start.cs, Procedures.Licence.cs, Procedures.Browse.cs, ...), so adding one is adding a
// method. A handler reads its parameters from the ProcCall (a parameter the client left out — a C#
// null — reads as the default the handler names), adds result sets, sets ReturnValue, and throws
// SqlServerError for an error the client should see as SqlException.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace SqlServerStandIn
{
	[AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
	public class ProcedureAttribute : Attribute
	{
		public readonly string Name;
		public ProcedureAttribute(string name) { Name = name; }
	}

	public static partial class Procedures
	{
		static readonly Dictionary<string, Action<ProcCall>> s_handlers = Collect();

		static Dictionary<string, Action<ProcCall>> Collect()
		{
			var handlers = new Dictionary<string, Action<ProcCall>>(StringComparer.OrdinalIgnoreCase);
			foreach (MethodInfo m in typeof(Procedures).GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				foreach (ProcedureAttribute a in m.GetCustomAttributes(typeof(ProcedureAttribute), false))
					handlers.Add(a.Name, (Action<ProcCall>)Delegate.CreateDelegate(typeof(Action<ProcCall>), m));
			return handlers;
		}

		/// <summary>The handler of a procedure, or null when the stand-in has none.</summary>
		public static Action<ProcCall> Find(string name)
		{
			Action<ProcCall> handler;
			return s_handlers.TryGetValue(name, out handler) ? handler : null;
		}

		/// <summary>The names the stand-in serves.</summary>
		public static IEnumerable<string> Names { get { return s_handlers.Keys; } }

		/// <summary>"[dbo].[up_x ]" -> "up_x": brackets and quotes go, the last part of a dotted name
		/// stays, and trailing blanks are ignored as SQL Server ignores them.</summary>
		public static string NormalizeName(string raw)
		{
			string name = raw ?? string.Empty;
			int dot = LastDotOutsideBrackets(name);
			if (dot >= 0)
				name = name.Substring(dot + 1);
			return name.Trim().Trim('[', ']', '"').Trim();
		}

		static int LastDotOutsideBrackets(string s)
		{
			bool inBracket = false;
			int last = -1;
			for (int i = 0; i < s.Length; i++)
			{
				if (s[i] == '[') inBracket = true;
				else if (s[i] == ']') inBracket = false;
				else if (s[i] == '.' && !inBracket) last = i;
			}
			return last;
		}
	}
}
