/*
 * Shows a fixed About dialog whose title and product label use the loaded application name, or the
 * assembly's product name when that setting is null or empty. The version label reads the running
 * product's version. The Ok button is both the accept and the cancel button, so Enter and Escape
 * both close the dialog with DialogResult.OK.
 */
using System;
using System.Windows.Forms;

namespace PelriLix
{
	/// <summary>
	/// Help &gt; About: the product name and the version of the running assembly.
	/// </summary>
	public class frmAbout : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblProduct;
		private System.Windows.Forms.Label lblVersion;
		private System.Windows.Forms.Button cmdOk;
		private System.ComponentModel.Container components = null;

		public frmAbout()
		{
			InitializeComponent();
			// APPLICANION_NAME is a loaded setting; before it is loaded the assembly's product
			// name stands in for it.
			string strName = Util.APPLICANION_NAME;
			// A null name and an empty name both fall back, so the title never reads just "About
			// ".
			if (strName == null || strName.Length == 0)
			{
				strName = Application.ProductName;
			}
			this.Text = "About " + strName;
			lblProduct.Text = strName;
			lblVersion.Text = "Version " + Application.ProductVersion;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblProduct = new System.Windows.Forms.Label();
			this.lblVersion = new System.Windows.Forms.Label();
			this.cmdOk = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblProduct
			// 
			this.lblProduct.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblProduct.Location = new System.Drawing.Point(16, 16);
			this.lblProduct.Name = "lblProduct";
			this.lblProduct.Size = new System.Drawing.Size(296, 24);
			this.lblProduct.TabIndex = 0;
			this.lblProduct.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblVersion
			// 
			this.lblVersion.Location = new System.Drawing.Point(16, 48);
			this.lblVersion.Name = "lblVersion";
			this.lblVersion.Size = new System.Drawing.Size(296, 20);
			this.lblVersion.TabIndex = 1;
			this.lblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cmdOk
			// 
			this.cmdOk.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(224)), ((System.Byte)(238)));
			this.cmdOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.cmdOk.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.cmdOk.Location = new System.Drawing.Point(234, 84);
			this.cmdOk.Name = "cmdOk";
			this.cmdOk.Size = new System.Drawing.Size(78, 24);
			this.cmdOk.TabIndex = 2;
			this.cmdOk.Text = "&Ok";
			// 
			// frmAbout
			// 
			this.AcceptButton = this.cmdOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(220)), ((System.Byte)(229)), ((System.Byte)(207)));
			this.CancelButton = this.cmdOk;
			this.ClientSize = new System.Drawing.Size(328, 120);
			this.Controls.Add(this.cmdOk);
			this.Controls.Add(this.lblVersion);
			this.Controls.Add(this.lblProduct);
			this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmAbout";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "About";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
