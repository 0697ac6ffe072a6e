/*
 * Drives the main window's toolbar and menu state, progress display, license and archiving
 * actions, recompare, and the tree's context menu. UpdateToolBarButtons reads the feature bitmask
 * m_iFeatures, the state _enDiffState and the connection types of m_DBDiff.Base and
 * m_DBDiff.Compared. It sets Visible, Pushed, ImageIndex and Enabled on toolbar buttons and their
 * menu items, and other handlers change _enDiffState and then call it again. A timer fills the
 * progress bar between StartUpdateUI and StopUpdateUI. Right-clicking the tree rebuilds m_TreeMenu
 * from the commands of the node under the cursor.
 */
using System.Drawing.Imaging;
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using System.Text;
using System.Threading;
using System.Security.Principal;

using System.Reflection;
using System.Resources;


using Microsoft.Win32;



namespace PelriLix
{
    /// <summary>
    /// Summary description for frmDBDiff.
    /// </summary>
    public partial class frmDBDiff : System.Windows.Forms.Form,IActionExecutioner
    {

        /// <summary>
        /// Recomputes toolbar and menu state in three steps: visibility from m_iFeatures and fixed
        /// flags, then Pushed, ImageIndex and Enabled per _enDiffState, and last link-server
        /// enablement from the SQL Server edition. A Pushed button counts as unavailable on this
        /// toolbar (see isToolBarButtonEnable), and each pushed state is paired with a different
        /// image index. Call it again after any change to _enDiffState or to the connection type of
        /// either side.
        /// </summary>
        public void UpdateToolBarButtons()
        {
            bool  bStatusArchiving = false;
            bool  bFeatureExtraOptions = false;
            // With no feature bits at all, the state is forced to Not_Login before the switch,
            // overwriting whatever state was set earlier.
            if (m_iFeatures == 0)
            {
                _enDiffState = DiffState.Not_Login;
            }
            
            // Comparison System Features
            if ((m_iFeatures & 1) != 0)
            {
                // The bit of value 1 shows both compare commands on the toolbar and in the menu.
                // For example, m_iFeatures = 9 (1|8) shows compare and migrate, while m_iFeatures
                // = 8 hides compare and shows only migrate.
                tbbCompare.Visible = true;
                tbbCompareTable.Visible = true;
                mnuCompare.Visible = true;
                mnuCompareTable.Visible = true;
            }
            else
            {
                // Only Visible changes here. Pushed and Enabled are still set by the switch below,
                // so a hidden item keeps a state that shows once the bit is present on a later
                // call.
                tbbCompare.Visible = false;
                tbbCompareTable.Visible = false;
                mnuCompare.Visible = false;
                mnuCompareTable.Visible = false;
            }

            // Migration System Features
            if ((m_iFeatures & 8) != 0)
            {
                // The bit of value 8 controls migrate visibility in the same way as the compare
                // bit above.
                tbbDBMigrate.Visible = true;
                mnuMigrate.Visible = true;
            }
            else
            {
                tbbDBMigrate.Visible = false;
                mnuMigrate.Visible = false;
            }           

            
            // Saving Version System Features.
            bStatusArchiving = true;
            // Archiving and report-schema visibility do not depend on m_iFeatures: both flags are
            // set true, so these items are shown in every state. Whether archiving may run is
            // checked against license bit 2 when its menu is clicked.
            tbbArchiveBase.Visible = bStatusArchiving;
            mnuBaseArchiving.Visible = bStatusArchiving;
            tbbArchiveCompare.Visible = bStatusArchiving;
            mnuComparedArchiving.Visible = bStatusArchiving;


            //Extended functionality
            bFeatureExtraOptions = true;
            tbbReportSchema.Visible = bFeatureExtraOptions;
            mnuReportSchema.Visible = bFeatureExtraOptions;

            // Each case sets its own subset of controls. Controls a case does not touch keep the
            // values from the previous call, so the result depends on the order in which states
            // were applied.
            switch (_enDiffState)
            {
                // Disable_All pushes each button listed here to its greyed image and disables the
                // related menus. menuUpdateLicenseDetail_Click moves from this state to Not_Login
                // after a successful license update.
                case DiffState.Disable_All:
                    tbbConnect.Pushed = true;
                    tbbConnect.ImageIndex = 15;
                    
                    tbbLinkServer.Pushed = true;
                    tbbLinkServer.ImageIndex = 37;

                    tbbCompare.Pushed = true;
                    tbbCompare.ImageIndex = 10;
                    
                    tbbServersInfo.Pushed = true;
                    tbbServersInfo.ImageIndex = 39;

                    tbbRefresh.Pushed = true;
                    tbbRefresh.ImageIndex = 17;
                    
                    tbbCompareTable.Pushed = true;
                    tbbCompareTable.ImageIndex = 11;
                    
                    tbbDBMigrate.Pushed = true;
                    tbbDBMigrate.ImageIndex = 20;
                    
                    tbbOptions.Pushed = true;
                    tbbOptions.ImageIndex = 16;

                    tbbReportSchema.Pushed = true;
                    tbbReportSchema.ImageIndex = 29;
                    mnuReportSchema.Enabled = false;

                    tbbLoadProfile.Pushed = true;
                    tbbLoadProfile.ImageIndex = 36;
                    tbbSaveProfile.Pushed = true;
                    tbbSaveProfile.ImageIndex = 34;
                    mnuOpenProfile.Enabled = false;
                    mnuSaveProfile.Enabled = false;

                    tbbDisplayReports.Pushed = true;
                    tbbDisplayReports.ImageIndex = 31;

                    tbbServersInfo.Pushed = true;
                    tbbServersInfo.ImageIndex = 39;

                    tbbArchiveBase.Pushed = true;
                    tbbArchiveBase.ImageIndex = 25;
                    mnuBaseArchiving.Enabled = false;

                    tbbArchiveCompare.Pushed = true;
                    tbbArchiveCompare.ImageIndex = 25;
                    mnuComparedArchiving.Enabled = false;

                    mnuConnect.Enabled = false;
                    mnuLinkServer.Enabled = false;
                    mnuCompare.Enabled = false;
                    mnuCompareTable.Enabled = false;
                    mnuMigrate.Enabled = false;
                    menuItem2.Enabled = false;     
                    mnuOptions.Enabled = false;
                    menuRefresh.Enabled = false;                    
                    break;
                
                // Enable_All releases the buttons and enables their menus. Server info and the two
                // archive buttons are then decided by the connection type of each side.
                case DiffState.Enable_All:
                    tbbConnect.Pushed = false;
                    tbbConnect.ImageIndex = 0;
                    
                    tbbLinkServer.Pushed = false;
                    tbbLinkServer.ImageIndex = 3;

                    tbbCompare.Pushed = false;
                    tbbCompare.ImageIndex = 5;

                    tbbServersInfo.Pushed = false;
                    tbbServersInfo.ImageIndex = 38;

                    tbbLoadProfile.Pushed = false;
                    tbbLoadProfile.ImageIndex = 35;
                    tbbSaveProfile.Pushed = false;
                    tbbSaveProfile.ImageIndex = 33;
                    mnuOpenProfile.Enabled = true;
                    mnuSaveProfile.Enabled = true;

                    tbbRefresh.Pushed = false;
                    tbbRefresh.ImageIndex =6 ;

                    tbbCompareTable.Pushed = false;
                    tbbCompareTable.ImageIndex = 9;                    
                    mnuCompareTable.Enabled = true;

                    tbbDBMigrate.Pushed = false;
                    tbbDBMigrate.ImageIndex = 19;
                    
                    tbbOptions.Pushed = false;
                    tbbOptions.ImageIndex = 7;

                    tbbReportSchema.Pushed = false;
                    tbbReportSchema.ImageIndex = 27;
                    mnuReportSchema.Enabled = true;

                    tbbDisplayReports.Pushed = false;
                    tbbDisplayReports.ImageIndex = 30;


                    // Server info stays pushed only when both sides are ConnectionType.Version. If
                    // either side has any other type, the button is released.
                    if ((m_DBDiff.Base.GetConnectionType == ConnectionType.Version) && (m_DBDiff.Compared.GetConnectionType == ConnectionType.Version))
                    {
                        tbbServersInfo.Pushed = true;
                        tbbServersInfo.ImageIndex = 39;
                    }          
                    else
                    {
                        tbbServersInfo.Pushed = false;
                        tbbServersInfo.ImageIndex = 38;
                    }           

                    // Archiving a side is offered only when that side is a Server connection; a
                    // Version side gets the pushed image and a disabled menu. For any other
                    // connection type neither branch runs, and the button and menu keep their
                    // previous values.
                    if (m_DBDiff.Base.GetConnectionType == ConnectionType.Version)
                    {
                        tbbArchiveBase.Pushed = true;
                        tbbArchiveBase.ImageIndex = 25;
                        mnuBaseArchiving.Enabled = false;
                    }
                    else if (m_DBDiff.Base.GetConnectionType == ConnectionType.Server)
                    {
                        tbbArchiveBase.Pushed = false;
                        tbbArchiveBase.ImageIndex = 23;
                        mnuBaseArchiving.Enabled = true;
                    }
                    
                    if (m_DBDiff.Compared.GetConnectionType == ConnectionType.Version)
                    {
                        tbbArchiveCompare.Pushed = true;
                        tbbArchiveCompare.ImageIndex = 25;
                        mnuComparedArchiving.Enabled = false;
                    }
                    else if (m_DBDiff.Compared.GetConnectionType == ConnectionType.Server)
                    {
                        tbbArchiveCompare.Pushed = false;
                        tbbArchiveCompare.ImageIndex = 24;
                        mnuComparedArchiving.Enabled = true;
                    }

                    // mnuCompareTable is enabled above together with its button, so it is not set
                    // again in this block.
                    mnuConnect.Enabled = true;
                    mnuLinkServer.Enabled = true;
                    mnuCompare.Enabled = true;
                    mnuMigrate.Enabled = true;
                    menuItem2.Enabled = true;
                    mnuOptions.Enabled = true;
                    menuRefresh.Enabled = true;
                    
                    break;
                
                // Before login only connect, link server, options and report display stay usable.
                // Compare, profiles, refresh, compare table, migrate, report schema and both
                // archive commands are pushed or disabled.
                case DiffState.Not_Login:
                    tbbConnect.Pushed = false;
                    tbbConnect.ImageIndex = 0;
                    
                    tbbLinkServer.Pushed = false;
                    tbbLinkServer.ImageIndex = 3;

                    tbbCompare.Pushed = true;
                    tbbCompare.ImageIndex = 10;

                    tbbServersInfo.Pushed = true;
                    tbbServersInfo.ImageIndex = 39;

                    tbbLoadProfile.Pushed = true;
                    tbbLoadProfile.ImageIndex = 36;
                    tbbSaveProfile.Pushed = true;
                    tbbSaveProfile.ImageIndex = 34;
                    mnuOpenProfile.Enabled = false;
                    mnuSaveProfile.Enabled = false;

                    tbbRefresh.Pushed = true;
                    tbbRefresh.ImageIndex = 17;

                    tbbCompareTable.Pushed = true;
                    tbbCompareTable.ImageIndex = 11;
                  
                    tbbDBMigrate.Pushed = true;
                    tbbDBMigrate.ImageIndex = 20;
                    
                    tbbOptions.Pushed = false;
                    tbbOptions.ImageIndex = 7;

                    tbbServersInfo.Pushed = true;
                    tbbServersInfo.ImageIndex = 39;
                
                    tbbArchiveBase.Pushed = true;
                    tbbArchiveBase.ImageIndex = 25;
                    
                    tbbReportSchema.Pushed = true;
                    tbbReportSchema.ImageIndex = 29;
                    mnuReportSchema.Enabled = false;
             
                    tbbDisplayReports.Pushed = false;
                    tbbDisplayReports.ImageIndex = 30;

                    mnuBaseArchiving.Enabled = false;
             
                    tbbArchiveCompare.Pushed = true;
                    tbbArchiveCompare.ImageIndex = 25;

                    mnuComparedArchiving.Enabled = false;

                    mnuConnect.Enabled = true;
                    mnuLinkServer.Enabled = true;
                    mnuCompare.Enabled = false;
                    mnuCompareTable.Enabled = false;
                    mnuMigrate.Enabled = false;
                    menuItem2.Enabled = true;
                    mnuOptions.Enabled = true;
                    menuRefresh.Enabled = false;
                      
                    break;

                // Login releases compare, compare table, profiles and options. Unlike Enable_All,
                // refresh, migrate and report schema stay pushed, and mnuMigrate and menuRefresh
                // stay disabled.
                case DiffState.Login:
                    tbbConnect.Pushed = false;
                    tbbConnect.ImageIndex = 0;
                    
                    tbbLinkServer.Pushed = false;
                    tbbLinkServer.ImageIndex = 3;

                    tbbCompare.Pushed = false;
                    tbbCompare.ImageIndex = 5;


                    tbbServersInfo.Pushed = false;
                    tbbServersInfo.ImageIndex = 38;

                    tbbLoadProfile.Pushed = false;
                    tbbLoadProfile.ImageIndex = 35;
                    tbbSaveProfile.Pushed = false;
                    tbbSaveProfile.ImageIndex = 33;
                    mnuOpenProfile.Enabled = true;
                    mnuSaveProfile.Enabled = true;

                    tbbRefresh.Pushed = true;
                    tbbRefresh.ImageIndex = 17;

                    tbbCompareTable.Pushed = false;
                    tbbCompareTable.ImageIndex = 9;
               
                    tbbReportSchema.Pushed = true;
                    tbbReportSchema.ImageIndex = 29;
                    mnuReportSchema.Enabled = false;

                    tbbDisplayReports.Pushed = false;
                    tbbDisplayReports.ImageIndex = 30;

                    mnuCompareTable.Enabled = true;
                    tbbDBMigrate.Pushed = true;
                    tbbDBMigrate.ImageIndex = 20;
                    
                    tbbOptions.Pushed = false;
                    tbbOptions.ImageIndex = 7;
                    if ((m_DBDiff.Base.GetConnectionType == ConnectionType.Version) && (m_DBDiff.Compared.GetConnectionType == ConnectionType.Version))
                    {
                        tbbServersInfo.Pushed = true;
                        tbbServersInfo.ImageIndex = 39;
                    }          
                    else
                    {
                        tbbServersInfo.Pushed = false;
                        tbbServersInfo.ImageIndex = 38;
                    }            

                    if(m_DBDiff.Base.GetConnectionType == ConnectionType.Version)
                    {
                        tbbArchiveBase.Pushed = true;
                        tbbArchiveBase.ImageIndex = 25;
                        mnuBaseArchiving.Enabled = false;
                    }
                    else if (m_DBDiff.Base.GetConnectionType == ConnectionType.Server)
                    {
                        tbbArchiveBase.Pushed = false;
                        tbbArchiveBase.ImageIndex = 23;
                        mnuBaseArchiving.Enabled = true;
                    }
                    
                    if(m_DBDiff.Compared.GetConnectionType == ConnectionType.Version)
                    {
                        tbbArchiveCompare.Pushed = true;
                        tbbArchiveCompare.ImageIndex = 25;
                        mnuComparedArchiving.Enabled = false;
                    }
                    else if (m_DBDiff.Compared.GetConnectionType == ConnectionType.Server)
                    {
                        tbbArchiveCompare.Pushed = false;
                        tbbArchiveCompare.ImageIndex = 24;
                        mnuComparedArchiving.Enabled = true;
                    }

                    // This check runs after the Version/Version check above, so its result is the
                    // one that remains. Server info is released when either side is a Server
                    // connection and pushed otherwise, for example when both sides are Version.
                    if ((m_DBDiff.Base.GetConnectionType == ConnectionType.Server) ||
                        (m_DBDiff.Compared.GetConnectionType == ConnectionType.Server))
                    {
                        tbbServersInfo.Pushed = false;
                        tbbServersInfo.ImageIndex = 38;
                    }
                    else
                    {
                        tbbServersInfo.Pushed = true;
                        tbbServersInfo.ImageIndex = 39;
                    }
                    mnuConnect.Enabled = true;
                    mnuLinkServer.Enabled = true;
                    mnuCompare.Enabled = true;
                    mnuMigrate.Enabled = false;
                    menuItem2.Enabled = true;
                    mnuOptions.Enabled = true;
                    menuRefresh.Enabled = false;
                  
                    break;
                
                // The two CompareData states touch only connect, compare, server info, profiles,
                // refresh, migrate and their menus. Link server, compare table, options, report
                // and archive controls keep whatever the previous call set.
                case DiffState.Disable_CompareData:
                    tbbConnect.Pushed = true;
                    tbbConnect.ImageIndex = 15;

                    tbbCompare.Pushed = true;
                    tbbCompare.ImageIndex = 10;

                    tbbServersInfo.Pushed = true;
                    tbbServersInfo.ImageIndex = 39;

                    tbbLoadProfile.Pushed = true;
                    tbbLoadProfile.ImageIndex = 36;
                    tbbSaveProfile.Pushed = true;
                    tbbSaveProfile.ImageIndex = 34;
                    mnuOpenProfile.Enabled = false;
                    mnuSaveProfile.Enabled = false;

                    tbbRefresh.Pushed = true;
                    tbbRefresh.ImageIndex = 17;

                    tbbDBMigrate.Pushed = true;
                    tbbDBMigrate.ImageIndex = 20;

                    mnuConnect.Enabled = false;
                    mnuCompare.Enabled = false;
                    mnuMigrate.Enabled = false;
                    menuRefresh.Enabled = false;
                   
                    break;
                
                case DiffState.Enable_CompareData:
                    tbbConnect.Pushed = false;
                    tbbConnect.ImageIndex = 0;

                    tbbCompare.Pushed = false;
                    tbbCompare.ImageIndex = 5;

                    tbbServersInfo.Pushed = false;
                    tbbServersInfo.ImageIndex = 38;

                    tbbLoadProfile.Pushed = false;
                    tbbLoadProfile.ImageIndex = 35;
                    tbbSaveProfile.Pushed = false;
                    tbbSaveProfile.ImageIndex = 33;
                    mnuOpenProfile.Enabled = true;
                    mnuSaveProfile.Enabled = true;

                    tbbRefresh.Pushed = false;
                    tbbRefresh.ImageIndex = 6;

                    tbbDBMigrate.Pushed = false;
                    tbbDBMigrate.ImageIndex = 19; 
                
                    mnuConnect.Enabled = true;
                    mnuCompare.Enabled = true;
                    mnuMigrate.Enabled = true;
                    menuRefresh.Enabled = true;
                    break;

                // The report-data states and any other value change nothing in the switch; only
                // the visibility steps above and the link-server step below apply.
                case DiffState.Disable_RaportData:
                   
                    break;

                case DiffState.Enable_RaportData:
                    
                    break;

                default:
                 
                    break;
            }
            // This runs after the switch, so when Util.SQLServerEdition() returns "Desktop Engine"
            // it overrides the mnuLinkServer.Enabled value set in any case. tbbLinkServer.Enabled
            // is separate from its Pushed state, so the button can be released yet disabled.
            bool bLinkServerAllowed = (Util.SQLServerEdition() == "Desktop Engine") ? (false) : (true);

            tbbLinkServer.Enabled = bLinkServerAllowed;   
            mnuLinkServer.Enabled = bLinkServerAllowed;  
                
        }
        /// <summary>
        /// Only ProcValue.CompAfterBuildTree produces a value, computed as m_DBDiff.StepCount * 3;
        /// every other ProcValue shows 0. For example, StepCount 20 shows 60 and "60%", while
        /// StepCount 40 gives 120, which is clamped to prgsMainBar.Maximum.
        /// </summary>
        void timerUpdateProgress_Tick(object sender, System.EventArgs e)
        {

            int iDefaultValue = 0;
            int iResultCount = 0;
            switch (m_enProcValue)
            {
                case ProcValue.Compare:
                    break;

                case ProcValue.CompBeforeBuildTree:
                    break;

                case ProcValue.CompAfterBuildTree:
                    iResultCount = (int)m_DBDiff.StepCount * 3;
                    break;

                default:
                    break;
            }
            // iDefaultValue receives iResultCount as it was before the increment.
            iDefaultValue = iResultCount++;
            if (iDefaultValue >= prgsMainBar.Maximum)
                iDefaultValue = prgsMainBar.Maximum;
            prgsMainBar.Value = iDefaultValue;
            prgsMainBar.ProgressText = iDefaultValue.ToString() + "%";

            // Reaching Maximum resets the bar to 1 after ProgressText was written. The bar then
            // restarts while the text still shows the maximum until the next tick overwrites it.
            if (prgsMainBar.Value == prgsMainBar.Maximum)
            {
                prgsMainBar.Value = 1;
                iResultCount = 1;
            }
        }

        /// <summary>
        /// StartUpdateUI and StopUpdateUI are meant to be paired. timerUpdateProgress_Tick updates
        /// the bar only while the timer runs between them.
        /// </summary>
        private void StartUpdateUI()
        {
         
            pnlProgress.Visible = true;
            pnlProgress.BringToFront();
            timerUpdateProgress.Start();
        }

        private void StopUpdateUI()
        {
            pnlProgress.Visible = false;
            pnlProgress.SendToBack();
            timerUpdateProgress.Stop();
           
        }

        /// <summary>
        /// Each activation repaints the form and rebuilds the caption, so the caption reflects
        /// changes made while another window had focus.
        /// </summary>
        private void frmDBDiff_Activated(object sender, System.EventArgs e)
        {
            this.Refresh();

            setFormCaption();
        }
        /// <summary>
        /// The flag m_bRun is read and written under lock(this) so that threads see a consistent
        /// value. The lock covers only a single read or write, so a caller's check-then-set
        /// sequence is not atomic.
        /// </summary>
        public bool WaitProcessRunning
        {
            get
            {
                bool bRet;
                lock (this)
                {
                    bRet = m_bRun;
                }
                return bRet;
            }
            set
            {
                lock (this)
                {
                    m_bRun = value;
                }
            }
        }

        /// <summary>
        /// Guards m_bPrgsBarVisible with the same lock(this) pattern as WaitProcessRunning.
        /// </summary>
        public bool ProgressVisible
        {
            get
            {
                bool bRet;
                lock (this)
                {
                    bRet = m_bPrgsBarVisible;
                }
                return bRet;
            }
            set
            {
                lock (this)
                {
                    m_bPrgsBarVisible = value;
                }
            }
        }


        /// <summary>
        /// A Pushed button counts as unavailable, which is the convention UpdateToolBarButtons
        /// uses. The method returns the inverse of Pushed.
        /// </summary>
        public bool isToolBarButtonEnable(ToolBarButton btn)
        {
            if (btn.Pushed)
                return false;
            return true;
        }

        private void menuItem5_Click(object sender, System.EventArgs e)
        {
            // Opens the help file through the shell, resolving the relative name against the
            // current working directory.
            Process.Start("garraNo.chm");
        }

        private void menuUpdateLicenseDetail_Click(object sender, System.EventArgs e)
        {
            // updateLicense runs through BeginInvoke, but the UI thread waits on the handle at
            // once, so the form stays blocked until it finishes. EndInvoke rethrows any exception
            // from updateLicense. On Ok, Disable_All is lifted to Not_Login; any other state is
            // kept and only redrawn.
            QuadeRo.ExecuteLicenseProcessDelegate delegateLicenseProcess = new QuadeRo.ExecuteLicenseProcessDelegate(m_PelriLixLicense.updateLicense);
            IAsyncResult result = delegateLicenseProcess.BeginInvoke(this, null, null);
            result.AsyncWaitHandle.WaitOne();
            delegateLicenseProcess.EndInvoke(result);
            if (m_PelriLixLicense.LicenseReturnCode == QuadeRo.enLicRet.Ok)
            {
                if (_enDiffState == DiffState.Disable_All)
                {
                    _enDiffState = DiffState.Not_Login;
                    UpdateToolBarButtons();           
                }
                else
                    UpdateToolBarButtons();
            }
            else
                MessageBox.Show(m_PelriLixLicense.LicenseReturnMessge, Util.APPLICANION_NAME + " Warning");
        }

        private void menuDisplayLicenseDetails_Click(object sender, System.EventArgs e)
        {
            // Shows the license details modally over this form.
            frmLicenseDetail frmDialog = new frmLicenseDetail(m_PelriLixLicense);
            frmDialog.StartPosition = FormStartPosition.CenterScreen;
            frmDialog.ShowDialog(this);
        }

        /// <summary>
        /// Base-side archiving needs license feature bit 2. Without it, the
        /// professional-functionality notice is shown and nothing is archived.
        /// </summary>
        private void mnuBaseArchiving_Click(object sender, System.EventArgs e)
        {
            if ((m_PelriLixLicense.Features & 2) == 0)
            {
                NotSupportedFunctionality inFeature = NotSupportedFunctionality.SaveDBVersion;
                Util.ShowProfessionalFunctionality(ref inFeature);
                return;
            }
            ArchiveVersion(DataBaseSide.Base);
        }

        private void mnuComparedArchiving_Click(object sender, System.EventArgs e)
        {
            // Applies the same license-bit-2 check as the base side before archiving the compared
            // database.
            if ((m_PelriLixLicense.Features & 2) == 0)
            {
                NotSupportedFunctionality inFeature = NotSupportedFunctionality.SaveDBVersion;
                Util.ShowProfessionalFunctionality(ref inFeature);
                return;
            }
            ArchiveVersion(DataBaseSide.Compare);
        }
        /// <summary>
        /// Picks m_DBDiff.Base or m_DBDiff.Compared by side and opens frmArchiveVersion modally. It
        /// passes updateTheVersionList as the dialog's callback for updating this form's version
        /// list.
        /// </summary>
        private void ArchiveVersion(DataBaseSide inDataBaseSide)
        {
            
            ServerDB tmpServer = (inDataBaseSide == DataBaseSide.Base) ? (m_DBDiff.Base) : (m_DBDiff.Compared);
            frmArchiveVersion frmDialog = new frmArchiveVersion(inDataBaseSide,tmpServer);
            frmDialog.updateDBDiffVersionList = new frmArchiveVersion.UpdateDBDiffVersionList(updateTheVersionList);
            frmDialog.StartPosition = FormStartPosition.CenterScreen;
            frmDialog.ShowDialog(this);
        }

        /// <summary>
        /// Uses the same side selection as ArchiveVersion but calls runArchivation directly without
        /// showing the dialog. It does no license check here, and updateDBDiffVersionList is not
        /// assigned on this path.
        /// </summary>
        public void AutoArchiveVersion(DataBaseSide inDataBaseSide)
        {
            ServerDB tmpServer = (inDataBaseSide == DataBaseSide.Base) ? (m_DBDiff.Base) : (m_DBDiff.Compared);
            frmArchiveVersion frmDialog = new frmArchiveVersion(inDataBaseSide, tmpServer);
            frmDialog.StartPosition = FormStartPosition.CenterScreen;
            frmDialog.runArchivation();
        }

        /// <summary>
        /// Sets menu item images through Win32 by position: top-level menus 0 to 3 and fixed item
        /// indices within each. Images come from the Util.MAIN_RESOURCE_NAME resources of the entry
        /// assembly. Reordering menu items moves images onto other items, and any failure stops the
        /// remaining images and is only logged.
        /// </summary>
        private void SetImagesToMenu()
        {
            IntPtr hParentMenu;
            IntPtr hSubMenu;
            IntPtr hMenuItem = IntPtr.Zero;
            
            try
            {
                #region load 
                Assembly thisExe = Assembly.GetEntryAssembly();

                ResourceManager resourceManager
                           = new ResourceManager(Util.MAIN_RESOURCE_NAME, thisExe);

                #endregion

                // GetMenu returns the form's menu bar, and GetSubMenu(…, 0) its first dropdown.
                // SetMenuItemBitmaps with flag 0 (MF_BYCOMMAND) identifies the item by the command
                // ID from GetMenuItemID. The same bitmap is used for the checked and unchecked
                // images.
                hParentMenu = Win32.WindowsAPI.GetMenu(this.Handle);
                hSubMenu = Win32.WindowsAPI.GetSubMenu(hParentMenu, 0);

                hMenuItem = Win32.WindowsAPI.GetMenuItemID(hSubMenu, 0);

                Bitmap bmp = (Bitmap)resourceManager.GetObject("MConnect");
                // The pixel at (1,1) is taken as the background colour and made transparent, so
                // each resource bitmap must be at least 2×2 with its background colour at that
                // pixel.
                Color color = bmp.GetPixel(1, 1);
                bmp.MakeTransparent(color);
                IntPtr bitmapung = bmp.GetHbitmap();
                Win32.WindowsAPI.SetMenuItemBitmaps(hParentMenu, hMenuItem, 0, bitmapung, bitmapung);
                // In the first dropdown, items 0, 1, 3 and 5 get images; indices 2 and 4 get none.
                hMenuItem = Win32.WindowsAPI.GetMenuItemID(hSubMenu, 1);

                bmp = (Bitmap)resourceManager.GetObject("MRegister");
                color = bmp.GetPixel(1, 1);
                bmp.MakeTransparent(color);
                bitmapung = bmp.GetHbitmap();

                Win32.WindowsAPI.SetMenuItemBitmaps(hParentMenu, hMenuItem, 0, bitmapung, bitmapung);

                hMenuItem = Win32.WindowsAPI.GetMenuItemID(hSubMenu, 3);

                bmp = (Bitmap)resourceManager.GetObject("MOption");

                color = bmp.GetPixel(1, 1);
                bmp.MakeTransparent(color);
                bitmapung = bmp.GetHbitmap();
                Win32.WindowsAPI.SetMenuItemBitmaps(hParentMenu, hMenuItem, 0, bitmapung, bitmapung);

                hMenuItem = Win32.WindowsAPI.GetMenuItemID(hSubMenu, 5);

                bmp = (Bitmap)resourceManager.GetObject("MExit");

                color = bmp.GetPixel(1, 1);
                bmp.MakeTransparent(color);
                bitmapung = bmp.GetHbitmap();
                Win32.WindowsAPI.SetMenuItemBitmaps(hParentMenu, hMenuItem, 0, bitmapung, bitmapung);

                // In the second dropdown, items 0 to 2 receive the compare-schema, compare-data
                // and refresh images.
                hSubMenu = Win32.WindowsAPI.GetSubMenu(hParentMenu, 1);
                hMenuItem = Win32.WindowsAPI.GetMenuItemID(hSubMenu, 0);

                bmp = (Bitmap)resourceManager.GetObject("MCompareSchema");

                color = bmp.GetPixel(1, 1);
                bmp.MakeTransparent(color);
                bitmapung = bmp.GetHbitmap();
                Win32.WindowsAPI.SetMenuItemBitmaps(hParentMenu, hMenuItem, 0, bitmapung, bitmapung);

                hMenuItem = Win32.WindowsAPI.GetMenuItemID(hSubMenu, 1);
                bmp = (Bitmap)resourceManager.GetObject("MCompareData");

                color = bmp.GetPixel(1, 1);
                bmp.MakeTransparent(color);
                bitmapung = bmp.GetHbitmap();
                Win32.WindowsAPI.SetMenuItemBitmaps(hParentMenu, hMenuItem, 0, bitmapung, bitmapung);

                hMenuItem = Win32.WindowsAPI.GetMenuItemID(hSubMenu, 2);

                bmp = (Bitmap)resourceManager.GetObject("MRefresh");

                color = bmp.GetPixel(1, 1);
                bmp.MakeTransparent(color);
                bitmapung = bmp.GetHbitmap();
                Win32.WindowsAPI.SetMenuItemBitmaps(hParentMenu, hMenuItem, 0, bitmapung, bitmapung);

                // In the third dropdown, item 0 gets the migrate image and items 2 and 3 get the
                // archive images.
                hSubMenu = Win32.WindowsAPI.GetSubMenu(hParentMenu, 2);
                hMenuItem = Win32.WindowsAPI.GetMenuItemID(hSubMenu, 0);

                bmp = (Bitmap)resourceManager.GetObject("MMigrate");

                color = bmp.GetPixel(1, 1);
                bmp.MakeTransparent(color);
                bitmapung = bmp.GetHbitmap();
                Win32.WindowsAPI.SetMenuItemBitmaps(hParentMenu, hMenuItem, 0, bitmapung, bitmapung);

                hMenuItem = Win32.WindowsAPI.GetMenuItemID(hSubMenu, 2);

                bmp = (Bitmap)resourceManager.GetObject("MArchiveBase");

                color = bmp.GetPixel(1, 1);
                bmp.MakeTransparent(color);
                bitmapung = bmp.GetHbitmap();
                Win32.WindowsAPI.SetMenuItemBitmaps(hParentMenu, hMenuItem, 0, bitmapung, bitmapung);

                hMenuItem = Win32.WindowsAPI.GetMenuItemID(hSubMenu, 3);

                bmp = (Bitmap)resourceManager.GetObject("MArchiveCompare");

                color = bmp.GetPixel(1, 1);
                bmp.MakeTransparent(color);
                bitmapung = bmp.GetHbitmap();
                Win32.WindowsAPI.SetMenuItemBitmaps(hParentMenu, hMenuItem, 0, bitmapung, bitmapung);

                // In the fourth dropdown, only item 0 gets an image.
                hSubMenu = Win32.WindowsAPI.GetSubMenu(hParentMenu, 3);

                hMenuItem = Win32.WindowsAPI.GetMenuItemID(hSubMenu, 0);

                bmp = (Bitmap)resourceManager.GetObject("MHelp");

                color = bmp.GetPixel(1, 1);
                bmp.MakeTransparent(color);
                bitmapung = bmp.GetHbitmap();
                Win32.WindowsAPI.SetMenuItemBitmaps(hParentMenu, hMenuItem, 0, bitmapung, bitmapung);

            }
            catch (Exception ex)
            {
                 // A missing resource or a failed handle call lands here. The error is logged and
                 // the menu keeps whatever images were already set.
                 ApplicationLog.WriteInfo(ex);
            }
          
        }

        private void menuRefresh_Click(object sender, System.EventArgs e)
        {
            DoRefresh();
        }

        /// <summary>
        /// The recompare dialog receives three callbacks: compare the previous selection again,
        /// reselect objects (compare), or compare everything (compareAllObjects). The dialog
        /// decides which one runs.
        /// </summary>
        private void DoRefresh()
        {
            frmRecompareOptions frm = new frmRecompareOptions();
            frm.reCompareSelectedObjects = new frmRecompareOptions.ReCompareSelectedObjects(ReComparePreviouslySelectedObjects);
            frm.reSelectObjects = new frmRecompareOptions.ReSelectObjects(compare);
            frm.selectAllObjects = new frmRecompareOptions.SelectAllObjects(compareAllObjects);
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.ShowDialog(this);            
        }

        /// <summary>
        /// StartWaitProcess, then Sleep and DoEvents, let the wait UI paint before CompareDB blocks
        /// the UI thread. Both views are cleared before comparing so stale results are not mixed
        /// in. The finally block restores the cursor and calls StopWaitProcess even when the
        /// comparison throws.
        /// </summary>
        private void ReComparePreviouslySelectedObjects()
        {
            StartWaitProcess(ProcValue.Refresh);
            Thread.Sleep(50);
            Application.DoEvents();
            this.Cursor = Cursors.WaitCursor;
            try
            {
                this.Refresh();
                m_DBCompareOnce = true;
                tvDb.Nodes.Clear();
                lvAllObjects.Items.Clear();
                
                Application.DoEvents();

                m_DBDiff.CompareDB(this);
                Application.DoEvents();

                // tvDb is filtered by the five status checkboxes. tvDbFull is always built with
                // all five statuses, so it holds the unfiltered result whatever the checkboxes
                // say.
                CompareStatus filter = Util.GetCompareStatus(chkNoneChanged.Checked, chkBaseChanged.Checked, chkCompareChanged.Checked, chkColumnChanged.Checked, chkChildChanged.Checked);
                buildCompareResult(tvDb, filter);
                CompareStatus filter2 = Util.GetCompareStatus(true, true, true, true, true);
                buildCompareResult(tvDbFull, filter2);
                Application.DoEvents();           
            }
            catch (Exception ex)
            {
                ApplicationLog.WriteInfo(ex);
                MessageBox.Show(ex.Message, Util.APPLICANION_NAME + " Error");
            }
            finally
            {
                this.Cursor = Cursors.Default;
                StopWaitProcess();
            }
        }

        void panel1_MouseHover(object sender, System.EventArgs e)
        {
            // The tooltip text is rebuilt on every hover, so it matches the current connections.
            this.m_toolTip.SetToolTip(this.panel1, GetDBFullText());
        }

        /// <summary>
        /// Produces one line such as "Base side: [SRV1].[DB1][v2]  Compare side: [SRV2].[DB2]". A
        /// version name is appended only for a side whose connection type is Version.
        /// </summary>
        string GetDBFullText()
        {
            StringBuilder tmpSb = new StringBuilder();
            tmpSb.AppendFormat("Base side: [{0}].[{1}]",
                this.m_DBDiff.Base.ServerName,
                this.m_DBDiff.Base.DBName
                );
            if (this.m_DBDiff.Base.GetConnectionType == ConnectionType.Version)
                tmpSb.AppendFormat("[{0}]", this.m_DBDiff.Base.VersionName);

            tmpSb.AppendFormat("  Compare side: [{0}].[{1}]",
                this.m_DBDiff.Compared.ServerName,
                this.m_DBDiff.Compared.DBName
                );
            if (this.m_DBDiff.Compared.GetConnectionType == ConnectionType.Version)
                tmpSb.AppendFormat("[{0}]", this.m_DBDiff.Compared.VersionName);

            return tmpSb.ToString();
        }

        private void tvDb_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }

        private void tvDb_BeforeSelect(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
        {
 
        }



        /// <summary>
        /// Clears m_TreeMenu first, so each early return leaves an empty menu. Commands are
        /// attached only for database, table, stored procedure, view and function nodes. Any other
        /// node that passes the checks below also gets an empty menu.
        /// </summary>
        private void ContextMenuBuilder(TreeNode tn)
        {
            m_TreeMenu.MenuItems.Clear();

            if (this.tvDb == null)
            {
                return;
            }

            // Do nothing if no node is selected
            if (this.tvDb.SelectedNode == null || tn == null || !(tn is DataBaseTreeNode || tn.Tag != null))
            {
                return;
            }

            DBTreeNodeBase DBtn = null;
            if (tn is DataBaseTreeNode)
            {
                DBtn = (DataBaseTreeNode)tn;
            }
            else if (tn is TableTreeNode)
            {
                DBtn = (DBTreeNodeBase)tn;
            }
            else if (tn is StoredProcedureTreeNode)
            {
                DBtn = (DBTreeNodeBase)tn;
            }
            else if (tn is ViewTreeNode)
            {
                DBtn = (DBTreeNodeBase)tn;
            }
            else if (tn is FunctionTreeNode)
            {
                DBtn = (DBTreeNodeBase)tn;
            }

            // SortedList.Add throws ArgumentException on a duplicate key. Top-level display names
            // must therefore be unique and must not equal any ParentMenuName.
            if (DBtn != null)
            {

                SortedList groupedCommands = new SortedList();

                // Initialize the context menu based on the actions permitted
                foreach (ExplorerTreeNodeCommand command in DBtn.Commands)
                {
                    // The adapter gives each command a handler with the EventHandler signature
                    // that menu items require.
                    CommandEventHandlerAdapter adapter = new CommandEventHandlerAdapter(command);
                    // Is there a parent menu string?
                    if (command.ParentMenuName != String.Empty)
                    {
                        // If so, see if we have one already created for this menu>

                        if (groupedCommands.Contains(command.ParentMenuName))
                        {
                            // we already have a menu item in the menu with this name.  Just append the menu item to it
                            ((DBMenuItem)groupedCommands[command.ParentMenuName]).MenuItems.Add(new DBMenuItem(command.DisplayName, new System.EventHandler(adapter.AdapterMethod)));
                        }
                        else
                        {
                            // add a new menu
                            DBMenuItem item = new DBMenuItem(command.ParentMenuName);
                            // A new group item is created at the first command naming this parent;
                            // later commands with the same parent are appended to it.
                            item.MenuItems.Add(new DBMenuItem(command.DisplayName, new System.EventHandler(adapter.AdapterMethod)));
                            groupedCommands.Add(command.ParentMenuName, item);
                        }
                    }
                    else
                    {
                        DBMenuItem menuItem = new DBMenuItem(command.DisplayName, new System.EventHandler(adapter.AdapterMethod));
                        groupedCommands.Add(command.DisplayName, menuItem);
                    }
                }

                // Enumerating the SortedList yields keys in sorted order, so top-level items and
                // groups appear alphabetically. Items inside a group keep the order of
                // DBtn.Commands.
                System.Collections.IDictionaryEnumerator node = groupedCommands.GetEnumerator();
                while (node.MoveNext())
                {
                    m_TreeMenu.MenuItems.Add((DBMenuItem)node.Value);
                }
            }


        }

        private void tvDb_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            
          if (e.Button == MouseButtons.Right)
            {
                TreeNode node = tvDb.GetNodeAt(e.X, e.Y);
                // ContextMenuBuilder runs before the clicked node becomes SelectedNode, so its
                // SelectedNode null check sees the selection from before this click.
                ContextMenuBuilder(node);
                tvDb.SelectedNode = node;
            }

        }

        /// <summary>
        /// Nothing happens when both texts are empty. When m_eCompareStatus has the Different flag
        /// or is None, both texts are compared; for example, Different leads to compareText. Any
        /// other status only fills the source view.
        /// </summary>
        private void btnApply_Click(object sender, System.EventArgs e)
        {
            if(m_strSource==string.Empty&&m_strTargate==string.Empty)
                return;

            if((m_eCompareStatus & CompareStatus.Different)!=0||m_eCompareStatus == CompareStatus.None)
            {
               
                this.Cursor = Cursors.WaitCursor ;
                compareText(m_strSource,m_strTargate);
                this.Cursor = Cursors.Default;
                return;
            }

            fillSource(m_strSource);
                   
        }



        /// <summary>
        /// Repaints the filter and gradient panels after a resize and sets the three
        /// data-comparison buttons to the width of cmdViewTDetails. It then lays out the script
        /// list again.
        /// </summary>
        private void pnlSource_Resize(object sender, System.EventArgs e)
        {
            pnlFilterIgnore.Refresh();
            pnlDataFilter.Refresh();
            btnApply.Refresh();

            panelGradient1.Refresh();
            panelGradient2.Refresh();
            panelGradient3.Refresh();
            panelGradient4.Refresh();
            panelGradient5.Refresh();

            cmdViewDetails.Refresh();

            this.btnDataComparisonMigration.Width = cmdViewTDetails.Width;
            this.btnDataComparisonReport.Width = cmdViewTDetails.Width;
            this.btnFilterDataComparison.Width = cmdViewTDetails.Width;

            ResizeScriptListView();

        }

    }
}
