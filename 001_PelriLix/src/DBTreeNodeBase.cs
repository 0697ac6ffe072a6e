using System.Windows.Forms;

namespace PelriLix
{
	/// <summary>
	/// Base of the object nodes of the comparison tree. The tree's Tag holds the DBDiff whose
	/// Base and Compared servers the node's commands act on.
	/// </summary>
	internal abstract class DBTreeNodeBase : TreeNode
	{
		/// <summary>
		/// Status of the node's object, set by the Commands getter of the derived node.
		/// </summary>
		protected CompareStatus m_enCompareStatus = CompareStatus.None;

		public virtual CommandsList Commands
		{
			get { return new CommandsList(); }
		}

		/// <summary>
		/// The server of the given side; DataBaseSide.None takes the side the object exists on
		/// (Base when it exists on both). Null when the tree holds no DBDiff.
		/// </summary>
		protected ServerDB GetServer(DataBaseSide inDataBaseSide)
		{
			DBDiff dbDiff = (TreeView == null) ? null : TreeView.Tag as DBDiff;
			if (dbDiff == null)
				return null;

			if (inDataBaseSide == DataBaseSide.None)
			{
				inDataBaseSide = ((m_enCompareStatus & CompareStatus.Compare) != 0 && (m_enCompareStatus & CompareStatus.Base) == 0)
					? DataBaseSide.Compare : DataBaseSide.Base;
			}
			return (inDataBaseSide == DataBaseSide.Compare) ? dbDiff.Compared : dbDiff.Base;
		}

		/// <summary>
		/// True when the side shows an archived version rather than a live database.
		/// </summary>
		protected bool isDataBaseVersioned(DataBaseSide inDataBaseSide)
		{
			ServerDB dbServer = GetServer(inDataBaseSide);
			return (dbServer != null && dbServer.DBVersion > 0);
		}
	}
}
