using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PelriLix
{
	/// <summary>
	/// Splitter that also collapses: a click on it (without dragging) hides or shows
	/// ControlToHide. With ExpandParentForm the parent form shrinks and grows by the hidden
	/// control's size instead of the other panels taking the space.
	/// </summary>
	public class DBSplitter : System.Windows.Forms.Splitter
	{
		public enum VisualStyles
		{
			Mozilla
		}

		private Control m_ControlToHide;
		private bool m_bExpandParentForm;
		private Form m_ParentForm;
		private VisualStyles m_VisualStyle = VisualStyles.Mozilla;
		private Point m_ptMouseDown;

		public DBSplitter()
		{
		}

		[DefaultValue(null)]
		public Control ControlToHide
		{
			get { return m_ControlToHide; }
			set { m_ControlToHide = value; }
		}

		[DefaultValue(false)]
		public bool ExpandParentForm
		{
			get { return m_bExpandParentForm; }
			set { m_bExpandParentForm = value; }
		}

		/// <summary>
		/// The form resized when ExpandParentForm is set (the designer assigns it).
		/// </summary>
		[DefaultValue(null)]
		public new Form ParentForm
		{
			get { return m_ParentForm; }
			set { m_ParentForm = value; }
		}

		public VisualStyles VisualStyle
		{
			get { return m_VisualStyle; }
			set { m_VisualStyle = value; Invalidate(); }
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			m_ptMouseDown = new Point(e.X, e.Y);
			base.OnMouseDown(e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			// A click that did not move the splitter toggles the control.
			if (e.Button == MouseButtons.Left && m_ControlToHide != null &&
				Math.Abs(e.X - m_ptMouseDown.X) < 2 && Math.Abs(e.Y - m_ptMouseDown.Y) < 2)
			{
				ToggleControl();
			}
		}

		private void ToggleControl()
		{
			bool bHide = m_ControlToHide.Visible;
			if (m_bExpandParentForm && m_ParentForm != null)
			{
				bool bVertical = (Dock == DockStyle.Left || Dock == DockStyle.Right);
				int iDelta = bVertical ? m_ControlToHide.Width : m_ControlToHide.Height;
				if (bHide) iDelta = -iDelta;
				if (bVertical)
					m_ParentForm.Width += iDelta;
				else
					m_ParentForm.Height += iDelta;
			}
			m_ControlToHide.Visible = !bHide;
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			// Mozilla style: a flat bar with a row of grip dots in the middle.
			bool bVertical = (Dock == DockStyle.Left || Dock == DockStyle.Right);
			Rectangle rc = ClientRectangle;
			using (Pen pen = new Pen(SystemColors.ControlDark))
			{
				if (bVertical)
				{
					e.Graphics.DrawLine(pen, rc.Left, rc.Top, rc.Left, rc.Bottom);
					e.Graphics.DrawLine(pen, rc.Right - 1, rc.Top, rc.Right - 1, rc.Bottom);
					for (int y = rc.Height / 2 - 20; y < rc.Height / 2 + 20; y += 3)
						e.Graphics.FillRectangle(SystemBrushes.ControlDarkDark, rc.Width / 2 - 1, y, 2, 2);
				}
				else
				{
					e.Graphics.DrawLine(pen, rc.Left, rc.Top, rc.Right, rc.Top);
					e.Graphics.DrawLine(pen, rc.Left, rc.Bottom - 1, rc.Right, rc.Bottom - 1);
					for (int x = rc.Width / 2 - 20; x < rc.Width / 2 + 20; x += 3)
						e.Graphics.FillRectangle(SystemBrushes.ControlDarkDark, x, rc.Height / 2 - 1, 2, 2);
				}
			}
		}
	}
}
