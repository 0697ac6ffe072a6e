using System;

namespace PelriLix
{
	/// <summary>
	/// One context-menu command of a tree node: the method it runs, the submenu it goes under
	/// (String.Empty for the top level) and its menu text.
	/// </summary>
	public class ExplorerTreeNodeCommand
	{
		public delegate void CommandMethodDelegate();

		private CommandMethodDelegate m_Method;
		private string m_strParentMenuName;
		private string m_strDisplayName;

		public ExplorerTreeNodeCommand(CommandMethodDelegate method, string parentMenuName, string displayName)
		{
			m_Method = method;
			m_strParentMenuName = parentMenuName;
			m_strDisplayName = displayName;
		}

		public CommandMethodDelegate Method
		{
			get { return m_Method; }
		}

		public string ParentMenuName
		{
			get { return m_strParentMenuName; }
		}

		public string DisplayName
		{
			get { return m_strDisplayName; }
		}
	}
}
