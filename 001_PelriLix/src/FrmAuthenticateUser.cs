using System;
using System.Windows.Forms;

namespace PelriLix
{
	/// <summary>
	/// Asks for the SQL Server login of a profile side whose passwords were not saved. "Ok" hands
	/// the user name and password to the owner through applySecurityData and closes with OK;
	/// Cancel hands nothing back.
	/// </summary>
	public class FrmAuthenticateUser : System.Windows.Forms.Form
	{
		public delegate void ApplySecurityData(string strUserName, string strPassword);
		public ApplySecurityData applySecurityData;

		private System.Windows.Forms.Label lblServerTitle;
		private System.Windows.Forms.Label lblServer;
		private System.Windows.Forms.Label lblDBTitle;
		private System.Windows.Forms.Label lblDB;
		private System.Windows.Forms.Label lblUser;
		private System.Windows.Forms.TextBox txtUser;
		private System.Windows.Forms.Label lblPassword;
		private System.Windows.Forms.TextBox txtPassword;
		private System.Windows.Forms.Button cmdOk;
		private System.Windows.Forms.Button cmdCancel;
		private System.ComponentModel.Container components = null;

		public FrmAuthenticateUser(string in_strServerName, string in_strDBName)
		{
			InitializeComponent();
			lblServer.Text = in_strServerName;
			lblDB.Text = in_strDBName;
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
			this.lblServerTitle = new System.Windows.Forms.Label();
			this.lblServer = new System.Windows.Forms.Label();
			this.lblDBTitle = new System.Windows.Forms.Label();
			this.lblDB = new System.Windows.Forms.Label();
			this.lblUser = new System.Windows.Forms.Label();
			this.txtUser = new System.Windows.Forms.TextBox();
			this.lblPassword = new System.Windows.Forms.Label();
			this.txtPassword = new System.Windows.Forms.TextBox();
			this.cmdOk = new System.Windows.Forms.Button();
			this.cmdCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblServerTitle
			// 
			this.lblServerTitle.Location = new System.Drawing.Point(16, 16);
			this.lblServerTitle.Name = "lblServerTitle";
			this.lblServerTitle.Size = new System.Drawing.Size(88, 20);
			this.lblServerTitle.TabIndex = 0;
			this.lblServerTitle.Text = "Server:";
			this.lblServerTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblServer
			// 
			this.lblServer.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblServer.Location = new System.Drawing.Point(112, 16);
			this.lblServer.Name = "lblServer";
			this.lblServer.Size = new System.Drawing.Size(216, 20);
			this.lblServer.TabIndex = 1;
			this.lblServer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblDBTitle
			// 
			this.lblDBTitle.Location = new System.Drawing.Point(16, 40);
			this.lblDBTitle.Name = "lblDBTitle";
			this.lblDBTitle.Size = new System.Drawing.Size(88, 20);
			this.lblDBTitle.TabIndex = 2;
			this.lblDBTitle.Text = "Database:";
			this.lblDBTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblDB
			// 
			this.lblDB.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblDB.Location = new System.Drawing.Point(112, 40);
			this.lblDB.Name = "lblDB";
			this.lblDB.Size = new System.Drawing.Size(216, 20);
			this.lblDB.TabIndex = 3;
			this.lblDB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblUser
			// 
			this.lblUser.Location = new System.Drawing.Point(16, 76);
			this.lblUser.Name = "lblUser";
			this.lblUser.Size = new System.Drawing.Size(88, 20);
			this.lblUser.TabIndex = 4;
			this.lblUser.Text = "User name:";
			this.lblUser.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtUser
			// 
			this.txtUser.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtUser.Location = new System.Drawing.Point(112, 76);
			this.txtUser.Name = "txtUser";
			this.txtUser.Size = new System.Drawing.Size(216, 21);
			this.txtUser.TabIndex = 5;
			this.txtUser.Text = "";
			// 
			// lblPassword
			// 
			this.lblPassword.Location = new System.Drawing.Point(16, 104);
			this.lblPassword.Name = "lblPassword";
			this.lblPassword.Size = new System.Drawing.Size(88, 20);
			this.lblPassword.TabIndex = 6;
			this.lblPassword.Text = "Password:";
			this.lblPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtPassword
			// 
			this.txtPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtPassword.Location = new System.Drawing.Point(112, 104);
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.PasswordChar = '*';
			this.txtPassword.Size = new System.Drawing.Size(216, 21);
			this.txtPassword.TabIndex = 7;
			this.txtPassword.Text = "";
			// 
			// cmdOk
			// 
			this.cmdOk.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(224)), ((System.Byte)(238)));
			this.cmdOk.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.cmdOk.Location = new System.Drawing.Point(162, 140);
			this.cmdOk.Name = "cmdOk";
			this.cmdOk.Size = new System.Drawing.Size(78, 24);
			this.cmdOk.TabIndex = 8;
			this.cmdOk.Text = "&Ok";
			this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
			// 
			// cmdCancel
			// 
			this.cmdCancel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(224)), ((System.Byte)(238)));
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.cmdCancel.Location = new System.Drawing.Point(250, 140);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(78, 24);
			this.cmdCancel.TabIndex = 9;
			this.cmdCancel.Text = "&Cancel";
			// 
			// FrmAuthenticateUser
			// 
			this.AcceptButton = this.cmdOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(220)), ((System.Byte)(229)), ((System.Byte)(207)));
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new System.Drawing.Size(344, 176);
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.cmdOk);
			this.Controls.Add(this.txtPassword);
			this.Controls.Add(this.lblPassword);
			this.Controls.Add(this.txtUser);
			this.Controls.Add(this.lblUser);
			this.Controls.Add(this.lblDB);
			this.Controls.Add(this.lblDBTitle);
			this.Controls.Add(this.lblServer);
			this.Controls.Add(this.lblServerTitle);
			this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmAuthenticateUser";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "SQL Server Authentication";
			this.ResumeLayout(false);

		}
		#endregion

		private void cmdOk_Click(object sender, System.EventArgs e)
		{
			if (txtUser.Text.Trim().Length == 0)
			{
				MessageBox.Show("Please enter the user name.", Util.APPLICANION_NAME);
				txtUser.Focus();
				return;
			}
			// The owner reads the values it was handed once ShowDialog returns OK.
			applySecurityData(txtUser.Text.Trim(), txtPassword.Text);
			this.DialogResult = DialogResult.OK;
		}
	}
}
