using System;
using System.Windows.Forms;

namespace PelriLix
{
	/// <summary>
	/// Menu item of the main menu and of the tree's context menu.
	/// </summary>
	public class DBMenuItem : MenuItem
	{
		public DBMenuItem()
			: base()
		{
		}

		public DBMenuItem(string text)
			: base(text)
		{
		}

		public DBMenuItem(string text, EventHandler onClick)
			: base(text, onClick)
		{
		}
	}
}
