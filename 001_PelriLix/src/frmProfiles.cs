/*
 * Runs a profile dialog in one of two modes fixed at construction. The constructor shrinks the
 * form for open mode, Load fills the list from the database, and each selection change refreshes
 * the buttons. Ok branches to archiveProfile or loadProfile, which call back into the owner
 * through the public delegates, so the owner must assign the delegate for the mode it uses.
 * m_dsArchivedProfiles is shared by the list fill and the selection handler, and each list item's
 * Tag is a row of it.
 */
using System;
using System.Data;
using System.Windows.Forms;
using PelriLix.Storage;

namespace PelriLix
{
	/// <summary>
	/// Lists the archived profiles of the current Windows user (up_get_archived_profiles) and
	/// deletes one (up_drop_profile). Opened with archiveMode false it loads the chosen profile's
	/// objects (up_get_archived_profile_object_list) and hands the profile back through
	/// setArchiveProfile. Opened with archiveMode true it asks for the name, description and
	/// flags of the active profile and hands them to archiveActiveProfile, which saves it.
	/// </summary>
	public class frmProfiles : System.Windows.Forms.Form
	{
		public delegate void SetArchiveProfile(DBDSArchivedProfiles in_dsArchivedProfiles, int in_iProfileID);
		/// <summary>
		/// Arguments arrive in the order: trimmed name, owner, untrimmed description,
		/// save-passwords flag, private flag. An exception thrown by the handler keeps the dialog
		/// open.
		/// </summary>
		public delegate void ArchiveActiveProfile(string strProfileName, string strProfileOwner, string strProfileDescription, bool bProfileSavePasswords, bool bSaveAsPrivateProfile);
		public SetArchiveProfile setArchiveProfile;
		public ArchiveActiveProfile archiveActiveProfile;

		/// <summary>
		/// Decides the layout, the Ok label, what Ok does, whether a selection fills the name
		/// fields, and whether a double-click opens a profile.
		/// </summary>
		private bool m_bArchiveMode;
		/// <summary>
		/// Replaced on every fill. The selection handler indexes Tag rows with this dataset's
		/// column objects, so the list and this field must be refreshed together, as
		/// fillProfileList does.
		/// </summary>
		private DBDSArchivedProfiles m_dsArchivedProfiles;
		private System.Windows.Forms.ListView lvProfiles;
		private System.Windows.Forms.ColumnHeader colName;
		private System.Windows.Forms.ColumnHeader colDescription;
		private System.Windows.Forms.ColumnHeader colCreationDate;
		private System.Windows.Forms.Button cmdDelete;
		private System.Windows.Forms.GroupBox grpProfile;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.Label lblOwner;
		private System.Windows.Forms.TextBox txtOwner;
		private System.Windows.Forms.Label lblDescription;
		private System.Windows.Forms.TextBox txtDescription;
		private System.Windows.Forms.CheckBox chkSavePasswords;
		private System.Windows.Forms.CheckBox chkPrivate;
		private System.Windows.Forms.Button cmdOk;
		private System.Windows.Forms.Button cmdCancel;
		private System.ComponentModel.Container components = null;

		public frmProfiles(bool in_bArchiveMode)
		{
			InitializeComponent();
			m_bArchiveMode = in_bArchiveMode;
			// The profile details are asked for only when saving. The owner is the Windows user
			// name, the same name the profile list is read with.
			grpProfile.Visible = m_bArchiveMode;
			txtOwner.Text = Environment.UserName;
			if (m_bArchiveMode)
			{
				this.Text = "Save Profile";
				cmdOk.Text = "&Save";
			}
			else
			{
				this.Text = "Open Profile";
				cmdOk.Text = "&Open";
				// In open mode the hidden group's space is cut away: with the designer values the
				// height becomes 208 + 24 + 12 = 244, and both buttons move up to y 208.
				this.ClientSize = new System.Drawing.Size(this.ClientSize.Width, grpProfile.Top + cmdOk.Height + 12);
				cmdOk.Top = grpProfile.Top;
				cmdCancel.Top = grpProfile.Top;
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
			this.lvProfiles = new System.Windows.Forms.ListView();
			this.colName = new System.Windows.Forms.ColumnHeader();
			this.colDescription = new System.Windows.Forms.ColumnHeader();
			this.colCreationDate = new System.Windows.Forms.ColumnHeader();
			this.cmdDelete = new System.Windows.Forms.Button();
			this.grpProfile = new System.Windows.Forms.GroupBox();
			this.lblName = new System.Windows.Forms.Label();
			this.txtName = new System.Windows.Forms.TextBox();
			this.lblOwner = new System.Windows.Forms.Label();
			this.txtOwner = new System.Windows.Forms.TextBox();
			this.lblDescription = new System.Windows.Forms.Label();
			this.txtDescription = new System.Windows.Forms.TextBox();
			this.chkSavePasswords = new System.Windows.Forms.CheckBox();
			this.chkPrivate = new System.Windows.Forms.CheckBox();
			this.cmdOk = new System.Windows.Forms.Button();
			this.cmdCancel = new System.Windows.Forms.Button();
			this.grpProfile.SuspendLayout();
			this.SuspendLayout();
			// 
			// lvProfiles
			// 
			this.lvProfiles.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lvProfiles.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						 this.colName,
																						 this.colDescription,
																						 this.colCreationDate});
			this.lvProfiles.FullRowSelect = true;
			this.lvProfiles.HideSelection = false;
			this.lvProfiles.Location = new System.Drawing.Point(16, 16);
			this.lvProfiles.MultiSelect = false;
			this.lvProfiles.Name = "lvProfiles";
			this.lvProfiles.Size = new System.Drawing.Size(464, 184);
			this.lvProfiles.TabIndex = 0;
			this.lvProfiles.View = System.Windows.Forms.View.Details;
			this.lvProfiles.DoubleClick += new System.EventHandler(this.lvProfiles_DoubleClick);
			this.lvProfiles.SelectedIndexChanged += new System.EventHandler(this.lvProfiles_SelectedIndexChanged);
			// 
			// colName
			// 
			this.colName.Text = "Profile";
			this.colName.Width = 140;
			// 
			// colDescription
			// 
			this.colDescription.Text = "Description";
			this.colDescription.Width = 200;
			// 
			// colCreationDate
			// 
			this.colCreationDate.Text = "Created";
			this.colCreationDate.Width = 120;
			// 
			// cmdDelete
			// 
			this.cmdDelete.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(224)), ((System.Byte)(238)));
			this.cmdDelete.Enabled = false;
			this.cmdDelete.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.cmdDelete.Location = new System.Drawing.Point(492, 16);
			this.cmdDelete.Name = "cmdDelete";
			this.cmdDelete.Size = new System.Drawing.Size(78, 24);
			this.cmdDelete.TabIndex = 1;
			this.cmdDelete.Text = "&Delete";
			this.cmdDelete.Click += new System.EventHandler(this.cmdDelete_Click);
			// 
			// grpProfile
			// 
			this.grpProfile.Controls.Add(this.lblName);
			this.grpProfile.Controls.Add(this.txtName);
			this.grpProfile.Controls.Add(this.lblOwner);
			this.grpProfile.Controls.Add(this.txtOwner);
			this.grpProfile.Controls.Add(this.lblDescription);
			this.grpProfile.Controls.Add(this.txtDescription);
			this.grpProfile.Controls.Add(this.chkSavePasswords);
			this.grpProfile.Controls.Add(this.chkPrivate);
			this.grpProfile.Location = new System.Drawing.Point(16, 208);
			this.grpProfile.Name = "grpProfile";
			this.grpProfile.Size = new System.Drawing.Size(464, 176);
			this.grpProfile.TabIndex = 2;
			this.grpProfile.TabStop = false;
			this.grpProfile.Text = "Profile";
			// 
			// lblName
			// 
			this.lblName.Location = new System.Drawing.Point(16, 24);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(88, 20);
			this.lblName.TabIndex = 0;
			this.lblName.Text = "Name:";
			this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtName
			// 
			this.txtName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtName.Location = new System.Drawing.Point(112, 24);
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(336, 21);
			this.txtName.TabIndex = 1;
			this.txtName.Text = "";
			// 
			// lblOwner
			// 
			this.lblOwner.Location = new System.Drawing.Point(16, 52);
			this.lblOwner.Name = "lblOwner";
			this.lblOwner.Size = new System.Drawing.Size(88, 20);
			this.lblOwner.TabIndex = 2;
			this.lblOwner.Text = "Owner:";
			this.lblOwner.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtOwner
			// 
			this.txtOwner.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtOwner.Location = new System.Drawing.Point(112, 52);
			this.txtOwner.Name = "txtOwner";
			this.txtOwner.ReadOnly = true;
			this.txtOwner.Size = new System.Drawing.Size(336, 21);
			this.txtOwner.TabIndex = 3;
			this.txtOwner.Text = "";
			// 
			// lblDescription
			// 
			this.lblDescription.Location = new System.Drawing.Point(16, 80);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(88, 20);
			this.lblDescription.TabIndex = 4;
			this.lblDescription.Text = "Description:";
			this.lblDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtDescription
			// 
			this.txtDescription.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDescription.Location = new System.Drawing.Point(112, 80);
			this.txtDescription.Multiline = true;
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtDescription.Size = new System.Drawing.Size(336, 40);
			this.txtDescription.TabIndex = 5;
			this.txtDescription.Text = "";
			// 
			// chkSavePasswords
			// 
			this.chkSavePasswords.Location = new System.Drawing.Point(112, 124);
			this.chkSavePasswords.Name = "chkSavePasswords";
			this.chkSavePasswords.Size = new System.Drawing.Size(336, 20);
			this.chkSavePasswords.TabIndex = 6;
			this.chkSavePasswords.Text = "Save &passwords with the profile";
			// 
			// chkPrivate
			// 
			this.chkPrivate.Location = new System.Drawing.Point(112, 148);
			this.chkPrivate.Name = "chkPrivate";
			this.chkPrivate.Size = new System.Drawing.Size(336, 20);
			this.chkPrivate.TabIndex = 7;
			this.chkPrivate.Text = "Save as p&rivate profile";
			// 
			// cmdOk
			// 
			this.cmdOk.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(224)), ((System.Byte)(238)));
			this.cmdOk.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.cmdOk.Location = new System.Drawing.Point(314, 396);
			this.cmdOk.Name = "cmdOk";
			this.cmdOk.Size = new System.Drawing.Size(78, 24);
			this.cmdOk.TabIndex = 3;
			this.cmdOk.Text = "&Ok";
			this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
			// 
			// cmdCancel
			// 
			this.cmdCancel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(224)), ((System.Byte)(238)));
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.cmdCancel.Location = new System.Drawing.Point(402, 396);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(78, 24);
			this.cmdCancel.TabIndex = 4;
			this.cmdCancel.Text = "&Cancel";
			// 
			// frmProfiles
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(220)), ((System.Byte)(229)), ((System.Byte)(207)));
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new System.Drawing.Size(584, 432);
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.cmdOk);
			this.Controls.Add(this.grpProfile);
			this.Controls.Add(this.cmdDelete);
			this.Controls.Add(this.lvProfiles);
			this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmProfiles";
			this.ShowInTaskbar = false;
			this.Text = "Profiles";
			this.Load += new System.EventHandler(this.frmProfiles_Load);
			this.grpProfile.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The list is read here rather than in the constructor, so a database failure is shown and
		/// the dialog still opens with an empty list; Open then does nothing because loadProfile
		/// needs a selection.
		/// </summary>
		private void frmProfiles_Load(object sender, System.EventArgs e)
		{
			try
			{
				fillProfileList();
			}
			catch (Exception ex)
			{
				ApplicationLog.WriteInfo(ex);
				MessageBox.Show(ex.Message, Util.APPLICANION_NAME + " Error");
			}
		}

		/// <summary>
		/// Each list item carries its ProfileSettingsRow in Tag. The name, description and date
		/// columns are read untyped, so an empty value shows as an empty cell.
		/// </summary>
		private void fillProfileList()
		{
			// The read comes before Clear, so if it throws, the old list and dataset stay as they
			// were.
			m_dsArchivedProfiles = SQLDataManager.SPGetArchivedProfiles();
			DBDSArchivedProfiles.ProfileSettingsDataTable dtSettings = m_dsArchivedProfiles.ProfileSettings;
			lvProfiles.Items.Clear();
			foreach (DBDSArchivedProfiles.ProfileSettingsRow drProfile in dtSettings.Rows)
			{
				ListViewItem lvItem = new ListViewItem(Convert.ToString(drProfile[dtSettings.ProfileNameColumn]));
				lvItem.SubItems.Add(Convert.ToString(drProfile[dtSettings.DescriptionColumn]));
				lvItem.SubItems.Add(Convert.ToString(drProfile[dtSettings.CreationDateColumn]));
				// Keeping the row itself gives delete and load the ProfileID directly, so two
				// profiles with the same name stay distinct.
				lvItem.Tag = drProfile;
				lvProfiles.Items.Add(lvItem);
			}
			setButtons();
		}

		private void setButtons()
		{
			// Open mode with no selection disables both Delete and Open; save mode with no
			// selection disables only Delete.
			bool bSelected = (lvProfiles.SelectedItems.Count > 0);
			cmdDelete.Enabled = bSelected;
			// Saving needs a name, not a selection; opening needs a selected profile.
			cmdOk.Enabled = m_bArchiveMode || bSelected;
		}

		/// <summary>
		/// When saving, a picked profile fills the name and description, so it can be saved again
		/// under the same name.
		/// </summary>
		private void lvProfiles_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// A pick overwrites whatever name and description the user had typed; in open mode a
			// selection only refreshes the buttons.
			if (m_bArchiveMode && lvProfiles.SelectedItems.Count > 0)
			{
				DBDSArchivedProfiles.ProfileSettingsRow drProfile = (DBDSArchivedProfiles.ProfileSettingsRow)lvProfiles.SelectedItems[0].Tag;
				DBDSArchivedProfiles.ProfileSettingsDataTable dtSettings = m_dsArchivedProfiles.ProfileSettings;
				txtName.Text = Convert.ToString(drProfile[dtSettings.ProfileNameColumn]);
				txtDescription.Text = Convert.ToString(drProfile[dtSettings.DescriptionColumn]);
			}
			setButtons();
		}

		private void lvProfiles_DoubleClick(object sender, System.EventArgs e)
		{
			// In save mode a double-click does nothing, so saving always goes through the name
			// check in archiveProfile.
			if (!m_bArchiveMode)
			{
				cmdOk_Click(sender, e);
			}
		}

		private void cmdDelete_Click(object sender, System.EventArgs e)
		{
			if (lvProfiles.SelectedItems.Count == 0)
			{
				return;
			}
			if (MessageBox.Show("Delete the selected profile?", Util.APPLICANION_NAME, MessageBoxButtons.YesNo) != DialogResult.Yes)
			{
				return;
			}
			DBDSArchivedProfiles.ProfileSettingsRow drProfile = (DBDSArchivedProfiles.ProfileSettingsRow)lvProfiles.SelectedItems[0].Tag;
			try
			{
				// After a successful drop the list is reread from the database. If the drop
				// throws, the refill is skipped and the list is left unchanged.
				SQLDataManager.SPDropProfile(drProfile.ProfileID);
				fillProfileList();
			}
			catch (Exception ex)
			{
				ApplicationLog.WriteInfo(ex);
				MessageBox.Show(ex.Message, Util.APPLICANION_NAME + " Error");
			}
		}

		private void cmdOk_Click(object sender, System.EventArgs e)
		{
			if (m_bArchiveMode)
			{
				archiveProfile();
			}
			else
			{
				loadProfile();
			}
		}

		private void archiveProfile()
		{
			// A whitespace-only name such as "  " trims to length 0 and is rejected before the
			// owner is called.
			if (txtName.Text.Trim().Length == 0)
			{
				MessageBox.Show("Please enter the profile name.", Util.APPLICANION_NAME);
				txtName.Focus();
				return;
			}
			this.Cursor = Cursors.WaitCursor;
			try
			{
				// OK is set only after the callback returns, so a failed save leaves the dialog
				// open for another try; the finally block restores the cursor either way.
				archiveActiveProfile(txtName.Text.Trim(), txtOwner.Text, txtDescription.Text, chkSavePasswords.Checked, chkPrivate.Checked);
				this.DialogResult = DialogResult.OK;
			}
			catch (Exception ex)
			{
				ApplicationLog.WriteInfo(ex);
				MessageBox.Show(ex.Message, Util.APPLICANION_NAME + " Error");
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// The chosen settings row is copied into a dataset of its own, because the object-list
		/// reader takes the profile ID from the first settings row and fills ProfileObjects into
		/// that dataset. The owner then copies the rows with this ProfileID into its active
		/// profile.
		/// </summary>
		private void loadProfile()
		{
			if (lvProfiles.SelectedItems.Count == 0)
			{
				return;
			}
			DBDSArchivedProfiles.ProfileSettingsRow drProfile = (DBDSArchivedProfiles.ProfileSettingsRow)lvProfiles.SelectedItems[0].Tag;
			this.Cursor = Cursors.WaitCursor;
			try
			{
				DBDSArchivedProfiles dsProfile = new DBDSArchivedProfiles();
				dsProfile.ProfileSettings.ImportRow(drProfile);
				// If this read throws, neither the dialog result nor the owner's callback is
				// reached, and the dialog stays open.
				SQLDataManager.SPGetArchivedProfileObjectList(dsProfile);
				this.DialogResult = DialogResult.OK;
				setArchiveProfile(dsProfile, drProfile.ProfileID);
			}
			catch (Exception ex)
			{
				ApplicationLog.WriteInfo(ex);
				MessageBox.Show(ex.Message, Util.APPLICANION_NAME + " Error");
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}
	}
}
