/*
 * A modal dialog that loads the archived report list when it is shown, lets the user open or
 * delete one entry, and passes an opened row to the owner through a callback. fillReportList
 * rebuilds both the dataset field and the list view from the database. It runs on Load and again
 * after each successful delete, so the list reflects the latest query. The Open and Delete buttons
 * follow the selection through setButtons. Database errors during load, open or delete are logged
 * and shown in a message box instead of propagating.
 */
using System;
using System.Windows.Forms;
using PelriLix.Storage;

namespace PelriLix
{
	/// <summary>
	/// Lists the archived reports of the current Windows user (up_get_archived_reports). "Open"
	/// loads the report body (up_get_archived_report_content) and hands the row to the owner
	/// through passReportData, which displays it; "Delete" drops the report
	/// (up_drop_archived_report).
	/// </summary>
	public class frmReports : System.Windows.Forms.Form
	{
		public delegate void PassReportData(DBDSArchivedReports.ArchivedReportsRow drReport);
		public PassReportData passReportData;

		/// <summary>
		/// Holds the last result of SPGetArchivedReports; the rows stored in list item tags belong
		/// to it and are replaced on each refill.
		/// </summary>
		private DBDSArchivedReports m_dsArchivedReports;
		private System.Windows.Forms.ListView lvReports;
		private System.Windows.Forms.ColumnHeader colIssueDate;
		private System.Windows.Forms.ColumnHeader colReportType;
		private System.Windows.Forms.ColumnHeader colBase;
		private System.Windows.Forms.ColumnHeader colCompared;
		private System.Windows.Forms.ColumnHeader colPrivate;
		private System.Windows.Forms.Button cmdOpen;
		private System.Windows.Forms.Button cmdDelete;
		private System.Windows.Forms.Button cmdClose;
		private System.ComponentModel.Container components = null;

		public frmReports()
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
			this.lvReports = new System.Windows.Forms.ListView();
			this.colIssueDate = new System.Windows.Forms.ColumnHeader();
			this.colReportType = new System.Windows.Forms.ColumnHeader();
			this.colBase = new System.Windows.Forms.ColumnHeader();
			this.colCompared = new System.Windows.Forms.ColumnHeader();
			this.colPrivate = new System.Windows.Forms.ColumnHeader();
			this.cmdOpen = new System.Windows.Forms.Button();
			this.cmdDelete = new System.Windows.Forms.Button();
			this.cmdClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lvReports
			// 
			this.lvReports.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lvReports.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						this.colIssueDate,
																						this.colReportType,
																						this.colBase,
																						this.colCompared,
																						this.colPrivate});
			this.lvReports.FullRowSelect = true;
			this.lvReports.HideSelection = false;
			this.lvReports.Location = new System.Drawing.Point(16, 16);
			this.lvReports.MultiSelect = false;
			this.lvReports.Name = "lvReports";
			this.lvReports.Size = new System.Drawing.Size(600, 264);
			this.lvReports.TabIndex = 0;
			this.lvReports.View = System.Windows.Forms.View.Details;
			this.lvReports.DoubleClick += new System.EventHandler(this.lvReports_DoubleClick);
			this.lvReports.SelectedIndexChanged += new System.EventHandler(this.lvReports_SelectedIndexChanged);
			// 
			// colIssueDate
			// 
			this.colIssueDate.Text = "Issue Date";
			this.colIssueDate.Width = 120;
			// 
			// colReportType
			// 
			this.colReportType.Text = "Report";
			this.colReportType.Width = 70;
			// 
			// colBase
			// 
			this.colBase.Text = "Base";
			this.colBase.Width = 170;
			// 
			// colCompared
			// 
			this.colCompared.Text = "Compared";
			this.colCompared.Width = 170;
			// 
			// colPrivate
			// 
			this.colPrivate.Text = "Private";
			this.colPrivate.Width = 66;
			// 
			// cmdOpen
			// 
			this.cmdOpen.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(224)), ((System.Byte)(238)));
			this.cmdOpen.Enabled = false;
			this.cmdOpen.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.cmdOpen.Location = new System.Drawing.Point(362, 292);
			this.cmdOpen.Name = "cmdOpen";
			this.cmdOpen.Size = new System.Drawing.Size(78, 24);
			this.cmdOpen.TabIndex = 1;
			this.cmdOpen.Text = "&Open";
			this.cmdOpen.Click += new System.EventHandler(this.cmdOpen_Click);
			// 
			// cmdDelete
			// 
			this.cmdDelete.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(224)), ((System.Byte)(238)));
			this.cmdDelete.Enabled = false;
			this.cmdDelete.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.cmdDelete.Location = new System.Drawing.Point(450, 292);
			this.cmdDelete.Name = "cmdDelete";
			this.cmdDelete.Size = new System.Drawing.Size(78, 24);
			this.cmdDelete.TabIndex = 2;
			this.cmdDelete.Text = "&Delete";
			this.cmdDelete.Click += new System.EventHandler(this.cmdDelete_Click);
			// 
			// cmdClose
			// 
			this.cmdClose.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(224)), ((System.Byte)(238)));
			this.cmdClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdClose.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.cmdClose.Location = new System.Drawing.Point(538, 292);
			this.cmdClose.Name = "cmdClose";
			this.cmdClose.Size = new System.Drawing.Size(78, 24);
			this.cmdClose.TabIndex = 3;
			this.cmdClose.Text = "&Close";
			// 
			// frmReports
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(220)), ((System.Byte)(229)), ((System.Byte)(207)));
			this.CancelButton = this.cmdClose;
			this.ClientSize = new System.Drawing.Size(632, 328);
			this.Controls.Add(this.cmdClose);
			this.Controls.Add(this.cmdDelete);
			this.Controls.Add(this.cmdOpen);
			this.Controls.Add(this.lvReports);
			this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmReports";
			this.ShowInTaskbar = false;
			this.Text = "Archived Reports";
			this.Load += new System.EventHandler(this.frmReports_Load);
			this.ResumeLayout(false);

		}
		#endregion

		private void frmReports_Load(object sender, System.EventArgs e)
		{
			try
			{
				fillReportList();
			}
			catch (Exception ex)
			{
				// A failed load leaves the list empty and the dialog open, with Open and Delete
				// still disabled by the designer settings.
				ApplicationLog.WriteInfo(ex);
				MessageBox.Show(ex.Message, Util.APPLICANION_NAME + " Error");
			}
		}

		/// <summary>
		/// Each list item carries its ArchivedReportsRow in Tag. Report type 1 is the schema
		/// report; every other type is a data report, as in the owner's SetArchiveReport.
		/// </summary>
		private void fillReportList()
		{
			m_dsArchivedReports = SQLDataManager.SPGetArchivedReports();
			lvReports.Items.Clear();
			foreach (DBDSArchivedReports.ArchivedReportsRow drReport in m_dsArchivedReports.ArchivedReports.Rows)
			{
				DBDSArchivedReports.ArchivedReportsDataTable dtReports = m_dsArchivedReports.ArchivedReports;
				// Convert.ToString turns a DBNull issue date into an empty string, so such a row
				// still gets an item.
				ListViewItem lvItem = new ListViewItem(Convert.ToString(drReport[dtReports.IssueDateColumn]));
				lvItem.SubItems.Add(drReport.ReportType == 1 ? "Schema" : "Data");
				lvItem.SubItems.Add(getDBText(drReport[dtReports.BaseServerNameColumn], drReport[dtReports.BaseDBNameColumn], drReport[dtReports.BaseDBVersionColumn]));
				lvItem.SubItems.Add(getDBText(drReport[dtReports.ComparedServerNameColumn], drReport[dtReports.ComparedDBNameColumn], drReport[dtReports.ComparedDBVersionColumn]));
				lvItem.SubItems.Add(Convert.ToString(drReport[dtReports.PrivateReportColumn]));
				lvItem.Tag = drReport;
				lvReports.Items.Add(lvItem);
			}
			// Clearing the items also cleared the selection, so this call turns Open and Delete
			// off after every refill.
			setButtons();
		}

		/// <summary>
		/// Gives "[server].[db]", followed by the version when there is one.
		/// </summary>
		private string getDBText(object in_oServer, object in_oDB, object in_oVersion)
		{
			// Example: server " SRV1 ", database "Sales" and an empty version give
			// "[SRV1].[Sales]"; version "8.0" gives "[SRV1].[Sales] 8.0". Null or DBNull parts
			// become empty brackets.
			string strText = "[" + Convert.ToString(in_oServer).Trim() + "].[" + Convert.ToString(in_oDB).Trim() + "]";
			string strVersion = Convert.ToString(in_oVersion).Trim();
			if (strVersion.Length > 0)
			{
				strText += " " + strVersion;
			}
			return strText;
		}

		private void setButtons()
		{
			// MultiSelect is off, so the count is either 0 or 1.
			cmdOpen.Enabled = (lvReports.SelectedItems.Count > 0);
			cmdDelete.Enabled = (lvReports.SelectedItems.Count > 0);
		}

		private void lvReports_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			setButtons();
		}

		private void lvReports_DoubleClick(object sender, System.EventArgs e)
		{
			// A double-click reuses Open, whose empty-selection guard covers a click on a blank
			// area.
			cmdOpen_Click(sender, e);
		}

		private void cmdOpen_Click(object sender, System.EventArgs e)
		{
			if (lvReports.SelectedItems.Count == 0)
			{
				return;
			}
			DBDSArchivedReports.ArchivedReportsRow drReport = (DBDSArchivedReports.ArchivedReportsRow)lvReports.SelectedItems[0].Tag;
			this.Cursor = Cursors.WaitCursor;
			try
			{
				// The body is read again by ID, so the owner writes out the stored content.
				drReport.ReportContent = SQLDataManager.SPGetArchivedReportContent(Convert.ToInt32(drReport.ReportID));
				// If the content fetch throws, execution skips these steps, so the dialog stays
				// open and the owner gets nothing.
				this.DialogResult = DialogResult.OK;
				this.Hide();
				passReportData(drReport);
			}
			catch (Exception ex)
			{
				ApplicationLog.WriteInfo(ex);
				MessageBox.Show(ex.Message, Util.APPLICANION_NAME + " Error");
			}
			finally
			{
				// The cursor is restored whether the fetch succeeded or failed.
				this.Cursor = Cursors.Default;
			}
		}

		private void cmdDelete_Click(object sender, System.EventArgs e)
		{
			if (lvReports.SelectedItems.Count == 0)
			{
				return;
			}
			// Any answer other than Yes leaves the report in place.
			if (MessageBox.Show("Delete the selected report?", Util.APPLICANION_NAME, MessageBoxButtons.YesNo) != DialogResult.Yes)
			{
				return;
			}
			DBDSArchivedReports.ArchivedReportsRow drReport = (DBDSArchivedReports.ArchivedReportsRow)lvReports.SelectedItems[0].Tag;
			try
			{
				SQLDataManager.SPDropArchivedReport(Convert.ToInt32(drReport.ReportID));
				// The list is queried again instead of removing the item locally, which also
				// resets the selection and the buttons.
				fillReportList();
			}
			catch (Exception ex)
			{
				ApplicationLog.WriteInfo(ex);
				MessageBox.Show(ex.Message, Util.APPLICANION_NAME + " Error");
			}
		}
	}
}
