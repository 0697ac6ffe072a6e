/*
 * Created for one DataBaseSide and an optional server name, the dialog loads every archived
 * version on Load and keeps them in m_dsArchivedVersion. Each list item holds its row in Tag.
 * Selecting an item copies the row's label, description and private flag into the edit fields
 * through showVersion. Update and Delete send the row's Version key to the database and then fetch
 * the whole list again, which drops the selection. Ok or a double-click sets DialogResult to OK
 * and calls setArchiveVersion, so the caller must assign that delegate before showing the dialog.
 */
using System;
using System.Windows.Forms;
using PelriLix.Storage;

namespace PelriLix
{
	/// <summary>
	/// Lists the archived database versions (up_get_archived_versions), edits the label,
	/// description and private flag of one (up_update_archived_version), deletes one
	/// (up_drop_archived_version), and hands the chosen version back through setArchiveVersion
	/// with the side it was opened for.
	/// </summary>
	public class frmVersions : System.Windows.Forms.Form
	{
		/// <summary>
		/// Gets the chosen row together with the side the constructor was given, unchanged.
		/// </summary>
		public delegate void SetArchiveVersion(DBDSArchivedVersion.ArchivedVersionRow drVersion, DataBaseSide in_dbSide);
		/// <summary>
		/// cmdOk_Click calls this without a null check, so leaving it unassigned makes Ok throw a
		/// NullReferenceException.
		/// </summary>
		public SetArchiveVersion setArchiveVersion;

		private DataBaseSide m_enDBSide;
		/// <summary>
		/// Trimmed, with null stored as empty; an empty name turns the filter in fillVersionList
		/// off.
		/// </summary>
		private string m_strServerName;
		/// <summary>
		/// Replaced on every refresh; list item Tags point into the current copy, so a row read
		/// from a Tag is only current until the next fillVersionList.
		/// </summary>
		private DBDSArchivedVersion m_dsArchivedVersion;
		private System.Windows.Forms.ListView lvVersions;
		private System.Windows.Forms.ColumnHeader colServer;
		private System.Windows.Forms.ColumnHeader colDB;
		private System.Windows.Forms.ColumnHeader colDate;
		private System.Windows.Forms.ColumnHeader colLabel;
		private System.Windows.Forms.ColumnHeader colUser;
		private System.Windows.Forms.GroupBox grpVersion;
		private System.Windows.Forms.Label lblLabel;
		private System.Windows.Forms.TextBox txtLabel;
		private System.Windows.Forms.Label lblDescription;
		private System.Windows.Forms.TextBox txtDescription;
		private System.Windows.Forms.CheckBox chkPrivate;
		private System.Windows.Forms.Button cmdUpdate;
		private System.Windows.Forms.Button cmdDelete;
		private System.Windows.Forms.Button cmdOk;
		private System.Windows.Forms.Button cmdCancel;
		private System.ComponentModel.Container components = null;

		public frmVersions(DataBaseSide in_enDBSide, string in_strServerName)
		{
			InitializeComponent();
			m_enDBSide = in_enDBSide;
			m_strServerName = (in_strServerName == null) ? string.Empty : in_strServerName.Trim();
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
			this.lvVersions = new System.Windows.Forms.ListView();
			this.colServer = new System.Windows.Forms.ColumnHeader();
			this.colDB = new System.Windows.Forms.ColumnHeader();
			this.colDate = new System.Windows.Forms.ColumnHeader();
			this.colLabel = new System.Windows.Forms.ColumnHeader();
			this.colUser = new System.Windows.Forms.ColumnHeader();
			this.grpVersion = new System.Windows.Forms.GroupBox();
			this.lblLabel = new System.Windows.Forms.Label();
			this.txtLabel = new System.Windows.Forms.TextBox();
			this.lblDescription = new System.Windows.Forms.Label();
			this.txtDescription = new System.Windows.Forms.TextBox();
			this.chkPrivate = new System.Windows.Forms.CheckBox();
			this.cmdUpdate = new System.Windows.Forms.Button();
			this.cmdDelete = new System.Windows.Forms.Button();
			this.cmdOk = new System.Windows.Forms.Button();
			this.cmdCancel = new System.Windows.Forms.Button();
			this.grpVersion.SuspendLayout();
			this.SuspendLayout();
			// 
			// lvVersions
			// 
			this.lvVersions.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lvVersions.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						 this.colServer,
																						 this.colDB,
																						 this.colDate,
																						 this.colLabel,
																						 this.colUser});
			this.lvVersions.FullRowSelect = true;
			this.lvVersions.HideSelection = false;
			this.lvVersions.Location = new System.Drawing.Point(16, 16);
			this.lvVersions.MultiSelect = false;
			this.lvVersions.Name = "lvVersions";
			this.lvVersions.Size = new System.Drawing.Size(584, 200);
			this.lvVersions.TabIndex = 0;
			this.lvVersions.View = System.Windows.Forms.View.Details;
			this.lvVersions.DoubleClick += new System.EventHandler(this.lvVersions_DoubleClick);
			this.lvVersions.SelectedIndexChanged += new System.EventHandler(this.lvVersions_SelectedIndexChanged);
			// 
			// colServer
			// 
			this.colServer.Text = "Server";
			this.colServer.Width = 120;
			// 
			// colDB
			// 
			this.colDB.Text = "Database";
			this.colDB.Width = 120;
			// 
			// colDate
			// 
			this.colDate.Text = "Date";
			this.colDate.Width = 120;
			// 
			// colLabel
			// 
			this.colLabel.Text = "Label";
			this.colLabel.Width = 130;
			// 
			// colUser
			// 
			this.colUser.Text = "Archived by";
			this.colUser.Width = 90;
			// 
			// grpVersion
			// 
			this.grpVersion.Controls.Add(this.lblLabel);
			this.grpVersion.Controls.Add(this.txtLabel);
			this.grpVersion.Controls.Add(this.lblDescription);
			this.grpVersion.Controls.Add(this.txtDescription);
			this.grpVersion.Controls.Add(this.chkPrivate);
			this.grpVersion.Controls.Add(this.cmdUpdate);
			this.grpVersion.Controls.Add(this.cmdDelete);
			this.grpVersion.Location = new System.Drawing.Point(16, 224);
			this.grpVersion.Name = "grpVersion";
			this.grpVersion.Size = new System.Drawing.Size(584, 144);
			this.grpVersion.TabIndex = 1;
			this.grpVersion.TabStop = false;
			this.grpVersion.Text = "Version";
			// 
			// lblLabel
			// 
			this.lblLabel.Location = new System.Drawing.Point(16, 24);
			this.lblLabel.Name = "lblLabel";
			this.lblLabel.Size = new System.Drawing.Size(88, 20);
			this.lblLabel.TabIndex = 0;
			this.lblLabel.Text = "Label:";
			this.lblLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtLabel
			// 
			this.txtLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtLabel.Location = new System.Drawing.Point(112, 24);
			this.txtLabel.MaxLength = 300;
			this.txtLabel.Name = "txtLabel";
			this.txtLabel.Size = new System.Drawing.Size(360, 21);
			this.txtLabel.TabIndex = 1;
			this.txtLabel.Text = "";
			// 
			// lblDescription
			// 
			this.lblDescription.Location = new System.Drawing.Point(16, 52);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(88, 20);
			this.lblDescription.TabIndex = 2;
			this.lblDescription.Text = "Description:";
			this.lblDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtDescription
			// 
			this.txtDescription.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDescription.Location = new System.Drawing.Point(112, 52);
			this.txtDescription.MaxLength = 2000;
			this.txtDescription.Multiline = true;
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtDescription.Size = new System.Drawing.Size(360, 56);
			this.txtDescription.TabIndex = 3;
			this.txtDescription.Text = "";
			// 
			// chkPrivate
			// 
			this.chkPrivate.Location = new System.Drawing.Point(112, 112);
			this.chkPrivate.Name = "chkPrivate";
			this.chkPrivate.Size = new System.Drawing.Size(240, 24);
			this.chkPrivate.TabIndex = 4;
			this.chkPrivate.Text = "Mark version as &private";
			// 
			// cmdUpdate
			// 
			this.cmdUpdate.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(224)), ((System.Byte)(238)));
			this.cmdUpdate.Enabled = false;
			this.cmdUpdate.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.cmdUpdate.Location = new System.Drawing.Point(488, 24);
			this.cmdUpdate.Name = "cmdUpdate";
			this.cmdUpdate.Size = new System.Drawing.Size(78, 24);
			this.cmdUpdate.TabIndex = 5;
			this.cmdUpdate.Text = "&Update";
			this.cmdUpdate.Click += new System.EventHandler(this.cmdUpdate_Click);
			// 
			// cmdDelete
			// 
			this.cmdDelete.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(224)), ((System.Byte)(238)));
			this.cmdDelete.Enabled = false;
			this.cmdDelete.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.cmdDelete.Location = new System.Drawing.Point(488, 56);
			this.cmdDelete.Name = "cmdDelete";
			this.cmdDelete.Size = new System.Drawing.Size(78, 24);
			this.cmdDelete.TabIndex = 6;
			this.cmdDelete.Text = "&Delete";
			this.cmdDelete.Click += new System.EventHandler(this.cmdDelete_Click);
			// 
			// cmdOk
			// 
			this.cmdOk.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(224)), ((System.Byte)(238)));
			this.cmdOk.Enabled = false;
			this.cmdOk.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.cmdOk.Location = new System.Drawing.Point(434, 380);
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
			this.cmdCancel.Location = new System.Drawing.Point(522, 380);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(78, 24);
			this.cmdCancel.TabIndex = 3;
			this.cmdCancel.Text = "&Cancel";
			// 
			// frmVersions
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(220)), ((System.Byte)(229)), ((System.Byte)(207)));
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new System.Drawing.Size(616, 416);
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.cmdOk);
			this.Controls.Add(this.grpVersion);
			this.Controls.Add(this.lvVersions);
			this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmVersions";
			this.ShowInTaskbar = false;
			this.Text = "Archived Versions";
			this.Load += new System.EventHandler(this.frmVersions_Load);
			this.grpVersion.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void frmVersions_Load(object sender, System.EventArgs e)
		{
			// On a load failure the error is logged and shown, and the list stays empty, so Ok,
			// Update and Delete remain disabled.
			try
			{
				fillVersionList();
			}
			catch (Exception ex)
			{
				ApplicationLog.WriteInfo(ex);
				MessageBox.Show(ex.Message, Util.APPLICANION_NAME + " Error");
			}
		}

		/// <summary>
		/// Lists the versions of the server the dialog was opened for. When no server was given,
		/// or no version of it is archived, every version is listed. Each item carries its
		/// ArchivedVersionRow in Tag.
		/// </summary>
		private void fillVersionList()
		{
			m_dsArchivedVersion = SQLDataManager.SPGetArchivedVersions();
			// The first pass only decides whether to filter. For example, with name "SRV1" and
			// rows "srv1 " and "SRV2", the trimmed, case-insensitive match sets bFilter and only
			// the first row is listed. With name "SRV3" nothing matches and both rows are listed.
			bool bFilter = false;
			if (m_strServerName.Length > 0)
			{
				foreach (DBDSArchivedVersion.ArchivedVersionRow drVersion in m_dsArchivedVersion.ArchivedVersion.Rows)
				{
					if (string.Compare(drVersion.ServerName.Trim(), m_strServerName, true) == 0)
					{
						bFilter = true;
						break;
					}
				}
			}

			// Clearing drops the old items and their selection, so the dialog returns to the
			// no-selection state after every refresh.
			lvVersions.Items.Clear();
			foreach (DBDSArchivedVersion.ArchivedVersionRow drVersion in m_dsArchivedVersion.ArchivedVersion.Rows)
			{
				if (bFilter && string.Compare(drVersion.ServerName.Trim(), m_strServerName, true) != 0)
				{
					continue;
				}
				ListViewItem lvItem = new ListViewItem(drVersion.ServerName.Trim());
				lvItem.SubItems.Add(drVersion.DBName.Trim());
				lvItem.SubItems.Add(drVersion.VersionDate.ToString());
				// Label and ArchivingUser may be DBNull, and the typed row properties throw on
				// DBNull, so the Is...Null checks come first.
				lvItem.SubItems.Add(drVersion.IsLabelNull() ? string.Empty : drVersion.Label);
				lvItem.SubItems.Add(drVersion.IsArchivingUserNull() ? string.Empty : drVersion.ArchivingUser);
				lvItem.Tag = drVersion;
				lvVersions.Items.Add(lvItem);
			}
			// Items just added are unselected, so this clears the edit fields and disables the
			// selection buttons.
			showVersion();
		}

		/// <summary>
		/// Shows the selected version's editable fields and enables the buttons that need a
		/// selection.
		/// </summary>
		private void showVersion()
		{
			bool bSelected = (lvVersions.SelectedItems.Count > 0);
			// The fields are reset before the selection check so that deselecting empties them
			// rather than leaving the previous values.
			txtLabel.Text = string.Empty;
			txtDescription.Text = string.Empty;
			chkPrivate.Checked = false;
			if (bSelected)
			{
				DBDSArchivedVersion.ArchivedVersionRow drVersion = (DBDSArchivedVersion.ArchivedVersionRow)lvVersions.SelectedItems[0].Tag;
				txtLabel.Text = drVersion.IsLabelNull() ? string.Empty : drVersion.Label;
				txtDescription.Text = drVersion.IsDescriptionNull() ? string.Empty : drVersion.Description;
				// A NULL private flag is shown as not private.
				chkPrivate.Checked = !drVersion.IsPrivateVersionNull() && drVersion.PrivateVersion;
			}
			cmdUpdate.Enabled = bSelected;
			cmdDelete.Enabled = bSelected;
			cmdOk.Enabled = bSelected;
		}

		private void lvVersions_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			showVersion();
		}

		private void lvVersions_DoubleClick(object sender, System.EventArgs e)
		{
			// A double-click goes through the Ok path, including its empty-selection guard.
			cmdOk_Click(sender, e);
		}

		private void cmdUpdate_Click(object sender, System.EventArgs e)
		{
			if (lvVersions.SelectedItems.Count == 0)
			{
				return;
			}
			DBDSArchivedVersion.ArchivedVersionRow drVersion = (DBDSArchivedVersion.ArchivedVersionRow)lvVersions.SelectedItems[0].Tag;
			try
			{
				// The label is trimmed but the description is sent exactly as typed.
				SQLDataManager.SPUpdateArchivedVersion(drVersion.Version, txtLabel.Text.Trim(), txtDescription.Text, chkPrivate.Checked);
				// Reloading from the database shows the stored values, but the selection is lost.
				fillVersionList();
			}
			catch (Exception ex)
			{
				ApplicationLog.WriteInfo(ex);
				MessageBox.Show(ex.Message, Util.APPLICANION_NAME + " Error");
			}
		}

		private void cmdDelete_Click(object sender, System.EventArgs e)
		{
			if (lvVersions.SelectedItems.Count == 0)
			{
				return;
			}
			// Any answer other than Yes leaves the version in place.
			if (MessageBox.Show("Delete the selected archived version?", Util.APPLICANION_NAME, MessageBoxButtons.YesNo) != DialogResult.Yes)
			{
				return;
			}
			DBDSArchivedVersion.ArchivedVersionRow drVersion = (DBDSArchivedVersion.ArchivedVersionRow)lvVersions.SelectedItems[0].Tag;
			try
			{
				// Deletion is by the row's Version key alone.
				SQLDataManager.SPDropArchivedVersion(drVersion.Version);
				fillVersionList();
			}
			catch (Exception ex)
			{
				ApplicationLog.WriteInfo(ex);
				MessageBox.Show(ex.Message, Util.APPLICANION_NAME + " Error");
			}
		}

		private void cmdOk_Click(object sender, System.EventArgs e)
		{
			if (lvVersions.SelectedItems.Count == 0)
			{
				return;
			}
			DBDSArchivedVersion.ArchivedVersionRow drVersion = (DBDSArchivedVersion.ArchivedVersionRow)lvVersions.SelectedItems[0].Tag;
			// DialogResult is set before the delegate runs; the modal dialog closes only after
			// this handler returns.
			this.DialogResult = DialogResult.OK;
			setArchiveVersion(drVersion, m_enDBSide);
		}
	}
}
