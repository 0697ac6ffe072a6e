/*
 * Holds the program entry point and the main form's menu, toolbar and tree-selection handlers.
 * Main loads settings, connects, builds the licence singleton and runs the splash check, then
 * creates the form with that licence and the command-line arguments. Toolbar and menu clicks go to
 * the form's action methods, which share m_DBDiff (the Base and Compared sides), m_Profile and
 * m_DBCompareOnce, the flag that holds back migration until a comparison has run. Selecting a tree
 * node reads the object in its Tag and brings the matching detail view to the front; a database
 * node fills a side-by-side list of option values read from both databases.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using PelriLix.Storage;

namespace PelriLix
{
	/// <summary>
	/// 主窗体类
	/// </summary>
	public partial class frmDBDiff : Form, IActionExecutioner
	{
		#region Main

		/// <summary>
		/// Windows Forms needs the UI thread in a single-threaded apartment, which common dialogs
		/// and the clipboard depend on.
		/// </summary>
		[STAThread]
		static void Main(string[] argv)
		{
			// Declared outside the try so that the general catch below can still inspect whatever
			// licence object was built before an exception was thrown.
			PelriLixLicense dbLicense = null;
			try
			{
				// The settings come first: the repository connection string is built from them.
				Util.LoadSettings();
				// A DBNotConnectException thrown by any call in this block goes to the first
				// catch, which ends startup without showing a message.
				SQLDataManager.tryToConnect();
				// A null result means no licence object exists at all; startup then stops with a
				// message and never reaches the main form.
				dbLicense = PelriLixLicense.InitSingelton();
				if (dbLicense == null)
				{
					System.Windows.Forms.MessageBox.Show("Cannot locate a valid license.\nUnable to load garraNo application.\nPlease contact sales@vendor.example in order to obtain a license.", Util.APPLICANION_NAME + " Warning");
					// No message loop is running yet, so the return is what keeps the form from
					// being created and run below.
					System.Windows.Forms.Application.Exit();
					return;
				}

				// The using block disposes the splash form whichever branch is taken, including
				// the early returns inside it.
				using (frmSplesh testLicenseStatus = new frmSplesh(dbLicense))
				{
					// A failed check does not always end startup; only the failures tested in the
					// second condition below do.
					if (!testLicenseStatus.checkLicense())
					{
						// The licence message is shown unless the code is ErrLicenseFormat or the
						// message text is empty.
						if (dbLicense.LicenseReturnCode != QuadeRo.enLicRet.ErrLicenseFormat &&
							dbLicense.LicenseReturnMessge != string.Empty)
						{
							System.Windows.Forms.MessageBox.Show(dbLicense.LicenseReturnMessge, Util.APPLICANION_NAME + " Warning");
						}
						// Startup ends on a GUID mismatch, a missing licence id, or any of the
						// three pairwise compatibility flags being unset. The flags are tested
						// bitwise: if EnumVersionCompatibility holds only OkClientController and
						// OkClientRepository, masking with OkControllerRepository gives None and
						// the application exits. Any other failed check only shows its message and
						// then continues to the main form.
						if (dbLicense.LicenseReturnCode == QuadeRo.enLicRet.GuidNotMatch ||
							dbLicense.LicenseReturnCode == QuadeRo.enLicRet.NotExistLicenseID ||
							(dbLicense.EnumVersionCompatibility & VersionCompatibility.OkClientController) == VersionCompatibility.None ||
							(dbLicense.EnumVersionCompatibility & VersionCompatibility.OkClientRepository) == VersionCompatibility.None ||
							(dbLicense.EnumVersionCompatibility & VersionCompatibility.OkControllerRepository) == VersionCompatibility.None)
						{
							System.Windows.Forms.Application.Exit();
							return;
						}
					}
				}
			}
			catch (DBNotConnectException)
			{
				// This path shows no message of its own, so the user gets no explanation here for
				// the exit.
				System.Windows.Forms.Application.Exit();
				return;
			}
			catch (Exception exp)
			{
				// Every other startup exception is logged. Startup then stops only when no licence
				// object exists or its code is NotExistLicenseID; otherwise the main form is still opened
				// with that licence.
				ApplicationLog.WriteInfo(exp);

				if (dbLicense == null || dbLicense.LicenseReturnCode == QuadeRo.enLicRet.NotExistLicenseID)
				{
					System.Windows.Forms.MessageBox.Show("Cannot locate a valid license.\nUnable to load garraNo application.\nPlease contact sales@vendor.example in order to obtain a license.", Util.APPLICANION_NAME + " Warning");
					System.Windows.Forms.Application.Exit();
					return;
				}
			}

			// Reached after a passing check, after a failed check that is not fatal, and after a
			// logged exception that left a usable licence.
			frmDBDiff f = new frmDBDiff(dbLicense, argv);
			System.Windows.Forms.Application.Run(f);
		}

		/// <summary>
		/// Copies the command-line arguments into m_initParams; passing any argument at all
		/// switches on the automatic scenario mode.
		/// </summary>
		private static void SetInitParams(string[] in_argv)
		{
			// The array is allocated even for zero arguments, so m_initParams is non-null with
			// length 0 afterwards; m_bAutoScenario is only ever set to true here, never cleared.
			m_initParams = new string[in_argv.Length];
			if (in_argv.Length > 0)
			{
				m_bAutoScenario = true;
				in_argv.CopyTo(m_initParams, 0);
			} // if
		} // SetInitParams

		#endregion

		#region Event Handling - General


		/// <summary>
		/// 工具条按钮操作区
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void toolBar1_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// Each branch checks both which button was clicked and isToolBarButtonEnable, so a
			// click on a button that the form treats as disabled falls through every branch and
			// does nothing; a button matching no branch is ignored the same way.
			if (e.Button.Equals(this.tbbConnect) && isToolBarButtonEnable(e.Button))
			{
				// The licence features are read again just before connecting, so connect works
				// with the licence's current feature set instead of an earlier copy.
				m_iFeatures = m_PelriLixLicense.Features;
				connect();
			}
			else if (e.Button.Equals(this.tbbLinkServer) && isToolBarButtonEnable(e.Button))
			{
				registerDB();
			}
			else if (e.Button.Equals(this.tbbServersInfo) && isToolBarButtonEnable(e.Button))
			{
				compareServersInformation();
			}
			else if (e.Button.Equals(this.tbbCompare) && isToolBarButtonEnable(e.Button))
			{
				compare();
			}
			else if (e.Button.Equals(this.tbbRefresh) && isToolBarButtonEnable(e.Button))
			{
				DoRefresh();
			}
			else if (e.Button.Equals(this.tbbCompareTable) && isToolBarButtonEnable(e.Button))
			{
				compareData();
			}
			else if (e.Button.Equals(this.tbbDBMigrate) && isToolBarButtonEnable(e.Button))
			{
				// The migration wizard opens only after at least one comparison has set
				// m_DBCompareOnce; before that, the button silently does nothing.
				if (!m_DBCompareOnce) return;
				openMigrateWizard();
			}
			else if (e.Button.Equals(this.tbbOptions) && isToolBarButtonEnable(e.Button))
			{
				displayOptions();
			}
			else if (e.Button.Equals(this.tbbExit) && isToolBarButtonEnable(e.Button))
			{
				// The Exit button goes through QuitAppExecution, while the File menu's Exit below
				// calls Application.Exit directly.
				QuitAppExecution();
			}
			else if (e.Button.Equals(this.tbbArchiveBase) && isToolBarButtonEnable(e.Button))
			{
				archiveBase();
			}
			else if (e.Button.Equals(this.tbbSaveProfile) && isToolBarButtonEnable(e.Button))
			{
				archiveCurrentProfile();
			}
			else if (e.Button.Equals(this.tbbLoadProfile) && isToolBarButtonEnable(e.Button))
			{
				loadCurrentProfile();
			}
			else if (e.Button.Equals(this.tbbArchiveCompare) && isToolBarButtonEnable(e.Button))
			{
				archiveCompared();
			}
			else if (e.Button.Equals(this.tbbReportSchema) && isToolBarButtonEnable(e.Button))
			{
				createSchemaReport();
			}
			else if (e.Button.Equals(this.tbbDisplayReports) && isToolBarButtonEnable(e.Button))
			{
				displayReportList();
			}
		}

		/// <summary>
		/// Opens the profile dialog in the mode selected by true and hands it the
		/// ArchiveTheActiveProfile callback, through which the modal dialog saves the active
		/// profile via this form.
		/// </summary>
		private void ArchiveProfile()
		{
			frmProfiles manageProfile = new frmProfiles(true);
			// The delegate is assigned before ShowDialog because the dialog can only call back
			// while it is open.
			manageProfile.archiveActiveProfile = new frmProfiles.ArchiveActiveProfile(ArchiveTheActiveProfile);

			manageProfile.StartPosition = FormStartPosition.CenterParent;
			manageProfile.ShowDialog(this);
		}

		/// <summary>
		/// Counterpart of ArchiveProfile: the dialog is built with false and gets
		/// AssignActiveProfileFromArchive, so choosing a stored profile makes it the form's active
		/// one.
		/// </summary>
		private void LoadProfile()
		{
			frmProfiles loadProfile = new frmProfiles(false);
			loadProfile.setArchiveProfile = new frmProfiles.SetArchiveProfile(AssignActiveProfileFromArchive);

			loadProfile.StartPosition = FormStartPosition.CenterParent;
			loadProfile.ShowDialog(this);
		}


		/// <summary>
		/// Selects database-schema content and report type 1 before opening the report dialog, so
		/// both values are already in place when the dialog passes its settings back through
		/// ArchiveReport.
		/// </summary>
		private void GenerateSchemaReport()
		{
			SetReportContent(Util.REPORT_DATABASE);
			m_iReportType = 1;
			frmReportInformation reportInformation = new frmReportInformation();

			reportInformation.passReportSettings = new frmReportInformation.PassReportSettings(ArchiveReport);
			reportInformation.StartPosition = FormStartPosition.CenterParent;
			reportInformation.ShowDialog(this);
		}

		private void GenerateDataReport()
		{

		}
		#endregion

		#region Event Handling - Main Menu

		private void mnuExit_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.Application.Exit();
		}

		/// <summary>
		/// Unlike the toolbar's Connect, this path does not refresh m_iFeatures from the licence
		/// before connecting.
		/// </summary>
		private void mnuConnect_Click(object sender, System.EventArgs e)
		{
			connect();
		}

		private void mnuLinkServer_Click(object sender, System.EventArgs e)
		{
			registerDB();
		}

		private void mnuCompare_Click(object sender, System.EventArgs e)
		{
			compare();
		}

		/// <summary>
		/// The data-comparison dialog opens only when both sides are logged in; otherwise the click
		/// does nothing and shows no message.
		/// </summary>
		private void mnuCompareTable_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (m_DBDiff.Base.IsLogin && m_DBDiff.Compared.IsLogin)
					new PelriLix.frmCompareData(m_DBDiff, tvDb, m_Profile).ShowDialog(this);
			}
			catch (System.Exception exp)
			{
				// Any exception from building or showing the dialog is logged and shown to the
				// user instead of propagating out of the event handler.
				ApplicationLog.WriteInfo(exp);

				MessageBox.Show(exp.Message, Util.APPLICANION_NAME + " Error");
			}
		}

		private void mnuMigrate_Click(object sender, System.EventArgs e)
		{
			// Same gate as the toolbar's migrate button: no comparison yet means no wizard.
			if (!m_DBCompareOnce) return;

			// The wizard is given tvDbFull rather than tvDb, together with the shared comparison
			// object and the active profile.
			frmDBMigrate2 frmDbMigration2 = new PelriLix.frmDBMigrate2(m_DBDiff, tvDbFull, m_Profile);

			// These two callbacks let the wizard save the active profile and load one back through
			// this form while it stays modal.
			frmDbMigration2.archiveTheActiveProfile = new frmDBMigrate2.ArchiveTheActiveProfile(ArchiveTheActiveProfile);
			frmDbMigration2.loadActiveProfileFromArchive = new frmDBMigrate2.LoadActiveProfileFromArchive(LoadActiveProfileFromArchive);
			frmDbMigration2.ShowDialog(this);
		}

		private void mnuOptions_Click(object sender, System.EventArgs e)
		{
			// The options dialog is modal and its result is not read here.
			new PelriLix.frmOption().ShowDialog(this);
		}

		#endregion
		#region TreeView Select After

		/// <summary>
		/// 设定数据库属性进行比较
		/// </summary>
		private void SetDBProperty()
		{
			// The list is emptied and its colour reset first, so rows and highlighting from an
			// earlier selection do not remain.
			lvDBProperty.Items.Clear();
			lvDBProperty.ForeColor = Color.Black;
			lvDBProperty.BringToFront();
			DBDSTableDetail baseDetail = m_DBDiff.Base.ServerDetail;
			DBDSTableDetail comparedDetail = m_DBDiff.Compared.ServerDetail;
			// Both calls receive the ServerDetail objects taken above, and the property values are
			// read back from those same objects afterwards. Base and Compared are queried with
			// their own server, database, credentials, authentication mode and version.
			SQLDataManager.SPRetrieveDBPrpopertiesDetails(
				m_DBDiff.Base.ServerName,
				m_DBDiff.Base.DBName,
				m_DBDiff.Base.UserName,
				m_DBDiff.Base.Password,
				m_DBDiff.Base.IsNTAuthentication,
				m_DBDiff.Base.DBVersion,
				baseDetail);
			SQLDataManager.SPRetrieveDBPrpopertiesDetails(
				m_DBDiff.Compared.ServerName,
				m_DBDiff.Compared.DBName,
				m_DBDiff.Compared.UserName,
				m_DBDiff.Compared.Password,
				m_DBDiff.Compared.IsNTAuthentication,
				m_DBDiff.Compared.DBVersion,
				comparedDetail);

			// Every property below reads only row 0 and falls back to an empty string when the
			// table has no rows or the column is null. Boolean columns become "0" or "1" through
			// Convert.ToInt32, so the comparison works on text.
			ListViewItem lvItem;
			//  Collation
			string strBasePart =
				baseDetail.DataBaseProperties.Count > 0 && baseDetail.DataBaseProperties[0] != null
					&& !baseDetail.DataBaseProperties[0].IsCollationNull() ?
					baseDetail.DataBaseProperties[0].Collation : string.Empty;
			string strComparedPart =
				comparedDetail.DataBaseProperties.Count > 0 && comparedDetail.DataBaseProperties[0] != null
					&& !comparedDetail.DataBaseProperties[0].IsCollationNull() ?
					comparedDetail.DataBaseProperties[0].Collation : string.Empty;
			// Collation is added inline as raw text with image index 0; a difference changes only
			// the text colour, not the background that the helper methods also set.
			lvItem = this.lvDBProperty.Items.Add("Collation", 0);
			lvItem.SubItems.Add(strBasePart);
			lvItem.SubItems.Add(strComparedPart);
			if (strBasePart != strComparedPart)
			{
				lvItem.ForeColor = Util.DIFF_COLOR;
			}
			// Ansi null default
			strBasePart =
				baseDetail.DataBaseProperties.Count > 0 && baseDetail.DataBaseProperties[0] != null
					&& !baseDetail.DataBaseProperties[0].IsIsAnsiNullDefaultNull() ?
					Convert.ToInt32(baseDetail.DataBaseProperties[0].IsAnsiNullDefault).ToString() : string.Empty;
			strComparedPart =
				comparedDetail.DataBaseProperties.Count > 0 && comparedDetail.DataBaseProperties[0] != null
					&& !comparedDetail.DataBaseProperties[0].IsIsAnsiNullDefaultNull() ?
					Convert.ToInt32(comparedDetail.DataBaseProperties[0].IsAnsiNullDefault).ToString() : string.Empty;
			// The second argument is the item's image index, passed unchanged to
			// ListView.Items.Add.
			AddDBPropertyItem("Ansi null default", 1, strBasePart, strComparedPart);

			// Ansi nulls
			strBasePart =
				baseDetail.DataBaseProperties.Count > 0 && baseDetail.DataBaseProperties[0] != null
					&& !baseDetail.DataBaseProperties[0].IsIsAnsiNullsEnabledNull() ?
					Convert.ToInt32(baseDetail.DataBaseProperties[0].IsAnsiNullsEnabled).ToString() : string.Empty;
			strComparedPart =
				comparedDetail.DataBaseProperties.Count > 0 && comparedDetail.DataBaseProperties[0] != null
					&& !comparedDetail.DataBaseProperties[0].IsIsAnsiNullsEnabledNull() ?
					Convert.ToInt32(comparedDetail.DataBaseProperties[0].IsAnsiNullsEnabled).ToString() : string.Empty;
			AddDBPropertyItem("Ansi nulls", 2, strBasePart, strComparedPart);

			// Ansi padding
			strBasePart =
				baseDetail.DataBaseProperties.Count > 0 && baseDetail.DataBaseProperties[0] != null
					&& !baseDetail.DataBaseProperties[0].IsIsAnsiPaddingEnabledNull() ?
					Convert.ToInt32(baseDetail.DataBaseProperties[0].IsAnsiPaddingEnabled).ToString() : string.Empty;
			strComparedPart =
				comparedDetail.DataBaseProperties.Count > 0 && comparedDetail.DataBaseProperties[0] != null
					&& !comparedDetail.DataBaseProperties[0].IsIsAnsiPaddingEnabledNull() ?
					Convert.ToInt32(comparedDetail.DataBaseProperties[0].IsAnsiPaddingEnabled).ToString() : string.Empty;
			AddDBPropertyItem("Ansi padding", 3, strBasePart, strComparedPart);

			// Ansi warnings
			strBasePart =
				baseDetail.DataBaseProperties.Count > 0 && baseDetail.DataBaseProperties[0] != null
					&& !baseDetail.DataBaseProperties[0].IsIsAnsiWarningsEnabledNull() ?
					Convert.ToInt32(baseDetail.DataBaseProperties[0].IsAnsiWarningsEnabled).ToString() : string.Empty;
			strComparedPart =
				comparedDetail.DataBaseProperties.Count > 0 && comparedDetail.DataBaseProperties[0] != null
					&& !comparedDetail.DataBaseProperties[0].IsIsAnsiWarningsEnabledNull() ?
					Convert.ToInt32(comparedDetail.DataBaseProperties[0].IsAnsiWarningsEnabled).ToString() : string.Empty;
			AddDBPropertyItem("Ansi warnings", 4, strBasePart, strComparedPart);

			// Arithmetic abort
			strBasePart =
				baseDetail.DataBaseProperties.Count > 0 && baseDetail.DataBaseProperties[0] != null
					&& !baseDetail.DataBaseProperties[0].IsIsArithmeticAbortEnabledNull() ?
					Convert.ToInt32(baseDetail.DataBaseProperties[0].IsArithmeticAbortEnabled).ToString() : string.Empty;
			strComparedPart =
				comparedDetail.DataBaseProperties.Count > 0 && comparedDetail.DataBaseProperties[0] != null
					&& !comparedDetail.DataBaseProperties[0].IsIsArithmeticAbortEnabledNull() ?
					Convert.ToInt32(comparedDetail.DataBaseProperties[0].IsArithmeticAbortEnabled).ToString() : string.Empty;
			AddDBPropertyItem("Arithmetic abort", 5, strBasePart, strComparedPart);

			// Auto close
			strBasePart =
				baseDetail.DataBaseProperties.Count > 0 && baseDetail.DataBaseProperties[0] != null
					&& !baseDetail.DataBaseProperties[0].IsIsAutoCloseNull() ?
					Convert.ToInt32(baseDetail.DataBaseProperties[0].IsAutoClose).ToString() : string.Empty;
			strComparedPart =
				comparedDetail.DataBaseProperties.Count > 0 && comparedDetail.DataBaseProperties[0] != null
					&& !comparedDetail.DataBaseProperties[0].IsIsAutoCloseNull() ?
					Convert.ToInt32(comparedDetail.DataBaseProperties[0].IsAutoClose).ToString() : string.Empty;
			AddDBPropertyItem("Auto close", 6, strBasePart, strComparedPart);

			// Auto create statistics
			strBasePart =
				baseDetail.DataBaseProperties.Count > 0 && baseDetail.DataBaseProperties[0] != null
					&& !baseDetail.DataBaseProperties[0].IsIsAutoCreateStatisticsNull() ?
					Convert.ToInt32(baseDetail.DataBaseProperties[0].IsAutoCreateStatistics).ToString() : string.Empty;
			strComparedPart =
				comparedDetail.DataBaseProperties.Count > 0 && comparedDetail.DataBaseProperties[0] != null
					&& !comparedDetail.DataBaseProperties[0].IsIsAutoCreateStatisticsNull() ?
					Convert.ToInt32(comparedDetail.DataBaseProperties[0].IsAutoCreateStatistics).ToString() : string.Empty;
			AddDBPropertyItem("Auto create statistics", 7, strBasePart, strComparedPart);

			// Auto shrink
			strBasePart =
				baseDetail.DataBaseProperties.Count > 0 && baseDetail.DataBaseProperties[0] != null
					&& !baseDetail.DataBaseProperties[0].IsIsAutoShrinkNull() ?
					Convert.ToInt32(baseDetail.DataBaseProperties[0].IsAutoShrink).ToString() : string.Empty;
			strComparedPart =
				comparedDetail.DataBaseProperties.Count > 0 && comparedDetail.DataBaseProperties[0] != null
					&& !comparedDetail.DataBaseProperties[0].IsIsAutoShrinkNull() ?
					Convert.ToInt32(comparedDetail.DataBaseProperties[0].IsAutoShrink).ToString() : string.Empty;
			AddDBPropertyItem("Auto shrink", 8, strBasePart, strComparedPart);

			// Auto update statistics
			strBasePart =
				baseDetail.DataBaseProperties.Count > 0 && baseDetail.DataBaseProperties[0] != null
					&& !baseDetail.DataBaseProperties[0].IsIsAutoUpdateStatisticsNull() ?
					Convert.ToInt32(baseDetail.DataBaseProperties[0].IsAutoUpdateStatistics).ToString() : string.Empty;
			strComparedPart =
				comparedDetail.DataBaseProperties.Count > 0 && comparedDetail.DataBaseProperties[0] != null
					&& !comparedDetail.DataBaseProperties[0].IsIsAutoUpdateStatisticsNull() ?
					Convert.ToInt32(comparedDetail.DataBaseProperties[0].IsAutoUpdateStatistics).ToString() : string.Empty;
			AddDBPropertyItem("Auto update statistics", 9, strBasePart, strComparedPart);

			// Close cursors on commit
			strBasePart =
				baseDetail.DataBaseProperties.Count > 0 && baseDetail.DataBaseProperties[0] != null
					&& !baseDetail.DataBaseProperties[0].IsIsCloseCursorsOnCommitEnabledNull() ?
					Convert.ToInt32(baseDetail.DataBaseProperties[0].IsCloseCursorsOnCommitEnabled).ToString() : string.Empty;
			strComparedPart =
				comparedDetail.DataBaseProperties.Count > 0 && comparedDetail.DataBaseProperties[0] != null
					&& !comparedDetail.DataBaseProperties[0].IsIsCloseCursorsOnCommitEnabledNull() ?
					Convert.ToInt32(comparedDetail.DataBaseProperties[0].IsCloseCursorsOnCommitEnabled).ToString() : string.Empty;
			AddDBPropertyItem("Close cursors on commit", 10, strBasePart, strComparedPart);

			// Local cursors default
			strBasePart =
				baseDetail.DataBaseProperties.Count > 0 && baseDetail.DataBaseProperties[0] != null
					&& !baseDetail.DataBaseProperties[0].IsIsLocalCursorsDefaultNull() ?
					Convert.ToInt32(baseDetail.DataBaseProperties[0].IsLocalCursorsDefault).ToString() : string.Empty;
			strComparedPart =
				comparedDetail.DataBaseProperties.Count > 0 && comparedDetail.DataBaseProperties[0] != null
					&& !comparedDetail.DataBaseProperties[0].IsIsLocalCursorsDefaultNull() ?
					Convert.ToInt32(comparedDetail.DataBaseProperties[0].IsLocalCursorsDefault).ToString() : string.Empty;
			// The image index jumps from 10 to 13 here; each number is passed through unchanged.
			AddDBPropertyItem("Local cursors default", 13, strBasePart, strComparedPart);

			// Null concatenated
			strBasePart =
				baseDetail.DataBaseProperties.Count > 0 && baseDetail.DataBaseProperties[0] != null
					&& !baseDetail.DataBaseProperties[0].IsIsNullConcatNull() ?
					Convert.ToInt32(baseDetail.DataBaseProperties[0].IsNullConcat).ToString() : string.Empty;
			strComparedPart =
				comparedDetail.DataBaseProperties.Count > 0 && comparedDetail.DataBaseProperties[0] != null
					&& !comparedDetail.DataBaseProperties[0].IsIsNullConcatNull() ?
					Convert.ToInt32(comparedDetail.DataBaseProperties[0].IsNullConcat).ToString() : string.Empty;
			AddDBPropertyItem("Null concatenated", 14, strBasePart, strComparedPart);

			// Numeric round abort
			strBasePart =
				baseDetail.DataBaseProperties.Count > 0 && baseDetail.DataBaseProperties[0] != null
					&& !baseDetail.DataBaseProperties[0].IsIsNumericRoundAbortEnabledNull() ?
					Convert.ToInt32(baseDetail.DataBaseProperties[0].IsNumericRoundAbortEnabled).ToString() : string.Empty;
			strComparedPart =
				comparedDetail.DataBaseProperties.Count > 0 && comparedDetail.DataBaseProperties[0] != null
					&& !comparedDetail.DataBaseProperties[0].IsIsNumericRoundAbortEnabledNull() ?
					Convert.ToInt32(comparedDetail.DataBaseProperties[0].IsNumericRoundAbortEnabled).ToString() : string.Empty;
			AddDBPropertyItem("Numeric round abort", 15, strBasePart, strComparedPart);

			// Use quoted identifiers
			strBasePart =
				baseDetail.DataBaseProperties.Count > 0 && baseDetail.DataBaseProperties[0] != null
					&& !baseDetail.DataBaseProperties[0].IsIsQuotedIdentifiersEnabledNull() ?
					Convert.ToInt32(baseDetail.DataBaseProperties[0].IsQuotedIdentifiersEnabled).ToString() : string.Empty;
			strComparedPart =
				comparedDetail.DataBaseProperties.Count > 0 && comparedDetail.DataBaseProperties[0] != null
					&& !comparedDetail.DataBaseProperties[0].IsIsQuotedIdentifiersEnabledNull() ?
					Convert.ToInt32(comparedDetail.DataBaseProperties[0].IsQuotedIdentifiersEnabled).ToString() : string.Empty;
			AddDBPropertyItem("Use quoted identifiers", 16, strBasePart, strComparedPart);

			// Recursive triggers
			strBasePart =
				baseDetail.DataBaseProperties.Count > 0 && baseDetail.DataBaseProperties[0] != null
					&& !baseDetail.DataBaseProperties[0].IsIsRecursiveTriggersEnabledNull() ?
					Convert.ToInt32(baseDetail.DataBaseProperties[0].IsRecursiveTriggersEnabled).ToString() : string.Empty;
			strComparedPart =
				comparedDetail.DataBaseProperties.Count > 0 && comparedDetail.DataBaseProperties[0] != null
					&& !comparedDetail.DataBaseProperties[0].IsIsRecursiveTriggersEnabledNull() ?
					Convert.ToInt32(comparedDetail.DataBaseProperties[0].IsRecursiveTriggersEnabled).ToString() : string.Empty;
			AddDBPropertyItem("Recursive triggers", 17, strBasePart, strComparedPart);

			// Torn page detection
			strBasePart =
				baseDetail.DataBaseProperties.Count > 0 && baseDetail.DataBaseProperties[0] != null
					&& !baseDetail.DataBaseProperties[0].IsIsTornPageDetectionEnabledNull() ?
					Convert.ToInt32(baseDetail.DataBaseProperties[0].IsTornPageDetectionEnabled).ToString() : string.Empty;
			strComparedPart =
				comparedDetail.DataBaseProperties.Count > 0 && comparedDetail.DataBaseProperties[0] != null
					&& !comparedDetail.DataBaseProperties[0].IsIsTornPageDetectionEnabledNull() ?
					Convert.ToInt32(comparedDetail.DataBaseProperties[0].IsTornPageDetectionEnabled).ToString() : string.Empty;
			AddDBPropertyItem("Torn page detection", 18, strBasePart, strComparedPart);

			// Recovery
			strBasePart =
				baseDetail.DataBaseProperties.Count > 0 && baseDetail.DataBaseProperties[0] != null
					&& !baseDetail.DataBaseProperties[0].IsRecoveryNull() ?
					baseDetail.DataBaseProperties[0].Recovery : string.Empty;
			strComparedPart =
				comparedDetail.DataBaseProperties.Count > 0 && comparedDetail.DataBaseProperties[0] != null
					&& !comparedDetail.DataBaseProperties[0].IsRecoveryNull() ?
					comparedDetail.DataBaseProperties[0].Recovery : string.Empty;
			// Recovery is text, so it goes through AddDBPropertyItemVal and is shown as is instead
			// of being turned into True or False.
			AddDBPropertyItemVal("Recovery", 19, strBasePart, strComparedPart);

			// Version
			strBasePart =
				baseDetail.DataBaseProperties.Count > 0 && baseDetail.DataBaseProperties[0] != null
					&& !baseDetail.DataBaseProperties[0].IsVersionNull() ?
					Convert.ToInt32(baseDetail.DataBaseProperties[0].Version).ToString() : string.Empty;
			strComparedPart =
				comparedDetail.DataBaseProperties.Count > 0 && comparedDetail.DataBaseProperties[0] != null
					&& !comparedDetail.DataBaseProperties[0].IsVersionNull() ?
					Convert.ToInt32(comparedDetail.DataBaseProperties[0].Version).ToString() : string.Empty;
			AddDBPropertyItemVal("Version", 20, strBasePart, strComparedPart);
		}

		/// <summary>
		/// Adds one boolean property row. The values are compared as the raw "0", "1" or empty
		/// strings, not as the displayed text, so base "" and compared "0" are highlighted as
		/// different even though both display "False".
		/// </summary>
		private void AddDBPropertyItem(string inStrTitle, int inIntNum, string inStrBasePart, string inStrComparedPart)
		{
			ListViewItem lvItem = lvDBProperty.Items.Add(inStrTitle, inIntNum);
			lvItem.SubItems.Add(getLogicalValue(inStrBasePart));
			lvItem.SubItems.Add(getLogicalValue(inStrComparedPart));
			if (inStrBasePart != inStrComparedPart)
			{
				lvItem.ForeColor = Util.DIFF_COLOR;
				lvItem.BackColor = Color.Beige;
			}
		}

		/// <summary>
		/// Same as AddDBPropertyItem but shows the values as they are, for properties that are not
		/// booleans.
		/// </summary>
		private void AddDBPropertyItemVal(string inStrTitle, int inIntNum, string inStrBasePart, string inStrComparedPart)
		{
			ListViewItem lvItem = lvDBProperty.Items.Add(inStrTitle, inIntNum);
			lvItem.SubItems.Add(inStrBasePart);
			lvItem.SubItems.Add(inStrComparedPart);
			if (inStrBasePart != inStrComparedPart)
			{
				lvItem.ForeColor = Util.DIFF_COLOR;
				lvItem.BackColor = Color.Beige;
			}
		}

		/// <summary>
		/// Only the exact string "1" maps to "True"; "0", an empty string or anything else all map
		/// to "False".
		/// </summary>
		private string getLogicalValue(string strValue)
		{
			string retValue = strValue == "1" ? "True" : "False";
			return retValue;
		}

		/// <summary>
		/// 当树形图节点发生选择改变时进行的操作，用于显示相应数据库对象的脚本，以及比较两个脚本的二者差异
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tvDb_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			// Nodes with no Tag carry nothing to display and are ignored.
			if (e.Node.Tag == null) return;

			// The ignore and one-side checkboxes are set from the shared Util flags on every
			// selection, so they match the current settings before any detail view is filled.
			chkNl.Checked = Util.m_BIsIgnoreEmptyLine;
			chkWs.Checked = Util.m_BIsIgnoreWhiteSpace;
			chIc.Checked = Util.m_BIsIgnoreCase;
			chkComment.Checked = Util.m_BIsIgnoreComment;
			chkOneSide.Checked = Util.m_BIsOneSideScript;

			// The node whose Tag is the whole comparison dataset shows the database option
			// comparison.
			if (e.Node.Tag is DBDSInitAllObjects)
			{
				SetDBProperty();

			}
			else if (e.Node.Tag.GetType() == typeof(CompareType))
			{
				switch ((CompareType)e.Node.Tag)
				{
					// The "All ..." category nodes show the object list, filled from the node's
					// text and its child nodes.
					case CompareType.All_Tables:
					case CompareType.All_Index:
					case CompareType.All_Foreign_Key:
					case CompareType.All_Trigger:
					case CompareType.All_SP:
					case CompareType.All_Function:
					case CompareType.All_Views:
					case CompareType.All_Check:
						((System.Windows.Forms.Control)lvAllObjects).BringToFront();
						getAllObjects(e.Node.Text, e.Node.Nodes);
						break;
					// Nodes for single object types show nothing; CompareType values not listed
					// here fall through the switch the same way.
					case CompareType.Table:
					case CompareType.Foreign_Key:
					case CompareType.Trigger:
					case CompareType.SP:
					case CompareType.Function:
					case CompareType.View:
						break;
				}
			}

			// Object nodes carry typed dataset rows. The tests below are separate ifs rather than
			// else-ifs, so every test whose type matches the Tag runs.
			if (e.Node.Tag is DataRow)
			{
				
				if (e.Node.Tag is DBDSInitAllObjects.ITablesRow)
				{
					((System.Windows.Forms.Control)pnlTable).BringToFront();
					DBDSInitAllObjects.ITablesRow rowTable = (DBDSInitAllObjects.ITablesRow)e.Node.Tag;
					// Tables pass the node text as the name, along with the row's comparison
					// status and its archive flag.
					getTableData((CompareStatus)rowTable.Status, e.Node.Text, rowTable.isDataArchive);
				}

				if (e.Node.Tag is DBDSInitAllObjects.IIndexConstraintRow)
				{
					((System.Windows.Forms.Control)pnlCheck).BringToFront();
					DBDSInitAllObjects.IIndexConstraintRow rowIndex = (DBDSInitAllObjects.IIndexConstraintRow)e.Node.Tag;

					// Unlike the other branches, index rows pass the table and index names taken
					// from the row itself instead of the node text.
					getIndexData((CompareStatus)rowIndex.Status, rowIndex.TableName, rowIndex.IndexConstraintName);
				}

				if (e.Node.Tag is DBDSInitAllObjects.IUniqueConstraintRow)
				{
					((System.Windows.Forms.Control)pnlCheck).BringToFront();
					DBDSInitAllObjects.IUniqueConstraintRow rowUnique = (DBDSInitAllObjects.IUniqueConstraintRow)e.Node.Tag;

					// Unique constraints also pass the row's unique type on each side, so that the
					// two sides can be compared as well.
					getUniqueData((CompareStatus)rowUnique.Status, e.Node.Text, rowUnique.UniqueTypeBase, rowUnique.UniqueTypeCompare);
				}

				if (e.Node.Tag is DBDSInitAllObjects.IPrimeryKeyConstraintRow)
				{
					((System.Windows.Forms.Control)pnlCheck).BringToFront();
					DBDSInitAllObjects.IPrimeryKeyConstraintRow rowPrimaryConstrait = (DBDSInitAllObjects.IPrimeryKeyConstraintRow)e.Node.Tag;

					// Primary key, check and foreign key nodes all share pnlCheck and are looked
					// up by the node text with the row's status cast to CompareStatus.
					getPrimeryKeyData((CompareStatus)rowPrimaryConstrait.Status, e.Node.Text);
				}

				if (e.Node.Tag is DBDSInitAllObjects.ICheckConstraintRow)
				{
					((System.Windows.Forms.Control)pnlCheck).BringToFront();
					DBDSInitAllObjects.ICheckConstraintRow rowCheck = (DBDSInitAllObjects.ICheckConstraintRow)e.Node.Tag;

					getCheckData((CompareStatus)rowCheck.Status, e.Node.Text);
				}

				if (e.Node.Tag is DBDSInitAllObjects.IForeignKeyConstraintRow)
				{
					((System.Windows.Forms.Control)pnlCheck).BringToFront();
					DBDSInitAllObjects.IForeignKeyConstraintRow rowForeignKeyConstraint = (DBDSInitAllObjects.IForeignKeyConstraintRow)e.Node.Tag;

					getForeignKeyData((CompareStatus)rowForeignKeyConstraint.Status, e.Node.Text);
				}

				if (e.Node.Tag is DBDSInitAllObjects.ITriggerConstraintRow)
				{
					((System.Windows.Forms.Control)pnlSource).BringToFront();
					DBDSInitAllObjects.ITriggerConstraintRow rowTriggerConstraint = (DBDSInitAllObjects.ITriggerConstraintRow)e.Node.Tag;

					// Triggers, procedures and functions share pnlSource, the script view.
					getTriggerData((CompareStatus)rowTriggerConstraint.Status, e.Node.Text);
				}

				if (e.Node.Tag is DBDSInitAllObjects.IProcedureRow)
				{
					((System.Windows.Forms.Control)pnlSource).BringToFront();
					DBDSInitAllObjects.IProcedureRow rowProcedure = (DBDSInitAllObjects.IProcedureRow)e.Node.Tag;

					getProcedureData((CompareStatus)rowProcedure.Status, e.Node.Text);
				}

				if (e.Node.Tag is DBDSInitAllObjects.IFunctionRow)
				{
					((System.Windows.Forms.Control)pnlSource).BringToFront();
					DBDSInitAllObjects.IFunctionRow rowFunction = (DBDSInitAllObjects.IFunctionRow)e.Node.Tag;

					getFunctionData((CompareStatus)rowFunction.Status, e.Node.Text);
				}
				if (e.Node.Tag is DBDSInitAllObjects.IViewRow)
				{
					((System.Windows.Forms.Control)pnlView).BringToFront();
					DBDSInitAllObjects.IViewRow rowView = (DBDSInitAllObjects.IViewRow)e.Node.Tag;

					// Views have their own panel, pnlView.
					getViewData((CompareStatus)rowView.Status, e.Node.Text);
				}
			}
		}

		/// <summary>
		/// Shows three fields of a constraint, the table name, column name and expression text,
		/// from the first row of the source table; any further rows are ignored.
		/// </summary>
		private void fillCheckData(DataTable in_Source, DataTable in_Diff, CompareResultType in_CompareResultType)
		{
			lvCheckData.Items.Clear();

			// With no source rows the list is left empty.
			if (in_Source.Rows.Count == 0)
				return;
			// The comparison row is passed only when the result is Different; in every other case
			// the second row is null. When it is Different, in_Diff must contain a row, because
			// Rows[0] is read without checking the count.
			fillConstraintRow("Table Name", "Table_Name", in_Source.Rows[0],
				in_CompareResultType == CompareResultType.Different ? in_Diff.Rows[0] : null, in_CompareResultType);
			fillConstraintRow("Column Name", "Column_Name", in_Source.Rows[0],
				in_CompareResultType == CompareResultType.Different ? in_Diff.Rows[0] : null, in_CompareResultType);
			fillConstraintRow("Constraint Expression", "Text", in_Source.Rows[0],
				in_CompareResultType == CompareResultType.Different ? in_Diff.Rows[0] : null, in_CompareResultType);
		}
		#endregion
	}
}
