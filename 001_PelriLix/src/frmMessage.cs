using System;
using System.Windows.Forms;

namespace PelriLix
{
	/// <summary>
	/// A notice shown over frmLicenseRegistration. It only tells the user how to go on with the
	/// activation; it checks and changes nothing.
	/// </summary>
	public class frmMessage : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblMessage;
		private System.Windows.Forms.Button cmdOk;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Shown when the activation service answers that the installation ID is not registered.
		/// </summary>
		public frmMessage(frmLicenseRegistration in_frmOwner)
		{
			InitializeComponent();
			lblMessage.Text = "The installation ID is not registered yet." + Environment.NewLine + Environment.NewLine +
				"Please complete the registration form first, then activate garraNo again.";
		}

		/// <summary>
		/// in_bExit is the Internet connection test of the owner: false selects the manual
		/// activation notice, true the online one.
		/// </summary>
		public frmMessage(frmLicenseRegistration in_frmOwner, bool in_bExit) : this(in_frmOwner)
		{
			if (in_bExit)
			{
				lblMessage.Text = "Click \"Online Activation\" to send the installation ID and receive the activation key.";
			}
			else
			{
				lblMessage.Text = "No Internet connection was found, so garraNo has to be activated manually." + Environment.NewLine + Environment.NewLine +
					"1. Click \"Locate Installation ID File\" and send that file to the vendor." + Environment.NewLine +
					"2. Click \"Load Activation Key File\" to load the key file you receive.";
			}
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
			this.lblMessage = new System.Windows.Forms.Label();
			this.cmdOk = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblMessage
			// 
			this.lblMessage.Location = new System.Drawing.Point(16, 16);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Size = new System.Drawing.Size(376, 96);
			this.lblMessage.TabIndex = 0;
			// 
			// cmdOk
			// 
			this.cmdOk.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(224)), ((System.Byte)(238)));
			this.cmdOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.cmdOk.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.cmdOk.Location = new System.Drawing.Point(314, 120);
			this.cmdOk.Name = "cmdOk";
			this.cmdOk.Size = new System.Drawing.Size(78, 24);
			this.cmdOk.TabIndex = 1;
			this.cmdOk.Text = "&Ok";
			// 
			// frmMessage
			// 
			this.AcceptButton = this.cmdOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(220)), ((System.Byte)(229)), ((System.Byte)(207)));
			this.CancelButton = this.cmdOk;
			this.ClientSize = new System.Drawing.Size(408, 156);
			this.Controls.Add(this.cmdOk);
			this.Controls.Add(this.lblMessage);
			this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmMessage";
			this.Text = "License Registration";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
