using System;
using System.Windows.Forms;

namespace PelriLix
{
	/// <summary>
	/// Tells the user that the chosen functionality belongs to the professional edition. It only
	/// shows the notice; Util.ShowProfessionalFunctionality keeps one instance and shows it modally.
	/// </summary>
	public class frmProfFunctionality : System.Windows.Forms.Form
	{
		private NotSupportedFunctionality m_enFunctionality;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Label lblMessage;
		private System.Windows.Forms.Button cmdOk;
		private System.ComponentModel.Container components = null;

		public frmProfFunctionality(NotSupportedFunctionality in_enFunctionality)
		{
			InitializeComponent();
			m_enFunctionality = in_enFunctionality;
			lblMessage.Text = getMessage(m_enFunctionality);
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
			this.lblTitle = new System.Windows.Forms.Label();
			this.lblMessage = new System.Windows.Forms.Label();
			this.cmdOk = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblTitle
			// 
			this.lblTitle.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTitle.Location = new System.Drawing.Point(16, 16);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(352, 20);
			this.lblTitle.TabIndex = 0;
			this.lblTitle.Text = "Professional Edition functionality";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblMessage
			// 
			this.lblMessage.Location = new System.Drawing.Point(16, 48);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Size = new System.Drawing.Size(352, 72);
			this.lblMessage.TabIndex = 1;
			// 
			// cmdOk
			// 
			this.cmdOk.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(224)), ((System.Byte)(238)));
			this.cmdOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.cmdOk.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.cmdOk.Location = new System.Drawing.Point(290, 128);
			this.cmdOk.Name = "cmdOk";
			this.cmdOk.Size = new System.Drawing.Size(78, 24);
			this.cmdOk.TabIndex = 2;
			this.cmdOk.Text = "&Ok";
			// 
			// frmProfFunctionality
			// 
			this.AcceptButton = this.cmdOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(220)), ((System.Byte)(229)), ((System.Byte)(207)));
			this.CancelButton = this.cmdOk;
			this.ClientSize = new System.Drawing.Size(384, 164);
			this.Controls.Add(this.cmdOk);
			this.Controls.Add(this.lblMessage);
			this.Controls.Add(this.lblTitle);
			this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmProfFunctionality";
			this.ShowInTaskbar = false;
			this.Text = "garraNo Professional Edition";
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The notice texts are the Util NOT_SUPPORTED_FUNCTIONALITY_* settings. Both report kinds
		/// share the archive-report text. A value that was never loaded, or a functionality with no
		/// text of its own (such as the zero value), gets the general notice.
		/// </summary>
		private string getMessage(NotSupportedFunctionality in_enFunctionality)
		{
			string strMessage = null;
			switch (in_enFunctionality)
			{
				case NotSupportedFunctionality.SaveDBVersion:
					strMessage = Util.NOT_SUPPORTED_FUNCTIONALITY_ARCHIVE_DB_VERSION;
					break;
				case NotSupportedFunctionality.SaveProfile:
					strMessage = Util.NOT_SUPPORTED_FUNCTIONALITY_SAVE_PROFILE;
					break;
				case NotSupportedFunctionality.OpenProfileList:
					strMessage = Util.NOT_SUPPORTED_FUNCTIONALITY_OPEN_PROFILE_LIST;
					break;
				case NotSupportedFunctionality.OpenDBVersionList:
					strMessage = Util.NOT_SUPPORTED_FUNCTIONALITY_OPEN_VERSION_LIST;
					break;
				case NotSupportedFunctionality.OpenReportList:
					strMessage = Util.NOT_SUPPORTED_FUNCTIONALITY_OPEN_REPORT_LIST;
					break;
				case NotSupportedFunctionality.SchemaReport:
				case NotSupportedFunctionality.DataReport:
					strMessage = Util.NOT_SUPPORTED_FUNCTIONALITY_ARCHIVE_REPORT;
					break;
			}
			if (strMessage == null || strMessage.Length == 0)
			{
				strMessage = "This functionality is available in the garraNo Professional Edition only.";
			}
			return strMessage;
		}
	}
}
