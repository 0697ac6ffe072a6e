using System;
using System.Runtime.InteropServices;

namespace PelriLix.Win32
{
	/// <summary>
	/// Windows API calls of the main menu bitmaps and of the mail launcher.
	/// </summary>
	internal class WindowsAPI
	{
		[DllImport("user32.dll")]
		public static extern IntPtr GetMenu(IntPtr hWnd);

		[DllImport("user32.dll")]
		public static extern IntPtr GetSubMenu(IntPtr hMenu, int nPos);

		[DllImport("user32.dll")]
		public static extern IntPtr GetMenuItemID(IntPtr hMenu, int nPos);

		[DllImport("user32.dll")]
		public static extern bool SetMenuItemBitmaps(IntPtr hMenu, IntPtr uPosition, int uFlags, IntPtr hBitmapUnchecked, IntPtr hBitmapChecked);

		[DllImport("wininet.dll")]
		public static extern bool InternetGetConnectedState(out int lpdwFlags, int dwReserved);
	}
}
