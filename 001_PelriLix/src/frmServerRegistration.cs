using System;
using System.Windows.Forms;

namespace PelriLix
{
	/// <summary>
	/// Registers a SQL Server by name where the SQL Server 2000 registration dialog is not used.
	/// The name is added to Util.m_strRegisteredServers, which the server combos read, and the
	/// list is stored under REG_SUBKEY_DBSETTING so it is there on the next start.
	/// </summary>
	public class frmServerRegistration : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblServer;
		private System.Windows.Forms.TextBox txtServer;
		private System.Windows.Forms.Button cmdOk;
		private System.Windows.Forms.Button cmdCancel;
		private System.ComponentModel.Container components = null;

		public frmServerRegistration()
		{
			InitializeComponent();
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
			this.lblServer = new System.Windows.Forms.Label();
			this.txtServer = new System.Windows.Forms.TextBox();
			this.cmdOk = new System.Windows.Forms.Button();
			this.cmdCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblServer
			// 
			this.lblServer.Location = new System.Drawing.Point(16, 20);
			this.lblServer.Name = "lblServer";
			this.lblServer.Size = new System.Drawing.Size(88, 20);
			this.lblServer.TabIndex = 0;
			this.lblServer.Text = "Server name:";
			this.lblServer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtServer
			// 
			this.txtServer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtServer.Location = new System.Drawing.Point(112, 20);
			this.txtServer.Name = "txtServer";
			this.txtServer.Size = new System.Drawing.Size(216, 21);
			this.txtServer.TabIndex = 1;
			this.txtServer.Text = "";
			// 
			// cmdOk
			// 
			this.cmdOk.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(224)), ((System.Byte)(238)));
			this.cmdOk.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.cmdOk.Location = new System.Drawing.Point(162, 60);
			this.cmdOk.Name = "cmdOk";
			this.cmdOk.Size = new System.Drawing.Size(78, 24);
			this.cmdOk.TabIndex = 2;
			this.cmdOk.Text = "&Register";
			this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
			// 
			// cmdCancel
			// 
			this.cmdCancel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(224)), ((System.Byte)(238)));
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.cmdCancel.Location = new System.Drawing.Point(250, 60);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(78, 24);
			this.cmdCancel.TabIndex = 3;
			this.cmdCancel.Text = "&Cancel";
			// 
			// frmServerRegistration
			// 
			this.AcceptButton = this.cmdOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(220)), ((System.Byte)(229)), ((System.Byte)(207)));
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new System.Drawing.Size(344, 96);
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.cmdOk);
			this.Controls.Add(this.txtServer);
			this.Controls.Add(this.lblServer);
			this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmServerRegistration";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "New SQL Server Registration";
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// A name already in the list is not added twice; the list keeps the CONST_DELIMITER
		/// separated form the combo fillers split.
		/// </summary>
		private void cmdOk_Click(object sender, System.EventArgs e)
		{
			string strServer = txtServer.Text.Trim();
			if (strServer.Length == 0)
			{
				MessageBox.Show("Please enter the server name.", Util.APPLICANION_NAME);
				txtServer.Focus();
				return;
			}

			string strRegistered = (Util.m_strRegisteredServers == null) ? string.Empty : Util.m_strRegisteredServers;
			string[] arrServers = strRegistered.Split(Util.CONST_DELIMITER.ToCharArray());
			if (Array.IndexOf(arrServers, strServer) < 0)
			{
				if (strRegistered.Length > 0 && !strRegistered.EndsWith(Util.CONST_DELIMITER))
				{
					strRegistered += Util.CONST_DELIMITER;
				}
				strRegistered += strServer;
				Util.setRegistryValue(Util.REG_SUBKEY_DBSETTING, Util.REG_SUBKEY_DBSETTING_REGISTERED_SERVERS, strRegistered);
				Util.m_strRegisteredServers = strRegistered;
			}
			this.DialogResult = DialogResult.OK;
		}
	}
}
