/*
 * Runs the database diff form's startup, tree filtering, reporting, data-comparison and ad-banner
 * behaviour. On load, a license return code of Ok leads either to a scripted macro built from
 * command-line switches or to an interactive connection; any other code disables the toolbar. Ads
 * depend on a call order: retrieveAds fills m_dtAdList and m_wsAdsService, the Start*Display
 * methods hand each location's rows to an AdsManager, and banner clicks log through the same
 * service. The report methods share m_dbReportHelper and m_iReportType, which ArchiveReport later
 * reads when the report-information dialog calls back.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Diagnostics;
using System.Data.SqlClient;
using System.IO;
using PelriLix.Storage;

using mshtml;

namespace PelriLix
{
	/// <summary>
	/// Summary description for dbDiff.
	/// </summary>
	public partial class frmDBDiff : System.Windows.Forms.Form, IActionExecutioner
	{
		// The arrows colors.
        public static Color BASE_COLOR			= Color.Blue;
        public static Color COMPARE_COLOR		= Color.Red;
        public static Color DIFF_COLOR			= Color.Green;
        public static Color CHILD_CHANGE_COLOR	= Color.Black;
        /// <summary>
        /// Neutral gray for unchanged items; like the other colors it is a public static field that
        /// any code can reassign at run time.
        /// </summary>
        public static Color UNCHANGE_COLOR		= Color.FromArgb(160,160,160);
        public static Color BLACK_COLOR			= Color.Black;

		#region Constants

		// This enumerator define type of the displaying status.
		enum ExecuteState
		{
			Pending,
			Executing,
			Canceled
		};		// 	enum ExecuteState

		/// <summary>
		/// Stage values passed to StartWaitProcess; the tree filter button, for example, passes
		/// Refresh.
		/// </summary>
		enum ProcValue
		{
			Connect,
			Linl,
			CompBeforeBuildTree,
			Compare,
			CompAfterBuildTree,
			Refresh,
			CompareTable,
			Migrate
		}		// 	enum ProcValue

		//Manages the state of the diff form.
		enum DiffState
		{
			None = 0,
			Disable_All = 1,
			Enable_All = 2,
			Not_Login = 3,							// Login to both compared and base server was not made yet.
			Login = 4,								// Login to both compared and base server was made.
			Disable_CompareData = 5,
			Enable_CompareData = 6,
            Disable_RaportData = 7,
            Enable_RaportData = 8
		}

		enum CompareSelectionMode
		{
			None = 0,
			Normal = 1,
			AllObjects = 2
		}

		/// <summary>
		/// Passed through ExecuteProcessDelegate to select whether a background run builds the
		/// tree, compares or migrates.
		/// </summary>
		enum ExecuteParam
		{
			BuildTree = 0,
			Compare,
			Migrate
		}

        /// <summary>
        /// The numeric values double as the location ids sent to AdsManager and as the Location
        /// value in the DataTable filter, so 1 selects top-banner rows and 2 selects bottom-banner
        /// rows.
        /// </summary>
        enum AdLocation
        {
            UP = 1,
            BUTTOM = 2
        }

		#endregion		// Constants enumerator

		#region Delegates

		private delegate void ExecuteCompareDataDelegate(string inStrTableName, string inStrDisplayedBaseFields,
			string inStrDisplayedComparedFields, string inStrBaseIndex, string inStrComparedIndex,
			string inStrDifferenceFields, string inStrBaseDataFilter, string inStrComparedDataFilter);

		private delegate void ExecuteProcessDelegate(ExecuteParam exParam);

		/// <summary>
		/// The invoked method sets the out flag bCancel, through which it reports a cancel request
		/// back to the caller.
		/// </summary>
		private delegate void ShowProgressDelegate(string strDisplayText, int iTotalDigits,
			int iDigitsSoFar, out bool bCancel);

		private delegate void UIUpdateThreadDelegate();

		private delegate void UIUpdateThreadWParamDelegate(int iProgVal);

		#endregion		// Delegates

		#region Attributes

        #endregion		// Attributes

		#region Events
        /// <summary>
        /// Lays out the script list for either a two-pane view (when colRowDataRight is present) or
        /// a one-pane view, keeping 26 pixels per line-number column. With a 600-pixel list, two
        /// panes give each data column 600/2 - 52 = 248 pixels; one pane gives 600 - 52 = 548.
        /// </summary>
        private void ResizeScriptListView()
        {
            if (lvSource.Columns.Contains(colRowDataRight))
            {
                colRowData.Text = "Base";
                int iWidth = lvSource.Width / 2 - 26 * 2;
                colRowNum1.Width = 25;
                colRowNum2.Width = 25;
                colRowData.Width = iWidth;
                colRowDataRight.Width = iWidth;
            }
            else
            {
                colRowData.Text = "Data";
                colRowData.Width = lvSource.Width - 26 * 2;
                colRowNum1.Width = 25;
                colRowNum2.Width = 25;
            }
        }

		#region User Events.
			/// <summary>
			/// Rebuilds both trees from the current checkboxes: tvDb shows only the statuses picked
			/// by the five filters, while tvDbFull is rebuilt with every status enabled. The wait
			/// box is started first and stopped in finally, so it closes even when building throws.
			/// </summary>
			private void btnApplyTreeFilter_Click(object sender, System.EventArgs e)
			{
                StartWaitProcess(ProcValue.Refresh);
                //***********************************************************************************************
                //In order for the kabalabala to work, we must force it into do its job. We do it by artificially
                //handle the windows forms events (which causes the wait box to display) by calling Thread.Sleep
                //and Application.DoEvents
				System.Threading.Thread.Sleep(50);
				Application.DoEvents();				// Force wait box to display.
	
				// The wait cursor is restored in finally, together with StopWaitProcess.
				this.Cursor = Cursors.WaitCursor;

                try
                {
                    // Both trees' source views are cleared before rebuilding so results from the
                    // previous filter do not mix with the new ones.
                    tvDb.Nodes.Clear();
                    lvAllObjects.Items.Clear();
                    Application.DoEvents();				// Force wait box to display.

                    CompareStatus eCompareFilter = Util.GetCompareStatus(chkNoneChanged.Checked,
                                                                         chkBaseChanged.Checked,
                                                                         chkCompareChanged.Checked,
                                                                         chkColumnChanged.Checked,
                                                                         chkChildChanged.Checked);
                    buildCompareResult(tvDb, eCompareFilter);

                    // The full tree always shows every status.
                    CompareStatus eAllRecordCompareFilter = Util.GetCompareStatus(true,
                                                                         true,
                                                                         true,
                                                                         true,
                                                                         true);
                    buildCompareResult(tvDbFull, eAllRecordCompareFilter);
                    Application.DoEvents();				// Force wait box to display.
                }
                catch (Exception e2)
                {
                    // Display the error.
                    ApplicationLog.WriteInfo(e2);
                    MessageBox.Show( e2.Message, Util.APPLICANION_NAME + " Error" );
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                    StopWaitProcess();
                }
			}

			/// <summary>
			/// All four caption and detail labels show the same tooltip text from GetDBFullText,
			/// because setCaption may cut the label itself to 20 or 40 characters.
			/// </summary>
			private void lblBaseCaption_MouseHover(object sender, System.EventArgs e)
			{
				m_toolTip.SetToolTip(lblBaseCaption, GetDBFullText());
			}

			private void lblBaseDetail_MouseHover(object sender, System.EventArgs e)
			{
				m_toolTip.SetToolTip(lblBaseDetail, GetDBFullText());
			}

			private void lblComparedCaption_MouseHover(object sender, System.EventArgs e)
			{
				m_toolTip.SetToolTip(lblComparedCaption, GetDBFullText());
			}

			private void lblCompareDetail_MouseHover(object sender, System.EventArgs e)
			{
				m_toolTip.SetToolTip(lblCompareDetail, GetDBFullText());
			}

			/// <summary>
			/// Forces the gradient panels and the filter button to repaint after the container
			/// changes size.
			/// </summary>
			private void panel3_Resize(object sender, System.EventArgs e)
			{
				panelGradient2.Refresh();
				panelGradient3.Refresh();
				btnApplyTreeFilter.Refresh();
			}
        #endregion		// User Events.

        #region External Events.
		/// <summary>
		/// Called by an AdsManager through its ChangeAd delegate to show an ad row. The top
		/// location hides the default picture and navigates the top browser; the bottom one also
		/// resizes its panel to ScreenCover percent of the combined heights. With heights 100 and
		/// 500 and ScreenCover 20, the panel becomes (100 + 500) * 20 / 100 = 120 pixels. Any other
		/// location value is ignored.
		/// </summary>
		private void updateAdBanner(int iLocation, PelriLix.AdsRetrieverWS.DSAds.AdsRow adRow)
		{
            // The null objects fill the browser Navigate call's optional ref arguments (flags,
            // target frame, post data, headers).
            object rl = null, vl = null, ts = null, ps = null;
			switch (iLocation)
			{
                case (int)(AdLocation.UP):
                    
                    picAdsDefault.Visible = false;
                    
                    // The row is kept in Tag so the click handlers can later read its NavigateUrl.
                    axWebBrowserAdsUp.Tag = adRow;
                    axWebBrowserAdsUp.Navigate(adRow.ImageUrl, ref rl, ref vl, ref ts, ref ps);
                    break;
				case (int)(AdLocation.BUTTOM):
                    axWebBrowserAdsButtom.Tag = adRow;
                    axWebBrowserAdsButtom.Navigate(adRow.ImageUrl, ref rl, ref vl, ref ts, ref ps);
                    pnlAdsButtom.Height = (pnlAdsButtom.Height + pnlAll.Height) * adRow.ScreenCover / 100;
					break;
				default:
					break;
			}
		}

        //Activates ad list from the license provider
        private void StartAdsUpDisplay()
        {
            picAdsDefault.Visible = true;
            m_adsUpManager = new AdsManager((int)AdLocation.UP);
            m_adsUpManager.changeAd = new AdsManager.ChangeAd(updateAdBanner);

            string filter = string.Format("Location = {0}", (int)AdLocation.UP);
            DataRow[] rows = m_dtAdList.Select(filter);
            m_adsUpManager.roleAdList(rows);
        }

        //Activates ad list from the license provider
        private void StartAdsButtomDisplay()
        {
            m_adsButtomManager = new AdsManager((int)AdLocation.BUTTOM);
            m_adsButtomManager.changeAd = new AdsManager.ChangeAd(updateAdBanner);

            string filter = string.Format("Location = {0}", (int)AdLocation.BUTTOM);
            DataRow[] rows = m_dtAdList.Select(filter);
            m_adsButtomManager.roleAdList(rows);
        }

        //Sets web service proxy object to get some data
        private void retrieveAds()
        {
            string strLicenceGUID = m_PelriLixLicense.Guid;

            m_wsAdsService = Util.CreateAdsWSConnection();
            m_dtAdList = m_wsAdsService.RetrieveAdList(strLicenceGUID).Ads;
            m_wsAdsService.LogUsageData(strLicenceGUID, m_PelriLixLicense.getLicenseUsageData());
        }
        		
		/// <summary>
		/// Lays out the child controls, then shows the form at once only when no command-line
		/// parameters were given.
		/// </summary>
		private void frmDBDiff_Load(object sender, System.EventArgs e)
		{
            panelGradient5.Refresh();
            LocateChildControls();
            this.Refresh();
            if (m_initParams.Length == 0)
            {
                this.Show();
            }
            // Setup and connection run only for a license return code of Ok; any other code
            // disables every toolbar button.
            if (m_PelriLixLicense.LicenseReturnCode == QuadeRo.enLicRet.Ok)
            {
                // Processes pending messages so the form paints before the possibly long connect
                // or macro run begins.
                Application.DoEvents();
                this._enDiffState = DiffState.Not_Login;
                UpdateToolBarButtons();
                SetAutoScenarioSettings();
                // Whether a macro runs depends on m_bAutoScenario; a null command (any action
                // other than archive) means nothing is executed and connect is not called either.
                if (m_bAutoScenario)
                {
                    MacroCommand oCommand = StartMacroCommand();
                    if (oCommand != null)
                    {
                        oCommand.Execute();
                    }
                }
                else
                {
                    connect();
                }                
            }
            else
            {
                _enDiffState = DiffState.Disable_All;
                UpdateToolBarButtons();
            }

		}

        /// <summary>
        /// Splits each init parameter into a six-character switch such as "-srv1:" and the value
        /// after it, then fills the base and compared connection settings. The "1" switches set
        /// both sides, so a later "2" switch overrides only the compared side; since parameters are
        /// handled in order, a "-srv1:" placed after "-srv2:" overwrites the compared server again.
        /// An argument shorter than six characters makes Substring throw, and unknown switches are
        /// ignored.
        /// </summary>
        private void SetAutoScenarioSettings()
        {
            string strParam = string.Empty;
            string strValue = string.Empty;
            int iLength = m_initParams.Length;
            for (int i = 0; i < iLength; i++)
            {
                strParam = m_initParams[i].Substring(0,6);
                strValue = m_initParams[i].Substring(6, m_initParams[i].Length - 6);
                switch (strParam)
                {   

                    case "-srv1:":
                        m_DBDiff.Base.ServerName = strValue;
                        m_DBDiff.Compared.ServerName = strValue;
                        break;
                    case "-srv2:":
                        m_DBDiff.Compared.ServerName = strValue;
                        break;
                    case "-dbs1:":
                        m_DBDiff.Base.DBName = strValue;
                        // Until a "-dbs2:" parameter is handled, the compared side is set to the
                        // master database.
                        m_DBDiff.Compared.DBName = "master";
                        break;
                    case "-dbs2:":
                        m_DBDiff.Compared.DBName = strValue;
                        break;
                    case "-usr1:":
                        m_DBDiff.Base.UserName = strValue;
                        m_DBDiff.Compared.UserName = strValue;
                        break;
                    case "-ath1:":
                        // Only the exact value "t" turns on Windows authentication; anything else,
                        // including "T", turns it off.
                        m_DBDiff.Base.IsNTAuthentication = strValue == "t" ? true : false;
                        m_DBDiff.Compared.IsNTAuthentication = strValue == "t" ? true : false;
                        break;
                    case "-usr2:":
                        m_DBDiff.Compared.UserName = strValue;
                        break;
                    case "-pwd1:":
                        m_DBDiff.Base.Password = strValue;
                        m_DBDiff.Compared.Password = strValue;
                        break;
                    case "-pwd2:":
                        m_DBDiff.Compared.Password = strValue;
                        break;
                    case "-ath2:":
                        m_DBDiff.Compared.IsNTAuthentication = strValue == "t" ? true : false;
                        break;
                    case "-actn:":
                        m_MacroAction = strValue;
                        break;
                    default:
                        break;
                }
            }

        }

        /// <summary>
        /// Maps m_MacroAction to a command object; only "archive" produces one, and "compare",
        /// "migrate" and unknown actions all return null.
        /// </summary>
        private MacroCommand StartMacroCommand()
        {
            MacroCommand oCommand = null;
            switch (m_MacroAction)
            {
                case "archive":
                    oCommand = new ArchiveCommand(this);
                    break;
                case "compare":
                    break;
                case "migrate":
                    break;
                default:
                    break;    
            }

            return oCommand;
        }


		/// <summary>
		/// When the license changes, the display is cleared and the feature flags are reloaded
		/// before the toolbar is refreshed, so buttons reflect the new rights.
		/// </summary>
		private void OnChangeLicenseStatusUI(object sender, System.EventArgs e)
		{
			ClearAllArea();
            m_iFeatures = m_PelriLixLicense.Features;
            UpdateToolBarButtons();
		}

		private void btnReport_Click(object sender, System.EventArgs e)
		{

		}

		private void btnReportData_Click(object sender, System.EventArgs e)
		{
			SetReportDataContent(Util.REPORT_DATA_CONTENT);
		}

		/// <summary>
		/// Builds a fresh DBReportHelper over the current diff, fills its data tables and shows the
		/// data report. Failures are only logged, and the cursor is reset afterwards in both cases.
		/// </summary>
		public void SetReportDataContent(string in_strReportData)
		{
			this.Cursor=Cursors.WaitCursor;
			try
			{
				m_dbReportHelper	= new DBReportHelper(m_DBDiff);
				m_dbReportHelper.SetReportDataTables();
                m_dbReportHelper.displayDataReport();
            }
			catch (Exception e)
			{
				ApplicationLog.WriteInfo(e);
			}
			this.Cursor=Cursors.Default;
		}

		/// <summary>
		/// After displaying the schema report, the AfterSelect handler is called with the current
		/// node so the report data tab reloads to match the selection.
		/// </summary>
		private void SetReportContent(string in_strReportDatabase)
		{
			this.Cursor = Cursors.WaitCursor;
			try
			{
				m_dbReportHelper = new DBReportHelper(m_DBDiff);
				m_dbReportHelper.BuildReport(in_strReportDatabase);
				m_dbReportHelper.displayReport();

                // Refresh the list in the report data tab after displaying the report.
                tvDb_AfterSelect(this, new TreeViewEventArgs(tvDb.SelectedNode));
            }
			catch (Exception e)
			{
				ApplicationLog.WriteInfo(e);
			}
			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Called back by the report-information dialog; it archives through the m_dbReportHelper
		/// and m_iReportType left by the report that opened the dialog, and does nothing when
		/// saving was not chosen.
		/// </summary>
		private void ArchiveReport(bool in_bSaveReport, bool in_bAsPrivate)
		{
			this.Cursor = Cursors.WaitCursor;
			try
			{
				if (in_bSaveReport == true)
				{
					m_dbReportHelper.archiveReport(in_bAsPrivate, m_iReportType);
				}
			}
			catch (Exception e)
			{
                ApplicationLog.WriteInfo(e);
			}
			this.Cursor = Cursors.Default;
		}
		
		/// <summary>
		/// When the Features flag with value 2 is clear, a professional-feature notice is shown and
		/// the schema report is not generated; the same check guards the profile menus and the data
		/// comparison report.
		/// </summary>
		private void mnuReportSchema_Click(object sender, System.EventArgs e)
		{
            //Test the customer license status.
            if ((m_PelriLixLicense.Features & 2) == 0)
            {
                NotSupportedFunctionality eNotSupportedProFeature = NotSupportedFunctionality.SchemaReport;
                Util.ShowProfessionalFunctionality(ref eNotSupportedProFeature);
                return;
            }
            GenerateSchemaReport();
        }

		/// <summary>
		/// The reports dialog calls SetArchiveReport through passReportData to display whichever
		/// archived report the user picks.
		/// </summary>
		private void mnuDisplayReports_Click(object sender, System.EventArgs e)
		{
			// display reports form
			
			frmReports rep = new frmReports();
			rep.passReportData = new frmReports.PassReportData(SetArchiveReport);

			rep.StartPosition = FormStartPosition.CenterScreen;
			rep.ShowDialog(this);

		}

		private void lvDBProperty_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		
		}

		#endregion		// External Events.

		/// <summary>
		/// Works on a merged copy of the input set, so the rows whose Status is rewritten belong to
		/// the returned set and not to the caller's. Returns null, after a warning, when the input
		/// is null or has no tables. For each procedure, view and function row marked Different,
		/// the full text of both sides is fetched and passed to compareText, and the row's Status
		/// is rewritten according to its result.
		/// </summary>
		public DBDSInitAllObjects filterAllObjectsByTextCriteria(DBDSInitAllObjects in_dsFilteredAllObjects, bool in_bShowAllResult, CompareStatus in_eCompareStatus)
		{
			int iRows=0;
			// New Initial All Objects.
			DBDSInitAllObjects dsFilteredAllObjects = new DBDSInitAllObjects();

			// Check none filtered Structure = Null.
			if(null == in_dsFilteredAllObjects || 
				in_dsFilteredAllObjects.Tables.Count == 0)
			{
				ApplicationLog.WriteWarning("filterAllObjectsByTextCriteria() funcnion get the empty structure");
				return null;
			}
			// Set the filtered Tables CaseSensitive .
			dsFilteredAllObjects.CaseSensitive = in_dsFilteredAllObjects.CaseSensitive;

			// Merge the filtered structure to the new Initial All Objects.
			dsFilteredAllObjects.Merge(in_dsFilteredAllObjects);


			// Check the view option for changing differences columns -"Changed" status set.
			if((in_eCompareStatus & CompareStatus.DifferentColumn) == 0)
			{
				// Remove "Changed" filter.
				in_eCompareStatus &= ~CompareStatus.DifferentColumn;
			}
			else
			{
				// add "Changed" option to Diffrent status.
				in_eCompareStatus |= CompareStatus.Different;
			}


			//-----------------
			// Stored Procedure Different fix
			//-----------------
			if(dsFilteredAllObjects.IProcedure.Count > 0)
			{
				iRows = dsFilteredAllObjects.IProcedure.Rows.Count;
				for(int i=0;i<iRows;i++)
				{
					DBDSInitAllObjects.IProcedureRow dataRow = dsFilteredAllObjects.IProcedure[i];

					if(dataRow.Status == (int)(CompareStatus.Different))
					{
						DBDSTableDetail.StoredProcedureDetailDataTable dtbStoredProcedureBase = null;
						DBDSTableDetail.StoredProcedureDetailDataTable dtbStoredProcedureCompare = null;
						string strProcedureName = dataRow.RoutineName;
							//Get the Stored Procedure Full info.
						retrieveProcedureData(strProcedureName, CompareStatus.Different, ref 
							dtbStoredProcedureBase, ref dtbStoredProcedureCompare);

						// The casts read row 0 of each retrieved table, so each side must return
						// at least one row for a Different object.
						DBDSTableDetail.StoredProcedureDetailRow rowBaseStoredProcedure = 
							(DBDSTableDetail.StoredProcedureDetailRow)(dtbStoredProcedureBase.Rows[0]);
						DBDSTableDetail.StoredProcedureDetailRow rowCompareStoredProcedure = 
							(DBDSTableDetail.StoredProcedureDetailRow)(dtbStoredProcedureCompare.Rows[0]);
						bool bTextIndetical = compareText(rowBaseStoredProcedure.Text, rowCompareStoredProcedure.Text);

						// Check the Text if is they are indetical.
						if (bTextIndetical == false)
						{
							// Set identical.
							dataRow.Status = (int)(CompareStatus.Identical);
						}
					}
				}
			}

			//-----------------
			// View Different fix
			//-----------------
			if(dsFilteredAllObjects.IView.Count > 0)
			{
				iRows = dsFilteredAllObjects.IView.Rows.Count;
				for(int i=0;i<iRows;i++)
				{
					DBDSInitAllObjects.IViewRow dataRow = dsFilteredAllObjects.IView[i];

					if(dataRow.Status == (int)(CompareStatus.Different))
					{
						DBDSTableDetail dtbViewText1 = null;
						DBDSTableDetail dtbViewText2 = null;
						string strViewName = dataRow.ViewName;
						//Get the View Full info.
						retrieveViewText(strViewName, CompareStatus.Different, ref 
						dtbViewText1, ref dtbViewText2);

						DBDSTableDetail.ViewTextRow rowBaseViewText = 
							(DBDSTableDetail.ViewTextRow)((dtbViewText1.ViewText.Rows[0]));
						DBDSTableDetail.ViewTextRow rowCompareViewText = 
							(DBDSTableDetail.ViewTextRow)((dtbViewText2.ViewText.Rows[0]));
						bool bTextIndetical = compareText(rowBaseViewText.Text, rowCompareViewText.Text);

						// Check the Text if is they are indetical.
						if (bTextIndetical == false)
						{
							// Set identical.
							dataRow.Status = (int)(CompareStatus.Identical);
						}
					}
				}
			}
			//-----------------
			// Function Different fix
			//-----------------
			if(dsFilteredAllObjects.IFunction.Count > 0)
			{
				iRows = dsFilteredAllObjects.IFunction.Rows.Count;

				for(int i=0;i<iRows;i++)
				{
					DBDSInitAllObjects.IFunctionRow dataRow = dsFilteredAllObjects.IFunction[i];

					if(dataRow.Status == (int)(CompareStatus.Different))
					{

						DBDSTableDetail.FunctionDetailDataTable dtbFunctionBase = null;
						DBDSTableDetail.FunctionDetailDataTable dtbFunctionCompare = null;
						string strFunctionName = dataRow.FunctionName;

						//Get the Function Full info.
						retrieveFunctionData(strFunctionName, CompareStatus.Different, ref 
							dtbFunctionBase, ref dtbFunctionCompare);

						DBDSTableDetail.FunctionDetailRow rowBaseFunction = 
							(DBDSTableDetail.FunctionDetailRow)(dtbFunctionBase.Rows[0]);
						DBDSTableDetail.FunctionDetailRow rowCompareFunction = 
							(DBDSTableDetail.FunctionDetailRow)(dtbFunctionCompare.Rows[0]);
						bool bTextIndetical = compareText(rowBaseFunction.Text,
							rowCompareFunction.Text);

						// Check the Text if is they are indetical.
						if (bTextIndetical == false)
						{
							// Set identical.
							dataRow.Status = (int)(CompareStatus.Identical);
						}
					}
				}
			}
			return dsFilteredAllObjects; 
		}

		private void spltCenter_SplitterMoved(object sender, System.Windows.Forms.SplitterEventArgs e)
		{
		}

		// Set the Tree control caption.
		private void setCaption(ServerDB in_ServerDB, Label in_lblDetail, 
		Label in_lblCaption, string in_strCaption)
		{
			in_lblDetail.Text = "";
			if(null != in_ServerDB.ServerName && in_ServerDB.ServerName.Length > 0) 
			{
				in_lblDetail.Text = "[" + in_ServerDB.ServerName + "]";
				if(null != in_ServerDB.DBName && in_ServerDB.DBName.Length > 0) 
				{
					in_lblDetail.Text += ".[" + in_ServerDB.DBName + "]";
					if(this.WindowState == FormWindowState.Maximized && in_lblDetail.Text.Length > 40)
					{
						in_lblDetail.Text = in_lblDetail.Text.ToString().Substring(0, 40) + "...";
					}
					if(this.WindowState != FormWindowState.Maximized && in_lblDetail.Text.Length > 20)
					{
						in_lblDetail.Text = in_lblDetail.Text.ToString().Substring(0, 20) + "...";
					}
				}
			}
			in_lblCaption.Text = in_lblDetail.Text.Length > 0 
				? in_strCaption : string.Empty;
			btnApplyTreeFilter.Enabled = in_lblDetail.Text.Length > 0 ? 
				true : false;
		}

		private void panel1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
		}

		/// <summary>
		/// Writes the archived report content over the file that the matching display method reads:
		/// report type 1 goes to the schema report file, any other type to the data report file.
		/// Errors are written to the console only.
		/// </summary>
		private void SetArchiveReport(PelriLix.Storage.DBDSArchivedReports.ArchivedReportsRow drReport)
		{
			try
			{
                DBReportHelper	oDBReportHelper = new DBReportHelper(m_DBDiff);

				// If this is Schema Report, display it.
				if (drReport.ReportType == 1)
				{
					FileInfo file = new FileInfo(Util.REPORT_DATABASE);
					StreamWriter myFile = file.CreateText();
					myFile.Write(drReport.ReportContent);
					myFile.Flush();
					myFile.Close();
                    oDBReportHelper.displayReport();
				}
				else
				{
					FileInfo file = new FileInfo(Util.REPORT_DATA_CONTENT);
					StreamWriter myFile = file.CreateText();
					myFile.Write(drReport.ReportContent);
					myFile.Flush();
					myFile.Close();
                    oDBReportHelper.displayDataReport();
				}
			}
			catch ( Exception e)
			{
				System.Console.WriteLine(e.Message);
			}
		}

		private void lvSource_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		
		}

		private void pnlSource_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			
		}

		private void menuItem1_Click(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// Saving a profile needs the same professional feature flag; without it a notice is shown
		/// and nothing is saved.
		/// </summary>
		private void mnuSaveProfile_Click(object sender, System.EventArgs e)
		{
			// check the user rights
			if ((m_PelriLixLicense.Features & 2) == 0)
			{
                NotSupportedFunctionality eNotSupportedProFeature = NotSupportedFunctionality.SaveProfile;
                Util.ShowProfessionalFunctionality(ref eNotSupportedProFeature);
                return;
			}

			// save the current profile
			ArchiveProfile();
		}

		private void mnuOpenProfile_Click(object sender, System.EventArgs e)
		{
			// check the user rights
			if ((m_PelriLixLicense.Features & 2) == 0)
			{
                NotSupportedFunctionality eNotSupportedProFeature = NotSupportedFunctionality.OpenProfileList;
                Util.ShowProfessionalFunctionality(ref eNotSupportedProFeature);
                return;
			}
		
			// load last profile
			LoadProfile();
		}

		private void panelGradient1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
		
		}

		private void chkNl_CheckedChanged(object sender, System.EventArgs e)
		{
		
		}

		private void btnFilterDataComparison_Click(object sender, System.EventArgs e)
		{
			filterDataComparisonResults();
			checkDataComparisonResults();
		}

		/// <summary>
		/// Rebuilds lvTData from m_alComparedResults, which keeps every result item. Each item's
		/// Tag holds two row tables: both present counts as changed, only the first as added, only
		/// the second as deleted, and each kind is shown only when its checkbox is ticked. An item
		/// with both tables null is never shown.
		/// </summary>
		private void filterDataComparisonResults()
		{
			ListViewItem item;

			bool bdisplayChanged = chkChanged.Checked;
			bool bDislpayAdded = chkAdded.Checked;
			bool bDislpayDeleted = chkDeleted.Checked;
			
			bool bRow = false;

			lvTData.Items.Clear();

			for (int i = 0; i < m_alComparedResults.Count; i++)
			{
				item = (ListViewItem)m_alComparedResults[i];

				Hashtable row0 = ((Hashtable[])item.Tag)[0];
				Hashtable row1 = ((Hashtable[])item.Tag)[1];

				bRow = row0 != null && row1 != null ? bdisplayChanged : false;
				bRow = (bRow) || (row0 != null && row1 == null ? bDislpayAdded : false);
				bRow = (bRow) || (row1 != null && row0 == null ? bDislpayDeleted : false);


				if(bRow)
				{
					lvTData.Items.Add((ListViewItem)m_alComparedResults[i]);
				}
			}
		}

		private void checkDataComparisonResults()
		{
		
		}

		/// <summary>
		/// Refuses to run with no checked rows; otherwise it builds a migrator over the current
		/// diff and migrates the checked lvTData rows of the compared table into the compared
		/// database, writing the script name given here.
		/// </summary>
		private void btnDataComparisonMigration_Click(object sender, System.EventArgs e)
		{
			string strSQLA = string.Format("Data_Migration_Script.sql");

			//**********************************************************
			// No Records is checked.
			//**********************************************************
			if (lvTData.CheckedItems.Count == 0)
			{
				MessageBox.Show(Util.DATA_MIGRATION_NO_RECORDS, Util.APPLICANION_NAME);
				return;
			}
			//**********************************************************
			// Compare Migration.
			//**********************************************************
			DBMigrate dbMigrate = new DBMigrate(this.Handle.ToInt32(), 
				 m_DBDiff,
				null, null,
				strSQLA,
				true, false, 0, false, 
				false, true, false, 
				this);

			// Call startMigration method.
			dbMigrate.startExternalMigration(m_DBDiff.Compared.DBName, 
				m_dcEntity.ComparedTableName,
				m_dcEntity, lvTData);


		}

		/// <summary>
		/// Builds a data report from the first table of the comparison result and the rows in
		/// lvTData, labelled with both sides' version, server, database and table names.
		/// m_iReportType is set to 2 before the information dialog opens, so its ArchiveReport
		/// callback archives it as a data report.
		/// </summary>
		private void btnDataComparisonReport_Click(object sender, System.EventArgs e)
		{
			// check the user rights
			if ((m_PelriLixLicense.Features & 2) == 0)
			{
                NotSupportedFunctionality eNotSupportedProFeature = NotSupportedFunctionality.DataReport;
                Util.ShowProfessionalFunctionality(ref eNotSupportedProFeature);
                return;
            }
			try
			{
                m_dbReportHelper = new DBReportHelper(m_DBDiff);
				m_dbReportHelper.SetReportDataCustomTables(m_dcEntity.DataComparisonResult.Tables[0], lvTData,
					// Base server and DB.
					m_DBDiff.Base.GetVersionName(),						// Product Version
					m_DBDiff.Base.DBVersion,							// DB Version
					m_DBDiff.Base.ServerName,							// Server name.
					m_DBDiff.Base.DBName,								// DB Name.
					m_dcEntity.BaseTableName,							// Table Name.
					// Compared server and DB.
					m_DBDiff.Compared.GetVersionName(),					// Product Version.
					m_DBDiff.Compared.DBVersion,						// DB Version
					m_DBDiff.Compared.ServerName,						// Server name.
					m_DBDiff.Compared.DBName,							// DB Name.
					m_dcEntity.ComparedTableName);						// Table Name.

                m_dbReportHelper.displayDataReport();
				m_iReportType = 2; 
				// Open Report information form.
				frmReportInformation reportInfo = new frmReportInformation();
				reportInfo.passReportSettings = new frmReportInformation.PassReportSettings(
					ArchiveReport);
				reportInfo.StartPosition = FormStartPosition.CenterScreen;
				reportInfo.ShowDialog(this);
			}
			catch ( Exception ex )
			{
				ApplicationLog.WriteInfo(ex);
			}
		}

		/// <summary>
		/// Only items currently shown in lvTData change; items hidden by the filter keep their
		/// checked state.
		/// </summary>
		private void chkSelectDataComparisonAll_CheckedChanged(object sender, System.EventArgs e)
		{
			
			foreach(ListViewItem item in lvTData.Items)
			{
				item.Checked = chkSelectDataComparisonAll.Checked;
			}
		}

		#endregion		// Events

		private void frmDBDiff_Resize(object sender, System.EventArgs e)
		{
            panelGradient5.Refresh();
        }

        /// <summary>
        /// Places the bottom banner's close button 10 pixels down and two button widths from the
        /// right edge: with an 800-pixel browser and a 16-pixel button, Left is 800 - 32 = 768. The
        /// logo sits 10 pixels in from the toolbar's right end.
        /// </summary>
        private void LocateChildControls()
        {
            picAdsButtomClose.Top = 10;
            picAdsButtomClose.Left = axWebBrowserAdsButtom.Width - picAdsButtomClose.Width * 2;

            picCompanyLogo.Top = 2;
            picCompanyLogo.Left = toolBar1.Width - picCompanyLogo.Width - 10;
        }

		private void panel3_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
		
		}

		// Set the labels width.
		private void panel1_Resize(object sender, System.EventArgs e)
		{
			// Both detail labels share the width left after 510 pixels for the other controls; a
			// 1110-pixel panel gives each (1110 - 510) / 2 = 300.
			lblBaseDetail.Width = (panel1.Width - 
				(510)) / 2;
			lblCompareDetail.Width = (panel1.Width - 
				(510)) / 2;

			// The captions are rebuilt only once a diff object exists.
			if (null != m_DBDiff)
				setDetail();
		}


		/// <summary>
		/// A newly archived version is offered to both the base and the compared side; each adds it
		/// only if it matches.
		/// </summary>
		private void updateTheVersionList(string strArchivingUser, string strDBName,
			string strDescription, string strDataArchived, string strVersionName, 
			bool bIsPrivateVersion, string strServerName, int iVersion, 
			DateTime dtVersionDate)
		{
			// Update versions.
			updateServerVersionList(m_DBDiff.Base, strArchivingUser,
				strDBName, strDescription, strDataArchived, strVersionName, 
				bIsPrivateVersion, strServerName, iVersion, 
				dtVersionDate);

			updateServerVersionList(m_DBDiff.Compared, strArchivingUser,
				strDBName, strDescription, strDataArchived, strVersionName, 
				bIsPrivateVersion, strServerName, iVersion, 
				dtVersionDate);
		}

		// Update the Version listr if new Versions is archived.
		private void updateServerVersionList(ServerDB Server, string strArchivingUser, 
			string strDBName, string strDescription, string strDataArchived, 
			string strVersionName, bool bIsPrivateVersion, string strServerName, 
			int iVersion, DateTime dtVersionDate)
		{
			// A row is added only when this side is showing archived versions of the same server
			// and database, so other connections keep their lists unchanged.
			if(Server.GetConnectionType == ConnectionType.Version 
				&& Server.ServerName == strServerName 
				&& Server.DBName == strDBName)
			{

				DBDSArchivedVersion.ArchivedVersionRow rowArchivedVersion = 
					(DBDSArchivedVersion.ArchivedVersionRow)Server.ArchivedVersionVersionList.NewRow();

				rowArchivedVersion.ArchivingUser = strArchivingUser;
				rowArchivedVersion.DBName = strDBName;
				// Any non-empty archived-data string marks the version as having archived data.
				rowArchivedVersion.IsDataArchived = strDataArchived.Length > 0 ? true:false;
				rowArchivedVersion.Label = strVersionName;
				rowArchivedVersion.PrivateVersion = bIsPrivateVersion;
				rowArchivedVersion.ServerName = strServerName;
				rowArchivedVersion.Version = iVersion;
				rowArchivedVersion.VersionDate = dtVersionDate;

				Server.ArchivedVersionVersionList.AddArchivedVersionRow(rowArchivedVersion);
			}
		}

        /// <summary>
        /// Handles a click on the top banner: the current ad's link opens in the default handler
        /// only when it is an absolute http or https URL, but the click is logged through the ads
        /// web service in every case. The lock keeps click handling on this form one at a time.
        /// </summary>
        private bool UpBannerClickEventHandler(mshtml.IHTMLEventObj e)
		{
            lock (this)
            {
			       string adURL = ((PelriLix.AdsRetrieverWS.DSAds.AdsRow)(axWebBrowserAdsUp.Tag)).NavigateUrl;

			    if (IsWebUrl(adURL))
			    {
			        Process.Start(adURL);
			    }

			    recordAdClick(adURL);

				HTMLDocument doc = (HTMLDocument)axWebBrowserAdsButtom.Document;
				
                HTMLDocumentEvents2_Event docEvent = (HTMLDocumentEvents2_Event)doc;
            }
            return false;
		}

        /// <summary>
        /// Same as the top banner handler but for the bottom banner's ad row; it returns true where
        /// the top handler returns false.
        /// </summary>
        private bool ButtomBannerClickEventHandler(mshtml.IHTMLEventObj e)
		{
            lock (this)
            {
			    string adURL = ((PelriLix.AdsRetrieverWS.DSAds.AdsRow)(axWebBrowserAdsButtom.Tag)).NavigateUrl;

			    if (IsWebUrl(adURL))
			    {
			        Process.Start(adURL);
			    }
			
			    recordAdClick(adURL);
				HTMLDocument doc = (HTMLDocument)axWebBrowserAdsButtom.Document;
				
                HTMLDocumentEvents2_Event docEvent = (HTMLDocumentEvents2_Event)doc;
            }
            return true;
        }

        private bool BannerDblClickEventHandler(mshtml.IHTMLEventObj e)
        {
            return true;
        }

        /// <summary>
        /// Accepts only absolute URLs with the http or https scheme; a relative path or a mailto
        /// link returns false and is not opened.
        /// </summary>
        private static bool IsWebUrl(string url)
        {
            Uri uri;
            return Uri.TryCreate(url, UriKind.Absolute, out uri)
                && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
        }


        /// <summary>
        /// Uses the service proxy created by retrieveAds, so calling this before ads were retrieved
        /// has no proxy to use.
        /// </summary>
        public void recordAdClick(string inStrURL)
        {
            m_wsAdsService.LogAdClick(m_PelriLixLicense.Guid, inStrURL);
        }

        /// <summary>
        /// Collapses and hides both ad panels until ads are shown.
        /// </summary>
        private void initAdsDisplay()
        {
            pnlAdsUp.Height = 0;
            pnlAdsUp.Visible = false;
            pnlAdsButtom.Height = 0;
            pnlAdsButtom.Visible = false;
        }


        private void frmDBDiff_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        /// <summary>
        /// Closing the bottom ad collapses its panel to zero height, giving the space back to the
        /// rest of the form.
        /// </summary>
        private void picAdsButtomClose_Click(object sender, System.EventArgs e)
        {
            pnlAdsButtom.Height = 0;
            pnlAdsButtom.Visible = false;
        }

        private void picCompanyLogo_DoubleClick(object sender, System.EventArgs e)
        {
            Process.Start(@"Http://www.vendor.example");
        }


        private void picAdsDefault_Click(object sender, System.EventArgs e)
        {
        }

        private void picCompanyLogo_Click(object sender, System.EventArgs e)
        {
        }

        private void axWebBrowserAdsUp_DownloadBegin(object sender, EventArgs e)
        {
            System.Diagnostics.Debug.WriteLine("sfdgsdf");
        }
	}
}
