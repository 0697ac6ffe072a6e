/*
 * Lets the user choose the Base and Compared sides of a comparison, each either a live SQL Server
 * database or an archived version read through SQLDataManager, and writes those choices into the
 * two ServerDB objects of a shared DBDiff engine. The constructor snapshots both sides' settings
 * and connection types, then AssignServerComponents seeds the controls by toggling radio buttons,
 * whose handlers fill the server, database and version combos in a chain. OK runs
 * CheckServerRegistration, SaveToActiveProfile and ConnectDBs in that order. Any other close
 * restores the snapshots. Profiles are exchanged with the owner through three public delegates,
 * and assignProfileDataToForm replays a loaded profile into the controls.
 */
namespace PelriLix
{
	#region Using Directives
	using System;
	using System.Resources;
	using System.Drawing;
	using System.Web;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
    using PelriLix.Storage;
	#endregion

	/// <summary>
	/// Summary description for Connect.
	/// </summary>
	internal class frmConnect : System.Windows.Forms.Form 
	{
		// Const strings definition
        private const string SERVER_LIST_RETRIEVAL_HEADER = "garraNo server list retrieval"; 

		#region Members

        #region Delegates
        /// <summary>
        /// Has the same signature as the link-click handlers, so AssignServerComponents can pass
        /// lnkDB1_LinkClicked or lnkDB2_LinkClicked in and call it with two nulls to load one
        /// side's database list.
        /// </summary>
        private delegate void EstablishConnection(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs evArgs);
        /// <summary>
        /// Called by ArchiveProfile with m_ArchivedProfile and the values entered in the profiles
        /// dialog; the owner must assign archiveTheActiveProfile before Save Profile is used,
        /// because the call is made without a null check.
        /// </summary>
        public delegate void ArchiveTheActiveProfile(ArchivedProfile apArchivedProfile, string strProfileName, string strProfileOwner, string strProfileDescription, bool bProfileSavePasswords, bool bSaveAsPrivateProfile);
        /// <summary>
        /// Called by SetArchivedProfile just before assignProfileDataToForm, which then reads
        /// m_ArchivedProfile.Settings[0]; the delegate is expected to have filled that profile from
        /// the dataset and id it receives.
        /// </summary>
        public delegate void LoadActiveProfileFromArchive(DBDSArchivedProfiles in_dsArchivedProfiles, int in_iProfileID);
        /// <summary>
        /// Invoked from SaveToActiveProfile when the user answers Yes to resetting a loaded
        /// profile; the form clears the Settings table right after the call.
        /// </summary>
        public delegate void ResetActiveProfile();
        #endregion
        #region Comboes private storage
        /// <summary>
        /// Archived-version dataset for the Base side, loaded by VersionRadioFill in version mode;
        /// ServersBaseFill must find it loaded before it filters rows by server.
        /// </summary>
        private DBDSArchivedVersion m_dsBaseArchivedVersion = null;
        /// <summary>
        /// Rows of m_dsBaseArchivedVersion whose ServerName matches the selected Base server;
        /// DataBaseBaseFill filters this table further by database name.
        /// </summary>
        private DBDSArchivedVersion.ArchivedVersionDataTable m_dtBaseArchivedVersionDataBaseList = null;
        /// <summary>
        /// Rows for the selected Base server and database, sorted by Version descending; rows and
        /// cboVersionBase entries are added in the same order, and
        /// cboVersionBase_SelectedIndexChanged maps a combo index straight to the row at that
        /// index.
        /// </summary>
        private DBDSArchivedVersion.ArchivedVersionDataTable m_dtBaseArchivedVersionVersionList = null;

        /// <summary>
        /// Compared-side counterparts of the three Base fields above, loaded by
        /// VersionComparedFill, ServersCompareFill and DataBaseCompareFill in the same way.
        /// </summary>
        private DBDSArchivedVersion m_dsCompareArchivedVersion = null;
        private DBDSArchivedVersion.ArchivedVersionDataTable m_dtCompareArchivedVersionDataBaseList = null;
        private DBDSArchivedVersion.ArchivedVersionDataTable m_dtCompareArchivedVersionVersionList = null;

        /// <summary>
        /// Live database lists last returned by SPGetDataBaseList for each side; buildDBCombo and
        /// the fill methods replace them, and SetConnectionValues hands them to
        /// ServerDB.DataBaseList when OK is pressed.
        /// </summary>
        private DBDSDataBaseList.DBListDataTable m_dtBaseDBList = null;
        private DBDSDataBaseList.DBListDataTable m_dtCompareDBList = null;
        #endregion
        #region Variables
        /// <summary>
        /// Engine whose Base and Compared ServerDB objects this dialog edits in place while the
        /// user works, not only on OK.
        /// </summary>
        private DBDiff m_DBDiff;

        /// <summary>
        /// Profile object shared with the owner; SaveToActiveProfile writes row 0 of its Settings
        /// table and assignProfileDataToForm reads it back, clearing the Connect usage bit once
        /// applied.
        /// </summary>
        private ArchivedProfile m_ArchivedProfile;
        /// <summary>
        /// Set from outside the form; when true, SaveToActiveProfile asks before overwriting a
        /// profile whose stored Base server, database or version differs from the form.
        /// </summary>
        public bool IsActiveLoadedProfile = false;
        #endregion
        #region GUI objects
        private System.Windows.Forms.Button cmdCancel;
		private System.Windows.Forms.Button cmdConnect;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cboDatabase2;
		private System.Windows.Forms.TextBox txtPassword2;
		private System.Windows.Forms.TextBox txtUser2;
        private System.Windows.Forms.ComboBox cboServers2;
        private System.Windows.Forms.LinkLabel lnkDB2;
        private System.Windows.Forms.RadioButton optSQLAuth2;
        private System.Windows.Forms.RadioButton optNTAuth2;
        /// <summary>
        /// Filled by updateAuthenticationData while FrmAuthenticateUser is open, and read by
        /// assignProfileDataToForm only after that dialog returns OK.
        /// </summary>
        private string m_strAuthenticationFormUserName;
        private string m_strAuthenticationFormPassword;
        private System.Windows.Forms.RadioButton optSQLAuth1;
        private System.Windows.Forms.RadioButton optNTAuth1;
		private System.Windows.Forms.LinkLabel lnkDB1;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ComboBox cboDatabase1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox txtPassword1;
		private System.Windows.Forms.TextBox txtUser1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cboServers1;
		private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton optVersionBase;
        private System.Windows.Forms.RadioButton optLiveBase;
		private System.Windows.Forms.Panel pnlBase;
		private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton optLiveCompare;
        private System.Windows.Forms.RadioButton optVersionCompare;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        #endregion
        #region Connection parameters
        /// <summary>
        /// Mode of each side, copied from the engine in the constructor and reassigned only by the
        /// live and version radio handlers; most handlers branch on these fields rather than on the
        /// radio buttons themselves.
        /// </summary>
        private ConnectionType m_enBaseConnectionType;
        private ConnectionType m_enCompareConnectionType;
        private System.Windows.Forms.ComboBox cboVersionBase;
        private System.Windows.Forms.ComboBox cboVersionCompare;
        /// <summary>
        /// Settings captured by SaveServerSettings in the constructor; frmConnect_Closed restores
        /// them on any close other than OK, and SetConnectionValues reads IsLogin from them and
        /// writes the chosen DBName into them for a live side.
        /// </summary>
        private ServerDB m_OldBaseServerDB;
        private ServerDB m_OldComparedServerDB;
        /// <summary>
        /// Read once from IsRestoreLiveDBSettings; ServersBaseFill and ServersCompareFill query a
        /// live side's database list only while its flag is true and clear it on that pass, so
        /// later server changes leave the list to the Connect link.
        /// </summary>
        private bool m_BBaseRestoreLiveDBSettings;
        private bool m_BComparedRestoreLiveDBSettings;
        #endregion
        private System.Windows.Forms.HelpProvider helpProvider1;
        #region GUI Elements
        private System.Windows.Forms.LinkLabel lnkBaseBrowse;
        private System.Windows.Forms.LinkLabel lnkCompareBrowse;
        #endregion
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Button btnStartProfile;
        private System.Windows.Forms.Button btnLoadLastProfile;
        private System.Windows.Forms.Button btnGetProfiles;
        private System.Windows.Forms.Button btnRegisterServer;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Public delegate fields the owner assigns; the form calls them without checking for null.
        /// </summary>
        public ArchiveTheActiveProfile archiveTheActiveProfile;
        public LoadActiveProfileFromArchive loadActiveProfileFromArchive;
        public ResetActiveProfile resetActiveProfile;

        private System.Windows.Forms.ImageList imageList1;

        private EstablishConnection establishConnection;

		#endregion

		#region Constructor

		/// <summary>
		/// Form constructor 
		/// </summary>
		public frmConnect( DBDiff in_DBDiff, ArchivedProfile in_Profile )
		{
			// Both references are stored before InitializeComponent so that handlers fired while
			// controls are being set up can already reach the engine and the profile.
			m_DBDiff = in_DBDiff;
            m_ArchivedProfile = in_Profile;
			// 
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// get the connection state of the engine 
            m_OldBaseServerDB = m_DBDiff.Base.SaveServerSettings();
            // The snapshots are taken before AssignComponentsValues runs, because the radio and
            // combo handlers it triggers write server, database and version values straight into
            // m_DBDiff.Base and m_DBDiff.Compared.
            m_OldComparedServerDB = m_DBDiff.Compared.SaveServerSettings();
            m_BBaseRestoreLiveDBSettings = m_DBDiff.Base.IsRestoreLiveDBSettings();
            m_BComparedRestoreLiveDBSettings = m_DBDiff.Compared.IsRestoreLiveDBSettings();
			// The connection types are copied so AssignServerComponents can check the matching
			// radio button; the radio handlers then set these fields again as they run.
			m_enBaseConnectionType = m_DBDiff.Base.GetConnectionType;
			m_enCompareConnectionType = m_DBDiff.Compared.GetConnectionType;

			// base side init 
			AssignComponentsValues();
        }

        //Save the current DiffProperties include for code review
        private void SaveServerConnectionSettings( ServerDB oldServer, ServerDB currentServer )
        {
            // Copies six connection fields one by one, so oldServer keeps its own identity and
            // only these members change; any other ServerDB members are left as they were.
            oldServer.ServerName = currentServer.ServerName;
            oldServer.UserName = currentServer.UserName;
            oldServer.Password = currentServer.Password;
            oldServer.IsNTAuthentication = currentServer.IsNTAuthentication;
            oldServer.DBName = currentServer.DBName;
            oldServer.IsLogin = currentServer.IsLogin;
        }

		//11-12-04	Opitimze server retrieval
		private void AssignComponentsValues()
		{
            // Registration is switched off only when Util.SQLServerEdition returns exactly
            // "Desktop Engine"; any other edition string leaves the button as the designer set it.
            if( Util.SQLServerEdition() == "Desktop Engine" )
            {
                this.btnRegisterServer.Enabled = false;
            }

            // Base side
            AssignServerComponents( m_DBDiff.Base, m_enBaseConnectionType, this.optVersionBase, this.cboVersionBase,
                                    this.lnkBaseBrowse, this.optLiveBase, this.cboServers1, this.optNTAuth1,
                                    this.optSQLAuth1, this.txtUser1, this.txtPassword1, 
                                    new EstablishConnection(lnkDB1_LinkClicked), this.cboDatabase1 );  

            // Compared side
            AssignServerComponents( m_DBDiff.Compared, m_enCompareConnectionType, this.optVersionCompare, this.cboVersionCompare,
                                    this.lnkCompareBrowse, this.optLiveCompare, this.cboServers2, this.optNTAuth2,
                                    this.optSQLAuth2, this.txtUser2, this.txtPassword2, 
                                    new EstablishConnection(lnkDB2_LinkClicked), this.cboDatabase2 );  
        }

        /// <summary>
        /// Seeds one side of the dialog from its ServerDB: the mode radio buttons first, so their
        /// handlers fill the server list, then the server name and, for a live side, the
        /// authentication choice, credentials and database list. Base and Compared pass their own
        /// controls and link handler, so one body serves both.
        /// </summary>
        private void AssignServerComponents(  ServerDB inServerDB,
                                              ConnectionType enConnectionType,
                                              RadioButton rbVersion,
                                              ComboBox cboVersion,
                                              LinkLabel lnkBrowse,
                                              RadioButton rbLive,
                                              ComboBox cboServers,
                                              RadioButton rbNTAuthentication,
                                              RadioButton rbSQLAuthentication,
                                              TextBox txtUser,
                                              TextBox txtPassword,
                                              EstablishConnection ConnectToDB,
                                              ComboBox cboDatabases )
        {
            // The archived-mode radio and browse link are enabled for every side at startup; the
            // licence check happens later in the handlers.
            rbVersion.Enabled = true;
            lnkBrowse.Enabled = true;

            bool bSelectedLive = ( enConnectionType == ConnectionType.Live ) ? true : false;
            // Setting the live radio to the opposite value first guarantees that Checked really
            // changes, so CheckedChanged fires even when the designer default already matches;
            // with bSelectedLive true the second assignment runs the live handler, which sets live
            // mode and fills the server combo.
            rbLive.Checked = !bSelectedLive;
            rbLive.Checked = bSelectedLive;
            // For an archived side this runs the version handler, which switches the side to
            // version mode and loads archived servers, or rechecks live and shows a notice when
            // the licence lacks History_Support.
            rbVersion.Checked = !bSelectedLive;

            // Set ServerName 
            if( inServerDB.ServerName != string.Empty )
            {
                // The server text is set only when a name is stored, so an empty ServerName keeps
                // whatever the radio handler selected.
                cboServers.Text = inServerDB.ServerName;
            }
            // Turns the local aliases "." and "(local)", and the bare loopback address, into the
            // machine name before anything uses the text.
            AssignValidServerName( cboServers );

            // Authentication and credentials are seeded only for a live side; archived sides keep
            // these controls disabled by EnableBaseVersionMode or EnableCompareVersionMode.
            if( rbLive.Checked )
            {
                rbNTAuthentication.Checked = inServerDB.IsNTAuthentication;
                rbSQLAuthentication.Checked = !( rbNTAuthentication.Checked );

                // With Windows authentication the user and password boxes are blanked instead of
                // showing any stored SQL credentials.
                txtUser.Text = ( inServerDB.IsNTAuthentication ) ? string.Empty : inServerDB.UserName;
                txtPassword.Text = ( inServerDB.IsNTAuthentication ) ? string.Empty : inServerDB.Password;

                if( inServerDB.DBName != string.Empty )
                {
                    // A database list is fetched only when a database name was stored; the link
                    // handler validates the fields, writes them back into the engine and fills the
                    // database combo, with both event arguments null.
                    ConnectToDB( null, null );
                }
            }

            if( inServerDB.DBName != string.Empty )
            {
                // Assigned after the list has been filled, so the stored name can match an entry
                // that is already in the combo.
                cboDatabases.Text = inServerDB.DBName;
            }
        }
		#endregion

		#region Destructor

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Standard dispose pattern: managed components are released only when called from
			// Dispose, not from a finalizer, and the base Form cleanup always runs.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmConnect));
			this.cmdCancel = new System.Windows.Forms.Button();
			this.cmdConnect = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label12 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.cboVersionCompare = new System.Windows.Forms.ComboBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.lnkCompareBrowse = new System.Windows.Forms.LinkLabel();
			this.optLiveCompare = new System.Windows.Forms.RadioButton();
			this.optVersionCompare = new System.Windows.Forms.RadioButton();
			this.optSQLAuth2 = new System.Windows.Forms.RadioButton();
			this.optNTAuth2 = new System.Windows.Forms.RadioButton();
			this.lnkDB2 = new System.Windows.Forms.LinkLabel();
			this.label5 = new System.Windows.Forms.Label();
			this.cboDatabase2 = new System.Windows.Forms.ComboBox();
			this.label6 = new System.Windows.Forms.Label();
			this.txtPassword2 = new System.Windows.Forms.TextBox();
			this.txtUser2 = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.cboServers2 = new System.Windows.Forms.ComboBox();
			this.optSQLAuth1 = new System.Windows.Forms.RadioButton();
			this.optNTAuth1 = new System.Windows.Forms.RadioButton();
			this.lnkDB1 = new System.Windows.Forms.LinkLabel();
			this.label4 = new System.Windows.Forms.Label();
			this.cboDatabase1 = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.txtPassword1 = new System.Windows.Forms.TextBox();
			this.txtUser1 = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.cboServers1 = new System.Windows.Forms.ComboBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label9 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.cboVersionBase = new System.Windows.Forms.ComboBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.pnlBase = new System.Windows.Forms.Panel();
			this.lnkBaseBrowse = new System.Windows.Forms.LinkLabel();
			this.optVersionBase = new System.Windows.Forms.RadioButton();
			this.optLiveBase = new System.Windows.Forms.RadioButton();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.btnStartProfile = new System.Windows.Forms.Button();
			this.btnLoadLastProfile = new System.Windows.Forms.Button();
			this.btnGetProfiles = new System.Windows.Forms.Button();
			this.btnRegisterServer = new System.Windows.Forms.Button();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.groupBox2.SuspendLayout();
			this.panel1.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.pnlBase.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.SuspendLayout();
			// 
			// cmdCancel
			// 
			this.cmdCancel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(224)), ((System.Byte)(238)));
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.cmdCancel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cmdCancel.Location = new System.Drawing.Point(448, 432);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(78, 24);
			this.cmdCancel.TabIndex = 31;
			this.cmdCancel.Text = "&Cancel";
			this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
			// 
			// cmdConnect
			// 
			this.cmdConnect.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(224)), ((System.Byte)(238)));
			this.cmdConnect.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.cmdConnect.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cmdConnect.Location = new System.Drawing.Point(360, 432);
			this.cmdConnect.Name = "cmdConnect";
			this.cmdConnect.Size = new System.Drawing.Size(78, 24);
			this.cmdConnect.TabIndex = 30;
			this.cmdConnect.Text = "&Ok";
			this.cmdConnect.Click += new System.EventHandler(this.cmdConnect_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.label12);
			this.groupBox2.Controls.Add(this.label11);
			this.groupBox2.Controls.Add(this.cboVersionCompare);
			this.groupBox2.Controls.Add(this.groupBox4);
			this.groupBox2.Controls.Add(this.panel1);
			this.groupBox2.Controls.Add(this.optSQLAuth2);
			this.groupBox2.Controls.Add(this.optNTAuth2);
			this.groupBox2.Controls.Add(this.lnkDB2);
			this.groupBox2.Controls.Add(this.label5);
			this.groupBox2.Controls.Add(this.cboDatabase2);
			this.groupBox2.Controls.Add(this.label6);
			this.groupBox2.Controls.Add(this.txtPassword2);
			this.groupBox2.Controls.Add(this.txtUser2);
			this.groupBox2.Controls.Add(this.label7);
			this.groupBox2.Controls.Add(this.label8);
			this.groupBox2.Controls.Add(this.cboServers2);
			this.groupBox2.Location = new System.Drawing.Point(264, 40);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(264, 384);
			this.groupBox2.TabIndex = 27;
			this.groupBox2.TabStop = false;
			this.groupBox2.Enter += new System.EventHandler(this.groupBox2_Enter);
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(8, 16);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(240, 16);
			this.label12.TabIndex = 45;
			this.label12.Text = "Compared";
			// 
			// label11
			// 
			this.label11.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(220)), ((System.Byte)(229)), ((System.Byte)(207)));
			this.label11.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label11.Location = new System.Drawing.Point(8, 328);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(160, 16);
			this.label11.TabIndex = 44;
			this.label11.Text = "Version";
			// 
			// cboVersionCompare
			// 
			this.cboVersionCompare.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboVersionCompare.Enabled = false;
			this.cboVersionCompare.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cboVersionCompare.ItemHeight = 15;
			this.cboVersionCompare.Location = new System.Drawing.Point(8, 344);
			this.cboVersionCompare.Name = "cboVersionCompare";
			this.cboVersionCompare.Size = new System.Drawing.Size(240, 23);
			this.cboVersionCompare.TabIndex = 90;
			this.cboVersionCompare.SelectedIndexChanged += new System.EventHandler(this.cboVersionCompare_SelectedIndexChanged);
			// 
			// groupBox4
			// 
			this.groupBox4.Location = new System.Drawing.Point(0, 88);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(272, 3);
			this.groupBox4.TabIndex = 41;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "groupBox4";
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.lnkCompareBrowse);
			this.panel1.Controls.Add(this.optLiveCompare);
			this.panel1.Controls.Add(this.optVersionCompare);
			this.panel1.Location = new System.Drawing.Point(8, 32);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(248, 56);
			this.panel1.TabIndex = 39;
			// 
			// lnkCompareBrowse
			// 
			this.lnkCompareBrowse.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(220)), ((System.Byte)(229)), ((System.Byte)(207)));
			this.lnkCompareBrowse.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lnkCompareBrowse.Location = new System.Drawing.Point(192, 33);
			this.lnkCompareBrowse.Name = "lnkCompareBrowse";
			this.lnkCompareBrowse.Size = new System.Drawing.Size(48, 16);
			this.lnkCompareBrowse.TabIndex = 82;
			this.lnkCompareBrowse.TabStop = true;
			this.lnkCompareBrowse.Text = "browse";
			this.lnkCompareBrowse.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.lnkCompareBrowse.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkCompareBrowse_LinkClicked);
			// 
			// optLiveCompare
			// 
			this.optLiveCompare.Checked = true;
			this.optLiveCompare.Location = new System.Drawing.Point(8, 8);
			this.optLiveCompare.Name = "optLiveCompare";
			this.optLiveCompare.Size = new System.Drawing.Size(176, 16);
			this.optLiveCompare.TabIndex = 80;
			this.optLiveCompare.TabStop = true;
			this.optLiveCompare.Text = "Connect to a live server";
			this.optLiveCompare.CheckedChanged += new System.EventHandler(this.optLiveCompare_CheckedChanged);
			// 
			// optVersionCompare
			// 
			this.optVersionCompare.Location = new System.Drawing.Point(8, 32);
			this.optVersionCompare.Name = "optVersionCompare";
			this.optVersionCompare.Size = new System.Drawing.Size(192, 16);
			this.optVersionCompare.TabIndex = 81;
			this.optVersionCompare.Text = "Connect to an archived server";
			this.optVersionCompare.CheckedChanged += new System.EventHandler(this.optVersionCompare_CheckedChanged);
			// 
			// optSQLAuth2
			// 
			this.optSQLAuth2.Location = new System.Drawing.Point(24, 168);
			this.optSQLAuth2.Name = "optSQLAuth2";
			this.optSQLAuth2.Size = new System.Drawing.Size(208, 16);
			this.optSQLAuth2.TabIndex = 85;
			this.optSQLAuth2.Text = "Using SQL Server Authentication";
			this.optSQLAuth2.CheckedChanged += new System.EventHandler(this.optSQLAuthCompared_CheckedChanged);
			// 
			// optNTAuth2
			// 
			this.optNTAuth2.Checked = true;
			this.optNTAuth2.Location = new System.Drawing.Point(24, 144);
			this.optNTAuth2.Name = "optNTAuth2";
			this.optNTAuth2.Size = new System.Drawing.Size(192, 16);
			this.optNTAuth2.TabIndex = 84;
			this.optNTAuth2.TabStop = true;
			this.optNTAuth2.Text = "Using Windows Authentication";
			this.optNTAuth2.CheckedChanged += new System.EventHandler(this.optNTAuthCompared_CheckedChanged);
			// 
			// lnkDB2
			// 
			this.lnkDB2.Location = new System.Drawing.Point(160, 280);
			this.lnkDB2.Name = "lnkDB2";
			this.lnkDB2.Size = new System.Drawing.Size(88, 16);
			this.lnkDB2.TabIndex = 88;
			this.lnkDB2.TabStop = true;
			this.lnkDB2.Text = "Connect";
			this.lnkDB2.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.lnkDB2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkDB2_LinkClicked);
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(8, 288);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(160, 16);
			this.label5.TabIndex = 38;
			this.label5.Text = " Databases";
			// 
			// cboDatabase2
			// 
			this.cboDatabase2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboDatabase2.Enabled = false;
			this.cboDatabase2.Location = new System.Drawing.Point(8, 304);
			this.cboDatabase2.Name = "cboDatabase2";
			this.cboDatabase2.Size = new System.Drawing.Size(240, 23);
			this.cboDatabase2.Sorted = true;
			this.cboDatabase2.TabIndex = 89;
			this.cboDatabase2.TextChanged += new System.EventHandler(this.cboDatabase2_TextChanged);
			this.cboDatabase2.SelectedIndexChanged += new System.EventHandler(this.cboDatabase2_SelectedIndexChanged);
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(24, 232);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(88, 16);
			this.label6.TabIndex = 36;
			this.label6.Text = "Password";
			// 
			// txtPassword2
			// 
			this.txtPassword2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtPassword2.Location = new System.Drawing.Point(24, 248);
			this.txtPassword2.Name = "txtPassword2";
			this.txtPassword2.PasswordChar = '*';
			this.txtPassword2.Size = new System.Drawing.Size(216, 21);
			this.txtPassword2.TabIndex = 87;
			this.txtPassword2.Text = "";
			// 
			// txtUser2
			// 
			this.txtUser2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtUser2.Location = new System.Drawing.Point(24, 208);
			this.txtUser2.Name = "txtUser2";
			this.txtUser2.Size = new System.Drawing.Size(216, 21);
			this.txtUser2.TabIndex = 86;
			this.txtUser2.Text = "";
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(24, 192);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(120, 16);
			this.label7.TabIndex = 33;
			this.label7.Text = "User Name";
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(8, 96);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(240, 16);
			this.label8.TabIndex = 32;
			this.label8.Text = "SQL Servers";
			// 
			// cboServers2
			// 
			this.cboServers2.Location = new System.Drawing.Point(8, 112);
			this.cboServers2.Name = "cboServers2";
			this.cboServers2.Size = new System.Drawing.Size(240, 23);
			this.cboServers2.Sorted = true;
			this.cboServers2.TabIndex = 83;
			this.cboServers2.SelectedIndexChanged += new System.EventHandler(this.cboServers2_SelectedIndexChanged);
			this.cboServers2.Leave += new System.EventHandler(this.cboServers2_Leave);
			// 
			// optSQLAuth1
			// 
			this.optSQLAuth1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(220)), ((System.Byte)(229)), ((System.Byte)(207)));
			this.optSQLAuth1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.optSQLAuth1.Location = new System.Drawing.Point(24, 168);
			this.optSQLAuth1.Name = "optSQLAuth1";
			this.optSQLAuth1.Size = new System.Drawing.Size(208, 16);
			this.optSQLAuth1.TabIndex = 44;
			this.optSQLAuth1.Text = "Using SQL Server Authentication";
			this.optSQLAuth1.CheckedChanged += new System.EventHandler(this.optSQLAuthBase_CheckedChanged);
			// 
			// optNTAuth1
			// 
			this.optNTAuth1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(220)), ((System.Byte)(229)), ((System.Byte)(207)));
			this.optNTAuth1.Checked = true;
			this.optNTAuth1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.optNTAuth1.Location = new System.Drawing.Point(24, 144);
			this.optNTAuth1.Name = "optNTAuth1";
			this.optNTAuth1.Size = new System.Drawing.Size(192, 16);
			this.optNTAuth1.TabIndex = 43;
			this.optNTAuth1.TabStop = true;
			this.optNTAuth1.Text = "Using Windows Authentication";
			this.optNTAuth1.CheckedChanged += new System.EventHandler(this.optNTAuthBase_CheckedChanged);
			// 
			// lnkDB1
			// 
			this.lnkDB1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(220)), ((System.Byte)(229)), ((System.Byte)(207)));
			this.lnkDB1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lnkDB1.Location = new System.Drawing.Point(160, 280);
			this.lnkDB1.Name = "lnkDB1";
			this.lnkDB1.Size = new System.Drawing.Size(88, 16);
			this.lnkDB1.TabIndex = 47;
			this.lnkDB1.TabStop = true;
			this.lnkDB1.Text = "Connect";
			this.lnkDB1.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.lnkDB1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkDB1_LinkClicked);
			// 
			// label4
			// 
			this.label4.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(220)), ((System.Byte)(229)), ((System.Byte)(207)));
			this.label4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label4.Location = new System.Drawing.Point(8, 288);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(160, 16);
			this.label4.TabIndex = 38;
			this.label4.Text = " Databases";
			// 
			// cboDatabase1
			// 
			this.cboDatabase1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboDatabase1.Enabled = false;
			this.cboDatabase1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cboDatabase1.ItemHeight = 15;
			this.cboDatabase1.Location = new System.Drawing.Point(8, 304);
			this.cboDatabase1.Name = "cboDatabase1";
			this.cboDatabase1.Size = new System.Drawing.Size(240, 23);
			this.cboDatabase1.Sorted = true;
			this.cboDatabase1.TabIndex = 48;
			this.cboDatabase1.TextChanged += new System.EventHandler(this.cboDatabase1_TextChanged);
			this.cboDatabase1.SelectedIndexChanged += new System.EventHandler(this.cboDatabase1_SelectedIndexChanged);
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(220)), ((System.Byte)(229)), ((System.Byte)(207)));
			this.label3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label3.Location = new System.Drawing.Point(24, 232);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(88, 16);
			this.label3.TabIndex = 36;
			this.label3.Text = "Password";
			// 
			// txtPassword1
			// 
			this.txtPassword1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtPassword1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtPassword1.Location = new System.Drawing.Point(24, 248);
			this.txtPassword1.Name = "txtPassword1";
			this.txtPassword1.PasswordChar = '*';
			this.txtPassword1.Size = new System.Drawing.Size(216, 21);
			this.txtPassword1.TabIndex = 46;
			this.txtPassword1.Text = "";
			// 
			// txtUser1
			// 
			this.txtUser1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtUser1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtUser1.Location = new System.Drawing.Point(24, 208);
			this.txtUser1.Name = "txtUser1";
			this.txtUser1.Size = new System.Drawing.Size(216, 21);
			this.txtUser1.TabIndex = 45;
			this.txtUser1.Text = "";
			this.txtUser1.TextChanged += new System.EventHandler(this.txtUser1_TextChanged);
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(220)), ((System.Byte)(229)), ((System.Byte)(207)));
			this.label2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label2.Location = new System.Drawing.Point(24, 192);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(120, 16);
			this.label2.TabIndex = 33;
			this.label2.Text = "User Name";
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(220)), ((System.Byte)(229)), ((System.Byte)(207)));
			this.label1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.Location = new System.Drawing.Point(8, 96);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(240, 16);
			this.label1.TabIndex = 4;
			this.label1.Text = "SQL Servers";
			// 
			// cboServers1
			// 
			this.cboServers1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cboServers1.ItemHeight = 15;
			this.cboServers1.Location = new System.Drawing.Point(8, 112);
			this.cboServers1.Name = "cboServers1";
			this.cboServers1.Size = new System.Drawing.Size(240, 23);
			this.cboServers1.Sorted = true;
			this.cboServers1.TabIndex = 42;
			this.cboServers1.SelectedIndexChanged += new System.EventHandler(this.cboServers1_SelectedIndexChanged);
			this.cboServers1.Leave += new System.EventHandler(this.cboServers1_Leave);
			// 
			// groupBox1
			// 
			this.groupBox1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(220)), ((System.Byte)(229)), ((System.Byte)(207)));
			this.groupBox1.Controls.Add(this.label9);
			this.groupBox1.Controls.Add(this.label10);
			this.groupBox1.Controls.Add(this.cboVersionBase);
			this.groupBox1.Controls.Add(this.groupBox3);
			this.groupBox1.Controls.Add(this.pnlBase);
			this.groupBox1.Controls.Add(this.optSQLAuth1);
			this.groupBox1.Controls.Add(this.optNTAuth1);
			this.groupBox1.Controls.Add(this.lnkDB1);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.cboDatabase1);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.txtPassword1);
			this.groupBox1.Controls.Add(this.txtUser1);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.cboServers1);
			this.groupBox1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox1.Location = new System.Drawing.Point(0, 40);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(264, 384);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Enter += new System.EventHandler(this.groupBox1_Enter);
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(12, 16);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(240, 16);
			this.label9.TabIndex = 200;
			this.label9.Text = "Base";
			// 
			// label10
			// 
			this.label10.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(220)), ((System.Byte)(229)), ((System.Byte)(207)));
			this.label10.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label10.Location = new System.Drawing.Point(8, 328);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(160, 16);
			this.label10.TabIndex = 50;
			this.label10.Text = "Version";
			// 
			// cboVersionBase
			// 
			this.cboVersionBase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboVersionBase.Enabled = false;
			this.cboVersionBase.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cboVersionBase.ItemHeight = 15;
			this.cboVersionBase.Location = new System.Drawing.Point(8, 344);
			this.cboVersionBase.Name = "cboVersionBase";
			this.cboVersionBase.Size = new System.Drawing.Size(240, 23);
			this.cboVersionBase.TabIndex = 49;
			this.cboVersionBase.SelectedIndexChanged += new System.EventHandler(this.cboVersionBase_SelectedIndexChanged);
			// 
			// groupBox3
			// 
			this.groupBox3.Location = new System.Drawing.Point(0, 88);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(280, 3);
			this.groupBox3.TabIndex = 40;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "groupBox3";
			// 
			// pnlBase
			// 
			this.pnlBase.Controls.Add(this.lnkBaseBrowse);
			this.pnlBase.Controls.Add(this.optVersionBase);
			this.pnlBase.Controls.Add(this.optLiveBase);
			this.pnlBase.Location = new System.Drawing.Point(8, 32);
			this.pnlBase.Name = "pnlBase";
			this.pnlBase.Size = new System.Drawing.Size(248, 56);
			this.pnlBase.TabIndex = 39;
			// 
			// lnkBaseBrowse
			// 
			this.lnkBaseBrowse.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(220)), ((System.Byte)(229)), ((System.Byte)(207)));
			this.lnkBaseBrowse.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lnkBaseBrowse.Location = new System.Drawing.Point(192, 33);
			this.lnkBaseBrowse.Name = "lnkBaseBrowse";
			this.lnkBaseBrowse.Size = new System.Drawing.Size(48, 16);
			this.lnkBaseBrowse.TabIndex = 3;
			this.lnkBaseBrowse.TabStop = true;
			this.lnkBaseBrowse.Text = "browse";
			this.lnkBaseBrowse.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.lnkBaseBrowse.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkBaseBrowse_LinkClicked);
			// 
			// optVersionBase
			// 
			this.optVersionBase.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(220)), ((System.Byte)(229)), ((System.Byte)(207)));
			this.optVersionBase.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.optVersionBase.Location = new System.Drawing.Point(8, 32);
			this.optVersionBase.Name = "optVersionBase";
			this.optVersionBase.Size = new System.Drawing.Size(192, 16);
			this.optVersionBase.TabIndex = 2;
			this.optVersionBase.Text = "Connect to an archived server";
			this.optVersionBase.CheckedChanged += new System.EventHandler(this.optVersionBase_CheckedChanged);
			// 
			// optLiveBase
			// 
			this.optLiveBase.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(220)), ((System.Byte)(229)), ((System.Byte)(207)));
			this.optLiveBase.Checked = true;
			this.optLiveBase.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.optLiveBase.Location = new System.Drawing.Point(8, 8);
			this.optLiveBase.Name = "optLiveBase";
			this.optLiveBase.Size = new System.Drawing.Size(152, 16);
			this.optLiveBase.TabIndex = 1;
			this.optLiveBase.TabStop = true;
			this.optLiveBase.Text = "Connect to a live server";
			this.optLiveBase.CheckedChanged += new System.EventHandler(this.optLiveBase_CheckedChanged);
			// 
			// helpProvider1
			// 
			this.helpProvider1.HelpNamespace = "garraNo.chm";
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.btnStartProfile);
			this.groupBox5.Controls.Add(this.btnLoadLastProfile);
			this.groupBox5.Controls.Add(this.btnGetProfiles);
			this.groupBox5.Controls.Add(this.btnRegisterServer);
			this.groupBox5.Location = new System.Drawing.Point(0, 0);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(528, 50);
			this.groupBox5.TabIndex = 28;
			this.groupBox5.TabStop = false;
			this.groupBox5.Enter += new System.EventHandler(this.groupBox5_Enter);
			// 
			// btnStartProfile
			// 
			this.btnStartProfile.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(224)), ((System.Byte)(238)));
			this.btnStartProfile.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnStartProfile.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnStartProfile.Location = new System.Drawing.Point(416, 16);
			this.btnStartProfile.Name = "btnStartProfile";
			this.btnStartProfile.Size = new System.Drawing.Size(104, 24);
			this.btnStartProfile.TabIndex = 1;
			this.btnStartProfile.Text = "&Save Profile";
			this.btnStartProfile.Click += new System.EventHandler(this.btnStartProfile_Click);
			// 
			// btnLoadLastProfile
			// 
			this.btnLoadLastProfile.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(224)), ((System.Byte)(238)));
			this.btnLoadLastProfile.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnLoadLastProfile.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnLoadLastProfile.Location = new System.Drawing.Point(190, 16);
			this.btnLoadLastProfile.Name = "btnLoadLastProfile";
			this.btnLoadLastProfile.Size = new System.Drawing.Size(106, 24);
			this.btnLoadLastProfile.TabIndex = 3;
			this.btnLoadLastProfile.Text = "Load &Last Profile";
			this.btnLoadLastProfile.Click += new System.EventHandler(this.btnLoadLastProfile_Click);
			// 
			// btnGetProfiles
			// 
			this.btnGetProfiles.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(224)), ((System.Byte)(238)));
			this.btnGetProfiles.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnGetProfiles.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnGetProfiles.Location = new System.Drawing.Point(304, 16);
			this.btnGetProfiles.Name = "btnGetProfiles";
			this.btnGetProfiles.Size = new System.Drawing.Size(104, 24);
			this.btnGetProfiles.TabIndex = 2;
			this.btnGetProfiles.Text = "Open &Profile";
			this.btnGetProfiles.Click += new System.EventHandler(this.btnGetProfiles_Click);
			// 
			// btnRegisterServer
			// 
			this.btnRegisterServer.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(224)), ((System.Byte)(238)));
			this.btnRegisterServer.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnRegisterServer.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnRegisterServer.Location = new System.Drawing.Point(8, 16);
			this.btnRegisterServer.Name = "btnRegisterServer";
			this.btnRegisterServer.Size = new System.Drawing.Size(104, 24);
			this.btnRegisterServer.TabIndex = 4;
			this.btnRegisterServer.Text = "&Register Server";
			this.btnRegisterServer.Click += new System.EventHandler(this.btnRegisterServer_Click);
			// 
			// imageList1
			// 
			this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// frmConnect
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(220)), ((System.Byte)(229)), ((System.Byte)(207)));
			this.ClientSize = new System.Drawing.Size(530, 463);
			this.Controls.Add(this.groupBox5);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.cmdConnect);
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.groupBox1);
			this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			this.helpProvider1.SetHelpKeyword(this, "DBConnect.htm");
			this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmConnect";
			this.helpProvider1.SetShowHelp(this, true);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "DB Connect";
			this.Load += new System.EventHandler(this.frmConnect_Load);
			this.Closed += new System.EventHandler(this.frmConnect_Closed);
			this.VisibleChanged += new System.EventHandler(this.frmConnect_VisibleChanged);
			this.groupBox2.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.pnlBase.ResumeLayout(false);
			this.groupBox5.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		#region GUI Events

		/// <summary>
		/// Fill the database combo-box.
		/// </summary>
		private void lnkDB1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// The wait cursor is put back by checkValidators on a validation failure or by the
			// last line here; buildDBCombo's own early returns still fall through to that line.
			this.Cursor = Cursors.WaitCursor;

			//clear the database combo
			cboDatabase1.Items.Clear();
			// The combo is emptied and disabled first, so a failed validation or connection leaves
			// it empty; buildDBCombo enables it only after a successful query.
			cboDatabase1.Enabled = false;

			// validate SQL Server name and user name
			if( !checkValidators( cboServers1, txtUser1, optNTAuth1.Checked ) )
			{
				// checkValidators has already shown the message, focused the bad field and reset
				// the cursor.
				return;
			}

            // The trimmed values go into the engine before the query, so they stay there even when
            // the connection fails.
            m_DBDiff.Base.ServerName = cboServers1.Text.Trim();
            m_DBDiff.Base.UserName = txtUser1.Text.Trim();
            m_DBDiff.Base.Password = txtPassword1.Text.Trim();
            m_DBDiff.Base.IsNTAuthentication = optNTAuth1.Checked;

            // Queries the live database list with inBFromArchive false and inBIncreaseServer true,
            // so each successful click also passes the server through ManageLicense.IncreseServer
            // before the combo is filled.
            buildDBCombo(cboDatabase1, m_DBDiff.Base.ServerName, m_DBDiff.Base.UserName, m_DBDiff.Base.Password, m_DBDiff.Base.IsNTAuthentication, false, ref m_dtBaseDBList, true);
           
			this.Cursor = Cursors.Default;

		}

		/// <summary>
		/// Fill the database combo-box.
		/// </summary>
		private void lnkDB2_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Compared-side copy of lnkDB1_LinkClicked, working on cboServers2, txtUser2,
			// txtPassword2, optNTAuth2 and m_dtCompareDBList.
			this.Cursor = Cursors.WaitCursor;

			//clear the database combo
			cboDatabase2.Items.Clear();
			cboDatabase2.Enabled = false;

			// validate the SQL Server name and user name
			if( !checkValidators( cboServers2, txtUser2, optNTAuth2.Checked ) )
			{
				return;
			}

            // Written to the Compared engine side before the query, as on the Base side.
            m_DBDiff.Compared.ServerName = cboServers2.Text.Trim();
            m_DBDiff.Compared.UserName = txtUser2.Text.Trim();
            m_DBDiff.Compared.Password = txtPassword2.Text.Trim();
            m_DBDiff.Compared.IsNTAuthentication = optNTAuth2.Checked;
         
            // Same arguments as the Base call: live list, licence server count increased on
            // success.
            buildDBCombo(cboDatabase2, m_DBDiff.Compared.ServerName, m_DBDiff.Compared.UserName, m_DBDiff.Compared.Password, m_DBDiff.Compared.IsNTAuthentication, false, ref m_dtCompareDBList, true);

			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Check Combo-Box text validity
		/// </summary>
		private bool checkValidators( ComboBox cboServers, TextBox txtUserName, bool IsNTAuthentication )
		{
			// A server name made only of spaces counts as missing because the text is trimmed
			// first.
			if( cboServers.Text.Trim().Length == 0 )
			{
				MessageBox.Show( "\nUnable to connect \nServer name is missing" , Util.APPLICANION_NAME + " Alerts");
				cboServers.Focus();
				// Callers set the wait cursor and return at once on false, so it must be reset
				// here.
				this.Cursor = Cursors.Default;
				return false;
			}
			// A user name is required only for SQL Server authentication; the password may be
			// empty.
			if( !IsNTAuthentication && txtUserName.Text.Trim().Length == 0 ) 
			{
				MessageBox.Show( "\nUnable to connect to " + cboServers.Text.Trim() + "\nUser name is missing" , Util.APPLICANION_NAME + " Alerts");
				txtUserName.Focus();
				this.Cursor = Cursors.Default;
				return false;
			}
			return true;
		}

        /// <summary>
        /// Check is new server selected and handle registration if not ( if SQL version is 7 or higher )
        /// </summary>
        private void cmdConnect_Click( object sender, System.EventArgs e )
        {
            // Order matters: unregistered servers stop the flow before anything is saved, the
            // active profile is then updated from the controls, and DialogResult becomes OK only
            // if ConnectDBs succeeds, so a failed validation leaves the dialog open with the
            // profile already written.
            string strNonRegisteredServer = string.Empty;

            // If the servers list is not empty, check if selected server is registered
            if( cboServers1.Items.Contains( cboServers1.Text ) )
            {
                strNonRegisteredServer += cboServers1.Text;
            }

            // Check the validity of the assigned values
            if( !CheckServerRegistration() )
                return;

            // Save the connection to active profile
            SaveToActiveProfile();
            
            // Last step - Connect to the DBs
            if( ConnectDBs() )
                //Close the dialog
                DialogResult = DialogResult.OK;
        }

        //04-12-04
        private bool CheckServerRegistration()
        {
            // A server counts as registered when its text, or its upper-case form, is among the
            // combo items; for example "srv1" passes when the list holds "SRV1". Base is checked
            // first, so Compared is examined only when Base is registered and at most one name is
            // reported.
            string strNonRegisteredServer = string.Empty;
            // If the servers list is not empty, check if selected server is registered
            if( !cboServers1.Items.Contains( cboServers1.Text ) && !cboServers1.Items.Contains( cboServers1.Text.ToUpper() ) )
            {
                strNonRegisteredServer = cboServers1.Text;
            }
			else if( !cboServers2.Items.Contains( cboServers2.Text ) && !cboServers2.Items.Contains( cboServers2.Text.ToUpper() ) )
			{
				strNonRegisteredServer = cboServers2.Text;
            }
            // The message is built from the Util.REQUIRES_SERVER_REGISTRATION format with the
            // server name, then the registration flow opens; false is returned even if
            // registration succeeds, so the user has to press OK again.
            if( strNonRegisteredServer != string.Empty )
            {
                //Add New Server
                string strMsg = string.Format( Util.REQUIRES_SERVER_REGISTRATION, strNonRegisteredServer );
                MessageBox.Show( strMsg, Util.APPLICANION_NAME );
                btnRegisterServer_Click( null, null );
				return false;
            }
			return true;
		}

        //04-12-04
        public bool ConnectDBs()
        {
			// Nothing in the engine changes when validation fails; CheckValuesValidity shows its
			// own message.
			if( !CheckValuesValidity() )
				return false;

            // Base and Compared are set separately, each with its own snapshot, mode, database
            // combo and live list.
            SetConnectionValues( m_DBDiff.Base, m_OldBaseServerDB, m_enBaseConnectionType, cboDatabase1, m_dtBaseDBList );
			SetConnectionValues( m_DBDiff.Compared, m_OldComparedServerDB, m_enCompareConnectionType, cboDatabase2, m_dtCompareDBList );
									
			// Called after both SetConnectionValues calls because those fill DBCollation for each
			// side first.
			m_DBDiff.SetCaseSensetivity();

			// Every successful connection resets the deleted-object exclusions to true and clears
			// each Selected list to an empty string, so no filter from an earlier comparison
			// remains.
			m_DBDiff.ExcludeAllDeletedObject = true;
			m_DBDiff.ExcludeDeletedFN = true;
			m_DBDiff.ExcludeDeletedSP = true;
			m_DBDiff.ExcludeDeletedTable = true;
			m_DBDiff.ExcludeDeletedView = true;

			m_DBDiff.SelectedTables = "";
            m_DBDiff.SelectedSPs = "";
            m_DBDiff.SelectedViews = "";
            m_DBDiff.SelectedIndexs = "";
            m_DBDiff.SelectedChecks = "";
			m_DBDiff.SelectedForeignKeys = "";
			m_DBDiff.SelectedTriggers = "";

            // Set to true for both sides here whatever SetConnectionValues copied from the
            // snapshots, so this is the value the engine keeps.
            m_DBDiff.Base.IsLogin = true;
            m_DBDiff.Compared.IsLogin = true;

			return true;
		}

        //22-01-05
		private bool CheckValuesValidity()
		{
			// Checks run in a fixed order and stop at the first failure, each showing one message;
			// server names are required for every mode.
			if( cboServers1.Text.Trim() == string.Empty )
			{
                MessageBox.Show( "Base SQL Server must be selected.", Util.APPLICANION_NAME );
				return false;
			}
			if( cboServers2.Text.Trim() == string.Empty )
			{
                MessageBox.Show( "SQL Server for comparison must be selected.", Util.APPLICANION_NAME );
				return false;
			}

            // Check values if both live
			if( m_enBaseConnectionType == ConnectionType.Live && 
				m_enCompareConnectionType == ConnectionType.Live )
			{
				// Two live sides are rejected when either database is blank or when both use the
				// same server and the same trimmed database name; for example server SRV with
				// database Sales on both sides gives the "different databases" message.
				if( cboDatabase1.Text.Trim() == string.Empty ||
                    cboDatabase2.Text.Trim() == string.Empty ||
                    ( ( m_DBDiff.Base.ServerName == m_DBDiff.Compared.ServerName ) &&
                    ( cboDatabase1.Text.Trim() == cboDatabase2.Text.Trim() ) ) )
                {
                    // The engine's server names are refreshed from the trimmed combo text before
                    // returning false.
                    m_DBDiff.Base.ServerName = cboServers1.Text.Trim();
                    m_DBDiff.Compared.ServerName = cboServers2.Text.Trim();
                    if( cboDatabase1.Text.Trim() == string.Empty ||
                        cboDatabase2.Text.Trim() == string.Empty )
                    {
                        MessageBox.Show( "Please connect to Base and Compared databases.", Util.APPLICANION_NAME );
                    }
                    else
                    {
                        MessageBox.Show( "Please select different Base and Compared databases.", Util.APPLICANION_NAME );
                    }						
					return false;
				}
			}

            // Check values if both version
			if( m_enBaseConnectionType == ConnectionType.Version &&
				m_enCompareConnectionType == ConnectionType.Version )
			{
                // Two archived sides count as the same only when server, database and version text
                // all match; the same database in two versions passes.
                if( cboDatabase1.Text.Trim() == string.Empty ||
                    cboDatabase2.Text.Trim() == string.Empty ||
                    ( ( cboServers1.Text.Trim() == cboServers2.Text.Trim() ) &&
                    ( cboDatabase1.Text.Trim() == cboDatabase2.Text.Trim() ) &&
                    ( cboVersionBase.Text.Trim() == cboVersionCompare.Text.Trim() ) ) )
                {
                    m_DBDiff.Base.ServerName = cboServers1.Text.Trim();
                    m_DBDiff.Compared.ServerName = cboServers2.Text.Trim();
                    MessageBox.Show( "Please select different Base and Compared archived versions.", Util.APPLICANION_NAME );
                    return false;
				}
			}

			// Check database names if base is live
			if( m_enBaseConnectionType == ConnectionType.Live )
			{
				// Per-side checks follow: a live side needs a database, an archived side needs a
				// database and a version.
				if( cboServers1.Text.Trim() == string.Empty ||
					cboDatabase1.Text.Trim() == string.Empty )
				{
                    MessageBox.Show( "Base database must be selected.", Util.APPLICANION_NAME );
					return false;
				}
			}

			// Check database names if compared is live
			if( m_enCompareConnectionType == ConnectionType.Live )
			{
				if( cboServers2.Text.Trim() == string.Empty ||
					cboDatabase2.Text.Trim() == string.Empty )
				{
                    MessageBox.Show( "Database for comparison must be selected.", Util.APPLICANION_NAME );
					return false;
				}
			}

			// Check values if base is version
			if( m_enBaseConnectionType == ConnectionType.Version )
			{
				// An archived side needs server, database and version text, because
				// SetConnectionValues and the engine use the DBVersion chosen through the version
				// combo.
				if( cboServers1.Text.Trim() == string.Empty ||
					cboDatabase1.Text.Trim() == string.Empty ||
					cboVersionBase.Text.Trim() == string.Empty )
				{
                    MessageBox.Show( "Please select archived version.", Util.APPLICANION_NAME );
					return false;
				}
			}

			// Check values if compared is version
			if( m_enCompareConnectionType == ConnectionType.Version )
			{
				if( cboServers2.Text.Trim() == string.Empty ||
					cboDatabase2.Text.Trim() == string.Empty ||
					cboVersionCompare.Text.Trim() == string.Empty )
				{
                    MessageBox.Show( "Please select archived version.", Util.APPLICANION_NAME );
					return false;
				}
			}
			return true;
        }

        //04-12-04
        private void SetConnectionValues( ServerDB inServerDB,
                                          ServerDB inOldServerDB,
                                          ConnectionType enConnectionType,
                                          ComboBox cboDBs,
                                          DBDSDataBaseList.DBListDataTable dtDBList )
        {
            // Set IsLogin property as in general - "true" for all combinations 
            if( enConnectionType == ConnectionType.Live )
            {
                // For a live side IsLogin comes from the constructor snapshot, and the trimmed
                // database name is written into both the live settings and the snapshot.
                inServerDB.IsLogin = inOldServerDB.IsLogin;
                inOldServerDB.DBName = cboDBs.Text.Trim();
                inServerDB.DBName = cboDBs.Text.Trim();
                // The table reference last returned for this side is handed to the engine.
                inServerDB.DataBaseList = dtDBList;
			}
			else
			{
				// An archived side is always treated as logged in, since no live login is made for
				// it here.
				inServerDB.IsLogin = true;
            }

            // The mode and collation are set for both modes; the collation query uses the side's
            // current server, database, credentials and DBVersion, which the live radio handlers
            // set to 0 for a live side.
            inServerDB.GetConnectionType = enConnectionType;
            inServerDB.DBCollation = SQLDataManager.SPGetDBCollation( inServerDB.ServerName,
                                                                        inServerDB.DBName,
                                                                        inServerDB.UserName,
                                                                        inServerDB.Password,
                                                                        inServerDB.IsNTAuthentication,
                                                                        inServerDB.DBVersion );
        }
        
        //04-12-04
        private void cmdCancel_Click( object sender, System.EventArgs e )
        {
            // On a modal form this assignment closes the dialog, and frmConnect_Closed then
            // restores the snapshots.
            DialogResult = DialogResult.Cancel;
        }

		/// <summary>
		/// Add Connection info to the controls.
		/// </summary>
		private void setData()
		{	
			//Fill database combo
            buildDBCombo(cboDatabase1, m_DBDiff.Base.ServerName, m_DBDiff.Base.UserName, m_DBDiff.Base.Password, m_DBDiff.Base.IsNTAuthentication, false, ref m_dtBaseDBList, true); 
            // Both database lists are loaded from the credentials already in the engine before the
            // text fields are filled; SelectedItem then selects the stored database name when it
            // is among the returned names.
            buildDBCombo(cboDatabase2, m_DBDiff.Compared.ServerName, m_DBDiff.Compared.UserName, m_DBDiff.Compared.Password, m_DBDiff.Compared.IsNTAuthentication, false, ref m_dtCompareDBList, true);

			// A side whose server name is null or blank keeps its current control values.
			if( m_DBDiff.Base.ServerName != null && m_DBDiff.Base.ServerName.Trim().Length > 0 )
			{
				cboServers1.Text = m_DBDiff.Base.ServerName;
				txtUser1.Text = m_DBDiff.Base.UserName;
				txtPassword1.Text = m_DBDiff.Base.Password;
                cboDatabase1.SelectedItem = m_DBDiff.Base.DBName;
			}
			
			if( m_DBDiff.Compared.ServerName != null && m_DBDiff.Compared.ServerName.Trim().Length > 0 )
			{
				cboServers2.Text = m_DBDiff.Compared.ServerName;
				txtUser2.Text = m_DBDiff.Compared.UserName;
				txtPassword2.Text = m_DBDiff.Compared.Password;
                cboDatabase2.SelectedItem = m_DBDiff.Compared.DBName;
			}
		}

        /// <summary>
        /// Add Connection info to the Base Source controls.
        /// </summary>
        private void setDataBase()
        {	
            //Fill database combo
            buildDBCombo(cboDatabase1, m_DBDiff.Base.ServerName, m_DBDiff.Base.UserName, m_DBDiff.Base.Password, m_DBDiff.Base.IsNTAuthentication, false, ref m_dtBaseDBList, true); 

            // Base-only version of setData: list first, then server, credentials and database from
            // the engine.
            if( m_DBDiff.Base.ServerName != null && m_DBDiff.Base.ServerName.Trim().Length > 0 )
            {
                cboServers1.Text = m_DBDiff.Base.ServerName;
                txtUser1.Text = m_DBDiff.Base.UserName;
                txtPassword1.Text = m_DBDiff.Base.Password;
                cboDatabase1.SelectedItem = m_DBDiff.Base.DBName;
            }
        }

        /// <summary>
        /// Add Connection info to the Compared Source controls.
        /// </summary>
        private void setDataCompare()
        {	
            //Fill database combo
            buildDBCombo(cboDatabase2, m_DBDiff.Compared.ServerName, m_DBDiff.Compared.UserName, m_DBDiff.Compared.Password, m_DBDiff.Compared.IsNTAuthentication, false, ref m_dtCompareDBList, true);
			
			// Compared-only version of setData, with the same order as the Base method.
			if( m_DBDiff.Compared.ServerName != null && m_DBDiff.Compared.ServerName.Trim().Length > 0 )
			{
				cboServers2.Text = m_DBDiff.Compared.ServerName;
				txtUser2.Text = m_DBDiff.Compared.UserName;
				txtPassword2.Text = m_DBDiff.Compared.Password;
                cboDatabase2.SelectedItem = m_DBDiff.Compared.DBName;
			}
		}

        //03-12-04
        private void buildDBCombo( ComboBox in_Cmb,
                                   string inStrServerName,
                                   string inStrUserName,
                                   string inStrPassword,
                                   bool inBIsNTAuthentication, 
                                   bool inBFromArchive,
                                   ref DBDSDataBaseList.DBListDataTable inDtDBList, 
                                   bool inBIncreaseServer)
        {
            // Stays -1 unless at least one name is added, so an empty result selects nothing.
            int iSelectedIndex = -1;

            // Cleared before the server check, so even the early return leaves the combo empty.
            in_Cmb.Items.Clear();

            // Avoid calling empty Server - like Version is Default switch mode
            if( inStrServerName == null || inStrServerName == string.Empty )
            {
                // No query is made for an empty or null server name; the combo's Enabled state is
                // left unchanged.
                return;
            }

            try
            {
                // SPGetDataBaseList reports its status through this ref value, compared below with
                // the Util connection codes.
                int iRetRes = -1;

                // Get the DB list
                inDtDBList = SQLDataManager.SPGetDataBaseList( inStrServerName,
                                                               inStrUserName,
                                                               inStrPassword,
                                                               inBIsNTAuthentication,
                                                               inBFromArchive,
                                                               ref iRetRes ).DBList;

                // Handle error messages
                if( iRetRes == Util.CONNECTION_SERVER_FAILED )
                {
                    // On a server or login failure the method returns before the combo is filled,
                    // but inDtDBList already holds the returned table.
                    MessageBox.Show( "Server does not exist or access denieded", Util.APPLICANION_NAME );
                    return;
                }

                if( iRetRes == Util.CONNECTION_LOGIN_FAILED )
                {
                    // The user name appears in the message only for SQL Server authentication.
                    if ( !inBIsNTAuthentication )
                    {
                        MessageBox.Show( "Login failed for user '" + inStrUserName + "'", Util.APPLICANION_NAME );
                    }
                    else
                    {
                        MessageBox.Show( "Login failed.", Util.APPLICANION_NAME );
                    }
                    return;
                }

                //  Increase server usage
                if( inBIncreaseServer )
                {
                    // Runs only after a list was returned; MaxServerLimit, MaxCpuLimit, Err and
                    // Cancal stop before any name is added, leaving the combo empty while the
                    // caller's table reference already holds the new list.
                    switch( m_DBDiff.ManageLicense.IncreseServer( inStrServerName, inStrUserName, inStrPassword, inBIsNTAuthentication ) )
                    {
                        case QuadeRo.enLicRet.MaxServerLimit:
                        case QuadeRo.enLicRet.MaxCpuLimit:
                        case QuadeRo.enLicRet.Err:
                        case QuadeRo.enLicRet.Cancal:
                        {			
                            // The cursor is reset here because the callers set a wait cursor
                            // before calling.
                            Cursor = Cursors.Default;
                            
                            // Stop building combo
                            return;
                        }
                        // Any other licence result lets the combo be filled.
                        default:
                        {
                            break;
                        }
                    }	
                }

                // Rows that are null, have a null DBName or an empty DBName are skipped; the other
                // names are trimmed and added, and the combos are sorted, so index 0 is the first
                // name alphabetically.
                foreach( DBDSDataBaseList.DBListRow drDataBaseList in inDtDBList.Rows )
                {
                    if( drDataBaseList != null &&
                        !drDataBaseList.IsDBNameNull() &&
                        drDataBaseList.DBName != string.Empty )
                    {
                        in_Cmb.Items.Add( drDataBaseList.DBName.Trim() );
                        iSelectedIndex = 0;
                    }
                }
                // Selects the first entry when any name was added, or clears the selection when
                // none was.
                in_Cmb.SelectedIndex = iSelectedIndex;
                // Enabled even when the list ended up empty, once the query and licence check have
                // passed.
                in_Cmb.Enabled = true;
            }
            catch( System.Exception excep )
            {
                // Any exception is logged and shown under the server-list header; the combo stays
                // cleared.
                ApplicationLog.WriteInfo( excep );
                MessageBox.Show( excep.Message, SERVER_LIST_RETRIEVAL_HEADER );
            }
        }

		/// <summary>
		/// Fills a combo from the keys of ServerDB.DBList instead of querying the server; a side
		/// that is not logged in gets an empty, disabled combo.
		/// </summary>
		private void buildDBComboTmp( ServerDB in_ServerDB, ComboBox in_Cmb )
		{
			in_Cmb.Items.Clear();
			if( !( in_ServerDB.IsLogin ) )
			{
				in_Cmb.Enabled = false;
				return;
			}

			// Add Database names to DB Combo-box.
			System.Collections.IDictionaryEnumerator enumer = in_ServerDB.DBList.GetEnumerator();

			while( enumer.MoveNext() )
			{
				// Only the dictionary keys are shown; the values are not used here.
				in_Cmb.Items.Add( enumer.Key.ToString() );
			}
			in_Cmb.Enabled = true;
		}

        /// <summary>
        /// Walks SQL-DMO server groups depth first, appending "name;" for every registered server
        /// to the shared builder; subgroups are visited before the group's own servers, so group A
        /// holding S1 with subgroup B holding S2 gives "S2;S1;". The recursive calls fill the same
        /// builder, and the outer call returns its whole content.
        /// </summary>
        private string GetLiveServerList( SQLDMO.ServerGroups in_sgServerGroups, System.Text.StringBuilder inStrBldRetServerList )
        {
            string strServerGrp = string.Empty;

            // Refreshed at every level of the recursion; this call sits outside the try block, so
            // an exception from it propagates to the caller.
            in_sgServerGroups.Refresh( true );

            try
            {
                // An empty group collection adds nothing, and the builder's current content is
                // returned.
                if( in_sgServerGroups.Count > 0 )
                {
                    foreach( SQLDMO.ServerGroup sqlServerGroup in in_sgServerGroups )
                    {
                        GetLiveServerList( sqlServerGroup.ServerGroups, inStrBldRetServerList );

                        foreach( SQLDMO.RegisteredServer sqlRegisteredServer in sqlServerGroup.RegisteredServers )
                            inStrBldRetServerList.AppendFormat( "{0}{1}", sqlRegisteredServer.Name, ";" );
                    }

                }
            }
            catch( System.Exception excep )
            {
                // On an exception the message is shown and this level returns an empty string;
                // names already appended stay in the builder.
                MessageBox.Show( excep.Message, SERVER_LIST_RETRIEVAL_HEADER );
                return string.Empty;
            }
            return inStrBldRetServerList.ToString();
        }

        //12-12-04 Build an additional server list
        private void AddServerToCombo( ComboBox inCBServerList )
        {
            // Adds newly registered servers to an existing combo without clearing it, first from
            // the SQL-DMO groups, then from the comma-separated Util.m_strRegisteredServers.
            System.Text.StringBuilder bldr = new System.Text.StringBuilder();

            // Read SQL DMO server list and fill "SQL Servers" combo
            SQLDMO.Application objApp = new SQLDMO.Application();
            string strServer = GetLiveServerList( objApp.ServerGroups, bldr );

			if( strServer.Length != 0 )
				strServer.Remove( strServer.Length - 1, 1 );

            // The list ends in ';', so splitting "S1;S2;" gives "S1", "S2" and an empty entry,
            // which the check below skips.
            string[] arrSQLServers = strServer.Split( ";".ToCharArray() );

            foreach( string strServerName in arrSQLServers )
            {
                // If new server was registered, add it to the combo
                if( strServerName != null && strServerName != string.Empty && !inCBServerList.Items.Contains( strServerName.Trim() ) )
                    inCBServerList.Items.Add( strServerName.Trim() );
            }

            // Read and register manually registered servers
            if( Util.m_strRegisteredServers != null )
            {
                // Manually registered names are split on commas and compared untrimmed; empty
                // entries and names already present are skipped.
                string[] arrRegSrv = Util.m_strRegisteredServers.Split( ",".ToCharArray() );
                for( int iInd = 0; iInd < arrRegSrv.Length; iInd++ )
                {
                    if( arrRegSrv[iInd].Length > 0 && !inCBServerList.Items.Contains( arrRegSrv[iInd] ) )
                        inCBServerList.Items.Add( arrRegSrv[iInd] );
                }
            }
        }

        //12-10-04 Build Server list
		private void buildServerCombo()
		{
            // Browse for SQL Servers
            SQLDMO.Application objApp;
            // Used after filling so both combos start with no server selected.
            int iSelectedIndex = -1;
			// Clear server combo
            cboServers1.Items.Clear();
            // Both server combos are rebuilt from scratch: cleared, filled from the same SQL-DMO
            // groups, then from the manually registered list.
            cboServers2.Items.Clear();

            try
            {
                objApp = new SQLDMO.Application();
                // Refresh(true) reloads the registered-server groups before they are read.
                objApp.ServerGroups.Refresh( true );

                // The same group collection feeds both combos, so Base and Compared offer the same
                // servers.
                Util.FillComboFromDMOServerList( cboServers1, objApp.ServerGroups );
				Util.FillComboFromDMOServerList( cboServers2, objApp.ServerGroups );

                Util.FillComboFromManuallyRegisteredServerList( cboServers1 );
                Util.FillComboFromManuallyRegisteredServerList( cboServers2 );

                cboServers1.SelectedIndex = iSelectedIndex;
                cboServers2.SelectedIndex = iSelectedIndex;

			}
			catch( System.Exception excep)
			{	
                // An exception anywhere in the fill is only shown under the server-list header;
                // whatever was added before it stays in the combos.
                MessageBox.Show( excep.Message, SERVER_LIST_RETRIEVAL_HEADER );
			}
		}

        //04-12-04
        private void enableServerOption( string in_ServerName, string in_OptionName, string in_OptionValue)
		{
			// Builds a call to the sp_serveroption system procedure with its @server, @optname and
			// @optvalue parameters; the connection and execution are left to
			// SQLDataManager.SPExecuteNonQuery.
			System.Data.SqlClient.SqlCommand Cmd = new System.Data.SqlClient.SqlCommand("sp_serveroption");
			Cmd.Parameters.Add("@server",in_ServerName);
			Cmd.Parameters.Add("@optname",in_OptionName);
			Cmd.Parameters.Add("@optvalue",in_OptionValue);

			SQLDataManager.SPExecuteNonQuery( Cmd );
		}

        //04-12-04
		private bool checkSQLLogin(string in_ServerName)
		{
			// Checks access by selecting from master's sysobjects through a four-part name with
			// the given server as the first part.
			string SQLCmd = "select * ";
			// A null name becomes empty and each ']' is doubled so the name stays inside one
			// bracketed identifier; for example a]b becomes [a]]b].
			SQLCmd = SQLCmd + "from [" + ( in_ServerName ?? string.Empty ).Replace( "]", "]]" ) + "].[master].dbo.sysobjects";
			try
			{			
				// Any exception is taken as a failed login: it is logged, a message is shown and
				// false is returned.
				SQLDataManager.ExecuteNonQuery( SQLCmd );
			}
			catch( System.Exception excep )
			{
                ApplicationLog.WriteInfo( excep );
				MessageBox.Show( "Login to Server failed.\nPlease use Enterprise Manager to correct access user.", Util.APPLICANION_NAME );
				return false;
			}
			return true;
		}


        // Session if for handling LIVE/VERSION radio button users' changes //
        #region Radio live version changes support

        //12-12-04

        private void cboServers1_SelectedIndexChanged( object sender, System.EventArgs e )
        {
            // Reads the text of the sender, which for this handler is always cboServers1.
            string strBaseSrv = ( (ComboBox)sender ).Text;

            // An empty server empties and disables both the database and version combos, and
            // nothing is queried.
            if( strBaseSrv == string.Empty )
            {
                DisableTotalComboBox( this.cboDatabase1 );
                DisableTotalComboBox( this.cboVersionBase );
                return;
            }

            // In live mode a new server clears the database list and the password, so the user has
            // to connect again with credentials for that server.
            if( m_enBaseConnectionType == ConnectionType.Live )
            {
                DisableTotalComboBox( this.cboDatabase1 );
                this.txtPassword1.Clear();
            }

            // ServersBaseFill writes the server name into the engine and, depending on the mode,
            // refills the database combo.
            ServersBaseFill( strBaseSrv );
        }

        private void ServersBaseFill( string inStrServerName )
        {
			// Stays empty on every path that adds no names, so FillComboFromArray then gets an
			// empty list.
			string strDBList = string.Empty;

			// The engine's server name is updated before the empty-name check, so even an empty
			// selection is recorded.
			m_DBDiff.Base.ServerName = inStrServerName;

			if( inStrServerName == string.Empty )
			{
				return;
			}

			// Live Connection
			if( m_enBaseConnectionType == ConnectionType.Live )
			{
                // For a live side the database list is queried automatically only while the
                // restore flag is set; otherwise the method returns and the Connect link is
                // needed.
                if( !m_BBaseRestoreLiveDBSettings )
                {
                    return;
                }

                // Cleared before the query, so a failed query is not retried automatically on the
                // next server change.
                m_BBaseRestoreLiveDBSettings = false;

                // Filled by SPGetDataBaseList and compared with Util.CONNECTION_SERVER_FAILED and
                // Util.CONNECTION_LOGIN_FAILED below.
                int iRetRes = -1;

                // Get the DB list
                m_dtBaseDBList = SQLDataManager.SPGetDataBaseList( m_DBDiff.Base.ServerName,
                                                                   m_DBDiff.Base.UserName,
                                                                   m_DBDiff.Base.Password,
                                                                   m_DBDiff.Base.IsNTAuthentication,
                                                                   false,
                                                                   ref iRetRes ).DBList;

                // Handle error messages
                if( iRetRes == Util.CONNECTION_SERVER_FAILED )
                {
                    // On a connection or login failure the method returns without touching the
                    // database combo.
                    MessageBox.Show( "Server does not exist or access denied", Util.APPLICANION_NAME );
                    return;
                }

                if( iRetRes == Util.CONNECTION_LOGIN_FAILED )
                {
                    // The user name is shown in the message only when SQL Server authentication is
                    // selected.
                    if( this.optSQLAuth1.Checked )
                    {
                        MessageBox.Show( "Login failed for user '" + this.txtUser1.Text + "'", Util.APPLICANION_NAME );
                    }
                    else
                    {
                        MessageBox.Show( "Login failed.", Util.APPLICANION_NAME );
                    }
                    return;
                }

                // Enabled before the names are built; the list itself is filled at the end of the
                // method.
                cboDatabase1.Enabled = true;

                // The text boxes are refreshed from the engine's stored credentials, which were
                // used for the query.
                txtUser1.Text = m_DBDiff.Base.UserName;
                txtPassword1.Text = m_DBDiff.Base.Password;

				// Create Database names combo-box.
                strDBList = Util.ConvertColumnToStringWithNoDuplications( m_dtBaseDBList, m_dtBaseDBList.DBNameColumn.ColumnName, ";" );
            }
			else // Version connection
			{
                // Cleared in version mode too, so switching this side back to live does not query
                // automatically.
                m_BBaseRestoreLiveDBSettings = false;

                // The previous filtered table is emptied before the reference is replaced.
                if( m_dtBaseArchivedVersionDataBaseList != null )
                {
                    m_dtBaseArchivedVersionDataBaseList.Clear();
                }

                // Keeps only the rows of the archived-version dataset whose ServerName equals the
                // selected server, passing the value wrapped in single quotes; the dataset must
                // already be loaded by VersionRadioFill.
                m_dtBaseArchivedVersionDataBaseList = (DBDSArchivedVersion.ArchivedVersionDataTable) Util.CopyPartOfDataTable( m_dsBaseArchivedVersion.ArchivedVersion,
                                                                                             m_dsBaseArchivedVersion.ArchivedVersion.ServerNameColumn.ColumnName,
                                                                                             "'" + inStrServerName + "'" );                              
                                                                                                                      
                // A null or empty result leaves the database list empty.
                if( m_dtBaseArchivedVersionDataBaseList != null && m_dtBaseArchivedVersionDataBaseList.Count > 0 )
				{
					// Distinct database names are joined with ';' for FillComboFromArray.
					strDBList = Util.ConvertColumnToStringWithNoDuplications( m_dtBaseArchivedVersionDataBaseList, m_dsBaseArchivedVersion.ArchivedVersion.DBNameColumn.ColumnName, ";" );
				}
            }
            // Both modes end here: the combo gets the ';'-separated names and the engine's current
            // DBName is passed for preselection.
            Util.FillComboFromArray( cboDatabase1, strDBList, m_DBDiff.Base.DBName );
		}

        /// <summary>
        /// Compared-side copy of cboServers1_SelectedIndexChanged, working on cboDatabase2,
        /// cboVersionCompare and txtPassword2.
        /// </summary>
        private void cboServers2_SelectedIndexChanged( object sender, System.EventArgs e )
        {
            // The sender is always cboServers2 for this handler.
            string strBaseSrv = ( (ComboBox)sender ).Text;

            if( strBaseSrv == string.Empty )
            {
                DisableTotalComboBox( this.cboDatabase2 );
                DisableTotalComboBox( this.cboVersionCompare );
                return;
            }

            if( m_enCompareConnectionType == ConnectionType.Live )
            {
                DisableTotalComboBox( this.cboDatabase2 );
                this.txtPassword2.Clear();
            }
            ServersCompareFill( strBaseSrv );
        }

        /// <summary>
        /// Compared-side copy of ServersBaseFill, using m_BComparedRestoreLiveDBSettings,
        /// m_dtCompareDBList and m_dsCompareArchivedVersion.
        /// </summary>
        private void ServersCompareFill( string inStrServerName )
        {
			string strDBList = string.Empty;

			// Recorded in the engine before the empty check, as on the Base side.
			m_DBDiff.Compared.ServerName = inStrServerName;

			if( inStrServerName == string.Empty )
			{
				return;
			}

			// Live Connection
			if( m_enCompareConnectionType == ConnectionType.Live )
			{
                // Automatic live querying depends on the one-shot restore flag here as well.
                if( !m_BComparedRestoreLiveDBSettings )
                {
                    return;
                }

                // Cleared before the query so it runs at most once.
                m_BComparedRestoreLiveDBSettings = false;

                int iRetRes = -1;

                // Get the DB list
                m_dtCompareDBList = SQLDataManager.SPGetDataBaseList( m_DBDiff.Compared.ServerName,
                                                                      m_DBDiff.Compared.UserName,
                                                                      m_DBDiff.Compared.Password,
                                                                      m_DBDiff.Compared.IsNTAuthentication,
                                                                      false,
                                                                      ref iRetRes ).DBList;

                // Handle error messages
                if( iRetRes == Util.CONNECTION_SERVER_FAILED )
                {
                    MessageBox.Show( "Server does not exist or access denieded", Util.APPLICANION_NAME );
                    return;
                }

                if( iRetRes == Util.CONNECTION_LOGIN_FAILED )
                {
                    if ( this.optSQLAuth2.Checked )
                    {
                        MessageBox.Show( "Login failed for user '" + this.txtUser2.Text + "'", Util.APPLICANION_NAME );
                    }
                    else
                    {
                        MessageBox.Show( "Login failed.", Util.APPLICANION_NAME );
                    }
                    return;
                }
                
                // Enabled before the list is built, as on the Base side.
                cboDatabase2.Enabled = true;

                this.txtUser2.Text = m_DBDiff.Compared.UserName;
                this.txtPassword2.Text = m_DBDiff.Compared.Password;
 
				// Create Database names combo-box.
                strDBList = Util.ConvertColumnToStringWithNoDuplications( m_dtCompareDBList, m_dtCompareDBList.DBNameColumn.ColumnName, ";" );
            }
			else // Version connection
			{
                // The old filtered table is emptied before the new filter result replaces it.
                if( m_dtCompareArchivedVersionDataBaseList != null )
                {
                    m_dtCompareArchivedVersionDataBaseList.Clear();
                }   	
         
                // Filters the Compared archived dataset by server, with the value wrapped in
                // single quotes.
                m_dtCompareArchivedVersionDataBaseList = (DBDSArchivedVersion.ArchivedVersionDataTable) Util.CopyPartOfDataTable( m_dsCompareArchivedVersion.ArchivedVersion,
                                                                                                                         m_dsCompareArchivedVersion.ArchivedVersion.ServerNameColumn.ColumnName,
                                                                                                                         "'" + inStrServerName + "'" );

				if( m_dtCompareArchivedVersionDataBaseList != null && m_dtCompareArchivedVersionDataBaseList.Count > 0 )
				{
					strDBList = Util.ConvertColumnToStringWithNoDuplications( m_dtCompareArchivedVersionDataBaseList, m_dsCompareArchivedVersion.ArchivedVersion.DBNameColumn.ColumnName, ";" );
				}
			}
            // The engine's current Compared DBName is passed for preselection.
            Util.FillComboFromArray( cboDatabase2, strDBList, m_DBDiff.Compared.DBName );
		}


        private void optVersionBase_CheckedChanged( object sender, System.EventArgs e )
        {
            // Acts only on the radio that becomes checked; the unchecked event for the other radio
            // is ignored.
            if( ( (RadioButton)sender ).Checked )
            {
                // Without the History_Support licence bit, live mode is checked again, which runs
                // the live handler, and the professional-feature notice is shown.
                if( ( m_DBDiff.ManageLicense.Features & (int)Features.History_Support ) == 0 )
                {
                    this.optLiveBase.Checked = true;
                    NotSupportedFunctionality iType = NotSupportedFunctionality.OpenDBVersionList;
                    Util.ShowProfessionalFunctionality( ref iType );
                    return;
                }

                Cursor = Cursors.WaitCursor;
                // The mode is set before EnableBaseVersionMode and the fill, because
                // VersionRadioFill branches on it.
                m_enBaseConnectionType = ConnectionType.Version;
                EnableBaseVersionMode();
                VersionBaseFill();
                Cursor = Cursors.Default;
            }
        }

        //13-12-04 Hmmmmmmmmmm....
        private void VersionBaseFill()
        {
            // Passes the current Base mode, so the same call loads either the live SQL-DMO server
            // list or the distinct servers of the archived versions.
            VersionRadioFill( m_enBaseConnectionType, ref m_dsBaseArchivedVersion,
                              cboServers1, m_DBDiff.Base.ServerName );
        }
        
        //12-12-04 Generic method
        private void VersionRadioFill( ConnectionType inEnBaseConnectionType,
                                       ref DBDSArchivedVersion inDsBaseArchivedVersion,
                                       ComboBox inCboBox,
                                       string inStrServerName )
        {
            
            // Receives either the ';'-separated live servers or the distinct archived server
            // names.
            string strServerList = string.Empty;

            try
            {
                // Live mode makes the combo editable so a server not in the list can be typed.
                if( inEnBaseConnectionType == ConnectionType.Live )
                {
                    // Make possible to insert user defined server
                    inCboBox.DropDownStyle = ComboBoxStyle.DropDown;

                    System.Text.StringBuilder bldr = new System.Text.StringBuilder();

                    // Read SQL DMO server list and fill "SQL Servers" combo
                    SQLDMO.Application objApp = new SQLDMO.Application();
                    // GetLiveServerList returns names with a trailing ';', which
                    // FillComboFromArray receives along with the names.
                    strServerList = GetLiveServerList( objApp.ServerGroups, bldr );

					if( strServerList.Length != 0 )
						strServerList.Remove( strServerList.Length - 1, 1 );
                }
                else
                {
                    // Prevent manual insert in combo
                    inCboBox.DropDownStyle = ComboBoxStyle.DropDownList;

                    // Get the archived version list
                    inDsBaseArchivedVersion = SQLDataManager.SPGetArchivedVersions();

                    // The archived dataset is stored through the ref parameter and its distinct
                    // ServerName values are joined with ';'.
                    if( inDsBaseArchivedVersion != null && inDsBaseArchivedVersion.ArchivedVersion != null )
                    {
                        //fill combo array list
                        strServerList = Util.ConvertColumnToStringWithNoDuplications( inDsBaseArchivedVersion.ArchivedVersion, 
															inDsBaseArchivedVersion.ArchivedVersion.ServerNameColumn.ColumnName, 
															";" );
                    }
				}
				
				// Fills the combo and preselects the server currently stored in the engine.
				Util.FillComboFromArray( inCboBox, strServerList, inStrServerName );

				// Add this computer to the list of hosts
				if( !inCboBox.Items.Contains( System.Environment.MachineName.ToUpper() ) )
				{
					// The upper-case machine name is added in both modes whenever it is missing.
					inCboBox.Items.Add( System.Environment.MachineName.ToUpper() );
				}
        
				//  Add Non-sql servers
				if( Util.m_strRegisteredServers != null && inEnBaseConnectionType == ConnectionType.Live )
				{
					// Manually registered names are added only in live mode, since archived
					// versions can only come from servers already in the archive.
					string[] arServers = Util.m_strRegisteredServers.Split( ",".ToCharArray() );
					for( int ind = 0; ind < arServers.Length; ind ++ )
					{
						if( arServers[ind].Length > 0 &&  !inCboBox.Items.Contains( arServers[ind] ) )
						{
							inCboBox.Items.Add( arServers[ind] );
						}
					}
                }
                // Set first item as selected if neccessary
                if( !inCboBox.Items.Contains( inCboBox.Text ) )
                {
                    // Don't select anything if list is empty
                    if( inCboBox.Items.Count == 0 )
                    {
                        // An empty list gets empty text, so nothing is selected.
                        inCboBox.Text = string.Empty;
                    }
                    else
                    {
                        // Selecting index 0 fires the server combo's SelectedIndexChanged handler,
                        // which in turn fills the database combo.
                        inCboBox.SelectedIndex = 0;
                    }
                }
            }
            catch( System.Exception excep )
            {
                // An exception shows the message and leaves the combo as far as it was filled.
                MessageBox.Show( excep.Message, SERVER_LIST_RETRIEVAL_HEADER );
                return;  
            }			
		}


        /// <summary>
        /// Compared-side copy of optVersionBase_CheckedChanged.
        /// </summary>
        private void optVersionCompare_CheckedChanged( object sender, System.EventArgs e )
        {
            if( ( (RadioButton)sender ).Checked )
            {
                // Without History_Support the Compared side is returned to live mode and the
                // notice is shown.
                if( ( m_DBDiff.ManageLicense.Features & (int)Features.History_Support ) == 0 )
                {
                    this.optLiveCompare.Checked = true;
                    NotSupportedFunctionality iType = NotSupportedFunctionality.OpenDBVersionList;
                    Util.ShowProfessionalFunctionality( ref iType );
                    return;
                }

                Cursor = Cursors.WaitCursor;
                m_enCompareConnectionType = ConnectionType.Version;
                EnableCompareVersionMode();
                VersionComparedFill();
                Cursor = Cursors.Default;
            }
        }

         //13-12-04 Hmmmmmmmmmm....
        private void VersionComparedFill()
        {
            // Passes the current Compared mode and its own dataset field, so live or archived
            // servers are loaded as for Base.
            VersionRadioFill( m_enCompareConnectionType, ref m_dsCompareArchivedVersion,
                              cboServers2, m_DBDiff.Compared.ServerName );
        }


        private void optLiveBase_CheckedChanged( object sender, System.EventArgs e )
        {
            // Runs only when the live radio becomes checked.
            if( ( (RadioButton)sender ).Checked )
            {
                Cursor = Cursors.WaitCursor;
                m_enBaseConnectionType = ConnectionType.Live;
                // DBVersion 0 marks a live side; SaveToActiveProfile stores it as BaseVersionID,
                // and assignProfileDataToForm treats 0 as live.
                m_DBDiff.Base.DBVersion  = 0;
                EnableBaseLiveMode();


                // In live mode this reloads the server combo from SQL-DMO and the manually
                // registered list.
                VersionBaseFill();
                Cursor = Cursors.Default;
            }
        }

        private void optLiveCompare_CheckedChanged( object sender, System.EventArgs e )
        {
            if( ( (RadioButton)sender ).Checked )
            {
                Cursor = Cursors.WaitCursor;
                m_enCompareConnectionType = ConnectionType.Live;
                // DBVersion 0 marks the Compared side as live for the profile and the collation
                // query.
                m_DBDiff.Compared.DBVersion  = 0;
                EnableCompareLiveMode();

                VersionComparedFill();
                Cursor = Cursors.Default;
            }
        }


        /// <summary>
        /// Checking optNTAuth1 or optSQLAuth1 here fires their CheckedChanged handlers, which set
        /// the credential boxes' Enabled state and, for the NT radio, clear the database combo.
        /// </summary>
        private void EnableBaseLiveMode()
        {
            // Server
            cboServers1.Enabled = true;
            // Auth
            if( m_DBDiff.Base.IsNTAuthentication && !( Util.m_BIsSqlAuthenticationOnly ) )
            {
				// Windows authentication is preselected only when the engine uses it and the
				// application is not limited to SQL Server authentication.
				optNTAuth1.Enabled = true;
                optNTAuth1.Checked = true;
                optSQLAuth1.Enabled = true;
                txtUser1.Enabled = false;
                txtPassword1.Enabled = false;
            }
            else
            {
				// When only SQL Server authentication is allowed, the Windows option is disabled
				// and SQL authentication is forced on.
				if( Util.m_BIsSqlAuthenticationOnly )
				{
					optNTAuth1.Enabled = false;
				}
				else
				{
					optNTAuth1.Enabled = true;
				}
				optSQLAuth1.Enabled = true;
                optSQLAuth1.Checked = true;
                txtUser1.Enabled = true;
                txtPassword1.Enabled = true;
            }
            // Connect
            lnkDB1.Enabled = true;
            // Database
            DisableTotalComboBox( cboDatabase1 );
            // Version
            DisableTotalComboBox( cboVersionBase );

        }

        /// <summary>
        /// Empties the items, clears the selection and disables the combo; used whenever a list may
        /// no longer match the current server or authentication.
        /// </summary>
        private void DisableTotalComboBox( ComboBox inCboBox )
        {
            inCboBox.Items.Clear();
            inCboBox.SelectedIndex = -1;
            inCboBox.Enabled = false;
        }

        /// <summary>
        /// Only disables the given button.
        /// </summary>
        private void DisableVersionsButton( Button inBtnVersions )
        {
            inBtnVersions.Enabled = false;
        }

        /// <summary>
        /// Archived lists come from SQLDataManager.SPGetArchivedVersions, which takes none of the
        /// values in these boxes, so authentication, credentials and the Connect link are disabled
        /// and the password is cleared.
        /// </summary>
        private void EnableBaseVersionMode()
        {
            // Server
            cboServers1.Enabled = true;
            // Database
            cboDatabase1.Enabled = true;
            // Version
            cboVersionBase.Enabled = true;
            // Auth
            optNTAuth1.Enabled = false;
            optSQLAuth1.Enabled = false;
            txtUser1.Enabled = false;
            // Password
            txtPassword1.Clear();
            txtPassword1.Enabled = false;
            // Connect
            lnkDB1.Enabled = false;
        }


        /// <summary>
        /// Compared-side copy of EnableBaseLiveMode, driven by
        /// m_DBDiff.Compared.IsNTAuthentication.
        /// </summary>
        private void EnableCompareLiveMode()
        {
            // Server
            cboServers2.Enabled = true;
            // Auth
            if( m_DBDiff.Compared.IsNTAuthentication && !( Util.m_BIsSqlAuthenticationOnly ) )
            {
				// Windows authentication is preselected only when the Compared side uses it and
				// SQL-only mode is off.
				optNTAuth2.Enabled = true;
                optNTAuth2.Checked = true;
                optSQLAuth2.Enabled = true;
                txtUser2.Enabled = false;
                txtPassword2.Enabled = false;
            }
            else
            {
				// SQL-only mode disables the Windows option for the Compared side.
				if( Util.m_BIsSqlAuthenticationOnly )
				{
					optNTAuth2.Enabled = false;
				}
				else
				{
					optNTAuth2.Enabled = true;
				}
				optSQLAuth2.Enabled = true;
                optSQLAuth2.Checked = true;
                txtUser2.Enabled = true;
                txtPassword2.Enabled = true;
            }
            // Connect
            lnkDB2.Enabled = true;
            // Database
            DisableTotalComboBox( cboDatabase2 );
            // Version
            DisableTotalComboBox( cboVersionCompare );

        }

        /// <summary>
        /// Compared-side copy of EnableBaseVersionMode.
        /// </summary>
        private void EnableCompareVersionMode()
        {
            // Server
            cboServers2.Enabled = true;
            // Database
            cboDatabase2.Enabled = true;
            // Version
            cboVersionCompare.Enabled = true;
            // Auth
            optNTAuth2.Enabled = false;
            optSQLAuth2.Enabled = false;
            txtUser2.Enabled = false;
            // Password
            txtPassword2.Clear();
            txtPassword2.Enabled = false;
            // Connect
            lnkDB2.Enabled = false;
        }


        //12-12-04
        private void cboDatabase1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Reads the text of cboDatabase1, the only sender of this handler.
            string strBaseDB = ( (ComboBox)sender ).Text;

            // Only archived mode reacts; a live database choice reaches the engine in
            // SetConnectionValues when OK is pressed.
            if( m_enBaseConnectionType == ConnectionType.Version )
            {
                DataBaseBaseFill( strBaseDB );
            }
        }

        //13-12-04
        private void DataBaseBaseFill( string inStrDBName )
        {
            // Written to the engine even when empty, before the early return.
            m_DBDiff.Base.DBName = inStrDBName;

            if( inStrDBName == string.Empty )
            {
                return;
            }

            // The version list is rebuilt each time the database changes.
            cboVersionBase.Items.Clear();

            if( m_dtBaseArchivedVersionVersionList != null )
            {
                m_dtBaseArchivedVersionVersionList.Clear();
            }

            // Sorting by Version descending puts the highest version first in the combo.
            string strSortColumn = m_dtBaseArchivedVersionDataBaseList.VersionColumn.ColumnName + " DESC";
            // Filters the server-level table by database name, so ServersBaseFill must have loaded
            // m_dtBaseArchivedVersionDataBaseList for the current server first.
            m_dtBaseArchivedVersionVersionList = (DBDSArchivedVersion.ArchivedVersionDataTable) Util.CopyPartOfDataTable( m_dtBaseArchivedVersionDataBaseList,
                                                                                         m_dtBaseArchivedVersionDataBaseList.DBNameColumn.ColumnName,
                                                                                         "'" + inStrDBName + "'",
                                                                                         strSortColumn );
            if( m_dtBaseArchivedVersionVersionList != null && m_dtBaseArchivedVersionVersionList.Count > 0 )
            {
                string strVersionName;
                // Rows are read in sorted order and their display names are added in that same
                // order.
                foreach ( DBDSArchivedVersion.ArchivedVersionRow drArchivedVersion in m_dtBaseArchivedVersionVersionList.Rows )
                {
                    strVersionName = string.Empty;

                    if( !drArchivedVersion.IsVersionDateNull() )
                    {
                        // The display name is the short date followed by the invariant "t" time in
                        // brackets, with the label appended after a space; a row with time 14:30
                        // and label Release shows as "<short date>(14:30) Release".
                        strVersionName = drArchivedVersion.VersionDate.ToShortDateString() +
                                        "(" + drArchivedVersion.VersionDate.ToString( "t", System.Globalization.DateTimeFormatInfo.InvariantInfo ) + ")";
                    }
                    if( !drArchivedVersion.IsLabelNull() && drArchivedVersion.Label != string.Empty )
                    {
                        strVersionName = strVersionName + " " + drArchivedVersion.Label;
                    }

                    // A row that has neither a date nor a label is not added and is logged as an
                    // error.
                    if( strVersionName != string.Empty )
                    {
                        cboVersionBase.Items.Add( strVersionName.Trim() );
                    }
                    else
                    {
                        ApplicationLog.WriteError( "cboDatabase1_SelectedIndexChanged() gets empty version name" );
                    }
                }
                if( this.cboDatabase1.Text.Length > 0 )
                {
                    // Selects the row whose Version equals the engine's current DBVersion;
                    // GetSelectedItemIndexByTableRow falls back to the first row when none
                    // matches.
                    this.cboVersionBase.SelectedIndex = GetSelectedItemIndexByTableRow( m_dtBaseArchivedVersionVersionList, m_DBDiff.Base.DBVersion );
                }
                else
                {
                    // Clears the version selection when no database is shown.
                    this.cboVersionBase.SelectedIndex = -1;
                }
                // The engine gets the server-level table so it can look up the database's versions
                // later.
                m_DBDiff.Base.ArchivedVersionDataBaseList = m_dtBaseArchivedVersionDataBaseList;
            }
        }

        /// <summary>
        /// Compared-side copy of cboDatabase1_SelectedIndexChanged.
        /// </summary>
        private void cboDatabase2_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            string strBaseDB = ( (ComboBox)sender ).Text;

            if( m_enCompareConnectionType == ConnectionType.Version )
            {
                DataBaseCompareFill( strBaseDB );
            }
        }

        /// <summary>
        /// Compared-side copy of DataBaseBaseFill, filling cboVersionCompare from
        /// m_dtCompareArchivedVersionDataBaseList.
        /// </summary>
        private void DataBaseCompareFill( string inStrDBName )
        {
            m_DBDiff.Compared.DBName = inStrDBName;

            if( inStrDBName == string.Empty )
            {
                return;
            }

            cboVersionCompare.Items.Clear();
            if( m_dtCompareArchivedVersionVersionList != null )
            {
                m_dtCompareArchivedVersionVersionList.Clear();
            }

            // Highest versions first, as on the Base side.
            string strSortColumn = m_dtCompareArchivedVersionDataBaseList.VersionColumn.ColumnName + " DESC";
            m_dtCompareArchivedVersionVersionList = (DBDSArchivedVersion.ArchivedVersionDataTable) Util.CopyPartOfDataTable( m_dtCompareArchivedVersionDataBaseList,
                                                                                              m_dtCompareArchivedVersionDataBaseList.DBNameColumn.ColumnName,
                                                                                              "'" + inStrDBName + "'",
                                                                                              strSortColumn );
            if( m_dtCompareArchivedVersionVersionList != null && m_dtCompareArchivedVersionVersionList.Count > 0 )
            {
                string strVersionName;
                foreach ( DBDSArchivedVersion.ArchivedVersionRow drArchivedVersion in m_dtCompareArchivedVersionVersionList.Rows )
                {
                    strVersionName = string.Empty;

                    if( !drArchivedVersion.IsVersionDateNull() )
                    {
                        strVersionName = drArchivedVersion.VersionDate.ToShortDateString() +
                                        "(" + drArchivedVersion.VersionDate.ToString( "t", System.Globalization.DateTimeFormatInfo.InvariantInfo ) + ")";
                    }
                    if( !drArchivedVersion.IsLabelNull() && drArchivedVersion.Label != string.Empty )
                    {
                        strVersionName = strVersionName + " " + drArchivedVersion.Label;
                    }

                    if( strVersionName != string.Empty )
                    {
                        cboVersionCompare.Items.Add( strVersionName.Trim() );
                    }
                    else
                    {
                        ApplicationLog.WriteError( "cboDatabase1_SelectedIndexChanged() gets empty version name" );
                    }
                }
                if( this.cboDatabase2.Text.Length > 0 )
                {
                    // Preselects the row matching the Compared side's DBVersion, or the first row.
                    this.cboVersionCompare.SelectedIndex = GetSelectedItemIndexByTableRow( m_dtCompareArchivedVersionVersionList, m_DBDiff.Compared.DBVersion );
                }
                else
                {
                    this.cboDatabase2.Text = string.Empty;
                }
                // The server-level table is handed to the Compared side of the engine.
                m_DBDiff.Compared.ArchivedVersionDataBaseList = m_dtCompareArchivedVersionDataBaseList;
            }		
        }

        private void cboVersionBase_SelectedIndexChanged( object sender, System.EventArgs e )
        {
            string strBaseVer = ( (ComboBox)sender ).Text;
            int iIndex = ( (ComboBox)sender ).SelectedIndex;
            // Stays 0 when the mode is live, the list is missing or empty, the index is out of
            // range or the row's Version is negative.
            int iSelectedVersion = 0;


            if( m_enBaseConnectionType == ConnectionType.Version )
            {
                // The combo index is used directly as a row index; with rows sorted as versions 7,
                // 5 and 2, index 1 gives DBVersion 5.
                if( m_dtBaseArchivedVersionVersionList != null && m_dtBaseArchivedVersionVersionList.Count > 0 &&
                    iIndex > -1 && m_dtBaseArchivedVersionVersionList.Count > iIndex && m_dtBaseArchivedVersionVersionList[iIndex].Version > -1 )
                {
                    iSelectedVersion = m_dtBaseArchivedVersionVersionList[iIndex].Version;
                }

                // The engine receives both the chosen version number and the filtered version
                // list.
                m_DBDiff.Base.DBVersion = iSelectedVersion;
                m_DBDiff.Base.ArchivedVersionVersionList = m_dtBaseArchivedVersionVersionList;
            }
        }

        private void cboVersionCompare_SelectedIndexChanged( object sender, System.EventArgs e )
        {
            // Compared-side copy of cboVersionBase_SelectedIndexChanged.
            string strBaseVer = ( (ComboBox)sender ).Text;
            int iIndex = ( (ComboBox)sender ).SelectedIndex;
            int iSelectedVersion = 0;
      
            if( m_enCompareConnectionType == ConnectionType.Version )
            {
                // Same bounds checks as on the Base side before the index is used as a row
                // position.
                if( m_dtCompareArchivedVersionVersionList != null && m_dtCompareArchivedVersionVersionList.Count > 0 &&
                    iIndex > -1 && m_dtCompareArchivedVersionVersionList.Count > iIndex && m_dtCompareArchivedVersionVersionList[iIndex].Version > -1 )
                {
                    iSelectedVersion = m_dtCompareArchivedVersionVersionList[iIndex].Version;
                }

                m_DBDiff.Compared.DBVersion = iSelectedVersion;
                m_DBDiff.Compared.ArchivedVersionVersionList = m_dtCompareArchivedVersionVersionList;
            }
        }
   
            /// <summary>
            /// Returns the position of the first row whose Version matches, 0 when rows exist but
            /// none match, and -1 for a null or empty table; with versions 7, 5 and 2, asking for 2
            /// gives 2 and asking for 9 gives 0.
            /// </summary>
            private int GetSelectedItemIndexByTableRow( DBDSArchivedVersion.ArchivedVersionDataTable in_dtArchivedVersion, int in_iVerNumber )
            {
                int iIndex = -1;
                int iResult;

                if( in_dtArchivedVersion != null && in_dtArchivedVersion.Count > 0 )
                {
                    foreach( DBDSArchivedVersion.ArchivedVersionRow drArchivedVersion in in_dtArchivedVersion.Rows )
                    {
                       // Incremented before the comparison, so the first row is position 0.
                       iIndex++;
                       if( drArchivedVersion.Version == in_iVerNumber )
                        {
                            iResult = iIndex;
                            return iResult;
                        }
                    }
                }

                // If item is not found in the local listview copy then set selected item to 0
                if( iIndex > -1 )
                {
                    iIndex = 0;
                }
                return iIndex;
            }

        private void optSQLAuthBase_CheckedChanged( object sender, System.EventArgs e )
        {
            // Both radio handlers derive the credential boxes' state from the NT radio, so the
            // result is the same whichever radio fired.
            this.txtUser1.Enabled = !( this.optNTAuth1.Checked );
            this.txtPassword1.Enabled = !( this.optNTAuth1.Checked );
        }

        private void optNTAuthBase_CheckedChanged(object sender, System.EventArgs e)
        {
            // The NT handler also records the choice in the engine and clears the database list,
            // because that list was loaded with the previous authentication.
            m_DBDiff.Base.IsNTAuthentication = this.optNTAuth1.Checked;
            this.txtUser1.Enabled = !( this.optNTAuth1.Checked );
            this.txtPassword1.Enabled = !( this.optNTAuth1.Checked );
            DisableTotalComboBox( this.cboDatabase1 );
        }

        private void optNTAuthCompared_CheckedChanged( object sender, System.EventArgs e )
        {
            // Records the Compared side's authentication in the engine and clears its database
            // list.
            m_DBDiff.Compared.IsNTAuthentication = this.optNTAuth2.Checked;
            this.txtUser2.Enabled = !( this.optNTAuth2.Checked );
            this.txtPassword2.Enabled = !( this.optNTAuth2.Checked );
            DisableTotalComboBox( this.cboDatabase2 );
        }

        private void optSQLAuthCompared_CheckedChanged( object sender, System.EventArgs e )
        {
            // Enabled state follows the NT radio, as on the Base side.
            this.txtUser2.Enabled = !( this.optNTAuth2.Checked );
            this.txtPassword2.Enabled = !( this.optNTAuth2.Checked );
        }

        private void cmdBaseVersions_Click( object sender, System.EventArgs e )
        {
            // Opens the versions dialog for the Base side with the current server text; the chosen
            // row comes back through SetArchivedVersion.
            frmVersions frmVersionsDlg = new frmVersions( DataBaseSide.Base, cboServers1.Text );
            frmVersionsDlg.setArchiveVersion = new frmVersions.SetArchiveVersion( SetArchivedVersion );
            frmVersionsDlg.StartPosition = FormStartPosition.Manual;
            frmVersionsDlg.ShowDialog( this );
        }

        public void SetArchivedVersion( DBDSArchivedVersion.ArchivedVersionRow drVersion, DataBaseSide in_dbSide )
        {
            // Sends the chosen archived row to the Base or Compared controls according to the
            // side.
            if( in_dbSide == DataBaseSide.Base )
            {
                this.fillVersionData( drVersion, this.optVersionBase, this.cboServers1, this.cboDatabase1, this.cboVersionBase );
            }
            else
            {
                this.fillVersionData( drVersion, this.optVersionCompare, this.cboServers2, this.cboDatabase2, this.cboVersionCompare );
            }
        }

        public void fillVersionData( DBDSArchivedVersion.ArchivedVersionRow in_drVersion, RadioButton in_optRepository, ComboBox in_CmbServers, ComboBox in_CmbDBs, ComboBox in_CmbVersions )
        {
            // Checking the archived radio first runs the version handler, which loads the archived
            // server list that the index lookups below search.
            in_optRepository.Checked = true;
            // Setting the server index fires the server handler, which fills the database combo;
            // setting the database index then fires the database handler, which fills the version
            // combo, so these three assignments must keep this order.
            in_CmbServers.SelectedIndex = getComboIndexByName( in_CmbServers, in_drVersion.ServerName.Trim() );
            in_CmbDBs.SelectedIndex = getComboIndexByName( in_CmbDBs, in_drVersion.DBName.Trim() );
                    
            // Built in the same format as DataBaseBaseFill uses, so the string comparison in
            // getComboIndexByName can find the entry.
            string strVerName = in_drVersion.VersionDate.ToShortDateString() + 
                                "(" + in_drVersion.VersionDate.ToString( "t", System.Globalization.DateTimeFormatInfo.InvariantInfo ) + ")";
            if( !in_drVersion.IsLabelNull() && in_drVersion.Label != string.Empty )
            {
                strVerName = strVerName + " " + in_drVersion.Label;
            }
            in_CmbVersions.SelectedIndex = getComboIndexByName( in_CmbVersions, strVerName );
        }

        //15-12-04 Profile Support handling
        #region Profile support messages handling

        // Group profile buttons handling
        private void btnGetProfiles_Click( object sender, System.EventArgs e )
        {
            // Handle licnse restrictions
            if( ( m_DBDiff.ManageLicense.Features & (int)Features.History_Support ) == 0 )
            {
                // Without History_Support the professional-feature notice is shown and the
                // profiles dialog is not opened.
                NotSupportedFunctionality iType = NotSupportedFunctionality.OpenProfileList;
                Util.ShowProfessionalFunctionality( ref iType );
                return;
            }

            frmProfiles frmProfilesDlg = new frmProfiles( false );
            // The chosen profile dataset and id come back through SetArchivedProfile.
            frmProfilesDlg.setArchiveProfile = new frmProfiles.SetArchiveProfile( SetArchivedProfile );
            frmProfilesDlg.StartPosition = FormStartPosition.Manual;
            frmProfilesDlg.ShowDialog( this );
        }

        public void SetArchivedProfile( DBDSArchivedProfiles in_dsArchivedProfile, int iProfileID )
        {
            // The owner's delegate must fill m_ArchivedProfile before the controls are updated
            // from it.
            loadActiveProfileFromArchive( in_dsArchivedProfile, iProfileID );

            assignProfileDataToForm();
        }

        // Use ArchivedProfile parameters to initialize main form 
        public void assignProfileDataToForm()
        {
            // Acts only while the profile's Connect usage bit is set; the bit is cleared at the
            // end, so the call from VisibleChanged does nothing until a new profile sets it again.
            bool bTryConnectBase = ( ( m_ArchivedProfile.ProfileFormUsage & ProfileFormUsage.Connect ) != 0 );

            if( bTryConnectBase )
            {
                // Only the first settings row is used.
                DBDSArchivedProfiles.ProfileSettingsRow drProfileSettings = m_ArchivedProfile.Settings[ 0 ];

                // Handle Base side
                bool bLoadingSuccessed = false;

                // A BaseVersionID of 0 means a live Base side, matching the DBVersion 0 that
                // SaveToActiveProfile stores for live sides.
                if( drProfileSettings.BaseVersionID == 0 )
                {
                    // Live option processing
                    this.optLiveBase.Checked = true;

                    // Fill the combo's 
                    this.cboServers1.Text = drProfileSettings.BaseServerName;
                    // Checking these radios runs their handlers, which set the credential boxes'
                    // state and clear the database list.
                    this.optNTAuth1.Checked = drProfileSettings.BaseIsNTAuthentication;
                    this.optSQLAuth1.Checked = !( drProfileSettings.BaseIsNTAuthentication );
                    
                    // Credentials and the database list are loaded only when the profile stores a
                    // database name.
                    if( drProfileSettings.BaseDBName.Length > 0 )
                    {
                        if( ! ( drProfileSettings.BaseIsNTAuthentication ) )
                        {
                            // Saved credentials are decrypted when the profile kept passwords;
                            // otherwise the user is asked for them.
                            if( drProfileSettings.SavePasswords )
                            {
                                // Assign stored user name and password - the same for Base and compare
                                this.txtUser1.Text = getDecryptedData( drProfileSettings.BaseIsNTAuthentication, drProfileSettings.BaseUserName );
                                // getDecryptedData returns an empty string when decryption fails,
                                // so a bad stored value shows as an empty field.
                                this.txtPassword1.Text = getDecryptedData( drProfileSettings.BaseIsNTAuthentication, drProfileSettings.BasePassword );
                                bLoadingSuccessed = true;
                            }
                            else
                            {
                                // Display the dialog 
                                FrmAuthenticateUser authenticationDlg = new FrmAuthenticateUser( drProfileSettings.BaseServerName, drProfileSettings.BaseDBName );
                                authenticationDlg.applySecurityData = new FrmAuthenticateUser.ApplySecurityData( updateAuthenticationData );
                                // The dialog hands its values to updateAuthenticationData, and
                                // they are copied into the boxes only when it returns OK.
                                DialogResult res = authenticationDlg.ShowDialog( this );

                                if( res == DialogResult.OK )
                                {
                                    this.txtUser1.Text = m_strAuthenticationFormUserName;
                                    this.txtPassword1.Text = m_strAuthenticationFormPassword;
                                    bLoadingSuccessed = true;
                                }
                            }
                        }
                        else
                        {
                            // Windows authentication needs no credentials, so loading continues.
                            bLoadingSuccessed = true;
                        }
                    }
                    if( bLoadingSuccessed )
                    {
                        // Fill database name dropdown list
                        this.lnkDB1_LinkClicked( this, null );
                        // The link handler fills the database list from the boxes above, then the
                        // profile's database name is set as the combo text.
                        this.cboDatabase1.Text = m_ArchivedProfile.Settings[ 0 ].BaseDBName;
                    }
                }
                else
                {
                    // Archived option processing
                    this.optVersionBase.Checked = true;

                    // The archived version is looked up by id, and the form is filled from the
                    // first detail row found.
                    DBDSArchivedVersion dsArchivedVersion = SQLDataManager.SPGetArchivedVersionDetails( drProfileSettings.BaseVersionID );
                    if( dsArchivedVersion.ArchivedVersion.Count > 0 )
                    {
                        SetArchivedVersion( dsArchivedVersion.ArchivedVersion[ 0 ], DataBaseSide.Base );
                    }
                }

                // Reset so the Compared side's result does not depend on the Base side's.
                bLoadingSuccessed = false;
                // Handle Compared side
                if( drProfileSettings.ComparedVersionID == 0 )
                {
                    // Default chose is Live Compared : true
                    this.optLiveCompare.Checked = true;

                    // Fill the combo's 
                    this.cboServers2.Text = drProfileSettings.ComparedServerName;
                    // Radio handlers update the credential boxes and clear the Compared database
                    // list.
                    this.optNTAuth2.Checked = drProfileSettings.ComparedIsNTAuthentication;
                    this.optSQLAuth2.Checked = !( drProfileSettings.ComparedIsNTAuthentication );

                    if( drProfileSettings.ComparedDBName.Length > 0 )
                    {
                        if( ! ( drProfileSettings.ComparedIsNTAuthentication ) )
                        {
                            // Saved Compared credentials are used only when passwords were saved
                            // and the Base side is also SQL-authenticated; otherwise the user is
                            // prompted.
                            if( drProfileSettings.SavePasswords && !( drProfileSettings.BaseIsNTAuthentication ) )
                            {
                                // Assign stored user name and password - the same for Base and compare
                                this.txtUser2.Text = getDecryptedData( drProfileSettings.ComparedIsNTAuthentication, drProfileSettings.ComparedUserName );
                                this.txtPassword2.Text = getDecryptedData( drProfileSettings.ComparedIsNTAuthentication, drProfileSettings.ComparedPassword );
                                bLoadingSuccessed = true;
                            }
                            else
                            {
                                // Display the dialog 
                                FrmAuthenticateUser authenticationDlg = new FrmAuthenticateUser( drProfileSettings.ComparedServerName, drProfileSettings.ComparedDBName );
                                authenticationDlg.applySecurityData = new FrmAuthenticateUser.ApplySecurityData( updateAuthenticationData );
                                // The authentication dialog reports back through
                                // updateAuthenticationData before it closes.
                                DialogResult res = authenticationDlg.ShowDialog( this );

                                if( res == DialogResult.OK )
                                {
                                    this.txtUser2.Text = m_strAuthenticationFormUserName;
                                    this.txtPassword2.Text = m_strAuthenticationFormPassword;
                                    bLoadingSuccessed = true;
                                }
                            }
                        }
                        else
                        {
                            // Windows authentication on the Compared side needs no prompt.
                            bLoadingSuccessed = true;
                        }
                    }
                    if( bLoadingSuccessed )
                    {
                        // Fill database name dropdown list
                        this.lnkDB2_LinkClicked( this, null );
                        // Set after the link handler has filled the Compared database list.
                        this.cboDatabase2.Text = m_ArchivedProfile.Settings[ 0 ].ComparedDBName;
                    }
                }
                else
                {
                    // Archived option processing
                    this.optLiveCompare.Checked = true;

                    // fillVersionData, reached through SetArchivedVersion, then checks
                    // optVersionCompare, so the side ends in archived mode whenever a detail row
                    // is found.
                    DBDSArchivedVersion dsArchivedVersion = SQLDataManager.SPGetArchivedVersionDetails( drProfileSettings.ComparedVersionID );
                    if( dsArchivedVersion.ArchivedVersion.Count > 0 )
                    {
                        SetArchivedVersion( dsArchivedVersion.ArchivedVersion[ 0 ], DataBaseSide.Compare );
                    }
                }
            }
            // Clearing the Connect bit makes the profile apply only once.
            m_ArchivedProfile.ProfileFormUsage = m_ArchivedProfile.ProfileFormUsage & ~ProfileFormUsage.Connect;
        }

        private void updateAuthenticationData( string strUserName, string strPassword )
        {
            // Stores the values for assignProfileDataToForm, which reads them after the dialog
            // returns.
            m_strAuthenticationFormUserName = strUserName;
            m_strAuthenticationFormPassword = strPassword;
        }

        private int getComboIndexByName( ComboBox in_cmbSearchedCombo, string in_strSearchedValue )
        {
            // Matches the trimmed search text exactly and case-sensitively against each item's
            // ToString; with items A, B and C, " B " gives 1 and "D" gives 0.
            int iIndex = 0;
            string strCheckedItemName = string.Empty;
            string strSearchedName = in_strSearchedValue.Trim();
 
            // Cycle the combobox items and find index of stored in profile tag 
            for( ; iIndex < in_cmbSearchedCombo.Items.Count; iIndex++ )
            {
                strCheckedItemName = in_cmbSearchedCombo.Items[ iIndex ].ToString();
                if( strCheckedItemName == strSearchedName )
                {
                    break;
                }
            }

            // A value that is not found falls back to index 0.
            if( iIndex == in_cmbSearchedCombo.Items.Count )
            {
                iIndex = 0;
            }

            return iIndex;
        }
            
            private void cmdCompareVersions_Click( object sender, System.EventArgs e )
        {
            // Opens the versions dialog for the Compared side with the current Compared server
            // text.
            frmVersions frmVersionsDlg = new frmVersions( DataBaseSide.Compare, cboServers2.Text );
            frmVersionsDlg.setArchiveVersion = new frmVersions.SetArchiveVersion( SetArchivedVersion );
            frmVersionsDlg.StartPosition = FormStartPosition.Manual;
            frmVersionsDlg.ShowDialog( this );
        }

        private void lnkBaseBrowse_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // Browsing archived versions needs the History_Support licence bit.
            if( ( m_DBDiff.ManageLicense.Features & (int)Features.History_Support ) == 0 )
            {
                NotSupportedFunctionality iType = NotSupportedFunctionality.OpenDBVersionList;
                Util.ShowProfessionalFunctionality( ref iType );
                return;
            }

            // The chosen version comes back through SetArchivedVersion, which switches the Base
            // side to archived mode.
            frmVersions frmVersionsDlg = new frmVersions( DataBaseSide.Base, this.cboServers1.Text );
            frmVersionsDlg.setArchiveVersion = new frmVersions.SetArchiveVersion( SetArchivedVersion );
            frmVersionsDlg.StartPosition = FormStartPosition.Manual;
            frmVersionsDlg.ShowDialog( this );
        }

        private void lnkCompareBrowse_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // The same licence check as for Base browsing.
            if( ( m_DBDiff.ManageLicense.Features & (int)Features.History_Support ) == 0 )
            {
                NotSupportedFunctionality iType = NotSupportedFunctionality.OpenDBVersionList;
                Util.ShowProfessionalFunctionality( ref iType );
                return;
            }

            // The result is applied to the Compared controls through SetArchivedVersion.
            frmVersions frmVersionsDlg = new frmVersions( DataBaseSide.Compare, this.cboServers2.Text );
            frmVersionsDlg.setArchiveVersion = new frmVersions.SetArchiveVersion( SetArchivedVersion );
            frmVersionsDlg.StartPosition = FormStartPosition.Manual;
            frmVersionsDlg.ShowDialog( this );
        }

        #endregion Profile support messages handling

        #endregion

        private void frmConnect_Closed( object sender, System.EventArgs e )
        {
            // Every close other than a successful OK, including the Cancel button and the window
            // close box, undoes the engine changes made while the dialog was open.
            if( DialogResult != DialogResult.OK )
            {
                if( this.m_DBDiff.Base.ServerName == m_DBDiff.Compared.ServerName && this.cboDatabase1.Text.Trim() == cboDatabase2.Text.Trim() )
                {
                    this.m_DBDiff.Base.ServerName = cboServers1.Text.Trim();
                    this.m_DBDiff.Compared.ServerName = cboServers2.Text.Trim();
                }

                // Restores both sides from the constructor snapshots, which SetConnectionValues
                // may have updated with a database name.
                m_DBDiff.Base.RestoreServerSettings( m_OldBaseServerDB );
                m_DBDiff.Compared.RestoreServerSettings( m_OldComparedServerDB );
                
                // Set exit as cancel
                DialogResult = DialogResult.Cancel;
            }
        }

        private void frmConnect_Load( object sender, System.EventArgs e )
        {
        
        }

        private void groupBox2_Enter( object sender, System.EventArgs e )
        {
        
        }

        private void groupBox1_Enter( object sender, System.EventArgs e )
        {
        
        }

        private void btnLoadLastProfile_Click( object sender, System.EventArgs e )
        {
            // Handle licnse restrictions
            if( ( m_DBDiff.ManageLicense.Features & (int)Features.History_Support ) == 0 )
            {
                // Loading the last profile needs History_Support, like opening the profile list.
                NotSupportedFunctionality iType = NotSupportedFunctionality.OpenProfileList;
                Util.ShowProfessionalFunctionality( ref iType );
                return;
            }

            DBDSArchivedProfiles dsArchivedProfiles = SQLDataManager.SPGetLastArchivedProfile();

            // A dataset with no settings rows means no profile exists, and a message is shown.
            if( dsArchivedProfiles.ProfileSettings.Rows.Count == 0 )
            {
                MessageBox.Show( "garraNo does not contain any profiles", "garraNo Profiles" );
                return;
            }
            // The first settings row's ProfileID is used, then applied through the same path as a
            // profile picked from the list.
            SetArchivedProfile( dsArchivedProfiles, dsArchivedProfiles.ProfileSettings[ 0 ].ProfileID );
        }
        
        private void btnCompareOptions_Click( object sender, System.EventArgs e )
        {
        
        }

        private void btnRegisterServer_Click( object sender, System.EventArgs e )
        {
            // Register a new server 
            // 1. Display a dialog for SQL servers
            try
            {
                // Show the custom dialog - for SQL Server 2000 and earlier
                if( Util.SQLServerVersion() == 8 )
                {
                    // For SQL Server version 8 the registration dialog is opened through DBUtil
                    // with the form's window handle; other versions use frmServerRegistration.
                    DBUtil.registerNew( (int)Handle );
                }
                else // Show SqlDmo dialog - above
                {
                    frmServerRegistration dlg = new frmServerRegistration();
                    dlg.ShowDialog( this );
                }
            }
            catch
            {
                // Any failure in either dialog shows the message and skips refreshing the server
                // lists.
                MessageBox.Show( "A problem occured during new server registration, \nMake sure Microsoft SQL Server 2000 client tools had been installed and try again" );
                return;
            }

            // 2. Catch registration and add it to the combo list
            if( m_enBaseConnectionType == ConnectionType.Live )
            {
                // A live side gets new server names appended without clearing the combo; an
                // archived side reloads its archived server list.
                AddServerToCombo( cboServers1 );
            }
            else // Version connection
            {
                VersionBaseFill();
            }
            // The Compared side is refreshed by the same rule as the Base side.
            if( m_enCompareConnectionType == ConnectionType.Live )
            {
                AddServerToCombo( cboServers2 );
            }
            else // Version connection
            {
                VersionComparedFill();
            }
		}

		private void btnStartProfile_Click( object sender, System.EventArgs e )
		{
            // Disable the functionality for demo version 
            if( ( m_DBDiff.ManageLicense.Features & (int)Features.History_Support ) == 0 )
            {
                // Saving a profile also needs History_Support.
                NotSupportedFunctionality iType = NotSupportedFunctionality.SaveProfile;
                Util.ShowProfessionalFunctionality( ref iType );
                return;
            }
			// call to save at active profile
			SaveToActiveProfile();

			// SaveToActiveProfile has already copied the controls into the active profile, so the
			// dialog archives what the form currently shows.
			frmProfiles frmProfilesDlg = new frmProfiles( true );
            frmProfilesDlg.archiveActiveProfile = new frmProfiles.ArchiveActiveProfile( ArchiveProfile );
            frmProfilesDlg.StartPosition = FormStartPosition.Manual;
            frmProfilesDlg.ShowDialog( this );
        }

        private void ArchiveProfile( string strProfileName, string strProfileOwner, string strProfileDescription, bool bProfileSavePasswords, bool bSaveAsPrivateProfile )
        {
            // Forwards the dialog's values with the shared profile to the owner's delegate.
            archiveTheActiveProfile( m_ArchivedProfile, strProfileName, strProfileOwner, strProfileDescription, bProfileSavePasswords, bSaveAsPrivateProfile );
        }

        //15 - 12 - 04
        private void SaveToActiveProfile()
        {
            // Init the dataset if neccessary
            DBDSArchivedProfiles.ProfileSettingsRow drArchivedProfile;
            // An existing first row is checked before being overwritten.
            if( this.m_ArchivedProfile.Settings.Rows.Count > 0 )
            {
                drArchivedProfile = m_ArchivedProfile.Settings[ 0 ];
                // Only a profile marked as loaded is checked, and only its Base server, Base
                // database and Base version are compared with the form.
                if( this.IsActiveLoadedProfile  && (drArchivedProfile.BaseServerName != this.cboServers1.Text || 
                                                    drArchivedProfile.BaseDBName != this.cboDatabase1.Text ||
                                                    drArchivedProfile.BaseVersionID != this.m_DBDiff.Base.DBVersion))
                {
                    // Yes resets the owner's profile and clears the settings rows, so a new row is
                    // created below; No keeps the loaded row, which is then overwritten with the
                    // form's values.
                    DialogResult DialogRes = MessageBox.Show("Click YES to reset profile settings or NO to assign \nthe previously loaded profile settings and selection", Util.APPLICANION_NAME, MessageBoxButtons.YesNo);
                    if(DialogRes == DialogResult.Yes)
                    {
                        this.resetActiveProfile();

                        if(m_ArchivedProfile.Settings != null)
                            m_ArchivedProfile.Settings.Clear();
                    }                  
                }
            }

            // Creates the single settings row when none exists.
            if( this.m_ArchivedProfile.Settings.Rows.Count == 0 )
            {
                drArchivedProfile = m_ArchivedProfile.AddProfileSettings();
                this.m_ArchivedProfile.Settings.Rows.Add( drArchivedProfile );
            }
            
            // Row 0 is always the one written, whichever branch ran above.
            drArchivedProfile = m_ArchivedProfile.Settings[ 0 ];
            drArchivedProfile.BaseServerName = this.cboServers1.Text;
            drArchivedProfile.ComparedServerName = this.cboServers2.Text;
            drArchivedProfile.BaseDBName = this.cboDatabase1.Text;
            drArchivedProfile.ComparedDBName = this.cboDatabase2.Text;
            // User names and passwords are stored encrypted only for SQL Server authentication;
            // Windows sides and empty values are stored as empty strings.
            drArchivedProfile.BaseUserName = this.getEncryptedData( this.optNTAuth1.Checked, this.txtUser1.Text );
            drArchivedProfile.ComparedUserName = this.getEncryptedData( this.optNTAuth2.Checked, this.txtUser2.Text );
            drArchivedProfile.BasePassword = this.getEncryptedData( this.optNTAuth1.Checked, this.txtPassword1.Text );
            drArchivedProfile.ComparedPassword = this.getEncryptedData( this.optNTAuth2.Checked, this.txtPassword2.Text );
            drArchivedProfile.BaseIsNTAuthentication = this.optNTAuth1.Checked;
            drArchivedProfile.ComparedIsNTAuthentication = this.optNTAuth2.Checked;
            // The engine's DBVersion values are stored, 0 for a live side, which
            // assignProfileDataToForm later reads as live.
            drArchivedProfile.BaseVersionID = this.m_DBDiff.Base.DBVersion;
            drArchivedProfile.ComparedVersionID = this.m_DBDiff.Compared.DBVersion;
        }

        private void groupBox5_Enter(object sender, System.EventArgs e)
        {
        
        }

        private string getEncryptedData( bool bIsNTAuthentication, string strRawValue )
        {
            string strRetVal;

            // Encrypts only non-empty SQL-authentication values; everything else becomes an empty
            // string.
            if( !( bIsNTAuthentication ) && strRawValue.Length > 0 ) 
            {
                strRetVal = Util.Crypto.Encrypting( strRawValue );
            }
            else
            {
                strRetVal = string.Empty;
            }

            return strRetVal;
        }

        private string getDecryptedData( bool bIsNTAuthentication, string strRawValue )
        {
            string strRetVal = string.Empty;

            // Decryption is tried only for non-empty SQL-authentication values; a failure is
            // logged and an empty string is returned.
            if( !( bIsNTAuthentication ) && strRawValue.Length > 0 )
            {
                try
                {
                    strRetVal = Util.Crypto.Decrypting( strRawValue );
                }
                catch( System.Exception excep )
                {
                    ApplicationLog.WriteInfo( excep );
                }
            }

            return strRetVal;
        }

        private void frmConnect_VisibleChanged(object sender, System.EventArgs e)
        {
            // Fires on both show and hide; assignProfileDataToForm does nothing unless the
            // profile's Connect bit is set.
            assignProfileDataToForm();
        }

        private void cboServers1_Leave( object sender, System.EventArgs e )
        {
            // Normalises local aliases when focus leaves the Base server combo.
            AssignValidServerName( cboServers1 );
        }

        private void cboServers2_Leave( object sender, System.EventArgs e )
        {
            // Normalises local aliases when focus leaves the Compared server combo.
            AssignValidServerName( cboServers2 );
        }

        private void AssignValidServerName( ComboBox cboServers )
        {
            // Upper-casing the text first makes "(local)" or "(Local)" match "(LOCAL)"; the
            // replacement is the machine name as the environment reports it.
            string strSrv = ( (ComboBox)cboServers ).Text.ToString().ToUpper();
            // Only the bare address is the local default instance; "127.0.0.1,port" or
            // "127.0.0.1\instance" keeps its port or instance.
            if( strSrv == "." || strSrv == "(LOCAL)" || strSrv == "127.0.0.1" )
            {
                cboServers.Text = System.Environment.MachineName;
            }
        }

        private void cboDatabase1_TextChanged( object sender, System.EventArgs e )
        {
            // In archived mode, clearing the database text while a version is shown empties the
            // version list so no stale version stays.
            if( m_enBaseConnectionType == ConnectionType.Version && cboDatabase1.Text.Length == 0 && cboVersionBase.Text.Length > 0 )
            {
                cboVersionBase.Items.Clear();
            }
        }

        private void cboDatabase2_TextChanged( object sender, System.EventArgs e )
        {
            // Compared-side copy of the Base rule.
            if( m_enCompareConnectionType == ConnectionType.Version && cboDatabase2.Text.Length == 0 && cboVersionCompare.Text.Length > 0 )
            {
                cboVersionCompare.Items.Clear();
            }
        }

        private void txtUser1_TextChanged( object sender, System.EventArgs e )
        {

        }

        #endregion
	}
}
