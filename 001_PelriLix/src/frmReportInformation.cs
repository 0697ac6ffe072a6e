/*
 * A dialog that collects two archive choices and passes them to the owner's callback only when Ok
 * is pressed. The private checkbox is enabled only while archiving is ticked, and the value passed
 * back is masked in the same way.
 */
using System;
using System.Windows.Forms;

namespace PelriLix
{
	/// <summary>
	/// Shown after a report is displayed: asks whether to archive the report and whether it is
	/// private. "Ok" hands both choices to the owner through passReportSettings; Cancel hands
	/// nothing back, so nothing is archived.
	/// </summary>
	public class frmReportInformation : System.Windows.Forms.Form
	{
		public delegate void PassReportSettings(bool bSaveReport, bool bAsPrivate);
		/// <summary>
		/// The owner must assign this before the user can press Ok, since cmdOk_Click calls it
		/// directly.
		/// </summary>
		public PassReportSettings passReportSettings;

		private System.Windows.Forms.CheckBox chkSaveReport;
		private System.Windows.Forms.CheckBox chkPrivateReport;
		private System.Windows.Forms.Button cmdOk;
		private System.Windows.Forms.Button cmdCancel;
		private System.ComponentModel.Container components = null;

		public frmReportInformation()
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
			this.chkSaveReport = new System.Windows.Forms.CheckBox();
			this.chkPrivateReport = new System.Windows.Forms.CheckBox();
			this.cmdOk = new System.Windows.Forms.Button();
			this.cmdCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// chkSaveReport
			// 
			this.chkSaveReport.Checked = true;
			this.chkSaveReport.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkSaveReport.Location = new System.Drawing.Point(16, 16);
			this.chkSaveReport.Name = "chkSaveReport";
			this.chkSaveReport.Size = new System.Drawing.Size(296, 24);
			this.chkSaveReport.TabIndex = 0;
			this.chkSaveReport.Text = "&Archive this report";
			this.chkSaveReport.CheckedChanged += new System.EventHandler(this.chkSaveReport_CheckedChanged);
			// 
			// chkPrivateReport
			// 
			this.chkPrivateReport.Location = new System.Drawing.Point(32, 44);
			this.chkPrivateReport.Name = "chkPrivateReport";
			this.chkPrivateReport.Size = new System.Drawing.Size(280, 24);
			this.chkPrivateReport.TabIndex = 1;
			this.chkPrivateReport.Text = "Mark report as &private";
			// 
			// cmdOk
			// 
			this.cmdOk.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(224)), ((System.Byte)(238)));
			this.cmdOk.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.cmdOk.Location = new System.Drawing.Point(146, 84);
			this.cmdOk.Name = "cmdOk";
			this.cmdOk.Size = new System.Drawing.Size(78, 24);
			this.cmdOk.TabIndex = 2;
			this.cmdOk.Text = "&Ok";
			this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
			// 
			// cmdCancel
			// 
			this.cmdCancel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(224)), ((System.Byte)(238)));
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.cmdCancel.Location = new System.Drawing.Point(234, 84);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(78, 24);
			this.cmdCancel.TabIndex = 3;
			this.cmdCancel.Text = "&Cancel";
			// 
			// frmReportInformation
			// 
			this.AcceptButton = this.cmdOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(220)), ((System.Byte)(229)), ((System.Byte)(207)));
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new System.Drawing.Size(328, 120);
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.cmdOk);
			this.Controls.Add(this.chkPrivateReport);
			this.Controls.Add(this.chkSaveReport);
			this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmReportInformation";
			this.ShowInTaskbar = false;
			this.Text = "Report Information";
			this.ResumeLayout(false);

		}
		#endregion

		private void chkSaveReport_CheckedChanged(object sender, System.EventArgs e)
		{
			// Privacy only matters for a report that is archived.
			chkPrivateReport.Enabled = chkSaveReport.Checked;
		}

		private void cmdOk_Click(object sender, System.EventArgs e)
		{
			// Private is reported as false whenever archiving is off, even if its box still shows
			// a tick: save off with private ticked gives (false, false).
			passReportSettings(chkSaveReport.Checked, chkSaveReport.Checked && chkPrivateReport.Checked);
			// DialogResult is set after the callback returns, so the dialog closes only once the
			// owner has the settings.
			this.DialogResult = DialogResult.OK;
		}
	}
}
