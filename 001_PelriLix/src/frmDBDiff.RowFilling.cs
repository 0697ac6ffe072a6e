/*
 * Fills the form's ListViews with side-by-side base and compare details of a database object. The
 * details cover view columns, column properties of tables and views, and the columns of indexes,
 * primary keys and unique constraints. Each list row has three cells: a label, the base value and
 * the compare value; it is colored when the sides differ or only one side has a value. For view
 * columns, fillViewData lists the only side present, or when both exist, fillMutualColumns records
 * where shared column names sit in each table and fillViewColumns walks those positions,
 * interleaving unmatched columns with matched pairs through fillViewHelper. fillPrimaryKeyData and
 * fillUniqueData match columns by name and remove the rows they consume from the tables they are
 * given.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using PelriLix.Storage;

namespace PelriLix
{
	/// <summary>
	/// Summary description for frmDBDiff.
	/// </summary>
	public partial class frmDBDiff : System.Windows.Forms.Form, IActionExecutioner
	{
		/// <summary>
		/// Adds one row to lvViewDataColumn: the label, then the base and compare column names,
		/// with an empty cell for a null row or a null ColumnName. The Tag holds both rows as a
		/// two-element array, either of which may be null, so later handlers can reach the full
		/// details. For Base or Compare status the row is colored only when in_bCheckColor is true;
		/// for Different the flag is not consulted and the row gets DIFF_COLOR only if some field
		/// differs.
		/// </summary>
		private void  fillViewHelper(string in_strColName, CompareStatus in_compareStatus, DBDSTableDetail.ViewDetailRow  in_drBaseViewDetail, DBDSTableDetail.ViewDetailRow in_drCompareViewDetail, bool in_bCheckColor)
		{
			ListViewItem lvItem=null;
			string[] tmpArray=new string[3];
			string in_strFirstColVal=string.Empty;
			string in_strSecondColVal=string.Empty;
			DBDSTableDetail.ViewDetailRow[] drResult=null;
			int iLength = 0;

			//Create the list item 
			if (in_drBaseViewDetail != null)
			{
				if (in_drBaseViewDetail.IsColumnNameNull() == false)
				{
					in_strFirstColVal = in_drBaseViewDetail.ColumnName;
				}
			}

			if (in_drCompareViewDetail != null)
			{
				if (in_drCompareViewDetail.IsColumnNameNull() == false)
				{
					in_strSecondColVal = in_drCompareViewDetail.ColumnName;
				}
			}

			tmpArray[0] = in_strColName;
			tmpArray[1] = in_strFirstColVal;
			tmpArray[2] = in_strSecondColVal;
			lvItem = new ListViewItem(tmpArray);
            
			drResult = new DBDSTableDetail.ViewDetailRow[]{in_drBaseViewDetail,in_drCompareViewDetail} ;
			lvItem.Tag = drResult;
			if (in_compareStatus == CompareStatus.Base && in_bCheckColor == true)
			{
				lvItem.ForeColor = BASE_COLOR;
			}
			else if (in_compareStatus == CompareStatus.Compare && in_bCheckColor == true)
			{
				lvItem.ForeColor = COMPARE_COLOR;
			}
			else if (in_compareStatus == CompareStatus.Different)
			{
				// Compares every field by index, using the base table's column count for both
				// rows, so both rows must be non-null and share one layout; a DataType of "int"
				// against "bigint" turns the row DIFF_COLOR, while identical rows keep the default
				// color.
				iLength = in_drBaseViewDetail.Table.Columns.Count;
				for (int i = 0; i < iLength; i++)
				{
					if (in_drBaseViewDetail[i].ToString() != in_drCompareViewDetail[i].ToString())
					{
						lvItem.ForeColor = DIFF_COLOR;
						break;
					}
				}
			}

			//Add the item to the list
			lvViewDataColumn.Items.Add(lvItem);
		}

		/// <summary>
		/// Rebuilds lvViewDataColumn for one view. When only one side has rows, each row is listed
		/// alone and colored only if the view's overall status is Different; when both sides have
		/// rows, the shared column names drive an interleaved listing built by fillMutualColumns
		/// and fillViewColumns.
		/// </summary>
		private void fillViewData(string in_strView, CompareStatus in_enCompareStatus, DBDSTableDetail.ViewDetailDataTable in_dtBaseViewDetail, DBDSTableDetail.ViewDetailDataTable in_dtCompareViewDetail)
		{
			bool lDiff = false;  
			CompareStatus enStatus = CompareStatus.Base;
			
			if (in_enCompareStatus == CompareStatus.Different)
			{
				lDiff = true;
			}
            
			lvViewDataColumn.Items.Clear();

			string asdfs=string.Empty;
			string asdfs2=string.Empty;
			int i=0;
            
			//Both rows are empty
			if (in_dtBaseViewDetail == null || in_dtBaseViewDetail.Count == 0)
				in_dtBaseViewDetail = null;
			// Null and empty tables are both normalised to null here, so the branches below only
			// need to test for null.
			if (in_dtCompareViewDetail == null || in_dtCompareViewDetail.Count == 0)
				in_dtCompareViewDetail = null;

			if (in_dtBaseViewDetail == null && in_dtCompareViewDetail == null)
			{
				ApplicationLog.WriteInfo("The fillPrimaryKeyData() gets two empty rows");
				return;
			}
			System.Text.StringBuilder sbKeys = new System.Text.StringBuilder();
			string filter = null;
			string asdfKey=string.Empty;
			string asdfKey2=string.Empty;

			DBDSTableDetail.ViewDetailRow drViewDetail = null;
            
			//filling one of columns is empty
			if (in_dtCompareViewDetail == null )
			{
				// With no compare rows, each base row is listed as Base with a numbered label,
				// giving "Column Name 0", "Column Name 1" and so on.
				int iCount = in_dtBaseViewDetail.Count; 
			
				for (; i < iCount; i++)
				{
					drViewDetail = in_dtBaseViewDetail[i];
					enStatus = CompareStatus.Base;
                
					fillViewHelper ("Column Name " + i.ToString(), enStatus, drViewDetail, null,lDiff);
				}
				return ;
			}
			else if ( in_dtBaseViewDetail == null)
			{
				// Mirror case: only compare rows exist, so each goes into the compare cell with
				// Compare status.
				int iCount = in_dtCompareViewDetail.Count; 
			
				for (; i < in_dtCompareViewDetail.Count; i++)
				{
					DBDSTableDetail.ViewDetailRow drViewDetail2 = in_dtCompareViewDetail[i];
					enStatus = CompareStatus.Compare;

					fillViewHelper ("Column Name " + i.ToString(), CompareStatus.Compare, null, drViewDetail2,lDiff);

				}
				return ;
			}
			else
			{
				// Builds a quoted, comma-separated list of the compare column names for a
				// DataTable IN filter; single quotes are doubled so a name like ab'c stays one
				// literal.
				foreach (DBDSTableDetail.ViewDetailRow item in in_dtCompareViewDetail.Rows)
				{
					sbKeys.Append ("'" + item.ColumnName.Replace("'", "''") + "',");
				}
				// Appends the text so far minus its trailing comma, so the list no longer ends in
				// a comma; for names a and b it becomes 'a','b','a','b', and the repeated names
				// leave the IN test unchanged.
				sbKeys.Append (sbKeys.ToString(),0,sbKeys.Length - 1);
                
				filter = string.Format("ColumnName in ({0})",sbKeys.ToString());
               
				// Select on the ViewDetail table of the base table's DataSet returns the rows
				// whose column names also appear on the compare side; these mutual rows are the
				// anchors for both position lists.
				DataRow[] arMutualColumn = in_dtBaseViewDetail.DataSet.Tables["ViewDetail"].Select(filter);

				DSMutualCols dsComparedMotualColumns = new DSMutualCols(); 
				DSMutualCols dsBaseMotualColumns = new DSMutualCols(); 
				
				// Each call records, in its own DSMutualCols, the positions of the mutual columns
				// within one side's table; fillViewColumns then receives the compare positions
				// first and the base positions second.
				fillMutualColumns (arMutualColumn,dsComparedMotualColumns,in_dtCompareViewDetail,"ComparedColumn","ComparedOriginalPosition");
				fillMutualColumns (arMutualColumn, dsBaseMotualColumns, in_dtBaseViewDetail,"BaseColumn","BaseOriginalPosition");


				fillViewColumns(dsComparedMotualColumns,dsBaseMotualColumns,in_dtBaseViewDetail,in_dtCompareViewDetail);
			}
		}

		/// <summary>
		/// Receives the compare-side positions as in_dsBaseMyDataset and the base-side positions as
		/// in_dsComparedMyDataset, matching the call in fillViewData. For each pair of consecutive
		/// anchors j-1 and j it lists the base columns strictly between them as Base, the compare
		/// columns between them as Compare, then the j-th mutual pair as Different. Anchors are
		/// paired by index, so the j-th mutual entry of each side is shown together.
		/// </summary>
		private void fillViewColumns(DSMutualCols in_dsBaseMyDataset,DSMutualCols in_dsComparedMyDataset ,DBDSTableDetail.ViewDetailDataTable in_dtBaseViewDetails,DBDSTableDetail.ViewDetailDataTable in_dtComparedViewDetails)
		{
			int iBaseSourceLength =in_dtBaseViewDetails.Count;
			int iBaseTargeteLength =in_dtComparedViewDetails.Count;
			int iCoulmCount = 0;
			int iComparedColumnCount = 0;
			DBDSTableDetail.ViewDetailRow sourceRow,targetRow;
            
			bool lDiff = true;
			int iMax = 0;
			//Start the loop from the 1
			for ( int j = 1; j <= in_dsBaseMyDataset.Tables["MutualColumns"].Rows.Count - 1; j++)
			{
				// Gap sizes count the columns strictly between anchor j-1 and anchor j;
				// iBaseLength is measured on the compare positions and iComparedLength on the base
				// positions. With the leading sentinel at -1, a first mutual column at position 0
				// gives 0-(-1)-1 = 0.
				int iBaseLength = ((DSMutualCols.MutualColumnsRow)in_dsBaseMyDataset.Tables["MutualColumns"].Rows[j]).Position - ((DSMutualCols.MutualColumnsRow)in_dsBaseMyDataset.Tables["MutualColumns"].Rows[j - 1]).Position -1;
				int iComparedLength = ((DSMutualCols.MutualColumnsRow)in_dsComparedMyDataset.Tables["MutualColumns"].Rows[j]).Position  - ((DSMutualCols.MutualColumnsRow)in_dsComparedMyDataset.Tables["MutualColumns"].Rows[j - 1]).Position  -1;

				// Index of the first column after anchor j-1 in each table; iCoulmCount indexes
				// the compare table and iComparedColumnCount the base table.
				iCoulmCount = ((DSMutualCols.MutualColumnsRow)in_dsBaseMyDataset.Tables["MutualColumns"].Rows[j - 1]).Position + 1;
				iComparedColumnCount = ((DSMutualCols.MutualColumnsRow)in_dsComparedMyDataset.Tables["MutualColumns"].Rows[j - 1]).Position + 1;
				// Worked trace: base [A,X,B] and compare [A,B,Y] give base positions -1,0,2,1003
				// and compare positions -1,0,1,1003. At j=1 A/A is shown as Different; at j=2 the
				// base gap is 1 and the compare gap 0, so X is listed as Base and then B/B as
				// Different; at j=3 Y is listed as Compare and the loop breaks once both tables
				// run out.
				iMax = iBaseLength >= iComparedLength ? iBaseLength : iComparedLength;

				// The loop runs one step past the larger gap so that step i == iMax can emit the
				// mutual pair after the unmatched columns.
				for (int i = 0; i <= iMax ; i++)
				{

					// These flags mark when the running index has passed the end of the base table
					// and of the compare table.
					bool sourceDone = iComparedColumnCount + i >= in_dtBaseViewDetails.Count;
					bool targetDone = iCoulmCount + i >= in_dtComparedViewDetails.Count;
					//check whether the row Count has finished.
					if (sourceDone && targetDone) 
					{
							// This break is what ends the last segment: the closing sentinel sits
							// at Count + 1000, so its gap always exceeds the rows left, and both
							// tables run out before i reaches iMax, where indexing by the sentinel
							// position would fail.
							break;
					}
					// Base rows are emitted while i is inside the base gap; the test reduces to i
					// < iComparedLength.
					if (iComparedColumnCount + i < iComparedColumnCount + iComparedLength && sourceDone == false)
					{
						sourceRow = in_dtBaseViewDetails[iComparedColumnCount + i];
						fillViewHelper ("Column Name ",
						CompareStatus.Base,
						sourceRow,
						null,
						lDiff);
					}
					// Compare rows are emitted while i is inside the gap measured on the compare
					// positions, i.e. i < iBaseLength.
					if (iCoulmCount + i < iCoulmCount + iBaseLength && targetDone == false)
					{
						targetRow = in_dtComparedViewDetails[iCoulmCount + i];
						fillViewHelper ("Column Name ",
							CompareStatus.Compare,
							null,
							targetRow,
							lDiff);				
					}
                
					// Last step of the segment: the j-th anchor of each side is fetched by its own
					// position and shown as a Different pair, which fillViewHelper colors only if
					// some field differs.
					if (i == iMax)
					{
						sourceRow = in_dtBaseViewDetails[((DSMutualCols.MutualColumnsRow)in_dsComparedMyDataset.Tables["MutualColumns"].Rows[j]).Position];
						targetRow = in_dtComparedViewDetails[((DSMutualCols.MutualColumnsRow)in_dsBaseMyDataset.Tables["MutualColumns"].Rows[j]).Position];
						fillViewHelper ("Column Name ",
							CompareStatus.Different,
							sourceRow,
							targetRow,
							false);			
					}
				}//end for i
			}//end for j
		}


		/// <summary>
		/// Builds, in in_dsMutualCols, an ascending list of the positions within in_ViewDetails
		/// whose column name is among the mutual rows, framed by a leading sentinel at -1 and a
		/// trailing one at Count + 1000. The sentinels let fillViewColumns treat columns before the
		/// first and after the last mutual column as ordinary gaps.
		/// </summary>
		private void fillMutualColumns(DataRow[] in_arMutualColumn , DSMutualCols in_dsMutualCols, DBDSTableDetail.ViewDetailDataTable in_ViewDetails, string in_strColumnName, string in_strColumnPosition)
		{
			int i = 0;
			int j = 0;
			string asdf = "";
			int iTemp = 0;
            
			// The leading sentinel makes the first gap equal to the first mutual position, since p
			// - (-1) - 1 = p.
			DSMutualCols.MutualColumnsRow  drMutual = (DSMutualCols.MutualColumnsRow )in_dsMutualCols.Tables["MutualColumns"].NewRow();
			drMutual.ColumnName = "";
			drMutual.Position = -1;
			in_dsMutualCols.Tables["MutualColumns"].Rows.Add(drMutual);

			
			// Rows are scanned in table order, so positions come out ascending; the inner loop
			// stops at the first matching mutual row, so each table row is added at most once.
			for(i = 0; i < in_ViewDetails.Count ; i++)
			{
				iTemp = 0;
				for(j = 0; j <in_arMutualColumn.Length ; j++)
				{
					if ( in_ViewDetails[i].ColumnName == ((DBDSTableDetail.ViewDetailRow)in_arMutualColumn[j]).ColumnName)
					{
						asdf =  ((DBDSTableDetail.ViewDetailRow)in_arMutualColumn[j]).ColumnName;
						iTemp = i;
						break;
					}
				}
				// asdf is non-empty only when this row matched; it is reset after use so the next
				// row starts unmatched.
				if (asdf.Length > 0)
				{
					drMutual = (DSMutualCols.MutualColumnsRow )in_dsMutualCols.Tables["MutualColumns"].NewRow();
					drMutual.ColumnName = asdf;
					drMutual.Position = iTemp;
					in_dsMutualCols.Tables["MutualColumns"].Rows.Add(drMutual);
					drMutual.ColumnName = asdf;
					drMutual.Position = iTemp;
					drMutual.AcceptChanges();
					asdf = "";
					
					iTemp = 0;

					j++;
				}
			}
			// The 1000 offset keeps the final gap larger than any remaining column count, which
			// fillViewColumns relies on to end through its break.
			drMutual = (DSMutualCols.MutualColumnsRow )in_dsMutualCols.Tables["MutualColumns"].NewRow();
			drMutual.ColumnName = "";
			drMutual.Position = in_ViewDetails.Count + 1000;
			in_dsMutualCols.Tables["MutualColumns"].Rows.Add(drMutual);
		}


		private void fillViewData1(CompareStatus in_compareStatus, DBDSTableDetail.ViewDetailDataTable in_dtBaseViewDetail, DBDSTableDetail.ViewDetailDataTable in_dtCompareViewDetail)
		{
		}

		/// <summary>
		/// Lists the properties of one table column in lvTableRowData, base values in the second
		/// cell and compare values in the third, and puts the column name in the colPropName1
		/// header. Either row may be null; with both null the list is left empty.
		/// </summary>
		private void  fillRowTableData(DBDSTableDetail.TableDetailRow drBaseTableDetail, DBDSTableDetail.TableDetailRow drCompareTableDetail)
		{
			DBDSTableDetail.TableDetailDataTable dtabTableDetailDataTable =  null;
			lvTableRowData.Items.Clear();
			if(drBaseTableDetail == null && drCompareTableDetail == null)
				return;
			

			// The schema table that supplies the property labels comes from whichever row is
			// present, base first; each label is the DataColumn name, such as that of
			// DataTypeColumn.
			if(drBaseTableDetail != null && drBaseTableDetail.ItemArray.Length > 0)
			{
				this.colPropName1.Text = drBaseTableDetail.ColumnName;
				dtabTableDetailDataTable = (DBDSTableDetail.TableDetailDataTable)drBaseTableDetail.Table;
			}
			else if(drCompareTableDetail != null && drCompareTableDetail.ItemArray.Length > 0)
			{
				this.colPropName1.Text = drCompareTableDetail.ColumnName;
				dtabTableDetailDataTable = (DBDSTableDetail.TableDetailDataTable)drCompareTableDetail.Table;
			}
			// An absent side passes null, so fillRowData leaves that cell empty and does not
			// highlight the row; numeric properties are compared by their ToString text.
			fillRowData(lvTableRowData,dtabTableDetailDataTable.DataTypeColumn.ColumnName, drBaseTableDetail!=null?drBaseTableDetail.DataType:null,drCompareTableDetail!=null?drCompareTableDetail.DataType:null);
			fillRowData(lvTableRowData,dtabTableDetailDataTable.CharMaxLengthColumn.ColumnName,drBaseTableDetail!=null?drBaseTableDetail.CharMaxLength.ToString():null, drCompareTableDetail!=null?drCompareTableDetail.CharMaxLength.ToString():null);
			fillRowData(lvTableRowData,dtabTableDetailDataTable.AllowNullColumn.ColumnName, drBaseTableDetail!=null?drBaseTableDetail.AllowNull:null, drCompareTableDetail!=null?drCompareTableDetail.AllowNull:null);
			fillRowData(lvTableRowData,dtabTableDetailDataTable.ColumnDefaultColumn.ColumnName,drBaseTableDetail!=null?drBaseTableDetail.ColumnDefault:null, drCompareTableDetail!=null?drCompareTableDetail.ColumnDefault:null);
			fillRowData(lvTableRowData,dtabTableDetailDataTable.NumericPrecisionColumn.ColumnName, drBaseTableDetail!=null?drBaseTableDetail.NumericPrecision.ToString():null, drCompareTableDetail!=null?drCompareTableDetail.NumericPrecision.ToString():null);
			fillRowData(lvTableRowData,dtabTableDetailDataTable.NumericScaleColumn.ColumnName, drBaseTableDetail!=null?drBaseTableDetail.NumericScale.ToString():null, drCompareTableDetail!=null?drCompareTableDetail.NumericScale.ToString():null);
			// Nullable properties are tested with their Is...Null method first, since a typed
			// DataRow property throws StrongTypingException on DBNull; such a field shows as an
			// empty cell.
			fillRowData(lvTableRowData,dtabTableDetailDataTable.IsIdentityColumn.ColumnName, drBaseTableDetail!=null  && drBaseTableDetail.IsIsIdentityNull() == false ? drBaseTableDetail.IsIdentity.ToString():null, drCompareTableDetail!=null && drCompareTableDetail.IsIsIdentityNull()==false ? drCompareTableDetail.IsIdentity.ToString():null);
			fillRowData(lvTableRowData,dtabTableDetailDataTable.IdentitySeedColumn.ColumnName, drBaseTableDetail != null && drBaseTableDetail.IsIdentitySeedNull() == false ?drBaseTableDetail.IdentitySeed.ToString():null, drCompareTableDetail != null && drCompareTableDetail.IsIdentitySeedNull() == false ?drCompareTableDetail.IdentitySeed.ToString():null);
			fillRowData(lvTableRowData,dtabTableDetailDataTable.IdentityIncrementColumn.ColumnName, drBaseTableDetail != null && drBaseTableDetail.IsIdentityIncrementNull() == false? drBaseTableDetail.IdentityIncrement.ToString():null, drCompareTableDetail != null && drCompareTableDetail.IsIdentityIncrementNull() == false?drCompareTableDetail.IdentityIncrement.ToString():null);
			fillRowData(lvTableRowData,dtabTableDetailDataTable.CollationNameColumn.ColumnName, drBaseTableDetail != null && drBaseTableDetail.IsCollationNameNull() == false ?drBaseTableDetail.CollationName:null, drCompareTableDetail != null &&drCompareTableDetail.IsCollationNameNull() == false?drCompareTableDetail.CollationName:null);
			fillRowData(lvTableRowData,dtabTableDetailDataTable.FormulaColumn.ColumnName, drBaseTableDetail != null && drBaseTableDetail.IsFormulaNull() == false?drBaseTableDetail.Formula.ToString():null, drCompareTableDetail != null && drCompareTableDetail.IsFormulaNull() == false?drCompareTableDetail.Formula.ToString():null);
		}

		/// <summary>
		/// Same as fillRowTableData but for a view column, writing to lvViewDataColumnDetail and
		/// the chViewDataColumnDetail1 header with a shorter set of properties.
		/// </summary>
		private void  fillRowViewData(DBDSTableDetail.ViewDetailRow drBaseViewDetail, DBDSTableDetail.ViewDetailRow drCompareViewDetail)
		{
			DBDSTableDetail.ViewDetailDataTable dtabViewDetailDataTable =  null;
			lvViewDataColumnDetail.Items.Clear();
			if(drBaseViewDetail == null && drCompareViewDetail == null)
				return;
			
			if(drBaseViewDetail != null && drBaseViewDetail.ItemArray.Length > 0)
			{
				this.chViewDataColumnDetail1.Text = drBaseViewDetail.ColumnName;
				dtabViewDetailDataTable = (DBDSTableDetail.ViewDetailDataTable)drBaseViewDetail.Table;
			}
			else if(drCompareViewDetail != null && drCompareViewDetail.ItemArray.Length > 0)
			{
				this.chViewDataColumnDetail1.Text = drCompareViewDetail.ColumnName;
				dtabViewDetailDataTable = (DBDSTableDetail.ViewDetailDataTable)drCompareViewDetail.Table;
			}
			fillRowData(lvViewDataColumnDetail,dtabViewDetailDataTable.DataTypeColumn.ColumnName, drBaseViewDetail!=null?drBaseViewDetail.DataType:null,drCompareViewDetail!=null?drCompareViewDetail.DataType:null);
			fillRowData(lvViewDataColumnDetail,dtabViewDetailDataTable.CharMaxLengthColumn.ColumnName,drBaseViewDetail != null ? drBaseViewDetail.CharMaxLength.ToString():null, drCompareViewDetail!=null?drCompareViewDetail.CharMaxLength.ToString():null);
			fillRowData(lvViewDataColumnDetail,dtabViewDetailDataTable.AllowNullColumn.ColumnName, drBaseViewDetail!=null?drBaseViewDetail.AllowNull:null, drCompareViewDetail!=null?drCompareViewDetail.AllowNull:null);
			fillRowData(lvViewDataColumnDetail,dtabViewDetailDataTable.ColumnDefaultColumn.ColumnName,drBaseViewDetail!=null?drBaseViewDetail.ColumnDefault:null, drCompareViewDetail!=null?drCompareViewDetail.ColumnDefault:null);
			fillRowData(lvViewDataColumnDetail,dtabViewDetailDataTable.NumericPrecisionColumn.ColumnName, drBaseViewDetail != null ? drBaseViewDetail.NumericPrecision.ToString():null, drCompareViewDetail!=null?drCompareViewDetail.NumericPrecision.ToString():null);
			fillRowData(lvViewDataColumnDetail,dtabViewDetailDataTable.NumericScaleColumn.ColumnName, drBaseViewDetail!=null?drBaseViewDetail.NumericScale.ToString():null, drCompareViewDetail!=null?drCompareViewDetail.NumericScale.ToString():null);
			fillRowData(lvViewDataColumnDetail,dtabViewDetailDataTable.IdentitySeedColumn.ColumnName, drBaseViewDetail != null && drBaseViewDetail.IsIdentitySeedNull() == false ?drBaseViewDetail.IdentitySeed.ToString():null, drCompareViewDetail != null && drCompareViewDetail.IsIdentitySeedNull() == false ?drCompareViewDetail.IdentitySeed.ToString():null);
			fillRowData(lvViewDataColumnDetail,dtabViewDetailDataTable.IdentityIncrementColumn.ColumnName, drBaseViewDetail != null && drBaseViewDetail.IsIdentityIncrementNull() == false? drBaseViewDetail.IdentityIncrement.ToString():null, drCompareViewDetail != null && drCompareViewDetail.IsIdentityIncrementNull() == false?drCompareViewDetail.IdentityIncrement.ToString():null);
		} 

		/// <summary>
		/// Appends one three-cell row to in_lv; a null value leaves its cell empty. The row is
		/// highlighted with DIFF_COLOR on a beige background only when both values are present and
		/// differ as ordinal strings: "int" against "bigint" is highlighted, "int" against null is
		/// not.
		/// </summary>
		private void fillRowData(ListView in_lv, string in_Description, string in_strSource, string in_strTargate)
		{
			string[] tmpArray = new string[3];
			tmpArray[0] = in_Description;
			if (in_strSource != null)
			{
				tmpArray[1] = in_strSource;/*Base*/
			}
			if (in_strTargate != null)
			{
				tmpArray[2] = in_strTargate;/*Compared*/
			}
			ListViewItem lvItem = new ListViewItem(tmpArray);
			
			if (in_strSource != null && in_strTargate != null && in_strSource != in_strTargate)
			{
				lvItem.ForeColor = DIFF_COLOR;
				lvItem.BackColor = Color.Beige;
			}
			in_lv.Items.Add(lvItem);
		}

		private void fillRowTableData(CompareResultType in_CompareResultType , Hashtable in_SourceRow, Hashtable in_Targate)
		{
			lvTableRowData.Items.Clear();
		}

		/// <summary>
		/// Adds one row to lvTableRowData from hashtable values looked up by in_Key. For InBaseOnly
		/// the value goes to the base cell; for Compared it is read from in_SourceRow but placed in
		/// the compare cell; for Different both are shown and the row is colored when their text
		/// differs. The key must exist in each hashtable read, since a missing key yields null and
		/// ToString then throws.
		/// </summary>
		private void fillRowData(string in_Key,string in_Description, CompareResultType in_CompareResultType , Hashtable in_SourceRow, Hashtable in_Targate)
		{
			string[] tmpArray = new string[3];
			tmpArray[0] = in_Description;
			if (in_CompareResultType == CompareResultType.InBaseOnly)
			{
				tmpArray[1] = in_SourceRow[in_Key].ToString();/*Base*/
			}
			if (in_CompareResultType == CompareResultType.Different)
			{
				tmpArray[1] = in_SourceRow[in_Key].ToString();/*Base*/
				tmpArray[2] = in_Targate[in_Key].ToString();/*Compared*/
			}
			if (in_CompareResultType == CompareResultType.Compared)
			{
				tmpArray[2] = in_SourceRow[in_Key].ToString();/*Compared*/
			}
			ListViewItem lvItem = new ListViewItem(tmpArray);
			
			if (in_CompareResultType == CompareResultType.Different && in_SourceRow[in_Key].ToString() != in_Targate[in_Key].ToString())
			{
				lvItem.ForeColor = DIFF_COLOR;
			}
			lvTableRowData.Items.Add(lvItem);
		}

		/// <summary>
		/// Lists index details in lvCheckData through fillConstraintRow: four header rows from the
		/// first source row, then one row per column. in_Diff is read only when the result type is
		/// Different, and then it needs at least one row because its first row feeds the headers.
		/// </summary>
		private void fillIndexData(DataTable in_Source, DataTable in_Diff, CompareResultType in_CompareResultType)
		{
			lvCheckData.Items.Clear();
			if(in_Source.Rows.Count == 0)
				return;
			//Create the list item 
			fillConstraintRow("Table Name", "Table_Name", in_Source.Rows[0], (in_CompareResultType == CompareResultType.Different )? in_Diff.Rows[0] : null, in_CompareResultType);
			fillConstraintRow("Fill Factor %","FillFactor", in_Source.Rows[0], (in_CompareResultType == CompareResultType.Different )? in_Diff.Rows[0] :null, in_CompareResultType);
			fillConstraintRow("Auto Statistics", "IsAutoStatistics", in_Source.Rows[0], (in_CompareResultType == CompareResultType.Different )?  in_Diff.Rows[0] : null, in_CompareResultType);
			fillConstraintRow("Clustered", "IsClustered", in_Source.Rows[0], (in_CompareResultType == CompareResultType.Different )? in_Diff.Rows[0] : null, in_CompareResultType);

			// Source rows are paired with the diff row at the same index while the diff has one;
			// otherwise the source row is listed alone.
			for (int i = 0; i < in_Source.Rows.Count; i++)
			{
				if (in_CompareResultType != CompareResultType.Different || in_Diff.Rows.Count < i + 1)
				{
					fillConstraintRow("Column Name " + i.ToString(), "Column_Name", in_Source.Rows[i], null, in_CompareResultType);
				}
				else
				{
					fillConstraintRow("Column Name " + i.ToString(), "Column_Name", in_Source.Rows[i], (in_CompareResultType == CompareResultType.Different )?  in_Diff.Rows[i] : null, in_CompareResultType);
				}
			}
			// Diff rows beyond the source count follow with a null source; 2 source rows and 3
			// diff rows give rows 0 and 1 as pairs and row 2 as diff only.
			if (in_CompareResultType != CompareResultType.Different || in_Source.Rows.Count >= in_Diff.Rows.Count)
			{
				return;
			}
			for (int i = in_Source.Rows.Count; i < in_Diff.Rows.Count; i++)
			{
				fillConstraintRow("Column Name " + i.ToString(), "Column_Name", null, in_Diff.Rows[i], in_CompareResultType);
			}

		}

		/// <summary>
		/// Lists primary-key columns in lvCheckData: a table-name row, then base columns paired by
		/// name with compare columns, then leftover compare columns. Every base row and each
		/// matched compare row is removed from the tables passed in, so the caller's tables are
		/// changed by this call.
		/// </summary>
		private void fillPrimaryKeyData(DBDSTableDetail.PrimeryKeyDetailDataTable in_dtBasePrimeryKeyDetail, DBDSTableDetail.PrimeryKeyDetailDataTable in_dtComparePrimeryKeyDetail, CompareStatus in_eCompareStatus)
		{
			lvCheckData.Items.Clear();

			string strbase = string.Empty;
			string strCompared = string.Empty;
			int i = 0;
            
			//Both rows are empty
			if (in_dtBasePrimeryKeyDetail == null || in_dtBasePrimeryKeyDetail.Count == 0)
				in_dtBasePrimeryKeyDetail = null;
			if (in_dtComparePrimeryKeyDetail == null || in_dtComparePrimeryKeyDetail.Count == 0)
				in_dtComparePrimeryKeyDetail = null;

			if (in_dtBasePrimeryKeyDetail == null && in_dtComparePrimeryKeyDetail == null)
			{
                ApplicationLog.WriteInfo("The fillPrimaryKeyData() gets two empty rows");
				return;
			}
			if (in_dtBasePrimeryKeyDetail != null)
			{
				// Table names come from the first row of each side only.
				strbase = in_dtBasePrimeryKeyDetail[0].TableName;
			}
			if (in_dtComparePrimeryKeyDetail != null)
			{
				strCompared = in_dtComparePrimeryKeyDetail[0].TableName;
			}
			
			// The header row always carries CompareStatus.None, whatever in_eCompareStatus is.
			fillConstraintRow("Table Name", strbase, strCompared, CompareStatus.None);
			

			//filling one of  two values is empty
			if (in_dtBasePrimeryKeyDetail != null)
			{
				//check whether the row Count has finished.
				int iRowCount = in_dtBasePrimeryKeyDetail.Count;
				for (int iRow = 0; iRow < iRowCount; iRow++)
				{
					string sCol = string.Empty;
					string sToCheck = string.Empty;
					DBDSTableDetail.PrimeryKeyDetailRow dr1 = null;
					DBDSTableDetail.PrimeryKeyDetailRow dr2 = null;
					dr1 = in_dtBasePrimeryKeyDetail[iRow];
					sCol = dr1.ColumnName;
					if (in_dtComparePrimeryKeyDetail != null)
					{
						// Finds the compare row with the same column name, doubling single quotes
						// so the name stays one literal in the filter; only the first match is
						// used.
						DataRow[] drResult = in_dtComparePrimeryKeyDetail.Select(in_dtComparePrimeryKeyDetail.ColumnNameColumn.ColumnName + "='" + sCol.Replace("'", "''") + "'");
						if(drResult != null && drResult.Length > 0)
							dr2 = (DBDSTableDetail.PrimeryKeyDetailRow)drResult[0];
					}
					if (dr2 != null)
					{
						sToCheck = dr2.ColumnName;
					}
					fillConstraintRow ("Column Name " + i.ToString(), sCol, sToCheck, in_eCompareStatus);
					// Removing the current row and then stepping iRow and iRowCount back keeps the
					// index at 0, so the loop consumes the base table from its front until it is
					// empty. With base [Id, Code] and compare [Code, Ver], "Column Name 0" is
					// Id/empty and "Column Name 1" is Code/Code, leaving Ver in the compare table.
					in_dtBasePrimeryKeyDetail.Rows.RemoveAt(iRow);
					if (in_dtComparePrimeryKeyDetail != null && dr2 != null)
					{
						// Removing the matched compare row keeps it out of the leftover pass
						// below.
						in_dtComparePrimeryKeyDetail.RemovePrimeryKeyDetailRow(dr2);
					}
					iRow--;
					iRowCount--;
					i++;
				}
			}
			// Only compare columns with no base match remain; they get an empty base cell and
			// continue the numbering, so Ver above becomes "Column Name 2".
			if (in_dtComparePrimeryKeyDetail != null && in_dtComparePrimeryKeyDetail.Count > 0)
			{
				foreach (DBDSTableDetail.PrimeryKeyDetailRow item in in_dtComparePrimeryKeyDetail.Rows)
				{
					string sCol = string.Empty;
					string sToCheck = string.Empty;
					
					sToCheck = item.ColumnName;
					fillConstraintRow("Column Name " + i.ToString(), sCol, sToCheck, in_eCompareStatus);

					i++;
				}
			}

		}

		/// <summary>
		/// Lists unique-constraint columns in lvCheckData the way fillPrimaryKeyData lists key
		/// columns, adding fill factor, auto statistics and clustered rows from the first row of
		/// each side. Here the header rows carry in_eCompareStatus; the base table is emptied and
		/// matched compare rows are removed from the tables passed in.
		/// </summary>
		private void fillUniqueData(DBDSTableDetail.UniqueConstraintDetailDataTable in_dtBaseUniqueDetail, DBDSTableDetail.UniqueConstraintDetailDataTable in_dtCompareUniqueDetail, CompareStatus in_eCompareStatus)
		{
			lvCheckData.Items.Clear();

			string strbase = string.Empty;
			string strCompared = string.Empty;
			string baseFillFactor= string.Empty;
			string comparedFillFactor = string.Empty;
			string baseisAutoStatistics = string.Empty;
			string comparedisAutoStatistics = string.Empty;
			string baseIsClustered= string.Empty;
			string comparedIsClustered = string.Empty;
			int i = 0;

			//Both rows are empty
			if (in_dtBaseUniqueDetail == null || in_dtBaseUniqueDetail.Count == 0)
				in_dtBaseUniqueDetail = null;
			if (in_dtCompareUniqueDetail == null || in_dtCompareUniqueDetail.Count == 0)
				in_dtCompareUniqueDetail = null;

			if (in_dtBaseUniqueDetail == null && in_dtCompareUniqueDetail == null)
			{
                ApplicationLog.WriteInfo("The fillUniqueData() gets two empty rows");
				return;
			}

			if (in_dtBaseUniqueDetail != null)
			{
				strbase = in_dtBaseUniqueDetail[0].TableName;
				// A DBNull field becomes an empty string instead of throwing; auto statistics goes
				// through Convert.ToInt32 so it appears as a number.
				baseFillFactor = in_dtBaseUniqueDetail[0].IsFillFactorNull() ? "": in_dtBaseUniqueDetail[0].FillFactor.ToString();
				baseIsClustered = in_dtBaseUniqueDetail[0].IsIsClusteredNull()? "": in_dtBaseUniqueDetail[0].IsClustered.ToString();
				baseisAutoStatistics = in_dtBaseUniqueDetail[0].IsIsAutostatisticsNull()? "":Convert.ToInt32(in_dtBaseUniqueDetail[0].IsAutostatistics).ToString();
			}

			if (in_dtCompareUniqueDetail != null)
			{
				strCompared = in_dtCompareUniqueDetail[0].TableName;
				comparedFillFactor = in_dtCompareUniqueDetail[0].IsFillFactorNull() ? "": in_dtCompareUniqueDetail[0].FillFactor.ToString();
				comparedIsClustered = in_dtCompareUniqueDetail[0].IsIsClusteredNull()?"": in_dtCompareUniqueDetail[0].IsClustered.ToString();
				comparedisAutoStatistics = in_dtCompareUniqueDetail[0].IsIsAutostatisticsNull()?"":Convert.ToInt32(in_dtCompareUniqueDetail[0].IsAutostatistics).ToString();
			}
			fillConstraintRow("Table Name", strbase, strCompared, in_eCompareStatus);
			fillConstraintRow("Fill Factor %", baseFillFactor, comparedFillFactor, in_eCompareStatus);
			fillConstraintRow("Auto Statistics",baseisAutoStatistics, comparedisAutoStatistics, in_eCompareStatus);
			fillConstraintRow("Clustered",baseIsClustered , comparedIsClustered, in_eCompareStatus);
			

			//filling one of  two values is empty
			if (in_dtBaseUniqueDetail != null)
			{
				//check whether the row Count has finished.
				int iterCount = in_dtBaseUniqueDetail.Count;
				
				// Same consume-from-front loop as in fillPrimaryKeyData: removing row iRow and
				// stepping both counters back keeps iRow at 0 until the base table is empty.
				for (int iRow = 0; iRow < iterCount; iRow++)
				{
					string sCol = string.Empty;
					string sToCheck = string.Empty;
					DBDSTableDetail.UniqueConstraintDetailRow dr1 = null;
					DBDSTableDetail.UniqueConstraintDetailRow dr2 = null ;
					dr1 = in_dtBaseUniqueDetail[iRow];
					sCol = dr1.ColumnName;
					//find from the second table the corresponding row
					if (in_dtCompareUniqueDetail != null)
					{
						DataRow[] drResult = in_dtCompareUniqueDetail.Select(in_dtCompareUniqueDetail.ColumnNameColumn.ColumnName+"='" + sCol.Replace("'", "''") + "'");
						if(drResult != null && drResult.Length > 0)
							dr2 = (DBDSTableDetail.UniqueConstraintDetailRow)drResult[0];
					}
					if (dr2 != null)
					{
						sToCheck = dr2.ColumnName;
					}
					
					fillConstraintRow("Column Name " + i.ToString(), sCol, sToCheck, in_eCompareStatus);
					in_dtBaseUniqueDetail.Rows.RemoveAt(iRow);
					if( in_dtCompareUniqueDetail != null && dr2 != null)
						in_dtCompareUniqueDetail.Rows.Remove(dr2);
					iRow--;
					iterCount--;
					i++;
				}
			}
            
			// Compare columns left without a base match follow with an empty base cell, numbered
			// after the base columns.
			if (in_dtCompareUniqueDetail != null && in_dtCompareUniqueDetail.Count > 0)
			{
				foreach (DBDSTableDetail.UniqueConstraintDetailRow item in in_dtCompareUniqueDetail.Rows)
				{
					string sCol = string.Empty;
					string sToCheck = string.Empty;
                    
					sToCheck = item.ColumnName;
					fillConstraintRow("Column Name " + i.ToString(), sCol, sToCheck, in_eCompareStatus);
					i++;
				}
			}
		}
	}
}
