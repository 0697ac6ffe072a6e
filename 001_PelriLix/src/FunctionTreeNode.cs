/*
 * Builds the context commands for a tree node that stands for a database function, based on the
 * comparison status in its row Tag. Reading Commands recomputes that status and offers either one
 * unlabeled Properties command or separate Base and Compare ones. Each command runs a private
 * method that calls OpenDBObjectDialog with a fixed function-properties request. That method looks
 * up the server for the chosen side and passes it to Util.OpenDBObjectDialog, along with the
 * node's text and the tree view's handle.
 */
using System.Windows.Forms;

namespace PelriLix
{
    class FunctionTreeNode : DBTreeNodeBase
    {
        public FunctionTreeNode(string name)
        {
            this.Text = name;
        }
        /// <summary>
        /// Get the list of explorer tree node commands
        /// </summary>
        public override CommandsList Commands
        {
            get 
            {
                CommandsList	lcmdList = new CommandsList();
                // Tag must hold an IFunctionRow before Commands is read, or this cast throws
                // InvalidCastException.
                PelriLix.Storage.DBDSInitAllObjects.IFunctionRow row = (PelriLix.Storage.DBDSInitAllObjects.IFunctionRow)Tag;

                // Every read of Commands overwrites the shared m_enCompareStatus field, so the
                // status follows the row's current Status.
                m_enCompareStatus = Util.GetCompareStatus((CompareStatus)row.Status);

                // True when exactly one of the Base and Compare flags is set. For example, Base
                // alone lands here, while both flags or neither go to the else branch.
                if (((m_enCompareStatus & CompareStatus.Base) != 0 && (m_enCompareStatus & CompareStatus.Compare) == 0) || ((m_enCompareStatus & CompareStatus.Base) == 0 && (m_enCompareStatus & CompareStatus.Compare) != 0))
                {
                    // The single command is added only if the side holding the flag is not
                    // versioned; a versioned side leaves the list empty.
                    if (((m_enCompareStatus & CompareStatus.Base) != 0 && isDataBaseVersioned(DataBaseSide.Base) == false) || ((m_enCompareStatus & CompareStatus.Compare) != 0 && isDataBaseVersioned(DataBaseSide.Compare) == false))
                    {
                        lcmdList.Add(new ExplorerTreeNodeCommand(new ExplorerTreeNodeCommand.CommandMethodDelegate(CmdProperties), string.Empty, "Properties"));
                    }
                }
                else
                {
                    // Each side gets its own Properties command, labeled with that side's database
                    // name, unless the side is versioned.
                    if (isDataBaseVersioned(DataBaseSide.Base) == false)
                    {
                        lcmdList.Add(new ExplorerTreeNodeCommand(new ExplorerTreeNodeCommand.CommandMethodDelegate(BaseCmdProperties), Util.BASE_DATABASE, "Properties"));
                    }
                    if (isDataBaseVersioned(DataBaseSide.Compare) == false)
                    {
                        lcmdList.Add(new ExplorerTreeNodeCommand(new ExplorerTreeNodeCommand.CommandMethodDelegate(CompareCmdProperties), Util.COMPARE_DATABASE, "Properties"));
                    }
                }

                return lcmdList;
            }
        }
        
        #region Methods bound to tree node commands
        /// <summary>
        /// Open object dialog
        /// </summary>
        private void OpenDBObjectDialog(DataBaseSide inDataBaseSide, SQLNS.SQLNSRootType inSQLNSRootType, SQLNS.SQLNSObjectType inSQLNSObjectMainType, SQLNS.SQLNSObjectType inSQLNSObjectType, SQLNS.SQLNSCommandID inSQLNSCommandID)
        {
            ServerDB lServer = GetServer(inDataBaseSide);
        
            // With no server for the side, no dialog opens and nothing is reported.
            if (lServer == null)
            {
                return;
            }
            
            Util.OpenDBObjectDialog((int)this.TreeView.Handle, lServer, Text, inSQLNSRootType, inSQLNSObjectMainType, inSQLNSObjectType, inSQLNSCommandID);
        }
        
        private void CmdProperties()
        {
        	// Bound only in the one-sided case, so it passes DataBaseSide.None rather than naming
        	// a side.
        	OpenDBObjectDialog(DataBaseSide.None, SQLNS.SQLNSRootType.SQLNS_SERVER_ROOT, SQLNS.SQLNSObjectType.NS_OO_FUNCTIONS, SQLNS.SQLNSObjectType.NS_OO_FUNCTION, SQLNS.SQLNSCommandID.NS_ACTION_PROPERTIES);
        }
        
        private void BaseCmdProperties()
        {
        	OpenDBObjectDialog(DataBaseSide.Base, SQLNS.SQLNSRootType.SQLNS_SERVER_ROOT, SQLNS.SQLNSObjectType.NS_OO_FUNCTIONS, SQLNS.SQLNSObjectType.NS_OO_FUNCTION, SQLNS.SQLNSCommandID.NS_ACTION_PROPERTIES);
        }
        
        private void CompareCmdProperties()
        {
        	OpenDBObjectDialog(DataBaseSide.Compare, SQLNS.SQLNSRootType.SQLNS_SERVER_ROOT, SQLNS.SQLNSObjectType.NS_OO_FUNCTIONS, SQLNS.SQLNSObjectType.NS_OO_FUNCTION, SQLNS.SQLNSCommandID.NS_ACTION_PROPERTIES);
        }
        #endregion
    }
}
