/*
 * Draws each menu item itself when OwnerDraw is set: OnMeasureItem sizes the item and OnDrawItem
 * paints it into that size, so both must agree on the same layout of a 16-pixel icon column,
 * 4-pixel margins, the text and the right-aligned shortcut text. An item whose text is "-" is a
 * separator, a thin line that starts after the icon column. A top-level item, one whose parent is
 * a MainMenu, has no icon or shortcut and its text is centred in the menu bar.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PelriLix
{
	/// <summary>
	/// Menu item of the main menu and of the tree's context menu. Drawn by itself when OwnerDraw
	/// is set: its icon, its text and its shortcut text.
	/// </summary>
	public class DBMenuItem : MenuItem
	{
		private const int ICON_SIZE = 16;
		private const int MARGIN = 4;

		private Bitmap m_Icon;
		private string m_strShortcutText = String.Empty;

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

		public Bitmap Icon
		{
			get { return m_Icon; }
			set { m_Icon = value; }
		}

		public string ShortcutText
		{
			get { return m_strShortcutText; }
			set { m_strShortcutText = value == null ? String.Empty : value; }
		}

		private bool IsTopLevel
		{
			// The Parent is a MainMenu only for items in the menu bar itself; items in drop-downs
			// and context menus take the icon layout.
			get { return this.Parent is MainMenu; }
		}

		protected override void OnMeasureItem(MeasureItemEventArgs e)
		{
			base.OnMeasureItem(e);
			// The "&" mnemonic marks are dropped before measuring because they take no width when
			// drawn; the four spaces keep the shortcut text apart from the item text.
			string strText = this.Text == "-" ? String.Empty : this.Text.Replace("&", "");
			Size textSize = TextRenderer.MeasureText(e.Graphics, strText + "    " + m_strShortcutText, SystemInformation.MenuFont);
			if (this.Text == "-")
			{
				e.ItemWidth = ICON_SIZE;
				e.ItemHeight = 2 * MARGIN;
			}
			else if (IsTopLevel)
			{
				e.ItemWidth = textSize.Width;
				e.ItemHeight = Math.Max(textSize.Height, SystemInformation.MenuHeight);
			}
			else
			{
				// Icon column plus three margins plus the text: for text 80 pixels wide this gives
				// 16 + 12 + 80 = 108.
				e.ItemWidth = ICON_SIZE + 3 * MARGIN + textSize.Width;
				e.ItemHeight = Math.Max(ICON_SIZE + MARGIN, textSize.Height + MARGIN);
			}
		}

		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			base.OnDrawItem(e);
			bool bSelected = (e.State & DrawItemState.Selected) != 0;
			e.Graphics.FillRectangle(bSelected ? SystemBrushes.Highlight : SystemBrushes.Menu, e.Bounds);
			if (this.Text == "-")
			{
				int y = e.Bounds.Top + e.Bounds.Height / 2;
				e.Graphics.DrawLine(SystemPens.ControlDark, e.Bounds.Left + ICON_SIZE + 2 * MARGIN, y, e.Bounds.Right, y);
				return;
			}
			Color textColor = !this.Enabled ? SystemColors.GrayText : (bSelected ? SystemColors.HighlightText : SystemColors.MenuText);
			Rectangle textBounds = e.Bounds;
			if (!IsTopLevel)
			{
				if (m_Icon != null)
					e.Graphics.DrawImage(m_Icon, e.Bounds.Left + MARGIN, e.Bounds.Top + (e.Bounds.Height - ICON_SIZE) / 2, ICON_SIZE, ICON_SIZE);
				// The text box starts after the icon and its two margins and ends one margin
				// before the right edge, the same width OnMeasureItem reserved.
				textBounds = new Rectangle(e.Bounds.Left + ICON_SIZE + 2 * MARGIN, e.Bounds.Top, e.Bounds.Width - ICON_SIZE - 3 * MARGIN, e.Bounds.Height);
				// The shortcut is right-aligned in the same box in which the item text below is
				// left-aligned, so both share one line.
				TextRenderer.DrawText(e.Graphics, m_strShortcutText, SystemInformation.MenuFont, textBounds, textColor, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
			}
			TextRenderer.DrawText(e.Graphics, this.Text, SystemInformation.MenuFont, textBounds, textColor,
				(IsTopLevel ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Left) | TextFormatFlags.VerticalCenter);
		}
	}
}
