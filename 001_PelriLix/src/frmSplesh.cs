using System;
using System.Drawing;
using System.Windows.Forms;

namespace PelriLix
{
	/// <summary>
	/// Start-up window shown while the licence is checked. frmLicenseRegistration, opened over it
	/// during the check, reports its progress through changeStatus.
	/// </summary>
	public class frmSplesh : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblProduct;
		private System.Windows.Forms.Label lblVersion;
		private System.Windows.Forms.Label lblStatus;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private PelriLixLicense m_PelriLixLicense;

		public frmSplesh(PelriLixLicense in_PelriLixLicense)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			m_PelriLixLicense = in_PelriLixLicense;
			lblProduct.Text = Util.APPLICANION_NAME;
			lblVersion.Text = "Version " + System.Windows.Forms.Application.ProductVersion;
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
			this.lblStatus = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblProduct
			// 
			this.lblProduct.Font = new System.Drawing.Font("Arial", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblProduct.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(64)), ((System.Byte)(128)));
			this.lblProduct.Location = new System.Drawing.Point(16, 24);
			this.lblProduct.Name = "lblProduct";
			this.lblProduct.Size = new System.Drawing.Size(368, 40);
			this.lblProduct.TabIndex = 0;
			this.lblProduct.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblVersion
			// 
			this.lblVersion.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblVersion.Location = new System.Drawing.Point(16, 72);
			this.lblVersion.Name = "lblVersion";
			this.lblVersion.Size = new System.Drawing.Size(368, 20);
			this.lblVersion.TabIndex = 1;
			this.lblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblStatus
			// 
			this.lblStatus.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblStatus.Location = new System.Drawing.Point(16, 128);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(368, 20);
			this.lblStatus.TabIndex = 2;
			this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// frmSplesh
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(220)), ((System.Byte)(229)), ((System.Byte)(207)));
			this.ClientSize = new System.Drawing.Size(400, 160);
			this.Controls.Add(this.lblStatus);
			this.Controls.Add(this.lblVersion);
			this.Controls.Add(this.lblProduct);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "frmSplesh";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "frmSplesh";
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Shows the window and runs the licence's own check (PelriLixLicense.checkLicense) with
		/// this window as the owner of its dialogs. Returns the check's result; the caller reads
		/// the licence's return code and message.
		/// </summary>
		public bool checkLicense()
		{
			this.Show();
			changeStatus("Checking the license...");
			bool bRet = m_PelriLixLicense.checkLicense(this);
			this.Hide();
			return bRet;
		}

		/// <summary>
		/// Shows a progress line on the window.
		/// </summary>
		public void changeStatus(string in_strStatus)
		{
			lblStatus.Text = in_strStatus;
			lblStatus.Refresh();
		}
	}
}
