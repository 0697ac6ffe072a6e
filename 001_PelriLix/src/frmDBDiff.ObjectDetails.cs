/*
 * Loads the details of one database object from the base side, the compare side or both, and shows
 * them in the form's list views and labels. Functions, primary keys, check constraints, indexes,
 * foreign keys, stored procedures, triggers, tables and views are covered. A CompareStatus value,
 * or the colour of the selected tree node, picks the sides that are queried through m_DBDiff:
 * Different-like and None statuses load both sides, Compare loads only the compare side, and
 * anything else loads only the base side. The retrieve methods fill ref parameters, the get
 * methods pass the results to fill methods, and those add rows through fillConstraintRow,
 * fillViewRow or fillListViewHelper. Rows are coloured with BASE_COLOR, COMPARE_COLOR or
 * DIFF_COLOR by which side has a value and whether the two values differ.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

namespace PelriLix
{
	public partial class frmDBDiff : System.Windows.Forms.Form,IActionExecutioner
	{
		#region retrieveFunctionData procedures
		/// <summary>
		/// Assigns only the ref tables for the sides it queries: Different or None loads both,
		/// Compare loads only the compare table, and any other status loads only the base table. A
		/// table that is not queried keeps the value the caller passed in, so callers should pass
		/// nulls to tell which side is absent.
		/// </summary>
		public void retrieveFunctionData(string in_strFunctionName,CompareStatus in_eCompareStatus,ref Storage.DBDSTableDetail.FunctionDetailDataTable in_dtBaseFunctionDetail,ref Storage.DBDSTableDetail.FunctionDetailDataTable in_dtComparedFunctionDetail)
		{
			// None is handled like Different, because the object may exist on either side and both
			// are fetched.
			if (CompareStatus.Different == in_eCompareStatus || CompareStatus.None == in_eCompareStatus)
			{
				in_dtBaseFunctionDetail = m_DBDiff.RetrieveFunctionConstraintDetails(DataBaseSide.Base,in_strFunctionName).FunctionDetail;
				in_dtComparedFunctionDetail = m_DBDiff.RetrieveFunctionConstraintDetails(DataBaseSide.Compare,in_strFunctionName).FunctionDetail;
			}			
			else
			{
				if (CompareStatus.Compare == in_eCompareStatus)
				{
					in_dtComparedFunctionDetail = m_DBDiff.RetrieveFunctionConstraintDetails(DataBaseSide.Compare,in_strFunctionName).FunctionDetail;
				}
				else//BaseStatus return table details from base state
				{
					in_dtBaseFunctionDetail = m_DBDiff.RetrieveFunctionConstraintDetails(DataBaseSide.Base,in_strFunctionName).FunctionDetail;
				}
			}
		}

		#endregion 		

		#region Primary Key procedures

		/// <summary>
		/// Picks the sides with the same rule as retrieveFunctionData and hands both tables to
		/// fillPrimaryKeyData. A side that is not queried stays null.
		/// </summary>
		private void getPrimeryKeyData(CompareStatus in_eCompareStatus,string in_strPrimeryKeyText)
		{
			Storage.DBDSTableDetail.PrimeryKeyDetailDataTable dtBasePKDetail = null;
			Storage.DBDSTableDetail.PrimeryKeyDetailDataTable dtComparePKDetail = null;

			// The label shows the key name before any data is loaded.
			lblCheckName.Text = in_strPrimeryKeyText;
			if (CompareStatus.Different == in_eCompareStatus || CompareStatus.None == in_eCompareStatus)
			{
				dtBasePKDetail = m_DBDiff.RetrievePrimeryKeyDetails(DataBaseSide.Base, in_strPrimeryKeyText).PrimeryKeyDetail;
				dtComparePKDetail = m_DBDiff.RetrievePrimeryKeyDetails(DataBaseSide.Compare,in_strPrimeryKeyText).PrimeryKeyDetail;
			}			
			else
			{
				if (CompareStatus.Compare == in_eCompareStatus)
				{
					dtComparePKDetail = m_DBDiff.RetrievePrimeryKeyDetails(DataBaseSide.Compare,in_strPrimeryKeyText).PrimeryKeyDetail;
				}
				else//BaseStatus return table details from base state
				{
					dtBasePKDetail = m_DBDiff.RetrievePrimeryKeyDetails(DataBaseSide.Base,in_strPrimeryKeyText).PrimeryKeyDetail;
				}
			}
			// The status is passed on unchanged so the fill step can decide how to colour its
			// rows.
			fillPrimaryKeyData(dtBasePKDetail,dtComparePKDetail,in_eCompareStatus);
		}

		#endregion 

		#region Check Constraint Data procedures
		/// <summary>
		/// get check data from the compare and base databases
		/// </summary>
		/// <param name="in_eCompareStatus">in_eCompareStatus - Base / Compare / Different Data setatus</param>
		/// <param name="in_strCheckConstraintText">name of the check containes  the requested data</param>
		private void getCheckData(CompareStatus in_eCompareStatus,string in_strCheckConstraintText)
		{
			// Both tables start as null because retrieveCheckData assigns only the sides it
			// queries.
			Storage.DBDSTableDetail.CheckConstraintDetailDataTable dtBaseCheckConstraintDetail = null;
			Storage.DBDSTableDetail.CheckConstraintDetailDataTable dtCompareCheckConstraintDetail = null;


			lblCheckName.Text = in_strCheckConstraintText;
			// The name is read back from the label, which holds in_strCheckConstraintText after
			// the line above.
			retrieveCheckData(lblCheckName.Text,in_eCompareStatus, ref dtBaseCheckConstraintDetail,ref dtCompareCheckConstraintDetail);
			fillCheckConstraintData(dtBaseCheckConstraintDetail,dtCompareCheckConstraintDetail,in_eCompareStatus);
		}

		/// <summary>
		/// Uses the same side rule as retrieveFunctionData. For example, status Compare leaves
		/// in_dtBaseCheckConstraintDetail untouched and loads only the compare side.
		/// </summary>
		public void retrieveCheckData(string in_strCheckName,CompareStatus in_eCompareStatus,ref Storage.DBDSTableDetail.CheckConstraintDetailDataTable in_dtBaseCheckConstraintDetail,ref Storage.DBDSTableDetail.CheckConstraintDetailDataTable in_dtComparedCheckConstraintDetail)
		{
			if (CompareStatus.Different == in_eCompareStatus || CompareStatus.None == in_eCompareStatus)
			{
				in_dtBaseCheckConstraintDetail = m_DBDiff.RetrieveCheckConstraintDetails(DataBaseSide.Base,in_strCheckName).CheckConstraintDetail;
				in_dtComparedCheckConstraintDetail = m_DBDiff.RetrieveCheckConstraintDetails(DataBaseSide.Compare,in_strCheckName).CheckConstraintDetail;
			}			
			else
			{
				if (CompareStatus.Compare == in_eCompareStatus)
				{
					in_dtComparedCheckConstraintDetail = m_DBDiff.RetrieveCheckConstraintDetails(DataBaseSide.Compare,in_strCheckName).CheckConstraintDetail;
				}
				else//BaseStatus return table details from base state
				{
					in_dtBaseCheckConstraintDetail = m_DBDiff.RetrieveCheckConstraintDetails(DataBaseSide.Base,in_strCheckName).CheckConstraintDetail;
				}
			}
		}

		/// <summary>
		/// insert check constraint details in to the list view
		/// </summary>
		/// <param name="dtBaseCheckConstraintDetail">source check constraint details from base database</param>
		/// <param name="dtCompareCheckConstraintDetail">source check constraint details from compared/different database</param>
		/// <param name="in_eCompareStatus">states if dtBaseCheckConstraintDetail and dtCompareCheckConstraintDetail
		/// are base/compare/different data constraint details</param>
		private void fillCheckConstraintData(Storage.DBDSTableDetail.CheckConstraintDetailDataTable dtBaseCheckConstraintDetail,
			Storage.DBDSTableDetail.CheckConstraintDetailDataTable dtCompareCheckConstraintDetail,
			CompareStatus in_eCompareStatus)
		{
			string strBaseColumnName = string.Empty;
			string strCompareColumnName = string.Empty;
			string strBaseClause = string.Empty;
			string strCompareClause = string.Empty;
			Storage.DBDSTableDetail.CheckConstraintDetailRow drBaseConstraintRow = null;
			Storage.DBDSTableDetail.CheckConstraintDetailRow drCompareConstraintRow = null;
			// The list is cleared first, so each call shows a single constraint. If both inputs
			// are empty, the list is left blank.
			lvCheckData.Items.Clear();

			//insert the table name
			string strBaseTable = string.Empty;
			string strCompareTable = string.Empty;

			// An empty table is turned into null, so the later steps only need a null test. For
			// example, a base table with 0 rows and a compare table with 2 rows leaves only the
			// compare side present.
			if(dtBaseCheckConstraintDetail == null || dtBaseCheckConstraintDetail.Count == 0)
			{
				dtBaseCheckConstraintDetail = null;
			}

			if(dtCompareCheckConstraintDetail == null || dtCompareCheckConstraintDetail.Count == 0)
			{
				dtCompareCheckConstraintDetail	= null;
			}

			// With no rows on either side, nothing more is shown. Only an info line is written to
			// the log.
			if(dtBaseCheckConstraintDetail == null && dtCompareCheckConstraintDetail == null)
			{
				ApplicationLog.WriteInfo("The fillCheckConstraintData() gets two empty rows");
				return;
			}
			
			// The table name comes from the first row of each side, and a missing side shows an
			// empty string. The row is sent with status None, so fillConstraintRow never colours
			// it.
			if(dtBaseCheckConstraintDetail != null)
			{
				strBaseTable = dtBaseCheckConstraintDetail[0].TableName;
			}
			if(dtCompareCheckConstraintDetail != null)
			{
				strCompareTable = dtCompareCheckConstraintDetail[0].TableName;
			}
			fillConstraintRow("Table Name",strBaseTable,strCompareTable,CompareStatus.None);

            // The first base row is paired with the first compare row, if one exists, and both are
            // shown in a "Column Name" row and a "Constraint Expression" row.
            if(dtBaseCheckConstraintDetail != null)
			{
				drBaseConstraintRow = dtBaseCheckConstraintDetail[0];
				strBaseColumnName = drBaseConstraintRow.ColumnName;
				strBaseClause = drBaseConstraintRow.CheckClause;

				// Removing the row changes the DataTable the caller passed in. Removing it also
				// means the next block sees only the compare rows that are left.
				dtBaseCheckConstraintDetail.Rows.Remove(drBaseConstraintRow);

				if(dtCompareCheckConstraintDetail != null)
				{
					drCompareConstraintRow = dtCompareCheckConstraintDetail[0];
					if(drCompareConstraintRow != null)
					{
						strCompareColumnName = drCompareConstraintRow.ColumnName;
					}
					strCompareClause = drCompareConstraintRow.CheckClause;

					// The paired compare row is removed as well, so the next block does not show
					// it a second time.
					dtCompareCheckConstraintDetail.Rows.Remove(drCompareConstraintRow);
				}
				// With status Different, an empty compare value colours the row BASE_COLOR, and
				// two unequal values colour it DIFF_COLOR.
				fillConstraintRow("Column Name",strBaseColumnName,strCompareColumnName,in_eCompareStatus);
				fillConstraintRow("Constraint Expression",strBaseClause,strCompareClause,in_eCompareStatus);
			}

            // Runs when the compare side still has rows after pairing, or when the base side was
            // absent. This is an if and not a loop, so at most one more compare row is shown. For
            // example, base 1 row and compare 2 rows gives one paired block and then one
            // compare-only block.
            if (dtCompareCheckConstraintDetail != null && dtCompareCheckConstraintDetail.Count > 0)
            {
				drCompareConstraintRow = (Storage.DBDSTableDetail.CheckConstraintDetailRow)(dtCompareCheckConstraintDetail.Rows[0]);
				if(drCompareConstraintRow != null)
				{
					strCompareColumnName = drCompareConstraintRow.ColumnName;
					strCompareClause	 = drCompareConstraintRow.CheckClause;
				}

				dtCompareCheckConstraintDetail.Rows.Remove(drCompareConstraintRow);
				// The empty base value makes fillConstraintRow use COMPARE_COLOR when the status
				// is Different.
				fillConstraintRow("Column Name",string.Empty,strCompareColumnName,in_eCompareStatus);
				fillConstraintRow("Constraint Expression",string.Empty,strCompareClause,in_eCompareStatus);
			}
		}
		#endregion

		#region CheckData

		/// <summary>
		/// Desplay check constraints, pimary keys and indexes data from the compare and base databases
		/// </summary>
		/// <param name="in_Node">name of the check containes  the requested data</param>
		private void getCheckData(TreeNode in_Node)
		{
			// The node's Tag holds a CompareType and its Text holds the object name. The type is
			// mapped to a kind string for m_DBDiff.GetObjectDetail.
			DataTable dtBaseCheckConstraintDetail=null;
			DataTable dtCompareCheckConstraintDetail=null;
			string strKind="";
			// Nodes with no Tag carry no object type and are skipped.
			if(in_Node.Tag == null)
			{
				return;
			}
			lblCheckName.Text = in_Node.Text;

			CompareResultType eCompareStatus;

			CompareType eType =(CompareType)in_Node.Tag;
			
			// Only Index, PrimaryKey, Check and Foreign_Key have a kind string. Any other type
			// throws.
			if(eType == CompareType.Index)
				strKind = "ix";
			else if(eType == CompareType.PrimaryKey)
				strKind = "k";
			else if(eType == CompareType.Check)
				strKind = "c";
			else if(eType == CompareType.Foreign_Key)
				strKind = "f";


			else
			{
				throw new Exception(" function getCheckData() not heandel this type:" + eType.ToString());
			}

			// A node keeps its own colour if it is one of the three status colours. Otherwise the
			// colour of its group, from GetGroupColor, decides which sides are loaded.
			Color colGrp;
			//if have default color use him, otherwise get the Group color 
			if(in_Node.ForeColor == BASE_COLOR || in_Node.ForeColor == COMPARE_COLOR || in_Node.ForeColor == DIFF_COLOR)			
				colGrp = in_Node.ForeColor;
			else
				colGrp = GetGroupColor(in_Node);

			// DIFF_COLOR loads the object from both the Base and the Compared server and database,
			// and the result is marked Different.
			if(colGrp == DIFF_COLOR)
			{
				dtBaseCheckConstraintDetail = m_DBDiff.GetObjectDetail(m_DBDiff.Base.ServerName,m_DBDiff.Base.DBName,in_Node.Text,strKind);
				dtCompareCheckConstraintDetail = m_DBDiff.GetObjectDetail(m_DBDiff.Compared.ServerName,m_DBDiff.Compared.DBName,in_Node.Text,strKind);
				eCompareStatus = CompareResultType.Different;
			}			
			else if(colGrp == COMPARE_COLOR)
			{
				// For COMPARE_COLOR the compared database's rows go into the first table variable,
				// and the second variable stays null.
				dtBaseCheckConstraintDetail = m_DBDiff.GetObjectDetail(m_DBDiff.Compared.ServerName,m_DBDiff.Compared.DBName,in_Node.Text,strKind);
				eCompareStatus = CompareResultType.Compared;
			}
			else//BaseStatus return table details from base state
			{
				dtBaseCheckConstraintDetail = m_DBDiff.GetObjectDetail(m_DBDiff.Base.ServerName,m_DBDiff.Base.DBName,in_Node.Text,strKind);
				eCompareStatus = CompareResultType.Base;
			}
	
			// Index rows are narrowed to those whose Table_Name equals the text of the node's
			// grandparent. This needs the index node to sit two levels under its table node.
			if(eType == CompareType.Index)
			{
				Util.RestrictRowInTableByParamList(dtBaseCheckConstraintDetail,"Table_Name ='" +  in_Node.Parent.Parent.Text + "'");
				Util.RestrictRowInTableByParamList(dtCompareCheckConstraintDetail,"Table_Name ='" +  in_Node.Parent.Parent.Text + "'");
				fillIndexData(dtBaseCheckConstraintDetail,dtCompareCheckConstraintDetail,eCompareStatus);
				return;
			}
			// Each kind goes to its own fill method and returns, so at most one fill call runs per
			// node.
			if(eType == CompareType.PrimaryKey)
			{
				fillPrimaryKeyData(dtBaseCheckConstraintDetail,dtCompareCheckConstraintDetail,eCompareStatus);
				return;
			}
			if(eType == CompareType.Check)
			{
				fillCheckData(dtBaseCheckConstraintDetail,dtCompareCheckConstraintDetail,eCompareStatus);
				return;
			}
			if(eType == CompareType.Foreign_Key)
			{
				fillForeignKeyData(dtBaseCheckConstraintDetail,dtCompareCheckConstraintDetail,eCompareStatus);
				return;
			}
		}
		/// <summary>
		/// Desplay Stored Procedure, Trigger and Function data from the compare and base databases
		/// </summary>
		/// <param name="in_Node">name of the check containes  the requested data</param>
		private void getSPData(TreeNode in_Node)
		{
			// Uses the same node handling as getCheckData, but for stored procedures, triggers and
			// functions, and always ends in fillSPData.
			DataTable dtBaseSPDetail=null;
			DataTable dtCompareSPDetail=null;
			string strKind="";
			if(in_Node.Tag == null)
			{
				return;
			}

			// The details button is hidden for these object kinds, and the source label shows the
			// object name.
			cmdViewDetails.Visible = false;
			lblSource.Text = in_Node.Text;

			CompareResultType eCompareStatus;

			CompareType eType =(CompareType)in_Node.Tag;
			
			// Only SP, Trigger and Function have a kind string. Any other type throws.
			if(eType == CompareType.SP)
				strKind = "P";
			else if(eType == CompareType.Trigger)
				strKind = "Tr";
			else if(eType == CompareType.Function)
				strKind = "Tn";

			else
			{
				throw new Exception(" function getSPData() not heandel this type:" + eType.ToString());
			}

			Color colGrp;
			//if have default color use him, otherwise get the Group color 
			if(in_Node.ForeColor == BASE_COLOR || in_Node.ForeColor == COMPARE_COLOR || in_Node.ForeColor == DIFF_COLOR)			
				colGrp = in_Node.ForeColor;
			else
				colGrp = GetGroupColor(in_Node);

			// The side is picked by colour as in getCheckData: diff loads both sides, compare
			// loads the compared database into the first variable, and anything else loads the
			// base side.
			if(colGrp == DIFF_COLOR)
			{
				dtBaseSPDetail = m_DBDiff.GetObjectDetail(m_DBDiff.Base.ServerName,m_DBDiff.Base.DBName,in_Node.Text,strKind);
				dtCompareSPDetail = m_DBDiff.GetObjectDetail(m_DBDiff.Compared.ServerName,m_DBDiff.Compared.DBName,in_Node.Text,strKind);
				eCompareStatus = CompareResultType.Different;
			}			
			else if(colGrp == COMPARE_COLOR)
			{
				dtBaseSPDetail = m_DBDiff.GetObjectDetail(m_DBDiff.Compared.ServerName,m_DBDiff.Compared.DBName,in_Node.Text,strKind);
				eCompareStatus = CompareResultType.Compared;
			}
			else//BaseStatus return table details from base state
			{
				dtBaseSPDetail = m_DBDiff.GetObjectDetail(m_DBDiff.Base.ServerName,m_DBDiff.Base.DBName,in_Node.Text,strKind);
				eCompareStatus = CompareResultType.Base;
			}
			fillSPData(dtBaseSPDetail,dtCompareSPDetail,eCompareStatus);
		}
		#endregion 
		#region TableData

        private void getTableData(CompareStatus in_CompareStatus, string in_strTable, bool in_DataArchiveStatus)
        {
            Storage.DBDSTableDetail dsBaseTableDetail = null;
            Storage.DBDSTableDetail dsCompareTableDetail = null;
            Storage.DBDSCompareTable.DifferentColumnDataTable dtDiffColumns = null;
            Storage.DBDSCompareTable.NewColumnDataTable dtNewBaseColumns = null;
            Storage.DBDSCompareTable.NewColumnDataTable dtNewCompareColumns = null;
            string strSortColumn = string.Empty;
            string strSortOrder = "ASC";
            string strWhere = null;

            // The status goes through Util.GetCompareStatus before any test, so the bit tests and
            // the switch below see that result and not the caller's value.
            in_CompareStatus = Util.GetCompareStatus(in_CompareStatus);

            // The two clauses are true only when the Base and Compare bits are both set or both
            // clear. So "Compare Data" is hidden for a status with just one of those bits, or when
            // in_DataArchiveStatus is true. For example, Base alone fails the first clause and
            // hides the button.
            if (((in_CompareStatus & CompareStatus.Base) == 0 || (in_CompareStatus & CompareStatus.Compare) != 0) &&
                ((in_CompareStatus & CompareStatus.Base) != 0 || (in_CompareStatus & CompareStatus.Compare) == 0) &&
                !in_DataArchiveStatus)
            {
                cmdViewSource.Text = "Compare Data";
                cmdViewSource.Visible = true;
            }
            else
            {
                cmdViewSource.Visible = false;
            }

            // A status that matches no case refills nothing, and only the label below is updated.
            switch (in_CompareStatus)
            {
                case CompareStatus.None:
                    dsBaseTableDetail = m_DBDiff.RetrieveTableDetails(DataBaseSide.Base, in_strTable);
                    if (dsBaseTableDetail != null)
                    {
                        // The rows are sorted ascending by the detail table's
                        // OrdinalPositionColumn. None is shown from the base side as
                        // BaseORCompare, so its rows get no colour.
                        strSortColumn = dsBaseTableDetail.TableDetail.OrdinalPositionColumn.ColumnName;
                        fillTableData(CompareStatus.BaseORCompare, dsBaseTableDetail.TableDetail, null,
                        null, null, null, strSortColumn, strSortOrder);
                    }
                    
                    break;
                case CompareStatus.Base:
                    dsBaseTableDetail = m_DBDiff.RetrieveTableDetails(DataBaseSide.Base, in_strTable); 
                    if (dsBaseTableDetail != null)
                    {
                        strSortColumn = dsBaseTableDetail.TableDetail.OrdinalPositionColumn.ColumnName;
                        fillTableData(CompareStatus.Base, dsBaseTableDetail.TableDetail, null, null, null, null, 
                            strSortColumn, strSortOrder);
                    }
                    break;
                case CompareStatus.Compare:
                    dsCompareTableDetail = m_DBDiff.RetrieveTableDetails(DataBaseSide.Compare, in_strTable);
                    if (dsCompareTableDetail != null)
                    {
                        strSortColumn = dsCompareTableDetail.TableDetail.OrdinalPositionColumn.ColumnName;
                        fillTableData(CompareStatus.Compare, null, dsCompareTableDetail.TableDetail, null, null, null,
                            strSortColumn, strSortOrder);
                    }

                    break;
                case CompareStatus.Different:
                case CompareStatus.DifferentColumn:
                    dsBaseTableDetail = m_DBDiff.RetrieveTableDetails(DataBaseSide.Base, in_strTable);
                    dsCompareTableDetail = m_DBDiff.RetrieveTableDetails(DataBaseSide.Compare, in_strTable);

                    // Differing columns are filtered by the Base server, database and table name.
                    strWhere = string.Format("ServerName='{0}' AND DBName ='{1}' AND TableName='{2}'",
                        m_DBDiff.Base.ServerName,
                        m_DBDiff.Base.DBName,
                        in_strTable);
                    dtDiffColumns = (Storage.DBDSCompareTable.DifferentColumnDataTable)
                        Util.CopyPartOfDataTable(m_DBDiff.CompareTable.DifferentColumn, strWhere);

                    // Columns found only on the base side are taken from NewColumn using the Base
                    // server and database.
                    strWhere = string.Format("ServerName='{0}' AND DBName ='{1}' AND TableName='{2}'",
                        m_DBDiff.Base.ServerName,
                        m_DBDiff.Base.DBName,
                        in_strTable);
                    dtNewBaseColumns = (Storage.DBDSCompareTable.NewColumnDataTable)
                        Util.CopyPartOfDataTable(m_DBDiff.CompareTable.NewColumn, strWhere);
                    // The same NewColumn table is filtered again with the Compared server and
                    // database, which gives the compare-only columns.
                    strWhere = string.Format("ServerName='{0}' AND DBName ='{1}' AND TableName='{2}'",
                        m_DBDiff.Compared.ServerName,
                        m_DBDiff.Compared.DBName,
                        in_strTable);
                    dtNewCompareColumns = (Storage.DBDSCompareTable.NewColumnDataTable)
                        Util.CopyPartOfDataTable(m_DBDiff.CompareTable.NewColumn, strWhere);

                    // The sort column comes from whichever side loaded. If neither side loaded,
                    // strSortColumn stays empty.
                    if (dsBaseTableDetail != null)
                    {
                        strSortColumn = dsBaseTableDetail.TableDetail.OrdinalPositionColumn.ColumnName;
                    }
                    else if (dsCompareTableDetail != null)
                    {
                        strSortColumn = dsCompareTableDetail.TableDetail.OrdinalPositionColumn.ColumnName;
                    }

                    // Both statuses are sent as DifferentColumn, which turns on colouring in
                    // fillTableData. A side that failed to load is passed as null.
                    fillTableData(CompareStatus.DifferentColumn, 
                        dsBaseTableDetail != null ? dsBaseTableDetail.TableDetail : null, 
                        dsCompareTableDetail != null ? dsCompareTableDetail.TableDetail : null,
                        dtDiffColumns,
                        dtNewBaseColumns,
                        dtNewCompareColumns,
                        strSortColumn, 
                        strSortOrder);
                    break;
            }

			lblTable.Text = in_strTable;
			// The first column row is selected whenever the list has any items.
			if(lvTableData.Items.Count != 0)
				lvTableData.Items[0].Selected = true;				
		}

        #endregion

		#region ViewData
		private void getViewData(CompareStatus in_CompareStatus,string in_strView) 
		{
			Storage.DBDSTableDetail dsBaseTableDetail = null;
			Storage.DBDSTableDetail dsCompareTableDetail = null;
			Storage.DBDSCompareView.DifferentViewDataTable dtDiffColumns=null;
			Storage.DBDSCompareView.BaseViewDataTable dtBaseColumns=null;
			Storage.DBDSCompareView.CompareViewDataTable dtCompareColumns=null;
			string strWhere=null;

			// The status goes through Util.GetCompareStatus before the switch, as in getTableData.
			in_CompareStatus = Util.GetCompareStatus(in_CompareStatus);

			cmdViewSourceForView.Text = "View Source >>";
			cmdViewSourceForView.Visible = true;
			cmdViewDetails.Visible = true;

			lblSource.Text = in_strView;
			// Loads the sides with the retrieveViewDetails rule, so the switch below reads only
			// the detail sets that rule assigned.
			retrieveViewDetails(in_strView,in_CompareStatus, ref dsBaseTableDetail, ref dsCompareTableDetail);

			switch(in_CompareStatus)
			{
				case CompareStatus.None:
					// For None the base view detail is passed as both sides, with status
					// BaseORCompare.
					fillViewData(in_strView,CompareStatus.BaseORCompare,dsBaseTableDetail.ViewDetail,dsBaseTableDetail.ViewDetail);
					break;
				case CompareStatus.Base:
					fillViewData(in_strView,CompareStatus.Base,dsBaseTableDetail.ViewDetail,null);
					break;
				case CompareStatus.Compare:
					fillViewData(in_strView,CompareStatus.Compare,null,dsCompareTableDetail.ViewDetail);
					break;
				case CompareStatus.Different:
				case CompareStatus.DifferentColumn:

					// Each filter selects the rows whose ViewName equals the view being shown.
					strWhere = string.Format("ViewName='{0}'",in_strView);
					dtDiffColumns = (Storage.DBDSCompareView.DifferentViewDataTable)Util.CopyPartOfDataTable(m_DBDiff.CompareView.DifferentView, strWhere);
					strWhere = string.Format("ViewName='{0}'",in_strView);
					dtBaseColumns = (Storage.DBDSCompareView.BaseViewDataTable)Util.CopyPartOfDataTable(m_DBDiff.CompareView.BaseView, strWhere);
					strWhere = string.Format("ViewName='{0}'",in_strView);
					dtCompareColumns = (Storage.DBDSCompareView.CompareViewDataTable)Util.CopyPartOfDataTable(m_DBDiff.CompareView.CompareView, strWhere);

					// Both Different and DifferentColumn reach fillViewData as Different.
					fillViewData(in_strView
						,CompareStatus.Different
						,dsBaseTableDetail.ViewDetail
						,dsCompareTableDetail.ViewDetail);
					
					break;
			}

			lblView.Text = in_strView;
            // The first row of the view column list is selected whenever it has any items.
            if (lvViewDataColumn.Items.Count != 0)
            {
                lvViewDataColumn.Items[0].Selected = true;
            }
		}

		#endregion
		#region retrieve data

		private void retrieveViewDetails(string in_strViewName,CompareStatus in_eCompareStatus, ref Storage.DBDSTableDetail in_dsBaseViewDetail, ref Storage.DBDSTableDetail in_dsComparedViewDetail)
		{
			// Unlike the function and check rules, DifferentColumn here also loads both sides.
			// Compare loads only the compare side, and anything else loads only the base side.
			if (CompareStatus.Different == in_eCompareStatus || CompareStatus.DifferentColumn == in_eCompareStatus || CompareStatus.None == in_eCompareStatus)
			{
				in_dsBaseViewDetail = m_DBDiff.RetrieveViewDetails(DataBaseSide.Base,in_strViewName);
				in_dsComparedViewDetail = m_DBDiff.RetrieveViewDetails(DataBaseSide.Compare,in_strViewName);
			}			
			else
			{
				if (CompareStatus.Compare == in_eCompareStatus)
				{
					in_dsComparedViewDetail = m_DBDiff.RetrieveViewDetails(DataBaseSide.Compare,in_strViewName);
				}
				else//BaseStatus return table details from base state
				{
					in_dsBaseViewDetail = m_DBDiff.RetrieveViewDetails(DataBaseSide.Base,in_strViewName);
				}
			}
		}
		
		/// <summary>
		/// Get view text in order to display differences.
		/// </summary>
		/// <param name="in_strViewName">View name</param>
		/// <param name="in_eCompareStatus">Comparison status enumerator</param>
		/// <param name="in_dsBaseViewDetail">Base view details to be geretated</param>
		/// <param name="in_dsComparedViewDetail">Compared view details to be geretated</param>
		public void retrieveViewText(string in_strViewName,CompareStatus in_eCompareStatus, ref Storage.DBDSTableDetail in_dsBaseViewDetail, ref Storage.DBDSTableDetail in_dsComparedViewDetail)
		{
			// Uses the same side rule as retrieveViewDetails but loads the view text instead. The
			// ref parameters that are not queried keep the caller's values.
			if (CompareStatus.Different == in_eCompareStatus || CompareStatus.DifferentColumn == in_eCompareStatus || CompareStatus.None == in_eCompareStatus)
			{
				in_dsBaseViewDetail = m_DBDiff.RetrieveViewText(DataBaseSide.Base,in_strViewName);
				in_dsComparedViewDetail = m_DBDiff.RetrieveViewText(DataBaseSide.Compare,in_strViewName);
			}			
			else
			{
				if (CompareStatus.Compare == in_eCompareStatus)
				{
					in_dsComparedViewDetail = m_DBDiff.RetrieveViewText(DataBaseSide.Compare,in_strViewName);
				}
				else//BaseStatus return table details from base state
				{
					in_dsBaseViewDetail = m_DBDiff.RetrieveViewText(DataBaseSide.Base,in_strViewName);
				}
			}
		}
		#endregion
		#region print data in to lviews
		/// <summary>
		/// insert the TableDetailRow data in to lvTableData
		/// </summary>
		private void fillListViewHelper(CompareStatus in_compareStatus,Storage.DBDSTableDetail.TableDetailRow in_drBaseTableDetail,Storage.DBDSTableDetail.TableDetailRow in_drCompareTableDetail,bool in_bCheckColor)
		{
			ListViewItem lvItem;
			string [] arrItems = new string[4];
			Storage.DBDSTableDetail.TableDetailRow [] drTableDetail = null;
			Storage.DBDSTableDetail.TableDetailRow drForShow = null;

			// The shown row is the compare row for Compare and the base row for any other status.
			// So the caller must pass a non-null row for that side.
			switch(in_compareStatus)
			{
				case CompareStatus.Compare:
					drForShow = in_drCompareTableDetail;
					break;
				default:
					drForShow = in_drBaseTableDetail;
					break;
			}
				
			//save data in array for insert 
			arrItems = new string[4];
			// For the text, ntext and image data types, CharMaxLength is set to 16 on the DataRow
			// itself, which also changes the source table.
			if(in_drBaseTableDetail != null)
			{
				if((in_drBaseTableDetail.DataType == "text") || (in_drBaseTableDetail.DataType == "ntext") || (in_drBaseTableDetail.DataType == "image"))
				{
					in_drBaseTableDetail.CharMaxLength = 16;
				}
			}
			
			if(in_drCompareTableDetail != null)
			{
				if((in_drCompareTableDetail.DataType == "text") || (in_drCompareTableDetail.DataType == "ntext") || (in_drCompareTableDetail.DataType == "image"))
				{
					in_drCompareTableDetail.CharMaxLength = 16;
				}
			}

			arrItems[0]= drForShow.ColumnName;//column name
			arrItems[1]= drForShow.DataType;//data type

			// A length of 0 is shown as a blank cell instead of "0".
			if (drForShow.CharMaxLength == 0)
				arrItems[2] = "";
			else
				arrItems[2]= drForShow.CharMaxLength.ToString(); //compare column length

			arrItems[3]= drForShow.AllowNull;//compare column allow nulls
			lvItem = new ListViewItem(arrItems);

			//save the value of the compared column
			// drTableDetail[0] is from "A" and  drTableDetail[1] is from"B"
			drTableDetail = new Storage.DBDSTableDetail.TableDetailRow[2];
			drTableDetail[0] = in_drBaseTableDetail;
			drTableDetail[1] = in_drCompareTableDetail;
			lvItem.Tag = drTableDetail;

			// set the base compare color in order to know which is which
			if(in_compareStatus == CompareStatus.Base && in_bCheckColor == true)
			{
					lvItem.ForeColor = BASE_COLOR;
			}
			else if(in_compareStatus == CompareStatus.Compare && in_bCheckColor == true)
			{
					lvItem.ForeColor = COMPARE_COLOR;
			}
			else if(in_compareStatus == CompareStatus.DifferentColumn)
			{
					lvItem.ForeColor = DIFF_COLOR;
			}
			lvTableData.Items.Add(lvItem);
		}

		#region fillRow
		/// <summary>
		/// print view data in to the lvViewDataColumn
		/// </summary>
		/// <param name="in_strDescription"> data to insert to column 1</param>
		/// <param name="in_eCompareStatus">compered text color meening</param>
		private void fillViewRow(string in_strDescription,string in_strBaseColumnName,string in_strCompareColumnName,CompareStatus in_eCompareStatus)
		{
			// Adds one row of description, base value and compare value to lvViewDataColumn.
			ListViewItem lvItem;
			string [] arrItems = new string[3];
			//save data in array for insert 
            arrItems[0] = in_strDescription;
			arrItems[1] = in_strBaseColumnName;
			arrItems[2] = in_strCompareColumnName;

			lvItem = new ListViewItem(arrItems);
			
			// Colours apply only to Different. An empty base value means COMPARE_COLOR, an empty
			// compare value means BASE_COLOR, unequal values mean DIFF_COLOR, and equal values
			// stay uncoloured.
			if(in_eCompareStatus == CompareStatus.Different)
			{
				if(in_strBaseColumnName == string.Empty)
				{
					lvItem.ForeColor = COMPARE_COLOR;
				}
				else if(in_strCompareColumnName == string.Empty)
				{
					lvItem.ForeColor = BASE_COLOR;
				}
				else if (arrItems[1] != arrItems[2])
				{					
					lvItem.ForeColor = DIFF_COLOR;
				}
			}

			lvViewDataColumn.Items.Add(lvItem);
		}

		/// <summary>
		/// print Check Constraint data in rows to the lvCheckData
		/// </summary>
		/// <param name="in_strDescription">a description for the rest of the insert data</param>
		/// <param name="in_strBaseColumnName">Base constraint data from base database </param>
		/// <param name="in_strCompareColumnName">Base constraint data from compare database</param>
		/// <param name="in_eCompareStatus">defines the value of in_strBaseColumnName and in_strCompareColumnName
		/// (Base / Compare / Different) </param>
		private void fillConstraintRow(string in_strDescription,string in_strBaseColumnName,string in_strCompareColumnName,CompareStatus in_eCompareStatus)
		{
			// Adds one row of description, base value and compare value to lvCheckData.
			ListViewItem lvItem;
			string [] arrItems = new string[3];

			//save data in array for insert 
            arrItems[0] = in_strDescription; 
			arrItems[1] = in_strBaseColumnName;
			arrItems[2] = in_strCompareColumnName;

			lvItem = new ListViewItem(arrItems);
			
			// Colours are used only for Different rows with a non-empty description. For example,
			// ("Column Name", "A", "B") gets DIFF_COLOR on a Beige background, and ("Column Name",
			// "", "B") gets COMPARE_COLOR.
			if(in_eCompareStatus == CompareStatus.Different && in_strDescription != string.Empty)
			{
				if(in_strBaseColumnName == string.Empty)
				{
					lvItem.ForeColor = COMPARE_COLOR;
				}
				else if(in_strCompareColumnName == string.Empty)
				{
					lvItem.ForeColor = BASE_COLOR;
				}
				else if (arrItems[1] != arrItems[2])
				{					
					lvItem.BackColor = System.Drawing.Color.Beige;
					lvItem.ForeColor = DIFF_COLOR;
				}
			}

			lvCheckData.Items.Add(lvItem);
		}
		#endregion

		/// <summary>
		/// insert Table data in to the lvTableData
		/// </summary>
		/// <param name="in_compareStatus">compered text color meening</param>
		/// <param name="in_dtCompareTableDetail">the rows from the table cmpared table</param>
		/// <param name="in_dtBaseTableDetail">the rows from the Base  table</param>
		private void fillTableData(CompareStatus in_compareStatus,
			Storage.DBDSTableDetail.TableDetailDataTable in_dtBaseTableDetail,
			Storage.DBDSTableDetail.TableDetailDataTable in_dtCompareTableDetail,
			Storage.DBDSCompareTable.DifferentColumnDataTable in_dtDiffRow,
			Storage.DBDSCompareTable.NewColumnDataTable in_dtBaseNewRow,
			Storage.DBDSCompareTable.NewColumnDataTable in_dtCompareNewRow,
			string in_StrSortColumn,
			string in_StrSortOrder)
		{
			// Fills lvTableData in this order: base-only new columns, compare-only new columns,
			// differing columns paired by name, then the rest of the compare rows (only for
			// Compare) and the rest of the base rows. Each group is sorted by in_StrSortColumn and
			// in_StrSortOrder.
			bool bCheckColor = false;// to test if we needcolor the data that in compare and base at the same time

			string strRestrictionDiff = string.Empty;
			string strRestrictionBase = string.Empty;
			string strRestrictionCompare = string.Empty;
			// Both the column list and the row detail list are cleared, so nothing from an earlier
			// table is left on screen.
			lvTableData.Items.Clear();
			lvTableRowData.Items.Clear();//remoew the row data items;

			// Colouring of Base and Compare rows is turned on only in DifferentColumn mode.
			if(in_compareStatus == CompareStatus.DifferentColumn)
			{
				bCheckColor = true;// to test if we needcolor the data that in compare and base at the same time
			}

			if(in_dtBaseNewRow != null && in_dtBaseNewRow.Count > 0)
			{
				// The new column names are joined with commas and passed through
				// SetApostropheToString. The result goes into an IN clause that selects those rows
				// from the base detail table.
				strRestrictionBase = Util.ConvertColumnToString(in_dtBaseNewRow,in_dtBaseNewRow.ColumnNameColumn.ColumnName,",");
				strRestrictionBase = Util.SetApostropheToString(strRestrictionBase);
				DataRow[] drArrTmp = in_dtBaseTableDetail.Select(in_dtBaseTableDetail.ColumnNameColumn.ColumnName + " IN ( " + strRestrictionBase + " )" ,in_StrSortColumn + " " + in_StrSortOrder);
				foreach(DataRow dr in drArrTmp)
				{
					Storage.DBDSTableDetail.TableDetailRow drTmp = (Storage.DBDSTableDetail.TableDetailRow)dr;
					fillListViewHelper(CompareStatus.Base,drTmp,null,bCheckColor);
				}

				// The base table is replaced by the result of CopyPartOfDataTableNotEffect over
				// the same name list, and later steps work on that result.
				in_dtBaseTableDetail = (Storage.DBDSTableDetail.TableDetailDataTable)Util.CopyPartOfDataTableNotEffect(in_dtBaseTableDetail,in_dtBaseTableDetail.ColumnNameColumn.ColumnName,strRestrictionBase);
			}

			if(in_dtCompareNewRow != null && in_dtCompareNewRow.Count > 0)
			{
				strRestrictionCompare = Util.ConvertColumnToString(in_dtCompareNewRow,in_dtCompareNewRow.ColumnNameColumn.ColumnName,",");
				strRestrictionCompare = Util.SetApostropheToString(strRestrictionCompare);
				// Same as the base step, but the names come from the compare-only new columns and
				// are selected from the compare detail table.
				DataRow[] drArrTmp = in_dtCompareTableDetail.Select(in_dtCompareTableDetail.ColumnNameColumn.ColumnName + " IN ( " + strRestrictionCompare + " )" ,in_StrSortColumn + " " + in_StrSortOrder);
				foreach(DataRow dr in drArrTmp)
				{
					Storage.DBDSTableDetail.TableDetailRow drTmp = (Storage.DBDSTableDetail.TableDetailRow)dr;
					fillListViewHelper(CompareStatus.Compare,null,drTmp,bCheckColor);
				}
				in_dtCompareTableDetail = (Storage.DBDSTableDetail.TableDetailDataTable)Util.CopyPartOfDataTableNotEffect(in_dtCompareTableDetail,in_dtCompareTableDetail.ColumnNameColumn.ColumnName,strRestrictionCompare);
			}

			// Differing columns are looked up in the base table first, so each listed column is
			// expected to be there.
			if(in_dtDiffRow != null && in_dtDiffRow.Count > 0)
			{
				strRestrictionDiff = Util.ConvertColumnToString(in_dtDiffRow,in_dtDiffRow.ColumnNameColumn.ColumnName,",");
				strRestrictionDiff = Util.SetApostropheToString(strRestrictionDiff);
				DataRow[] drArrTmp = in_dtBaseTableDetail.Select(in_dtBaseTableDetail.ColumnNameColumn.ColumnName + " IN ( " + strRestrictionDiff + " )" ,in_StrSortColumn + " " + in_StrSortOrder);
				// insert the diff rows to the list
				foreach(DataRow drBase in drArrTmp)
				{
					Storage.DBDSTableDetail.TableDetailRow drBaseRow = (Storage.DBDSTableDetail.TableDetailRow)drBase;
					Storage.DBDSTableDetail.TableDetailRow drCompareRow = null;

					// The matching compare row is found by the same column name. Only the first
					// match is used, and with no match the row is still added with a null compare
					// side.
					DataRow[] drCompareArr = in_dtCompareTableDetail.Select(in_dtBaseTableDetail.ColumnNameColumn.ColumnName + "='" + drBaseRow.ColumnName + "'");
					if(drCompareArr != null)
					{
						if(drCompareArr.Length > 0)
						{
							drCompareRow = (Storage.DBDSTableDetail.TableDetailRow)drCompareArr[0];
						}
					}

					fillListViewHelper(in_compareStatus,drBaseRow,drCompareRow,bCheckColor);
				}
				// After the differing columns are shown, both detail tables are replaced by the
				// same kind of call, using the list of differing column names.
				in_dtBaseTableDetail = (Storage.DBDSTableDetail.TableDetailDataTable)Util.CopyPartOfDataTableNotEffect(in_dtBaseTableDetail,in_dtBaseTableDetail.ColumnNameColumn.ColumnName,strRestrictionDiff);
				in_dtCompareTableDetail =(Storage.DBDSTableDetail.TableDetailDataTable)Util.CopyPartOfDataTableNotEffect(in_dtCompareTableDetail,in_dtCompareTableDetail.ColumnNameColumn.ColumnName,strRestrictionDiff);
			}

			// Leftover compare rows are added only in Compare mode. In DifferentColumn mode this
			// step adds nothing.
			if( (in_dtCompareTableDetail != null) && (in_compareStatus == CompareStatus.Compare) && (in_dtCompareTableDetail.Count > 0))
			{
				DataRow[] drArrTmp = in_dtCompareTableDetail.Select("" ,in_StrSortColumn + " " + in_StrSortOrder);
				// insert the rest compare rows to the list
				foreach(DataRow dr in drArrTmp)
				{
					Storage.DBDSTableDetail.TableDetailRow drTmp = (Storage.DBDSTableDetail.TableDetailRow)dr;
					fillListViewHelper(CompareStatus.Compare,null,drTmp,bCheckColor);
				}
			}

			// Leftover base rows are shown as Base in Base mode. In any other mode they go in as
			// BaseORCompare with the same row on both sides, so they get no colour.
			if(in_dtBaseTableDetail != null && in_dtBaseTableDetail.Count > 0)
			{
				DataRow[] drArrTmp = in_dtBaseTableDetail.Select("",in_StrSortColumn + " " + in_StrSortOrder);
				// insert the rest base rows to the list
				foreach(DataRow dr in drArrTmp)
				{
					Storage.DBDSTableDetail.TableDetailRow drTmp = (Storage.DBDSTableDetail.TableDetailRow)dr;
					if (in_compareStatus == CompareStatus.Base)
					{
						fillListViewHelper(CompareStatus.Base,drTmp,null,bCheckColor);
					}
					else
					{
						fillListViewHelper(CompareStatus.BaseORCompare,drTmp,drTmp,bCheckColor);
					}
				}
			}
		}

		#endregion
	}
}
