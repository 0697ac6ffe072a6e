/*
 * A modal dialog that offers three ways to repeat a comparison and, on Ok, calls the matching
 * delegate that the owner assigned. The owner must set all three delegate fields before showing
 * the dialog, because the Ok handler calls whichever one matches the checked radio button without
 * testing for null. Cancel closes the dialog through CancelButton and calls none of them.
 */
using System;
using System.Windows.Forms;

namespace PelriLix
{
	/// <summary>
	/// Action &gt; Refresh: asks how to compare again. Each choice runs the owner's method through
	/// its delegate; the dialog is hidden first, because two of the choices open the object
	/// selection dialog themselves.
	/// </summary>
	public class frmRecompareOptions : System.Windows.Forms.Form
	{
		public delegate void ReCompareSelectedObjects();
		public delegate void ReSelectObjects();
		public delegate void SelectAllObjects();
		/// <summary>
		/// Only the one delegate that matches the checked option is called, and it is called once
		/// per Ok.
		/// </summary>
		public ReCompareSelectedObjects reCompareSelectedObjects;
		public ReSelectObjects reSelectObjects;
		public SelectAllObjects selectAllObjects;

		private System.Windows.Forms.GroupBox grpRecompare;
		private System.Windows.Forms.RadioButton optReCompareSelected;
		private System.Windows.Forms.RadioButton optReSelect;
		private System.Windows.Forms.RadioButton optSelectAll;
		private System.Windows.Forms.Button cmdOk;
		private System.Windows.Forms.Button cmdCancel;
		private System.ComponentModel.Container components = null;

		public frmRecompareOptions()
		{
			InitializeComponent();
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
			this.grpRecompare = new System.Windows.Forms.GroupBox();
			this.optReCompareSelected = new System.Windows.Forms.RadioButton();
			this.optReSelect = new System.Windows.Forms.RadioButton();
			this.optSelectAll = new System.Windows.Forms.RadioButton();
			this.cmdOk = new System.Windows.Forms.Button();
			this.cmdCancel = new System.Windows.Forms.Button();
			this.grpRecompare.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpRecompare
			// 
			this.grpRecompare.Controls.Add(this.optReCompareSelected);
			this.grpRecompare.Controls.Add(this.optReSelect);
			this.grpRecompare.Controls.Add(this.optSelectAll);
			this.grpRecompare.Location = new System.Drawing.Point(16, 8);
			this.grpRecompare.Name = "grpRecompare";
			this.grpRecompare.Size = new System.Drawing.Size(312, 112);
			this.grpRecompare.TabIndex = 0;
			this.grpRecompare.TabStop = false;
			this.grpRecompare.Text = "Refresh";
			// 
			// optReCompareSelected
			// 
			this.optReCompareSelected.Checked = true;
			this.optReCompareSelected.Location = new System.Drawing.Point(16, 24);
			this.optReCompareSelected.Name = "optReCompareSelected";
			this.optReCompareSelected.Size = new System.Drawing.Size(288, 24);
			this.optReCompareSelected.TabIndex = 0;
			this.optReCompareSelected.TabStop = true;
			this.optReCompareSelected.Text = "Re-compare the previously selected objects";
			// 
			// optReSelect
			// 
			this.optReSelect.Location = new System.Drawing.Point(16, 52);
			this.optReSelect.Name = "optReSelect";
			this.optReSelect.Size = new System.Drawing.Size(288, 24);
			this.optReSelect.TabIndex = 1;
			this.optReSelect.Text = "Select the objects to compare again";
			// 
			// optSelectAll
			// 
			this.optSelectAll.Location = new System.Drawing.Point(16, 80);
			this.optSelectAll.Name = "optSelectAll";
			this.optSelectAll.Size = new System.Drawing.Size(288, 24);
			this.optSelectAll.TabIndex = 2;
			this.optSelectAll.Text = "Compare all objects";
			// 
			// cmdOk
			// 
			this.cmdOk.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(224)), ((System.Byte)(238)));
			this.cmdOk.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.cmdOk.Location = new System.Drawing.Point(162, 132);
			this.cmdOk.Name = "cmdOk";
			this.cmdOk.Size = new System.Drawing.Size(78, 24);
			this.cmdOk.TabIndex = 1;
			this.cmdOk.Text = "&Ok";
			this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
			// 
			// cmdCancel
			// 
			this.cmdCancel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(224)), ((System.Byte)(238)));
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.cmdCancel.Location = new System.Drawing.Point(250, 132);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(78, 24);
			this.cmdCancel.TabIndex = 2;
			this.cmdCancel.Text = "&Cancel";
			// 
			// frmRecompareOptions
			// 
			this.AcceptButton = this.cmdOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(220)), ((System.Byte)(229)), ((System.Byte)(207)));
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new System.Drawing.Size(344, 168);
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.cmdOk);
			this.Controls.Add(this.grpRecompare);
			this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmRecompareOptions";
			this.ShowInTaskbar = false;
			this.Text = "Refresh";
			this.grpRecompare.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void cmdOk_Click(object sender, System.EventArgs e)
		{
			// The dialog result is set before the choice runs, so the modal loop ends as soon as
			// this handler returns.
			this.DialogResult = DialogResult.OK;
			this.Hide();
			if (optReCompareSelected.Checked)
			{
				reCompareSelectedObjects();
			}
			else if (optReSelect.Checked)
			{
				reSelectObjects();
			}
			else
			{
				// All three radio buttons share one group box and the first starts checked, so
				// when neither of the first two is checked the third one is.
				selectAllObjects();
			}
		}
	}
}
