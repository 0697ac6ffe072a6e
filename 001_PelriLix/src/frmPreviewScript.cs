/*
 * Builds a tabbed, read-only script viewer from a MigrationContainer and enables each action from
 * what the container holds. The constructor drops the page of every null package, then enables the
 * editor and packager buttons only for non-empty program paths and Run Script only while a page
 * remains. The click handlers start external programs from container fields, logging and showing
 * any failure while the dialog stays open. Run Script sets the dialog result only after a Yes
 * confirmation.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace PelriLix
{
	/// <summary>
	/// Shows the migration script of each package in the suite, one page per package that was
	/// generated. "Run Script" closes the dialog with DialogResult.Yes, on which DBMigrate.showScript
	/// runs the saved script against the compared database (DBMigrate.runScript). "Close" gives OK
	/// and "Cancel" gives Cancel, which the migration reads as a cancel. The script can also be
	/// opened in the external SQL editor and handed to the deployment packager, both as the suite
	/// describes them. The licence the caller passes is not consulted: none of these actions is
	/// among the licence-gated functions.
	/// </summary>
	public class frmPreviewScript : System.Windows.Forms.Form
	{
		/// <summary>
		/// Kept past construction because the click handlers read the program paths and flags from
		/// it.
		/// </summary>
		private MigrationContainer m_MigrationSuite;
		private System.Windows.Forms.TabControl tabScripts;
		private System.Windows.Forms.TabPage tabServer;
		private System.Windows.Forms.TabPage tabDBProperties;
		private System.Windows.Forms.TabPage tabData;
		private System.Windows.Forms.TabPage tabSchema;
		private System.Windows.Forms.TextBox txtServerScript;
		private System.Windows.Forms.TextBox txtDBPropertiesScript;
		private System.Windows.Forms.TextBox txtDataScript;
		private System.Windows.Forms.TextBox txtSchemaScript;
		private System.Windows.Forms.Button cmdExternalEditor;
		private System.Windows.Forms.Button cmdDeploymentPackager;
		private System.Windows.Forms.Button cmdRunScript;
		private System.Windows.Forms.Button cmdClose;
		private System.Windows.Forms.Button cmdCancel;
		private System.ComponentModel.Container components = null;

		public frmPreviewScript(PelriLixLicense in_PelriLixLicense, MigrationContainer in_MigrationSuite)
		{
			InitializeComponent();
			m_MigrationSuite = in_MigrationSuite;

			// A package that was not generated is null in the suite, and its page is removed.
			setScriptPage(tabServer, txtServerScript, m_MigrationSuite.ServerMigration);
			setScriptPage(tabDBProperties, txtDBPropertiesScript, m_MigrationSuite.DBPropertiesMigration);
			setScriptPage(tabData, txtDataScript, m_MigrationSuite.DataMigration);
			setScriptPage(tabSchema, txtSchemaScript, m_MigrationSuite.SchemaMigration);

			// An empty or null path disables the button, so its click handler cannot be reached
			// with no program to start.
			cmdExternalEditor.Enabled = (m_MigrationSuite.ExternalEditor != null && m_MigrationSuite.ExternalEditor.Length > 0);
			cmdDeploymentPackager.Enabled = (m_MigrationSuite.DeploymentPackager != null && m_MigrationSuite.DeploymentPackager.Length > 0);
			// Must follow the setScriptPage calls, which remove pages: if only Data and Schema
			// were generated, two pages remain and Run Script is enabled; if all four packages are
			// null, the count is 0 and it stays disabled.
			cmdRunScript.Enabled = (tabScripts.TabPages.Count > 0);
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
			this.tabScripts = new System.Windows.Forms.TabControl();
			this.tabServer = new System.Windows.Forms.TabPage();
			this.txtServerScript = new System.Windows.Forms.TextBox();
			this.tabDBProperties = new System.Windows.Forms.TabPage();
			this.txtDBPropertiesScript = new System.Windows.Forms.TextBox();
			this.tabData = new System.Windows.Forms.TabPage();
			this.txtDataScript = new System.Windows.Forms.TextBox();
			this.tabSchema = new System.Windows.Forms.TabPage();
			this.txtSchemaScript = new System.Windows.Forms.TextBox();
			this.cmdExternalEditor = new System.Windows.Forms.Button();
			this.cmdDeploymentPackager = new System.Windows.Forms.Button();
			this.cmdRunScript = new System.Windows.Forms.Button();
			this.cmdClose = new System.Windows.Forms.Button();
			this.cmdCancel = new System.Windows.Forms.Button();
			this.tabScripts.SuspendLayout();
			this.tabServer.SuspendLayout();
			this.tabDBProperties.SuspendLayout();
			this.tabData.SuspendLayout();
			this.tabSchema.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabScripts
			// 
			this.tabScripts.Controls.Add(this.tabServer);
			this.tabScripts.Controls.Add(this.tabDBProperties);
			this.tabScripts.Controls.Add(this.tabData);
			this.tabScripts.Controls.Add(this.tabSchema);
			this.tabScripts.Location = new System.Drawing.Point(8, 8);
			this.tabScripts.Name = "tabScripts";
			this.tabScripts.SelectedIndex = 0;
			this.tabScripts.Size = new System.Drawing.Size(680, 440);
			this.tabScripts.TabIndex = 0;
			// 
			// tabServer
			// 
			this.tabServer.Controls.Add(this.txtServerScript);
			this.tabServer.Location = new System.Drawing.Point(4, 24);
			this.tabServer.Name = "tabServer";
			this.tabServer.Size = new System.Drawing.Size(672, 412);
			this.tabServer.TabIndex = 0;
			this.tabServer.Text = "Server";
			// 
			// txtServerScript
			// 
			this.txtServerScript.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtServerScript.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtServerScript.MaxLength = 0;
			this.txtServerScript.Multiline = true;
			this.txtServerScript.Name = "txtServerScript";
			this.txtServerScript.ReadOnly = true;
			this.txtServerScript.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txtServerScript.TabIndex = 0;
			this.txtServerScript.Text = "";
			this.txtServerScript.WordWrap = false;
			// 
			// tabDBProperties
			// 
			this.tabDBProperties.Controls.Add(this.txtDBPropertiesScript);
			this.tabDBProperties.Location = new System.Drawing.Point(4, 24);
			this.tabDBProperties.Name = "tabDBProperties";
			this.tabDBProperties.Size = new System.Drawing.Size(672, 412);
			this.tabDBProperties.TabIndex = 1;
			this.tabDBProperties.Text = "Database Properties";
			// 
			// txtDBPropertiesScript
			// 
			this.txtDBPropertiesScript.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtDBPropertiesScript.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtDBPropertiesScript.MaxLength = 0;
			this.txtDBPropertiesScript.Multiline = true;
			this.txtDBPropertiesScript.Name = "txtDBPropertiesScript";
			this.txtDBPropertiesScript.ReadOnly = true;
			this.txtDBPropertiesScript.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txtDBPropertiesScript.TabIndex = 0;
			this.txtDBPropertiesScript.Text = "";
			this.txtDBPropertiesScript.WordWrap = false;
			// 
			// tabData
			// 
			this.tabData.Controls.Add(this.txtDataScript);
			this.tabData.Location = new System.Drawing.Point(4, 24);
			this.tabData.Name = "tabData";
			this.tabData.Size = new System.Drawing.Size(672, 412);
			this.tabData.TabIndex = 2;
			this.tabData.Text = "Data";
			// 
			// txtDataScript
			// 
			this.txtDataScript.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtDataScript.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtDataScript.MaxLength = 0;
			this.txtDataScript.Multiline = true;
			this.txtDataScript.Name = "txtDataScript";
			this.txtDataScript.ReadOnly = true;
			this.txtDataScript.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txtDataScript.TabIndex = 0;
			this.txtDataScript.Text = "";
			this.txtDataScript.WordWrap = false;
			// 
			// tabSchema
			// 
			this.tabSchema.Controls.Add(this.txtSchemaScript);
			this.tabSchema.Location = new System.Drawing.Point(4, 24);
			this.tabSchema.Name = "tabSchema";
			this.tabSchema.Size = new System.Drawing.Size(672, 412);
			this.tabSchema.TabIndex = 3;
			this.tabSchema.Text = "Schema";
			// 
			// txtSchemaScript
			// 
			this.txtSchemaScript.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtSchemaScript.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtSchemaScript.MaxLength = 0;
			this.txtSchemaScript.Multiline = true;
			this.txtSchemaScript.Name = "txtSchemaScript";
			this.txtSchemaScript.ReadOnly = true;
			this.txtSchemaScript.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txtSchemaScript.TabIndex = 0;
			this.txtSchemaScript.Text = "";
			this.txtSchemaScript.WordWrap = false;
			// 
			// cmdExternalEditor
			// 
			this.cmdExternalEditor.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(224)), ((System.Byte)(238)));
			this.cmdExternalEditor.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.cmdExternalEditor.Location = new System.Drawing.Point(8, 460);
			this.cmdExternalEditor.Name = "cmdExternalEditor";
			this.cmdExternalEditor.Size = new System.Drawing.Size(120, 24);
			this.cmdExternalEditor.TabIndex = 1;
			this.cmdExternalEditor.Text = "Open in &Editor";
			this.cmdExternalEditor.Click += new System.EventHandler(this.cmdExternalEditor_Click);
			// 
			// cmdDeploymentPackager
			// 
			this.cmdDeploymentPackager.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(224)), ((System.Byte)(238)));
			this.cmdDeploymentPackager.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.cmdDeploymentPackager.Location = new System.Drawing.Point(136, 460);
			this.cmdDeploymentPackager.Name = "cmdDeploymentPackager";
			this.cmdDeploymentPackager.Size = new System.Drawing.Size(136, 24);
			this.cmdDeploymentPackager.TabIndex = 2;
			this.cmdDeploymentPackager.Text = "Deployment &Package";
			this.cmdDeploymentPackager.Click += new System.EventHandler(this.cmdDeploymentPackager_Click);
			// 
			// cmdRunScript
			// 
			this.cmdRunScript.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(224)), ((System.Byte)(238)));
			this.cmdRunScript.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.cmdRunScript.Location = new System.Drawing.Point(434, 460);
			this.cmdRunScript.Name = "cmdRunScript";
			this.cmdRunScript.Size = new System.Drawing.Size(78, 24);
			this.cmdRunScript.TabIndex = 3;
			this.cmdRunScript.Text = "&Run Script";
			this.cmdRunScript.Click += new System.EventHandler(this.cmdRunScript_Click);
			// 
			// cmdClose
			// 
			this.cmdClose.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(224)), ((System.Byte)(238)));
			this.cmdClose.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.cmdClose.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.cmdClose.Location = new System.Drawing.Point(522, 460);
			this.cmdClose.Name = "cmdClose";
			this.cmdClose.Size = new System.Drawing.Size(78, 24);
			this.cmdClose.TabIndex = 4;
			this.cmdClose.Text = "C&lose";
			// 
			// cmdCancel
			// 
			this.cmdCancel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(224)), ((System.Byte)(238)));
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.cmdCancel.Location = new System.Drawing.Point(610, 460);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(78, 24);
			this.cmdCancel.TabIndex = 5;
			this.cmdCancel.Text = "&Cancel";
			// 
			// frmPreviewScript
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(220)), ((System.Byte)(229)), ((System.Byte)(207)));
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new System.Drawing.Size(696, 496);
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.cmdClose);
			this.Controls.Add(this.cmdRunScript);
			this.Controls.Add(this.cmdDeploymentPackager);
			this.Controls.Add(this.cmdExternalEditor);
			this.Controls.Add(this.tabScripts);
			this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmPreviewScript";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Migration Script";
			this.tabScripts.ResumeLayout(false);
			this.tabServer.ResumeLayout(false);
			this.tabDBProperties.ResumeLayout(false);
			this.tabData.ResumeLayout(false);
			this.tabSchema.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void setScriptPage(TabPage in_tabPage, TextBox in_txtScript, MigrationPackage in_Package)
		{
			if (in_Package == null)
			{
				// Removing the page lowers TabPages.Count, which the constructor reads afterwards
				// to decide whether Run Script is enabled.
				tabScripts.TabPages.Remove(in_tabPage);
				return;
			}
			in_txtScript.Text = in_Package.Script;
		}

		/// <summary>
		/// The editor flags carry the compared server login and the data file names the saved
		/// script, so the editor opens that file.
		/// </summary>
		private void cmdExternalEditor_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The flags and data file are joined with no separator added, so the flags value
				// must end with whatever the editor expects before the file name; "A " and "B"
				// give "A B", while "A" and "B" give "AB".
				Process.Start(m_MigrationSuite.ExternalEditor, m_MigrationSuite.ExternalEditorFlags + m_MigrationSuite.ExternalEditorDataFile);
			}
			catch (Exception ex)
			{
				ApplicationLog.WriteInfo(ex);
				MessageBox.Show(ex.Message, Util.APPLICANION_NAME + " Error");
			}
		}

		private void cmdDeploymentPackager_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The packager gets only its flags, not the script's data file.
				Process.Start(m_MigrationSuite.DeploymentPackager, m_MigrationSuite.DeploymentPackagerFlags);
			}
			catch (Exception ex)
			{
				ApplicationLog.WriteInfo(ex);
				MessageBox.Show(ex.Message, Util.APPLICANION_NAME + " Error");
			}
		}

		private void cmdRunScript_Click(object sender, System.EventArgs e)
		{
			// Answering No leaves DialogResult unset, so the preview stays open.
			if (MessageBox.Show("Run the migration script against the compared database now?", Util.APPLICANION_NAME, MessageBoxButtons.YesNo) == DialogResult.Yes)
			{
				this.DialogResult = DialogResult.Yes;
			}
		}
	}
}
