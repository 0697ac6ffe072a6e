using System;
using System.Data;
using System.Windows.Forms;
using PelriLix.Storage;

namespace PelriLix
{
	/// <summary>
	/// The active profile: its settings row, the objects selected for comparison and migration,
	/// and the forms that still have to apply it. Objects are matched by name under the tree
	/// section (or list) whose title is the object type's description.
	/// </summary>
	internal class ArchivedProfile
	{
		private DBDSArchivedProfiles m_dsProfile = new DBDSArchivedProfiles();
		private DataTable m_dtSelectedIndexes = new DataTable();
		// No profile is loaded yet, so no form has anything of it to apply
		// (LoadActiveProfileFromArchive sets all the usages).
		private ProfileFormUsage m_enProfileFormUsage;

		public ArchivedProfile()
		{
		}

		public DBDSArchivedProfiles.ProfileSettingsDataTable Settings
		{
			get { return m_dsProfile.ProfileSettings; }
		}

		public DBDSArchivedProfiles.ProfileObjectsDataTable SelectedObjects
		{
			get { return m_dsProfile.ProfileObjects; }
		}

		public DataTable SelectedIndexes
		{
			get { return m_dtSelectedIndexes; }
		}

		public ProfileFormUsage ProfileFormUsage
		{
			get { return m_enProfileFormUsage; }
			set { m_enProfileFormUsage = value; }
		}

		/// <summary>
		/// A new, detached settings row; the caller adds it to Settings.
		/// </summary>
		public DBDSArchivedProfiles.ProfileSettingsRow AddProfileSettings()
		{
			return (DBDSArchivedProfiles.ProfileSettingsRow)Settings.NewRow();
		}

		/// <summary>
		/// Under the tree section titled in_strNodeTitle, checks the nodes named in the rows and
		/// unchecks the others, as a click does, so the form's check handlers keep its selection.
		/// </summary>
		public void AssignProfileObjectsToTree(DBTreeView in_tvTree, string in_strNodeTitle, DataRow[] in_drObjects)
		{
			foreach (TreeNode tnSection in FindSections(in_tvTree.Nodes, in_strNodeTitle))
			{
				foreach (TreeNode tnObject in tnSection.Nodes)
				{
					tnObject.Checked = FindObjectRow(in_drObjects, tnObject.Text) != null;
				}
			}
		}

		/// <summary>
		/// Writes the check state of the nodes under the tree section titled in_strNodeTitle into
		/// column in_iColumn (1 checked, 0 not) of their rows, adding a row for a new object.
		/// </summary>
		public void AssignTreeObjectsToProfile(DBTreeView in_tvTree, string in_strNodeTitle, string in_strObjectType, int in_iColumn)
		{
			foreach (TreeNode tnSection in FindSections(in_tvTree.Nodes, in_strNodeTitle))
			{
				foreach (TreeNode tnObject in tnSection.Nodes)
				{
					bool bChecked = (in_tvTree.GetCheckState(tnObject) == CheckState.Checked);
					DataRow drObject = GetObjectRow(tnObject.Text, in_strObjectType, bChecked);
					if (drObject != null)
					{
						drObject[in_iColumn] = bChecked ? 1 : 0;
					}
				}
			}
		}

		/// <summary>
		/// Selects the list items named in the rows of in_strObjectType; in_iNotExisting counts
		/// the rows the list does not hold.
		/// </summary>
		public void AssignProfileObjectsToList(ListView in_lvList, string in_strNodeTitle, string in_strObjectType, DataRow[] in_drObjects, ref int in_iNotExisting)
		{
			foreach (DataRow drObject in in_drObjects)
			{
				DBDSArchivedProfiles.ProfileObjectsRow drProfileObject = (DBDSArchivedProfiles.ProfileObjectsRow)drObject;
				if (drProfileObject.ObjectType != in_strObjectType)
					continue;

				bool bFound = false;
				foreach (ListViewItem lvItem in in_lvList.Items)
				{
					if (lvItem.Text == drProfileObject.ObjectName)
					{
						lvItem.Selected = true;
						bFound = true;
					}
				}
				if (!bFound)
				{
					in_iNotExisting++;
				}
			}
		}

		/// <summary>
		/// Sets column in_iColumn to 1 for every object in the list, adding a row for a new object.
		/// </summary>
		public void AssignListToProfile(ListView in_lvList, string in_strObjectType, int in_iColumn)
		{
			foreach (ListViewItem lvItem in in_lvList.Items)
			{
				GetObjectRow(lvItem.Text, in_strObjectType, true)[in_iColumn] = 1;
			}
		}

		private static System.Collections.ArrayList FindSections(TreeNodeCollection in_Nodes, string in_strNodeTitle)
		{
			System.Collections.ArrayList alSections = new System.Collections.ArrayList();
			foreach (TreeNode tnNode in in_Nodes)
			{
				if (tnNode.Text == in_strNodeTitle)
					alSections.Add(tnNode);
				else
					alSections.AddRange(FindSections(tnNode.Nodes, in_strNodeTitle));
			}
			return alSections;
		}

		private static DataRow FindObjectRow(DataRow[] in_drObjects, string in_strObjectName)
		{
			foreach (DataRow drObject in in_drObjects)
			{
				if (((DBDSArchivedProfiles.ProfileObjectsRow)drObject).ObjectName == in_strObjectName)
					return drObject;
			}
			return null;
		}

		/// <summary>
		/// The object's row; a missing row is added (all flags 0) only when in_bCreate is set.
		/// </summary>
		private DataRow GetObjectRow(string in_strObjectName, string in_strObjectType, bool in_bCreate)
		{
			foreach (DBDSArchivedProfiles.ProfileObjectsRow drObject in SelectedObjects.Rows)
			{
				if (drObject.RowState != DataRowState.Deleted && drObject.ObjectName == in_strObjectName && drObject.ObjectType == in_strObjectType)
					return drObject;
			}
			if (!in_bCreate)
				return null;

			DBDSArchivedProfiles.ProfileObjectsRow drNew = (DBDSArchivedProfiles.ProfileObjectsRow)SelectedObjects.NewRow();
			if (Settings.Rows.Count > 0 && !Settings[0].IsProfileIDNull())
				drNew.ProfileID = Settings[0].ProfileID;
			drNew.ObjectName = in_strObjectName;
			drNew.ObjectType = in_strObjectType;
			drNew.IsSelectedForSchemaComparison = 0;
			drNew.IsSelectedForSchemaMigration = 0;
			drNew.IsSelectedForDataComparison = 0;
			drNew.IsSelectedForDataMigration = 0;
			SelectedObjects.Rows.Add(drNew);
			return drNew;
		}
	}
}
