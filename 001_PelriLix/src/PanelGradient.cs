/*
 * Paints a panel's background as a linear gradient between two colors instead of a solid back
 * color. Changing either color, the gradient direction or the border style calls Invalidate, and
 * the next OnPaintBackground builds a fresh brush from the current fields.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace PelriLix
{
	/// <summary>
	/// Summary description for garraNoPanels.
	/// </summary>
	public class PanelGradient : System.Windows.Forms.Panel
	{
		protected Color gradientColorOne = Color.White;
		protected Color gradientColorTwo = Color.Blue;
		protected LinearGradientMode lgm = LinearGradientMode.ForwardDiagonal;
		protected Border3DStyle b3dstyle = Border3DStyle.Bump;

		/// <summary>
		/// Hidden from the property grid and IntelliSense; the getter always reports Color.Empty
		/// and the setter discards the value, since the gradient covers the whole background.
		/// </summary>
		[
		Browsable(false), 
		EditorBrowsable(EditorBrowsableState.Never)
		]
		
		public override Color BackColor
		{
			get 
			{
				return Color.Empty;
			}
			set 
			{
				return; // don't let anyone set the backcolor
			}
		}
		
		[Category("Appearance")]
		[Description("The first gradient color.")]
		[DefaultValue(typeof(Color), "White")]

		public Color GradientColorOne
		{
			get 
			{
				return (gradientColorOne);
			}
			set 
			{
				gradientColorOne = value;
				this.Invalidate();
			}
		}

		[Category("Appearance")]
		[Description("The second gradient color.")]
		[DefaultValue(typeof(Color), "Blue")]
		
		public Color GradientColorTwo
		{
			get 
			{
				return (gradientColorTwo);
			}
			set 
			{
				gradientColorTwo = value;
				this.Invalidate();
			}
		}

		[Category("Appearance")]
		[Description("Gradient Mode")]
		[DefaultValue(typeof(LinearGradientMode), "ForwardDiagonal")]

		public LinearGradientMode GradientMode
		{
			get 
			{
				return (lgm);
			}
			set 
			{
				lgm = value;
				this.Invalidate();
			}
		}


		[Category("Appearance")]
		[Description("BorderStyle")]
		[DefaultValue(typeof(Border3DStyle), "Bump")]

		public Border3DStyle BorderStyle
		{
			get 
			{
				return (b3dstyle);
			}
			set 
			{
				b3dstyle = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Does not call the base method, so only the gradient fills the client area.
		/// </summary>
		protected override void OnPaintBackground (PaintEventArgs pevent)
		{
			Graphics graphics = pevent.Graphics;
			// A zero-width or zero-height rectangle would make the LinearGradientBrush constructor
			// throw, so a collapsed panel skips painting.
			if (ClientRectangle.Width==0 || ClientRectangle.Height==0)
			{
				return;
			}
			// The brush holds a GDI+ resource, so the using block disposes it after each fill.
			using (LinearGradientBrush gBrush =
					   new LinearGradientBrush(ClientRectangle,
					   gradientColorOne, gradientColorTwo,
					   lgm))
			{
				graphics.FillRectangle (gBrush, ClientRectangle);
			}

		}
		
	}
}
