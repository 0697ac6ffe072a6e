using System.Drawing;

namespace PelriLix
{
	/// <summary>
	/// The four colours of one Windows theme, as ThemeColors.GetColorGroup picks them.
	/// </summary>
	public class ColorGroup
	{
		private Color m_Color1;
		private Color m_Color2;
		private Color m_Color3;
		private Color m_Color4;

		public ColorGroup(Color in_Color1, Color in_Color2, Color in_Color3, Color in_Color4)
		{
			m_Color1 = in_Color1;
			m_Color2 = in_Color2;
			m_Color3 = in_Color3;
			m_Color4 = in_Color4;
		}
	}
}
