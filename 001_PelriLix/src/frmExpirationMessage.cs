using System;
using System.Windows.Forms;

namespace PelriLix
{
	/// <summary>
	/// Shown by PelriLixLicense.CheckXTimeLimit when a trial or monthly licence has expired. It
	/// shows the licence text and the encrypted licence ID, read-only so the user can copy the ID
	/// for the vendor; it does not change the licence.
	/// </summary>
	public class frmExpirationMessage : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblDescription;
		private System.Windows.Forms.Label lblLicenseId;
		private System.Windows.Forms.TextBox txtLicenseId;
		private System.Windows.Forms.Button cmdOk;
		private System.ComponentModel.Container components = null;

		public frmExpirationMessage(string in_strDescription, string in_strEncLicenseId)
		{
			InitializeComponent();
			lblDescription.Text = in_strDescription;
			txtLicenseId.Text = in_strEncLicenseId;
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
			this.lblDescription = new System.Windows.Forms.Label();
			this.lblLicenseId = new System.Windows.Forms.Label();
			this.txtLicenseId = new System.Windows.Forms.TextBox();
			this.cmdOk = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblDescription
			// 
			this.lblDescription.Location = new System.Drawing.Point(16, 16);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(376, 64);
			this.lblDescription.TabIndex = 0;
			// 
			// lblLicenseId
			// 
			this.lblLicenseId.Location = new System.Drawing.Point(16, 88);
			this.lblLicenseId.Name = "lblLicenseId";
			this.lblLicenseId.Size = new System.Drawing.Size(376, 16);
			this.lblLicenseId.TabIndex = 1;
			this.lblLicenseId.Text = "License ID:";
			// 
			// txtLicenseId
			// 
			this.txtLicenseId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtLicenseId.Location = new System.Drawing.Point(16, 108);
			this.txtLicenseId.Name = "txtLicenseId";
			this.txtLicenseId.ReadOnly = true;
			this.txtLicenseId.Size = new System.Drawing.Size(376, 21);
			this.txtLicenseId.TabIndex = 2;
			this.txtLicenseId.Text = "";
			// 
			// cmdOk
			// 
			this.cmdOk.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(224)), ((System.Byte)(238)));
			this.cmdOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.cmdOk.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.cmdOk.Location = new System.Drawing.Point(314, 144);
			this.cmdOk.Name = "cmdOk";
			this.cmdOk.Size = new System.Drawing.Size(78, 24);
			this.cmdOk.TabIndex = 3;
			this.cmdOk.Text = "&Ok";
			// 
			// frmExpirationMessage
			// 
			this.AcceptButton = this.cmdOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(220)), ((System.Byte)(229)), ((System.Byte)(207)));
			this.CancelButton = this.cmdOk;
			this.ClientSize = new System.Drawing.Size(408, 180);
			this.Controls.Add(this.cmdOk);
			this.Controls.Add(this.txtLicenseId);
			this.Controls.Add(this.lblLicenseId);
			this.Controls.Add(this.lblDescription);
			this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmExpirationMessage";
			this.Text = "License Expired";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
