/*
 * Shows the details of a selected database object while a base database and a compare database are
 * being compared. Foreign keys are written into lvCheckData as label and value rows. View,
 * trigger, stored procedure and function definitions are joined from their text rows and passed to
 * fillSource, which either runs the two-sided text comparison or lists one text line by line in
 * lvSource. Button handlers choose which panel is in front, fetch view text for each side
 * according to the node's compare status, and allow a table data comparison only after primary key
 * and row count checks against both servers. The IActionExecutioner members let an unattended run
 * connect and quit, and both connect paths finish through updateAfterConnect.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Data;
using System.Xml.Serialization;

using AxCOMPAREFILESXLib;
using PelriLix.Storage;
using System.Collections.Generic;


namespace PelriLix
{
    public partial class frmDBDiff : System.Windows.Forms.Form, IActionExecutioner
    {
        #region ViewData related
        /// <summary>
        /// Lists a foreign key from two DataTables that hold one row per column pair. The table
        /// names come from row 0 of the source. The diff table supplies values only when the result
        /// is Different. Each column pair produces a primary line and a foreign line, followed by a
        /// blank ListViewItem that acts as a separator.
        /// </summary>
        private void fillForeignKeyData(DataTable in_Source, DataTable in_Diff, CompareResultType in_CompareResultType)
        {
            lvCheckData.Items.Clear();
            // An empty source returns with the list only cleared, so rows that exist only in the
            // diff table are never shown.
            if (in_Source.Rows.Count == 0)
            {
                return;
            }

            // The column name passed here ("Table_Name1" or "Table_Name2") tells the DataRow
            // overload of fillConstraintRow which field to read from the source row and the diff
            // row.
            fillConstraintRow("Primary Table ", "Table_Name1", in_Source.Rows[0],
                (in_CompareResultType == CompareResultType.Different) ? in_Diff.Rows[0] : null, in_CompareResultType);
            fillConstraintRow("Foreign Table ", "Table_Name2", in_Source.Rows[0],
                (in_CompareResultType == CompareResultType.Different) ? in_Diff.Rows[0] : null, in_CompareResultType);

            ListViewItem item = new ListViewItem();
            lvCheckData.Items.Add(item);

            for (int i = 0; i < in_Source.Rows.Count; i++)
            {
                // Rows are paired by index. When the result is not Different, or the diff table
                // has run out of rows, only the source row is shown. For example, with 3 source
                // rows and 2 diff rows, at i = 2 the diff Count of 2 is less than 3.
                if (in_CompareResultType != CompareResultType.Different ||
                    in_Diff.Rows.Count < i + 1)
                {
                    fillConstraintRow("Primary Column " + i.ToString(), "Column_Name1", in_Source.Rows[i], null, in_CompareResultType);

                    fillConstraintRow("Foreign Column " + i.ToString(), "Column_Name2", in_Source.Rows[i], null, in_CompareResultType);
                }
                else
                {
                    fillConstraintRow("Primary Column " + i.ToString(), "Column_Name1", in_Source.Rows[i],
                        (in_CompareResultType == CompareResultType.Different) ? in_Diff.Rows[i] : null, in_CompareResultType);

                    fillConstraintRow("Foreign Column " + i.ToString(), "Column_Name2", in_Source.Rows[i],
                        (in_CompareResultType == CompareResultType.Different) ? in_Diff.Rows[i] : null, in_CompareResultType);
                }

                item = new ListViewItem();
                lvCheckData.Items.Add(item);
            }
            // Diff rows beyond the source's length are listed only for a Different result, with
            // null on the source side. For example, 2 source rows and 4 diff rows add lines for
            // diff rows 2 and 3.
            if (in_CompareResultType != CompareResultType.Different ||
                in_Source.Rows.Count >= in_Diff.Rows.Count)
            {
                return;
            }
            for (int i = in_Source.Rows.Count; i < in_Diff.Rows.Count; i++)
            {
                fillConstraintRow("Primary Column " + i.ToString(), "Column_Name1", null, in_Diff.Rows[i], in_CompareResultType);

                fillConstraintRow("Foreign Column " + i.ToString(), "Column_Name2", null, in_Diff.Rows[i], in_CompareResultType);
                item = new ListViewItem();
                lvCheckData.Items.Add(item);
            }
        }
        
        /// <summary>
        /// Lists a foreign key constraint for both sides, pairing base and compare rows by
        /// ConstraintName rather than by position. Compare rows with no base partner are appended
        /// at the end with an empty base value.
        /// </summary>
        private void fillForeignKeyConstraintData(PelriLix.Storage.DBDSTableDetail.ForeignKeyConstraintDetailDataTable in_dtBaseForeignKeyConstraintDetail,
            PelriLix.Storage.DBDSTableDetail.ForeignKeyConstraintDetailDataTable in_dtCompareForeignKeyConstraintDetail, CompareStatus in_eCompareStatus)
        {

            string strBasePrimeryTable = String.Empty;
            string strBaseForeignTable = String.Empty;
            string strComparePrimeryTable = String.Empty;
            string strCompareForeignTable = String.Empty;

            string strBasePrimeryColumn = String.Empty;
            string strBaseForeignColumn = String.Empty;
            string strComparePrimeryColumn = String.Empty;
            string strCompareForeignColumn = String.Empty;
            string strBaseConstraintName = String.Empty;

            int nColumnCount = 0;
            lvCheckData.Items.Clear();
            #region Handle object datatable not none
            // Empty tables are turned into null, so every later branch only has to test for null.
            if (in_dtBaseForeignKeyConstraintDetail == null ||
                in_dtBaseForeignKeyConstraintDetail.Count == 0)
            {
                in_dtBaseForeignKeyConstraintDetail = null;
            }
            if (in_dtCompareForeignKeyConstraintDetail == null ||
                in_dtCompareForeignKeyConstraintDetail.Count == 0)
            {
                in_dtCompareForeignKeyConstraintDetail = null;
            }
            #endregion

            #region  Handle the situation both datatables are empty
            // When both sides are empty, the call is logged and lvCheckData is left cleared.
            if (in_dtBaseForeignKeyConstraintDetail == null && in_dtCompareForeignKeyConstraintDetail == null)
            {
                ApplicationLog.WriteInfo("The fillForeignKeyConstraintData() gets two empty rows");
                return;
            }
            #endregion

            #region Get table name strings for constraint name, primery table, foreign table
            // Table names come from the first row of each side. A missing side keeps String.Empty,
            // which fillConstraintRow receives as that side's value.
            if (in_dtBaseForeignKeyConstraintDetail != null)
            {
                strBasePrimeryTable = in_dtBaseForeignKeyConstraintDetail[0].PrimeryTable;
                strBaseForeignTable = in_dtBaseForeignKeyConstraintDetail[0].ForeignTable;
            }
            if (in_dtCompareForeignKeyConstraintDetail != null)
            {
                strComparePrimeryTable = in_dtCompareForeignKeyConstraintDetail[0].PrimeryTable;
                strCompareForeignTable = in_dtCompareForeignKeyConstraintDetail[0].ForeignTable;
            }
            #endregion

            fillConstraintRow("Primary Table ", strBasePrimeryTable, strComparePrimeryTable, in_eCompareStatus);

            fillConstraintRow("Foreign Table ", strBaseForeignTable, strCompareForeignTable, in_eCompareStatus);

            ListViewItem item = new ListViewItem();
            lvCheckData.Items.Add(item);

            // Each base row is matched to the first compare row with the same ConstraintName. The
            // pair is shown, and then both rows are removed from the tables the caller passed in.
            // Whatever remains in the compare table afterwards has no base partner.
            if (in_dtBaseForeignKeyConstraintDetail != null)
            {
                int nCount = in_dtBaseForeignKeyConstraintDetail.Count;
                DataRow[] drsAry;

                string strConstraintName = string.Empty;

                DBDSTableDetail.ForeignKeyConstraintDetailRow drBase = null, drCompare = null;

                for (int i = 0; i < nCount; i++)
                {
                    // The column strings are reset on every pass, so a base row without a match
                    // shows an empty compare value instead of the previous row's value.
                    strConstraintName = String.Empty;
                    strBaseForeignColumn = String.Empty;
                    strBasePrimeryColumn = String.Empty;
                    strComparePrimeryColumn = String.Empty;
                    strCompareForeignColumn = String.Empty;

                    drBase = null;
                    drCompare = null;

                    drBase = (PelriLix.Storage.DBDSTableDetail.ForeignKeyConstraintDetailRow)
                        in_dtBaseForeignKeyConstraintDetail[i];
                    strConstraintName = drBase.ConstraintName;
                    strBasePrimeryTable = drBase.PrimeryTable;
                    strBaseForeignTable = drBase.ForeignTable;
                    strBasePrimeryColumn = drBase.PrimeryColumn;
                    strBaseForeignColumn = drBase.ForeignColumn;
                    if (in_dtCompareForeignKeyConstraintDetail != null)
                    {
                        // Single quotes in the name are doubled so that the name stays one string
                        // literal in the DataTable.Select filter. For example, O'K becomes
                        // ConstraintName='O''K'.
                        drsAry = in_dtCompareForeignKeyConstraintDetail.Select("ConstraintName='" + (strConstraintName ?? String.Empty).Replace("'", "''") + "'");

                        if (drsAry != null && drsAry.Length > 0)
                        {
                            drCompare = (DBDSTableDetail.ForeignKeyConstraintDetailRow)drsAry[0];
                        }
                    }
                    if (drCompare != null)
                    {
                        strComparePrimeryTable = drCompare.PrimeryTable;
                        strCompareForeignTable = drCompare.ForeignTable;
                        strComparePrimeryColumn = drCompare.PrimeryColumn;
                        strCompareForeignColumn = drCompare.ForeignColumn;
                    }
                    fillConstraintRow("Primary Column " + nColumnCount.ToString(), strBasePrimeryColumn, strComparePrimeryColumn, in_eCompareStatus);

                    fillConstraintRow("Foreign Column " + nColumnCount.ToString(), strBaseForeignColumn, strCompareForeignColumn, in_eCompareStatus);

                    // RemoveAt shifts the later rows down. Decrementing i and nCount keeps the
                    // loop on index 0 with one row fewer, so the loop ends when the base table is
                    // empty.
                    in_dtBaseForeignKeyConstraintDetail.Rows.RemoveAt(i);
                    if (in_dtCompareForeignKeyConstraintDetail != null && drCompare != null)
                    {
                        in_dtCompareForeignKeyConstraintDetail.Rows.Remove(drCompare);
                    }

                    i--;
                    nCount--;
                    // nColumnCount numbers the displayed pairs across both loops, so compare-only
                    // rows continue the numbering after the matched ones.
                    nColumnCount++;
                }
            }
            if (in_dtCompareForeignKeyConstraintDetail != null)
            {
                if (in_dtCompareForeignKeyConstraintDetail.Count > 0)
                {
                    foreach (DBDSTableDetail.ForeignKeyConstraintDetailRow drCompare in
                       in_dtCompareForeignKeyConstraintDetail.Rows)
                    {
                        strComparePrimeryColumn = String.Empty;
                        strCompareForeignColumn = String.Empty;
                        strComparePrimeryColumn = drCompare.PrimeryColumn;
                        strCompareForeignColumn = drCompare.ForeignColumn;
                        fillConstraintRow("Primary Column " + nColumnCount.ToString(), String.Empty, strComparePrimeryColumn, in_eCompareStatus);
                        fillConstraintRow("Foreign Column " + nColumnCount.ToString(), String.Empty, strCompareForeignColumn, in_eCompareStatus);
                        nColumnCount++;
                    }
                }
            }
        }
        
        /// <summary>
        /// Joins the Text column of each side's view text rows into a single string and passes the
        /// two strings to fillSource. If either side's first row is marked encrypted, a warning is
        /// shown instead.
        /// </summary>
        private void fillViewData(PelriLix.Storage.DBDSTableDetail.ViewTextDataTable in_dtBaseViewText, PelriLix.Storage.DBDSTableDetail.ViewTextDataTable in_dtCompareViewText, CompareStatus in_eCompareStatus)
        {
            string strViewBaseColumn = String.Empty;
            string strViewTargetColumn = String.Empty;

            #region
            // Empty tables become null, so the checks below only test for null.
            if (in_dtBaseViewText == null || in_dtBaseViewText.Count == 0)
            {
                in_dtBaseViewText = null;
            }
            if (in_dtCompareViewText == null || in_dtCompareViewText.Count == 0)
            {
                in_dtCompareViewText = null;
            }
            #endregion

            #region  Handle the situation both datatables are empty
            // lvSource is cleared here so that the previous object's source does not stay on
            // screen when neither side has text.
            if (in_dtBaseViewText == null && in_dtCompareViewText == null)
            {
                lvSource.Items.Clear();
                ApplicationLog.WriteInfo("The fillViewData() gets two empty rows");
                return;
            }
            #endregion

            if (in_dtBaseViewText != null)
            {
                strViewBaseColumn = Util.ConcatinateRowOfColumn(in_dtBaseViewText, in_dtBaseViewText.TextColumn.ColumnName);
            }
            if (in_dtCompareViewText != null)
            {
                strViewTargetColumn = Util.ConcatinateRowOfColumn(in_dtCompareViewText, in_dtCompareViewText.TextColumn.ColumnName);
            }
            // Only row 0 of each side is checked, and a null IsEncrypted counts as not encrypted.
            // If either side is encrypted, the text area is cleared and no comparison runs.
            if ((in_dtBaseViewText != null && in_dtBaseViewText.Count > 0 && !in_dtBaseViewText[0].IsIsEncryptedNull() && in_dtBaseViewText[0].IsEncrypted) ||
                (in_dtCompareViewText != null && in_dtCompareViewText.Count > 0 && !in_dtCompareViewText[0].IsIsEncryptedNull() && in_dtCompareViewText[0].IsEncrypted))
            {
                ClearSourceTextArea();
                MessageBox.Show(Util.m_strEncryptionMessage, Util.APPLICANION_NAME + " Warning");
            }
            else
            {
                fillSource(strViewBaseColumn, strViewTargetColumn, in_eCompareStatus);
            }
        }

        /// <summary>
        /// Follows the same steps as fillViewData for trigger text, without the encryption check. A
        /// side that is missing contributes String.Empty to fillSource.
        /// </summary>
        private void fillTriggerData(PelriLix.Storage.DBDSTableDetail.TriggerDetailDataTable in_dtBaseTriggerDetail, PelriLix.Storage.DBDSTableDetail.TriggerDetailDataTable in_dtCompareTriggerDetail, CompareStatus in_eCompareStatus)
        {
            string strBaseText = String.Empty;
            string strTargetText = String.Empty;

            #region
            if (in_dtBaseTriggerDetail == null || in_dtBaseTriggerDetail.Count == 0)
            {
                in_dtBaseTriggerDetail = null;
            }
            if (in_dtCompareTriggerDetail == null || in_dtCompareTriggerDetail.Count == 0)
            {
                in_dtCompareTriggerDetail = null;
            }
            #endregion

            #region  Handle the situation both datatables are empty
            // When both sides are empty, lvSource is cleared and the call is logged, so no stale
            // text remains.
            if (in_dtBaseTriggerDetail == null && in_dtCompareTriggerDetail == null)
            {
                lvSource.Items.Clear();
                ApplicationLog.WriteInfo("The fillTriggerData() gets two empty rows");
                return;
            }
            #endregion

            if (in_dtBaseTriggerDetail != null)
            {
                strBaseText = Util.ConcatinateRowOfColumn(in_dtBaseTriggerDetail, in_dtBaseTriggerDetail.TextColumn.ColumnName);
            }
            if (in_dtCompareTriggerDetail!= null)
            {
                strTargetText = Util.ConcatinateRowOfColumn(in_dtCompareTriggerDetail, in_dtCompareTriggerDetail.TextColumn.ColumnName);
            }
            fillSource(strBaseText, strTargetText, in_eCompareStatus);
        }

        /// <summary>
        /// Joins each side's stored procedure text rows into one string and passes both to
        /// fillSource. A side that is missing or empty contributes String.Empty.
        /// </summary>
        private void fillStoredProcedureData(PelriLix.Storage.DBDSTableDetail.StoredProcedureDetailDataTable in_dtBaseStoredProcedureDetail, PelriLix.Storage.DBDSTableDetail.StoredProcedureDetailDataTable in_dtCompareStoredProcedureDetail, CompareStatus in_eCompareStatus)
        {
            string strBaseText = String.Empty;
            string strTargetText = String.Empty;

            #region
            if (in_dtBaseStoredProcedureDetail == null || in_dtBaseStoredProcedureDetail.Count == 0)
            {
                in_dtBaseStoredProcedureDetail = null;
            }
            if (in_dtCompareStoredProcedureDetail == null || in_dtCompareStoredProcedureDetail.Count == 0)
            {
                in_dtCompareStoredProcedureDetail = null;
            }
            #endregion

            #region  Handle the situation both datatables are empty
            if (in_dtBaseStoredProcedureDetail == null && in_dtCompareStoredProcedureDetail == null)
            {
                lvSource.Items.Clear();
                ApplicationLog.WriteInfo("The fillStoredProcedureData() gets two empty rows");
                return;
            }
            #endregion

            if (in_dtBaseStoredProcedureDetail != null)
            {
                strBaseText = Util.ConcatinateRowOfColumn(in_dtBaseStoredProcedureDetail, in_dtBaseStoredProcedureDetail.TextColumn.ColumnName);
            }
            if (in_dtCompareStoredProcedureDetail != null)
            {
                strTargetText = Util.ConcatinateRowOfColumn(in_dtCompareStoredProcedureDetail, in_dtCompareStoredProcedureDetail.TextColumn.ColumnName);
            }
            fillSource(strBaseText, strTargetText, in_eCompareStatus);
        }

        /// <summary>
        /// Joins each side's function text rows into one string and passes both to fillSource. A
        /// side that is missing or empty contributes String.Empty.
        /// </summary>
        private void fillFunctionData(PelriLix.Storage.DBDSTableDetail.FunctionDetailDataTable in_dtBaseFunctionDetail, PelriLix.Storage.DBDSTableDetail.FunctionDetailDataTable in_dtCompareFunctionDetail, CompareStatus in_eCompareStatus)
        {
            string strBaseText = String.Empty;
            string strTargetText = String.Empty;

            #region
            if (in_dtBaseFunctionDetail == null || in_dtBaseFunctionDetail.Count == 0)
            {
                in_dtBaseFunctionDetail = null;
            }
            if (in_dtCompareFunctionDetail == null || in_dtCompareFunctionDetail.Count == 0)
            {
                in_dtCompareFunctionDetail = null;
            }
            #endregion

            #region  Handle the situation both datatables are empty
            if (in_dtBaseFunctionDetail == null && in_dtCompareFunctionDetail == null)
            {
                lvSource.Items.Clear();
                ApplicationLog.WriteInfo("The fillFunctionData() gets two empty rows");
                return;
            }
            #endregion

            if (in_dtBaseFunctionDetail != null)
            {
                strBaseText = Util.ConcatinateRowOfColumn(in_dtBaseFunctionDetail, in_dtBaseFunctionDetail.TextColumn.ColumnName);
            }
            if (in_dtCompareFunctionDetail != null)
            {
                strTargetText = Util.ConcatinateRowOfColumn(in_dtCompareFunctionDetail, in_dtCompareFunctionDetail.TextColumn.ColumnName);
            }
            fillSource(strBaseText, strTargetText, in_eCompareStatus);
        }
        /// <summary>
        /// Decides from the compare status between a two-sided text comparison and a one-sided
        /// listing. It records the status and the texts on the form.
        /// </summary>
        private void fillSource(string in_strBaseText,
            string in_strCompareText, CompareStatus in_eCompareStatus)
        {
            m_eCompareStatus = in_eCompareStatus;// the variable m_eCompareStatus may change by the execution of the below statement

            // Different is tested as a bit flag, so any status that contains it takes the
            // comparison path, and so does None. Base alone or Compare alone falls to the
            // one-sided branch. For a None view, cmdViewSourceForView passes the same table on
            // both sides, so the comparison runs on identical text.
            if ((in_eCompareStatus & CompareStatus.Different) != 0 || in_eCompareStatus == CompareStatus.None)
            {
                // The raw texts are stored in m_strSource and m_strTargate before compareText
                // runs. The wait cursor is shown only while compareText runs.
                m_strSource = in_strBaseText;
                m_strTargate = in_strCompareText;
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                compareText(in_strBaseText, in_strCompareText);
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
            else
            {
                // In the one-sided case the base text is used if it is not empty, otherwise the
                // compare text. An object that exists only in the compare database therefore shows
                // its compare text.
                m_strSource = String.Empty;
                if (in_strBaseText != String.Empty)
                {
                    m_strSource = in_strBaseText;
                }
                else if (in_strCompareText != String.Empty)
                {
                    m_strSource = in_strCompareText;
                }
                fillSource(m_strSource);
            }
        }
        /// <summary>
        /// Lists one text in lvSource with one ListViewItem per line and a zero-based line number,
        /// after applying the option check boxes.
        /// </summary>
        private void fillSource(string in_strText)
        {
            lvSource.Items.Clear();

            // A null or empty text leaves the list cleared and only writes a log entry.
            if (in_strText == null || in_strText == String.Empty)
            {
                ApplicationLog.WriteInfo("The fillSource() gets empty text string");
                return;
            }
            // The transforms run in this order: comments are removed, then empty lines, then the
            // text is upper-cased. The line numbers therefore count lines of the transformed text,
            // not the stored original.
            if (this.chkComment.Checked)
            {
                in_strText = this.UnCommentText(in_strText);
            }
            if (this.chkNl.Checked)
            {
                in_strText = this.RemoveEmptyLineText(in_strText);
            }
            if (this.chIc.Checked)
            {
                in_strText = in_strText.ToUpper();
            }
            // Tabs become single spaces. Splitting on '\n' leaves any '\r' at the end of each
            // line, and a trailing newline produces a final empty item.
            string strCopy = System.Text.RegularExpressions.Regex.Replace(in_strText, "\t", " ");
            string[] aryStr = strCopy.Split('\n');
            string[] subItems;
            ListViewItem item = null;
            int nLineNum = 0;
            for (int i = 0; i < aryStr.Length; i++)
            {
                subItems = new string[3];
                subItems[0] = nLineNum.ToString(); ;
                subItems[1] = aryStr[i];
                // The third subitem stays empty because the right-hand column is removed below
                // when a single text is shown.
                subItems[2] = "";
                item = new ListViewItem(subItems);
                lvSource.Items.Add(item);
                nLineNum++;
            }
            // Remove the second column for comparing.
            if (lvSource.Columns.Contains(this.colRowDataRight))
            {
                lvSource.Columns.Remove(this.colRowDataRight);
            }
            // The script list view is resized after its columns change.
            this.ResizeScriptListView();
        }
        /// <summary>
        /// The Tag of each lvViewDataColumn item holds a two-element ViewDetailRow array. Both
        /// elements are passed in order to fillRowViewData. Only the first selected item is used.
        /// </summary>
        private void lvViewDataColumn_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.lvViewDataColumn.SelectedItems.Count == 0)
            {
                return;
            }
            this.fillRowViewData(((DBDSTableDetail.ViewDetailRow[])this.lvViewDataColumn.SelectedItems[0].Tag)[0],
            ((DBDSTableDetail.ViewDetailRow[])this.lvViewDataColumn.SelectedItems[0].Tag)[1]);
        }
        /// <summary>
        /// The Tag of each lvTableData item holds a two-element TableDetailRow array. Both elements
        /// are passed in order to fillRowTableData.
        /// </summary>
        private void lvTableData_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.lvTableData.SelectedItems.Count == 0)
            {
                return;
            }
            this.fillRowTableData(((DBDSTableDetail.TableDetailRow[])this.lvTableData.SelectedItems[0].Tag)[0],
                ((DBDSTableDetail.TableDetailRow[])this.lvTableData.SelectedItems[0].Tag)[1]);
        }
        /// <summary>
        /// Selects the child tree node whose trimmed text equals the double-clicked item's text,
        /// moving the tree one level down. The first match wins, and if nothing matches the
        /// selection stays unchanged.
        /// </summary>
        private void lvAllObjects_DoubleClick(object sender, EventArgs e)
        {
            if (this.lvAllObjects.SelectedItems.Count == 0)
            {
                return;
            }
            if (this.tvDb.SelectedNode == null)
            {
                return;
            }
            for (int i = 0; i < this.tvDb.SelectedNode.Nodes.Count; i++)
            {
                if (this.tvDb.SelectedNode.Nodes[i].Text.Trim() ==
                    this.lvAllObjects.SelectedItems[0].Text)
                {
                    this.tvDb.SelectedNode = this.tvDb.SelectedNode.Nodes[i];
                    break;
                }
            }
        }
        /// <summary>
        /// Reads the IViewRow stored in the selected node's Tag and brings the source panel to the
        /// front. The compare status decides which sides' view text is fetched. If the status
        /// matches none of the cases, both tables stay null and fillViewData clears lvSource.
        /// </summary>
        private void cmdViewSourceForView_Click(object sender, EventArgs e)
        {
            string strViewName;
            DBDSTableDetail.ViewTextDataTable dtBaseViewText = null;
            DBDSTableDetail.ViewTextDataTable dtCompareViewText = null;

            this.pnlSource.BringToFront();
            DBDSInitAllObjects.IViewRow irViewRow = (DBDSInitAllObjects.IViewRow)tvDb.SelectedNode.Tag;
            strViewName = irViewRow.ViewName;

            CompareStatus enCompareStatus = Util.GetCompareStatus((CompareStatus)irViewRow.Status);

            switch (enCompareStatus)
            {
                case CompareStatus.None:
                    // For None, the base text is fetched once and used for both sides, so only one
                    // database is queried.
                    dtBaseViewText = m_DBDiff.RetrieveViewText(DataBaseSide.Base, strViewName).ViewText;
                    dtCompareViewText = dtBaseViewText;
                    break;
                case CompareStatus.Base:
                    dtBaseViewText = m_DBDiff.RetrieveViewText(DataBaseSide.Base, strViewName).ViewText;
                    break;
                case CompareStatus.Compare:
                    dtCompareViewText = m_DBDiff.RetrieveViewText(DataBaseSide.Compare, strViewName).ViewText;
                    break;
                case CompareStatus.Different :
                    dtBaseViewText = m_DBDiff.RetrieveViewText(DataBaseSide.Base, strViewName).ViewText;
                    dtCompareViewText = m_DBDiff.RetrieveViewText(DataBaseSide.Compare, strViewName).ViewText;
                    break;
            }

            this.fillViewData(dtBaseViewText, dtCompareViewText, enCompareStatus);
        }
        /// <summary>
        /// Sends the source panel back so that the detail panel behind it shows again.
        /// </summary>
        private void cmdViewDetails_Click(object sender, EventArgs e)
        {
            this.pnlSource.SendToBack();
        }
        #endregion

        #region Table Data related
        /// <summary>
        /// Disables the button while it runs and clears the data lists. It checks primary key
        /// compatibility, then optionally checks row counts, and only after both checks pass runs
        /// compareTableData for the table named by the selected node.
        /// </summary>
        private void cmdViewSource_Click(object sender, EventArgs e)
        {
            this.cmdViewSource.Enabled = false;
            bool bIsCompatible = true;
            string strTableName = tvDb.SelectedNode.Text.Trim();
            this.lblTableName.Text = strTableName;
            this.chkSelectDataComparisonAll.Checked = false;
            this.lvTData.Items.Clear();
            this.lvTData.Columns.Clear();
            this.lvTDataRow.Items.Clear();
            this.Cursor = Cursors.WaitCursor;
            
            bIsCompatible = this.AlertOnUnCompatiblePKs(strTableName);

            // The row count check runs only when Util.m_bCheckRowsThreshold is set and the primary
            // key check has passed.
            if (bIsCompatible && Util.m_bCheckRowsThreshold)
            {
                bIsCompatible = this.AlertOnDataStatistics(strTableName);
            }

            if (bIsCompatible)
            {
                try
                {
                    this.pnlCompareData.BringToFront();
                    // Compare data is switched off on the toolbar during the run. The finally
                    // block switches it back on whatever the outcome.
                    _enDiffState = DiffState.Disable_CompareData;
                    this.UpdateToolBarButtons();

                    ExecuteCompareDataDelegate dlg = new ExecuteCompareDataDelegate(this.compareTableData);
                    // EndInvoke, called right after BeginInvoke, waits for compareTableData to
                    // finish, so this handler does not return before the comparison ends.
                    // EndInvoke rethrows any exception from compareTableData, which the catch
                    // below then logs and shows.
                    IAsyncResult async = dlg.BeginInvoke(strTableName, null, null, null, null, null, null, null, null, null);
                    dlg.EndInvoke(async);
                }
                catch (Exception ex)
                {
                    this.Cursor = Cursors.Default;
                    ApplicationLog.WriteInfo(ex);
                    MessageBox.Show(ex.Message, Util.APPLICANION_NAME + " Error");
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                    _enDiffState = DiffState.Enable_CompareData;
                    this.UpdateToolBarButtons();
                }
            }
            else
            {
                // When a check fails, the compare data panel goes to the back and no comparison
                // runs.
                this.pnlCompareData.SendToBack();
            }
            this.cmdViewSource.Enabled = true;

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Fetches row statistics for the table from each server, using the first row of each
        /// result, and asks the user whether to go on if either row count exceeds
        /// Util.m_IDataRowsThreshold. Cancel returns false. Any exception is logged and also
        /// returns false without a message.
        /// </summary>
        private bool AlertOnDataStatistics(string strTableName)
        {
            string strAlert = string.Empty;
            bool bIsContinue = true;
            StringBuilder sb = new StringBuilder();

            DBDSDataStatistics.DataStatisticsDataTable dtDataStatistics = null;

            DBDSDataStatistics.DataStatisticsRow drBaseDataStatistics = null;
            DBDSDataStatistics.DataStatisticsRow drCompareDataStatistics = null;
            try
            {
                dtDataStatistics = SQLDataManager.SPGetDataStatistics(m_DBDiff.Base.ServerName,
                    m_DBDiff.Base.DBName,
                    m_DBDiff.Base.UserName,
                    m_DBDiff.Base.Password,
                    m_DBDiff.Base.IsNTAuthentication,
                    m_DBDiff.Base.DBVersion,
                    strTableName);

                if (dtDataStatistics.Rows.Count > 0)
                {
                    drBaseDataStatistics = (DBDSDataStatistics.DataStatisticsRow)dtDataStatistics.Rows[0];
                }


                dtDataStatistics = SQLDataManager.SPGetDataStatistics(m_DBDiff.Compared.ServerName,
                    m_DBDiff.Compared.DBName,
                    m_DBDiff.Compared.UserName,
                    m_DBDiff.Compared.Password,
                    m_DBDiff.Compared.IsNTAuthentication,
                    m_DBDiff.Compared.DBVersion,
                    strTableName);
                if (dtDataStatistics.Rows.Count > 0)
                {
                    drCompareDataStatistics = (DBDSDataStatistics.DataStatisticsRow)dtDataStatistics.Rows[0];
                }

                // The base side is checked first, and the compare side only when the base is
                // within the limit, so at most one alert appears. For example, with a threshold of
                // 100000, a base of 250000 rows and a compare of 300000 rows, only the base alert
                // is shown.
                if (drBaseDataStatistics.RowCount > Util.m_IDataRowsThreshold)
                {
                    strAlert = string.Format(Util.ALERT_TABLE_EXCEEDING_ROW_THRESHOLD, m_DBDiff.Base.ServerName,
                        m_DBDiff.Base.DBName, strTableName, drBaseDataStatistics.RowCount);
                    DialogResult dr = MessageBox.Show(strAlert, Util.APPLICANION_NAME + " Alert",
                        MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                    if (dr == DialogResult.Cancel)
                        bIsContinue = false;
                }
                else if (drCompareDataStatistics.RowCount > Util.m_IDataRowsThreshold)
                {
                    strAlert = string.Format(Util.ALERT_TABLE_EXCEEDING_ROW_THRESHOLD, m_DBDiff.Compared.ServerName,
                        m_DBDiff.Compared.DBName, strTableName, drCompareDataStatistics.RowCount);
                    DialogResult dr = MessageBox.Show(strAlert, Util.APPLICANION_NAME + " Alert",
                        MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                    if (dr == DialogResult.Cancel)
                        bIsContinue = false;
                }

            }
            catch (Exception ex)
            {
                ApplicationLog.WriteInfo(ex);
                bIsContinue = false;
            }
            return bIsContinue;

        }
        /// <summary>
        /// Makes one call that carries both connections, the base collation and the table name for
        /// each side, then reads PKMatch from the first result row. A negative code means the
        /// tables cannot be compared by primary key. Known codes show a specific error, and any
        /// exception is logged and returns false.
        /// </summary>
        private bool AlertOnUnCompatiblePKs(string strTableName)
        {
            bool bCompatiblePKs = true;
            int nCode = 0;
            string strErrMsg = string.Empty;

            DBDSDataStatistics.DataComparableDataTable dt = null;
            try
            {
                dt = SQLDataManager.SPGetDataPKMatch(
                    m_DBDiff.Base.ServerName,
                    m_DBDiff.Base.DBName,
                    m_DBDiff.Base.UserName,
                    m_DBDiff.Base.Password,
                    m_DBDiff.Base.DBVersion,
                    m_DBDiff.Base.IsNTAuthentication,
                    m_DBDiff.Compared.ServerName,
                    m_DBDiff.Compared.DBName,
                    m_DBDiff.Compared.UserName,
                    m_DBDiff.Compared.Password,
                    m_DBDiff.Compared.DBVersion, 
                    m_DBDiff.Compared.IsNTAuthentication,
                    m_DBDiff.Base.DBCollation,
                    strTableName,
                    strTableName);

                nCode = ((DBDSDataStatistics.DataComparableRow)dt.Rows[0]).PKMatch;
                if (nCode < 0)
                {
                    // Three codes have messages: no key in base, no key in compare, and keys that
                    // differ. Any other negative code returns false without showing a message.
                    if (nCode == Util.ID_ERROR_TABLE_NO_PK_IN_BASE)
                    {
                        strErrMsg = String.Format(Util.ERROR_TABLE_NO_PK, m_DBDiff.Base.ServerName, m_DBDiff.Base.DBName,
                            strTableName);
                        MessageBox.Show(strErrMsg, Util.APPLICANION_NAME + " Error");
                    }
                    else if (nCode == Util.ID_ERROR_TABLE_NO_PK_IN_COMPARE)
                    {
                        strErrMsg = String.Format(Util.ERROR_TABLE_NO_PK, m_DBDiff.Compared.ServerName,
                            m_DBDiff.Compared.DBName, strTableName);
                        MessageBox.Show(strErrMsg, Util.APPLICANION_NAME + " Error");
                    }
                    else if (nCode == Util.ID_ERROR_TABLE_UNIDENTICAL_PK)
                    {
                        strErrMsg = String.Format(Util.ERROR_TABLE_UNIDENTICAL_PK, strTableName, strTableName);
                        MessageBox.Show(strErrMsg, Util.APPLICANION_NAME + " Error");
                    }
                    if (nCode < 0)
                        bCompatiblePKs = false;
                }
            }
            catch (Exception ex)
            {
                ApplicationLog.WriteInfo(ex);
                bCompatiblePKs = false;
            }
            return bCompatiblePKs;

        }
        /// <summary>
        /// Brings the table detail panel back to the front.
        /// </summary>
        private void cmdViewTDetails_Click(object sender, EventArgs e)
        {
            this.pnlTable.BringToFront();
        }
        #endregion
        #region Group 2
        private void CompareFilesTxt_FileCompareCompleted(object sender, _DCompareFilesXEvents_FileCompareCompletedEvent e)
        {

        }
        #endregion



        #region IActionExecutioner 成员
        /// <summary>
        /// Public entry point for unattended runs that ends the application through
        /// QuitAppExecution.
        /// </summary>
        public void autoQuitAppExecution()
        {
            QuitAppExecution();
        }
        private void QuitAppExecution()
        {
            // The unattended run quits from Load, before the window is shown: it leaves its
            // maximized state, which Mono would still apply to the closed window after Load.
            this.WindowState = FormWindowState.Normal;
            System.Windows.Forms.Application.Exit();
        }

        /// <summary>
        /// Connects without showing the dialog: the form is hidden and frmConnect.ConnectDBs uses
        /// the current m_DBDiff and m_Profile. The result is mapped to OK or Abort, so
        /// updateAfterConnect handles it the same way as an interactive connect.
        /// </summary>
        public void autoConnect()
        {
            this.Hide();
            frmConnect connectfrm = new frmConnect(m_DBDiff, m_Profile);
            bool bConnected = connectfrm.ConnectDBs();
            DialogResult result = bConnected ? DialogResult.OK : DialogResult.Abort;
            updateAfterConnect(result);
        }

        /// <summary>
        /// Interactive connect. The three profile events are wired before ShowDialog so the dialog
        /// can archive, load or reset the active profile on this form while it is open. The dialog
        /// result is returned to the caller after updateAfterConnect has run.
        /// </summary>
        private DialogResult connect()
        {
            frmConnect connectfrm = new frmConnect(m_DBDiff, m_Profile);
            connectfrm.archiveTheActiveProfile += new frmConnect.ArchiveTheActiveProfile(this.ArchiveTheActiveProfile);
            connectfrm.loadActiveProfileFromArchive += new frmConnect.LoadActiveProfileFromArchive(this.LoadActiveProfileFromArchive);
            connectfrm.resetActiveProfile += new frmConnect.ResetActiveProfile(this.ResetActiveProfile);
            connectfrm.IsActiveLoadedProfile = m_bActiveLoadedProfile;
            DialogResult result = connectfrm.ShowDialog(this);

            updateAfterConnect(result);

            return result;
        }

        /// <summary>
        /// setDetail runs for every result. Only OK clears all areas, marks the databases for
        /// refresh, clears m_DBCompareOnce and sets the toolbar state to Login.
        /// </summary>
        private void updateAfterConnect(DialogResult inDialogResult)
        {
            setDetail();// Do not forget the m_DBDiff is initialized
            if (inDialogResult == DialogResult.OK)
            {
                this.ClearAllArea();
                m_DBCompareOnce = false;
                m_RefreshDB = true;
                this._enDiffState = DiffState.Login;
                this.UpdateToolBarButtons();
            }
        }

        /// <summary>
        /// Event adapter for frmConnect. It stores the profile passed in as m_Profile, then
        /// forwards the remaining arguments to the ArchiveTheActiveProfile overload.
        /// </summary>
        private void ArchiveTheActiveProfile(ArchivedProfile in_Profile, string inStrProfileName, string inStrProfileOwner,
            string inStrProfileDescription, bool inBSavePasswords, bool inBSaveAsPrivateProfile)
        {
            this.m_Profile = in_Profile;
            this.ArchiveTheActiveProfile(inStrProfileName, inStrProfileOwner, 
                inStrProfileDescription, inBSavePasswords, inBSaveAsPrivateProfile);
        }
        #endregion
    }
}
