/*
 * Takes a DBDiff that holds both connections, puts each server name in brackets in the header
 * labels, and on Load makes one SQLDataManager.SPCompareServers call with both sides' login,
 * authentication mode and version plus the base collation. The typed dataset it returns has three
 * tables, and each fills its own list view: Server, LinkedServers and Databases. Each list is
 * cleared before it is filled, so filling again does not duplicate rows. An error is logged and
 * shown, and the dialog stays open with whatever was filled before the failure.
 */
using System;
using System.Data;
using System.Windows.Forms;
using PelriLix.Storage;

namespace PelriLix
{
	/// <summary>
	/// Compares the base and compared servers through up_compare_servers and shows its three
	/// result sets: the server properties side by side, and the linked servers and databases,
	/// each with the side it came from.
	/// </summary>
	internal class frmServersInfo : System.Windows.Forms.Form
	{
		/// <summary>
		/// Set once by the constructor and read again in fillServersInfo for both sides' connection
		/// settings; a null DBDiff throws in the constructor when the header labels are set.
		/// </summary>
		private DBDiff m_DBDiff;
		private System.Windows.Forms.Label lblBase;
		private System.Windows.Forms.Label lblBaseDetail;
		private System.Windows.Forms.Label lblCompared;
		private System.Windows.Forms.Label lblCompareDetail;
		private System.Windows.Forms.ListView lvServer;
		private System.Windows.Forms.ColumnHeader colCategory;
		private System.Windows.Forms.ColumnHeader colBaseValue;
		private System.Windows.Forms.ColumnHeader colComparedValue;
		private System.Windows.Forms.Label lblLinkedServers;
		private System.Windows.Forms.ListView lvLinkedServers;
		private System.Windows.Forms.ColumnHeader colLinkedServer;
		private System.Windows.Forms.ColumnHeader colLinkedServerSide;
		private System.Windows.Forms.Label lblDatabases;
		private System.Windows.Forms.ListView lvDatabases;
		private System.Windows.Forms.ColumnHeader colDatabase;
		private System.Windows.Forms.ColumnHeader colDatabaseSide;
		private System.Windows.Forms.Button cmdClose;
		private System.ComponentModel.Container components = null;

		public frmServersInfo(DBDiff in_DBDiff)
		{
			InitializeComponent();
			m_DBDiff = in_DBDiff;
			lblBaseDetail.Text = "[" + m_DBDiff.Base.ServerName + "]";
			lblCompareDetail.Text = "[" + m_DBDiff.Compared.ServerName + "]";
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
			this.lblBase = new System.Windows.Forms.Label();
			this.lblBaseDetail = new System.Windows.Forms.Label();
			this.lblCompared = new System.Windows.Forms.Label();
			this.lblCompareDetail = new System.Windows.Forms.Label();
			this.lvServer = new System.Windows.Forms.ListView();
			this.colCategory = new System.Windows.Forms.ColumnHeader();
			this.colBaseValue = new System.Windows.Forms.ColumnHeader();
			this.colComparedValue = new System.Windows.Forms.ColumnHeader();
			this.lblLinkedServers = new System.Windows.Forms.Label();
			this.lvLinkedServers = new System.Windows.Forms.ListView();
			this.colLinkedServer = new System.Windows.Forms.ColumnHeader();
			this.colLinkedServerSide = new System.Windows.Forms.ColumnHeader();
			this.lblDatabases = new System.Windows.Forms.Label();
			this.lvDatabases = new System.Windows.Forms.ListView();
			this.colDatabase = new System.Windows.Forms.ColumnHeader();
			this.colDatabaseSide = new System.Windows.Forms.ColumnHeader();
			this.cmdClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblBase
			// 
			this.lblBase.Location = new System.Drawing.Point(16, 12);
			this.lblBase.Name = "lblBase";
			this.lblBase.Size = new System.Drawing.Size(72, 20);
			this.lblBase.TabIndex = 0;
			this.lblBase.Text = "Base:";
			this.lblBase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblBaseDetail
			// 
			this.lblBaseDetail.Location = new System.Drawing.Point(88, 12);
			this.lblBaseDetail.Name = "lblBaseDetail";
			this.lblBaseDetail.Size = new System.Drawing.Size(200, 20);
			this.lblBaseDetail.TabIndex = 1;
			this.lblBaseDetail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblCompared
			// 
			this.lblCompared.Location = new System.Drawing.Point(296, 12);
			this.lblCompared.Name = "lblCompared";
			this.lblCompared.Size = new System.Drawing.Size(72, 20);
			this.lblCompared.TabIndex = 2;
			this.lblCompared.Text = "Compared:";
			this.lblCompared.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblCompareDetail
			// 
			this.lblCompareDetail.Location = new System.Drawing.Point(368, 12);
			this.lblCompareDetail.Name = "lblCompareDetail";
			this.lblCompareDetail.Size = new System.Drawing.Size(200, 20);
			this.lblCompareDetail.TabIndex = 3;
			this.lblCompareDetail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lvServer
			// 
			this.lvServer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lvServer.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																					   this.colCategory,
																					   this.colBaseValue,
																					   this.colComparedValue});
			this.lvServer.FullRowSelect = true;
			this.lvServer.Location = new System.Drawing.Point(16, 40);
			this.lvServer.Name = "lvServer";
			this.lvServer.Size = new System.Drawing.Size(552, 176);
			this.lvServer.TabIndex = 4;
			this.lvServer.View = System.Windows.Forms.View.Details;
			// 
			// colCategory
			// 
			this.colCategory.Text = "Property";
			this.colCategory.Width = 180;
			// 
			// colBaseValue
			// 
			this.colBaseValue.Text = "Base";
			this.colBaseValue.Width = 184;
			// 
			// colComparedValue
			// 
			this.colComparedValue.Text = "Compared";
			this.colComparedValue.Width = 184;
			// 
			// lblLinkedServers
			// 
			this.lblLinkedServers.Location = new System.Drawing.Point(16, 224);
			this.lblLinkedServers.Name = "lblLinkedServers";
			this.lblLinkedServers.Size = new System.Drawing.Size(268, 20);
			this.lblLinkedServers.TabIndex = 5;
			this.lblLinkedServers.Text = "Linked Servers";
			this.lblLinkedServers.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lvLinkedServers
			// 
			this.lvLinkedServers.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lvLinkedServers.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																							  this.colLinkedServer,
																							  this.colLinkedServerSide});
			this.lvLinkedServers.FullRowSelect = true;
			this.lvLinkedServers.Location = new System.Drawing.Point(16, 244);
			this.lvLinkedServers.Name = "lvLinkedServers";
			this.lvLinkedServers.Size = new System.Drawing.Size(268, 144);
			this.lvLinkedServers.TabIndex = 6;
			this.lvLinkedServers.View = System.Windows.Forms.View.Details;
			// 
			// colLinkedServer
			// 
			this.colLinkedServer.Text = "Server";
			this.colLinkedServer.Width = 180;
			// 
			// colLinkedServerSide
			// 
			this.colLinkedServerSide.Text = "Side";
			this.colLinkedServerSide.Width = 84;
			// 
			// lblDatabases
			// 
			this.lblDatabases.Location = new System.Drawing.Point(300, 224);
			this.lblDatabases.Name = "lblDatabases";
			this.lblDatabases.Size = new System.Drawing.Size(268, 20);
			this.lblDatabases.TabIndex = 7;
			this.lblDatabases.Text = "Databases";
			this.lblDatabases.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lvDatabases
			// 
			this.lvDatabases.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lvDatabases.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						  this.colDatabase,
																						  this.colDatabaseSide});
			this.lvDatabases.FullRowSelect = true;
			this.lvDatabases.Location = new System.Drawing.Point(300, 244);
			this.lvDatabases.Name = "lvDatabases";
			this.lvDatabases.Size = new System.Drawing.Size(268, 144);
			this.lvDatabases.TabIndex = 8;
			this.lvDatabases.View = System.Windows.Forms.View.Details;
			// 
			// colDatabase
			// 
			this.colDatabase.Text = "Database";
			this.colDatabase.Width = 180;
			// 
			// colDatabaseSide
			// 
			this.colDatabaseSide.Text = "Side";
			this.colDatabaseSide.Width = 84;
			// 
			// cmdClose
			// 
			this.cmdClose.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(224)), ((System.Byte)(238)));
			this.cmdClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdClose.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.cmdClose.Location = new System.Drawing.Point(490, 400);
			this.cmdClose.Name = "cmdClose";
			this.cmdClose.Size = new System.Drawing.Size(78, 24);
			this.cmdClose.TabIndex = 9;
			this.cmdClose.Text = "&Close";
			// 
			// frmServersInfo
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(220)), ((System.Byte)(229)), ((System.Byte)(207)));
			this.CancelButton = this.cmdClose;
			this.ClientSize = new System.Drawing.Size(584, 436);
			this.Controls.Add(this.cmdClose);
			this.Controls.Add(this.lvDatabases);
			this.Controls.Add(this.lblDatabases);
			this.Controls.Add(this.lvLinkedServers);
			this.Controls.Add(this.lblLinkedServers);
			this.Controls.Add(this.lvServer);
			this.Controls.Add(this.lblCompareDetail);
			this.Controls.Add(this.lblCompared);
			this.Controls.Add(this.lblBaseDetail);
			this.Controls.Add(this.lblBase);
			this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmServersInfo";
			this.ShowInTaskbar = false;
			this.Text = "Servers Information";
			this.Load += new System.EventHandler(this.frmServersInfo_Load);
			this.ResumeLayout(false);

		}
		#endregion

		private void frmServersInfo_Load(object sender, System.EventArgs e)
		{
			// The wait cursor covers the database round trip, and the finally block restores the
			// default cursor even when the call throws.
			this.Cursor = Cursors.WaitCursor;
			try
			{
				fillServersInfo();
			}
			catch (Exception ex)
			{
				// The exception is logged before the message box so the log keeps it even if the
				// user closes the form straight away.
				ApplicationLog.WriteInfo(ex);
				MessageBox.Show(ex.Message, Util.APPLICANION_NAME + " Error");
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// The comparison uses the base collation, as the server migration does. Property rows
		/// whose two values differ are drawn in the difference colour of the main window.
		/// </summary>
		private void fillServersInfo()
		{
			// One call returns all three result sets, so the comparison goes to the database once
			// per opening of the dialog.
			DBDSCompareServers dsServers = SQLDataManager.SPCompareServers(
				m_DBDiff.Base.ServerName, m_DBDiff.Base.UserName, m_DBDiff.Base.Password, m_DBDiff.Base.IsNTAuthentication, m_DBDiff.Base.DBVersion,
				m_DBDiff.Compared.ServerName, m_DBDiff.Compared.UserName, m_DBDiff.Compared.Password, m_DBDiff.Compared.IsNTAuthentication, m_DBDiff.Compared.DBVersion,
				m_DBDiff.Base.DBCollation);

			lvServer.Items.Clear();
			foreach (DataRow drServer in dsServers.Server.Rows)
			{
				// Convert.ToString turns DBNull into an empty string, so a NULL on one side and an
				// empty value on the other compare equal and are not coloured.
				string strBaseValue = Convert.ToString(drServer[dsServers.Server.BaseValueColumn]);
				string strComparedValue = Convert.ToString(drServer[dsServers.Server.ComparedValueColumn]);
				ListViewItem lvItem = new ListViewItem(Convert.ToString(drServer[dsServers.Server.CategoryColumn]));
				lvItem.SubItems.Add(strBaseValue);
				lvItem.SubItems.Add(strComparedValue);
				// The test is ordinal and case-sensitive, so "ON" against "on" is drawn in the
				// difference colour.
				if (strBaseValue != strComparedValue)
				{
					lvItem.ForeColor = frmDBDiff.DIFF_COLOR;
				}
				lvServer.Items.Add(lvItem);
			}

			lvLinkedServers.Items.Clear();
			foreach (DataRow drLinkedServer in dsServers.LinkedServers.Rows)
			{
				// Linked servers and databases are not compared pairwise; the second column holds
				// the side value that the procedure returns for the row.
				ListViewItem lvItem = new ListViewItem(Convert.ToString(drLinkedServer[dsServers.LinkedServers.ServerNameColumn]));
				lvItem.SubItems.Add(Convert.ToString(drLinkedServer[dsServers.LinkedServers.SideColumn]));
				lvLinkedServers.Items.Add(lvItem);
			}

			lvDatabases.Items.Clear();
			foreach (DataRow drDatabase in dsServers.Databases.Rows)
			{
				ListViewItem lvItem = new ListViewItem(Convert.ToString(drDatabase[dsServers.Databases.DBNameColumn]));
				lvItem.SubItems.Add(Convert.ToString(drDatabase[dsServers.Databases.SideColumn]));
				lvDatabases.Items.Add(lvItem);
			}
		}
	}
}
