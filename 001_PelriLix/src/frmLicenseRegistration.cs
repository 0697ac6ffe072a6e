/*
 * Runs a modal license-activation dialog around a Licensing object. Load writes the installation
 * ID into a zipped request file under StartupPath\License and pre-fills the key from a response
 * file there. If the stored license fails its check, Load switches the text to online or manual
 * mode, depending on internet connectivity. Response files picked in the dialog are unzipped, and
 * their first line becomes the key. Activation hands that key to LoadLicense. On Ok it records the
 * support expiration date, sets DialogResult to OK and reports the customer to the web service;
 * otherwise it shows the reason and returns Cancel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using QuadeRo;
using System.Text;

using Dart.PowerTCP.Zip;


namespace PelriLix
{
    /// <summary>
    /// Summary description for LicenseRegistration.
    /// </summary>
    public class frmLicenseRegistration : Form
    {
        private Label lblLicenseId;
        private TextBox txtEncryptLicense;
        private TextBox txtLicenseDetails;
        private Label lblIncomingLicenseId;
        private Button btnRegisterLicense;
        private Button btnCancel;
        /// <summary>
        /// Supplied by the constructor. Every ID read, license check and key load goes through it,
        /// so it must be set before the form loads.
        /// </summary>
        private Licensing m_licensing = null;
        private Button btnLoadFromFile;
        private PictureBox pbProduct;
        private PictureBox pbProductProfessional;
        private OpenFileDialog openFileDialog1;
        private GroupBox groupBox4;
        private Label label1;
        private Label label2;
        private GroupBox groupBox1;
        private Label label5;
        private LinkLabel lnkLicenseGenerator;
        private Button cmdOnlineRegistration;
        private Button cmdManualRegistration;
        private Label lblStep1;
        private Label lblStep2;
        /// <summary>
        /// One zip component is shared by the request builder and the response unzipper.
        /// saveLicenseIDFile calls Add on this same instance before Zip.
        /// </summary>
        private Archive archive1;

        /// <summary>
        /// Caller passed to the constructor. CheckLicenseWS uses it only to post a status line when
        /// it is a frmSplesh.
        /// </summary>
        Form m_frmParent = null;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// An empty encoded ID is only logged, not rejected, so the form still opens with a blank
        /// installation ID box.
        /// </summary>
        internal frmLicenseRegistration(Licensing inLicensing, Form frm)
        {
            m_frmParent = frm;
            InitializeComponent();

            txtEncryptLicense.Clear();
            m_licensing = inLicensing;
            string enLicenseId = m_licensing.GetENCLicenseID;
            if (enLicenseId == string.Empty)
            {
                ApplicationLog.WriteError("frmLicenseRegistration() function error: encoding license ID is empty");
            }
            txtEncryptLicense.Text = enLicenseId;

            // The key box is still empty here, so activation starts disabled. Setting the
            // installation ID above does not fire the key box's TextChanged.
            DisableRegisterButton();
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// ShowInTaskbar comes from the configuration key frmLicenseRegistration.ShowInTaskbar, and
        /// AppSettingsReader.GetValue throws if that key is absent or not a bool. Both text boxes
        /// are created disabled, so the key is filled by the file loader, the web service or paste,
        /// not by typing.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmLicenseRegistration));
            System.Configuration.AppSettingsReader configurationAppSettings = new System.Configuration.AppSettingsReader();
            this.lblLicenseId = new System.Windows.Forms.Label();
            this.txtEncryptLicense = new System.Windows.Forms.TextBox();
            this.txtLicenseDetails = new System.Windows.Forms.TextBox();
            this.lblIncomingLicenseId = new System.Windows.Forms.Label();
            this.btnRegisterLicense = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pbProduct = new System.Windows.Forms.PictureBox();
            this.btnLoadFromFile = new System.Windows.Forms.Button();
            this.pbProductProfessional = new System.Windows.Forms.PictureBox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.cmdOnlineRegistration = new System.Windows.Forms.Button();
            this.cmdManualRegistration = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblStep1 = new System.Windows.Forms.Label();
            this.lblStep2 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.archive1 = new Dart.PowerTCP.Zip.Archive();
            this.lnkLicenseGenerator = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // lblLicenseId
            // 
            this.lblLicenseId.Location = new System.Drawing.Point( 168, 24 );
            this.lblLicenseId.Name = "lblLicenseId";
            this.lblLicenseId.Size = new System.Drawing.Size( 80, 16 );
            this.lblLicenseId.TabIndex = 0;
            this.lblLicenseId.Text = "Installation ID :";
            // 
            // txtEncryptLicense
            // 
            this.txtEncryptLicense.BackColor = System.Drawing.Color.FromArgb( ( (byte) (220) ), ( (byte) (229) ), ( (byte) (207) ) );
            this.txtEncryptLicense.Enabled = false;
            this.txtEncryptLicense.Location = new System.Drawing.Point( 256, 16 );
            this.txtEncryptLicense.Multiline = true;
            this.txtEncryptLicense.Name = "txtEncryptLicense";
            this.txtEncryptLicense.Size = new System.Drawing.Size( 304, 24 );
            this.txtEncryptLicense.TabIndex = 1;
            this.txtEncryptLicense.Text = "";
            this.txtEncryptLicense.WordWrap = false;
            // 
            // txtLicenseDetails
            // 
            this.txtLicenseDetails.BackColor = System.Drawing.Color.FromArgb( ( (byte) (220) ), ( (byte) (229) ), ( (byte) (207) ) );
            this.txtLicenseDetails.Enabled = false;
            this.txtLicenseDetails.Location = new System.Drawing.Point( 256, 40 );
            this.txtLicenseDetails.Multiline = true;
            this.txtLicenseDetails.Name = "txtLicenseDetails";
            this.txtLicenseDetails.Size = new System.Drawing.Size( 304, 24 );
            this.txtLicenseDetails.TabIndex = 3;
            this.txtLicenseDetails.Text = "";
            this.txtLicenseDetails.TextChanged += new System.EventHandler( this.txtLicenseDetails_TextChanged );
            // 
            // lblIncomingLicenseId
            // 
            this.lblIncomingLicenseId.Location = new System.Drawing.Point( 168, 48 );
            this.lblIncomingLicenseId.Name = "lblIncomingLicenseId";
            this.lblIncomingLicenseId.Size = new System.Drawing.Size( 88, 16 );
            this.lblIncomingLicenseId.TabIndex = 4;
            this.lblIncomingLicenseId.Text = "Activation Key :";
            // 
            // btnRegisterLicense
            // 
            this.btnRegisterLicense.BackColor = System.Drawing.Color.FromArgb( ( (byte) (207) ), ( (byte) (224) ), ( (byte) (238) ) );
            this.btnRegisterLicense.Location = new System.Drawing.Point( 416, 280 );
            this.btnRegisterLicense.Name = "btnRegisterLicense";
            this.btnRegisterLicense.Size = new System.Drawing.Size( 144, 23 );
            this.btnRegisterLicense.TabIndex = 9;
            this.btnRegisterLicense.Text = "&Activate garraNo";
            this.btnRegisterLicense.Click += new System.EventHandler( this.btnRegisterLicense_Click );
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb( ( (byte) (207) ), ( (byte) (224) ), ( (byte) (238) ) );
            this.btnCancel.Location = new System.Drawing.Point( 256, 280 );
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size( 152, 23 );
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.Click += new System.EventHandler( this.btnCancel_Click );
            // 
            // pbProduct
            // 
            this.pbProduct.Image = ( (System.Drawing.Image) ( resources.GetObject( "pbProduct.Image" ) ) );
            this.pbProduct.Location = new System.Drawing.Point( 0, 0 );
            this.pbProduct.Name = "pbProduct";
            this.pbProduct.Size = new System.Drawing.Size( 160, 312 );
            this.pbProduct.TabIndex = 11;
            this.pbProduct.TabStop = false;
            // 
            // btnLoadFromFile
            // 
            this.btnLoadFromFile.BackColor = System.Drawing.Color.FromArgb( ( (byte) (207) ), ( (byte) (224) ), ( (byte) (238) ) );
            this.btnLoadFromFile.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ( (Byte) (177) ) );
            this.btnLoadFromFile.Location = new System.Drawing.Point( 256, 240 );
            this.btnLoadFromFile.Name = "btnLoadFromFile";
            this.btnLoadFromFile.Size = new System.Drawing.Size( 304, 24 );
            this.btnLoadFromFile.TabIndex = 12;
            this.btnLoadFromFile.Text = "Load Activation &Key File";
            this.btnLoadFromFile.Click += new System.EventHandler( this.btnLoadFromFile_Click );
            // 
            // pbProductProfessional
            // 
            this.pbProductProfessional.Image = ( (System.Drawing.Image) ( resources.GetObject( "pbProductProfessional.Image" ) ) );
            this.pbProductProfessional.Location = new System.Drawing.Point( 0, -1 );
            this.pbProductProfessional.Name = "pbProductProfessional";
            this.pbProductProfessional.Size = new System.Drawing.Size( 160, 312 );
            this.pbProductProfessional.TabIndex = 16;
            this.pbProductProfessional.TabStop = false;
            // 
            // groupBox4
            // 
            this.groupBox4.Location = new System.Drawing.Point( 168, 264 );
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size( 392, 8 );
            this.groupBox4.TabIndex = 42;
            this.groupBox4.TabStop = false;
            // 
            // cmdOnlineRegistration
            // 
            this.cmdOnlineRegistration.BackColor = System.Drawing.Color.FromArgb( ( (byte) (207) ), ( (byte) (224) ), ( (byte) (238) ) );
            this.cmdOnlineRegistration.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ( (Byte) (177) ) );
            this.cmdOnlineRegistration.Location = new System.Drawing.Point( 256, 160 );
            this.cmdOnlineRegistration.Name = "cmdOnlineRegistration";
            this.cmdOnlineRegistration.Size = new System.Drawing.Size( 152, 23 );
            this.cmdOnlineRegistration.TabIndex = 43;
            this.cmdOnlineRegistration.Text = "&Online Activation";
            this.cmdOnlineRegistration.Click += new System.EventHandler( this.cmdOnlineRegistration_Click );
            // 
            // cmdManualRegistration
            // 
            this.cmdManualRegistration.BackColor = System.Drawing.Color.FromArgb( ( (byte) (205) ), ( (byte) (225) ), ( (byte) (239) ) );
            this.cmdManualRegistration.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ( (Byte) (177) ) );
            this.cmdManualRegistration.Location = new System.Drawing.Point( 416, 160 );
            this.cmdManualRegistration.Name = "cmdManualRegistration";
            this.cmdManualRegistration.Size = new System.Drawing.Size( 144, 23 );
            this.cmdManualRegistration.TabIndex = 44;
            this.cmdManualRegistration.Text = "&Locate Installation ID File";
            this.cmdManualRegistration.Click += new System.EventHandler( this.cmdManualRegistration_Click );
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ( (Byte) (177) ) );
            this.label1.Location = new System.Drawing.Point( 168, 72 );
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size( 72, 16 );
            this.label1.TabIndex = 45;
            this.label1.Text = "Step 1:";
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ( (Byte) (177) ) );
            this.label2.Location = new System.Drawing.Point( 168, 200 );
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size( 88, 16 );
            this.label2.TabIndex = 46;
            this.label2.Text = "Step 2:";
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point( 168, 184 );
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size( 392, 8 );
            this.groupBox1.TabIndex = 47;
            this.groupBox1.TabStop = false;
            // 
            // lblStep1
            // 
            this.lblStep1.Location = new System.Drawing.Point( 256, 72 );
            this.lblStep1.Name = "lblStep1";
            this.lblStep1.Size = new System.Drawing.Size( 304, 80 );
            this.lblStep1.TabIndex = 48;
            this.lblStep1.Text = "Click on the \"Online Activation\" button to display your registration details." +
                "                                                                 Conf" +
                "irm your registration details by using the \"Send\" button on the registration p" +
                "age.                                                         An activation" +
                " key file will be emailed to you shortly.";
            this.lblStep1.Click += new System.EventHandler( this.lblStep1_Click );
            // 
            // lblStep2
            // 
            this.lblStep2.Location = new System.Drawing.Point( 256, 200 );
            this.lblStep2.Name = "lblStep2";
            this.lblStep2.Size = new System.Drawing.Size( 296, 32 );
            this.lblStep2.TabIndex = 49;
            this.lblStep2.Text = "Load garraNo received activation key file (garraNo_activation_key) sent to yo" +
                "u via EMail.";
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ( (Byte) (177) ) );
            this.label5.Location = new System.Drawing.Point( 168, 282 );
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size( 88, 16 );
            this.label5.TabIndex = 50;
            this.label5.Text = "Step 3:";
            // 
            // archive1
            // 
            this.archive1.Comment = "";
            this.archive1.ExcludePattern = "";
            this.archive1.SelfExtractConfiguration = null;
            this.archive1.SpanConfiguration = null;
            this.archive1.TempFileDirectory = "";
            this.archive1.VolumeLabel = "";
            // 
            // lnkLicenseGenerator
            // 
            this.lnkLicenseGenerator.BackColor = System.Drawing.Color.FromArgb( ( (byte) (220) ), ( (byte) (229) ), ( (byte) (207) ) );
            this.lnkLicenseGenerator.Font = new System.Drawing.Font( "Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ( (Byte) (0) ) );
            this.lnkLicenseGenerator.Location = new System.Drawing.Point( 256, 112 );
            this.lnkLicenseGenerator.Name = "lnkLicenseGenerator";
            this.lnkLicenseGenerator.Size = new System.Drawing.Size( 296, 10 );
            this.lnkLicenseGenerator.TabIndex = 51;
            this.lnkLicenseGenerator.TabStop = true;
            this.lnkLicenseGenerator.Text = "http://www.licensing-vendor.example/products/createlicense.aspx";
            this.lnkLicenseGenerator.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.lnkLicenseGenerator.Visible = false;
            this.lnkLicenseGenerator.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler( this.lnkLicenseGenerator_LinkClicked );
            // 
            // frmLicenseRegistration
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size( 5, 13 );
            this.BackColor = System.Drawing.Color.FromArgb( ( (byte) (220) ), ( (byte) (229) ), ( (byte) (207) ) );
            this.ClientSize = new System.Drawing.Size( 570, 311 );
            this.Controls.Add( this.lnkLicenseGenerator );
            this.Controls.Add( this.label5 );
            this.Controls.Add( this.lblStep2 );
            this.Controls.Add( this.lblStep1 );
            this.Controls.Add( this.groupBox1 );
            this.Controls.Add( this.label2 );
            this.Controls.Add( this.label1 );
            this.Controls.Add( this.cmdManualRegistration );
            this.Controls.Add( this.cmdOnlineRegistration );
            this.Controls.Add( this.groupBox4 );
            this.Controls.Add( this.btnLoadFromFile );
            this.Controls.Add( this.btnCancel );
            this.Controls.Add( this.btnRegisterLicense );
            this.Controls.Add( this.lblIncomingLicenseId );
            this.Controls.Add( this.txtLicenseDetails );
            this.Controls.Add( this.txtEncryptLicense );
            this.Controls.Add( this.lblLicenseId );
            this.Controls.Add( this.pbProductProfessional );
            this.Controls.Add( this.pbProduct );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ( (System.Drawing.Icon) ( resources.GetObject( "$this.Icon" ) ) );
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLicenseRegistration";
            this.ShowInTaskbar = ( (bool) ( configurationAppSettings.GetValue( "frmLicenseRegistration.ShowInTaskbar", typeof( bool ) ) ) );
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "License Registration";
            this.Load += new System.EventHandler( this.frmLicenseRegistration_Load );
            this.ResumeLayout( false );

        }
		#endregion


        private void btnRegisterLicense_Click( object sender, EventArgs e )
        {
            string resultDescription = string.Empty;
            // The key is checked against the binary release and expiration dates. Only Ok
            // continues, and on failure resultDescription carries the reason.
            enLicRet enRet = m_licensing.LoadLicense( txtLicenseDetails.Text, Util.BINARY_RELEASE_DATE, Util.BINARY_EXPIRATION_DATE, out resultDescription );
            if ( enRet == enLicRet.Ok )
            {
                // Update SQL with lic update date
                SQLDataManager.SPUpdateSupportExpirationDate( m_licensing.GetSupportExpirationDate );

                // Setting DialogResult on a form shown with ShowDialog closes it once this handler
                // returns. The web service call below still runs first.
                DialogResult = DialogResult.OK;
                AuthenticateWSClient();

            }
            else
            {
                // The enLicRet name is appended in brackets, so the cause stays visible even when
                // resultDescription is empty. Cancel also closes the dialog, so another key needs
                // the form reopened.
                MessageBox.Show( resultDescription + "[" + enRet + "]", Util.APPLICANION_NAME + " License Warning" );
                DialogResult = DialogResult.Cancel;
            }

        }


        private void btnCancel_Click( object sender, EventArgs e )
        {
            DialogResult = DialogResult.Cancel;
        }


        private void btnCopyToClipbofrd_Click( object sender, EventArgs e )
        {
            // Copy acts only on the current selection, so the whole ID is selected first.
            this.txtEncryptLicense.SelectAll();
            this.txtEncryptLicense.Copy();
        }


        private void btnCopyFromClipbofrd_Click( object sender, EventArgs e )
        {
            // Selecting everything first makes Paste replace the existing key instead of inserting
            // it at the caret.
            this.txtLicenseDetails.SelectAll();
            this.txtLicenseDetails.Paste();
        }


        private void txtLicenseDetails_TextChanged( object sender, EventArgs e )
        {
            // Runs on every change to the key, whether it comes from a file load, the web service
            // or a paste.
            DisableRegisterButton();
        }


        /// <summary>
        /// Enables the activate button exactly when the key box holds any text, even whitespace,
        /// and disables it otherwise.
        /// </summary>
        private void DisableRegisterButton()
        {
            if ( txtLicenseDetails.Text == string.Empty )
            {
                btnRegisterLicense.Enabled = false;
            }
            else
            {
                btnRegisterLicense.Enabled = true;
            }
        }


        private void linkEnterLicenseDetails_LinkClicked( object sender, LinkLabelLinkClickedEventArgs e )
        {
        }


        private void btnCopyToFile_Click( object sender, EventArgs e )
        {
            // Uses Util.LICENSE_ID_REQUEST_FILE with no extension added, unlike saveLicenseIDFile,
            // which uses the .txt and .lic forms of the same name.
            FileInfo file = new FileInfo(Application.StartupPath + @"\License\" + Util.LICENSE_ID_REQUEST_FILE); 
            if( file.Exists )
            {
                file.Delete();
            }
            StreamWriter writer = file.AppendText();
            writer.Write(txtEncryptLicense.Text);
            file.Create();
        }


        private void btnLoadFromFile_Click( object sender, EventArgs e )
        {
            // Three endings are accepted: .lic, .zip and .lic.zip. All of them go to the same
            // unzip routine, so each is treated as a zip archive whatever its extension.
            string txtFileName = Util.LICENSE_KEY_RESPONSE_FILE + ".lic";
            string zipFileName = Util.LICENSE_KEY_RESPONSE_FILE + ".zip";
            string oldzipFileName = Util.LICENSE_KEY_RESPONSE_FILE + ".lic.zip";
            openFileDialog1.Filter = "garrano license file (*.*)|*.*";
            openFileDialog1.FileName = Util.LICENSE_KEY_RESPONSE_FILE + ".*";
            openFileDialog1.InitialDirectory = Util.LICENSE_KEY_DEFAULT_DIRECTORY;

            if ( openFileDialog1.ShowDialog() != DialogResult.OK )
            {
                return;
            }
            string fileName = openFileDialog1.FileName;

            // The *.* filter lets any file be chosen, so this test is the only gate. EndsWith here
            // is case-sensitive, so an ending that differs only in case is rejected.
            if ( !( ( fileName.EndsWith( txtFileName ) ) || ( fileName.EndsWith( zipFileName ) ) || ( fileName.EndsWith( oldzipFileName ) ) ) )
            {
                string s = "Wrong license key file has been selected" + Environment.NewLine + "Please select " + txtFileName + " or " + zipFileName;
                MessageBox.Show(s, Util.APPLICANION_NAME + " License Warning");
                return;
            } 

            // uploadZipFile catches and logs its own errors, so a bad archive usually leaves the
            // key box unchanged rather than reaching this message.
            try
            {
                uploadZipFile( fileName );
            }
            catch
            {
                string s = "Unable to open activation key file";
                MessageBox.Show(s, Util.APPLICANION_NAME + " License Warning");
                return;
            }
        }

        private void uploadZipFile( string in_strZipFile )
        {
            // The archive must contain an entry named LICENSE_KEY_RESPONSE_FILE with a .txt
            // extension. QuickUnzip extracts it to this path, and only its first line is used.
            string licenseUnZipfilePath = System.Windows.Forms.Application.StartupPath + @"\License\" + Util.LICENSE_KEY_RESPONSE_FILE + ".txt";
            
            try
            {
                // A stale extracted copy is removed first so it can't be read as the key if the
                // new archive lacks that entry. It is removed again after reading.
                if ( System.IO.File.Exists( licenseUnZipfilePath ) )
                {
                    System.IO.File.Delete( licenseUnZipfilePath );
                }

                archive1.QuickUnzip( in_strZipFile, System.Windows.Forms.Application.StartupPath + @"\License\" );
                System.IO.StreamReader sr = new System.IO.StreamReader( licenseUnZipfilePath );
                string licence = sr.ReadLine();
                sr.Close();
                // An empty file makes ReadLine return null, which the text box shows as empty, so
                // activation stays disabled.
                this.txtLicenseDetails.Text = licence;

                if ( System.IO.File.Exists( licenseUnZipfilePath ) )
                {
                    System.IO.File.Delete( licenseUnZipfilePath );
                }
            }
            catch ( Exception error )
            {
                // Errors are only logged. The key box keeps its previous text, and the activate
                // button keeps its state.
                ApplicationLog.WriteInfo( error );
            }		
        }

        private void frmLicenseRegistration_Load( object sender, EventArgs e )
        {
            string strMessege = string.Empty;            
            // Both product pictures sit at the same place, so hiding this one leaves
            // pbProductProfessional showing.
            pbProduct.Visible = false;

            saveLicenseIDFile();	// Create license request file for the user;
            loadKeyFile();          // load license response file if it is already present

            // check if licesne already saved on the machine
            enLicRet enRet = m_licensing.CheckLicense( out strMessege );
            // bExit starts false, so the inner test always runs and bExit becomes the connectivity
            // result. With a stored license that checks Ok, the form keeps its designer text.
            bool bExit = false;
            if ( enRet != enLicRet.Ok )
            {
                if ( !bExit )
                {
                    bExit = Util.IsConnectedToInternet();
                }
                // change license registration form to fit the user's preference
                // based on exit = connected_to_internet
                setRegistrationForm( bExit );

                if ( !bExit )
                {
                    // This is shown only when no connection is found. The modal ShowDialog blocks
                    // Load until the message is closed.
                    frmMessage frm = new frmMessage( this, bExit );
                    frm.StartPosition = FormStartPosition.CenterScreen;
                    frm.ShowInTaskbar = true;
                    frm.ShowDialog( this );
                }
            }
        }

        public void setRegistrationForm( bool in_bOnLined )
        {
            // Both buttons are enabled in either mode. The mode changes only the caption, the step
            // text and the link's visibility.
            this.cmdManualRegistration.Enabled = true;
            this.cmdOnlineRegistration.Enabled = true;

            lnkLicenseGenerator.Visible = false; 
            if ( in_bOnLined )
                // on line the online option is allowed and the automatic popup appears
            {
                this.Text = "Online Activation";
                this.lblStep1.Text = "To activate garraNo, click on the \"Online Activation\" button.  After completing the online form, an activation key file will be emailed to you.";


            }
            else
                // no online access - clicking on the button will cause a message to appear
            {
                this.Text = "Manual Activation";
                this.lblStep1.Text = "Click on \"Locate Installation ID File\".  Copy this file to another computer with an internet connection.  From the online computer, go to " + Environment.NewLine + Environment.NewLine +

                                     "After completing the online form, an activation key file will be emailed to you. ";
                // When offline, the link shows Util.REGISTRATION_FORM. Clicking it still calls
                // sendOnlineRequest.
                this.lnkLicenseGenerator.Text = Util.REGISTRATION_FORM;
                lnkLicenseGenerator.Visible = true;
            }
            // Set in both modes. It names the .lic file that loadKeyFile probes for at startup.
            this.lblStep2.Text = "Load garraNo activation key file (received via email)." + Environment.NewLine + "File name:" + Util.LICENSE_KEY_RESPONSE_FILE + ".lic";
        }


        /// <summary>
        /// Writes the installation ID as .txt bytes in the system default encoding, zips it into
        /// the .lic request file, then deletes the .txt. Only the .lic is left in the License
        /// folder.
        /// </summary>
        private void saveLicenseIDFile()
        {
            try
            {
                // This will overwrite the files
                FileInfo file;
                string licenseIDFilePath = System.Windows.Forms.Application.StartupPath + @"\License\" + Util.LICENSE_ID_REQUEST_FILE + ".txt";
                string licenseIDZipFilePath = System.Windows.Forms.Application.StartupPath + @"\License\" + Util.LICENSE_ID_REQUEST_FILE + ".lic";

                file = new FileInfo( licenseIDZipFilePath );
                if ( file.Exists )
                {
                    file.Delete();
                }

                file = new FileInfo( licenseIDFilePath );
                if ( file.Exists )
                {
                    file.Delete();
                }

                // Write installation ID to be sent
                byte[] myByteArray = System.Text.Encoding.Default.GetBytes( txtEncryptLicense.Text );
                // file still refers to the .txt path, so OpenWrite creates it. Because it was just
                // deleted, no old bytes remain past the new length.
                using ( FileStream MyFileStream = file.OpenWrite() )
                {
                    MyFileStream.Write( myByteArray, 0, myByteArray.Length );
                }

                archive1.Add( licenseIDFilePath );
                archive1.Zip( licenseIDZipFilePath );

                // Delete txt file that was zipped
                file = new FileInfo( licenseIDFilePath );
                if ( file.Exists )
                {
                    file.Delete();
                }

            }
            catch ( Exception error )
            {
                // Any failure, such as a missing License folder, is only logged, and Load
                // continues without a request file.
                ApplicationLog.WriteInfo( error );
            }
        }   // saveLicenseIDFile


        private void loadKeyFile()
        {
            try
            {
                FileInfo file;
                // Only the .lic name is probed, so a response saved as .zip or .lic.zip is loaded
                // only through the file dialog.
                string licenseFilePath = System.Windows.Forms.Application.StartupPath + @"\License\" + Util.LICENSE_KEY_RESPONSE_FILE + ".lic";

                file = new FileInfo( licenseFilePath );
                if ( file.Exists )
                {
                    // A successful load sets the key box, whose TextChanged enables activation
                    // before the user acts.
                    uploadZipFile( licenseFilePath );
                }

            }
            catch ( Exception error )
            {
                ApplicationLog.WriteInfo( error );
            }		
        }   // loadKeyFile

        private void cmdOnlineRegistration_Click( object sender, EventArgs e )
        {
            // Sends the ID shown in the read-only box, which the constructor filled from
            // Licensing.
            Util.sendOnlineRequest( txtEncryptLicense.Text );
        }
        
        private void cmdManualRegistration_Click( object sender, EventArgs e )
        {
            Util.OpenExplorerLicenseFile();
        }
        
        /// <summary>
        /// Asks the web service for a key for the encoded ID. PRE_REGISTERATION shows frmMessage
        /// and returns false, and POST_REGISTERATION returns false. Any other status, including OK
        /// or an unknown string, loads the key and returns true.
        /// </summary>
        private bool CheckLicenseWS()
        {
            string strMessege = string.Empty;
            LicenseGeneratorWS.ExtremeWebService licenseGenerator = null;
            string strStatus = string.Empty;
            bool bRetVal = false;

            try
            {
                licenseGenerator = Util.CreateWSConnection();
                string key = licenseGenerator.RequestLicense( m_licensing.GetENCLicenseID, out strStatus );

                // Send status to the splash screen
                if ( m_frmParent is frmSplesh )
                {
                    ( ( frmSplesh ) m_frmParent ).changeStatus( Util.APPLICANION_NAME + " Online Activation" );
                }
                
                // The status string is compared with enum member names as text. For example, a
                // status of "POST_REGISTERATION" takes the second branch.
                if ( strStatus == enRetDescreption.PRE_REGISTERATION.ToString() )
                {
                    frmMessage frm = new frmMessage( this );
                    frm.StartPosition = FormStartPosition.CenterScreen;
                    frm.ShowInTaskbar = true;
                    frm.ShowDialog( this );
                    bRetVal = false;
                }
                else if ( strStatus == enRetDescreption.POST_REGISTERATION.ToString() )
                {
                    bRetVal = false;
                }
                else
                {
                    // The LoadLicense result is not checked, so true only means a key arrived.
                    // Setting the key box then enables activation.
                    m_licensing.LoadLicense( key, Util.BINARY_RELEASE_DATE, Util.BINARY_EXPIRATION_DATE, out strMessege );
                    txtLicenseDetails.Text = key;
                    bRetVal = true;
                }
            }//try
            catch ( Exception err )
            {
                ApplicationLog.WriteInfo( err );
                // Rethrown after logging, so callers see connection and service errors.
                throw;
            }

            return bRetVal;
        }   // CheckLicenseWS

        private void AuthenticateWSClient()
        {
            try
            {
                LicenseGeneratorWS.ExtremeWebService licenseGenerator = Util.CreateWSConnection();
                // Called after a successful activation. Connection or call errors are discarded,
                // so they cannot change the OK result already set.
                licenseGenerator.AuthenticateCustomer( m_licensing.GetENCLicenseID );
            }
            catch
            {
            }
        }
        private void lnkLicenseGenerator_LinkClicked( object sender, LinkLabelLinkClickedEventArgs e )
        {
            // Gives the offline link the same request as the online button.
            Util.sendOnlineRequest( txtEncryptLicense.Text );
        }

        private void lblStep1_Click( object sender, EventArgs e )
        {

        }

        // message that returns from the license generator server
        private enum enRetDescreption
        {
            /// <summary>
            /// CheckLicenseWS compares ToString() of these members with the service's status, so
            /// renaming a member changes which branch a status matches.
            /// </summary>
            OK,                 // success
            PRE_REGISTERATION,  // license ID not in gen DB
            POST_REGISTERATION, // license ID already generated in gen DB
        }
   }


}
