/*
 * Turns one licence object into a fixed two-column list while the form is built: the constructor
 * creates the controls, keeps the licence, then fills the list once. Each row pairs a label with a
 * string value. Before they are shown, the three count rows pass a maximum and a remaining value
 * through getMaximumText. Values are copied into the list items as text, so a later change to the
 * licence shows only if fillLicenseDetail runs again.
 */
using System;
using System.Windows.Forms;

namespace PelriLix
{
	/// <summary>
	/// Help &gt; Show License Information. Lists the licence properties read through
	/// PelriLixLicense; the form only reads them.
	/// </summary>
	public class frmLicenseDetail : System.Windows.Forms.Form
	{
		/// <summary>
		/// Set by the constructor and read on every fill with no null check, so a null licence
		/// throws NullReferenceException while the form is being constructed.
		/// </summary>
		private PelriLixLicense m_PelriLixLicense;
		private System.Windows.Forms.ListView lvLicenseDetail;
		private System.Windows.Forms.ColumnHeader colProperty;
		private System.Windows.Forms.ColumnHeader colValue;
		private System.Windows.Forms.Button cmdOk;
		private System.ComponentModel.Container components = null;

		public frmLicenseDetail(PelriLixLicense in_PelriLixLicense)
		{
			// Must come before fillLicenseDetail, which adds items to the list view created here.
			InitializeComponent();
			m_PelriLixLicense = in_PelriLixLicense;
			fillLicenseDetail();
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
			this.lvLicenseDetail = new System.Windows.Forms.ListView();
			this.colProperty = new System.Windows.Forms.ColumnHeader();
			this.colValue = new System.Windows.Forms.ColumnHeader();
			this.cmdOk = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lvLicenseDetail
			// 
			this.lvLicenseDetail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lvLicenseDetail.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																							  this.colProperty,
																							  this.colValue});
			this.lvLicenseDetail.FullRowSelect = true;
			this.lvLicenseDetail.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvLicenseDetail.Location = new System.Drawing.Point(16, 16);
			this.lvLicenseDetail.MultiSelect = false;
			this.lvLicenseDetail.Name = "lvLicenseDetail";
			this.lvLicenseDetail.Size = new System.Drawing.Size(400, 224);
			this.lvLicenseDetail.TabIndex = 0;
			this.lvLicenseDetail.View = System.Windows.Forms.View.Details;
			// 
			// colProperty
			// 
			this.colProperty.Text = "Property";
			this.colProperty.Width = 170;
			// 
			// colValue
			// 
			this.colValue.Text = "Value";
			this.colValue.Width = 226;
			// 
			// cmdOk
			// 
			this.cmdOk.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(224)), ((System.Byte)(238)));
			this.cmdOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.cmdOk.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.cmdOk.Location = new System.Drawing.Point(338, 252);
			this.cmdOk.Name = "cmdOk";
			this.cmdOk.Size = new System.Drawing.Size(78, 24);
			this.cmdOk.TabIndex = 1;
			this.cmdOk.Text = "&Ok";
			// 
			// frmLicenseDetail
			// 
			this.AcceptButton = this.cmdOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(220)), ((System.Byte)(229)), ((System.Byte)(207)));
			this.CancelButton = this.cmdOk;
			this.ClientSize = new System.Drawing.Size(432, 288);
			this.Controls.Add(this.cmdOk);
			this.Controls.Add(this.lvLicenseDetail);
			this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmLicenseDetail";
			this.ShowInTaskbar = false;
			this.Text = "License Information";
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The string properties of PelriLixLicense log a failed read and return an empty string,
		/// so a missing value shows as a blank cell. Counts are shown as "maximum (left)".
		/// </summary>
		private void fillLicenseDetail()
		{
			// Clearing first lets a repeated call replace the rows instead of appending a second
			// set.
			lvLicenseDetail.Items.Clear();
			addDetail("Licensed to", m_PelriLixLicense.LicenseTo);
			addDetail("License type", m_PelriLixLicense.LicenseType);
			addDetail("Status", m_PelriLixLicense.StatusType);
			addDetail("Expiration date", m_PelriLixLicense.SExpiredDate);
			addDetail("Support expiration date", m_PelriLixLicense.SSupportExpirationDate);
			addDetail("Clients (left)", getMaximumText(m_PelriLixLicense.SMaximumClient, m_PelriLixLicense.SMaximumClientLeft));
			addDetail("Servers (left)", getMaximumText(m_PelriLixLicense.SMaximumServer, m_PelriLixLicense.SMaximumServerLeft));
			addDetail("CPUs (left)", getMaximumText(m_PelriLixLicense.SMaximumCPU, m_PelriLixLicense.SMaximumCPULeft));
			addDetail("License GUID", m_PelriLixLicense.Guid);
			addDetail("Repository server", m_PelriLixLicense.ServerName);
		}

		private string getMaximumText(string in_strMaximum, string in_strLeft)
		{
			// A null or empty remaining value gives the maximum alone: "10" with "" gives "10",
			// while "10" with "4" gives "10 (4)".
			if (in_strLeft == null || in_strLeft.Length == 0)
			{
				return in_strMaximum;
			}
			return in_strMaximum + " (" + in_strLeft + ")";
		}

		private void addDetail(string in_strProperty, string in_strValue)
		{
			ListViewItem lvItem = new ListViewItem(in_strProperty);
			lvItem.SubItems.Add(in_strValue);
			lvLicenseDetail.Items.Add(lvItem);
		}
	}
}
