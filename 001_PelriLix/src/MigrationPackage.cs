/*
 * Holds one migration step's output: the generated script text plus lists of all messages,
 * commands and warnings, each given at construction and replaceable through its setter.
 */
using System.Collections;

namespace PelriLix
{
	/// <summary>
	/// Summary description for MigrationPackage.
	/// </summary>
	public class MigrationPackage
	{
		private string m_Script;
		private ArrayList m_AllMessages;
		private ArrayList m_Commands;

		private ArrayList m_Warnings;

		/// <summary>
		/// Stores the given lists by reference with no copying or null checks, so the caller and
		/// this package share the same lists.
		/// </summary>
		public MigrationPackage( string in_Script, 
										ArrayList in_AllMessages, 
										ArrayList in_Commands,
										ArrayList in_Warnings)
		{
			m_Script = in_Script;
			m_AllMessages = in_AllMessages;
			m_Commands = in_Commands;
			m_Warnings = in_Warnings;
		}

		#region Accessors
		public string Script
		{
			set{m_Script = value;}
			get{return m_Script;}
		}

		public ArrayList AllMessages
		{
			set{m_AllMessages = value;}
			get{return m_AllMessages;}
		}
		public ArrayList Commands
		{
			set{m_Commands = value;}
			get{return m_Commands;}
		}
		public ArrayList Warnings
		{
			set{m_Warnings = value;}
			get{return m_Warnings;}
		}

		#endregion
	}
}
