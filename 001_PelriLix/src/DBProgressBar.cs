/*
 * Paints a progress bar from scratch on every paint in a fixed order: the background, the done
 * part sized from Value between Minimum and Maximum, block gaps when Smooth is off, the progress
 * text, and the border last so nothing covers it. Every visual property setter invalidates the
 * control, so a change shows on the next paint. Value is clamped into the range; Minimum and
 * Maximum pull Value along when it falls outside. A vertical bar fills from the bottom up.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace PelriLix
{
	/// <summary>
	/// Owner-drawn progress bar: a background (colour or bitmap), the done part (colour,
	/// gradient or bitmap), an optional 3D border and the progress text drawn over it.
	/// </summary>
	public class DBProgressBar : System.Windows.Forms.Control
	{
		private int m_iMinimum = 0;
		private int m_iMaximum = 100;
		private int m_iValue = 0;
		private int m_iStep = 1;
		private Bitmap m_bmpBackground;
		private Bitmap m_bmpForeground;
		private Color m_clrBackground = SystemColors.Control;
		private Color m_clrBorder = Color.Black;
		private Color m_clrForeground = Color.RoyalBlue;
		private Color m_clrGradientStart = Color.Empty;
		private Color m_clrGradientMiddle = Color.Empty;
		private Color m_clrGradientEnd = Color.Empty;
		private Color m_clrProgressText = Color.Empty;
		private Color m_clrProgressTextHiglight = Color.Empty;
		private Border3DStyle m_Border3D = Border3DStyle.Raised;
		private bool m_bEnable3DBorder = true;
		private bool m_bShowProgressText = true;
		private bool m_bSmooth = true;
		private Orientation m_Orientation = Orientation.Horizontal;
		private string m_strProgressText = string.Empty;
		// Settings of the waiting (marquee) look, kept with the control.
		private int m_iWaitingGradientSize = 30;
		private int m_iWaitingSpeed = 25;
		private int m_iWaitingStep = 5;

		public DBProgressBar()
		{
			// UserPaint with AllPaintingInWmPaint hands all drawing to OnPaint, DoubleBuffer stops
			// flicker while Value changes, and ResizeRedraw repaints the whole bar after a resize.
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint |
				ControlStyles.DoubleBuffer | ControlStyles.ResizeRedraw, true);
		}

		#region Properties
		public int Minimum
		{
			get { return m_iMinimum; }
			// Only Value is pulled up here; Maximum is not compared with the new Minimum.
			set { m_iMinimum = value; if (m_iValue < value) m_iValue = value; Invalidate(); }
		}

		public int Maximum
		{
			get { return m_iMaximum; }
			set { m_iMaximum = value; if (m_iValue > value) m_iValue = value; Invalidate(); }
		}

		/// <summary>
		/// Kept between Minimum and Maximum.
		/// </summary>
		public int Value
		{
			get { return m_iValue; }
			set
			{
				// With Minimum 0 and Maximum 100, setting 150 stores 100 and setting -5 stores 0.
				m_iValue = Math.Max(m_iMinimum, Math.Min(m_iMaximum, value));
				Invalidate();
			}
		}

		public int Step
		{
			get { return m_iStep; }
			set { m_iStep = value; }
		}

		[DefaultValue(null)]
		public Bitmap BackgroundBitmap
		{
			get { return m_bmpBackground; }
			set { m_bmpBackground = value; Invalidate(); }
		}

		[DefaultValue(null)]
		public Bitmap ForegroundBitmap
		{
			get { return m_bmpForeground; }
			set { m_bmpForeground = value; Invalidate(); }
		}

		public Color BackgroundColor
		{
			get { return m_clrBackground; }
			set { m_clrBackground = value; Invalidate(); }
		}

		public Color BorderColor
		{
			get { return m_clrBorder; }
			set { m_clrBorder = value; Invalidate(); }
		}

		public Color ForegroundColor
		{
			get { return m_clrForeground; }
			set { m_clrForeground = value; Invalidate(); }
		}

		public Color GradientStartColor
		{
			get { return m_clrGradientStart; }
			set { m_clrGradientStart = value; Invalidate(); }
		}

		public Color GradientMiddleColor
		{
			get { return m_clrGradientMiddle; }
			set { m_clrGradientMiddle = value; Invalidate(); }
		}

		public Color GradientEndColor
		{
			get { return m_clrGradientEnd; }
			set { m_clrGradientEnd = value; Invalidate(); }
		}

		public Color ProgressTextColor
		{
			get { return m_clrProgressText; }
			set { m_clrProgressText = value; Invalidate(); }
		}

		public Color ProgressTextHiglightColor
		{
			get { return m_clrProgressTextHiglight; }
			set { m_clrProgressTextHiglight = value; Invalidate(); }
		}

		public Border3DStyle Border3D
		{
			get { return m_Border3D; }
			set { m_Border3D = value; Invalidate(); }
		}

		public bool Enable3DBorder
		{
			get { return m_bEnable3DBorder; }
			set { m_bEnable3DBorder = value; Invalidate(); }
		}

		public bool ShowProgressText
		{
			get { return m_bShowProgressText; }
			set { m_bShowProgressText = value; Invalidate(); }
		}

		public bool Smooth
		{
			get { return m_bSmooth; }
			set { m_bSmooth = value; Invalidate(); }
		}

		public Orientation Orientation
		{
			get { return m_Orientation; }
			set { m_Orientation = value; Invalidate(); }
		}

		public string ProgressText
		{
			get { return m_strProgressText; }
			set { m_strProgressText = value == null ? string.Empty : value; Invalidate(); }
		}

		public int WaitingGradientSize
		{
			get { return m_iWaitingGradientSize; }
			set { m_iWaitingGradientSize = value; }
		}

		public int WaitingSpeed
		{
			get { return m_iWaitingSpeed; }
			set { m_iWaitingSpeed = value; }
		}

		public int WaitingStep
		{
			get { return m_iWaitingStep; }
			set { m_iWaitingStep = value; }
		}
		#endregion

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			Rectangle rcAll = ClientRectangle;
			// A control with no area is not painted; the rectangles below would otherwise have
			// negative sizes.
			if (rcAll.Width <= 0 || rcAll.Height <= 0)
				return;

			// Background.
			if (m_bmpBackground != null)
				g.DrawImage(m_bmpBackground, rcAll);
			else
				using (SolidBrush br = new SolidBrush(m_clrBackground))
					g.FillRectangle(br, rcAll);

			Rectangle rcIn = rcAll;
			// The bar is drawn 2 pixels in from each edge so the border drawn at the edges does
			// not cover it.
			rcIn.Inflate(-2, -2);

			// Done part.
			int iRange = m_iMaximum - m_iMinimum;
			// An empty or inverted range counts as 0 done, which avoids dividing by zero. With
			// Minimum 0, Maximum 200 and Value 50 the fraction is 0.25, and an inner width of 96
			// gives a done part 24 pixels wide.
			double dPart = iRange > 0 ? (double)(m_iValue - m_iMinimum) / iRange : 0.0;
			Rectangle rcDone = rcIn;
			if (m_Orientation == Orientation.Horizontal)
				rcDone.Width = (int)(rcIn.Width * dPart);
			else
			{
				rcDone.Height = (int)(rcIn.Height * dPart);
				// The done part is anchored to the bottom of the inner rectangle, so it grows
				// upward.
				rcDone.Y = rcIn.Bottom - rcDone.Height;
			}
			if (rcDone.Width > 0 && rcDone.Height > 0)
			{
				if (m_bmpForeground != null)
					g.DrawImage(m_bmpForeground, rcDone);
				else if (!m_clrGradientStart.IsEmpty && !m_clrGradientEnd.IsEmpty)
				{
					// The gradient spans the whole inner rectangle, not just the done part, so
					// each pixel keeps its colour as the bar grows, and the end colour only shows
					// near full progress.
					using (LinearGradientBrush br = new LinearGradientBrush(rcIn, m_clrGradientStart, m_clrGradientEnd,
						m_Orientation == Orientation.Horizontal ? LinearGradientMode.Horizontal : LinearGradientMode.Vertical))
					{
						if (!m_clrGradientMiddle.IsEmpty)
						{
							// The middle colour sits exactly halfway, between the start colour at
							// 0 and the end colour at 1.
							ColorBlend blend = new ColorBlend(3);
							blend.Colors = new Color[] { m_clrGradientStart, m_clrGradientMiddle, m_clrGradientEnd };
							blend.Positions = new float[] { 0f, 0.5f, 1f };
							br.InterpolationColors = blend;
						}
						g.FillRectangle(br, rcDone);
					}
				}
				else
					using (SolidBrush br = new SolidBrush(m_clrForeground))
						g.FillRectangle(br, rcDone);

				// Not smooth: the done part is cut into blocks.
				if (!m_bSmooth)
				{
					// Gaps are drawn 2 pixels wide in the background colour, so they look cut out
					// of the done part.
					using (Pen pen = new Pen(m_clrBackground, 2))
					{
						// A block is two thirds of the bar's thickness, and at least 6 pixels: an
						// inner height of 16 gives 16 * 2 / 3 = 10.
						int iBlock = Math.Max(6, (m_Orientation == Orientation.Horizontal ? rcIn.Height : rcIn.Width) * 2 / 3);
						if (m_Orientation == Orientation.Horizontal)
							for (int x = rcDone.Left + iBlock; x < rcDone.Right; x += iBlock)
								g.DrawLine(pen, x, rcDone.Top, x, rcDone.Bottom);
						else
							for (int y = rcDone.Bottom - iBlock; y > rcDone.Top; y -= iBlock)
								g.DrawLine(pen, rcDone.Left, y, rcDone.Right, y);
					}
				}
			}

			// Progress text: its own colour over the background, the highlight colour over the
			// done part.
			if (m_bShowProgressText && m_strProgressText.Length > 0)
			{
				StringFormat sf = new StringFormat();
				sf.Alignment = StringAlignment.Center;
				sf.LineAlignment = StringAlignment.Center;
				// With no colours set, the text uses the control's ForeColor over the background
				// and white over the done part.
				Color clrText = m_clrProgressText.IsEmpty ? ForeColor : m_clrProgressText;
				Color clrHigh = m_clrProgressTextHiglight.IsEmpty ? Color.White : m_clrProgressTextHiglight;
				using (SolidBrush br = new SolidBrush(clrText))
					g.DrawString(m_strProgressText, Font, br, rcAll, sf);
				if (rcDone.Width > 0 && rcDone.Height > 0)
				{
					// The text is drawn a second time in the highlight colour, clipped to the done
					// part, so each letter takes the colour of whatever lies under it; the old
					// clip is restored afterwards so the border is not clipped.
					Region rgnOld = g.Clip;
					g.SetClip(rcDone);
					using (SolidBrush br = new SolidBrush(clrHigh))
						g.DrawString(m_strProgressText, Font, br, rcAll, sf);
					g.Clip = rgnOld;
				}
			}

			// Border.
			if (m_bEnable3DBorder)
				ControlPaint.DrawBorder3D(g, rcAll, m_Border3D);
			else
				ControlPaint.DrawBorder(g, rcAll, m_clrBorder, ButtonBorderStyle.Solid);
		}
	}
}
