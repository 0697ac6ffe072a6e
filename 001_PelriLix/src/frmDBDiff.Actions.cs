/*
 * Runs the form's compare actions and keeps the active profile in m_Profile in step with the
 * filter checkboxes. ArchiveTheActiveProfile copies the checkbox states into
 * m_Profile.Settings[0], flattens the selected objects into one string and hands everything to
 * SQLDataManager.SPArchiveProfile. LoadActiveProfileFromArchive does the reverse, copying one
 * archived profile's rows into m_Profile. compareDBObjects, compareData and openMigrateWizard give
 * their dialogs delegates to those two methods, so the dialogs save and load through this form's
 * profile. The code reads Settings[0] in several places, so Settings is expected to hold one row;
 * ResetActiveProfile and LoadActiveProfileFromArchive both leave exactly one there. The remaining
 * methods gate features on a license bit and map CompareStatus flags to display colors.
 */
namespace PelriLix
{
    using System;
    using System.Windows.Forms;
    using System.Drawing;
    using System.Data;
    using System.Threading;

    
    

    public partial class frmDBDiff : System.Windows.Forms.Form, IActionExecutioner
    {
        #region Extended code methods

        #region Archive profile management

        /// <summary>
        /// Prepare the active profile, and pass it to the
        /// DAL static method - SQLDataManager.SPArchiveProfile
        /// to update the current profile in the database.
        /// </summary>
        private void ArchiveTheActiveProfile(string inStrProfileName, string inStrProfileOwner,
            string inStrProfileDescription, bool inBSavePasswords, bool inBSaveAsPrivateProfile)
        {
            // Settings[0] must already exist. The five filter checkboxes are written into it
            // first, so the archived profile carries what the user sees now rather than values
            // left from an earlier load.
            m_Profile.Settings[0].IsBaseChanged = chkBaseChanged.Checked;
            m_Profile.Settings[0].IsCompareChanged = chkCompareChanged.Checked;
            m_Profile.Settings[0].IsColumnChanged = chkColumnChanged.Checked;
            m_Profile.Settings[0].IsChildChanged = chkChildChanged.Checked;
            m_Profile.Settings[0].IsNoneChanged = chkNoneChanged.Checked;

            // Each object that is selected for at least one purpose becomes a record
            // "name;type;schemaCompare;schemaMigrate;dataCompare;dataMigrate," ending in a comma.
            // Rows with all four flags at zero are skipped, and an empty table or no selected rows
            // yields an empty string.
            string strSelectedObjects = string.Empty;
            // Loop the selected objects (including their children).
            foreach (PelriLix.Storage.DBDSArchivedProfiles.ProfileObjectsRow curDataRow in m_Profile.SelectedObjects.Rows)
            {
                // Only non empty objects should be added to the archive.
                if ((curDataRow.IsSelectedForSchemaComparison > 0) || (curDataRow.IsSelectedForDataComparison > 0)
                    || (curDataRow.IsSelectedForSchemaMigration > 0) || (curDataRow.IsSelectedForDataMigration > 0))
                {
                    // The field order here is not the order of the test above: schema migration
                    // comes before data comparison. For example, object Orders of type T with
                    // schema comparison 1 and the rest 0 gives "Orders;T;1;0;0;0,".
                    strSelectedObjects += curDataRow.ObjectName + ";" + curDataRow.ObjectType + ";"
                        + curDataRow.IsSelectedForSchemaComparison + ";" + curDataRow.IsSelectedForSchemaMigration + ";"
                        + curDataRow.IsSelectedForDataComparison + ";" + curDataRow.IsSelectedForDataMigration + ",";
                }
            }

            //archive the profile
            PelriLix.Storage.DBDSArchivedProfiles.ProfileSettingsRow profileRow = m_Profile.Settings[0];

            // All values are passed by position, so the argument order must match
            // SPArchiveProfile's parameter list exactly. The row's password fields are passed in
            // every case, and the two caller flags go last, after the serialized object string.
            SQLDataManager.SPArchiveProfile(inStrProfileName, inStrProfileOwner, inStrProfileDescription, profileRow.BaseServerName,
                profileRow.BaseIsNTAuthentication, profileRow.BaseUserName, profileRow.BasePassword, profileRow.BaseDBName,
                profileRow.BaseVersionID, profileRow.ComparedServerName, profileRow.ComparedIsNTAuthentication, profileRow.ComparedUserName,
                profileRow.ComparedPassword, profileRow.ComparedDBName, profileRow.ComparedVersionID, profileRow.IgnoreWhiteSpace,
                profileRow.IgnoreEmptyLine, profileRow.IgnoreCaseSensitivity, profileRow.IgnoreComments, profileRow.DisplayCombinedView,
                profileRow.ExcludeComparedDBNewObjects, profileRow.SelectInheretedObjects,
                profileRow.IsNoneChanged, profileRow.IsBaseChanged, profileRow.IsCompareChanged, profileRow.IsColumnChanged,
                profileRow.IsChildChanged, profileRow.MigrateServerInformation, profileRow.MigrateDBProperties, profileRow.MigrateData,
                profileRow.MigrateSchema, profileRow.MigrateBaseToCompare, profileRow.MigrateDataAdd, profileRow.MigrateDataAppend,
                profileRow.MigrateDataDrop, profileRow.MigrationDBBackup, profileRow.MigrationScriptFile, strSelectedObjects, inBSavePasswords,
                inBSaveAsPrivateProfile);
        }

        /// <summary>
        /// <para>Loads a profile from the archive by ID.</para>
        /// <para>The active profile is set by assigning the data into the
        /// FULL OPERATING DataSet (not the ArchivedFilter!)</para>
        /// <para>Also, the data set should be cleared before being assigned.</para>
        /// </summary>
        /// <param name="in_dsArchivedProfiles">The Archived Profiles DataSet from which the active profile will be filled.</param>
        /// <param name="in_iProfileID">The Archived Profile ID to retrieve.</param>
        /// <remarks>
        /// Called from garraNo when loading an archived profile from the loadByID button.
        /// Called from frmCompare->frmMigrationResults (profile dialog)
        /// </remarks>		
        private void AssignActiveProfileFromArchive(PelriLix.Storage.DBDSArchivedProfiles in_dsArchivedProfiles, int in_iProfileID)
        {
            // The load must run before the checkboxes are set, because they read the freshly
            // copied Settings[0] rather than the row it replaced.
            LoadActiveProfileFromArchive(in_dsArchivedProfiles, in_iProfileID);
            chkBaseChanged.Checked = m_Profile.Settings[0].IsBaseChanged;
            chkCompareChanged.Checked = m_Profile.Settings[0].IsCompareChanged;
            chkColumnChanged.Checked = m_Profile.Settings[0].IsColumnChanged;
            chkChildChanged.Checked = m_Profile.Settings[0].IsChildChanged;
            chkNoneChanged.Checked = m_Profile.Settings[0].IsNoneChanged;
        }

        /// <summary>
        /// Loads an Active profile under garraNo from the archive.
        /// </summary>
        /// <param name="in_dsArchivedProfiles">The ArchivedProfiles dataset from which the active profile will be retrieved.</param>
        /// <remarks>This method is called by the archive management form, using the function pointer
        /// frmCompare.LoadActiveProfileFromArchive</remarks>	
        private void LoadActiveProfileFromArchive(PelriLix.Storage.DBDSArchivedProfiles in_dsArchivedProfiles, int in_iProfileID)
        {
            //copy fields from profile into active profile 
            string strFilter = "ProfileID = " + in_iProfileID.ToString();

            // All three tables are emptied before copying. The loaded profile then replaces the
            // old one instead of being merged with it. SelectedIndexes is cleared but is not
            // refilled anywhere in this method.
            m_Profile.Settings.Clear();
            m_Profile.SelectedObjects.Clear();
            m_Profile.SelectedIndexes.Clear();

            //filter only the id in queston
            System.Data.DataRow[] collectionRows = in_dsArchivedProfiles.ProfileSettings.Select(strFilter);
            // Select with a filter such as "ProfileID = 7" returns the matching settings rows, and
            // only the first is used. If no row matches, indexing [0] throws, and by then the
            // active tables have already been cleared.
            PelriLix.Storage.DBDSArchivedProfiles.ProfileSettingsRow archivedProfileRow = (PelriLix.Storage.DBDSArchivedProfiles.ProfileSettingsRow)collectionRows[0];
            // NewRow gives a detached row with the Settings table's schema. It only becomes part
            // of the table when it is added after all fields are copied.
            PelriLix.Storage.DBDSArchivedProfiles.ProfileSettingsRow activeProfileRow = (PelriLix.Storage.DBDSArchivedProfiles.ProfileSettingsRow)m_Profile.Settings.NewRow();
            activeProfileRow.ProfileID = archivedProfileRow.ProfileID;
            activeProfileRow.BaseDBName = archivedProfileRow.BaseDBName;
            activeProfileRow.BaseIsNTAuthentication = archivedProfileRow.BaseIsNTAuthentication;
            activeProfileRow.BasePassword = archivedProfileRow.BasePassword;
            activeProfileRow.BaseServerName = archivedProfileRow.BaseServerName;
            activeProfileRow.BaseUserName = archivedProfileRow.BaseUserName;
            activeProfileRow.BaseVersionID = archivedProfileRow.BaseVersionID;
            activeProfileRow.ComparedDBName = archivedProfileRow.ComparedDBName;
            activeProfileRow.ComparedIsNTAuthentication = archivedProfileRow.ComparedIsNTAuthentication;
            activeProfileRow.ComparedPassword = archivedProfileRow.ComparedPassword;
            activeProfileRow.ComparedServerName = archivedProfileRow.ComparedServerName;
            activeProfileRow.ComparedUserName = archivedProfileRow.ComparedUserName;
            activeProfileRow.ComparedVersionID = archivedProfileRow.ComparedVersionID;
            activeProfileRow.CreationDate = archivedProfileRow.CreationDate;
            activeProfileRow.Description = archivedProfileRow.Description;
            activeProfileRow.DisplayCombinedView = archivedProfileRow.DisplayCombinedView;
            activeProfileRow.ExcludeComparedDBNewObjects = archivedProfileRow.ExcludeComparedDBNewObjects;
            activeProfileRow.IgnoreCaseSensitivity = archivedProfileRow.IgnoreCaseSensitivity;
            activeProfileRow.IgnoreComments = archivedProfileRow.IgnoreComments;
            activeProfileRow.IgnoreEmptyLine = archivedProfileRow.IgnoreEmptyLine;
            activeProfileRow.IgnoreWhiteSpace = archivedProfileRow.IgnoreWhiteSpace;
            activeProfileRow.IsNoneChanged = archivedProfileRow.IsNoneChanged;
            activeProfileRow.IsBaseChanged = archivedProfileRow.IsBaseChanged;
            activeProfileRow.IsCompareChanged = archivedProfileRow.IsCompareChanged;
            activeProfileRow.IsColumnChanged = archivedProfileRow.IsColumnChanged;
            activeProfileRow.IsChildChanged = archivedProfileRow.IsChildChanged;
            activeProfileRow.MigrateBaseToCompare = archivedProfileRow.MigrateBaseToCompare;
            activeProfileRow.MigrateData = archivedProfileRow.MigrateData;
            activeProfileRow.MigrateDataAdd = archivedProfileRow.MigrateDataAdd;
            activeProfileRow.MigrateDataAppend = archivedProfileRow.MigrateDataAppend;
            activeProfileRow.MigrateDataDrop = archivedProfileRow.MigrateDataDrop;
            activeProfileRow.MigrateDBProperties = archivedProfileRow.MigrateDBProperties;
            activeProfileRow.MigrateSchema = archivedProfileRow.MigrateSchema;
            activeProfileRow.MigrateServerInformation = archivedProfileRow.MigrateServerInformation;
            activeProfileRow.MigrationDBBackup = archivedProfileRow.MigrationDBBackup;
            activeProfileRow.MigrationScriptFile = archivedProfileRow.MigrationScriptFile;
            activeProfileRow.Owner = archivedProfileRow.Owner;
            activeProfileRow.ProfileID = archivedProfileRow.ProfileID;
            activeProfileRow.ProfileName = archivedProfileRow.ProfileName;
            activeProfileRow.SavePasswords = archivedProfileRow.SavePasswords;
            activeProfileRow.SelectInheretedObjects = archivedProfileRow.SelectInheretedObjects;

            // This is the only row in the cleared table, so it becomes the Settings[0] that
            // ArchiveTheActiveProfile and AssignActiveProfileFromArchive read.
            m_Profile.Settings.Rows.Add(activeProfileRow);

            //copy profile objects
            collectionRows = in_dsArchivedProfiles.ProfileObjects.Select(strFilter);
            // Every archived object row with the same ProfileID is copied into a new
            // SelectedObjects row. Only the name, type and four selection flags are carried over.
            foreach (System.Data.DataRow currentRow in collectionRows)
            {
                System.Data.DataRow newRow = m_Profile.SelectedObjects.NewRow();

                PelriLix.Storage.DBDSArchivedProfiles.ProfileObjectsRow actualNewRow = (PelriLix.Storage.DBDSArchivedProfiles.ProfileObjectsRow)newRow;
                PelriLix.Storage.DBDSArchivedProfiles.ProfileObjectsRow actualCurrentRow = (PelriLix.Storage.DBDSArchivedProfiles.ProfileObjectsRow)currentRow;

                actualNewRow.ObjectName = actualCurrentRow.ObjectName;
                actualNewRow.ObjectType = actualCurrentRow.ObjectType;
                actualNewRow.IsSelectedForSchemaComparison = actualCurrentRow.IsSelectedForSchemaComparison;
                actualNewRow.IsSelectedForSchemaMigration = actualCurrentRow.IsSelectedForSchemaMigration;
                actualNewRow.IsSelectedForDataComparison = actualCurrentRow.IsSelectedForDataComparison;
                actualNewRow.IsSelectedForDataMigration = actualCurrentRow.IsSelectedForDataMigration;

                m_Profile.SelectedObjects.Rows.Add(newRow);
            }

            // The profile is marked for use by all forms, and m_bActiveLoadedProfile records that
            // it came from the archive. ResetActiveProfile sets that flag back to false.
            m_Profile.ProfileFormUsage = ProfileFormUsage.All;
            m_bActiveLoadedProfile = true;
        }

        /// <summary>
        /// Restores the active profile for garraNo to the profile which was loaded when program started 
        /// (reseting the active profile).
        /// </summary>
        private void ResetActiveProfile()
        {
            //remove modifications done by the user.
            // including resetting the CACHED values with the last profile loaded.
            m_bActiveLoadedProfile = false;
            // Clear the dataset
            m_Profile.Settings.Clear();
            // SelectedIndexes is cleared together with the other tables, so no index selection
            // outlives the reset.
            m_Profile.SelectedObjects.Clear();
            m_Profile.SelectedIndexes.Clear();

            // A single new row with the table's column defaults is added back. This keeps
            // Settings[0] present for later reads instead of leaving the table empty.
            PelriLix.Storage.DBDSArchivedProfiles.ProfileSettingsRow profileRow = (PelriLix.Storage.DBDSArchivedProfiles.ProfileSettingsRow)m_Profile.Settings.NewRow();

            m_Profile.Settings.Rows.Add(profileRow);

            //just add a new data row in the settings table.
        }

        #endregion


        #region Original garraNo event handlers

        /// <summary>
        /// Empties both the object tree and the list, and brings the list view to the front so it
        /// is the visible pane.
        /// </summary>
        private void ClearAllArea()
        {
            tvDb.Nodes.Clear();
            lvAllObjects.Items.Clear();
            lvAllObjects.BringToFront();
        }

        private void registerDB()
        {
            try
            {
                // When Util.SQLServerVersion() returns 8, registration goes through
                // DBUtil.registerNew with the form's window handle cast to int. Any other value
                // opens the modal frmServerRegistration dialog instead.
                if (Util.SQLServerVersion() == 8)
                    DBUtil.registerNew((int)this.Handle);
                else
                {
                    frmServerRegistration frmSR = new frmServerRegistration();
                    frmSR.ShowDialog(this);
                }
            }
            catch (Exception e)
            {
                // Any failure is logged and shown to the user, and is not rethrown to the caller.
                ApplicationLog.WriteInfo(e);
                System.Windows.Forms.MessageBox.Show(e.Message, Util.APPLICANION_NAME + " Error");
            }
        }

        private void compareServersInformation()
        {
            // Does nothing unless both the base and the compared side are logged in.
            if (m_DBDiff.Base.IsLogin && m_DBDiff.Compared.IsLogin)
            {
                frmServersInfo frmSInfo = new frmServersInfo(m_DBDiff);
                frmSInfo.StartPosition = FormStartPosition.CenterScreen;
                frmSInfo.ShowDialog(this);
            }
        }

        private void compare()
        {
            // Normal mode makes an existing compare dialog refresh with the m_RefreshDB flag.
            compareDBObjects(CompareSelectionMode.Normal);
        }

        /// <summary>
        /// For the diff form.
        /// </summary>
        private void compareAllObjects()
        {
            // AllObjects mode makes an existing compare dialog call the parameterless RefreshData
            // overload.
            compareDBObjects(CompareSelectionMode.AllObjects);
        }

        private void compareDBObjects(CompareSelectionMode in_selectionMode)
        {
            lvAllObjects.BringToFront();
            // Keeps showing the connect prompt until both sides are logged in. A Cancel on any
            // pass ends the whole compare before any state changes.
            while (!m_DBDiff.Base.IsLogin || !m_DBDiff.Compared.IsLogin)
            {
                StartWaitProcess(ProcValue.Connect);
                DialogResult dr = connect();
                StopWaitProcess();
                if (dr == DialogResult.Cancel)
                    return;
            }

            Cursor = Cursors.WaitCursor;
            StartWaitProcess(ProcValue.CompBeforeBuildTree);
            // The short sleep and DoEvents let pending window messages run, so the wait indicator
            // can paint before the blocking work starts.
            System.Threading.Thread.Sleep(200);
            Application.DoEvents();

            Refresh();
            // A snapshot is taken before the dialog opens. If the dialog does not end with OK, the
            // database name, owner and version of both sides are restored from it.
            DBDiff dbDiffOld = m_DBDiff.Clone();

            try
            {
                // frmCompare is built once and then reused. Later calls only refresh it according
                // to the selection mode.
                if (m_FrmCompare == null)
                {
                    m_FrmCompare = new frmCompare(this, m_DBDiff, m_Profile);
                }
                else
                {
                    if (in_selectionMode == CompareSelectionMode.Normal)
                    {
                        m_FrmCompare.RefreshData(m_RefreshDB);
                    }
                    else if (in_selectionMode == CompareSelectionMode.AllObjects)
                    {
                        m_FrmCompare.RefreshData();
                    }
                }

                // m_RefreshDB is cleared after a successful create or refresh, so later Normal
                // refreshes pass false until the flag is set again.
                m_RefreshDB = false;
            }
            catch (Exception ex)
            {
                // On failure the toolbar drops back to the Login state and the method returns
                // without showing the dialog. The finally block still restores the cursor.
                StopWaitProcess();
                _enDiffState = DiffState.Login;
                UpdateToolBarButtons();

                ApplicationLog.WriteInfo(ex);
                System.Windows.Forms.MessageBox.Show(ex.Message, Util.APPLICANION_NAME + " Error");
                return;
            }
            finally
            {
                Cursor = Cursors.Default;
            }

            StopWaitProcess();
            System.Threading.Thread.Sleep(100);

            //set pointers to archive management functions
            m_FrmCompare.archiveTheActiveProfile = new frmCompare.ArchiveTheActiveProfile(this.ArchiveTheActiveProfile);
            m_FrmCompare.loadActiveProfileFromArchive = new frmCompare.LoadActiveProfileFromArchive(this.LoadActiveProfileFromArchive);

            DialogResult dlgResult = m_FrmCompare.ShowDialog(this);

            // Only an OK result starts the comparison. Any other result falls through to restoring
            // the snapshot.
            if (dlgResult == DialogResult.OK)
            {
                setDetail();
                // The filter checkboxes take their values from Util's static fields, not from
                // m_Profile.
                chkNoneChanged.Checked = Util.m_BIsNoneChanged;
                chkBaseChanged.Checked = Util.m_BIsBaseChanged;
                chkCompareChanged.Checked = Util.m_BIsCompareChanged;
                chkColumnChanged.Checked = Util.m_BIsColumnChanged;
                chkChildChanged.Checked = Util.m_BIsChildChanged;

                // The toolbar is disabled while the comparison runs. It ends as Enable_All on
                // success or as Login on failure.
                _enDiffState = DiffState.Disable_All;
                UpdateToolBarButtons();
                StartWaitProcess(ProcValue.CompAfterBuildTree);
                System.Threading.Thread.Sleep(50);
                Application.DoEvents();

                Cursor = Cursors.WaitCursor;
                Refresh();

                // m_DBCompareOnce stays false while the trees are rebuilt. It becomes true only
                // after both trees are built without an exception.
                m_DBCompareOnce = false;

                tvDb.Nodes.Clear();
                lvAllObjects.Items.Clear();
                lvAllObjects.BringToFront();

                // The ignore options for empty lines, white space, case and comments are also
                // copied from Util's static fields into their checkboxes.
                chkNl.Checked = Util.m_BIsIgnoreEmptyLine;
                chkWs.Checked = Util.m_BIsIgnoreWhiteSpace;
                chIc.Checked = Util.m_BIsIgnoreCase;
                chkComment.Checked = Util.m_BIsIgnoreComment;

                // to avoid the file compare window to popup place the following:
                CompareFilesTxt.FileQuickCompare = false;

                try
                {
                    // The form passes itself to CompareDB as the executioner.
                    m_DBDiff.CompareDB(this);
                    Cursor = Cursors.WaitCursor;

                    Application.DoEvents();
                    Cursor = Cursors.WaitCursor;

                    // tvDb is built with only the statuses chosen in the filter checkboxes.
                    // compareData later passes this filtered tree to its dialog.
                    CompareStatus enSelectedCompStatus = Util.GetCompareStatus(chkNoneChanged.Checked, chkBaseChanged.Checked,
                        chkCompareChanged.Checked, chkColumnChanged.Checked, chkChildChanged.Checked);
                    buildCompareResult(tvDb, enSelectedCompStatus);

                    // tvDbFull is built with all five status flags on, so it holds every object
                    // whatever the filter shows. openMigrateWizard passes this full tree to the
                    // migration wizard.
                    CompareStatus enCompToFullStatus = Util.GetCompareStatus(true, true, true, true, true);
                    buildCompareResult(tvDbFull, enCompToFullStatus);

                    StopWaitProcess();
                    Cursor = Cursors.WaitCursor;

                    Application.DoEvents();
                    Cursor = Cursors.WaitCursor;

                    m_DBCompareOnce = true;
                    _enDiffState = DiffState.Enable_All;
                    UpdateToolBarButtons();
                }
                catch (Exception e)
                {
                    StopWaitProcess();
                    _enDiffState = DiffState.Login;
                    UpdateToolBarButtons();

                    ApplicationLog.WriteInfo(e);
                    System.Windows.Forms.MessageBox.Show(e.Message, Util.APPLICANION_NAME + " Error");
                }
                finally
                {
                    Cursor = Cursors.Default;
                }
            }
            else
            {
                // The Cancel path resets only the name, owner and version of each side from the
                // snapshot. Other changes made to m_DBDiff during the dialog stay as they are.
                RestoreDBDetails(m_DBDiff.Base, dbDiffOld.Base.DBName, dbDiffOld.Base.DBOwner, dbDiffOld.Base.DBVersion);
                RestoreDBDetails(m_DBDiff.Compared, dbDiffOld.Compared.DBName, dbDiffOld.Compared.DBOwner, dbDiffOld.Compared.DBVersion);
            }
        }

        private void compareData()
        {
            // The data compare dialog opens only when both sides are logged in, and it receives
            // the filtered tvDb tree along with the profile.
            if (m_DBDiff.Base.IsLogin && m_DBDiff.Compared.IsLogin)
            {
                frmCompareData frmCData = new frmCompareData(m_DBDiff, tvDb, m_Profile);

                //set pointers to archive management functions
                frmCData.archiveTheActiveProfile = new frmCompareData.ArchiveTheActiveProfile(this.ArchiveTheActiveProfile);
                frmCData.loadActiveProfileFromArchive = new frmCompareData.LoadActiveProfileFromArchive(this.LoadActiveProfileFromArchive);

                frmCData.ShowDialog(this);
            }
        }

        private void openMigrateWizard()
        {
            // The migration wizard gets the unfiltered tvDbFull tree and opens without any login
            // check.
            frmDBMigrate2 frmMigrate2 = new frmDBMigrate2(m_DBDiff, tvDbFull, m_Profile);

            //set pointers to archive management functions
            frmMigrate2.archiveTheActiveProfile = new frmDBMigrate2.ArchiveTheActiveProfile(this.ArchiveTheActiveProfile);
            frmMigrate2.loadActiveProfileFromArchive = new frmDBMigrate2.LoadActiveProfileFromArchive(this.LoadActiveProfileFromArchive);

            frmMigrate2.ShowDialog(this);
        }

        private void displayOptions()
        {
            try
            {
                frmOption option = new frmOption();

                option.ShowDialog(this);
            }
            catch (Exception e)
            {
                // Only an exception with exactly this message is swallowed. Any other exception
                // from the options dialog is rethrown.
                if (e.Message != "PelriLix not connect")
                    throw e;
            }
        }


        #endregion

        #region License handling

        /// <summary>
        /// If the bit with value 2 in the license Features is clear, the user is shown the
        /// professional-only message for SaveDBVersion and nothing is archived. The same test
        /// guards each of the following license methods, and only the enum value passed differs.
        /// </summary>
        private void archiveBase()
        {
            //Test the License
            if ((m_PelriLixLicense.Features & 2) == 0)
            {
                NotSupportedFunctionality eNotSupportedFunc = NotSupportedFunctionality.SaveDBVersion;
                Util.ShowProfessionalFunctionality(ref eNotSupportedFunc);
                return;
            }
            //END Test the License
            ArchiveVersion(DataBaseSide.Base);
        }

        /// <summary>
        /// Same license gate as archiveBase, but it archives the compared side's version.
        /// </summary>
        private void archiveCompared()
        {
            //Test the License
            if ((m_PelriLixLicense.Features & 2) == 0)
            {
                NotSupportedFunctionality eNotSupportedFunc = NotSupportedFunctionality.SaveDBVersion;
                Util.ShowProfessionalFunctionality(ref eNotSupportedFunc);
                return;
            }
            //END Test the License
            ArchiveVersion(DataBaseSide.Compare);
        }

        /// <summary>
        /// The license gate uses SaveProfile here before ArchiveProfile runs.
        /// </summary>
        private void archiveCurrentProfile()
        {
            //Test the License
            if ((m_PelriLixLicense.Features & 2) == 0)
            {
                NotSupportedFunctionality eNotSupportedFunc = NotSupportedFunctionality.SaveProfile;
                Util.ShowProfessionalFunctionality(ref eNotSupportedFunc);
                return;
            }
            //END Test the License
            ArchiveProfile();
        }

        /// <summary>
        /// The license gate uses OpenProfileList here before LoadProfile runs.
        /// </summary>
        private void loadCurrentProfile()
        {
            //Test the License
            if ((m_PelriLixLicense.Features & 2) == 0)
            {
                NotSupportedFunctionality eNotSupportedFunc = NotSupportedFunctionality.OpenProfileList;
                Util.ShowProfessionalFunctionality(ref eNotSupportedFunc);
                return;
            }
            //END Test the License
            LoadProfile();
        }

        /// <summary>
        /// The license gate uses SchemaReport here before the report is generated.
        /// </summary>
        private void createSchemaReport()
        {
            //Test the License
            if ((m_PelriLixLicense.Features & 2) == 0)
            {
                NotSupportedFunctionality enNotSupportedFunc = NotSupportedFunctionality.SchemaReport;
                Util.ShowProfessionalFunctionality(ref enNotSupportedFunc);
                return;
            }
            //END Test the License
            GenerateSchemaReport();
        }

        /// <summary>
        /// The license gate uses OpenReportList here before the report list dialog opens.
        /// </summary>
        private void displayReportList()
        {
            //Test the License
            if ((m_PelriLixLicense.Features & 2) == 0)
            {
                NotSupportedFunctionality enNotSupportedFunc = NotSupportedFunctionality.OpenReportList;
                Util.ShowProfessionalFunctionality(ref enNotSupportedFunc);
                return;
            }
            //END Test the License
            frmReports frmRep = new frmReports();
            // frmReports receives a delegate to SetArchiveReport, so the report it picks is passed
            // back to this form.
            frmRep.passReportData = new frmReports.PassReportData(this.SetArchiveReport);
            frmRep.StartPosition = FormStartPosition.CenterScreen;
            frmRep.ShowDialog(this);
        }

        #endregion

        #endregion

        #region newly added supporting methods

        /// <summary>
        /// Writes the three given values back onto the ServerDB. compareDBObjects uses it to undo a
        /// cancelled compare dialog.
        /// </summary>
        private void RestoreDBDetails(ServerDB in_ServerDB, string in_DBName,
            string in_DBOwner, int in_DBVersion)
        {
            in_ServerDB.DBName = in_DBName;
            in_ServerDB.DBOwner = in_DBOwner;
            in_ServerDB.DBVersion = in_DBVersion;
        }

        /// <summary>
        /// Returns the first match in a fixed order, so the order of tests decides the color.
        /// DifferentColumn is tested first and gives DIFF_COLOR even when other flags are set.
        /// Different, a status with both Base and Compare bits, or any one of the child difference
        /// flags gives CHILD_CHANGE_COLOR. Base alone gives BASE_COLOR, Compare alone gives
        /// COMPARE_COLOR, and no flags give UNCHANGE_COLOR.
        /// </summary>
        private Color GetTableColorByCompareStatus(CompareStatus in_compareStatus)
        {
            //which status means compare, or base?
            if ((in_compareStatus & CompareStatus.DifferentColumn) != 0)
            {
                return DIFF_COLOR;
            }
            else if ((in_compareStatus & CompareStatus.Different) != 0)
            {
                return CHILD_CHANGE_COLOR;
            }
            else if
                ((((in_compareStatus & CompareStatus.Base) != 0) &&
                  ((in_compareStatus & CompareStatus.Compare) != 0)))
            {
                return CHILD_CHANGE_COLOR;
            }
            else if ((in_compareStatus & CompareStatus.DifferentAll) != 0)
            {
                return CHILD_CHANGE_COLOR;
            }
            else if ((in_compareStatus & CompareStatus.DifferentCheck) != 0)
            {
                return CHILD_CHANGE_COLOR;
            }
            else if ((in_compareStatus & CompareStatus.DifferentFK) != 0)
            {
                return CHILD_CHANGE_COLOR;
            }
            else if ((in_compareStatus & CompareStatus.DifferentIndex) != 0)
            {
                return CHILD_CHANGE_COLOR;
            }
            else if ((in_compareStatus & CompareStatus.DifferentPK) != 0)
            {
                return CHILD_CHANGE_COLOR;
            }
            else if ((in_compareStatus & CompareStatus.DifferentTrigger) != 0)
            {
                return CHILD_CHANGE_COLOR;
            }
            else if ((in_compareStatus & CompareStatus.Base) != 0)
            {
                return BASE_COLOR;
            }
            else if ((in_compareStatus & CompareStatus.Compare) != 0)
            {
                return COMPARE_COLOR;
            }
            else
            {
                return UNCHANGE_COLOR;
            }
        }

        /// <summary>
        /// The tests run in the same order as GetTableColorByCompareStatus, but every difference
        /// case, including Base plus Compare together, gives DIFF_COLOR instead of
        /// CHILD_CHANGE_COLOR. Base only, Compare only and no flags give the same colors as the
        /// table version.
        /// </summary>
        private Color GetColorByCompareStatus(CompareStatus in_compareStatus)
        {
            //which status means compare, or base?
            if ((in_compareStatus & CompareStatus.DifferentColumn) != 0)
            {
                return DIFF_COLOR;
            }
            else if ((in_compareStatus & CompareStatus.Different) != 0)
            {
                return DIFF_COLOR;
            }
            else if
                ((((in_compareStatus & CompareStatus.Base) != 0) &&
                  ((in_compareStatus & CompareStatus.Compare) != 0)))
            {
                return DIFF_COLOR;
            }
            else if ((in_compareStatus & CompareStatus.DifferentAll) != 0)
            {
                return DIFF_COLOR;
            }
            else if ((in_compareStatus & CompareStatus.DifferentCheck) != 0)
            {
                return DIFF_COLOR;
            }
            else if ((in_compareStatus & CompareStatus.DifferentFK) != 0)
            {
                return DIFF_COLOR;
            }
            else if ((in_compareStatus & CompareStatus.DifferentIndex) != 0)
            {
                return DIFF_COLOR;
            }
            else if ((in_compareStatus & CompareStatus.DifferentPK) != 0)
            {
                return DIFF_COLOR;
            }
            else if ((in_compareStatus & CompareStatus.DifferentTrigger) != 0)
            {
                return DIFF_COLOR;
            }
            else if ((in_compareStatus & CompareStatus.Base) != 0)
            {
                return BASE_COLOR;
            }
            else if ((in_compareStatus & CompareStatus.Compare) != 0)
            {
                return COMPARE_COLOR;
            }
            else
            {
                return UNCHANGE_COLOR;
            }
        }

        #endregion
    }
}
