/*
 * Builds and recolours the schema-comparison tree shown by frmDBDiff. buildCompareResult filters
 * the comparison data set by a requested CompareStatus, then rebuilds a tree from the result: the
 * database root, then the Tables, Stored Procedures, Views and Functions sections. Under each
 * table it adds check constraints, foreign keys, an index group and triggers, and each node is
 * coloured from the status bits on its row. buildTableResult and buildViewResult work on the
 * form's tvDb tree: they look up existing nodes by type and name in the tables that m_DBDiff fills
 * after a comparison, recolour them, and add nodes for objects that exist only in the compared
 * database. All three methods share m_DBDiff, so the comparison must have run before they are
 * called.
 */
using System;
using System.Data;
using System.Windows.Forms;
using PelriLix.Storage;

namespace PelriLix
{
	public partial class frmDBDiff : Form, IActionExecutioner
	{
        /// <summary>
        /// Throws away whatever in_tvDb held and rebuilds it from m_DBDiff.TreeAllObectsForCompare
        /// filtered by in_eCompareStatus. Each row becomes a node whose Tag is the row itself, and
        /// each section node is tagged with a CompareType. Each parent is painted
        /// CHILD_CHANGE_COLOR when the status of anything beneath it is not None.
        /// </summary>
        private void buildCompareResult(TreeView in_tvDb, CompareStatus in_eCompareStatus)
        {
            // These four accumulators OR together the raw Status of every row in their section.
            // The section node, and finally the database root, is marked only when the result is
            // not None.
            CompareStatus eTablesParentStatus = CompareStatus.None;
            CompareStatus eViewsParentStatus = CompareStatus.None;
            CompareStatus eProceduresParentStatus = CompareStatus.None;
            CompareStatus eFunctionsParentStatus = CompareStatus.None;


            // Clearing first means repeated calls, for example after the status filter changes,
            // replace the tree rather than appending to it.
            in_tvDb.Nodes.Clear();
            // The tree's Tag carries the whole diff object, so handlers that only get the TreeView
            // can reach m_DBDiff.
            in_tvDb.Tag = m_DBDiff;
            // BeginUpdate suppresses repainting while hundreds of nodes may be added, and
            // EndUpdate at the end of the method releases it. An exception in between would leave
            // the tree frozen, because no try/finally pairs the two calls.
            in_tvDb.BeginUpdate();
            // The root is named after the base database and becomes Nodes[0], which the expand and
            // select code at the end relies on.
            DataBaseTreeNode tvDatabaseRootNode = new DataBaseTreeNode(m_DBDiff.Base.DBName);
            in_tvDb.Nodes.Add(tvDatabaseRootNode);
            tvDatabaseRootNode.ImageIndex = (int)ImageIndex.DataBaseInstance;

            // The Tables section is added unconditionally, even when no table passes the filter.
            // The other three sections appear only when their table has rows.
            TreeNode tvNodeTable = tvDatabaseRootNode.Nodes.Add(((TreeNodesTitles)((int)TreeNodesTitles.Tables)).GetDescription());
            tvNodeTable.Tag = CompareType.All_Tables;
            tvNodeTable.ImageIndex = (int)ImageIndex.Tables;


            // The filtered data set is stored back on m_DBDiff and also hung on the root's Tag.
            // Every loop below reads this filtered copy, never the unfiltered
            // TreeAllObectsForCompare.
            m_DBDiff.TreeAllObectsFiltered = Util.FilterAllDBObjectByComparedStatus(m_DBDiff.TreeAllObectsForCompare, false,
                in_eCompareStatus);
             tvDatabaseRootNode.Tag = m_DBDiff.TreeAllObectsFiltered;

            if (m_DBDiff.TreeAllObectsFiltered.ITables.Count > 0)
            {

                // Only tables whose isCompared flag is set get a node. Skipped rows add nothing to
                // eTablesParentStatus either.
                foreach (DBDSInitAllObjects.ITablesRow iTablesRow in m_DBDiff.TreeAllObectsFiltered.ITables.Rows)
                {
                    // These per-table accumulators restart for every table, so a child section is
                    // marked from that table's own constraints only.
                    CompareStatus eTableChildCheckStatus = CompareStatus.None;
                    CompareStatus eTableChildForeignStatus = CompareStatus.None;
                    CompareStatus eTableChildIndexStatus = CompareStatus.None;
                    CompareStatus eTableChildTriggerStatus = CompareStatus.None;

                    if (iTablesRow.isCompared)
                    {
                        // eAddStatus is the colour-deciding status produced by
                        // Util.GetCompareStatus. The section accumulator on the next line takes
                        // the raw Status instead, so the two can differ.
                        CompareStatus eAddStatus = Util.GetCompareStatus((CompareStatus)iTablesRow.Status);
                        eTablesParentStatus |= (CompareStatus)iTablesRow.Status;

                        TableTreeNode tvNodeTableDetail = new TableTreeNode(iTablesRow.TableName);
                        tvNodeTable.Nodes.Add(tvNodeTableDetail);
                        tvNodeTableDetail.Tag = iTablesRow;
                        tvNodeTableDetail.ImageIndex = (int)ImageIndex.Tables;
                        tvNodeTableDetail.ForeColor = GetTableColorByCompareStatus(eAddStatus);


                        TreeNode tvNodeCheck = null;
                        TreeNode tvNodeForeign = null;
                        TreeNode tvNodeIndex = null;
                        TreeNode tvNodeTrigger = null;

                        // Each child group is checked in two steps. First, the filtered table for
                        // that child type must be non-empty; then the table row must have related
                        // rows. Without related rows no empty "Check Constraints" header is
                        // created.
                        if (m_DBDiff.TreeAllObectsFiltered.ICheckConstraint.Count > 0)
                        {
                            // GetChildRows follows the DataRelation named by
                            // SQLDataManager.TABLES_CHECK_RELATION. The relation must exist in the
                            // DBDSInitAllObjects schema, or the call throws.
                            DataRow[] childRows = iTablesRow.GetChildRows(SQLDataManager.TABLES_CHECK_RELATION);
                            if (childRows !=null && childRows.Length > 0)
                            {
                                tvNodeCheck = tvNodeTableDetail.Nodes.Add(((TreeNodesTitles)((int)TreeNodesTitles.CheckConstraints)).GetDescription());
                                tvNodeCheck.Tag = CompareType.All_Check;
                                tvNodeCheck.ImageIndex = (int)ImageIndex.Error;
                                foreach (DataRow childRow in childRows)
                                {
                                    DBDSInitAllObjects.ICheckConstraintRow checkConstraintRow =(DBDSInitAllObjects.ICheckConstraintRow)childRow;
                                    CompareStatus eCheckAddStatus = CompareStatus.None;
                                    
                                    // The raw child status is ORed in before the colour decision
                                    // below. Even a child that ends up uncoloured can therefore
                                    // still cause the section header to be marked.
                                    eTableChildCheckStatus |= (CompareStatus)checkConstraintRow.Status;

                                    // Together the two nested tests pass only when the table's
                                    // Base and Compare bits are equal, meaning both are set or
                                    // both are clear. For example, if a table has only Base set,
                                    // the outer test is false, eCheckAddStatus stays None, and its
                                    // constraints are drawn in the None colour. The table's own
                                    // colour already says the whole object is on one side.
                                    if ( ((eAddStatus & CompareStatus.Base) == 0 || (eAddStatus & CompareStatus.Compare) != 0))
                                    {
                                        if (((eAddStatus & CompareStatus.Base) != 0 || (eAddStatus & CompareStatus.Compare) == 0))
                                        {
                                            eCheckAddStatus = Util.GetCompareStatus((CompareStatus)checkConstraintRow.Status);
                                        }
                                    }


                                    string sName = checkConstraintRow.CheckConstraintName;
                                    TreeNode tvNodeCheckDetatil = tvNodeCheck.Nodes.Add(sName);
                                    tvNodeCheckDetatil.ImageIndex = (int)ImageIndex.Error;
                                    // Child leaves use GetColorByCompareStatus, while the table
                                    // node above uses GetTableColorByCompareStatus, so the same
                                    // status may map to different colours at the two levels.
                                    tvNodeCheckDetatil.ForeColor = GetColorByCompareStatus(eCheckAddStatus);
                                    tvNodeCheckDetatil.Tag = checkConstraintRow;

                                }
                                // if any table child  is defferent show we mark parent
                                if ((iTablesRow.Status & (int)(CompareStatus.FirstLevelVisble)) != 0 &&
                                    eTableChildCheckStatus != CompareStatus.None)
                                {
                                    // The header is marked only when the table row carries a
                                    // FirstLevelVisble bit. A table without it leaves its section
                                    // headers in the default colour even if constraints differ.
                                    tvNodeCheck.ForeColor = CHILD_CHANGE_COLOR;
                                }
                            }
                        }

                       
                        // Foreign keys repeat the check-constraint pattern exactly: the raw status
                        // feeds eTableChildForeignStatus, the colour is gated by the
                        // equal-Base-and-Compare rule, and the header is marked under
                        // FirstLevelVisble.
                        if (m_DBDiff.TreeAllObectsFiltered.IForeignKeyConstraint.Count > 0)
                        {
                            DataRow[] childRows = iTablesRow.GetChildRows(SQLDataManager.TABLES_FOREIGN_KEY_RELATION);
                            if (childRows != null && childRows.Length > 0)
                            {
                                tvNodeForeign = tvNodeTableDetail.Nodes.Add(((TreeNodesTitles)((int)TreeNodesTitles.ForeignKeys)).GetDescription());
                                tvNodeForeign.Tag = CompareType.All_Foreign_Key;
                                tvNodeForeign.ImageIndex = (int)ImageIndex.ForeignKey;
                                foreach (DataRow childRow in childRows)
                                {
                                    DBDSInitAllObjects.IForeignKeyConstraintRow foreignKeyConstraitRpw =(DBDSInitAllObjects.IForeignKeyConstraintRow)childRow;
                                    CompareStatus eForeignKeyAddStatus = CompareStatus.None;

                                    eTableChildForeignStatus |= (CompareStatus)foreignKeyConstraitRpw.Status;

                                    if ( ((eAddStatus & CompareStatus.Base) == 0 || (eAddStatus & CompareStatus.Compare) != 0))
                                    {
                                        if (((eAddStatus & CompareStatus.Base) != 0 || (eAddStatus & CompareStatus.Compare) == 0))
                                        {
                                            eForeignKeyAddStatus = Util.GetCompareStatus((CompareStatus)foreignKeyConstraitRpw.Status);
                                        }
                                    }

                                    string sName = foreignKeyConstraitRpw.ForeignKeyConstraintName;
                                    TreeNode tvNodeForeignDetatil = tvNodeForeign.Nodes.Add(sName);
                                    tvNodeForeignDetatil.Tag = foreignKeyConstraitRpw;
                                    tvNodeForeignDetatil.ImageIndex =(int)ImageIndex.ForeignKey;
                                    tvNodeForeignDetatil.ForeColor = GetColorByCompareStatus(eForeignKeyAddStatus); 
                                }
                                if (((iTablesRow.Status & (int)(CompareStatus.FirstLevelVisble)) != 0) && (eTableChildForeignStatus != CompareStatus.None))
                                {
                                    tvNodeForeign.ForeColor = CHILD_CHANGE_COLOR;
                                }
                            }
                        }

                        // Indexes, primary keys and unique constraints share one "Index" group.
                        // The group is considered when any of the three filtered tables has rows,
                        // and all three feed the single accumulator eTableChildIndexStatus.
                        if (m_DBDiff.TreeAllObectsFiltered.IIndexConstraint.Count > 0 || m_DBDiff.TreeAllObectsFiltered.IPrimeryKeyConstraint.Count > 0 || m_DBDiff.TreeAllObectsFiltered.IUniqueConstraint.Count > 0)
                        {
                            // All three relations are queried before the group is created, so the
                            // header appears when any one of them yields rows.
                            DataRow[] childIndexRows = iTablesRow.GetChildRows(SQLDataManager.TABLES_INDEX_RELATION);
                            DataRow[] childPrimeryRows = iTablesRow.GetChildRows(SQLDataManager.TABLES_PRIMERY_KEY_RELATION);
                            DataRow[] childUniqueRows = iTablesRow.GetChildRows(SQLDataManager.TABLES_UNIQUE_RELATION);
                            if (((childIndexRows != null && childIndexRows.Length > 0) ||
                                 (childPrimeryRows != null && childPrimeryRows.Length > 0) ||
                                 (childUniqueRows != null && childUniqueRows.Length > 0)))
                            {
                                // Unlike the other groups, this header and the "Trigger" header
                                // use literal captions rather than TreeNodesTitles descriptions.
                                tvNodeIndex = tvNodeTableDetail.Nodes.Add("Index");
                                tvNodeIndex.Tag = CompareType.All_Index;
                                tvNodeIndex.ImageIndex = (int)ImageIndex.Index;
                                // The loops below add index, then primary key, then unique rows,
                                // so that is their order under the header. Only the ImageIndex
                                // (Index, PrimerayKey, Unique) tells them apart visually.
                                foreach (DataRow childRow in childIndexRows)
                                {
                                    DBDSInitAllObjects.IIndexConstraintRow indexConstraintRow=(DBDSInitAllObjects.IIndexConstraintRow)childRow;

                                    CompareStatus eIndexAddStatus = CompareStatus.None;
                                    eTableChildIndexStatus |= (CompareStatus)indexConstraintRow.Status;
                                    if ( ((eAddStatus & CompareStatus.Base) == 0 || (eAddStatus & CompareStatus.Compare) != 0))
                                    {
                                        if (((eAddStatus & CompareStatus.Base) != 0 || (eAddStatus & CompareStatus.Compare) == 0))
                                        {
                                            eIndexAddStatus = Util.GetCompareStatus((CompareStatus)indexConstraintRow.Status);
                                        }
                                    }

                                    string sName = indexConstraintRow.IndexConstraintName;
                                    TreeNode tvNodeIndexDetatil = tvNodeIndex.Nodes.Add(sName);
                                    tvNodeIndexDetatil.Tag = indexConstraintRow;
                                    tvNodeIndexDetatil.ImageIndex = (int)ImageIndex.Index;
                                    tvNodeIndexDetatil.ForeColor = GetColorByCompareStatus(eIndexAddStatus);
                                }

                                // Primary keys land in the same tvNodeIndex group and share the
                                // eIndexAddStatus naming. Each iteration declares its own local,
                                // so values do not carry over between rows.
                                foreach (DataRow childRow in childPrimeryRows)
                                {
                                    DBDSInitAllObjects.IPrimeryKeyConstraintRow primeryConstraintRow = (DBDSInitAllObjects.IPrimeryKeyConstraintRow)childRow;

                                    CompareStatus eIndexAddStatus = CompareStatus.None;
                                    eTableChildIndexStatus |= (CompareStatus)primeryConstraintRow.Status;
                                    if (((eAddStatus & CompareStatus.Base) == 0 || (eAddStatus & CompareStatus.Compare) != 0))
                                    {
                                        if (((eAddStatus & CompareStatus.Base) != 0 || (eAddStatus & CompareStatus.Compare) == 0))
                                        {
                                            eIndexAddStatus = Util.GetCompareStatus((CompareStatus)primeryConstraintRow.Status);
                                        }
                                    }

                                    string sName = primeryConstraintRow.PrimeryKeyConstraintName;
                                    TreeNode tvNodeIndexDetatil = tvNodeIndex.Nodes.Add(sName);
                                    tvNodeIndexDetatil.Tag = primeryConstraintRow;
                                    tvNodeIndexDetatil.ImageIndex = (int)ImageIndex.PrimerayKey;
                                    tvNodeIndexDetatil.ForeColor = GetColorByCompareStatus(eIndexAddStatus);
                                }

                                // Unique constraints are handled like primary keys. Their Tag is
                                // the IUniqueConstraintRow, so code reading the node must check
                                // the row type rather than assume an index row.
                                foreach (DataRow childRow in childUniqueRows)
                                {
                                    DBDSInitAllObjects.IUniqueConstraintRow uniqueConstraintRow =(DBDSInitAllObjects.IUniqueConstraintRow)childRow;

                                    CompareStatus eIndexAddStatus = CompareStatus.None;
                                    eTableChildIndexStatus |= (CompareStatus)uniqueConstraintRow.Status;
                                    if ( ((eAddStatus & CompareStatus.Base) == 0 || (eAddStatus & CompareStatus.Compare) != 0))
                                    {
                                        if (((eAddStatus & CompareStatus.Base) != 0 || (eAddStatus & CompareStatus.Compare) == 0))
                                        {
                                            eIndexAddStatus = Util.GetCompareStatus((CompareStatus)uniqueConstraintRow.Status);
                                        }
                                    }

                                    string sName = uniqueConstraintRow.UniqueConstraintName;
                                    TreeNode tvNodeIndexDetatil = tvNodeIndex.Nodes.Add(sName);
                                    tvNodeIndexDetatil.Tag = uniqueConstraintRow;
                                    tvNodeIndexDetatil.ImageIndex = (int)ImageIndex.Unique;
                                    tvNodeIndexDetatil.ForeColor = GetColorByCompareStatus(eIndexAddStatus);
                                }

                                // One combined check covers the group. A change in any index,
                                // primary key or unique constraint marks the whole "Index" header.
                                if ((iTablesRow.Status & (int)(CompareStatus.FirstLevelVisble)) != 0 &&
                                    eTableChildIndexStatus != CompareStatus.None)
                                {
                                    tvNodeIndex.ForeColor = CHILD_CHANGE_COLOR;
                                }

                            }
                        }

                        // Triggers follow the same two-step check and the same colour rule. Their
                        // Tag is set after ForeColor, which makes no difference to the result.
                        if (m_DBDiff.TreeAllObectsFiltered.ITriggerConstraint.Count > 0)
                        {
                            DataRow[] childRows = iTablesRow.GetChildRows(SQLDataManager.TABLES_TRIGGER_RELATION);
                            if (childRows != null && childRows.Length > 0)
                            {
                                tvNodeTrigger = tvNodeTableDetail.Nodes.Add("Trigger");
                                tvNodeTrigger.Tag = CompareType.All_Trigger;
                                tvNodeTrigger.ImageIndex = (int)ImageIndex.Trigger;
                                foreach (DataRow childRow in childRows)
                                {
                                    DBDSInitAllObjects.ITriggerConstraintRow triggerConstraintRow = (DBDSInitAllObjects.ITriggerConstraintRow)childRow;
                                    CompareStatus eTriggerAddStatus = CompareStatus.None;

                                    eTableChildTriggerStatus |= (CompareStatus)triggerConstraintRow.Status;

                                    if ( ((eAddStatus & CompareStatus.Base) == 0 || (eAddStatus & CompareStatus.Compare) != 0))
                                    {
                                        if (((eAddStatus & CompareStatus.Base) != 0 || (eAddStatus & CompareStatus.Compare) == 0))
                                        {
                                            eTriggerAddStatus = Util.GetCompareStatus((CompareStatus)triggerConstraintRow.Status);
                                        }
                                    }

                                    string sName = triggerConstraintRow.TriggerConstraintName;
                                    TreeNode tvNodeTriggertDetatil = tvNodeTrigger.Nodes.Add(sName);
                                    tvNodeTriggertDetatil.ImageIndex = (int)ImageIndex.Trigger;
                                    tvNodeTriggertDetatil.ForeColor = GetColorByCompareStatus(eTriggerAddStatus); 
                                    tvNodeTriggertDetatil.Tag = triggerConstraintRow;
                                }

                                if ((iTablesRow.Status & (int)(CompareStatus.FirstLevelVisble )) != 0 &&
                                    eTableChildTriggerStatus != CompareStatus.None)
                                {
                                    tvNodeTrigger.ForeColor = CHILD_CHANGE_COLOR;
                                }
                            }
                        }
                        }
                }
                // Only the tables' own raw statuses decide the Tables header colour.
                // Child-constraint statuses are not ORed into eTablesParentStatus, so they cannot
                // mark it on their own.
                if (eTablesParentStatus != CompareStatus.None)
                {
                    tvNodeTable.ForeColor = CHILD_CHANGE_COLOR; 
                }
            }

            // Procedures, views and functions have no isCompared check. Every row left by the
            // filter becomes a node, in the order of its table.
            if (m_DBDiff.TreeAllObectsFiltered.IProcedure.Count > 0)
            {
                TreeNode tvNodeProcedures = tvDatabaseRootNode.Nodes.Add(((TreeNodesTitles)((int)TreeNodesTitles.StoredProcedures)).GetDescription());
                tvNodeProcedures.Tag = CompareType.All_SP;
                tvNodeProcedures.ImageIndex = (int)ImageIndex.StoreProcedurs;
                foreach (DBDSInitAllObjects.IProcedureRow iProcedureRow in m_DBDiff.TreeAllObectsFiltered.IProcedure.Rows)
                {
                    // For these flat sections the leaf colour comes straight from
                    // GetCompareStatus, with no Base/Compare gating, because they have no parent
                    // object to defer to.
                    CompareStatus eAddStatus = Util.GetCompareStatus((CompareStatus)iProcedureRow.Status);
                    eProceduresParentStatus |= (CompareStatus)iProcedureRow.Status;

                    string sName = iProcedureRow.RoutineName;
                    StoredProcedureTreeNode tvNodeProceduresDetatil = new StoredProcedureTreeNode(sName);
                    tvNodeProcedures.Nodes.Add(tvNodeProceduresDetatil);
                    tvNodeProceduresDetatil.ImageIndex = (int)ImageIndex.StoreProcedurs;
                    tvNodeProceduresDetatil.ForeColor = GetColorByCompareStatus(eAddStatus); 
                    tvNodeProceduresDetatil.Tag = iProcedureRow;
                }
                if (eProceduresParentStatus != CompareStatus.None)
                {
                    tvNodeProcedures.ForeColor = CHILD_CHANGE_COLOR; 
                }
            }
            // Sections are appended in code order: Tables, Stored Procedures, Views, Functions.
            // The loop at the end expands them in that order.
            if (m_DBDiff.TreeAllObectsFiltered.IView.Count > 0)
            {
                TreeNode tvNodeViews = tvDatabaseRootNode.Nodes.Add(((TreeNodesTitles)((int)TreeNodesTitles.Views)).GetDescription());
                tvNodeViews.Tag = CompareType.All_Views;
                tvNodeViews.ImageIndex = (int)ImageIndex.Views;
                
                foreach (DBDSInitAllObjects.IViewRow iViewRow in m_DBDiff.TreeAllObectsFiltered.IView.Rows)
                {
                        CompareStatus eAddStatus = Util.GetCompareStatus((CompareStatus)iViewRow.Status);
                        eViewsParentStatus |= (CompareStatus)iViewRow.Status;

                        string sName = iViewRow.ViewName;
                        ViewTreeNode tvNodeViewsDetatil = new ViewTreeNode(sName);
                        tvNodeViews.Nodes.Add(tvNodeViewsDetatil);
                        tvNodeViewsDetatil.ImageIndex = (int)ImageIndex.Views;
                        tvNodeViewsDetatil.ForeColor = GetColorByCompareStatus(eAddStatus); 
                        tvNodeViewsDetatil.Tag = iViewRow;
                }
                if (eViewsParentStatus != CompareStatus.None)
                {
                    tvNodeViews.ForeColor = CHILD_CHANGE_COLOR; 
                }
            }
            // Functions use FunctionTreeNode and the Function image. Otherwise they behave like
            // procedures and views.
            if (m_DBDiff.TreeAllObectsFiltered.IFunction.Count > 0)
            {
                TreeNode tvNodeFunction = tvDatabaseRootNode.Nodes.Add(((TreeNodesTitles)((int)TreeNodesTitles.Functions)).GetDescription());
                tvNodeFunction.Tag = CompareType.All_Function;
                tvNodeFunction.ImageIndex = (int)ImageIndex.Function;

                
                foreach (DBDSInitAllObjects.IFunctionRow iFunctionRow in m_DBDiff.TreeAllObectsFiltered.IFunction.Rows)
                {
                    CompareStatus eAddStatus = Util.GetCompareStatus((CompareStatus)iFunctionRow.Status);
                    eFunctionsParentStatus |= (CompareStatus)iFunctionRow.Status;

                    string sName = iFunctionRow.FunctionName;
                    FunctionTreeNode tvNodeFunctionDetatil = new FunctionTreeNode(sName);
                    tvNodeFunction.Nodes.Add(tvNodeFunctionDetatil);
                    tvNodeFunctionDetatil.ImageIndex = (int)ImageIndex.Function;
                    tvNodeFunctionDetatil.ForeColor = GetColorByCompareStatus(eAddStatus);
                    tvNodeFunctionDetatil.Tag = iFunctionRow;
                }
                // if  child is defferent show we marl parent
                if (eFunctionsParentStatus != CompareStatus.None)
                {
                    
                    tvNodeFunction.ForeColor = CHILD_CHANGE_COLOR; 
                }
            }
            // The database root is marked if any of the four section accumulators is non-None. For
            // example, one changed view sets eViewsParentStatus and colours the root.
            if (eTablesParentStatus != CompareStatus.None ||
                eProceduresParentStatus != CompareStatus.None ||
                eViewsParentStatus != CompareStatus.None ||
                eFunctionsParentStatus != CompareStatus.None)
            {
                tvDatabaseRootNode.ForeColor =CHILD_CHANGE_COLOR; 
            }

            // Only the root and its direct section nodes are expanded, so table nodes are listed
            // but their constraint groups stay collapsed.
            if (in_tvDb.Nodes.Count != 0)
            {
                in_tvDb.Nodes[0].Expand();
                for (int ii=0;ii<in_tvDb.Nodes[0].Nodes.Count;ii++)
                {
                    in_tvDb.Nodes[0].Nodes[ii].Expand();
                }

                // Selecting and scrolling to the root resets the view to the top after a rebuild.
                in_tvDb.SelectedNode = in_tvDb.Nodes[0];
                in_tvDb.Nodes[0].EnsureVisible();
            }
            // Pairs with BeginUpdate above, and the tree repaints once here.
            in_tvDb.EndUpdate();
        }

        /// <summary>
        /// Recolours table nodes in tvDb from the four result tables on m_DBDiff and adds nodes for
        /// tables found only in the compared database. Each recoloured node is passed to
        /// nodeChange.
        /// </summary>
        private void buildTableResult()
        {
            // Nothing happens until the table comparison has run, because the result tables are
            // only meaningful once TableCompared is true.
            if (!m_DBDiff.TableCompared)
                return;

            // Passes run in a fixed order, and a later pass overwrites an earlier colour on the
            // same node. For example, a table listed in both Table_BaseNew and
            // Table_DifferentColmun ends up DIFF_COLOR.
            DataTable dt = m_DBDiff.Table_BaseNew;
            TreeNode node;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Names are trimmed before lookup, since getTVNode matches on the exact string. A
                // table with no matching node is skipped.
                node =
                    getTVNode(tvDb.Nodes, CompareType.Table, dt.Rows[i]["Table_Name"].ToString().Trim());
                if (node != null)
                {
                    node.ForeColor = BASE_COLOR;
                    nodeChange(node);
                }
            }

            // The Tables section is found by its CompareType and the same TreeNodesTitles caption
            // that buildCompareResult gives it. If the caption changes in one place, the lookup
            // returns null.
            dt = m_DBDiff.Table_CompareNew;
            TreeNode tvTablesRoot =
                getTVNode(tvDb.Nodes, CompareType.All_Tables,
                          ((TreeNodesTitles)((int)TreeNodesTitles.Tables)).GetDescription());
            // The compared connection is re-established before DBList is read in the loop below.
            // This runs even when the Tables section is not found.
            m_DBDiff.Compared.ReConnect();

           if (tvTablesRoot != null)
	{

            // addNewTable is given the SQLDMO table fetched by name with owner "dbo" from the
            // compared database. The node must be added before the getTVNode call just after it,
            // which recolours that new node.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                //Add the new tables!
                addNewTable(tvTablesRoot.Nodes,
                            (SQLDMO.Table)
                            ((SQLDMO.Database)m_DBDiff.Compared.DBList[m_DBDiff.Compared.DBName]).Tables.Item(
                                dt.Rows[i]["Table_Name"].ToString().Trim(), "dbo"));

                node =
                    getTVNode(tvDb.Nodes, CompareType.Table, dt.Rows[i]["Table_Name"].ToString().Trim());
                if (node != null)
                {
                    node.ForeColor = COMPARE_COLOR;
                    nodeChange(node);
                }
            }
	}

            // Tables with new columns or differing columns both get DIFF_COLOR. These two passes
            // run last, so they win over the base-only and compare-only colours.
            dt = m_DBDiff.Table_NewColmun;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                node =
                    getTVNode(tvDb.Nodes, CompareType.Table, dt.Rows[i]["Table_Name"].ToString().Trim());
                if (node != null)
                {
                    node.ForeColor = DIFF_COLOR;
                    nodeChange(node);
                }
            }

            dt = m_DBDiff.Table_DifferentColmun;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                node =
                    getTVNode(tvDb.Nodes, CompareType.Table, dt.Rows[i]["Table_Name"].ToString().Trim());
                if (node != null)
                {
                    node.ForeColor = DIFF_COLOR;
                    nodeChange(node);
                }
            }
        }

        /// <summary>
        /// The view counterpart of buildTableResult works on tvDb with the same lookup-and-recolour
        /// passes. Here the compare-only pass runs last and adds plain tree nodes itself.
        /// </summary>
        private void buildViewResult()
        {
            // As with tables, nothing runs until the view comparison has completed.
            if (!m_DBDiff.ViewCompared)
                return;
            DataTable dt = m_DBDiff.View_BaseNew;
            TreeNode node;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                node =
                    getTVNode(tvDb.Nodes, CompareType.View, dt.Rows[i]["View_Name"].ToString().Trim());
                if (node != null)
                {
                    node.ForeColor = BASE_COLOR;
                    nodeChange(node);
                }
            }
            // The column-difference passes run before the compare-only pass, unlike in
            // buildTableResult. Views added in the last pass therefore keep COMPARE_COLOR.
            dt = m_DBDiff.View_NewColmun;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                node =
                    getTVNode(tvDb.Nodes, CompareType.View, dt.Rows[i]["View_Name"].ToString().Trim());
                if (node != null)
                {
                    node.ForeColor = DIFF_COLOR;
                    nodeChange(node);
                }
            }

            dt = m_DBDiff.View_DifferentColmun;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                node =
                    getTVNode(tvDb.Nodes, CompareType.View, dt.Rows[i]["View_Name"].ToString().Trim());
                if (node != null)
                {
                    node.ForeColor = DIFF_COLOR;
                    nodeChange(node);
                }
            }

            // The Views section is located by its CompareType and TreeNodesTitles caption, which
            // buildCompareResult creates only when the filtered IView table has rows.
            dt = m_DBDiff.View_CompareNew;
            TreeNode tvViewsRoot =
                getTVNode(tvDb.Nodes, CompareType.All_Views,
                          ((TreeNodesTitles)((int)TreeNodesTitles.Views)).GetDescription());
            // When no Views section exists, the method returns. Since this is the last pass, only
            // the compare-only views are left out.
            if (tvViewsRoot == null)
                return;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // New views are plain TreeNodes, not ViewTreeNode instances. Their Tag is a
                // CompareType value rather than a data row, so code reading Tag must handle both.
                node = tvViewsRoot.Nodes.Add(dt.Rows[i]["View_Name"].ToString().Trim());
                if (node != null)
                {
                    node.Tag = CompareType.View;
                    node.ForeColor = COMPARE_COLOR;
                    node.ImageIndex = (int) ImageIndex.Views;
                    nodeChange(node);
                }
            }
        }

    }
}
