/*
 * Paints the result of a schema comparison held in m_DBDiff onto the tvDb tree, and loads the
 * per-side details of a selected object for display. For each object kind, the build methods read
 * result tables in a fixed order: objects new on the base side, then objects new on the compare
 * side, then objects that differ. They recolor nodes that getTVNode finds by tag and trimmed text,
 * or add missing nodes under the matching folder node. Every recolored or added node is passed to
 * nodeChange, which marks its unmarked ancestors. The get...Data methods choose which side or
 * sides to fetch from the CompareStatus and hand both tables, either of which may be null, to the
 * matching fill method.
 */
using System;using System.Collections.Generic;using System.Collections;using System.ComponentModel;using System.Data.SqlClient;using System.Data.SqlTypes;using System.Diagnostics;using System.Drawing;using System.IO;using System.Text.RegularExpressions;using System.Text;using System.Threading;using System.Windows.Forms;using System.Xml;namespace PelriLix {public partial class frmDBDiff : System.Windows.Forms.Form, IActionExecutioner {




/// <summary>
/// Colors constraint and index nodes under each table from the constraint result tables, in the
/// order checks, primary keys, indexes, unique constraints, foreign keys. It reads each table
/// node's ForeColor, so the table nodes must already carry their comparison colors when this runs.
/// Nodes for constraints the tree does not yet hold are created here.
/// </summary>
private void buildCheckResult() {
	// Returns at once when the table comparison flag is false, leaving the tree unchanged.
	if(m_DBDiff.TableCompared == false) {
		return;
	}
	System.Data.DataTable sdt;
	System.Windows.Forms.TreeNode TBNode;
	System.Windows.Forms.TreeNode CHECKNode;
	System.Windows.Forms.TreeNode ALLCHECKNode;
	Int32 iLoop;

	//check constraint
	sdt = m_DBDiff.Constraint_BaseNewCheck;
	// Checks only in the base database: the matching check node is recolored BASE_COLOR, but only
	// when its table is not itself BASE_COLOR. This lookup starts at the tree roots, so the first
	// Check node with that name found anywhere in the tree is the one recolored.
	for(iLoop = 0; iLoop < sdt.Rows.Count; iLoop++) {
		TBNode = this.getTVNode(tvDb.Nodes, CompareType.Table, sdt.Rows[iLoop]["Table_Name"].ToString().Trim());
		if(TBNode != null) {
			if(TBNode.ForeColor != BASE_COLOR) {
				CHECKNode = this.getTVNode(tvDb.Nodes, CompareType.Check, sdt.Rows[iLoop]["Constraint_Name"].ToString().Trim());
				if(CHECKNode != null) {
					CHECKNode.ForeColor = BASE_COLOR;
					this.nodeChange(CHECKNode);
				}
			}
		}
	}
	// Checks only in the compare database are added as new nodes under the table's Check
	// Constraints folder.
	sdt = m_DBDiff.Constraint_CompareNewCheck;
	for(iLoop = 0; iLoop < sdt.Rows.Count; iLoop++) {
		TBNode = this.getTVNode(tvDb.Nodes, CompareType.Table, sdt.Rows[iLoop]["Table_Name"].ToString().Trim());
		// Tables already colored BASE_COLOR or COMPARE_COLOR are skipped, so no node is added
		// under them. A row whose table node or folder node is missing is skipped silently.
		if(TBNode != null && TBNode.ForeColor != BASE_COLOR && TBNode.ForeColor != COMPARE_COLOR) {
			ALLCHECKNode = this.getTVNode(TBNode.Nodes, CompareType.All_Check, Util.GetDescription(TreeNodesTitles.CheckConstraints));
			if(ALLCHECKNode != null) {
				// The node text keeps the untrimmed name; later lookups still match because
				// getTVNode trims the node text before comparing.
				CHECKNode = ALLCHECKNode.Nodes.Add(sdt.Rows[iLoop]["Constraint_Name"].ToString());
				// The tag must be a CompareType, because getTVNode casts every non-null tag to
				// CompareType while searching.
				CHECKNode.Tag = CompareType.Check;
				CHECKNode.ImageIndex = 0;
				CHECKNode.ForeColor = COMPARE_COLOR;
				this.nodeChange(CHECKNode);
			}
		}
	}
	// Checks that differ: an existing node under the table is recolored DIFF_COLOR, otherwise a
	// new node in DIFF_COLOR is added under the Check Constraints folder.
	sdt = m_DBDiff.Constraint_DifferentCheck;
	for(iLoop = 0; iLoop < sdt.Rows.Count; iLoop++) {
		TBNode  = this.getTVNode(tvDb.Nodes, CompareType.Table, sdt.Rows[iLoop]["Table_Name1"].ToString().Trim());
		if(TBNode != null) {
			CHECKNode = this.getTVNode(TBNode.Nodes, CompareType.Check, sdt.Rows[iLoop]["Constraint_Name"].ToString().Trim());
			if(CHECKNode != null) {
				CHECKNode.ForeColor = DIFF_COLOR;
				this.nodeChange(CHECKNode);
			} else {
				ALLCHECKNode = this.getTVNode(TBNode.Nodes, CompareType.All_Check, Util.GetDescription(TreeNodesTitles.CheckConstraints));
				if(ALLCHECKNode != null) {
					CHECKNode = ALLCHECKNode.Nodes.Add(sdt.Rows[iLoop]["Constraint_Name"].ToString());
					CHECKNode.Tag = CompareType.Check;
					CHECKNode.ImageIndex = 0;
					CHECKNode.ForeColor = DIFF_COLOR;
					this.nodeChange(CHECKNode);
				}
			}
		}
		// A row can name a different table on each side. When the raw names differ, for example
		// Table_Name1 Orders and Table_Name2 OrderItems, the same marking is repeated under the
		// second table so both show the difference. The test compares untrimmed text, so names
		// that differ only by trailing spaces also take this branch; the second pass then finds
		// the node already there and sets DIFF_COLOR again.
		if(sdt.Rows[iLoop]["Table_Name1"].ToString() != sdt.Rows[iLoop]["Table_Name2"].ToString()) {
			TBNode  = this.getTVNode(tvDb.Nodes, CompareType.Table, sdt.Rows[iLoop]["Table_Name2"].ToString().Trim());
			if(TBNode != null) {
				CHECKNode = this.getTVNode(TBNode.Nodes, CompareType.Check, sdt.Rows[iLoop]["Constraint_Name"].ToString().Trim());
				if(CHECKNode != null) {
					CHECKNode.ForeColor = DIFF_COLOR;
					this.nodeChange(CHECKNode);
				} else {
					ALLCHECKNode = this.getTVNode(TBNode.Nodes, CompareType.All_Check, Util.GetDescription(TreeNodesTitles.CheckConstraints));
					if(ALLCHECKNode != null) {
						CHECKNode = ALLCHECKNode.Nodes.Add(sdt.Rows[iLoop]["Constraint_Name"].ToString());
						CHECKNode.Tag = CompareType.Check;
						CHECKNode.ImageIndex = 0;
						CHECKNode.ForeColor = DIFF_COLOR;
						this.nodeChange(CHECKNode);
					}
				}
			}
		}
	}

	//primarykey
	sdt = m_DBDiff.Constraint_BaseNewPrimaryKey;
	// Primary keys only in the base database, handled like base-only checks but matched by the
	// PrimaryKey tag and searched from the tree roots.
	for(iLoop = 0; iLoop < sdt.Rows.Count; iLoop++) {
		TBNode = this.getTVNode(tvDb.Nodes, CompareType.Table, sdt.Rows[iLoop]["Table_Name"].ToString().Trim());
		if(TBNode != null) {
			if(TBNode.ForeColor != BASE_COLOR) {
				CHECKNode = this.getTVNode(tvDb.Nodes, CompareType.PrimaryKey, sdt.Rows[iLoop]["Constraint_Name"].ToString().Trim());
				if(CHECKNode != null) {
					CHECKNode.ForeColor = BASE_COLOR;
					this.nodeChange(CHECKNode);
				}
			}
		}
	}
	// Primary keys only in the compare database are added under the table's Indexes folder rather
	// than a folder of their own, with image index 18.
	sdt = m_DBDiff.Constraint_CompareNewPrimaryKey;
	for(iLoop = 0; iLoop < sdt.Rows.Count; iLoop++) {
		TBNode = this.getTVNode(tvDb.Nodes, CompareType.Table, sdt.Rows[iLoop]["Table_Name"].ToString().Trim());
		if(TBNode != null && TBNode.ForeColor != BASE_COLOR && TBNode.ForeColor != COMPARE_COLOR) {
			ALLCHECKNode = this.getTVNode(TBNode.Nodes, CompareType.All_Index, Util.GetDescription(TreeNodesTitles.Indexes));
			if(ALLCHECKNode != null){
				CHECKNode = ALLCHECKNode.Nodes.Add(sdt.Rows[iLoop]["Constraint_Name"].ToString());
				CHECKNode.Tag = CompareType.PrimaryKey;
				CHECKNode.ImageIndex = 18;
				CHECKNode.ForeColor = COMPARE_COLOR;
				this.nodeChange(CHECKNode);
			}
		}
	}
	// Differing primary keys follow the same two-table pass as differing checks, also using the
	// Indexes folder.
	sdt = m_DBDiff.Constraint_DifferentPrimaryKey;
	for(iLoop = 0; iLoop < sdt.Rows.Count; iLoop++) {
		TBNode  = this.getTVNode(tvDb.Nodes, CompareType.Table, sdt.Rows[iLoop]["Table_Name1"].ToString().Trim());
		if(TBNode != null) {
			CHECKNode = this.getTVNode(TBNode.Nodes, CompareType.PrimaryKey, sdt.Rows[iLoop]["Constraint_Name"].ToString().Trim());
			if(CHECKNode != null) {
				CHECKNode.ForeColor = DIFF_COLOR;
				this.nodeChange(CHECKNode);
			} else {
				ALLCHECKNode = this.getTVNode(TBNode.Nodes, CompareType.All_Index, Util.GetDescription(TreeNodesTitles.Indexes));
				if(ALLCHECKNode != null){
					CHECKNode = ALLCHECKNode.Nodes.Add(sdt.Rows[iLoop]["Constraint_Name"].ToString());
					CHECKNode.Tag = CompareType.PrimaryKey;
					CHECKNode.ImageIndex = 18;
					CHECKNode.ForeColor = DIFF_COLOR;
					this.nodeChange(CHECKNode);
				}
			}
		}
		if(sdt.Rows[iLoop]["Table_Name1"].ToString() != sdt.Rows[iLoop]["Table_Name2"].ToString()) {
			TBNode  = this.getTVNode(tvDb.Nodes, CompareType.Table, sdt.Rows[iLoop]["Table_Name2"].ToString().Trim());
			if(TBNode != null) {
				CHECKNode = this.getTVNode(TBNode.Nodes, CompareType.PrimaryKey, sdt.Rows[iLoop]["Constraint_Name"].ToString().Trim());
				if(CHECKNode != null) {
					CHECKNode.ForeColor = DIFF_COLOR;
					this.nodeChange(CHECKNode);
				} else {
					ALLCHECKNode = this.getTVNode(TBNode.Nodes, CompareType.All_Index, Util.GetDescription(TreeNodesTitles.Indexes));
					if(ALLCHECKNode != null){
						CHECKNode = ALLCHECKNode.Nodes.Add(sdt.Rows[iLoop]["Constraint_Name"].ToString());
						CHECKNode.Tag = CompareType.PrimaryKey;
						CHECKNode.ImageIndex = 18;
						CHECKNode.ForeColor = DIFF_COLOR;
						this.nodeChange(CHECKNode);
					}
				}
			}
		}
	}

	//index
	sdt = m_DBDiff.Constraint_BaseNewIndex;
	// Indexes only in the base database; unlike the check and primary key loops, this lookup
	// searches only under the table node.
	for(iLoop = 0; iLoop < sdt.Rows.Count; iLoop++) {
		TBNode = this.getTVNode(tvDb.Nodes, CompareType.Table, sdt.Rows[iLoop]["Table_Name"].ToString().Trim());
		if(TBNode != null) {
			if(TBNode.ForeColor != BASE_COLOR) {
				CHECKNode = this.getTVNode(TBNode.Nodes, CompareType.Index, sdt.Rows[iLoop]["Index_Name"].ToString().Trim());
				if(CHECKNode != null) {
					CHECKNode.ForeColor = BASE_COLOR;
					this.nodeChange(CHECKNode);
				}
			}
		}
	}
	// Indexes only in the compare database, added under the Indexes folder with image index 5.
	sdt = m_DBDiff.Constraint_CompareNewIndex;
	for(iLoop = 0; iLoop < sdt.Rows.Count; iLoop++) {
		TBNode = this.getTVNode(tvDb.Nodes, CompareType.Table, sdt.Rows[iLoop]["Table_Name"].ToString().Trim());
		if(TBNode != null && TBNode.ForeColor != BASE_COLOR && TBNode.ForeColor != COMPARE_COLOR) {
			ALLCHECKNode = this.getTVNode(TBNode.Nodes, CompareType.All_Index, Util.GetDescription(TreeNodesTitles.Indexes));
			if(ALLCHECKNode != null){
				CHECKNode = ALLCHECKNode.Nodes.Add(sdt.Rows[iLoop]["Index_Name"].ToString());
				CHECKNode.Tag = CompareType.Index;
				CHECKNode.ImageIndex = 5;
				CHECKNode.ForeColor = COMPARE_COLOR;
				this.nodeChange(CHECKNode);
			}
		}
	}
	// Differing indexes use the single Table_Name column, so each row examines only one table.
	sdt = m_DBDiff.Constraint_DifferentIndex;
	for(iLoop = 0; iLoop < sdt.Rows.Count; iLoop++) {
		TBNode  = this.getTVNode(tvDb.Nodes, CompareType.Table, sdt.Rows[iLoop]["Table_Name"].ToString().Trim());
		if(TBNode != null) {
			CHECKNode = this.getTVNode(TBNode.Nodes, CompareType.Index, sdt.Rows[iLoop]["Index_Name"].ToString().Trim());
			if(CHECKNode != null) {
				CHECKNode.ForeColor = DIFF_COLOR;
				this.nodeChange(CHECKNode);
			} else {
				ALLCHECKNode = this.getTVNode(TBNode.Nodes, CompareType.All_Index, Util.GetDescription(TreeNodesTitles.Indexes));
				if(ALLCHECKNode != null){
					CHECKNode = ALLCHECKNode.Nodes.Add(sdt.Rows[iLoop]["Index_Name"].ToString());
					CHECKNode.Tag = CompareType.Index;
					CHECKNode.ImageIndex = 5;
					CHECKNode.ForeColor = DIFF_COLOR;
					this.nodeChange(CHECKNode);
				}
			}
		}
	}

	//unique
	sdt = m_DBDiff.Constraint_BaseNewUnique;
	// Unique constraints reuse the Index tag and image index, so the Index lookups here and later
	// find them as well.
	for(iLoop = 0; iLoop < sdt.Rows.Count; iLoop++) {
		TBNode = this.getTVNode(tvDb.Nodes, CompareType.Table, sdt.Rows[iLoop]["Table_Name"].ToString().Trim());
		if(TBNode != null) {
			if(TBNode.ForeColor != BASE_COLOR) {
				// As in the check loop, this lookup starts at the tree roots rather than under the
				// table node.
				CHECKNode = this.getTVNode(tvDb.Nodes, CompareType.Index, sdt.Rows[iLoop]["Index_Name"].ToString().Trim());
				if(CHECKNode != null) {
					CHECKNode.ForeColor = BASE_COLOR;
					this.nodeChange(CHECKNode);
				}
			}
		}
	}
	// Unique constraints new on the compare side are added under the Indexes folder, tagged as
	// Index.
	sdt = m_DBDiff.Constraint_CompareNewUnique;
	for(iLoop = 0; iLoop < sdt.Rows.Count; iLoop++) {
		TBNode = this.getTVNode(tvDb.Nodes, CompareType.Table, sdt.Rows[iLoop]["Table_Name"].ToString().Trim());
		if(TBNode != null && TBNode.ForeColor != BASE_COLOR && TBNode.ForeColor != COMPARE_COLOR) {
			ALLCHECKNode = this.getTVNode(TBNode.Nodes, CompareType.All_Index, Util.GetDescription(TreeNodesTitles.Indexes));
			if(ALLCHECKNode != null){
				CHECKNode = ALLCHECKNode.Nodes.Add(sdt.Rows[iLoop]["Index_Name"].ToString());
				CHECKNode.Tag = CompareType.Index;
				CHECKNode.ImageIndex = 5;
				CHECKNode.ForeColor = COMPARE_COLOR;
				this.nodeChange(CHECKNode);
			}
		}
	}
	// Differing unique constraints are matched and added the same way as differing indexes.
	sdt = m_DBDiff.Constraint_DifferentUnique;
	for(iLoop = 0; iLoop < sdt.Rows.Count; iLoop++) {
		TBNode  = this.getTVNode(tvDb.Nodes, CompareType.Table, sdt.Rows[iLoop]["Table_Name"].ToString().Trim());
		if(TBNode != null) {
			CHECKNode = this.getTVNode(TBNode.Nodes, CompareType.Index, sdt.Rows[iLoop]["Index_Name"].ToString().Trim());
			if(CHECKNode != null) {
				CHECKNode.ForeColor = DIFF_COLOR;
				this.nodeChange(CHECKNode);
			} else {
				ALLCHECKNode = this.getTVNode(TBNode.Nodes, CompareType.All_Index, Util.GetDescription(TreeNodesTitles.Indexes));
				if(ALLCHECKNode != null){
					CHECKNode = ALLCHECKNode.Nodes.Add(sdt.Rows[iLoop]["Index_Name"].ToString());
					CHECKNode.Tag = CompareType.Index;
					CHECKNode.ImageIndex = 5;
					CHECKNode.ForeColor = DIFF_COLOR;
					this.nodeChange(CHECKNode);
				}
			}
		}
	}

	//foreign key
	sdt = m_DBDiff.Constraint_BaseNewForeignKey;
	// Foreign key rows are located by their Table_Name1 column, and the key node is searched from
	// the tree roots.
	for(iLoop = 0; iLoop < sdt.Rows.Count; iLoop++) {
		TBNode = this.getTVNode(tvDb.Nodes, CompareType.Table, sdt.Rows[iLoop]["Table_Name1"].ToString().Trim());
		if(TBNode != null && TBNode.ForeColor != BASE_COLOR) {
			CHECKNode = this.getTVNode(tvDb.Nodes, CompareType.Foreign_Key, sdt.Rows[iLoop]["Constraint_Name"].ToString().Trim());
			if(CHECKNode != null) {
				CHECKNode.ForeColor = BASE_COLOR;
				this.nodeChange(CHECKNode);
			}
		}
	}
	// Foreign keys only in the compare database go under the table's Foreign Keys folder with
	// image index 3.
	sdt = m_DBDiff.Constraint_CompareNewForeignKey;
	for(iLoop = 0; iLoop < sdt.Rows.Count; iLoop++) {
		TBNode = this.getTVNode(tvDb.Nodes, CompareType.Table, sdt.Rows[iLoop]["Table_Name1"].ToString().Trim());
		if(TBNode != null && TBNode.ForeColor != BASE_COLOR && TBNode.ForeColor != COMPARE_COLOR) {
			ALLCHECKNode = this.getTVNode(TBNode.Nodes, CompareType.All_Foreign_Key, Util.GetDescription(TreeNodesTitles.ForeignKeys));
			if(ALLCHECKNode != null){
				CHECKNode = ALLCHECKNode.Nodes.Add(sdt.Rows[iLoop]["Constraint_Name"].ToString());
				CHECKNode.Tag = CompareType.Foreign_Key;
				CHECKNode.ImageIndex = 3;
				CHECKNode.ForeColor = COMPARE_COLOR;
				this.nodeChange(CHECKNode);
			}
		}
	}
	// Differing foreign keys use the DB1_Table_Name1 and DB2_Table_Name1 columns and a Constraint
	// column instead of Constraint_Name.
	sdt = m_DBDiff.Constraint_DifferentForeignKey;
	for(iLoop = 0; iLoop < sdt.Rows.Count; iLoop++) {
		TBNode  = this.getTVNode(tvDb.Nodes, CompareType.Table, sdt.Rows[iLoop]["DB1_Table_Name1"].ToString().Trim());
		if(TBNode != null) {
			CHECKNode = this.getTVNode(TBNode.Nodes, CompareType.Foreign_Key, sdt.Rows[iLoop]["Constraint"].ToString().Trim());
			if(CHECKNode != null) {
				CHECKNode.ForeColor = DIFF_COLOR;
				this.nodeChange(CHECKNode);
			} else {
				ALLCHECKNode = this.getTVNode(TBNode.Nodes, CompareType.All_Foreign_Key, Util.GetDescription(TreeNodesTitles.ForeignKeys));
				if(ALLCHECKNode != null){
					CHECKNode = ALLCHECKNode.Nodes.Add(sdt.Rows[iLoop]["Constraint"].ToString());
					CHECKNode.Tag = CompareType.Foreign_Key;
					CHECKNode.ImageIndex = 3;
					CHECKNode.ForeColor = DIFF_COLOR;
					this.nodeChange(CHECKNode);
				}
			}
			// The second table is examined only inside the branch where the first table's node was
			// found. When DB1_Table_Name1 has no node, DB2_Table_Name1 is not looked at for that
			// row.
			if(sdt.Rows[iLoop]["DB1_Table_Name1"].ToString() != sdt.Rows[iLoop]["DB2_Table_Name1"].ToString()) {
				TBNode  = this.getTVNode(tvDb.Nodes, CompareType.Table, sdt.Rows[iLoop]["DB2_Table_Name1"].ToString().Trim());
				if(TBNode != null) {
					CHECKNode = this.getTVNode(TBNode.Nodes, CompareType.Foreign_Key, sdt.Rows[iLoop]["Constraint"].ToString().Trim());
					if(CHECKNode != null) {
						CHECKNode.ForeColor = DIFF_COLOR;
						this.nodeChange(CHECKNode);
					} else {
						ALLCHECKNode = this.getTVNode(TBNode.Nodes, CompareType.All_Foreign_Key, Util.GetDescription(TreeNodesTitles.ForeignKeys));
						if(ALLCHECKNode != null){
							CHECKNode = ALLCHECKNode.Nodes.Add(sdt.Rows[iLoop]["Constraint"].ToString());
							CHECKNode.Tag = CompareType.Foreign_Key;
							CHECKNode.ImageIndex = 3;
							CHECKNode.ForeColor = DIFF_COLOR;
							this.nodeChange(CHECKNode);
						}
					}
				}
			}
		}
	}
}//buildCheckResult




/// <summary>
/// Marks stored procedure nodes and is gated on the separate stored procedure comparison flag.
/// </summary>
private void buildSPResult() {
	if(m_DBDiff.SPCompared == false) {
		return;
	}
	System.Data.DataTable sdt;
	System.Windows.Forms.TreeNode PTNode;
	System.Windows.Forms.TreeNode BTNode;
	System.Windows.Forms.TreeNode ALLPINode;
	Int32 iLoop;

	sdt = m_DBDiff.SP_BaseNew;
	for(iLoop = 0; iLoop < sdt.Rows.Count; iLoop++) {
		// Procedures present only in the base database are recolored wherever their node is found,
		// with no parent color check.
		BTNode = this.getTVNode(tvDb.Nodes, CompareType.SP, sdt.Rows[iLoop]["ProcName"].ToString().Trim());
		if(BTNode != null) {
			BTNode.ForeColor = BASE_COLOR;
			this.nodeChange(BTNode);
		}
	}
	sdt = m_DBDiff.SP_CompareNew;
	// The Stored Procedures folder is looked up once before the loop. When it is missing, no
	// compare-only procedure is added to the tree.
	ALLPINode = this.getTVNode(tvDb.Nodes, CompareType.All_SP, Util.GetDescription(TreeNodesTitles.StoredProcedures));
	if(ALLPINode != null) {
		for(iLoop = 0; iLoop < sdt.Rows.Count; iLoop++) {
			// Added with image index 10 and the SP tag so that getTVNode can find them later.
			PTNode = ALLPINode.Nodes.Add(sdt.Rows[iLoop]["ProcName"].ToString());
			PTNode.Tag = CompareType.SP;
			PTNode.ImageIndex = 10;
			PTNode.ForeColor = COMPARE_COLOR;
			this.nodeChange(PTNode);
		}
	}
	sdt = m_DBDiff.SP_Different;
	for(iLoop = 0; iLoop < sdt.Rows.Count; iLoop++) {
		// Differing procedures are named by the SPName column, not ProcName.
		PTNode  = this.getTVNode(tvDb.Nodes, CompareType.SP, sdt.Rows[iLoop]["SPName"].ToString().Trim());
		if(PTNode != null) {
			PTNode.ForeColor = DIFF_COLOR;
			this.nodeChange(PTNode);
		}
	}
}//buildSPResult



/// <summary>
/// Marks trigger nodes under their tables. It is gated on the table comparison flag rather than a
/// trigger flag.
/// </summary>
private void buildTriggerResult() {
	if(m_DBDiff.TableCompared == false) {
		return;
	}
	System.Data.DataTable sdt;
	System.Windows.Forms.TreeNode BTNode;
	System.Windows.Forms.TreeNode ALLTRNode;
	System.Windows.Forms.TreeNode TrNode;
	Int32 iLoop;

	sdt = m_DBDiff.Trigger_BaseNew;
	for(iLoop = 0; iLoop < sdt.Rows.Count; iLoop++) {
		BTNode = this.getTVNode(tvDb.Nodes, CompareType.Table, sdt.Rows[iLoop]["Table_Name"].ToString());
		if(BTNode != null) {
			// The trigger folder is located by the literal title Triggers rather than through a
			// TreeNodesTitles description.
			ALLTRNode = this.getTVNode(BTNode.Nodes, CompareType.All_Trigger, "Triggers");
			if(ALLTRNode != null) {
				TrNode = this.getTVNode(ALLTRNode.Nodes, CompareType.Trigger, sdt.Rows[iLoop]["ProcName"].ToString().Trim());
				// A trigger under a table already colored BASE_COLOR keeps its own color.
				if(TrNode != null && BTNode.ForeColor != BASE_COLOR) {
					TrNode.ForeColor = BASE_COLOR;
					this.nodeChange(TrNode);
				}
			}
		}
	}
	sdt = m_DBDiff.Trigger_CompareNew;
	for(iLoop = 0; iLoop < sdt.Rows.Count; iLoop++) {
		BTNode = this.getTVNode(tvDb.Nodes, CompareType.Table, sdt.Rows[iLoop]["Table_Name"].ToString());
		// Compare-only triggers are added only under tables that are neither BASE_COLOR nor
		// COMPARE_COLOR, with image index 12.
		if(BTNode != null && BTNode.ForeColor != BASE_COLOR && BTNode.ForeColor != COMPARE_COLOR) {
			ALLTRNode = this.getTVNode(BTNode.Nodes, CompareType.All_Trigger, "Triggers");
			if(ALLTRNode != null) {
				TrNode = ALLTRNode.Nodes.Add(sdt.Rows[iLoop]["ProcName"].ToString());
				TrNode.Tag = CompareType.Trigger;
				TrNode.ImageIndex = 12;
				TrNode.ForeColor = COMPARE_COLOR;
				this.nodeChange(TrNode);
			}
		}
	}
	sdt = m_DBDiff.Trigger_Different;
	for(iLoop = 0; iLoop < sdt.Rows.Count; iLoop++) {
		BTNode  = this.getTVNode(tvDb.Nodes, CompareType.Table, sdt.Rows[iLoop]["Table_Name"].ToString());
		if(BTNode != null) {
			ALLTRNode = this.getTVNode(BTNode.Nodes, CompareType.All_Trigger, "Triggers");
			if(ALLTRNode != null) {
				// Differing triggers are named by the TName column and are only recolored; a
				// trigger with no node is not added.
				TrNode = this.getTVNode(ALLTRNode.Nodes, CompareType.Trigger, sdt.Rows[iLoop]["TName"].ToString().Trim());
				if(TrNode != null) {
					TrNode.ForeColor = DIFF_COLOR;
					this.nodeChange(TrNode);
				}
			}
		}
	}
}//buildTriggerResult



/// <summary>
/// Walks from a changed node up to the root, giving each unmarked ancestor CHILD_CHANGE_COLOR so a
/// collapsed branch still shows that something beneath it changed.
/// </summary>
private void nodeChange(System.Windows.Forms.TreeNode in_Node) {

	if(in_Node.Parent == null) { //itself is root
		return;
	}
	// An ancestor already in CHILD_CHANGE_COLOR was colored by an earlier walk, and that walk
	// continued above it, so this walk stops here.
	if(in_Node.Parent.ForeColor == CHILD_CHANGE_COLOR) { //parent already marked
		return;
	}

	// An ancestor colored BASE_COLOR, COMPARE_COLOR or DIFF_COLOR keeps its own color, but the
	// walk still goes on above it. Example: take a check node under Check Constraints under table
	// T, where T is DIFF_COLOR. The folder turns CHILD_CHANGE_COLOR, T stays DIFF_COLOR, and then
	// T's parent is examined.
	if(in_Node.Parent.ForeColor != BASE_COLOR && in_Node.Parent.ForeColor != COMPARE_COLOR && in_Node.Parent.ForeColor != DIFF_COLOR) { //parent is not marked
		in_Node.Parent.ForeColor = CHILD_CHANGE_COLOR;
	}
	this.nodeChange(in_Node.Parent);

}//nodeChange




/// <summary>
/// Depth-first, pre-order search for the first node whose tag equals in_CompareType and whose
/// trimmed text exactly equals in_ObjectName, case included. It returns null when nothing matches,
/// including for an empty collection.
/// </summary>
private System.Windows.Forms.TreeNode getTVNode(System.Windows.Forms.TreeNodeCollection in_Nodes, CompareType in_CompareType,
												string in_ObjectName) {

	System.Windows.Forms.TreeNode resLT = null;
	for(int loop = 0; loop < in_Nodes.Count; loop ++) {
		// Every node with a non-null tag must hold a CompareType, or the cast throws
		// InvalidCastException. in_ObjectName is not trimmed here, so callers trim it themselves.
		if(in_Nodes[loop].Tag != null && (CompareType)in_Nodes[loop].Tag == in_CompareType && in_Nodes[loop].Text.Trim() == in_ObjectName) {
			resLT = in_Nodes[loop];
			break;
		}
		// The children of a non-matching node are searched before its later siblings, so if two
		// nodes share tag and name, the one met first in this order wins.
		resLT = this.getTVNode(in_Nodes[loop].Nodes, in_CompareType, in_ObjectName);
		if(resLT != null) { //already found
			break;
		}
	}

	return resLT;

}//getTVNode





/// <summary>
/// Fills lvAllObjects with one row per node of in_Nodes, copying each node's text and color, and
/// titles the column with in_ObjectName. Only the direct nodes are listed, not their descendants.
/// </summary>
private void getAllObjects(string in_ObjectName, System.Windows.Forms.TreeNodeCollection in_Nodes) {

	// Cleared first, so each call replaces what the previous call showed.
	this.lvAllObjects.Items.Clear();
	this.colObject.Text = in_ObjectName;
	System.Windows.Forms.ListViewItem litem;
	for(int loop = 0; loop < in_Nodes.Count; loop++) { 
		string[] strIO = {in_Nodes[loop].Text};
		litem = new System.Windows.Forms.ListViewItem(strIO);
		litem.ForeColor = in_Nodes[loop].ForeColor;
		this.lvAllObjects.Items.Add(litem);
	}

}//getAllObjects




/// <summary>
/// Loads the details of the index named in_strIndexText on table in_strTableNameText and passes
/// them to fillIndexData.
/// </summary>
private void getIndexData(CompareStatus in_eCompareStatus, string in_strTableNameText, string in_strIndexText) {
	PelriLix.Storage.DBDSTableDetail.IndexConstraintDetailDataTable db1TB = null;
	PelriLix.Storage.DBDSTableDetail.IndexConstraintDetailDataTable db2TB = null;

	this.lblCheckName.Text = in_strIndexText;

	// Different and None fetch both sides, Compare fetches only the compare side, and any other
	// status fetches only the base side. The side not fetched reaches the fill method as null.
	if(CompareStatus.Different == in_eCompareStatus || CompareStatus.None == in_eCompareStatus) {
		db1TB = m_DBDiff.RetrieveIndexConstraintDetails(DataBaseSide.Base, in_strTableNameText, in_strIndexText).IndexConstraintDetail;
		db2TB = m_DBDiff.RetrieveIndexConstraintDetails(DataBaseSide.Compare, in_strTableNameText, in_strIndexText).IndexConstraintDetail;
	} else if(CompareStatus.Compare == in_eCompareStatus) {
		db2TB = m_DBDiff.RetrieveIndexConstraintDetails(DataBaseSide.Compare, in_strTableNameText, in_strIndexText).IndexConstraintDetail;
	} else {
		db1TB = m_DBDiff.RetrieveIndexConstraintDetails(DataBaseSide.Base, in_strTableNameText, in_strIndexText).IndexConstraintDetail;
	}

	fillIndexData(db1TB, db2TB, in_eCompareStatus);

}//getIndexData



/// <summary>
/// Unique constraint details are fetched by constraint name plus a separate type string for each
/// side, with no table name.
/// </summary>
private void getUniqueData(CompareStatus in_eCompareStatus, string in_strUniqueText,string in_strBaseUniqueType, string in_strCompareUniqueType) {

	PelriLix.Storage.DBDSTableDetail.UniqueConstraintDetailDataTable db1UQ = null;
	PelriLix.Storage.DBDSTableDetail.UniqueConstraintDetailDataTable db2UQ = null;

	this.lblCheckName.Text = in_strUniqueText;

	if(CompareStatus.Different == in_eCompareStatus || CompareStatus.None == in_eCompareStatus) {
		db1UQ = m_DBDiff.RetrieveUniqueConstraintDetails(DataBaseSide.Base, in_strUniqueText,in_strBaseUniqueType).UniqueConstraintDetail;
		db2UQ = m_DBDiff.RetrieveUniqueConstraintDetails(DataBaseSide.Compare, in_strUniqueText, in_strCompareUniqueType).UniqueConstraintDetail;
	} else if(CompareStatus.Compare == in_eCompareStatus) {
		db2UQ = m_DBDiff.RetrieveUniqueConstraintDetails(DataBaseSide.Compare, in_strUniqueText, in_strCompareUniqueType).UniqueConstraintDetail;
	} else {
		db1UQ = m_DBDiff.RetrieveUniqueConstraintDetails(DataBaseSide.Base, in_strUniqueText, in_strBaseUniqueType).UniqueConstraintDetail;
	}

	fillUniqueData(db1UQ, db2UQ, in_eCompareStatus);

}//getUniqueData




/// <summary>
/// Foreign key details are fetched by constraint name alone, choosing sides by status as in
/// getIndexData.
/// </summary>
private void getForeignKeyData(CompareStatus in_eCompareStatus, string in_strForeignKeyConstraintText) {
	PelriLix.Storage.DBDSTableDetail.ForeignKeyConstraintDetailDataTable db1FG = null;
	PelriLix.Storage.DBDSTableDetail.ForeignKeyConstraintDetailDataTable db2FG = null;

	this.lblCheckName.Text = in_strForeignKeyConstraintText;

	if(CompareStatus.Different == in_eCompareStatus || CompareStatus.None == in_eCompareStatus) {
		db1FG = m_DBDiff.RetrieveForeignKeyConstraintDetails(DataBaseSide.Base, in_strForeignKeyConstraintText).ForeignKeyConstraintDetail;
		db2FG = m_DBDiff.RetrieveForeignKeyConstraintDetails(DataBaseSide.Compare, in_strForeignKeyConstraintText).ForeignKeyConstraintDetail;
	} else if(CompareStatus.Compare == in_eCompareStatus) {
		db2FG = m_DBDiff.RetrieveForeignKeyConstraintDetails(DataBaseSide.Compare, in_strForeignKeyConstraintText).ForeignKeyConstraintDetail;
	} else {
		db1FG = m_DBDiff.RetrieveForeignKeyConstraintDetails(DataBaseSide.Base, in_strForeignKeyConstraintText).ForeignKeyConstraintDetail;
	}

	fillForeignKeyConstraintData(db1FG, db2FG, in_eCompareStatus);

}//getForeignKeyData




/// <summary>
/// Hides the details button, titles the source label with the trigger name, fetches the side tables
/// and fills the view.
/// </summary>
private void getTriggerData(CompareStatus in_eCompareStatus, string in_strTriggerText) {

	PelriLix.Storage.DBDSTableDetail.TriggerDetailDataTable db1TR = null;
	PelriLix.Storage.DBDSTableDetail.TriggerDetailDataTable db2TR = null;

	this.cmdViewDetails.Visible = false;
	this.lblSource.Text = in_strTriggerText;

	// Both tables start as null, so the side that retrieveTriggerData does not fetch reaches
	// fillTriggerData as null.
	this.retrieveTriggerData(in_strTriggerText, in_eCompareStatus, ref db1TR, ref db2TR);

	fillTriggerData(db1TR, db2TR, in_eCompareStatus);
}

/// <summary>
/// Public side selector for trigger details, using the same status rule as getIndexData. A ref
/// argument for a side it does not fetch is left exactly as the caller passed it.
/// </summary>
public void retrieveTriggerData(string in_strTriggerName, CompareStatus in_eCompareStatus,
	ref PelriLix.Storage.DBDSTableDetail.TriggerDetailDataTable in_dtBaseTriggerDetail,
	ref PelriLix.Storage.DBDSTableDetail.TriggerDetailDataTable in_dtComparedTriggerDetail) {

	if(CompareStatus.Different == in_eCompareStatus || CompareStatus.None == in_eCompareStatus) {
		in_dtBaseTriggerDetail = m_DBDiff.RetrieveTriggerDetails(DataBaseSide.Base, in_strTriggerName).TriggerDetail;
		in_dtComparedTriggerDetail = m_DBDiff.RetrieveTriggerDetails(DataBaseSide.Compare, in_strTriggerName).TriggerDetail;

	}else if(CompareStatus.Compare == in_eCompareStatus) {
		in_dtComparedTriggerDetail = m_DBDiff.RetrieveTriggerDetails(DataBaseSide.Compare, in_strTriggerName).TriggerDetail;
	} else {
		in_dtBaseTriggerDetail = m_DBDiff.RetrieveTriggerDetails(DataBaseSide.Base, in_strTriggerName).TriggerDetail;
	}

}//retrieveTriggerData


/// <summary>
/// Shows stored procedure details unless either side's definition is flagged as encrypted.
/// </summary>
private void getProcedureData(CompareStatus in_eCompareStatus, string in_strProcedureText) {

	PelriLix.Storage.DBDSTableDetail.StoredProcedureDetailDataTable db1SP = null;
	PelriLix.Storage.DBDSTableDetail.StoredProcedureDetailDataTable db2SP = null;
	db1SP = null;
	db2SP = null;

	this.cmdViewDetails.Visible = false;
	this.lblSource.Text = in_strProcedureText;


	this.retrieveProcedureData(in_strProcedureText, in_eCompareStatus, ref db1SP, ref db2SP);

	// && binds tighter than ||, so this is true when the first row of either side has a non-null
	// IsEncrypted value that is true; only row 0 is examined. IsIsEncryptedNull is checked first
	// because reading a null column through the typed row property throws StrongTypingException.
	if(db1SP != null && db1SP.Count > 0 && !db1SP[0].IsIsEncryptedNull() && db1SP[0].IsEncrypted== true || 
		db2SP != null && db2SP.Count > 0 && !db2SP[0].IsIsEncryptedNull() && db2SP[0].IsEncrypted== true ){
		// For an encrypted object, the source area is emptied, a warning is shown, and the fill
		// step is skipped, so no source text is displayed.
		this.ClearSourceTextArea();
		MessageBox.Show(Util.m_strEncryptionMessage,Util.APPLICANION_NAME + " Warning");
		return;
	}

	fillStoredProcedureData(db1SP, db2SP, in_eCompareStatus);
}//getProcedureData

/// <summary>
/// Public side selector for stored procedure details, with the same status rule and ref behavior as
/// retrieveTriggerData.
/// </summary>
public void retrieveProcedureData(string in_strProcedureName, CompareStatus in_eCompareStatus,
	ref PelriLix.Storage.DBDSTableDetail.StoredProcedureDetailDataTable in_dtBaseProcedureDetail,
	ref PelriLix.Storage.DBDSTableDetail.StoredProcedureDetailDataTable in_dtComparedProcedureDetail) {

	if(CompareStatus.Different == in_eCompareStatus || CompareStatus.None == in_eCompareStatus) {
		in_dtBaseProcedureDetail = m_DBDiff.RetrieveStoredProcedureDetails(DataBaseSide.Base, in_strProcedureName).StoredProcedureDetail;
		in_dtComparedProcedureDetail = m_DBDiff.RetrieveStoredProcedureDetails(DataBaseSide.Compare, in_strProcedureName).StoredProcedureDetail;

	}else if(CompareStatus.Compare == in_eCompareStatus) {
		in_dtComparedProcedureDetail = m_DBDiff.RetrieveStoredProcedureDetails(DataBaseSide.Compare, in_strProcedureName).StoredProcedureDetail;
	} else {
		in_dtBaseProcedureDetail = m_DBDiff.RetrieveStoredProcedureDetails(DataBaseSide.Base, in_strProcedureName).StoredProcedureDetail;
	}

}//retrieveProcedureData


/// <summary>
/// Empties the stored source and target strings and the lvSource list.
/// </summary>
private void ClearSourceTextArea(){
	this.m_strSource = "";
	this.m_strTargate = "";
	this.lvSource.Items.Clear();
	// DoEvents lets the form process pending messages, such as the repaint of the emptied list,
	// before the caller opens its modal message box.
	System.Windows.Forms.Application.DoEvents();
}

/// <summary>
/// Shows function details with the same encryption guard as getProcedureData. If the first row of
/// either side is flagged encrypted, the view is cleared, a warning is shown, and fillFunctionData
/// is not called.
/// </summary>
private void getFunctionData(CompareStatus in_eCompareStatus, string in_strFunctionText) {
	PelriLix.Storage.DBDSTableDetail.FunctionDetailDataTable db1FN = null;
	PelriLix.Storage.DBDSTableDetail.FunctionDetailDataTable db2FN = null;
	db1FN = null;
	db2FN = null;

	this.cmdViewDetails.Visible = false;
	this.lblSource.Text = in_strFunctionText;

	this.retrieveFunctionData(in_strFunctionText, in_eCompareStatus, ref db1FN, ref db2FN);
	if(db1FN != null && db1FN.Count > 0 && !db1FN[0].IsIsEncryptedNull() && db1FN[0].IsEncrypted== true || 
		db2FN != null && db2FN.Count > 0 && !db2FN[0].IsIsEncryptedNull() && db2FN[0].IsEncrypted== true ){
		this.ClearSourceTextArea();
		MessageBox.Show(Util.m_strEncryptionMessage,Util.APPLICANION_NAME + " Warning");
		return;
	}

	fillFunctionData(db1FN, db2FN, in_eCompareStatus);
}//getFunctionData


}//class frmDBDiff
}//namespace
