using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using PelriLix.Storage;

namespace PelriLix
{
	/// <summary>
	/// Arguments of DBTreeView.ChangeDependencyImage: true while the tree checks the objects
	/// found by SetDependencyImage, false when it is done.
	/// </summary>
	public class DBTreeEventArgs : EventArgs
	{
		private bool m_bDependencyImage;

		public DBTreeEventArgs(bool in_bDependencyImage)
		{
			m_bDependencyImage = in_bDependencyImage;
		}

		public bool DependencyImage
		{
			get { return m_bDependencyImage; }
		}
	}

	/// <summary>
	/// Tree of database objects with check boxes that keep a three-way state per node:
	/// Unchecked, Checked (the node with everything under it) and Indeterminate (the node is
	/// checked, some of its children are not). The object nodes are the third level:
	/// database / group (Tables, Views, ...) / object.
	/// </summary>
	public class DBTreeView : System.Windows.Forms.TreeView
	{
		public delegate void DependencyImageEventHandler(object sender, DBTreeEventArgs e);

		/// <summary>
		/// Raised with true before SetDependencyImage checks the dependent objects, and with false
		/// after.
		/// </summary>
		public event DependencyImageEventHandler ChangeDependencyImage;

		// Level of the object nodes (tables, views, procedures, functions).
		private const int OBJECT_LEVEL = 2;

		private ImageList m_CheckStateImageList;
		// TreeNode -> CheckState.
		private Hashtable m_htCheckState = new Hashtable();
		// Set while SetCheckState changes Checked, so no check events are raised.
		private bool m_bSilentCheck = false;

		public DBTreeView()
		{
		}

		public DBTreeView(IContainer container)
		{
			container.Add(this);
		}

		/// <summary>
		/// Images of the three states: 0 unchecked, 1 checked, 2 indeterminate.
		/// </summary>
		[DefaultValue(null)]
		public ImageList CheckStateImageList
		{
			get { return m_CheckStateImageList; }
			set { m_CheckStateImageList = value; }
		}

		#region Check state
		/// <summary>
		/// A null node (for example the parent of a root) is Unchecked.
		/// </summary>
		public CheckState GetCheckState(TreeNode in_Node)
		{
			if (in_Node == null || !in_Node.Checked)
				return CheckState.Unchecked;
			object oState = m_htCheckState[in_Node];
			return oState == null ? ComputeCheckState(in_Node) : (CheckState)oState;
		}

		/// <summary>
		/// Marks the node directly: its Checked follows the state, without check events.
		/// </summary>
		public void SetCheckState(TreeNode in_Node, CheckState in_State)
		{
			if (in_Node == null)
				return;
			bool bChecked = in_State != CheckState.Unchecked;
			if (in_Node.Checked != bChecked)
			{
				m_bSilentCheck = true;
				try
				{
					in_Node.Checked = bChecked;
				}
				finally
				{
					m_bSilentCheck = false;
				}
			}
			m_htCheckState[in_Node] = in_State;
			UpdateParentsState(in_Node);
		}

		/// <summary>
		/// Brings the state of every node up to date with the check boxes.
		/// </summary>
		public void SetImageCheckBox()
		{
			m_htCheckState.Clear();
			foreach (TreeNode tNode in Nodes)
				UpdateStateDown(tNode);
		}

		/// <summary>
		/// Checks every node; the AfterCheck handlers run for each.
		/// </summary>
		public void CheckAllNodes()
		{
			SetAllNodes(Nodes, true);
			SetImageCheckBox();
		}

		public void UnCheckAllNodes()
		{
			SetAllNodes(Nodes, false);
			SetImageCheckBox();
		}

		/// <summary>
		/// Checks or unchecks every node drawn in the given colour.
		/// </summary>
		public void SetCheckStatusByColor(Color in_Color, bool in_bChecked)
		{
			SetNodesByColor(Nodes, in_Color.ToArgb(), in_bChecked);
		}

		private void SetAllNodes(TreeNodeCollection in_Nodes, bool in_bChecked)
		{
			foreach (TreeNode tNode in in_Nodes)
			{
				if (tNode.Checked != in_bChecked)
					tNode.Checked = in_bChecked;
				SetAllNodes(tNode.Nodes, in_bChecked);
			}
		}

		private void SetNodesByColor(TreeNodeCollection in_Nodes, int in_iArgb, bool in_bChecked)
		{
			foreach (TreeNode tNode in in_Nodes)
			{
				if (tNode.ForeColor.ToArgb() == in_iArgb && tNode.Checked != in_bChecked)
					tNode.Checked = in_bChecked;
				SetNodesByColor(tNode.Nodes, in_iArgb, in_bChecked);
			}
		}

		private CheckState ComputeCheckState(TreeNode in_Node)
		{
			if (!in_Node.Checked)
				return CheckState.Unchecked;
			foreach (TreeNode tChild in in_Node.Nodes)
			{
				if (GetCheckState(tChild) != CheckState.Checked)
					return CheckState.Indeterminate;
			}
			return CheckState.Checked;
		}

		private void UpdateStateDown(TreeNode in_Node)
		{
			foreach (TreeNode tChild in in_Node.Nodes)
				UpdateStateDown(tChild);
			m_htCheckState[in_Node] = ComputeCheckState(in_Node);
		}

		private void UpdateParentsState(TreeNode in_Node)
		{
			for (TreeNode tParent = in_Node.Parent; tParent != null; tParent = tParent.Parent)
			{
				m_htCheckState[tParent] = ComputeCheckState(tParent);
			}
		}

		protected override void OnBeforeCheck(TreeViewCancelEventArgs e)
		{
			if (!m_bSilentCheck)
				base.OnBeforeCheck(e);
		}

		protected override void OnAfterCheck(TreeViewEventArgs e)
		{
			if (m_bSilentCheck)
				return;
			// The handlers may mark the node themselves (SetCheckState); otherwise its state
			// follows its children once the handlers have checked them.
			m_htCheckState.Remove(e.Node);
			base.OnAfterCheck(e);
			if (!e.Node.Checked || !m_htCheckState.ContainsKey(e.Node))
				m_htCheckState[e.Node] = ComputeCheckState(e.Node);
			UpdateParentsState(e.Node);
		}
		#endregion

		#region Dependencies
		/// <summary>
		/// Checks the objects the checked objects depend on ("parents") or that depend on them
		/// ("children"), as the repository's dependency procedure lists them for the given
		/// database. While it checks them ChangeDependencyImage reports true, so the forms check
		/// each found object fully.
		/// </summary>
		public void SetDependencyImage(string in_strServerName, string in_strDBName, string in_strDirection,
			string in_strUserName, string in_strPassword, bool in_bNTAuthentication, int in_iDBVersion)
		{
			ArrayList alObjectNodes = new ArrayList();
			CollectObjectNodes(Nodes, 0, alObjectNodes);

			StringBuilder sbObjects = new StringBuilder();
			foreach (TreeNode tNode in alObjectNodes)
			{
				if (tNode.Checked)
					sbObjects.AppendFormat("{0}{1}", sbObjects.Length > 0 ? "," : "", tNode.Text);
			}
			if (sbObjects.Length == 0)
				return;

			DBDSDependenciesObject dsDependencies = SQLDataManager.SPGetObjectListDependencies(in_strServerName,
				in_strDBName, sbObjects.ToString(), in_strDirection, in_strUserName, in_strPassword,
				in_bNTAuthentication, in_iDBVersion);

			OnChangeDependencyImage(new DBTreeEventArgs(true));
			try
			{
				foreach (DBDSDependenciesObject.AllDependenciesRow drDependency in dsDependencies.AllDependencies.Rows)
				{
					foreach (TreeNode tNode in alObjectNodes)
					{
						if (!tNode.Checked && string.Compare(tNode.Text, drDependency.oObjName.Trim(), true) == 0)
							tNode.Checked = true;
					}
				}
			}
			finally
			{
				OnChangeDependencyImage(new DBTreeEventArgs(false));
			}
		}

		private void CollectObjectNodes(TreeNodeCollection in_Nodes, int in_iLevel, ArrayList io_alNodes)
		{
			foreach (TreeNode tNode in in_Nodes)
			{
				if (in_iLevel == OBJECT_LEVEL)
					io_alNodes.Add(tNode);
				else
					CollectObjectNodes(tNode.Nodes, in_iLevel + 1, io_alNodes);
			}
		}

		protected virtual void OnChangeDependencyImage(DBTreeEventArgs e)
		{
			if (ChangeDependencyImage != null)
				ChangeDependencyImage(this, e);
		}
		#endregion
	}
}
