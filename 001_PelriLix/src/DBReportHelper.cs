/*
 * Builds XML comparison reports from the schema and data differences held by a DBDiff, writes them
 * to disk, opens the matching HTML page and can store the XML through SQLDataManager. BuildReport
 * drives the schema side. It records both databases, then fetches base and compared detail tables
 * for each selected object kind and hands them to the SetReport* methods. Those methods walk the
 * filtered object tree and call Fill* helpers, which find or add rows in the shared
 * m_dsReportTableDetails dataset. A table's report row must exist before its index, key, trigger
 * or check rows, because those helpers look up their parent table row by name and take the first
 * match. SetReportDataTables and SetReportDataCustomTables build a separate data-difference
 * dataset in m_dsReport, and archiveReport reads whichever dataset the report type selects.
 */
using System;
using System.Data;
using System.IO;
using System.Collections;
using System.Windows.Forms;
using System.Diagnostics;
using System.Text;


using DBDSInitAllObjects = PelriLix.Storage.DBDSInitAllObjects;
using DBDSReportData = PelriLix.Storage.DBDSReportData;
using DBDSReportAllObject = PelriLix.Storage.DBDSReportAllObject;
using DBDSTableDetail = PelriLix.Storage.DBDSTableDetail;
using DBDSTableData = PelriLix.Storage.DBDSTableData;
using DBDSCompareTable = PelriLix.Storage.DBDSCompareTable;
namespace PelriLix
{
	/// <summary>
	/// Builds the XML comparison reports.
	/// </summary>
	internal class DBReportHelper
	{
		/// <summary>
		/// Schema report dataset shared by every Fill* helper. Rows are first searched with Select
		/// and only added when missing, so repeated calls for the same table, column, index or view
		/// reuse the first row and keep the status it was created with.
		/// </summary>
		private DBDSReportAllObject  m_dsReportTableDetails;
		/// <summary>
		/// Source of both database descriptions (Base and Compared), the filtered object tree, the
		/// compare tables and the table data; nearly every method reads it.
		/// </summary>
		private DBDiff m_DBDiff;
		private DBDSTableData m_dsTableData;
		/// <summary>
		/// Data-difference dataset; it stays null until SetReportDataTables or
		/// SetReportDataCustomTables runs, so archiveReport with a report type other than 1 must
		/// come after one of them.
		/// </summary>
		private Storage.DBDSReportData m_dsReport;
		#region Constructor

		/// <summary>
		/// constructor
		/// </summary>
		/// <param name="inDBDiff"></param>
		public DBReportHelper(DBDiff inDBDiff)
		{
			// The DBDiff is kept by reference, so report methods see whatever state it holds when
			// they are called, not when this helper was built.
			m_DBDiff = inDBDiff;
			m_dsReportTableDetails = new DBDSReportAllObject();
			// With CaseSensitive on, every Select filter against the report dataset compares names
			// exactly, so "Orders" and "orders" would get separate table rows.
			m_dsReportTableDetails.CaseSensitive = true; 
			m_dsTableData = new DBDSTableData();
		}

		#endregion

		/// <summary>
		/// build XML report
		/// </summary>
		/// <param name="in_strReportDB"></param>		
		public void BuildReport(string in_strReportDB)
		{
            // Any failure anywhere in the build is logged and replaced by a new Exception with no
            // message or inner exception, so the caller only learns that the build failed and must
            // look in the application log for the cause.
            try
            {
                
                // Version names stay empty unless the database reports a version number above
                // zero; for example DBVersion 0 leaves VersionName empty in that side's DB row.
                string strBaseDBVersion = string.Empty;
                string strComparedDBVersion = string.Empty;

                // Only the version name depends on this test; the numeric DBVersion is passed on
                // unchanged for both sides, including zero.
                if (m_DBDiff.Base.DBVersion > 0)
                {
                    strBaseDBVersion = m_DBDiff.Base.VersionName;
                }
                if (m_DBDiff.Compared.DBVersion > 0)
                {
                    strComparedDBVersion = m_DBDiff.Compared.VersionName;
                }

                // A one-row properties table is built per side only to carry server, database and
                // version into SetReportDB; FillDBData later reads DBName, ServerName, VersionName
                // and Version from that single row.
                DBDSTableDetail.DataBasePropertiesDataTable dtDBBaseDetail = new DBDSTableDetail.DataBasePropertiesDataTable();
                dtDBBaseDetail.AddDataBasePropertiesRow(null, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false,
                                                        string.Empty, -1, string.Empty, string.Empty, string.Empty, m_DBDiff.Base.DBVersion, false, m_DBDiff.Base.ServerName, m_DBDiff.Base.DBName, strBaseDBVersion);

                // Same shape as the base row, filled from the Compared description of DBDiff.
                DBDSTableDetail.DataBasePropertiesDataTable dtDBComparedDetail = new DBDSTableDetail.DataBasePropertiesDataTable();
                dtDBComparedDetail.AddDataBasePropertiesRow(null, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false,
                                                             string.Empty, -1, string.Empty, string.Empty, string.Empty, m_DBDiff.Compared.DBVersion, false, m_DBDiff.Compared.ServerName, m_DBDiff.Compared.DBName, strComparedDBVersion);

                // The two DB rows go in first; they depend on no other report row, and SetReportDB
                // indexes row 0 of each table built just above.
                SetReportDB(dtDBBaseDetail, dtDBComparedDetail);

                // Each object kind is reported only when its selection string from DBDiff is
                // non-empty; every detail retrieval then runs once for the Base side and once for
                // the Compare side with the same selection.
                if (m_DBDiff.AllSelectedTables != string.Empty)
                {
                    // Table details for all selected tables arrive in one table per side;
                    // SetReportTables later splits them per table by name.
                    DBDSTableDetail.TableDetailDataTable dtBaseTableDetail = m_DBDiff.RetrieveTableDetails(DataBaseSide.Base, m_DBDiff.AllSelectedTables).TableDetail;
                    DBDSTableDetail.TableDetailDataTable dtCompareTableDetail = m_DBDiff.RetrieveTableDetails(DataBaseSide.Compare, m_DBDiff.AllSelectedTables).TableDetail;
                    // Index and unique-constraint retrievals pass null as their middle argument
                    // and are limited by their own selection strings, not by AllSelectedTables.
                    DBDSTableDetail.IndexConstraintDetailDataTable dtBaseTableIndexDetail = m_DBDiff.RetrieveIndexConstraintDetails(DataBaseSide.Base, null, m_DBDiff.AllSelectedIndexes).IndexConstraintDetail;
                    DBDSTableDetail.IndexConstraintDetailDataTable dtCompareTableIndexDetail = m_DBDiff.RetrieveIndexConstraintDetails(DataBaseSide.Compare, null, m_DBDiff.AllSelectedIndexes).IndexConstraintDetail;

                    DBDSTableDetail.UniqueConstraintDetailDataTable dtBaseTableUniqueConstraintDetail = m_DBDiff.RetrieveUniqueConstraintDetails(DataBaseSide.Base, null, m_DBDiff.AllSelectedUniqueConstraints).UniqueConstraintDetail;
                    DBDSTableDetail.UniqueConstraintDetailDataTable dtCompareTableUniqueConstraintDetail = m_DBDiff.RetrieveUniqueConstraintDetails(DataBaseSide.Compare, null, m_DBDiff.AllSelectedUniqueConstraints).UniqueConstraintDetail;

                    // Primary keys, triggers, check constraints and foreign keys follow the same
                    // pattern: one call per side, each limited by its own selection string.
                    DBDSTableDetail.PrimeryKeyDetailDataTable dtBaseTablePKDetail = m_DBDiff.RetrievePrimeryKeyDetails(DataBaseSide.Base, m_DBDiff.AllSelectedPKs).PrimeryKeyDetail;
                    DBDSTableDetail.PrimeryKeyDetailDataTable dtCompareTablePKDetail = m_DBDiff.RetrievePrimeryKeyDetails(DataBaseSide.Compare, m_DBDiff.AllSelectedPKs).PrimeryKeyDetail;

                    DBDSTableDetail.TriggerDetailDataTable dtBaseTableTriggerDetail = m_DBDiff.RetrieveTriggerDetails(DataBaseSide.Base, m_DBDiff.AllSelectedTriggers).TriggerDetail;
                    DBDSTableDetail.TriggerDetailDataTable dtCompareTableTriggerDetail = m_DBDiff.RetrieveTriggerDetails(DataBaseSide.Compare, m_DBDiff.AllSelectedTriggers).TriggerDetail;

                    DBDSTableDetail.CheckConstraintDetailDataTable dtBaseTableCheckDetail = m_DBDiff.RetrieveCheckConstraintDetails(DataBaseSide.Base, m_DBDiff.AllSelectedCheckConstraints).CheckConstraintDetail;
                    DBDSTableDetail.CheckConstraintDetailDataTable dtCompareTableCheckDetail = m_DBDiff.RetrieveCheckConstraintDetails(DataBaseSide.Compare, m_DBDiff.AllSelectedCheckConstraints).CheckConstraintDetail;

                    DBDSTableDetail.ForeignKeyConstraintDetailDataTable dtBaseTableFKDetail = m_DBDiff.RetrieveForeignKeyConstraintDetails(DataBaseSide.Base, m_DBDiff.AllSelectedForeignKeys).ForeignKeyConstraintDetail;
                    DBDSTableDetail.ForeignKeyConstraintDetailDataTable dtCompareTableFKDetail = m_DBDiff.RetrieveForeignKeyConstraintDetails(DataBaseSide.Compare, m_DBDiff.AllSelectedForeignKeys).ForeignKeyConstraintDetail;

                    // Tables are written before procedures, functions and views; all of them add
                    // to the same m_dsReportTableDetails dataset.
                    SetReportTables(m_DBDiff.AllSelectedTables, dtBaseTableDetail, dtCompareTableDetail,
                       dtBaseTableIndexDetail, dtCompareTableIndexDetail,
                       dtBaseTableUniqueConstraintDetail, dtCompareTableUniqueConstraintDetail,
                       dtBaseTablePKDetail, dtCompareTablePKDetail,
                       dtBaseTableTriggerDetail, dtCompareTableTriggerDetail,
                       dtBaseTableCheckDetail, dtCompareTableCheckDetail,
                       dtBaseTableFKDetail, dtCompareTableFKDetail);
                }

                // Stored procedures are reported only when some are selected; the detail tables
                // hold every selected procedure and are split per name later.
                if (m_DBDiff.AllSelectedStoreProcedure != string.Empty)
                {
                    DBDSTableDetail.StoredProcedureDetailDataTable dtBaseStoredProcedureDetail = m_DBDiff.RetrieveStoredProcedureDetails(
                        DataBaseSide.Base, m_DBDiff.AllSelectedStoreProcedure).StoredProcedureDetail;
                    DBDSTableDetail.StoredProcedureDetailDataTable dtCompareStoredProcedureDetail = m_DBDiff.RetrieveStoredProcedureDetails(
                        DataBaseSide.Compare, m_DBDiff.AllSelectedStoreProcedure).StoredProcedureDetail;
                    // SetReportStoreProceures looks up each selected procedure in the filtered
                    // object tree and adds one StoreProcedure row per match.
                    SetReportStoreProceures(m_DBDiff.AllSelectedStoreProcedure, dtBaseStoredProcedureDetail, dtCompareStoredProcedureDetail);
                }

                // Functions use the same two-side retrieval and per-name split as stored
                // procedures.
                if (m_DBDiff.AllSelectedFunction != string.Empty)
                {
                    DBDSTableDetail.FunctionDetailDataTable dtBaseFunctionDetail = m_DBDiff.RetrieveFunctionConstraintDetails(
                        DataBaseSide.Base, m_DBDiff.AllSelectedFunction).FunctionDetail;
                    DBDSTableDetail.FunctionDetailDataTable dtCompareFunctionDetail = m_DBDiff.RetrieveFunctionConstraintDetails(
                        DataBaseSide.Compare, m_DBDiff.AllSelectedFunction).FunctionDetail;
                    SetReportFunction(m_DBDiff.AllSelectedFunction, dtBaseFunctionDetail, dtCompareFunctionDetail);

                }
                // Views need both column details and view text per side; both pairs are passed on
                // together.
                if (m_DBDiff.AllSelectedView != string.Empty)
                {
                    DBDSTableDetail.ViewDetailDataTable dtBaseViewDetail = m_DBDiff.RetrieveViewDetails(
                        DataBaseSide.Base, m_DBDiff.AllSelectedView).ViewDetail;
                    DBDSTableDetail.ViewDetailDataTable dtCompareViewDetail = m_DBDiff.RetrieveViewDetails(
                        DataBaseSide.Compare, m_DBDiff.AllSelectedView).ViewDetail;


                    // View text is retrieved separately from column details, and SetReportViews
                    // writes the text first, so each view's report row takes its status from the
                    // text step.
                    DBDSTableDetail.ViewTextDataTable dtBaseViewTextDetail = m_DBDiff.RetrieveViewText(DataBaseSide.Base, m_DBDiff.AllSelectedView).ViewText;
                    DBDSTableDetail.ViewTextDataTable dtCompareViewTextDetail = m_DBDiff.RetrieveViewText(
                        DataBaseSide.Compare, m_DBDiff.AllSelectedView).ViewText;

                    SetReportViews(m_DBDiff.AllSelectedView, dtBaseViewDetail, dtCompareViewDetail,
                        dtBaseViewTextDetail, dtCompareViewTextDetail);
                }

                // Any earlier file at the target path is deleted before the dataset is written as
                // XML.
                FileInfo fi = new FileInfo(in_strReportDB);
                if (fi.Exists)
                {
                    fi.Delete();
                }

                // The whole accumulated dataset is written; nothing here clears
                // m_dsReportTableDetails, so a second BuildReport on the same instance writes rows
                // from both runs.
                m_dsReportTableDetails.WriteXml(in_strReportDB);
            }
            catch (Exception ex)
            {
                ApplicationLog.WriteInfo(ex);
                throw (new Exception());
            }
        }

		/// <summary>
		/// Opens the HTML page for the first non-empty report branch, checked in the order tables,
		/// views, stored procedures, functions; when every branch is empty the table page is used.
		/// </summary>
		public void displayReport()
		{
            string strHtml = string.Empty;
            // _Table is checked first, so a report holding both tables and views always opens the
            // table page.
            if (m_dsReportTableDetails._Table.Count > 0)
            {
                strHtml = Util.REPORT_HTML_TABLE;
            }
            else if (m_dsReportTableDetails.View.Count > 0)
            {
                strHtml = Util.REPORT_HTML_VIEW;
            }
            else if (m_dsReportTableDetails.StoreProcedure.Count > 0)
            {
                strHtml = Util.REPORT_HTML_STOREPROCEDURE;
            }
            else if (m_dsReportTableDetails.Function.Count > 0)
            {
                strHtml = Util.REPORT_HTML_FUNCTION;
            }
            else
            {
                strHtml = Util.REPORT_HTML_TABLE;
            }
            // Process.Start with a file path or URL hands it to the shell, which opens it with its
            // associated program.
            System.Diagnostics.Process.Start(strHtml);
        }

		/// <summary>
		/// Opens the fixed data-report page; it does not check that SetReportDataTables or
		/// SetReportDataCustomTables has written its XML.
		/// </summary>
		public void displayDataReport()
		{

			System.Diagnostics.Process.Start(Util.REPORT_HTML_DATA);
		}

		/// <summary>
		/// Stores a report through SQLDataManager.SPRecordReport: report type 1 sends the schema
		/// XML, any other value sends the data XML from m_dsReport, which must already have been
		/// built or GetXml fails on null.
		/// </summary>
		public void archiveReport(bool in_bPrivateReport, int in_iReportType)
		{
			string reportXml;
			if (in_iReportType == 1)
			{
				reportXml = m_dsReportTableDetails.GetXml();
			}
			else
			{
				reportXml = m_dsReport.GetXml();
			}
            string strWinUser = null;
            // The current Windows user name is recorded with the report, together with both sides'
            // server, database and version, and null as the seventh argument.
            strWinUser = System.Environment.UserName;
            SQLDataManager.SPRecordReport(m_DBDiff.Base.ServerName, m_DBDiff.Base.DBName, m_DBDiff.Base.DBVersion,
                m_DBDiff.Compared.ServerName, m_DBDiff.Compared.DBName, m_DBDiff.Compared.DBVersion,
                null, reportXml, in_iReportType, in_bPrivateReport, strWinUser);
		}

		/// <summary>
		/// Joins a file name to the application's start folder, adding a backslash only when the
		/// start path is rooted; for example "C:\Tools" and "a.html" give "C:\Tools\a.html", while
		/// a relative start path is concatenated without a separator.
		/// </summary>
		private string getFullPathReportFile(string in_strFile)
		{
			string strPath = String.Empty;
			if (Path.IsPathRooted(Application.StartupPath))
			{
				strPath = Application.StartupPath + @"\" + in_strFile;
			}
			else
			{
				strPath = Application.StartupPath + in_strFile;
			}
			return strPath;
		}

		/// <summary>
		/// Set the selected tables into the report
		/// </summary>
		public void SetReportTables(string inStrTableList,
			DBDSTableDetail.TableDetailDataTable in_dtBaseTableDetail,
			DBDSTableDetail.TableDetailDataTable in_dtCompareTableDetail,
		   DBDSTableDetail.IndexConstraintDetailDataTable in_dtBaseIndexDetail,
		   DBDSTableDetail.IndexConstraintDetailDataTable in_dtCompareIndexDetail,
		   DBDSTableDetail.UniqueConstraintDetailDataTable in_dtBaseUniqueConstraintDetail,
		   DBDSTableDetail.UniqueConstraintDetailDataTable in_dtCompareUniqueConstraintDetail,
		   DBDSTableDetail.PrimeryKeyDetailDataTable in_dtBasePKDetail,
		   DBDSTableDetail.PrimeryKeyDetailDataTable in_dtComparePKDetail,
		   DBDSTableDetail.TriggerDetailDataTable in_dtBaseTriggerDetail,
		   DBDSTableDetail.TriggerDetailDataTable in_dtCompareTriggerDetail,
		   DBDSTableDetail.CheckConstraintDetailDataTable in_dtBaseCheckConstraintDetail,
		   DBDSTableDetail.CheckConstraintDetailDataTable in_dtCompareCheckConstraintDetail,
		   DBDSTableDetail.ForeignKeyConstraintDetailDataTable in_dtBaseFKConstraintDetail,
		   DBDSTableDetail.ForeignKeyConstraintDetailDataTable in_dtCompareFKConstraintDetail
			)
		{
			// Delegates to the overload with DBDiff's filtered object tree, which supplies the
			// table rows, their statuses and their child constraint rows.
			SetReportTables(m_DBDiff.TreeAllObectsFiltered, inStrTableList, in_dtBaseTableDetail, in_dtCompareTableDetail,
				in_dtBaseIndexDetail, in_dtCompareIndexDetail,
			  in_dtBaseUniqueConstraintDetail, in_dtCompareUniqueConstraintDetail,
			  in_dtBasePKDetail, in_dtComparePKDetail,
			  in_dtBaseTriggerDetail, in_dtCompareTriggerDetail,
			  in_dtBaseCheckConstraintDetail, in_dtCompareCheckConstraintDetail,
			  in_dtBaseFKConstraintDetail, in_dtCompareFKConstraintDetail);

        }
        /// <summary>
        /// Set the selected tables into the report
        /// </summary>
        public void SetReportTables(DBDSInitAllObjects inDsInitAllObjects, string inStrTableList,
            DBDSTableDetail.TableDetailDataTable in_dtBaseTableDetail,
            DBDSTableDetail.TableDetailDataTable in_dtCompareTableDetail,
           DBDSTableDetail.IndexConstraintDetailDataTable in_dtBaseIndexDetail,
           DBDSTableDetail.IndexConstraintDetailDataTable in_dtCompareIndexDetail,
           DBDSTableDetail.UniqueConstraintDetailDataTable in_dtBaseUniqueConstraintDetail,
           DBDSTableDetail.UniqueConstraintDetailDataTable in_dtCompareUniqueConstraintDetail,
           DBDSTableDetail.PrimeryKeyDetailDataTable in_dtBasePKDetail, DBDSTableDetail.PrimeryKeyDetailDataTable in_dtComparePKDetail,
           DBDSTableDetail.TriggerDetailDataTable in_dtBaseTriggerDetail, DBDSTableDetail.TriggerDetailDataTable in_dtCompareTriggerDetail,
           DBDSTableDetail.CheckConstraintDetailDataTable in_dtBaseCheckConstraintDetail, DBDSTableDetail.CheckConstraintDetailDataTable in_dtCompareCheckConstraintDetail,
           DBDSTableDetail.ForeignKeyConstraintDetailDataTable in_dtBaseFKConstraintDetail, DBDSTableDetail.ForeignKeyConstraintDetailDataTable in_dtCompareFKConstraintDetail)
        {
            // The table list passes through Util.SetApostropheToString and is placed in an IN( )
            // filter on the ITables name column, so only listed tables present in the tree are
            // reported.
            inStrTableList = Util.SetApostropheToString(inStrTableList);
            // strColumnName first holds the ITables name column; in the difference case below it
            // is reused as a filter string.
            string strColumnName = inDsInitAllObjects.ITables.TableNameColumn.ColumnName;
            DataRow[] rowsTablesCollection = inDsInitAllObjects.ITables.Select(strColumnName + " IN(" + inStrTableList + ")");
            string strTempTableName = string.Empty;
            DBDSInitAllObjects.ITablesRow drTable;
            DBDSTableDetail.TableDetailDataTable dtBaseTableDetail;
            DBDSTableDetail.TableDetailDataTable dtCompareTableDetail;

            DBDSTableDetail.IndexConstraintDetailDataTable dtBaseIndexDetail;
            DBDSTableDetail.IndexConstraintDetailDataTable dtCompareIndexDetail;

            DBDSTableDetail.UniqueConstraintDetailDataTable dtBaseUniqueConstraintDetail;
            DBDSTableDetail.UniqueConstraintDetailDataTable dtCompareUniqueConstraintDetail;

            DBDSTableDetail.PrimeryKeyDetailDataTable dtBasePKDetail;
            DBDSTableDetail.PrimeryKeyDetailDataTable dtComparePKDetail;

            DBDSTableDetail.TriggerDetailDataTable dtBaseTriggerDetail;
            DBDSTableDetail.TriggerDetailDataTable dtCompareTriggerDetail;

            DBDSTableDetail.CheckConstraintDetailDataTable dtBaseCheckConstraintDetail;
            DBDSTableDetail.CheckConstraintDetailDataTable dtCompareCheckConstraintDetail;

            DBDSTableDetail.ForeignKeyConstraintDetailDataTable dtBaseFKConstraintDetail;
            DBDSTableDetail.ForeignKeyConstraintDetailDataTable dtCompareFKConstraintDetail;

            // Compare-table slices used only for changed tables: changed columns, and new columns
            // per side.
            DBDSCompareTable.DifferentColumnDataTable dtDiffRow;
            DBDSCompareTable.NewColumnDataTable dtBaseNewRow, dtCompareNewRow;

            DataRow[] aryIndexs, aryUniqueIndex, aryPKs, aryTriggers, aryChecks, aryFKs;

            // blindSearch holds the current Select filter; it is rebuilt for each child object and
            // for the changed-column lookup.
            string blindSearch;
            CompareStatus compareStatus;
            DBDSInitAllObjects.IIndexConstraintRow drIndexConstraint;
            DBDSInitAllObjects.IUniqueConstraintRow drUniqueConstraint;
            DBDSInitAllObjects.IPrimeryKeyConstraintRow drPKConstraint;
            DBDSInitAllObjects.ITriggerConstraintRow drTrigger;
            DBDSInitAllObjects.ICheckConstraintRow drCheckConstraint;
            DBDSInitAllObjects.IForeignKeyConstraintRow drFKConstraint;

            // Each table runs inside its own try block. An exception, for example a Fill* helper
            // finding no report row for the table, is logged and the loop moves on. Rows that
            // table already added stay in the report.
            foreach (DataRow drTemp in rowsTablesCollection)
            {
                drTable = (DBDSInitAllObjects.ITablesRow)drTemp;
                try
                {
                    ApplicationLog.WriteTrace("Table Report: " + drTable.TableName);
                    // Every per-table working table is reset to null on each pass. The single-side
                    // cases rely on this because they pass the other side's variable unchanged,
                    // for example dtCompareUniqueConstraintDetail in the Base case, and it must
                    // still be null there.
                    dtBaseTableDetail = null;
                    dtCompareTableDetail = null;

                    dtBaseIndexDetail = null;
                    dtCompareIndexDetail = null;

                    dtBaseUniqueConstraintDetail = null;
                    dtCompareUniqueConstraintDetail = null;

                    dtBasePKDetail = null;
                    dtComparePKDetail = null;

                    dtBaseTriggerDetail = null;
                    dtCompareTriggerDetail = null;

                    dtBaseCheckConstraintDetail = null;
                    dtCompareCheckConstraintDetail = null;

                    dtBaseFKConstraintDetail = null;
                    dtCompareFKConstraintDetail = null;

                    dtDiffRow = null;
                    dtBaseNewRow = null;
                    dtCompareNewRow = null;

                    // Child objects come from the tree's relations for this table row; an empty
                    // array simply skips its loop.
                    aryIndexs = drTable.GetChildRows(SQLDataManager.TABLES_INDEX_RELATION);
                    aryUniqueIndex = drTable.GetChildRows(SQLDataManager.TABLES_UNIQUE_RELATION);
                    aryPKs = drTable.GetChildRows(SQLDataManager.TABLES_PRIMERY_KEY_RELATION);
                    aryTriggers = drTable.GetChildRows(SQLDataManager.TABLES_TRIGGER_RELATION);
                    aryChecks = drTable.GetChildRows(SQLDataManager.TABLES_CHECK_RELATION);
                    aryFKs = drTable.GetChildRows(SQLDataManager.TABLES_FOREIGN_KEY_RELATION);

                    blindSearch = null;

                    // The table status is a flag value. When the DifferentColumn bit is set it is
                    // collapsed to plain DifferentColumn so a single case handles it; for example
                    // DifferentColumn combined with DifferentIndex becomes DifferentColumn. A
                    // combined value without that bit matches no case, so such a table adds no
                    // rows.
                    CompareStatus in_compareStatus = (CompareStatus)drTable.Status;
                    if ((in_compareStatus & CompareStatus.DifferentColumn) == CompareStatus.DifferentColumn)
                    {
                        in_compareStatus = CompareStatus.DifferentColumn;
                    }
                    strTempTableName = drTable.TableName;
                    if (strTempTableName == "Employees")
                    {
                        Console.WriteLine("FASFAFA");
                    }
                    // Cases differ in which sides are copied: None and the difference statuses use
                    // both sides, Base only the base side, Compare only the compared side.
                    switch (in_compareStatus)
                    {
                        // For an unchanged table both sides' column details are copied, but
                        // columns are written only when the base copy is non-null, and
                        // SetReportColumnsPerTable then writes them from the base rows.
                        case CompareStatus.None:
                            // Util.CopyPartOfDataTable receives the full detail table, its
                            // TableName column and the table name after
                            // Util.SetApostropheToString; the result is cast back to the typed
                            // table.
                            dtBaseTableDetail = (DBDSTableDetail.TableDetailDataTable)Util.CopyPartOfDataTable(in_dtBaseTableDetail, in_dtBaseTableDetail.TableNameColumn.ColumnName, Util.SetApostropheToString(strTempTableName));
                            dtCompareTableDetail = (DBDSTableDetail.TableDetailDataTable)Util.CopyPartOfDataTable(in_dtCompareTableDetail, in_dtCompareTableDetail.TableNameColumn.ColumnName, Util.SetApostropheToString(strTempTableName));

                            if (dtBaseTableDetail != null)
                            {
                                // With no new or changed columns given, SetReportColumnsPerTable
                                // reaches its final pass and writes each base column for both
                                // sides using the base values.
                                SetReportColumnsPerTable(CompareStatus.None, dtBaseTableDetail, dtCompareTableDetail, null, null, null);
                            }

                            //Indexes
                            foreach (DataRow drValue in aryIndexs)
                            {
                                drIndexConstraint = (DBDSInitAllObjects.IIndexConstraintRow)drValue;
                                // Each child object is located in the side's detail table by table
                                // name and object name; the object's own tree status, not the
                                // table's, decides how it is reported.
                                blindSearch = String.Format("TableName='{0}' AND IndexName ='{1}'",
                                                            strTempTableName, drIndexConstraint.IndexConstraintName);
                                dtBaseIndexDetail = (DBDSTableDetail.IndexConstraintDetailDataTable)Util.CopyPartOfDataTable(in_dtBaseIndexDetail, blindSearch);
                                dtCompareIndexDetail = (DBDSTableDetail.IndexConstraintDetailDataTable)Util.CopyPartOfDataTable(in_dtCompareIndexDetail, blindSearch);
                                compareStatus = (CompareStatus)drIndexConstraint.Status;
                                // The index helper writes the base side first and then the compare
                                // side, so a column present on both ends up as a single re-added
                                // row.
                                SetReportIndexPerTable(compareStatus, dtBaseIndexDetail, dtCompareIndexDetail, null, null, null);
                            }
                            //Unique constraints
                            foreach (DataRow drValue in aryUniqueIndex)
                            {
                                drUniqueConstraint = (DBDSInitAllObjects.IUniqueConstraintRow)drValue;
                                blindSearch = String.Format("TableName='{0}' AND UniqueConstraintName ='{1}'",
                                                            strTempTableName, drUniqueConstraint.UniqueConstraintName);
                                dtBaseUniqueConstraintDetail = (DBDSTableDetail.UniqueConstraintDetailDataTable)Util.CopyPartOfDataTable(in_dtBaseUniqueConstraintDetail, blindSearch);
                                dtCompareUniqueConstraintDetail = (DBDSTableDetail.UniqueConstraintDetailDataTable)Util.CopyPartOfDataTable(in_dtCompareUniqueConstraintDetail, blindSearch);
                                compareStatus = (CompareStatus)drUniqueConstraint.Status;
                                // Unique constraints follow the same both-sides pattern, keyed on
                                // UniqueConstraintName.
                                SetReportUniqueConstraintsPerTable(compareStatus, dtBaseUniqueConstraintDetail, dtCompareUniqueConstraintDetail, null, null, null);
                            }

                            //primary keys
                            foreach (DataRow drValue in aryPKs)
                            {
                                drPKConstraint = (DBDSInitAllObjects.IPrimeryKeyConstraintRow)drValue;
                                blindSearch = String.Format("TableName='{0}' AND ConstraintName ='{1}'",
                                                            strTempTableName, drPKConstraint.PrimeryKeyConstraintName);
                                dtBasePKDetail = (DBDSTableDetail.PrimeryKeyDetailDataTable)Util.CopyPartOfDataTable(in_dtBasePKDetail, blindSearch);
                                dtComparePKDetail = (DBDSTableDetail.PrimeryKeyDetailDataTable)Util.CopyPartOfDataTable(in_dtComparePKDetail, blindSearch);
                                compareStatus = (CompareStatus)drPKConstraint.Status;
                                // Primary keys are matched on ConstraintName using the tree's
                                // PrimeryKeyConstraintName.
                                SetReportPrimaryKeyPerTable(compareStatus, dtBasePKDetail, dtComparePKDetail, null, null, null);
                            }
                            //Triggers 
                            foreach (DataRow drValue in aryTriggers)
                            {
                                drTrigger = (DBDSInitAllObjects.ITriggerConstraintRow)drValue;
                                blindSearch = String.Format("TableName='{0}' AND TriggerName ='{1}'",
                                                            strTempTableName, drTrigger.TriggerConstraintName);
                                dtBaseTriggerDetail = (DBDSTableDetail.TriggerDetailDataTable)Util.CopyPartOfDataTable(in_dtBaseTriggerDetail, blindSearch);
                                dtCompareTriggerDetail = (DBDSTableDetail.TriggerDetailDataTable)Util.CopyPartOfDataTable(in_dtCompareTriggerDetail, blindSearch);
                                compareStatus = (CompareStatus)drTrigger.Status;
                                // Triggers are matched on TriggerName; each trigger detail row
                                // adds one detail entry for its side.
                                SetReportTriggersPerTable(compareStatus, dtBaseTriggerDetail, dtCompareTriggerDetail, null, null, null);
                            }

                            //Check constraints
                            foreach (DataRow drValue in aryChecks)
                            {
                                drCheckConstraint = (DBDSInitAllObjects.ICheckConstraintRow)drValue;
                                blindSearch = String.Format("TableName='{0}' AND ConstraintName ='{1}'",
                                                            strTempTableName, drCheckConstraint.CheckConstraintName);
                                dtBaseCheckConstraintDetail = (DBDSTableDetail.CheckConstraintDetailDataTable)Util.CopyPartOfDataTable(in_dtBaseCheckConstraintDetail, blindSearch);
                                dtCompareCheckConstraintDetail = (DBDSTableDetail.CheckConstraintDetailDataTable)Util.CopyPartOfDataTable(in_dtCompareCheckConstraintDetail, blindSearch);
                                compareStatus = (CompareStatus)drCheckConstraint.Status;
                                // Check constraints are matched on ConstraintName, the same column
                                // name used for primary and foreign keys.
                                SetReportCheckConstraintsPerTable(compareStatus, dtBaseCheckConstraintDetail, dtCompareCheckConstraintDetail, null, null, null);
                            }

                            //Foreign Constraints
                            foreach (DataRow drValue in aryFKs)
                            {
                                drFKConstraint = (DBDSInitAllObjects.IForeignKeyConstraintRow)drValue;
                                blindSearch = String.Format("TableName='{0}' AND ConstraintName ='{1}'",
                                                            strTempTableName, drFKConstraint.ForeignKeyConstraintName);
                                dtBaseFKConstraintDetail = (DBDSTableDetail.ForeignKeyConstraintDetailDataTable)Util.CopyPartOfDataTable(in_dtBaseFKConstraintDetail, blindSearch);
                                dtCompareFKConstraintDetail = (DBDSTableDetail.ForeignKeyConstraintDetailDataTable)Util.CopyPartOfDataTable(in_dtCompareFKConstraintDetail, blindSearch);
                                compareStatus = (CompareStatus)drFKConstraint.Status;
                                // Foreign keys in the unchanged case are matched on TableName and
                                // ConstraintName.
                                SetReportFKConstraintsPerTable(compareStatus, dtBaseFKConstraintDetail, dtCompareFKConstraintDetail, null, null, null);
                            }
                            break;
                        // Base-only table: only base-side details are copied and each helper
                        // receives null for the compare side.
                        case CompareStatus.Base:
                            dtBaseTableDetail = (DBDSTableDetail.TableDetailDataTable)Util.CopyPartOfDataTable(in_dtBaseTableDetail, in_dtBaseTableDetail.TableNameColumn.ColumnName, Util.SetApostropheToString(strTempTableName));

                            if (dtBaseTableDetail != null)
                            {
                                // Status Base makes the final pass of SetReportColumnsPerTable
                                // write each column for the base side only.
                                SetReportColumnsPerTable(CompareStatus.Base, dtBaseTableDetail, null, null, null, null);
                            }
                            //Indexes
                            foreach (DataRow drValue in aryIndexs)
                            {
                                drIndexConstraint = (DBDSInitAllObjects.IIndexConstraintRow)drValue;
                                blindSearch = String.Format("TableName='{0}' AND IndexName ='{1}'",
                                                            strTempTableName, drIndexConstraint.IndexConstraintName);
                                dtBaseIndexDetail = (DBDSTableDetail.IndexConstraintDetailDataTable)Util.CopyPartOfDataTable(in_dtBaseIndexDetail, blindSearch);
                                compareStatus = (CompareStatus)drIndexConstraint.Status;
                                SetReportIndexPerTable(compareStatus, dtBaseIndexDetail, null, null, null, null);
                            }
                            //Unique constraints
                            foreach (DataRow drValue in aryUniqueIndex)
                            {
                                drUniqueConstraint = (DBDSInitAllObjects.IUniqueConstraintRow)drValue;
                                blindSearch = String.Format("TableName='{0}' AND UniqueConstraintName ='{1}'",
                                                            strTempTableName, drUniqueConstraint.UniqueConstraintName);
                                dtBaseUniqueConstraintDetail = (DBDSTableDetail.UniqueConstraintDetailDataTable)Util.CopyPartOfDataTable(in_dtBaseUniqueConstraintDetail, blindSearch);
                                compareStatus = (CompareStatus)drUniqueConstraint.Status;
                                // The compare unique table passed here is still null from the
                                // reset at the top of the loop, so only the base side is written.
                                SetReportUniqueConstraintsPerTable(compareStatus, dtBaseUniqueConstraintDetail, dtCompareUniqueConstraintDetail, null, null, null);
                            }

                            //primary keys
                            foreach (DataRow drValue in aryPKs)
                            {
                                drPKConstraint = (DBDSInitAllObjects.IPrimeryKeyConstraintRow)drValue;
                                blindSearch = String.Format("TableName='{0}' AND ConstraintName ='{1}'",
                                                            strTempTableName, drPKConstraint.PrimeryKeyConstraintName);
                                dtBasePKDetail = (DBDSTableDetail.PrimeryKeyDetailDataTable)Util.CopyPartOfDataTable(in_dtBasePKDetail, blindSearch);
                                compareStatus = (CompareStatus)drPKConstraint.Status;
                                SetReportPrimaryKeyPerTable(compareStatus, dtBasePKDetail, null, null, null, null);
                            }
                            //Triggers 
                            foreach (DataRow drValue in aryTriggers)
                            {
                                drTrigger = (DBDSInitAllObjects.ITriggerConstraintRow)drValue;
                                blindSearch = String.Format("TableName='{0}' AND TriggerName ='{1}'",
                                                            strTempTableName, drTrigger.TriggerConstraintName);
                                dtBaseTriggerDetail = (DBDSTableDetail.TriggerDetailDataTable)Util.CopyPartOfDataTable(in_dtBaseTriggerDetail, blindSearch);
                                compareStatus = (CompareStatus)drTrigger.Status;
                                SetReportTriggersPerTable(compareStatus, dtBaseTriggerDetail, null, null, null, null);
                            }

                            //Check constraints
                            foreach (DataRow drValue in aryChecks)
                            {
                                drCheckConstraint = (DBDSInitAllObjects.ICheckConstraintRow)drValue;
                                blindSearch = String.Format("TableName='{0}' AND ConstraintName ='{1}'",
                                                            strTempTableName, drCheckConstraint.CheckConstraintName);
                                dtBaseCheckConstraintDetail = (DBDSTableDetail.CheckConstraintDetailDataTable)Util.CopyPartOfDataTable(in_dtBaseCheckConstraintDetail, blindSearch);
                                compareStatus = (CompareStatus)drCheckConstraint.Status;
                                SetReportCheckConstraintsPerTable(compareStatus, dtBaseCheckConstraintDetail, null, null, null, null);
                            }

                            //Foreign Constraints
                            foreach (DataRow drValue in aryFKs)
                            {
                                drFKConstraint = (DBDSInitAllObjects.IForeignKeyConstraintRow)drValue;
                                blindSearch = String.Format("TableName='{0}' AND ConstraintName ='{1}'",
                                                            strTempTableName, drFKConstraint.ForeignKeyConstraintName);
                                dtBaseFKConstraintDetail = (DBDSTableDetail.ForeignKeyConstraintDetailDataTable)Util.CopyPartOfDataTable(in_dtBaseFKConstraintDetail, blindSearch);
                                compareStatus = (CompareStatus)drFKConstraint.Status;
                                SetReportFKConstraintsPerTable(compareStatus, dtBaseFKConstraintDetail, null, null, null, null);
                            }
                            break;

                        // Compare-only table: the mirror of the Base case, with the base side
                        // always null.
                        case CompareStatus.Compare:
                            dtCompareTableDetail = (DBDSTableDetail.TableDetailDataTable)Util.CopyPartOfDataTable(in_dtCompareTableDetail, in_dtCompareTableDetail.TableNameColumn.ColumnName, Util.SetApostropheToString(strTempTableName));

                            if (dtCompareTableDetail != null)
                            {
                                // With status Compare and no base table, SetReportColumnsPerTable
                                // writes every compare row in its final pass with status Compare.
                                SetReportColumnsPerTable(CompareStatus.Compare, null, dtCompareTableDetail, null, null, null);
                            }
                            //Indexes
                            foreach (DataRow drValue in aryIndexs)
                            {
                                drIndexConstraint = (DBDSInitAllObjects.IIndexConstraintRow)drValue;
                                blindSearch = String.Format("TableName='{0}' AND IndexName ='{1}'",
                                                            strTempTableName, drIndexConstraint.IndexConstraintName);
                                dtCompareIndexDetail = (DBDSTableDetail.IndexConstraintDetailDataTable)Util.CopyPartOfDataTable(in_dtCompareIndexDetail, blindSearch);
                                compareStatus = (CompareStatus)drIndexConstraint.Status;
                                SetReportIndexPerTable(compareStatus, null, dtCompareIndexDetail, null, null, null);
                            }
                            //Unique constraints
                            foreach (DataRow drValue in aryUniqueIndex)
                            {
                                drUniqueConstraint = (DBDSInitAllObjects.IUniqueConstraintRow)drValue;
                                blindSearch = String.Format("TableName='{0}' AND UniqueConstraintName ='{1}'",
                                                            strTempTableName, drUniqueConstraint.UniqueConstraintName);
                                dtCompareUniqueConstraintDetail = (DBDSTableDetail.UniqueConstraintDetailDataTable)Util.CopyPartOfDataTable(in_dtCompareUniqueConstraintDetail, blindSearch);
                                compareStatus = (CompareStatus)drUniqueConstraint.Status;
                                // The base unique table here is still null from the loop reset, so
                                // only the compare side is written.
                                SetReportUniqueConstraintsPerTable(compareStatus, dtBaseUniqueConstraintDetail, dtCompareUniqueConstraintDetail, null, null, null);
                            }


                            //primary keys
                            foreach (DataRow drValue in aryPKs)
                            {
                                drPKConstraint = (DBDSInitAllObjects.IPrimeryKeyConstraintRow)drValue;
                                blindSearch = String.Format("TableName='{0}' AND ConstraintName ='{1}'",
                                                            strTempTableName, drPKConstraint.PrimeryKeyConstraintName);
                                dtComparePKDetail = (DBDSTableDetail.PrimeryKeyDetailDataTable)Util.CopyPartOfDataTable(in_dtComparePKDetail, blindSearch);

                                compareStatus = (CompareStatus)drPKConstraint.Status;
                                SetReportPrimaryKeyPerTable(compareStatus, null, dtComparePKDetail, null, null, null);
                            }
                            //Triggers 
                            foreach (DataRow drValue in aryTriggers)
                            {
                                drTrigger = (DBDSInitAllObjects.ITriggerConstraintRow)drValue;
                                blindSearch = String.Format("TableName='{0}' AND TriggerName ='{1}'",
                                                            strTempTableName, drTrigger.TriggerConstraintName);
                                dtCompareTriggerDetail = (DBDSTableDetail.TriggerDetailDataTable)Util.CopyPartOfDataTable(in_dtCompareTriggerDetail, blindSearch);
                                compareStatus = (CompareStatus)drTrigger.Status;
                                SetReportTriggersPerTable(compareStatus, null, dtCompareTriggerDetail, null, null, null);
                            }

                            //Check constraints
                            foreach (DataRow drValue in aryChecks)
                            {
                                drCheckConstraint = (DBDSInitAllObjects.ICheckConstraintRow)drValue;
                                blindSearch = String.Format("TableName='{0}' AND ConstraintName ='{1}'",
                                                            strTempTableName, drCheckConstraint.CheckConstraintName);
                                dtCompareCheckConstraintDetail = (DBDSTableDetail.CheckConstraintDetailDataTable)Util.CopyPartOfDataTable(in_dtCompareCheckConstraintDetail, blindSearch);
                                compareStatus = (CompareStatus)drCheckConstraint.Status;
                                SetReportCheckConstraintsPerTable(compareStatus, null, dtCompareCheckConstraintDetail, null, null, null);
                            }

                            //Foreign Constraints
                            foreach (DataRow drValue in aryFKs)
                            {
                                drFKConstraint = (DBDSInitAllObjects.IForeignKeyConstraintRow)drValue;
                                blindSearch = String.Format("TableName='{0}' AND ConstraintName ='{1}'",
                                                            strTempTableName, drFKConstraint.ForeignKeyConstraintName);
                                dtCompareFKConstraintDetail = (DBDSTableDetail.ForeignKeyConstraintDetailDataTable)Util.CopyPartOfDataTable(in_dtCompareFKConstraintDetail, blindSearch);
                                compareStatus = (CompareStatus)drFKConstraint.Status;
                                SetReportFKConstraintsPerTable(compareStatus, null, dtCompareFKConstraintDetail, null, null, null);
                            }
                            break;

                        // Every difference status gathers both sides' details plus three compare
                        // slices: changed columns, base-side new columns and compared-side new
                        // columns. These are passed to SetReportColumnsPerTable.
                        case CompareStatus.DifferentColumn:
                        case CompareStatus.Different:
                        case CompareStatus.DifferentCheck:
                        case CompareStatus.DifferentIndex:
                        case CompareStatus.DifferentPK:
                        case CompareStatus.DifferentFK:
                        case CompareStatus.DifferentTrigger:
                            dtBaseTableDetail = (DBDSTableDetail.TableDetailDataTable)Util.CopyPartOfDataTable(in_dtBaseTableDetail, in_dtBaseTableDetail.TableNameColumn.ColumnName, Util.SetApostropheToString(strTempTableName));
                            dtCompareTableDetail = (DBDSTableDetail.TableDetailDataTable)Util.CopyPartOfDataTable(in_dtCompareTableDetail, in_dtCompareTableDetail.TableNameColumn.ColumnName, Util.SetApostropheToString(strTempTableName));

                            // Changed-column rows are keyed by the base server and database
                            // together with the table name.
                            blindSearch = String.Format("ServerName='{0}' AND DBName ='{1}' AND TableName='{2}'", m_DBDiff.Base.ServerName, m_DBDiff.Base.DBName, strTempTableName);
                            dtDiffRow = (DBDSCompareTable.DifferentColumnDataTable)Util.CopyPartOfDataTable(m_DBDiff.CompareTable.DifferentColumn, blindSearch);
                            // strColumnName now holds a filter string; its earlier value, the
                            // ITables column name, was needed only for the first Select.
                            strColumnName = String.Format("ServerName='{0}' AND DBName ='{1}' AND TableName='{2}'", m_DBDiff.Base.ServerName, m_DBDiff.Base.DBName, strTempTableName);
                            dtBaseNewRow = (DBDSCompareTable.NewColumnDataTable)Util.CopyPartOfDataTable(m_DBDiff.CompareTable.NewColumn, strColumnName);
                            // Compared-side new columns are filtered by the compared server and
                            // database, base-side ones by the base server and database.
                            strColumnName = String.Format("ServerName='{0}' AND DBName ='{1}' AND TableName='{2}'", m_DBDiff.Compared.ServerName, m_DBDiff.Compared.DBName, strTempTableName);
                            dtCompareNewRow = (DBDSCompareTable.NewColumnDataTable)Util.CopyPartOfDataTable(m_DBDiff.CompareTable.NewColumn, strColumnName);

                            // The table's own status is passed, so a table first added here gets
                            // its difference status while columns get Base, Compare or Different
                            // per pass.
                            SetReportColumnsPerTable(in_compareStatus, dtBaseTableDetail, dtCompareTableDetail, dtDiffRow, dtBaseNewRow, dtCompareNewRow);

                            //Indexes
                            foreach (DataRow drValue in aryIndexs)
                            {
                                drIndexConstraint = (DBDSInitAllObjects.IIndexConstraintRow)drValue;
                                blindSearch = String.Format("TableName='{0}' AND IndexName ='{1}'",
                                                            strTempTableName, drIndexConstraint.IndexConstraintName);
                                // Both sides are copied for every child object, whatever its own
                                // status; an empty copy simply skips that side in the helper.
                                dtCompareIndexDetail = (DBDSTableDetail.IndexConstraintDetailDataTable)Util.CopyPartOfDataTable(in_dtCompareIndexDetail, blindSearch);
                                dtBaseIndexDetail = (DBDSTableDetail.IndexConstraintDetailDataTable)Util.CopyPartOfDataTable(in_dtBaseIndexDetail, blindSearch);
                                compareStatus = (CompareStatus)drIndexConstraint.Status;
                                SetReportIndexPerTable(compareStatus, dtBaseIndexDetail, dtCompareIndexDetail, null, dtBaseNewRow, dtCompareNewRow);
                            }
                            //Unique constraints
                            foreach (DataRow drValue in aryUniqueIndex)
                            {
                                drUniqueConstraint = (DBDSInitAllObjects.IUniqueConstraintRow)drValue;
                                blindSearch = String.Format("TableName='{0}' AND UniqueConstraintName ='{1}'",
                                                            strTempTableName, drUniqueConstraint.UniqueConstraintName);
                                dtCompareUniqueConstraintDetail = (DBDSTableDetail.UniqueConstraintDetailDataTable)Util.CopyPartOfDataTable(in_dtCompareUniqueConstraintDetail, blindSearch);
                                dtBaseUniqueConstraintDetail = (DBDSTableDetail.UniqueConstraintDetailDataTable)Util.CopyPartOfDataTable(in_dtBaseUniqueConstraintDetail, blindSearch);
                                compareStatus = (CompareStatus)drUniqueConstraint.Status;
                                SetReportUniqueConstraintsPerTable(compareStatus, dtBaseUniqueConstraintDetail, dtCompareUniqueConstraintDetail, null, null, null);
                            }

                            //primary keys
                            foreach (DataRow drValue in aryPKs)
                            {
                                drPKConstraint = (DBDSInitAllObjects.IPrimeryKeyConstraintRow)drValue;
                                blindSearch = String.Format("TableName='{0}' AND ConstraintName ='{1}'",
                                                            strTempTableName, drPKConstraint.PrimeryKeyConstraintName);
                                dtComparePKDetail = (DBDSTableDetail.PrimeryKeyDetailDataTable)Util.CopyPartOfDataTable(in_dtComparePKDetail, blindSearch);
                                dtBasePKDetail = (DBDSTableDetail.PrimeryKeyDetailDataTable)Util.CopyPartOfDataTable(in_dtBasePKDetail, blindSearch);
                                compareStatus = (CompareStatus)drPKConstraint.Status;
                                SetReportPrimaryKeyPerTable(compareStatus, dtBasePKDetail, dtComparePKDetail, null, null, null);
                            }
                            //Triggers 
                            foreach (DataRow drValue in aryTriggers)
                            {
                                drTrigger = (DBDSInitAllObjects.ITriggerConstraintRow)drValue;
                                blindSearch = String.Format("TableName='{0}' AND TriggerName ='{1}'",
                                                            strTempTableName, drTrigger.TriggerConstraintName);
                                dtBaseTriggerDetail = (DBDSTableDetail.TriggerDetailDataTable)Util.CopyPartOfDataTable(in_dtBaseTriggerDetail, blindSearch);
                                dtCompareTriggerDetail = (DBDSTableDetail.TriggerDetailDataTable)Util.CopyPartOfDataTable(in_dtCompareTriggerDetail, blindSearch);
                                compareStatus = (CompareStatus)drTrigger.Status;
                                SetReportTriggersPerTable(compareStatus, dtBaseTriggerDetail, dtCompareTriggerDetail, null, null, null);
                            }

                            //Check constraints
                            foreach (DataRow drValue in aryChecks)
                            {
                                drCheckConstraint = (DBDSInitAllObjects.ICheckConstraintRow)drValue;
                                blindSearch = String.Format("TableName='{0}' AND ConstraintName ='{1}'",
                                                            strTempTableName, drCheckConstraint.CheckConstraintName);
                                dtBaseCheckConstraintDetail = (DBDSTableDetail.CheckConstraintDetailDataTable)Util.CopyPartOfDataTable(in_dtBaseCheckConstraintDetail, blindSearch);
                                dtCompareCheckConstraintDetail = (DBDSTableDetail.CheckConstraintDetailDataTable)Util.CopyPartOfDataTable(in_dtCompareCheckConstraintDetail, blindSearch);
                                compareStatus = (CompareStatus)drCheckConstraint.Status;
                                SetReportCheckConstraintsPerTable(compareStatus, dtBaseCheckConstraintDetail, dtCompareCheckConstraintDetail, null, null, null);
                            }

                            //Foreign Constraints
                            foreach (DataRow drValue in aryFKs)
                            {
                                drFKConstraint = (DBDSInitAllObjects.IForeignKeyConstraintRow)drValue;
                                // In this case foreign-key rows are matched on the ForeignTable
                                // column together with the constraint name.
                                blindSearch = String.Format("ForeignTable ='{0}' AND ConstraintName ='{1}'",
                                                            strTempTableName, drFKConstraint.ForeignKeyConstraintName);
                                dtBaseFKConstraintDetail = (DBDSTableDetail.ForeignKeyConstraintDetailDataTable)Util.CopyPartOfDataTable(in_dtBaseFKConstraintDetail, blindSearch);
                                dtCompareFKConstraintDetail = (DBDSTableDetail.ForeignKeyConstraintDetailDataTable)Util.CopyPartOfDataTable(in_dtCompareFKConstraintDetail, blindSearch);
                                compareStatus = (CompareStatus)drFKConstraint.Status;
                                SetReportFKConstraintsPerTable(compareStatus, dtBaseFKConstraintDetail, dtCompareFKConstraintDetail, null, null, null);
                            }
                            break;
                    }
                }
                catch (Exception ex)
                {
                    // Failures are logged only; the exception does not reach BuildReport, and the
                    // next table is processed.
                    ApplicationLog.WriteInfo(ex);
                }
            }
        }


        /// <summary>
        /// Writes a table's columns in passes: base-side new columns, compared-side new columns,
        /// changed columns (base then compare) and finally whatever the tables still hold. Each
        /// pass builds a name list from the given slice, passes it through
        /// Util.SetApostropheToString and selects matching detail rows with IN.
        /// </summary>
        private void SetReportColumnsPerTable(CompareStatus in_compareStatus,
			DBDSTableDetail.TableDetailDataTable in_dtBaseTableDetail,
			DBDSTableDetail.TableDetailDataTable in_dtCompareTableDetail,
			DBDSCompareTable.DifferentColumnDataTable in_dtDiffRow,
			DBDSCompareTable.NewColumnDataTable in_dtBaseNewRow,
			DBDSCompareTable.NewColumnDataTable in_dtCompareNewRow)
		{
			string strTemp;

			strTemp = string.Empty;

			// For example, base-side NewColumn rows A and B give a list used in "ColumnName IN (
			// ... )"; each matching base detail row is written with column status Base.
			if (in_dtBaseNewRow != null && in_dtBaseNewRow.Count > 0)
			{
				strTemp = Util.ConvertColumnToString(in_dtBaseNewRow, in_dtBaseNewRow.ColumnNameColumn.ColumnName, ",");
				strTemp = Util.SetApostropheToString(strTemp);
				DataRow[] rows = in_dtBaseTableDetail.Select(in_dtBaseTableDetail.ColumnNameColumn.ColumnName + " IN ( " + strTemp + " )");

				foreach (DataRow dr in rows)
				{
					//Fill table
					DBDSTableDetail.TableDetailRow drBase;
					drBase = (DBDSTableDetail.TableDetailRow)dr;
					FillTableDetailHelper(in_compareStatus, CompareStatus.Base, drBase, null);
				}
                
                // The base table is replaced by what Util.CopyPartOfDataTableNotEffect returns for
                // the listed names, and the later passes walk that returned table instead of the
                // original.
                in_dtBaseTableDetail = (DBDSTableDetail.TableDetailDataTable)Util.CopyPartOfDataTableNotEffect(in_dtBaseTableDetail, in_dtBaseTableDetail.ColumnNameColumn.ColumnName, strTemp);
			}

			
			// Compared-side new columns are written with column status Compare; this pass needs
			// the compare detail table to be non-null.
			if (in_dtCompareNewRow != null && in_dtCompareNewRow.Count > 0)
			{
                strTemp = Util.ConvertColumnToString(in_dtCompareNewRow, in_dtCompareNewRow.ColumnNameColumn.ColumnName, ",");
                strTemp = Util.SetApostropheToString(strTemp);
				DataRow[] rows = in_dtCompareTableDetail.Select(in_dtCompareTableDetail.ColumnNameColumn.ColumnName + " IN ( " + strTemp + " )");

				foreach (DataRow dr in rows)
				{
					DBDSTableDetail.TableDetailRow drCompare;
					drCompare = (DBDSTableDetail.TableDetailRow)dr;
					FillTableDetailHelper(in_compareStatus, CompareStatus.Compare, null, drCompare);
				}
                
                // The compare table is replaced the same way before the later passes.
                in_dtCompareTableDetail = (DBDSTableDetail.TableDetailDataTable)Util.CopyPartOfDataTableNotEffect(in_dtCompareTableDetail, in_dtCompareTableDetail.ColumnNameColumn.ColumnName, strTemp);
			}

			
			// Changed-column names select base rows; each is written with status Different, then
			// the compare row with the same column name is looked up and written as well.
			if (in_dtDiffRow != null && in_dtDiffRow.Count > 0)
			{
				strTemp = Util.ConvertColumnToString(in_dtDiffRow, in_dtDiffRow.ColumnNameColumn.ColumnName, ",");
                strTemp = Util.SetApostropheToString(strTemp);
				DataRow[] rows = in_dtBaseTableDetail.Select(in_dtBaseTableDetail.ColumnNameColumn.ColumnName + " IN ( " + strTemp + " )");

				foreach (DataRow dr in rows)
				{
					DBDSTableDetail.TableDetailRow drBase;
					DBDSTableDetail.TableDetailRow drCompare = null;

					drBase = (DBDSTableDetail.TableDetailRow)dr;

					FillTableDetailHelper(in_compareStatus, CompareStatus.Different, drBase, null);

					// The filter uses the base table's column-name column name, which is the same
					// typed column on both tables. Only the first match is used. With no match
					// drCompare stays null, and FillTableDetailHelper logs two empty rows and
					// returns.
					DataRow[] drComs = in_dtCompareTableDetail.Select(in_dtBaseTableDetail.ColumnNameColumn.ColumnName + "='" + drBase.ColumnName + "'");
					if (drComs != null && drComs.Length > 0)
					{
						drCompare = (DBDSTableDetail.TableDetailRow)drComs[0];
					}
					FillTableDetailHelper(in_compareStatus, CompareStatus.Different, null, drCompare);

				}
                
                // Both tables are replaced before the final passes.
                in_dtBaseTableDetail = (DBDSTableDetail.TableDetailDataTable)Util.CopyPartOfDataTableNotEffect(in_dtBaseTableDetail, in_dtBaseTableDetail.ColumnNameColumn.ColumnName, strTemp);
                in_dtCompareTableDetail = (DBDSTableDetail.TableDetailDataTable)Util.CopyPartOfDataTableNotEffect(in_dtCompareTableDetail, in_dtCompareTableDetail.ColumnNameColumn.ColumnName, strTemp);
			}
				if (in_dtBaseTableDetail != null && in_dtCompareTableDetail != null && in_compareStatus == CompareStatus.Compare && in_dtCompareTableDetail.Count > 0)
				{
					DataRow[] drCompare = in_dtCompareTableDetail.Select("");

					foreach (DataRow dr in drCompare)
					{
						DBDSTableDetail.TableDetailRow drRow;
						drRow = (DBDSTableDetail.TableDetailRow)dr;

						FillTableDetailHelper(in_compareStatus, CompareStatus.Compare, null, drRow); 
					}
				}

				// Remaining base rows are written last. With status Base, each row goes to the
				// base side only. With any other status, the same row is passed as both sides, so
				// one detail row per side is added carrying the base values.
				if (in_dtBaseTableDetail != null && in_dtBaseTableDetail.Count > 0)
				{
					DataRow[] drBase = in_dtBaseTableDetail.Select("");

					foreach (DataRow dr in drBase)
					{
						DBDSTableDetail.TableDetailRow drRow;
						drRow = (DBDSTableDetail.TableDetailRow)dr;

						if (in_compareStatus == CompareStatus.Base)
							FillTableDetailHelper(in_compareStatus, CompareStatus.Base, drRow, null); 
						else
							FillTableDetailHelper(in_compareStatus, CompareStatus.BaseORCompare, drRow, drRow);
					}

				}
				else if (in_dtCompareTableDetail != null && in_dtCompareTableDetail.Count > 0)
				{
					DataRow[] drCompare = in_dtCompareTableDetail.Select("");

					foreach (DataRow dr in drCompare)
					{
						DBDSTableDetail.TableDetailRow drRow;
						drRow = (DBDSTableDetail.TableDetailRow)dr;

						if (in_compareStatus == CompareStatus.Compare)
							FillTableDetailHelper(in_compareStatus, CompareStatus.Compare, null, drRow); 
						else
                            FillTableDetailHelper(in_compareStatus, CompareStatus.BaseORCompare, drRow, drRow); 
					}

                }
        }

        /// <summary>
        /// Set the databases' data into the report
        /// </summary>
        /// <param name="in_dtBaseDBProperties"></param>
        /// <param name="in_dtCompareDBProperties"></param>
        private void SetReportDB(DBDSTableDetail.DataBasePropertiesDataTable in_dtBaseDBProperties, DBDSTableDetail.DataBasePropertiesDataTable in_dtCompareDBProperties)
        {
            // Row 0 of each table is used; BuildReport supplies exactly one row per side, and an
            // empty table would throw here.
            fillDBDetailHelper(DataBaseSide.Base, in_dtBaseDBProperties[0]);
            fillDBDetailHelper(DataBaseSide.Compare, in_dtCompareDBProperties[0]);
        }

		/// <summary>
		/// Fill the report with the indexes
		/// </summary>
		/// <param name="in_dtBaseIndexColDetail"></param>
		/// <param name="in_dtCompareIndexColDetail"></param>
		private void SetReportIndexPerTable(CompareStatus in_compareStatus,
			DBDSTableDetail.IndexConstraintDetailDataTable in_dtBaseIndexColDetail,
			DBDSTableDetail.IndexConstraintDetailDataTable in_dtCompareIndexColDetail,
			DBDSCompareTable.DifferentColumnDataTable in_dtDiffRow,
			DBDSCompareTable.NewColumnDataTable in_dtBaseNewRow,
			DBDSCompareTable.NewColumnDataTable in_dtCompareNewRow
			)
		{
			DataRow[] drBaseIndexSelected, drCompareIndexSelected;
			DBDSTableDetail.IndexConstraintDetailRow drBaseIndex, drCompareIndex;
			
			// Index header details (fill factor, statistics, clustering) come from the side's
			// first row only; then every row adds one index column.
			if (in_dtBaseIndexColDetail != null && in_dtBaseIndexColDetail.Count > 0)
			{
				FillIndexDetailHelper(in_compareStatus, DataBaseSide.Base, in_dtBaseIndexColDetail[0]);
				drBaseIndexSelected = in_dtBaseIndexColDetail.Select("");
				foreach (DataRow dr in drBaseIndexSelected)
				{
					drBaseIndex = (DBDSTableDetail.IndexConstraintDetailRow)dr;
					FillIndexColumnsHelper(in_compareStatus, DataBaseSide.Base, drBaseIndex);
				}
			}
			// The compare side runs after the base side, so FillIndexColumnsHelper sees base
			// columns already present and re-adds shared ones with side 0.
			if (in_dtCompareIndexColDetail != null && in_dtCompareIndexColDetail.Count > 0)
			{
				FillIndexDetailHelper(in_compareStatus, DataBaseSide.Compare, in_dtCompareIndexColDetail[0]);
				drCompareIndexSelected = in_dtCompareIndexColDetail.Select("");

				foreach (DataRow dr in drCompareIndexSelected)
				{
					drCompareIndex = (DBDSTableDetail.IndexConstraintDetailRow)dr;
					FillIndexColumnsHelper(in_compareStatus, DataBaseSide.Compare, drCompareIndex);
				}
			}

		}

        /// <summary>
        /// Fill the report with the uniqueConstraints
        /// </summary>
        /// <param name="in_dtBaseUniqueColDetail"></param>
        /// <param name="in_dtCompareUniqueColDetail"></param>
        private void SetReportUniqueConstraintsPerTable(CompareStatus in_compareStatus,
            DBDSTableDetail.UniqueConstraintDetailDataTable in_dtBaseUniqueColDetail,
            DBDSTableDetail.UniqueConstraintDetailDataTable in_dtCompareUniqueColDetail,
            DBDSCompareTable.DifferentColumnDataTable in_dtDiffRow,
            DBDSCompareTable.NewColumnDataTable in_dtBaseNewRow,
            DBDSCompareTable.NewColumnDataTable in_dtCompareNewRow
            )
        {
            // Unique constraints follow the index pattern: one header detail row from row 0 per
            // side, then one column row per detail row.
            DataRow[] drSelected;
            DBDSTableDetail.UniqueConstraintDetailRow drRow;

            if (in_dtBaseUniqueColDetail != null && in_dtBaseUniqueColDetail.Count > 0)
            {
                FillUniqueIndexDetailHelper(in_compareStatus, DataBaseSide.Base, in_dtBaseUniqueColDetail[0]);
                drSelected = in_dtBaseUniqueColDetail.Select("");
                foreach (DataRow dr in drSelected)
                {
                    drRow = (DBDSTableDetail.UniqueConstraintDetailRow)dr;
                    FillUniqueIndexColumnsHelper(in_compareStatus, DataBaseSide.Base, drRow);
                }
            }
            if (in_dtCompareUniqueColDetail != null && in_dtCompareUniqueColDetail.Count > 0)
            {
                FillUniqueIndexDetailHelper(in_compareStatus, DataBaseSide.Compare, in_dtCompareUniqueColDetail[0]);
                drSelected = in_dtCompareUniqueColDetail.Select("");

                foreach (DataRow dr in drSelected)
                {
                    drRow = (DBDSTableDetail.UniqueConstraintDetailRow)dr;
                    FillUniqueIndexColumnsHelper(in_compareStatus, DataBaseSide.Compare, drRow);
                }
            }
        }


        /// <summary>
        /// Fill the report with the primary keys
        /// </summary>
        /// <param name="in_dtBasePKColDetail"></param>
        /// <param name="in_dtComparePKColDetail"></param>
        private void SetReportPrimaryKeyPerTable(CompareStatus in_compareStatus,
           DBDSTableDetail.PrimeryKeyDetailDataTable in_dtBasePKColDetail,
           DBDSTableDetail.PrimeryKeyDetailDataTable in_dtComparePKColDetail,
           DBDSCompareTable.DifferentColumnDataTable in_dtDiffRow,
           DBDSCompareTable.NewColumnDataTable in_dtBaseNewRow,
           DBDSCompareTable.NewColumnDataTable in_dtCompareNewRow
           )
        {
            DataRow[] drBasePKSelected, drComparePKSelected;
            DBDSTableDetail.PrimeryKeyDetailRow drBasePK, drComparePK;

            // Primary keys follow the same pattern; their header detail rows carry only the side.
            if (in_dtBasePKColDetail != null && in_dtBasePKColDetail.Count > 0)
            {
                FillPrimaryKeyDetailHelper(in_compareStatus, DataBaseSide.Base, in_dtBasePKColDetail[0]);
                drBasePKSelected = in_dtBasePKColDetail.Select("");
                foreach (DataRow dr in drBasePKSelected)
                {
                    drBasePK = (DBDSTableDetail.PrimeryKeyDetailRow)dr;
                    FillPrimaryKeyColumnsHelper(in_compareStatus, DataBaseSide.Base, drBasePK);
                }
            }
            if (in_dtComparePKColDetail != null && in_dtComparePKColDetail.Count > 0)
            {
                FillPrimaryKeyDetailHelper(in_compareStatus, DataBaseSide.Compare, in_dtComparePKColDetail[0]);
                drComparePKSelected = in_dtComparePKColDetail.Select("");

                foreach (DataRow dr in drComparePKSelected)
                {
                    drComparePK = (DBDSTableDetail.PrimeryKeyDetailRow)dr;
                    FillPrimaryKeyColumnsHelper(in_compareStatus, DataBaseSide.Compare, drComparePK);
                }
            }
        }

        /// <summary>
        /// Fill the report with the Foreign keys
        /// </summary>
        /// <param name="in_dtBaseFKColDetail"></param>
        /// <param name="in_dtCompareFKColDetail"></param>
        private void SetReportFKConstraintsPerTable(CompareStatus in_compareStatus,
           DBDSTableDetail.ForeignKeyConstraintDetailDataTable in_dtBaseFKColDetail,
           DBDSTableDetail.ForeignKeyConstraintDetailDataTable in_dtCompareFKColDetail,
           DBDSCompareTable.DifferentColumnDataTable in_dtDiffRow,
           DBDSCompareTable.NewColumnDataTable in_dtBaseNewRow,
           DBDSCompareTable.NewColumnDataTable in_dtCompareNewRow
           )
        {
            DataRow[] drBasePKSelected, drComparePKSelected;
            DBDSTableDetail.ForeignKeyConstraintDetailRow drBasePK, drComparePK;

            // Foreign keys add one header detail row per side and one relation row per column
            // pair.
            if (in_dtBaseFKColDetail != null && in_dtBaseFKColDetail.Count > 0)
            {
                FillForeignKeyDetailHelper(in_compareStatus, DataBaseSide.Base, in_dtBaseFKColDetail[0]);
                drBasePKSelected = in_dtBaseFKColDetail.Select("");
                foreach (DataRow dr in drBasePKSelected)
                {
                    drBasePK = (DBDSTableDetail.ForeignKeyConstraintDetailRow)dr;
                    FillFKRelationsHelper(in_compareStatus, DataBaseSide.Base, drBasePK);
                }
            }
            if (in_dtCompareFKColDetail != null && in_dtCompareFKColDetail.Count > 0)
            {
                FillForeignKeyDetailHelper(in_compareStatus, DataBaseSide.Compare, in_dtCompareFKColDetail[0]);
                drComparePKSelected = in_dtCompareFKColDetail.Select("");

                foreach (DataRow dr in drComparePKSelected)
                {
                    drComparePK = (DBDSTableDetail.ForeignKeyConstraintDetailRow)dr;
                    FillFKRelationsHelper(in_compareStatus, DataBaseSide.Compare, drComparePK);
                }
            }
        }

		/// <summary>
		/// Fill the report for triggers
		/// </summary>
		/// <param name="in_dtBaseTriggerDetail"></param>
		/// <param name="in_dtCompareTriggerDetail"></param>
        private void SetReportTriggersPerTable(CompareStatus in_compareStatus,
            DBDSTableDetail.TriggerDetailDataTable in_dtBaseTriggerDetail,
            DBDSTableDetail.TriggerDetailDataTable in_dtCompareTriggerDetail,
            DBDSCompareTable.DifferentColumnDataTable in_dtDiffRow,
            DBDSCompareTable.NewColumnDataTable in_dtBaseNewRow,
            DBDSCompareTable.NewColumnDataTable in_dtCompareNewRow
            )
        {
            DataRow[] drBaseSelected, drCompareSelected;
            DBDSTableDetail.TriggerDetailRow drBaseTriggerDetail, drCompareTriggerDetail;

            // Each trigger detail row adds or reuses a trigger row and adds one detail row with
            // its text for that side.
            if (in_dtBaseTriggerDetail != null && in_dtBaseTriggerDetail.Rows.Count > 0)
            {
                drBaseSelected = in_dtBaseTriggerDetail.Select("");
                foreach (DataRow dr in drBaseSelected)
                {
                    drBaseTriggerDetail = (DBDSTableDetail.TriggerDetailRow)dr;
                    FillTriggerDetailHelper(in_compareStatus, DataBaseSide.Base, drBaseTriggerDetail, null);
                }
            }
            if (in_dtCompareTriggerDetail != null && in_dtCompareTriggerDetail.Rows.Count > 0)
            {
                drCompareSelected = in_dtCompareTriggerDetail.Select("");
                foreach (DataRow dr in drCompareSelected)
                {
                    drCompareTriggerDetail = (DBDSTableDetail.TriggerDetailRow)dr;
                    FillTriggerDetailHelper(in_compareStatus, DataBaseSide.Compare, null, drCompareTriggerDetail);
                }
            }
        }

        /// <summary>
        /// Fill the report for Check Constraints
        /// </summary>
        /// <param name="in_dtBaseCheckConstraintDetail"></param>
        /// <param name="in_dtCompareCheckConstraintDetail"></param>
        private void SetReportCheckConstraintsPerTable(CompareStatus in_compareStatus,
            DBDSTableDetail.CheckConstraintDetailDataTable in_dtBaseCheckConstraintDetail,
            DBDSTableDetail.CheckConstraintDetailDataTable in_dtCompareCheckConstraintDetail,
            DBDSCompareTable.DifferentColumnDataTable in_dtDiffRow,
            DBDSCompareTable.NewColumnDataTable in_dtBaseNewRow,
            DBDSCompareTable.NewColumnDataTable in_dtCompareNewRow
            )
        {
            DataRow[] drBaseSelected, drCompareSelected;
            DBDSTableDetail.CheckConstraintDetailRow drBaseCheckDetail, drCompareCheckDetail;

            // No row count test here; Select("") on an empty table returns no rows, so nothing is
            // added.
            if (in_dtBaseCheckConstraintDetail != null)
            {
                drBaseSelected = in_dtBaseCheckConstraintDetail.Select("");
                foreach (DataRow dr in drBaseSelected)
                {
                    drBaseCheckDetail = (DBDSTableDetail.CheckConstraintDetailRow)dr;
                    FillCheckConstraintDetailHelper(in_compareStatus, DataBaseSide.Base, drBaseCheckDetail, null);
                }
            }
            if (in_dtCompareCheckConstraintDetail != null)
            {
                drCompareSelected = in_dtCompareCheckConstraintDetail.Select("");
                foreach (DataRow dr in drCompareSelected)
                {
                    drCompareCheckDetail = (DBDSTableDetail.CheckConstraintDetailRow)dr;
                    FillCheckConstraintDetailHelper(in_compareStatus, DataBaseSide.Compare, null, drCompareCheckDetail);
                }
            }
        }

   
        /// <summary>
        /// Adds a column and its details to the table branch of the report
        /// </summary>
        private void FillTableDetailHelper(CompareStatus in_compareStatus, CompareStatus in_colStatus,

           DBDSTableDetail.TableDetailRow in_drBaseTableDetail,
           DBDSTableDetail.TableDetailRow in_drCompareTableDetail)
        {
            // drTable is the report row for the column's table; it is created on first use and
            // reused afterwards.
            DBDSReportAllObject._TableRow drTable = null;
            string strTempTableName, strTempColName;

            strTempTableName = string.Empty;
            strTempColName = string.Empty;

            // Table and column names come from the base row when given, otherwise from the compare
            // row; with neither, the call is logged and nothing is added.
            if (in_drBaseTableDetail != null)
            {
                strTempTableName = in_drBaseTableDetail.TableName;
                strTempColName = in_drBaseTableDetail.ColumnName;
                // text, ntext and image get CharMaxLength 16, written into the source detail row
                // itself, so every later reader of that row sees 16.
                if (in_drBaseTableDetail.DataType == "text" || in_drBaseTableDetail.DataType == "ntext" || in_drBaseTableDetail.DataType == "image")
                    in_drBaseTableDetail.CharMaxLength = 16;
            }
            else if (in_drCompareTableDetail != null)
            {
                strTempTableName = in_drCompareTableDetail.TableName;
                strTempColName = in_drCompareTableDetail.ColumnName;
                if (in_drCompareTableDetail.DataType == "text" || in_drCompareTableDetail.DataType == "ntext" || in_drCompareTableDetail.DataType == "image")
                    in_drCompareTableDetail.CharMaxLength = 16;
            }
            else
            {
                ApplicationLog.WriteInfo("The FillTableDetailHelper() gets two empty rows");
                return;
            }

            // The report table row is created with the first call's table status; later calls for
            // the same table name reuse it without changing that status.
            DataRow[] drRows = m_dsReportTableDetails._Table.Select(m_dsReportTableDetails._Table.TableNameColumn.ColumnName + "=" + Util.SetApostropheToString(strTempTableName));
            if (drRows == null || drRows.Length == 0)
                drTable = m_dsReportTableDetails._Table.Add_TableRow(strTempTableName, (int)in_compareStatus);
            else
                drTable = (DBDSReportAllObject._TableRow)drRows[0];

            DBDSReportAllObject.ColumnRow drColumn = null;

			drRows = m_dsReportTableDetails.Column.Select(m_dsReportTableDetails.Column.TableNameColumn.ColumnName + "=" + 
				Util.SetApostropheToString(strTempTableName) + " AND " + m_dsReportTableDetails.Column.ColumnNameColumn.ColumnName + "=" +
				Util.SetApostropheToString(strTempColName));

            // The column row is created once per table and column with in_colStatus from the first
            // call; for example a changed column first seen as Different keeps that status when
            // its compare side is added.
            if (drRows == null || drRows.Length == 0)
            {
                drColumn = m_dsReportTableDetails.Column.AddColumnRow(strTempColName, drTable, (int)in_colStatus);
            }
            else
                drColumn = (DBDSReportAllObject.ColumnRow)drRows[0];

			// One ColumnDetail row is added per side passed, tagged with that side's database
			// name, server, version and the Util side constant; passing the same row as both sides
			// adds two rows with identical values.
			if (in_drBaseTableDetail != null)
			{
				m_dsReportTableDetails.ColumnDetail.AddColumnDetailRow(strTempColName, strTempTableName, m_DBDiff.Base.DBName, m_DBDiff.Base.ServerName, m_DBDiff.Base.DBVersion, in_drBaseTableDetail.DataType,
					in_drBaseTableDetail.CharMaxLength, in_drBaseTableDetail.AllowNull, in_drBaseTableDetail.ColumnDefault,
					in_drBaseTableDetail.NumericPrecision, in_drBaseTableDetail.NumericScale, in_drBaseTableDetail.IsIdentity,
					in_drBaseTableDetail.IdentitySeed, in_drBaseTableDetail.IdentityIncrement, in_drBaseTableDetail.OrdinalPosition,
					in_drBaseTableDetail.Formula, in_drBaseTableDetail.CollationName, 
					Util.REPORT_SIDE_BASE);
			}
			if (in_drCompareTableDetail != null)
			{
				m_dsReportTableDetails.ColumnDetail.AddColumnDetailRow(strTempColName, strTempTableName, m_DBDiff.Compared.DBName, m_DBDiff.Compared.ServerName, m_DBDiff.Compared.DBVersion, in_drCompareTableDetail.DataType,
					in_drCompareTableDetail.CharMaxLength, in_drCompareTableDetail.AllowNull, in_drCompareTableDetail.ColumnDefault,
					in_drCompareTableDetail.NumericPrecision, in_drCompareTableDetail.NumericScale, in_drCompareTableDetail.IsIdentity,
					in_drCompareTableDetail.IdentitySeed, in_drCompareTableDetail.IdentityIncrement, in_drCompareTableDetail.OrdinalPosition,
					in_drCompareTableDetail.Formula, in_drCompareTableDetail.CollationName, 
					Util.REPORT_SIDE_COMPARE);
			}
		}

		/// <summary>
		/// Fill the Report with the columns of an index
		/// </summary>
		/// <param name="in_drIndexColumnDetail"></param>
        private void FillIndexColumnsHelper(CompareStatus in_compareStatus,
			DataBaseSide in_dbSide,
			DBDSTableDetail.IndexConstraintDetailRow in_drIndexColumnDetail)
		{
            DBDSReportAllObject.IndexColumnRow drIndexColumn = null;
            // FillIndexData makes sure the index row exists, so the column row always has a
            // parent.
            DBDSReportAllObject.IndexRow drIndex = FillIndexData(in_compareStatus, in_drIndexColumnDetail);

            DataRow[] drRows = m_dsReportTableDetails.IndexColumn.Select("IndexName=" + Util.SetApostropheToString(drIndex.IndexName) + " AND ColumnName=" +
                Util.SetApostropheToString(in_drIndexColumnDetail.ColumnName) + " AND TableName=" +
                Util.SetApostropheToString(in_drIndexColumnDetail.TableName));
			
			// The first sighting of a column adds it with in_dbSide. A later sighting of the same
			// index, column and table removes that row and re-adds it with side 0. A column
			// present on both sides therefore ends as one row with side 0.
			if (drRows == null || drRows.Length == 0)
			{
                drIndexColumn = m_dsReportTableDetails.IndexColumn.AddIndexColumnRow(in_drIndexColumnDetail.ColumnName, in_drIndexColumnDetail.IndexName, in_drIndexColumnDetail.TableName, (int)in_dbSide, drIndex);
			}
			else
			{
                drIndexColumn = (DBDSReportAllObject.IndexColumnRow)drRows[0];
                m_dsReportTableDetails.IndexColumn.RemoveIndexColumnRow(drIndexColumn);
                drIndexColumn = m_dsReportTableDetails.IndexColumn.AddIndexColumnRow(in_drIndexColumnDetail.ColumnName, in_drIndexColumnDetail.IndexName, in_drIndexColumnDetail.TableName, 0, drIndex);
			}
		}

        /// <summary>
        /// Fill the Report with the columns of a unique index
        /// </summary>
        /// <param name="in_drUniqueIndexColumnDetail"></param>
        private void FillUniqueIndexColumnsHelper(CompareStatus in_compareStatus,
            DataBaseSide in_dbSide,
            DBDSTableDetail.UniqueConstraintDetailRow in_drUniqueIndexColumnDetail)
        {
            DBDSReportAllObject.UniqueIndexColumnRow drUniqueIndexColumn = null;
            // Unique-index columns use the same add-or-replace rule as index columns, with side 0
            // on a repeat sighting.
            DBDSReportAllObject.UniqueIndexRow drUniqueIndex = FillUniqueIndexData(in_compareStatus, in_drUniqueIndexColumnDetail);

            DataRow[] drRows = m_dsReportTableDetails.UniqueIndexColumn.Select("UniqueIndexName=" + Util.SetApostropheToString(drUniqueIndex.UniqueIndexName) + " AND ColumnName=" +
                Util.SetApostropheToString(in_drUniqueIndexColumnDetail.ColumnName) + " AND TableName=" +
                Util.SetApostropheToString(in_drUniqueIndexColumnDetail.TableName));

            if (drRows == null || drRows.Length == 0)
            {
                drUniqueIndexColumn = m_dsReportTableDetails.UniqueIndexColumn.AddUniqueIndexColumnRow(in_drUniqueIndexColumnDetail.ColumnName, in_drUniqueIndexColumnDetail.UniqueConstraintName, in_drUniqueIndexColumnDetail.TableName, (int)in_dbSide, drUniqueIndex);
            }
            else
            {
                drUniqueIndexColumn = (DBDSReportAllObject.UniqueIndexColumnRow)drRows[0];
                m_dsReportTableDetails.UniqueIndexColumn.RemoveUniqueIndexColumnRow(drUniqueIndexColumn);
                drUniqueIndexColumn = m_dsReportTableDetails.UniqueIndexColumn.AddUniqueIndexColumnRow(in_drUniqueIndexColumnDetail.ColumnName, in_drUniqueIndexColumnDetail.UniqueConstraintName, in_drUniqueIndexColumnDetail.TableName, 0, drUniqueIndex);
            }
        }

        /// <summary>
        /// Fill the Report with the columns of a primary key
        /// </summary>
        /// <param name="in_drPrimaryKeyColumnDetail"></param>
        private void FillPrimaryKeyColumnsHelper(CompareStatus in_compareStatus, 
			DataBaseSide in_dbSide,
			DBDSTableDetail.PrimeryKeyDetailRow in_drPrimaryKeyColumnDetail)
		{
            DBDSReportAllObject.PKColumnRow drPK = null;
            // Primary-key columns use the same add-or-replace rule, keyed on PKName, ColumnName
            // and TableName.
            DBDSReportAllObject.PrimaryKeyRow drPrimaryKey = FillPrimaryKeyData(in_compareStatus, in_drPrimaryKeyColumnDetail);

            DataRow[] drRows = m_dsReportTableDetails.PKColumn.Select("PKName=" + Util.SetApostropheToString(drPrimaryKey.PKName) + " AND ColumnName=" +
                Util.SetApostropheToString(in_drPrimaryKeyColumnDetail.ColumnName) + " AND TableName=" +
                Util.SetApostropheToString(in_drPrimaryKeyColumnDetail.TableName));

			if (drRows == null || drRows.Length == 0)
			{
                drPK = m_dsReportTableDetails.PKColumn.AddPKColumnRow(in_drPrimaryKeyColumnDetail.ColumnName, in_drPrimaryKeyColumnDetail.ConstraintName, in_drPrimaryKeyColumnDetail.TableName, (int)in_dbSide, drPrimaryKey);
			}
            else
            {
                drPK = (DBDSReportAllObject.PKColumnRow)drRows[0];
                m_dsReportTableDetails.PKColumn.RemovePKColumnRow(drPK);
                drPK = m_dsReportTableDetails.PKColumn.AddPKColumnRow(in_drPrimaryKeyColumnDetail.ColumnName, in_drPrimaryKeyColumnDetail.ConstraintName, in_drPrimaryKeyColumnDetail.TableName, 0, drPrimaryKey);
            }
		}

        /// <summary>
        /// Fill the Report with the column relations of a foreign key
        /// </summary>
        /// <param name="in_drFKDetail"></param>
        private void FillFKRelationsHelper(CompareStatus in_compareStatus,
			DataBaseSide in_dbSide,
			DBDSTableDetail.ForeignKeyConstraintDetailRow in_drFKDetail)
		{
            DBDSReportAllObject.FKRelationElementRow drFK = null;
            // FillForeignKeyData supplies the parent foreign-key row before the relation row is
            // added.
            DBDSReportAllObject.ForeignKeyRow drForeignKey = FillForeignKeyData(in_compareStatus, in_drFKDetail);

            // Relation rows are matched by constraint name and the primary/foreign column pair,
            // not by table; a repeat sighting is re-added with side 0.
            DataRow[] drRows = m_dsReportTableDetails.FKRelationElement.Select("FKName =" + Util.SetApostropheToString(in_drFKDetail.ConstraintName) + " AND PrimaryColumnName = " +
                Util.SetApostropheToString(in_drFKDetail.PrimeryColumn) + " AND ForeignColumnName = " +
                Util.SetApostropheToString(in_drFKDetail.ForeignColumn));

			if (drRows == null || drRows.Length == 0)
			{
                drFK = m_dsReportTableDetails.FKRelationElement.AddFKRelationElementRow(in_drFKDetail.ConstraintName, in_drFKDetail.PrimeryColumn, in_drFKDetail.ForeignColumn, (int)in_dbSide, drForeignKey);
			}
            else
            {
                drFK = (DBDSReportAllObject.FKRelationElementRow)drRows[0];
                m_dsReportTableDetails.FKRelationElement.RemoveFKRelationElementRow(drFK);
                drFK = m_dsReportTableDetails.FKRelationElement.AddFKRelationElementRow(in_drFKDetail.ConstraintName, in_drFKDetail.PrimeryColumn, in_drFKDetail.ForeignColumn, 0, drForeignKey);
            }
        }

        /// <summary>
        /// Adds the database details to the report
        /// </summary>
        /// <param name="drDBDetails"></param>
        private void fillDBDetailHelper(DataBaseSide in_dbSide, DBDSTableDetail.DataBasePropertiesRow drDBDetails)
        {
            // The DB row FillDBData returns is not needed here.
            FillDBData(drDBDetails, in_dbSide);
        }


        /// <summary>
        /// Fill the report with the indexes
        /// </summary>
        /// <param name="drIndexConstraintDetails"></param>
        private void FillIndexDetailHelper(CompareStatus in_compareStatus, DataBaseSide in_dbSide, DBDSTableDetail.IndexConstraintDetailRow drIndexConstraintDetails)
		{
            // No lookup for details: each call adds a new IndexDetails row, and
            // SetReportIndexPerTable calls this once per side per index.
            DBDSReportAllObject.IndexRow drIndex = FillIndexData(in_compareStatus, drIndexConstraintDetails);

            m_dsReportTableDetails.IndexDetails.AddIndexDetailsRow(
					drIndexConstraintDetails.OrigFillFactor,
					drIndexConstraintDetails.IsAutostatistics,
					drIndexConstraintDetails.IsClustered,
					(int)in_dbSide, drIndex);
		}

        /// <summary>
        /// Fill the report with the unique indexes
        /// </summary>
        /// <param name="drUniqueConstraintDetails"></param>
        private void FillUniqueIndexDetailHelper(CompareStatus in_compareStatus, DataBaseSide in_dbSide, DBDSTableDetail.UniqueConstraintDetailRow drUniqueConstraintDetails)
        {
            // Same as index details: one UniqueIndexDetails row per call, linked to the
            // found-or-created unique index row.
            DBDSReportAllObject.UniqueIndexRow drUniqueIndex = FillUniqueIndexData(in_compareStatus, drUniqueConstraintDetails);

            m_dsReportTableDetails.UniqueIndexDetails.AddUniqueIndexDetailsRow(
                    drUniqueConstraintDetails.FillFactor,
                    drUniqueConstraintDetails.IsAutostatistics,
                    drUniqueConstraintDetails.IsClustered,
                    (int)in_dbSide, drUniqueIndex);
        }

        /// <summary>
        /// Fill the report with primary keys
        /// </summary>
        /// <param name="drPrimaryKeyDetails"></param>
        private void FillPrimaryKeyDetailHelper(CompareStatus in_compareStatus, DataBaseSide in_dbSide, DBDSTableDetail.PrimeryKeyDetailRow drPrimaryKeyDetails)
		{
            // The detail row records only the side, linked to the found-or-created primary key
            // row.
            DBDSReportAllObject.PrimaryKeyRow drPrimaryKey = FillPrimaryKeyData(in_compareStatus, drPrimaryKeyDetails);
            m_dsReportTableDetails.PrimaryKeyDetails.AddPrimaryKeyDetailsRow((int)in_dbSide, drPrimaryKey);
        }

        /// <summary>
        /// FIll the report with foreign keys
        /// </summary>
        /// <param name="drForeignKeyDetails"></param>
        private void FillForeignKeyDetailHelper(CompareStatus in_compareStatus, DataBaseSide in_dbSide, DBDSTableDetail.ForeignKeyConstraintDetailRow drForeignKeyDetails)
        {
            DBDSReportAllObject.ForeignKeyRow drForeignKey = FillForeignKeyData(in_compareStatus, drForeignKeyDetails);
            // The detail row takes the constraint name and table from the report row and the
            // primary table from the detail row, with both flags set to false.
            m_dsReportTableDetails.ForeignKeyDetails.AddForeignKeyDetailsRow(drForeignKey.FKName, drForeignKey.TableName, drForeignKeyDetails.PrimeryTable,
                false, false, (int)in_dbSide, drForeignKey);

        }

        /// <summary>
        /// Fill the report with Triggers
        /// </summary>
        /// <param name="in_drBaseTriggerDetail"></param>
        /// <param name="in_drCompareTriggerDetail"></param>
        private void FillTriggerDetailHelper(CompareStatus in_compareStatus, DataBaseSide in_dbSide, DBDSTableDetail.TriggerDetailRow in_drBaseTriggerDetail, DBDSTableDetail.TriggerDetailRow in_drCompareTriggerDetail)
        {
            DBDSReportAllObject.TriggerRow drTrigger = null;
            DBDSTableDetail.TriggerDetailRow dtTriggersDetail = null;
            string strTableName, strTriggerName;

            strTableName = string.Empty;
            strTriggerName = string.Empty;
            // The base row wins when given; callers in SetReportTriggersPerTable pass exactly one
            // side per call.
            if (in_drBaseTriggerDetail != null)
            {
                dtTriggersDetail = in_drBaseTriggerDetail;
            }
            else
            {
                dtTriggersDetail = in_drCompareTriggerDetail;
            }

            strTableName = dtTriggersDetail.TableName;
            strTriggerName = dtTriggersDetail.TriggerName;

            string strBlindSearch = String.Format("TableName='{0}' AND TriggerName ='{1}'",
                                           strTableName, strTriggerName);
            DataRow[] drRows = m_dsReportTableDetails.Trigger.Select(strBlindSearch);

            // A new trigger row is linked to the report table row with the same name. If that
            // table row is missing, index 0 throws, and SetReportTables catches it per table.
            if (drRows == null || drRows.Length == 0)
            {
                DataRow[] drSelectedTables = m_dsReportTableDetails._Table.Select("TableName = '" + strTableName + "'");
                drTrigger = m_dsReportTableDetails.Trigger.AddTriggerRow(strTriggerName, strTableName, (int)in_compareStatus, (DBDSReportAllObject._TableRow)drSelectedTables[0]);
            }
            else
            {
                drTrigger = (DBDSReportAllObject.TriggerRow)drRows[0];
            }

            // The detail row carries the text of the single row passed, tagged with the base or
            // compare side constant.
            if (in_drBaseTriggerDetail != null)
            {
                m_dsReportTableDetails.TriggerDetails.AddTriggerDetailsRow(dtTriggersDetail.Text, (int)Util.REPORT_SIDE_BASE, (DBDSReportAllObject.TriggerRow)drTrigger);
            }
            if (in_drCompareTriggerDetail != null)
            {
                m_dsReportTableDetails.TriggerDetails.AddTriggerDetailsRow(dtTriggersDetail.Text, (int)Util.REPORT_SIDE_COMPARE, (DBDSReportAllObject.TriggerRow)drTrigger);
            }

        }


        /// <summary>
        /// Fill the report with Check Constraints
        /// </summary>
        /// <param name="in_drBaseCheckConstraintDetail"></param>
        /// <param name="in_drCompareCheckConstraintDetail"></param>
        private void FillCheckConstraintDetailHelper(CompareStatus in_compareStatus, DataBaseSide in_dbSide, DBDSTableDetail.CheckConstraintDetailRow in_drBaseCheckConstraintDetail, DBDSTableDetail.CheckConstraintDetailRow in_drCompareCheckConstraintDetail)
        {
            DBDSReportAllObject.CheckConstraintRow drCheckConstraint = null;
            DBDSTableDetail.CheckConstraintDetailRow drCheckConstraintDetails = null;
            string strTableName, strConstraintName;

            strTableName = string.Empty;
            strConstraintName = string.Empty;
            // As with triggers, the side given decides which row supplies the table name,
            // constraint name and clause.
            if (in_drBaseCheckConstraintDetail != null)
            {
                drCheckConstraintDetails = in_drBaseCheckConstraintDetail;
            }
            else
            {
                drCheckConstraintDetails = in_drCompareCheckConstraintDetail;
            }

            strTableName = drCheckConstraintDetails.TableName;
            strConstraintName = drCheckConstraintDetails.ConstraintName;

            string strBlindSearch = String.Format("TableName='{0}' AND CheckConstraintName ='{1}'",
                                           strTableName, strConstraintName);
            DataRow[] drRows = m_dsReportTableDetails.CheckConstraint.Select(strBlindSearch);

            // A new check-constraint row gets the first call's status and is linked to its table's
            // report row, which must already exist.
            if (drRows == null || drRows.Length == 0)
            {
                DataRow[] drSelectedTables = m_dsReportTableDetails._Table.Select("TableName = '" + strTableName + "'");
                drCheckConstraint = m_dsReportTableDetails.CheckConstraint.AddCheckConstraintRow(strConstraintName, strTableName, (int)in_compareStatus, (DBDSReportAllObject._TableRow)drSelectedTables[0]);
            }
            else
            {
                drCheckConstraint = (DBDSReportAllObject.CheckConstraintRow)drRows[0];
            }

            if (in_drBaseCheckConstraintDetail != null)
            {
                m_dsReportTableDetails.CheckConstraintDetails.AddCheckConstraintDetailsRow(drCheckConstraintDetails.CheckClause, (int)Util.REPORT_SIDE_BASE, (DBDSReportAllObject.CheckConstraintRow)drCheckConstraint);
            }
            if (in_drCompareCheckConstraintDetail != null)
            {
                m_dsReportTableDetails.CheckConstraintDetails.AddCheckConstraintDetailsRow(drCheckConstraintDetails.CheckClause, (int)Util.REPORT_SIDE_COMPARE, (DBDSReportAllObject.CheckConstraintRow)drCheckConstraint);
            }

        }


        /// <summary>
        /// Fill the report with DB info
        /// </summary>
        /// <param name="drDBDetails"></param>
        /// <param name="in_dbSide"></param>
        private DBDSReportAllObject.DBRow FillDBData(DBDSTableDetail.DataBasePropertiesRow drDBDetails, DataBaseSide in_dbSide)
        {
            // The side is stored as the integer value of DataBaseSide; a new DB row is added on
            // every call.
            DBDSReportAllObject.DBRow drNewDB = m_dsReportTableDetails.DB.AddDBRow(drDBDetails.DBName, drDBDetails.ServerName, drDBDetails.VersionName, drDBDetails.Version, (int)in_dbSide);
            return drNewDB;
        }

        /// <summary>
        /// Check if there is a index into the report Index Branch
        /// If not will add
        /// </summary>
        /// <param name="in_compareStatus"></param>
        /// <param name="drIndexConstraintDetails"></param>
        private DBDSReportAllObject.IndexRow FillIndexData(CompareStatus in_compareStatus,
            DBDSTableDetail.IndexConstraintDetailRow drIndexConstraintDetails)
        {
            DBDSReportAllObject.IndexRow drIndex = null;

            string strBlindSearch = String.Format("TableName='{0}' AND IndexName ='{1}'",
                                          drIndexConstraintDetails.TableName, drIndexConstraintDetails.IndexName);
            // Indexes are matched by table and index name; the row is created with the first
            // caller's status.
            DataRow[] drRows = m_dsReportTableDetails.Index.Select(strBlindSearch);

            //check indexes, if not exist add
            if (drRows == null || drRows.Length == 0)
            {
                // The parent table row is taken as the first match by name; an index on a table
                // with no report row throws here.
                DataRow[] drSelectedTables = m_dsReportTableDetails._Table.Select("TableName = '" + drIndexConstraintDetails.TableName + "'");
                drIndex = m_dsReportTableDetails.Index.AddIndexRow(drIndexConstraintDetails.IndexName, drIndexConstraintDetails.TableName, (int)in_compareStatus, (DBDSReportAllObject._TableRow)drSelectedTables[0]);
            }
            else
            {
                drIndex = (DBDSReportAllObject.IndexRow)drRows[0];
            }

            return drIndex;
        }

        /// <summary>
        /// Check if there is a unique index into the report Unique Index Branch
        /// If not will add
        /// </summary>
        /// <param name="drUniqueConstraintDetails"></param>
        private DBDSReportAllObject.UniqueIndexRow FillUniqueIndexData(CompareStatus in_compareStatus, DBDSTableDetail.UniqueConstraintDetailRow drUniqueConstraintDetails)
        {
            DBDSReportAllObject.UniqueIndexRow drUniqueIndex = null;

            string strBlindSearch = String.Format("TableName='{0}' AND UniqueIndexName ='{1}'",
                                           drUniqueConstraintDetails.TableName, drUniqueConstraintDetails.UniqueConstraintName);
            // Unique indexes are matched on the report's UniqueIndexName column, filled from the
            // detail's UniqueConstraintName.
            DataRow[] drRows = m_dsReportTableDetails.UniqueIndex.Select(strBlindSearch);

            //check indexes, if not exist add
            if (drRows == null || drRows.Length == 0)
            {
                DataRow[] drSelectedTables = m_dsReportTableDetails._Table.Select("TableName = '" + drUniqueConstraintDetails.TableName + "'");
                drUniqueIndex = m_dsReportTableDetails.UniqueIndex.AddUniqueIndexRow(drUniqueConstraintDetails.UniqueConstraintName, drUniqueConstraintDetails.TableName, (int)in_compareStatus, (DBDSReportAllObject._TableRow)drSelectedTables[0]);
            }
            else
            {
                drUniqueIndex = (DBDSReportAllObject.UniqueIndexRow)drRows[0];
            }

            return drUniqueIndex;
        }


        /// <summary>
        /// Check if there is a primary key into the report PK Branch
        /// If not will add
        /// </summary>
        /// <param name="in_compareStatus"></param>
        /// <param name="drPrimaryKeyDetails"></param>
        private DBDSReportAllObject.PrimaryKeyRow FillPrimaryKeyData(CompareStatus in_compareStatus,
            DBDSTableDetail.PrimeryKeyDetailRow drPrimaryKeyDetails)
        {
            DBDSReportAllObject.PrimaryKeyRow drPrimaryKey = null;
			if (drPrimaryKeyDetails.TableName == "tblEmployeeExperience")
			{
                Console.WriteLine("dfasdfasdf");
			}
            // Primary keys are matched by table and PKName, filled from the detail's
            // ConstraintName.
            string strBlindSearch = String.Format("TableName='{0}' AND PKName ='{1}'",
                                          drPrimaryKeyDetails.TableName, drPrimaryKeyDetails.ConstraintName);
            DataRow[] drRows = m_dsReportTableDetails.PrimaryKey.Select(strBlindSearch);

			if (drRows == null || drRows.Length == 0)
			{
                // As with indexes, the parent table row must already be in the report.
                DataRow[] drSelectedTables = m_dsReportTableDetails._Table.Select("TableName = '" + drPrimaryKeyDetails.TableName + "'");
                drPrimaryKey = m_dsReportTableDetails.PrimaryKey.AddPrimaryKeyRow(drPrimaryKeyDetails.ConstraintName, drPrimaryKeyDetails.TableName, (int)in_compareStatus, (DBDSReportAllObject._TableRow)drSelectedTables[0]);
            }
            else
            {
                drPrimaryKey = (DBDSReportAllObject.PrimaryKeyRow)drRows[0];
            }

            return drPrimaryKey;
        }

        /// <summary>
        /// Check if there is a foreign key into the report FK Branch
        /// If not will add
        /// </summary>
        /// <param name="in_compareStatus"></param>
        /// <param name="drForeignKeyDetails"></param>
        private DBDSReportAllObject.ForeignKeyRow FillForeignKeyData(CompareStatus in_compareStatus, DBDSTableDetail.ForeignKeyConstraintDetailRow drForeignKeyDetails)
        {
            DBDSReportAllObject.ForeignKeyRow drForeignKey = null;
            string strBlindSearch = String.Format("FKName ='{0}'",
                                          drForeignKeyDetails.ConstraintName);
            // Foreign keys are matched by constraint name alone, across all tables. A new row is
            // linked to the report row of the detail's ForeignTable.
            DataRow[] drRows = m_dsReportTableDetails.ForeignKey.Select(strBlindSearch);

            if (drRows == null || drRows.Length == 0)
            {
                DataRow[] drSelectedTables = m_dsReportTableDetails._Table.Select("TableName = '" + drForeignKeyDetails.ForeignTable + "'");
                drForeignKey = m_dsReportTableDetails.ForeignKey.AddForeignKeyRow(drForeignKeyDetails.ConstraintName, drForeignKeyDetails.ForeignTable, (int)in_compareStatus, (DBDSReportAllObject._TableRow)drSelectedTables[0]);
            }
            else
            {
                drForeignKey = (DBDSReportAllObject.ForeignKeyRow)drRows[0];
            }

            return drForeignKey;
        }

			#region Fill Store Procedure
			/// <summary>
        /// Set all Store Procedure
        /// </summary>
        /// <param name="inStrStoreProceuresList"></param>
        /// <param name="in_dtBaseStoredProcedureDetail"></param>
        /// <param name="in_dtCompareStoredProcedureDetail"></param>
        public void SetReportStoreProceures(string inStrStoreProceuresList,
            DBDSTableDetail.StoredProcedureDetailDataTable in_dtBaseStoredProcedureDetail,
            DBDSTableDetail.StoredProcedureDetailDataTable in_dtCompareStoredProcedureDetail)
        {

            // Delegates with DBDiff's filtered object tree as the source of procedure rows and
            // statuses.
            SetReportStoreProceures(m_DBDiff.TreeAllObectsFiltered, inStrStoreProceuresList, in_dtBaseStoredProcedureDetail, in_dtCompareStoredProcedureDetail);
        }

        /// <summary>
        /// Set all Store Procedure
        /// </summary>
        /// <param name="inDsInitAllObjects"></param>
        /// <param name="inStrSPList"></param>
        /// <param name="in_dtBaseStoredProcedureDetail"></param>
        /// <param name="in_dtCompareStoredProcedureDetail"></param>
        public void SetReportStoreProceures(DBDSInitAllObjects inDsInitAllObjects, string inStrSPList,
            DBDSTableDetail.StoredProcedureDetailDataTable in_dtBaseStoredProcedureDetail,
            DBDSTableDetail.StoredProcedureDetailDataTable in_dtCompareStoredProcedureDetail)
        {

            inStrSPList = Util.SetApostropheToString(inStrSPList);
            string strColumnName = inDsInitAllObjects.IProcedure.RoutineNameColumn.ColumnName;
            // Only procedures whose RoutineName is in the list are visited, in the tree's order.
            DataRow[] rowsTablesCollection = inDsInitAllObjects.IProcedure.Select(strColumnName + " IN(" + inStrSPList + ")");
            string strTempTableName = string.Empty;
            DBDSInitAllObjects.IProcedureRow drSPs;
            DBDSTableDetail.StoredProcedureDetailDataTable dtBaseStoredProcedureDetail;
            DBDSTableDetail.StoredProcedureDetailDataTable dtCompareStoredProcedureDetail;
            CompareStatus in_compareStatus;
            foreach (DataRow drTemp in rowsTablesCollection)
            {
                drSPs = (DBDSInitAllObjects.IProcedureRow)drTemp;
                dtBaseStoredProcedureDetail = null;
                dtCompareStoredProcedureDetail = null;

                // The procedure status is a flag value, tested bitwise below.
                in_compareStatus = (CompareStatus)drSPs.Status;
                //SP name.
                strTempTableName = drSPs.RoutineName;
                // Both sides are copied before the status test. Each branch copies again only the
                // sides it names, so an unnamed side keeps this first copy.
                dtBaseStoredProcedureDetail = (DBDSTableDetail.StoredProcedureDetailDataTable)Util.CopyPartOfDataTable(in_dtBaseStoredProcedureDetail,
                    in_dtBaseStoredProcedureDetail.StoreProcedureNameColumn.ColumnName, Util.SetApostropheToString(strTempTableName));
                dtCompareStoredProcedureDetail = (DBDSTableDetail.StoredProcedureDetailDataTable)Util.CopyPartOfDataTable(in_dtCompareStoredProcedureDetail,
                    in_dtCompareStoredProcedureDetail.StoreProcedureNameColumn.ColumnName, Util.SetApostropheToString(strTempTableName));

                // The Different or DifferentSPLength bit selects both sides; otherwise the Compare
                // bit selects the compare side; any other status selects the base side.
                if ((in_compareStatus & CompareStatus.Different) != 0 || ((in_compareStatus & CompareStatus.DifferentSPLength) != 0))
                {
                    dtBaseStoredProcedureDetail = (DBDSTableDetail.StoredProcedureDetailDataTable)Util.CopyPartOfDataTable(in_dtBaseStoredProcedureDetail,
                    in_dtBaseStoredProcedureDetail.StoreProcedureNameColumn.ColumnName, Util.SetApostropheToString(strTempTableName));
                    dtCompareStoredProcedureDetail = (DBDSTableDetail.StoredProcedureDetailDataTable)Util.CopyPartOfDataTable(in_dtCompareStoredProcedureDetail,
                    in_dtCompareStoredProcedureDetail.StoreProcedureNameColumn.ColumnName, Util.SetApostropheToString(strTempTableName));
                }
                else if ((in_compareStatus & CompareStatus.Compare) != 0)
                {
                    dtCompareStoredProcedureDetail = (DBDSTableDetail.StoredProcedureDetailDataTable)Util.CopyPartOfDataTable(in_dtCompareStoredProcedureDetail,
                    in_dtCompareStoredProcedureDetail.StoreProcedureNameColumn.ColumnName, Util.SetApostropheToString(strTempTableName));
                }
                else
                {
                    dtBaseStoredProcedureDetail = (DBDSTableDetail.StoredProcedureDetailDataTable)Util.CopyPartOfDataTable(in_dtBaseStoredProcedureDetail,
                    in_dtBaseStoredProcedureDetail.StoreProcedureNameColumn.ColumnName, Util.SetApostropheToString(strTempTableName));
                }

                // One FillStoredProcedureHelper call per tree row; empty copies count as absent
                // there.
                FillStoredProcedureHelper(dtBaseStoredProcedureDetail, dtCompareStoredProcedureDetail, (CompareStatus) in_compareStatus);
            }

        }


        /// <summary>
        /// Fill the report with Store Procedure
        /// </summary>
        /// <param name="in_dtBaseStoredProcedureDetail"></param>
        /// <param name="in_dtCompareStoredProcedureDetail"></param>
        private void FillStoredProcedureHelper(DBDSTableDetail.StoredProcedureDetailDataTable in_dtBaseStoredProcedureDetail,
            DBDSTableDetail.StoredProcedureDetailDataTable in_dtCompareStoredProcedureDetail,
            CompareStatus in_eCompareStatus)
        {
            string strStoreProcedureName = string.Empty;
            string strBaseText = string.Empty;
            string strCompareText = string.Empty;
            bool bBaseIsEncrypted = false;
            bool bCompareIsEncrypted = false;
            DBDSReportAllObject.StoreProcedureRow drStoreProcedure = null;

            // Empty tables are treated like missing ones, so a side is written only when it has at
            // least one row.
            if (in_dtBaseStoredProcedureDetail == null || in_dtBaseStoredProcedureDetail.Count == 0)
                in_dtBaseStoredProcedureDetail = null;

            if (in_dtCompareStoredProcedureDetail == null || in_dtCompareStoredProcedureDetail.Count == 0)
                in_dtCompareStoredProcedureDetail = null;

            if (in_dtBaseStoredProcedureDetail == null && in_dtCompareStoredProcedureDetail == null)
            {
                ApplicationLog.WriteInfo("The FillStoredProcedureHelper() gets two empty rows");
                return;
            }
            // The text joins the Text column of every row via Util.ConcatinateRowOfColumn, unless
            // the first row is marked encrypted; then Util.ENCRYPTED_TEXT is stored instead.
            if (in_dtBaseStoredProcedureDetail != null)
            {
                bBaseIsEncrypted = in_dtBaseStoredProcedureDetail[0].IsEncrypted;
                if (!bBaseIsEncrypted)
                {
                    strBaseText = Util.ConcatinateRowOfColumn(in_dtBaseStoredProcedureDetail, in_dtBaseStoredProcedureDetail.TextColumn.ColumnName);
                }
                else
                {
                    strBaseText = Util.ENCRYPTED_TEXT;
                }
                strStoreProcedureName = in_dtBaseStoredProcedureDetail[0].StoreProcedureName;
            }

            if (in_dtCompareStoredProcedureDetail != null)
            {
                bCompareIsEncrypted = in_dtCompareStoredProcedureDetail[0].IsEncrypted;
                if (!bCompareIsEncrypted)
                {
                    strCompareText = Util.ConcatinateRowOfColumn(in_dtCompareStoredProcedureDetail, in_dtCompareStoredProcedureDetail.TextColumn.ColumnName);
                }
                else
                {
                    strCompareText = Util.ENCRYPTED_TEXT;
                }
                // When both sides exist, the compare side's name overwrites the base name.
                strStoreProcedureName = in_dtCompareStoredProcedureDetail[0].StoreProcedureName;
            }

            // A new StoreProcedure row is added on every call without a lookup, so each procedure
            // must reach this helper once per report.
            drStoreProcedure = m_dsReportTableDetails.StoreProcedure.AddStoreProcedureRow(strStoreProcedureName, (int)in_eCompareStatus);

            if (in_dtBaseStoredProcedureDetail != null)
            {
                // Each side present adds one ProcedureDetail row with its database, server,
                // version, encryption flag and text.
                m_dsReportTableDetails.ProcedureDetail.AddProcedureDetailRow(drStoreProcedure,
                 m_DBDiff.Base.DBName, m_DBDiff.Base.ServerName, m_DBDiff.Base.DBVersion,
                  bBaseIsEncrypted, strBaseText, (int)Util.REPORT_SIDE_BASE);
            }

            if (in_dtCompareStoredProcedureDetail != null)
            {
                m_dsReportTableDetails.ProcedureDetail.AddProcedureDetailRow(drStoreProcedure,
                    m_DBDiff.Compared.DBName, m_DBDiff.Compared.ServerName, m_DBDiff.Compared.DBVersion,
                    bCompareIsEncrypted, strCompareText, (int)Util.REPORT_SIDE_COMPARE);
            }
        }

        #endregion Fill Store Procedure

        #region Fill Function
        /// <summary>
        /// Set all Functions
        /// </summary>
        /// <param name="inStrFunction"></param>
        /// <param name="in_dtBaseFunctionDetail"></param>
        /// <param name="in_dtCompareFunctionDetail"></param>
        public void SetReportFunction(string inStrFunction,
            DBDSTableDetail.FunctionDetailDataTable in_dtBaseFunctionDetail,
            DBDSTableDetail.FunctionDetailDataTable in_dtCompareFunctionDetail)
        {

            // Delegates with DBDiff's filtered object tree.
            SetReportFunction(m_DBDiff.TreeAllObectsFiltered, inStrFunction, in_dtBaseFunctionDetail, in_dtCompareFunctionDetail);
        }

        /// <summary>
        /// Set all Functions
        /// </summary>
        /// <param name="inDsInitAllObjects"></param>
        /// <param name="inStrFunctionList"></param>
        /// <param name="in_dtBaseFunctionDetail"></param>
        /// <param name="in_dtCompareFunctionDetail"></param>
        public void SetReportFunction(DBDSInitAllObjects inDsInitAllObjects, string inStrFunctionList,
            DBDSTableDetail.FunctionDetailDataTable in_dtBaseFunctionDetail,
            DBDSTableDetail.FunctionDetailDataTable in_dtCompareFunctionDetail)
        {

            inStrFunctionList = Util.SetApostropheToString(inStrFunctionList);
            string strColumnName = inDsInitAllObjects.IFunction.FunctionNameColumn.ColumnName;
            // Only functions whose FunctionName is in the list are visited.
            DataRow[] rowsTablesCollection = inDsInitAllObjects.IFunction.Select(strColumnName + " IN(" + inStrFunctionList + ")");
            string strTempTableName = string.Empty;
            DBDSInitAllObjects.IFunctionRow drFunctions;
            DBDSTableDetail.FunctionDetailDataTable dtBaseFunctionDetail;
            DBDSTableDetail.FunctionDetailDataTable dtCompareFunctionDetail;
            CompareStatus in_compareStatus;
            foreach (DataRow drTemp in rowsTablesCollection)
            {
                drFunctions = (DBDSInitAllObjects.IFunctionRow) drTemp;
                dtBaseFunctionDetail = null;
                dtCompareFunctionDetail = null;

                in_compareStatus = (CompareStatus) drFunctions.Status;
                strTempTableName = drFunctions.FunctionName;
                // Both sides are copied first; the branches below copy again only the sides they
                // name, exactly as for stored procedures.
                dtBaseFunctionDetail = (DBDSTableDetail.FunctionDetailDataTable)Util.CopyPartOfDataTable(in_dtBaseFunctionDetail, 
                    in_dtBaseFunctionDetail.FunctionNameColumn.ColumnName, Util.SetApostropheToString(strTempTableName));
                dtCompareFunctionDetail = (DBDSTableDetail.FunctionDetailDataTable)Util.CopyPartOfDataTable(in_dtCompareFunctionDetail,
                    in_dtCompareFunctionDetail.FunctionNameColumn.ColumnName, Util.SetApostropheToString(strTempTableName));

                // The same flag tests as for procedures, including DifferentSPLength, decide which
                // sides are taken again.
                if ((in_compareStatus & CompareStatus.Different) != 0 || ((in_compareStatus & CompareStatus.DifferentSPLength) != 0))
                {
                    dtBaseFunctionDetail = (DBDSTableDetail.FunctionDetailDataTable)Util.CopyPartOfDataTable(in_dtBaseFunctionDetail, 
                    in_dtBaseFunctionDetail.FunctionNameColumn.ColumnName, Util.SetApostropheToString(strTempTableName));
                    dtCompareFunctionDetail = (DBDSTableDetail.FunctionDetailDataTable)Util.CopyPartOfDataTable(in_dtCompareFunctionDetail,
                    in_dtCompareFunctionDetail.FunctionNameColumn.ColumnName, Util.SetApostropheToString(strTempTableName));
                }
                else if ((in_compareStatus & CompareStatus.Compare) != 0)
                {
                    dtCompareFunctionDetail = (DBDSTableDetail.FunctionDetailDataTable)Util.CopyPartOfDataTable(in_dtCompareFunctionDetail,
                    in_dtCompareFunctionDetail.FunctionNameColumn.ColumnName, Util.SetApostropheToString(strTempTableName));
                }
                else
                {
                    dtBaseFunctionDetail = (DBDSTableDetail.FunctionDetailDataTable)Util.CopyPartOfDataTable(in_dtBaseFunctionDetail,
                    in_dtBaseFunctionDetail.FunctionNameColumn.ColumnName, Util.SetApostropheToString(strTempTableName));
                }

                FillFunctionHelper(dtBaseFunctionDetail, dtCompareFunctionDetail, in_compareStatus);
            }

        }


        /// <summary>
        /// Fill the report with Functions
        /// </summary>
        /// <param name="in_dtBaseFunctionDetail"></param>
        /// <param name="in_dtCompareFunctionDetail"></param>
        private void FillFunctionHelper(DBDSTableDetail.FunctionDetailDataTable in_dtBaseFunctionDetail,
            DBDSTableDetail.FunctionDetailDataTable in_dtCompareFunctionDetail,
            CompareStatus in_eCompareStatus)
        {
            string strFunctionName = string.Empty;
            string strBaseText = string.Empty;
            string strCompareText = string.Empty;
            bool bBaseIsEncrypted = false;
            bool bCompareIsEncrypted = false;
            DBDSReportAllObject.FunctionRow drFunction = null;

            // Empty tables count as absent; with neither side present the call is logged and
            // ignored.
            if (in_dtBaseFunctionDetail == null || in_dtBaseFunctionDetail.Count == 0)
                in_dtBaseFunctionDetail = null;

            if (in_dtCompareFunctionDetail == null || in_dtCompareFunctionDetail.Count == 0)
                in_dtCompareFunctionDetail = null;

            if (in_dtBaseFunctionDetail == null && in_dtCompareFunctionDetail == null)
            {
                ApplicationLog.WriteInfo("The FillStoredProcedureHelper() gets two empty rows");
                return;
            }
            if (in_dtBaseFunctionDetail != null)
            {
                // Encryption is read from the first row of each side; encrypted functions store
                // Util.ENCRYPTED_TEXT instead of their text.
                bBaseIsEncrypted = in_dtBaseFunctionDetail[0].IsEncrypted;
                if (!bBaseIsEncrypted)
                {
                    strBaseText = Util.ConcatinateRowOfColumn(in_dtBaseFunctionDetail, in_dtBaseFunctionDetail.TextColumn.ColumnName);
                }
                else
                {
                    strBaseText = Util.ENCRYPTED_TEXT;
                }
                strFunctionName = in_dtBaseFunctionDetail[0].FunctionName;
            }

            if (in_dtCompareFunctionDetail != null)
            {
                bCompareIsEncrypted = in_dtCompareFunctionDetail[0].IsEncrypted;
                if (!bCompareIsEncrypted)
                {
                    strCompareText = Util.ConcatinateRowOfColumn(in_dtCompareFunctionDetail, in_dtCompareFunctionDetail.TextColumn.ColumnName);
                }
                else
                {
                    strCompareText = Util.ENCRYPTED_TEXT;
                }
                strFunctionName = in_dtCompareFunctionDetail[0].FunctionName;
            }

            // A new Function row is added on every call, named from the compare side when both
            // exist.
            drFunction = m_dsReportTableDetails.Function.AddFunctionRow(strFunctionName, (int)in_eCompareStatus);

            if (in_dtBaseFunctionDetail != null)
            {
                m_dsReportTableDetails.FunctionDetail.AddFunctionDetailRow(drFunction,
                 m_DBDiff.Base.DBName, m_DBDiff.Base.ServerName, m_DBDiff.Base.DBVersion,
                  bBaseIsEncrypted, strBaseText, (int)Util.REPORT_SIDE_BASE);
            }

            if (in_dtCompareFunctionDetail != null)
            {
                m_dsReportTableDetails.FunctionDetail.AddFunctionDetailRow(drFunction,
                    m_DBDiff.Compared.DBName, m_DBDiff.Compared.ServerName, m_DBDiff.Compared.DBVersion,
                    bCompareIsEncrypted, strCompareText, (int)Util.REPORT_SIDE_COMPARE);
            }
        }


        #endregion Fill Function

        #region Fill View
        /// <summary>
        /// Set all Views
        /// </summary>
        /// <param name="inStrViewList"></param>
        /// <param name="in_dtBaseViewDetail"></param>
        /// <param name="in_dtCompareViewDetail"></param>
        /// <param name="in_dtBaseViewTextDetail"></param>
        /// <param name="in_dtCompareViewTextDetail"></param>
        public void SetReportViews(string inStrViewList,
            DBDSTableDetail.ViewDetailDataTable in_dtBaseViewDetail,
            DBDSTableDetail.ViewDetailDataTable in_dtCompareViewDetail,
            DBDSTableDetail.ViewTextDataTable in_dtBaseViewTextDetail,
            DBDSTableDetail.ViewTextDataTable in_dtCompareViewTextDetail)
        {

            // Delegates with DBDiff's filtered object tree.
            SetReportViews(m_DBDiff.TreeAllObectsFiltered, inStrViewList, in_dtBaseViewDetail, in_dtCompareViewDetail, 
                in_dtBaseViewTextDetail, in_dtCompareViewTextDetail);
        }

        /// <summary>
        /// Set all Views
        /// </summary>
        /// <param name="inDsInitAllObjects"></param>
        /// <param name="inStrViewList"></param>
        /// <param name="in_dtBaseViewDetail"></param>
        /// <param name="in_dtCompareViewDetail"></param>
        /// <param name="in_dtBaseViewTextDetail"></param>
        /// <param name="in_dtCompareViewTextDetail"></param>
        public void SetReportViews(DBDSInitAllObjects inDsInitAllObjects, string inStrViewList,
            DBDSTableDetail.ViewDetailDataTable in_dtBaseViewDetail,
            DBDSTableDetail.ViewDetailDataTable in_dtCompareViewDetail,
            DBDSTableDetail.ViewTextDataTable in_dtBaseViewTextDetail,
            DBDSTableDetail.ViewTextDataTable in_dtCompareViewTextDetail)
		{

			inStrViewList = Util.SetApostropheToString(inStrViewList);
			string strColumnName = inDsInitAllObjects.IView.ViewNameColumn.ColumnName;
			// Only views whose ViewName is in the list are visited.
			DataRow[] rowsTablesCollection = inDsInitAllObjects.IView.Select(strColumnName + " IN(" + inStrViewList + ")");
			string strTempViewName = string.Empty;
			DBDSInitAllObjects.IViewRow drView;
			DBDSTableDetail.ViewDetailDataTable dtBaseViewDetail;
			DBDSTableDetail.ViewDetailDataTable dtCompareViewDetail;
            CompareStatus in_compareStatus;
			DBDSTableDetail.ViewTextDataTable dtBaseViewTextDetail;
			DBDSTableDetail.ViewTextDataTable dtCompareViewTextDetail;

			foreach (DataRow drTemp in rowsTablesCollection)
			{
				drView = (DBDSInitAllObjects.IViewRow) drTemp;
				dtBaseViewDetail = null;
				dtCompareViewDetail = null;

                in_compareStatus = (CompareStatus)drView.Status;
				strTempViewName = drView.ViewName;

				dtBaseViewTextDetail = null;
				dtCompareViewTextDetail = null;

				// Only the text tables are null-checked before copying; the column-detail tables
				// are used directly in the cases below.
				if(in_dtBaseViewTextDetail != null)
					dtBaseViewTextDetail = (DBDSTableDetail.ViewTextDataTable)Util.CopyPartOfDataTable(in_dtBaseViewTextDetail,
					in_dtBaseViewTextDetail.ViewNameColumn.ColumnName, Util.SetApostropheToString(strTempViewName));
				if(in_dtCompareViewTextDetail != null)
					dtCompareViewTextDetail = (DBDSTableDetail.ViewTextDataTable)Util.CopyPartOfDataTable(in_dtCompareViewTextDetail,
					in_dtCompareViewTextDetail.ViewNameColumn.ColumnName, Util.SetApostropheToString(strTempViewName));

				// Text goes first: it creates the view row with the tree status, and
				// FillViewDetailHelper later finds and reuses that row.
				FillViewTextHelper(dtBaseViewTextDetail, dtCompareViewTextDetail, (CompareStatus)drView.Status);
			
					// The switch matches exact status values only; a value not listed adds no
					// column rows for the view, only the text written above.
					switch ((CompareStatus)in_compareStatus)
					{
						// The combined None|Base value adds no column rows for the view.
						case CompareStatus.None | CompareStatus.Base: 

							break;
						// For an unchanged view both copies are taken, but columns are written
						// only when the base copy is non-null, and then from the base rows.
						case CompareStatus.None:
							dtBaseViewDetail = (DBDSTableDetail.ViewDetailDataTable)Util.CopyPartOfDataTable(in_dtBaseViewDetail,
								in_dtBaseViewDetail.ViewNameColumn.ColumnName, Util.SetApostropheToString(strTempViewName));
							dtCompareViewDetail = (DBDSTableDetail.ViewDetailDataTable)Util.CopyPartOfDataTable(in_dtCompareViewDetail,
								in_dtCompareViewDetail.ViewNameColumn.ColumnName, Util.SetApostropheToString(strTempViewName));
							if (dtBaseViewDetail != null)
							{
								SetReportPerView(CompareStatus.None, dtBaseViewDetail, dtCompareViewDetail);
							}
							break;
						// Base-only view: SetReportPerView writes every base column with status
						// Base.
						case CompareStatus.Base:
							dtBaseViewDetail = (DBDSTableDetail.ViewDetailDataTable)Util.CopyPartOfDataTable(in_dtBaseViewDetail,
								in_dtBaseViewDetail.ViewNameColumn.ColumnName, Util.SetApostropheToString(strTempViewName));
							if (dtBaseViewDetail != null)
							{
								SetReportPerView(CompareStatus.Base, dtBaseViewDetail, null);
							}
							break;

						// Compare-only view: every compare column is written with status Compare.
						case CompareStatus.Compare:
							dtCompareViewDetail = (DBDSTableDetail.ViewDetailDataTable)Util.CopyPartOfDataTable(in_dtCompareViewDetail,
								in_dtCompareViewDetail.ViewNameColumn.ColumnName, Util.SetApostropheToString(strTempViewName));
							if (dtCompareViewDetail != null)
							{
								SetReportPerView(CompareStatus.Compare, null, dtCompareViewDetail);
							}
							break;

						// Changed views are aligned column by column in SetReportPerView under
						// status Different.
						case CompareStatus.DifferentColumn:
						case CompareStatus.Different:
							dtBaseViewDetail = (DBDSTableDetail.ViewDetailDataTable)Util.CopyPartOfDataTable(in_dtBaseViewDetail,
								in_dtBaseViewDetail.ViewNameColumn.ColumnName, Util.SetApostropheToString(strTempViewName));
							dtCompareViewDetail = (DBDSTableDetail.ViewDetailDataTable)Util.CopyPartOfDataTable(in_dtCompareViewDetail,
								in_dtCompareViewDetail.ViewNameColumn.ColumnName, Util.SetApostropheToString(strTempViewName));
							SetReportPerView(CompareStatus.Different, dtBaseViewDetail, dtCompareViewDetail);
							break;
					}
	
			}

        }

        /// <summary>
        /// Writes a view's columns. Unchanged or single-side views get every row directly. Views
        /// present on both sides have their columns aligned around the names they share, so columns
        /// in one view only appear between the shared columns that surround them.
        /// </summary>
        private void SetReportPerView(CompareStatus in_compareStatus,
           DBDSTableDetail.ViewDetailDataTable in_dtBaseViewDetail,
           DBDSTableDetail.ViewDetailDataTable in_dtCompareViewDetail)
        {
            CompareStatus compStat = CompareStatus.Base;
            int i = 0;

            // Empty tables count as absent; with neither side present the call is logged and
            // nothing is added.
            if (in_dtBaseViewDetail == null || in_dtBaseViewDetail.Count == 0)
                in_dtBaseViewDetail = null;

            if (in_dtCompareViewDetail == null || in_dtCompareViewDetail.Count == 0)
                in_dtCompareViewDetail = null;

            if (in_dtBaseViewDetail == null && in_dtCompareViewDetail == null)
            {
                ApplicationLog.WriteInfo("The SetReportPerView() gets two empty rows");
                return;
            }
            int iBaseCount;

            StringBuilder strCompared = new StringBuilder();
            string select = null;
            DBDSTableDetail.ViewDetailRow drBaseViewDetail = null, drCompareViewDetail = null;
            // Unchanged view: each base row is passed as both sides, so both detail rows carry
            // base values and the column status becomes None.
            if (in_compareStatus == CompareStatus.None)
            {
                iBaseCount = in_dtBaseViewDetail.Count;
                for (i = 0; i < iBaseCount; i++)
                {
                    drBaseViewDetail = in_dtBaseViewDetail[i];
                    compStat = CompareStatus.None;
                    FillViewDetailHelper(compStat, drBaseViewDetail, drBaseViewDetail);
                }
                return;
            }
            else if (in_dtCompareViewDetail == null)
            {
                iBaseCount = in_dtBaseViewDetail.Count;
                for (i = 0; i < iBaseCount; i++)
                {
                    drBaseViewDetail = in_dtBaseViewDetail[i];
                    compStat = CompareStatus.Base;
                    FillViewDetailHelper(compStat, drBaseViewDetail, null);
                }
                return;
            }
            else if (in_dtBaseViewDetail == null)
            {
                iBaseCount = in_dtCompareViewDetail.Count;
                for (i = 0; i < in_dtCompareViewDetail.Count; i++)
                {
                    drCompareViewDetail = in_dtCompareViewDetail[i];
                    compStat = CompareStatus.Compare;
                    FillViewDetailHelper(compStat, null, drCompareViewDetail);
                }
                return;
            }
            // Builds a quoted, comma-terminated list of the compare view's column names.
            foreach (DBDSTableDetail.ViewDetailRow dr in in_dtCompareViewDetail.Rows)
            {
                strCompared = strCompared.Append("'" + dr.ColumnName + "',");
            }
            // The list appends a copy of itself minus the trailing comma, so each name appears
            // twice; for compare columns A and B, "'A','B'," becomes "'A','B','A','B'", which
            // still works as an IN list.
            strCompared = strCompared.Append(strCompared.ToString(), 0, strCompared.Length - 1);

            select = string.Format("ColumnName in ({0})", strCompared.ToString());
            System.Data.DataRow[] arMutualColumns = null;
            // These are the base rows whose names also occur in the compare view: the shared
            // columns.
            arMutualColumns = in_dtBaseViewDetail.Select(select);

            Storage.DSMutualCols dsCompJoin = new Storage.DSMutualCols();
            Storage.DSMutualCols dsBaseJoin = new Storage.DSMutualCols();

            //select mutual columns
            fillMutualColumns(arMutualColumns, dsCompJoin, in_dtCompareViewDetail, "ComparedColumn", "ComparedOriginalPosition");
            // dsCompJoin holds positions in the compare view, dsBaseJoin positions in the base
            // view; dsCompJoin goes to fillViewColumns' first parameter, dsBaseJoin to its second.
            fillMutualColumns(arMutualColumns, dsBaseJoin, in_dtBaseViewDetail, "BaseColumn", "BaseOriginalPosition");
            //build the view
            fillViewColumns(dsCompJoin, dsBaseJoin, in_dtBaseViewDetail, in_dtCompareViewDetail);

        }

        /// <summary>
        /// Align view's columns
        /// </summary>
        /// <param name="in_dsBaseMyDataset"> Dataset with base common columns.</param>
        /// <param name="in_dsComparedMyDataset">Dataset with compared common columns.</param>
        private void fillViewColumns(Storage.DSMutualCols in_dsBaseMyDataset, Storage.DSMutualCols in_dsComparedMyDataset, DBDSTableDetail.ViewDetailDataTable in_dtBaseViewDetails, DBDSTableDetail.ViewDetailDataTable in_dtComparedViewDetails)
        {
            // Aligns the two views gap by gap between consecutive shared columns. Example: base
            // A,X,B and compare A,B,Y give A paired as Different, then X as Base. Next come B
            // paired as Different and Y as Compare.
            int iDistBase, iDistCompared;
            int iStartCompThere = 0;
            int iStartBaseThere = 0;
            DBDSTableDetail.ViewDetailRow eleThereBase, eleThereCompare;
            int iCount = 0;
            // Rows 0 and last of each dataset are the start and end markers, so i walks every gap,
            // including the one after the last shared column.
            for (int i = 1; i <= in_dsBaseMyDataset.Tables["MutualColumns"].Rows.Count - 1; i++)
            {
                // As called, in_dsBaseMyDataset holds compare-view positions, so iDistBase is the
                // number of compare-only columns in this gap; iDistCompared counts base-only
                // columns.
                iDistBase = ((Storage.DSMutualCols.MutualColumnsRow)in_dsBaseMyDataset.Tables["MutualColumns"].Rows[i]).Position -
                    ((Storage.DSMutualCols.MutualColumnsRow)in_dsBaseMyDataset.Tables["MutualColumns"].Rows[i - 1]).Position - 1; // Compute distance between 2 
                //common columns in base dataset.
                iDistCompared = ((Storage.DSMutualCols.MutualColumnsRow)in_dsComparedMyDataset.Tables["MutualColumns"].Rows[i]).Position -
                    ((Storage.DSMutualCols.MutualColumnsRow)in_dsComparedMyDataset.Tables["MutualColumns"].Rows[i - 1]).Position - 1;// Compute distance 
                //between 2 common columns in compared dataset.

                iStartBaseThere = ((Storage.DSMutualCols.MutualColumnsRow)in_dsBaseMyDataset.Tables["MutualColumns"].Rows[i - 1]).Position + 1;
                // Following the same swap, iStartCompThere is the base-view index where the gap
                // starts and iStartBaseThere the compare-view index.
                iStartCompThere = ((Storage.DSMutualCols.MutualColumnsRow)in_dsComparedMyDataset.Tables["MutualColumns"].Rows[i - 1]).Position + 1;
                // The loop runs over the longer of the two gaps plus one step, the last step
                // pairing the next shared column.
                iCount = iDistBase >= iDistCompared ? iDistBase : iDistCompared;
                for (int j = 0; j <= iCount; j++)
                {
                    // bBaseEnd tests the base view and bCompEnd the compare view; the loop stops
                    // only when both have run out.
                    bool bBaseEnd = ((iStartCompThere + j) >= in_dtBaseViewDetails.Rows.Count);
                    bool bCompEnd = ((iStartBaseThere + j) >= in_dtComparedViewDetails.Rows.Count);
                    if (bBaseEnd)
                    {
                        if (bCompEnd)
                        {
                            // In the final gap iCount is over a thousand because of the end
                            // marker, so the loop always ends here once both views are exhausted,
                            // before reaching j == iCount.
                            break;
                        }
                    }
                    // Columns found only in the base view within this gap are written with status
                    // Base.
                    if ((iStartCompThere + j < iStartCompThere + iDistCompared) && !bBaseEnd)
                    {
                        eleThereBase = in_dtBaseViewDetails[iStartCompThere + j];
                        FillViewDetailHelper(CompareStatus.Base, eleThereBase, null);
                    }
                    // Columns found only in the compare view within this gap are written with
                    // status Compare.
                    if ((iStartBaseThere + j < iStartBaseThere + iDistBase) && !bCompEnd)
                    {
                        eleThereCompare = in_dtComparedViewDetails[iStartBaseThere + j];
                        FillViewDetailHelper(CompareStatus.Compare, null, eleThereCompare);
                    }
                    // At the end of the gap, the next shared column of each view is paired: the
                    // base row from the base positions and the compare row from the compare
                    // positions.
                    if (j == iCount)
                    {
                        eleThereCompare = in_dtBaseViewDetails[((Storage.DSMutualCols.MutualColumnsRow)in_dsComparedMyDataset.Tables["MutualColumns"].Rows[i]).Position];
                        eleThereBase = in_dtComparedViewDetails[((Storage.DSMutualCols.MutualColumnsRow)in_dsBaseMyDataset.Tables["MutualColumns"].Rows[i]).Position];
                        FillViewDetailHelper(CompareStatus.Different, eleThereCompare, eleThereBase);
                    }
                }
            }
        }

        /// <summary>
        /// build  a dataset with all view common columns
        /// </summary>
        /// <param name="in_arMutualColumn">array with other objects' visible column</param>
        /// <param name="in_dsMutualCols">Dataset where save result</param>
        /// <param name="in_ViewDetails">view which is to be compared</param>
        /// <param name="in_strColumnName">column which result would be base object or compered base </param>
        /// <param name="in_strColumnPosition">column which result would be base object or compered position</param>
        private void fillMutualColumns(System.Data.DataRow[] in_arMutualColumn, Storage.DSMutualCols in_dsMutualCols, DBDSTableDetail.ViewDetailDataTable in_ViewDetails, string in_strColumnName, string in_strColumnPosition)
        {
            // Fills one side's MutualColumns table with a start marker, every column of that view
            // whose name is shared, in view order with its row index, and an end marker.
            int iCount = 0;
            Storage.DSMutualCols.MutualColumnsRow row = (Storage.DSMutualCols.MutualColumnsRow)in_dsMutualCols.Tables["MutualColumns"].NewRow();

            //add a row for the begining of the View, to know the distance between dataset

            row.ColumnName = "";
            // The start marker at -1 makes the first gap start at index 0; for a first shared
            // column at 0 the gap is 0 - (-1) - 1 = 0.
            row.Position = -1;
            in_dsMutualCols.Tables["MutualColumns"].Rows.Add(row);

            string strTempCollumnBase;
            int iPosCollytBase;
            // Positions are row indexes in the view detail table; shared names are matched
            // exactly, and the first match ends the inner search.
            for (int i = 0; i < in_ViewDetails.Count; i++)
            {
                strTempCollumnBase = "";
                iPosCollytBase = 0;
                for (int j = 0; j < in_arMutualColumn.Length; j++)
                {
                    if (in_ViewDetails[i].ColumnName == ((DBDSTableDetail.ViewDetailRow)in_arMutualColumn[j]).ColumnName)
                    {
                        strTempCollumnBase = ((DBDSTableDetail.ViewDetailRow)in_arMutualColumn[j]).ColumnName;
                        iPosCollytBase = i;
                        break;
                    }
                }
                // Only shared columns get rows, so both sides hold the same number of rows when
                // shared names are unique, and they are paired by rank, not by name.
                if (strTempCollumnBase.Length > 0)
                {
                    Storage.DSMutualCols.MutualColumnsRow row11 = (Storage.DSMutualCols.MutualColumnsRow)in_dsMutualCols.Tables["MutualColumns"].NewRow();
                    row11.ColumnName = strTempCollumnBase;
                    row11.Position = iPosCollytBase;

                    in_dsMutualCols.Tables["MutualColumns"].Rows.Add(row11);
                    row11.ColumnName = strTempCollumnBase;
                    row11.Position = iPosCollytBase;
                    row11.AcceptChanges();
                    iCount++;
                }
            }

            //add new row for view's end limiter.
            row = (Storage.DSMutualCols.MutualColumnsRow)in_dsMutualCols.Tables["MutualColumns"].NewRow();
            row.ColumnName = "";
            // The end marker lies 1000 past the view's row count, so the last gap is always longer
            // than what remains of either view; for a view of 3 rows it sits at 1003.
            row.Position = in_ViewDetails.Count + 1000;
            in_dsMutualCols.Tables["MutualColumns"].Rows.Add(row);
        }

        /// <summary>
        /// Adds view properties to report's xml
        /// </summary>
        /// <param name="in_compareStatus"></param>
        /// <param name="in_drBaseViewDetail"></param>
        /// <param name="in_drCompareViewDetail"></param>
        private void FillViewDetailHelper(CompareStatus in_compareStatus, DBDSTableDetail.ViewDetailRow in_drBaseViewDetail, DBDSTableDetail.ViewDetailRow in_drCompareViewDetail)
        {
            // Writes one view column for one or both sides and sets its status from comparing the
            // two rows.
            DBDSReportAllObject.ViewRow drView = null;

            DBDSReportAllObject.ViewColumnRow drViewColumn = null;

            string strViewName = string.Empty;
            string strColumnName = string.Empty;

            #region Fill Property Branch
            if (in_drBaseViewDetail != null)
            {
                strViewName = in_drBaseViewDetail.ViewName;
                strColumnName = in_drBaseViewDetail.ColumnName;
                // As for table columns, text, ntext and image get length 16 in the source row,
                // which also makes two such columns compare equal on length.
                if (in_drBaseViewDetail.DataType == "text" || in_drBaseViewDetail.DataType == "ntext" || in_drBaseViewDetail.DataType == "image")
                    in_drBaseViewDetail.CharMaxLength = 16;
            }
            else if (in_drCompareViewDetail != null)
            {
                strViewName = in_drCompareViewDetail.ViewName;
                strColumnName = in_drCompareViewDetail.ColumnName;
                if (in_drCompareViewDetail.DataType == "text" || in_drCompareViewDetail.DataType == "ntext" || in_drCompareViewDetail.DataType == "image")
                    in_drCompareViewDetail.CharMaxLength = 16;
            }
            else
            {
                ApplicationLog.WriteInfo("The FillViewDetailHelper() gets two empty rows");
                return;
            }
            #endregion

            // The view row is usually already there from the text step; otherwise it is created
            // with this call's status.
            DataRow[] drRows = m_dsReportTableDetails.View.Select(m_dsReportTableDetails.View.ViewNameColumn.ColumnName + "=" +
                Util.SetApostropheToString(strViewName));
            if (drRows == null || drRows.Length == 0)
                drView = m_dsReportTableDetails.View.AddViewRow(strViewName, (int)in_compareStatus);
            else
                drView = (DBDSReportAllObject.ViewRow)drRows[0];

            // The column row is created once per view and column; unlike its creation status, its
            // Status is overwritten at the end of every call.
            drRows = m_dsReportTableDetails.ViewColumn.Select(m_dsReportTableDetails.ViewColumn.ViewNameColumn.ColumnName + "=" +
                Util.SetApostropheToString(strViewName) + " AND " + m_dsReportTableDetails.ViewColumn.ColumnNameColumn.ColumnName + "=" +
                Util.SetApostropheToString(strColumnName));
            if (drRows == null || drRows.Length == 0)
            {
                drViewColumn = m_dsReportTableDetails.ViewColumn.AddViewColumnRow(strColumnName, drView, (int)in_compareStatus);
            }
            else
                drViewColumn = (DBDSReportAllObject.ViewColumnRow)drRows[0];

            // One ViewColumnDetail row is added per side given, tagged with that side's database,
            // server, version and side constant.
            if (in_drBaseViewDetail != null)
            {
                m_dsReportTableDetails.ViewColumnDetail.AddViewColumnDetailRow(strColumnName, strViewName, m_DBDiff.Base.DBName, m_DBDiff.Base.ServerName, m_DBDiff.Base.DBVersion, in_drBaseViewDetail.DataType,
                    in_drBaseViewDetail.CharMaxLength, in_drBaseViewDetail.AllowNull, in_drBaseViewDetail.ColumnDefault,
                    in_drBaseViewDetail.NumericPrecision, in_drBaseViewDetail.NumericScale,
                    in_drBaseViewDetail.IdentitySeed, in_drBaseViewDetail.IdentityIncrement, Util.REPORT_SIDE_BASE);

            }
            if (in_drCompareViewDetail != null)
            {
                m_dsReportTableDetails.ViewColumnDetail.AddViewColumnDetailRow(strColumnName, strViewName, m_DBDiff.Compared.DBName, m_DBDiff.Compared.ServerName, m_DBDiff.Compared.DBVersion, in_drCompareViewDetail.DataType,
                    in_drCompareViewDetail.CharMaxLength, in_drCompareViewDetail.AllowNull, in_drCompareViewDetail.ColumnDefault,
                    in_drCompareViewDetail.NumericPrecision, in_drCompareViewDetail.NumericScale, 
                    in_drCompareViewDetail.IdentitySeed, in_drCompareViewDetail.IdentityIncrement, Util.REPORT_SIDE_COMPARE);
            }
            // With both sides, the column is None when name, type, length, nullability, default,
            // precision, scale, identity seed and increment all match, otherwise Different; with
            // one side it is Base or Compare.
            if (in_drBaseViewDetail != null && in_drCompareViewDetail != null)
            {
                if ((in_drBaseViewDetail.ColumnName == in_drCompareViewDetail.ColumnName)
                && (in_drBaseViewDetail.DataType == in_drCompareViewDetail.DataType)
                && (in_drBaseViewDetail.CharMaxLength == in_drCompareViewDetail.CharMaxLength)
                && (in_drBaseViewDetail.AllowNull == in_drCompareViewDetail.AllowNull)
                && (in_drBaseViewDetail.ColumnDefault == in_drCompareViewDetail.ColumnDefault)
                && (in_drBaseViewDetail.NumericPrecision == in_drCompareViewDetail.NumericPrecision)
                && (in_drBaseViewDetail.NumericScale == in_drCompareViewDetail.NumericScale)
                && (in_drBaseViewDetail.IdentitySeed == in_drCompareViewDetail.IdentitySeed)
                && (in_drBaseViewDetail.IdentityIncrement == in_drCompareViewDetail.IdentityIncrement))
                {
                    drViewColumn.Status = (int)CompareStatus.None;
                }
                else
                {
                    drViewColumn.Status = (int)CompareStatus.Different;
                }
            }
            else if (in_drBaseViewDetail != null)
            {
                drViewColumn.Status = (int)CompareStatus.Base;
            }
            else
            {
                drViewColumn.Status = (int)CompareStatus.Compare;
            }
        }

        /// <summary>
        /// Writes the view text for each side present; empty tables count as absent.
        /// </summary>
        private void FillViewTextHelper(
            DBDSTableDetail.ViewTextDataTable in_dtBaseViewText,
            DBDSTableDetail.ViewTextDataTable in_dtCompareViewText,
            CompareStatus in_compareStatus)
        {
            string strBaseText = string.Empty;
            string strCompareText = string.Empty;
            string strViewName = string.Empty;
            string strDBName = string.Empty;
            string strServerName = string.Empty;
            int iDBVersion = 0;
            bool bIsEncrypted = false;
            int iSide = 0;

            if (in_dtBaseViewText == null || in_dtBaseViewText.Count == 0)
                in_dtBaseViewText = null;

            if (in_dtCompareViewText == null || in_dtCompareViewText.Count == 0)
                in_dtCompareViewText = null;

            if (in_dtBaseViewText == null && in_dtCompareViewText == null)
            {
                ApplicationLog.WriteInfo("The FillViewTextHelper() gets two empty rows");
                return;
            }
            if (in_dtBaseViewText != null)
            {
                strViewName = in_dtBaseViewText[0].ViewName;
                strDBName = m_DBDiff.Base.DBName;
                strServerName = m_DBDiff.Base.ServerName;
                iDBVersion = m_DBDiff.Base.DBVersion;

                // Encryption is read from the first row; encrypted views store Util.ENCRYPTED_TEXT
                // instead of their concatenated text.
                bIsEncrypted = in_dtBaseViewText[0].IsEncrypted;
                if (!bIsEncrypted)
                {
                    strBaseText = Util.ConcatinateRowOfColumn(in_dtBaseViewText, in_dtBaseViewText.TextColumn.ColumnName);
                }
                else
                {
                    strBaseText = Util.ENCRYPTED_TEXT;
                }
                iSide = Util.REPORT_SIDE_BASE;
                // Each side makes a separate call, so a view present on both sides gets two
                // ViewTextDetail rows under one view row.
                FillViewTextHelper(strViewName, strBaseText, strDBName, strServerName, iDBVersion, bIsEncrypted, iSide, in_compareStatus);

            }
            if (in_dtCompareViewText != null)
            {
                strViewName = in_dtCompareViewText[0].ViewName;
                strDBName = m_DBDiff.Compared.DBName;
                strServerName = m_DBDiff.Compared.ServerName;
                iDBVersion = m_DBDiff.Compared.DBVersion;
                bIsEncrypted = in_dtCompareViewText[0].IsEncrypted;
                if (!bIsEncrypted)
                {
                    strCompareText = Util.ConcatinateRowOfColumn(in_dtCompareViewText, in_dtCompareViewText.TextColumn.ColumnName);
                }
                else
                {
                    strCompareText = Util.ENCRYPTED_TEXT;
                }

                iSide = Util.REPORT_SIDE_COMPARE;
                FillViewTextHelper(strViewName, strCompareText, strDBName, strServerName, iDBVersion, bIsEncrypted, iSide, in_compareStatus);
            }

        }

        /// <summary>
        /// Finds or creates the view row by name with the given status, then adds one text detail
        /// row for one side.
        /// </summary>
        private void FillViewTextHelper(string in_strViewName, string in_strViewText, string in_strDBName, string in_strServerName, int in_iDBVersion, bool in_IsEncrypted, int in_iSide, CompareStatus in_compareStatus)
        {
            DBDSReportAllObject.ViewRow drView = null;

            DataRow[] drRows = m_dsReportTableDetails.View.Select(m_dsReportTableDetails.View.ViewNameColumn.ColumnName + "=" +
                           Util.SetApostropheToString(in_strViewName));
            if (drRows == null || drRows.Length == 0)
            {
                drView = m_dsReportTableDetails.View.AddViewRow(in_strViewName, (int)in_compareStatus);
            }
            else
            {
                drView = (DBDSReportAllObject.ViewRow)drRows[0];
            }

            m_dsReportTableDetails.ViewTextDetail.AddViewTextDetailRow(in_strViewText, drView, in_strDBName, in_strServerName, in_iDBVersion, in_IsEncrypted, in_iSide);
        }
        #endregion FIll View

		/// <summary>
		/// Returns a new DataSet merging DBDiff's primary-key list, base data and compare data,
		/// with every data row stamped with its side's server, database and table list.
		/// </summary>
		public System.Data.DataSet SetReportDataTablesFlat()
		{
			System.Data.DataSet reportingDataSet = new System.Data.DataSet();

			//primary keys
			reportingDataSet.Merge(m_DBDiff.TableData.PrimeryKeyList);

            // Merged rows are then found by the source table's name and overwritten; the TableName
            // column receives BaseDataTableList for every row.
            reportingDataSet.Merge(m_DBDiff.TableData.BaseData);
            foreach (Storage.DBDSTableData.BaseDataRow row in reportingDataSet.Tables[m_DBDiff.TableData.BaseData.TableName].Rows)
            {
                row.ServerName = m_DBDiff.Base.ServerName;
                row.DBName = m_DBDiff.Base.DBName;
                row.TableName = m_DBDiff.BaseDataTableList;
            }
            // Compare rows get the Compared server and database and CompareDataTableList as their
            // table name.
            reportingDataSet.Merge(m_DBDiff.TableData.CompareData);
            foreach (Storage.DBDSTableData.CompareDataRow row in reportingDataSet.Tables[m_DBDiff.TableData.CompareData.TableName].Rows)
            {
                row.ServerName = m_DBDiff.Compared.ServerName;
                row.DBName = m_DBDiff.Compared.DBName;
                row.TableName = m_DBDiff.CompareDataTableList;
            }
			return reportingDataSet;
		}

		//Generate the XML for the Diff Data
		public void SetReportDataCustomTables(System.Data.DataTable dtKeyColumns,
			ListView lvReportSource,
			string strBaseDBVersionName, int iBaseDBVersion, string strBaseServerName, string strBaseDBName, string strBaseTableName,
			string strComparedDBVersionName, int iComparedDBVersion, string strComparedServerName, string strComparedDBName, string strComparedTableName)
		{
			// Builds the data-difference XML from list-view items, each tagged with a pair of
			// Hashtables, and replaces any earlier m_dsReport.
			m_dsReport = new Storage.DBDSReportData();
			// The primary-key header row is added before the empty check, so
			// m_dsReport.PrimeryKey[0] always exists.
			m_dsReport.PrimeryKey.AddPrimeryKeyRow();
			// With no items the method returns before the DB rows are added and before any file is
			// written, so an earlier data XML file stays in place.
			if (lvReportSource.Items.Count == 0)
				return;

			// One DB row per side, with names and versions supplied by the caller rather than read
			// from DBDiff.
			m_dsReport.DB.AddDBRow(strBaseDBName, strBaseServerName, strBaseDBVersionName, iBaseDBVersion, Util.REPORT_SIDE_BASE);
			m_dsReport.DB.AddDBRow(strComparedDBName, strComparedServerName, strComparedDBVersionName, iComparedDBVersion, Util.REPORT_SIDE_COMPARE);

			ListViewItem item;
			string KeyCollumns = string.Empty;
            DBDSReportData.PrimeryKeyRow drPrP = m_dsReport.PrimeryKey[0];
			for (int i = 0; i < dtKeyColumns.Rows.Count; i++)
			{
				// Each key row takes ItemArray[0] and [1] as strings, in the places where
				// SetReportDataTables puts ColumnName and DataType, with the loop index as order;
				// a non-string value throws on the cast.
				m_dsReport.PrimeryKeyList.AddPrimeryKeyListRow(strComparedTableName, (string)dtKeyColumns.Rows[i].ItemArray[0], (string)dtKeyColumns.Rows[i].ItemArray[1], i, drPrP);
				KeyCollumns += (string)dtKeyColumns.Rows[i].ItemArray[0];
				if (i < dtKeyColumns.Rows.Count - 1)
				{
					KeyCollumns += ",";
				}
			}

            System.Collections.ArrayList arrFirstTable = new System.Collections.ArrayList();
            System.Collections.ArrayList arrSecondTable = new System.Collections.ArrayList();
			System.Collections.ArrayList arrSame = new System.Collections.ArrayList();
			Hashtable oBase, oCompared;
			for (int i = 0; i < lvReportSource.Items.Count; i++)
			{
				// Each item's Tag must be a Hashtable[] with at least two entries: base values at
				// 0, compared values at 1.
				oBase = ((Hashtable[])lvReportSource.Items[i].Tag)[0];
				oCompared = ((Hashtable[])lvReportSource.Items[i].Tag)[1];

				// Items with both sides go to arrFirstTable and are written as differences. Items
				// with only the base side go to arrSecondTable and are written to the Base branch.
				// All other items go to arrSame and are written to the Compare branch.
				if (oBase != null && oCompared != null) //Diff Rows
					arrFirstTable.Add(lvReportSource.Items[i]);
				else if (oBase != null) // New Rows in the Compared
					arrSecondTable.Add(lvReportSource.Items[i]);
				else // Old Rows in the Original
					arrSame.Add(lvReportSource.Items[i]);
			}

            #region Data Same
			if (arrSame.Count > 0)
			{
                DBDSReportData.CompareRow drCompare = m_dsReport.Compare.AddCompareRow();

				#region Create columns
				// Report columns are named after the list-view headers and added once; a header
				// already present is skipped.
				for (int c = 0; c < lvReportSource.Columns.Count; c++)
				{
					if (!m_dsReport.CompareData.Columns.Contains(lvReportSource.Columns[c].Text))
					{
						m_dsReport.CompareData.Columns.Add(lvReportSource.Columns[c].Text);
					}
				}
				#endregion

				#region Set Rows
				for (int i = 0; i < arrSame.Count; i++)
				{
                    DBDSReportData.CompareDataRow drCD = (DBDSReportData.CompareDataRow)m_dsReport.CompareData.NewCompareDataRow();
					drCD.ServerName = m_DBDiff.Compared.ServerName;
					drCD.DBName = strComparedDBName;
					drCD.TableName = strComparedTableName;
					drCD.Side = Util.REPORT_SIDE_COMPARE;
					// With k rows in m_dsReport.Tables[0] and an item of n sub-items, cell j + 4
					// gets sub-item j - k + 1 for j from k to n - k. For example, k = 1 and n = 5
					// fill cells 5 to 8 from sub-items 1 to 4, so sub-item 0 is not copied.
					for (int j = m_dsReport.Tables[0].Rows.Count; j <= ((ListViewItem)arrSame[i]).SubItems.Count - m_dsReport.Tables[0].Rows.Count; j++)
					{
						item = (ListViewItem)arrSame[i];
						drCD[j + 4] = ((ListViewItem)arrSame[i]).SubItems[j - m_dsReport.Tables[0].Rows.Count + 1].Text;
					}
					// The parent is set before the row is added, linking every row to the single
					// Compare header row.
					drCD.SetParentRow(drCompare);
					m_dsReport.CompareData.AddCompareDataRow(drCD);
				}
				#endregion
			}
            #endregion
            #region Data New
			// arrSecondTable items are written to the Base branch with the base server, database
			// and table name.
			if (arrSecondTable.Count > 0)
			{
                DBDSReportData.BaseRow drBase = m_dsReport.Base.AddBaseRow();

				#region Create columns
				for (int c = 0; c < lvReportSource.Columns.Count; c++)
				{
					if (!m_dsReport.BaseData.Columns.Contains(lvReportSource.Columns[c].Text))
						m_dsReport.BaseData.Columns.Add(lvReportSource.Columns[c].Text);
				}
				#endregion

				#region Set Rows
				for (int i = 0; i < arrSecondTable.Count; i++)
				{
                    DBDSReportData.BaseDataRow drBD = (DBDSReportData.BaseDataRow)m_dsReport.BaseData.NewBaseDataRow();
					drBD.ServerName = m_DBDiff.Base.ServerName;
					drBD.DBName = strBaseDBName;
					drBD.TableName = strBaseTableName;
					drBD.Side = Util.REPORT_SIDE_BASE;
					// Same cell mapping as in the Compare branch.
					for (int j = m_dsReport.Tables[0].Rows.Count; j <= ((ListViewItem)arrSecondTable[i]).SubItems.Count - m_dsReport.Tables[0].Rows.Count; j++)
					{
						item = (ListViewItem)arrSecondTable[i];
						drBD[j + 4] = item.SubItems[j - m_dsReport.Tables[0].Rows.Count + 1].Text;
					}
					drBD.SetParentRow(drBase);
					m_dsReport.BaseData.AddBaseDataRow(drBD);
				}
				#endregion
			}
            #endregion
            #region Data Diff new<->old
			if (arrFirstTable.Count > 0)
			{
                DBDSReportData.DifferentRow drPrimeryDiff = m_dsReport.Different.AddDifferentRow();

				#region Create columns
				for (int c = 0; c < lvReportSource.Columns.Count; c++)
				{
					if (!m_dsReport.DifferentData.Columns.Contains(lvReportSource.Columns[c].Text))
					{
						m_dsReport.DifferentData.Columns.Add(lvReportSource.Columns[c].Text);
					}
				}
				#endregion

				#region Set Rows
				// Difference items are read two at a time, base at i - 1 and compare at i; with
				// five items, pairs (0,1) and (2,3) are written and item 4 is skipped.
				for (int i = 1; i < arrFirstTable.Count; i += 2)
				{
					// Each pair gets its own PrimeryColumn row, and both of the pair's
					// DifferentData rows are linked to it.
					DBDSReportData.PrimeryColumnRow drPrimeryKey = m_dsReport.PrimeryColumn.AddPrimeryColumnRow(drPrimeryDiff);
                    DBDSReportData.DifferentDataRow drDD = (DBDSReportData.DifferentDataRow)m_dsReport.DifferentData.NewDifferentDataRow();
					drDD.ServerName = m_DBDiff.Base.ServerName;
					drDD.DBName = strBaseDBName;
					drDD.TableName = strBaseTableName;
					drDD.Side = Util.REPORT_SIDE_BASE;
					for (int j = m_dsReport.Tables[0].Rows.Count; j <= ((ListViewItem)arrFirstTable[i - 1]).SubItems.Count - m_dsReport.Tables[0].Rows.Count; j++)
					{
						item = (ListViewItem)arrFirstTable[i - 1];
						drDD[j + 4] = item.SubItems[j - m_dsReport.Tables[0].Rows.Count + 1].Text;
					}
					drDD.SetParentRow(drPrimeryKey);
					m_dsReport.DifferentData.AddDifferentDataRow(drDD);


					drDD = (DBDSReportData.DifferentDataRow)m_dsReport.DifferentData.NewDifferentDataRow();
					drDD.ServerName = m_DBDiff.Compared.ServerName;
					drDD.DBName = strComparedDBName;
					drDD.TableName = strComparedTableName;
					drDD.Side = Util.REPORT_SIDE_COMPARE;
					for (int j = m_dsReport.Tables[0].Rows.Count; j <= ((ListViewItem)arrFirstTable[i]).SubItems.Count - m_dsReport.Tables[0].Rows.Count; j++)
					{
						item = (ListViewItem)arrFirstTable[i];
						drDD[j + 4] = item.SubItems[j - m_dsReport.Tables[0].Rows.Count + 1].Text;
					}
					drDD.SetParentRow(drPrimeryKey);
					m_dsReport.DifferentData.AddDifferentDataRow(drDD);
				}
				#endregion
			}
            #endregion
			// Any earlier data file is deleted and the new dataset is written to the fixed
			// Util.REPORT_DATA_CONTENT path.
			FileInfo fi = new FileInfo(Util.REPORT_DATA_CONTENT);
			if (fi.Exists)
			{
				fi.Delete();
			}
			m_dsReport.WriteXml(Util.REPORT_DATA_CONTENT);
		}

		#region Data Branch


		/// <summary>
		/// Generate the XML for the compared table data
		/// </summary>
		public void  SetReportDataTables()
		{
			// Builds the data-difference XML from DBDiff.TableData, replacing any earlier
			// m_dsReport.
			m_dsReport = new Storage.DBDSReportData();

			int i;
			// The first four source columns are not copied as data; source column c lands in
			// report column c + 1.
			int offset = 4;

			// The primary-key header row is added before the empty check, so it exists even when
			// nothing else is written.
			Storage.DBDSReportData.PrimeryKeyRow drPrP = m_dsReport.PrimeryKey.AddPrimeryKeyRow();

			// Without key columns the method returns before the DB rows and before writing, so an
			// earlier data file stays in place.
			if (m_DBDiff.TableData.PrimeryKeyList.Rows.Count == 0)
				return;
			string dbVersionOriginal = string.Empty, dbVersionNew = string.Empty;
			// As in BuildReport, version names are filled only for versions above zero.
			if (m_DBDiff.Base.DBVersion >0)
			{
				dbVersionOriginal = m_DBDiff.Base.VersionName;
			}
			if(m_DBDiff.Compared.DBVersion >0)
			{
			   dbVersionNew = m_DBDiff.Compared.VersionName;
			}
			m_dsReport.DB.AddDBRow(m_DBDiff.Base.DBName, m_DBDiff.Base.ServerName, dbVersionOriginal, m_DBDiff.Base.DBVersion, Util.REPORT_SIDE_BASE);
			m_dsReport.DB.AddDBRow(m_DBDiff.Compared.DBName, m_DBDiff.Compared.ServerName, dbVersionNew, m_DBDiff.Compared.DBVersion, Util.REPORT_SIDE_COMPARE);

			string KeyCollumns = string.Empty;

			// SetPrimaryKeyList
			for (i = 0; i < m_DBDiff.TableData.PrimeryKeyList.Rows.Count; i++)
			{
				// Key rows use BaseDataTableList as their table name and keep each key's column
				// name, data type and order.
				m_dsReport.PrimeryKeyList.AddPrimeryKeyListRow( m_DBDiff.BaseDataTableList, 
																m_DBDiff.TableData.PrimeryKeyList[i].ColumnName, 
																m_DBDiff.TableData.PrimeryKeyList[i].DataType, 
																m_DBDiff.TableData.PrimeryKeyList[i].OrderId,
																drPrP);
				// KeyCollumns becomes a comma-separated sort list, e.g. "Id,Code"; the later sort
				// "Id,Code ASC" sorts both ascending, since ascending is the default.
				KeyCollumns += m_DBDiff.TableData.PrimeryKeyList[i].ColumnName;
				if (i < m_DBDiff.TableData.PrimeryKeyList.Rows.Count - 1)
				{
					KeyCollumns += ",";
				}
			}

			#region Base Data
			// The Base section is written only when base data has rows and more than four columns.
			if (m_DBDiff.TableData.BaseData != null && m_DBDiff.TableData.BaseData.Count >0 && m_DBDiff.TableData.BaseData.Columns.Count > offset)
			{
				DBDSReportData.BaseRow drBase = m_dsReport.Base.AddBaseRow();

				// For example, base data with 7 columns adds columns 4, 5 and 6 to the report with
				// their names, types and expressions.
				for (i = offset; i < m_DBDiff.TableData.BaseData.Columns.Count; i++)
				{
					m_dsReport.BaseData.Columns.Add(m_DBDiff.TableData.BaseData.Columns[i].ColumnName,
						m_DBDiff.TableData.BaseData.Columns[i].DataType,
						m_DBDiff.TableData.BaseData.Columns[i].Expression);
											
				}

				// Rows are sorted by the key columns, so the report lists them in key order.
				DataRow[] drBaseData = m_DBDiff.TableData.BaseData.Select("", KeyCollumns + " ASC");

				for (int j = 0; j < drBaseData.Length; j++)
				{
					DBDSReportData.BaseDataRow drBD = (DBDSReportData.BaseDataRow)m_dsReport.BaseData.NewBaseDataRow();
					drBD.ServerName = m_DBDiff.Base.ServerName;
					drBD.DBName = m_DBDiff.Base.DBName;
					drBD.TableName = m_DBDiff.BaseDataTableList;
                    drBD.Side = Util.REPORT_SIDE_BASE;
					for (int cols = offset; cols < m_DBDiff.TableData.BaseData.Columns.Count; cols++)
					{
						// Source column cols is copied into report column cols + 1; with 7 source
						// columns, report columns 5 to 7 are filled.
						drBD[cols+ 1] = drBaseData[j][cols];
					}
					drBD.SetParentRow(drBase);
					m_dsReport.BaseData.AddBaseDataRow(drBD);
				}
			}
			#endregion

			#region Compare Data
            // Compare data follows the same rules as base data, with the compared side's server,
            // database and table list.
            if (m_DBDiff.TableData.CompareData != null && m_DBDiff.TableData.CompareData.Count > 0 && m_DBDiff.TableData.CompareData.Columns.Count > offset)
			{

				DBDSReportData.CompareRow drBase = m_dsReport.Compare.AddCompareRow();
				
				for (i = offset; i < m_DBDiff.TableData.CompareData.Columns.Count; i++)
				{
					m_dsReport.CompareData.Columns.Add(m_DBDiff.TableData.CompareData.Columns[i].ColumnName,
						m_DBDiff.TableData.CompareData.Columns[i].DataType,
						m_DBDiff.TableData.CompareData.Columns[i].Expression);
				}

                DataRow[] drCompareData = m_DBDiff.TableData.CompareData.Select("", KeyCollumns + " ASC");

				for (int j = 0; j < drCompareData.Length; j++)
				{
					DBDSReportData.CompareDataRow drCD = (DBDSReportData.CompareDataRow)m_dsReport.CompareData.NewCompareDataRow();
					drCD.ServerName = m_DBDiff.Compared.ServerName;
					drCD.DBName = m_DBDiff.Compared.DBName;
					drCD.TableName = m_DBDiff.CompareDataTableList;
					drCD.Side = Util.REPORT_SIDE_COMPARE;
					for (int col = offset; col < m_DBDiff.TableData.CompareData.Columns.Count; col++)
					{
						drCD[col+1] = drCompareData[j][col];
					}
					drCD.SetParentRow(drBase);
					m_dsReport.CompareData.AddCompareDataRow(drCD);
				}
			}

			
			#endregion

			#region Diff Data
			// The difference section needs DifferentBase rows with more than four columns;
			// DifferentCompare is then read without its own checks.
			if (m_DBDiff.TableData.DifferentBase != null && m_DBDiff.TableData.DifferentBase.Count > 0 && m_DBDiff.TableData.DifferentBase.Columns.Count > offset)
			{
				DBDSReportData.DifferentRow drPrimeryDiff = m_dsReport.Different.AddDifferentRow();

				for (i = offset; i < m_DBDiff.TableData.DifferentBase.Columns.Count; i++)
				{
					m_dsReport.DifferentData.Columns.Add(m_DBDiff.TableData.DifferentBase.Columns[i].ColumnName,
						m_DBDiff.TableData.DifferentBase.Columns[i].DataType,
						m_DBDiff.TableData.DifferentBase.Columns[i].Expression);						
				}

				// Both difference tables are sorted by the same keys and paired by index j, so
				// DifferentCompare must hold at least as many rows as DifferentBase, in matching
				// key order.
				DataRow[] drBase = m_DBDiff.TableData.DifferentBase.Select("", KeyCollumns + " ASC");
				DataRow[] drCompare = m_DBDiff.TableData.DifferentCompare.Select("", KeyCollumns + " ASC");

				for (int j = 0; j < drBase.Length; j++)
				{
					DBDSReportData.PrimeryColumnRow drPrimeryKey = m_dsReport.PrimeryColumn.AddPrimeryColumnRow(drPrimeryDiff);

					DBDSReportData.DifferentDataRow drDD = (DBDSReportData.DifferentDataRow)m_dsReport.DifferentData.NewDifferentDataRow();
					// The base row's server and database come from the difference row's own
					// columns; the compare row below uses DBDiff's Compared description.
					drDD.ServerName = drBase[j]["ServerName"].ToString();
					drDD.DBName = drBase[j]["DBName"].ToString();
					drDD.TableName = m_DBDiff.BaseDataTableList;
					drDD.Side = Util.REPORT_SIDE_BASE;
					for (int cols = offset; cols < m_DBDiff.TableData.DifferentBase.Columns.Count; cols++)
					{
						drDD[cols+1] = drBase[j][cols];
					}					
					drDD.SetParentRow(drPrimeryKey);
					m_dsReport.DifferentData.AddDifferentDataRow(drDD);


					drDD = (DBDSReportData.DifferentDataRow)m_dsReport.DifferentData.NewDifferentDataRow();
					drDD.ServerName = m_DBDiff.Compared.ServerName;
					drDD.DBName = m_DBDiff.Compared.DBName;
					drDD.TableName = m_DBDiff.CompareDataTableList;
					drDD.Side = Util.REPORT_SIDE_COMPARE;
					// The copy bound uses CompareData's column count, so DifferentCompare must
					// have at least that many columns.
					for (int col = offset; col < m_DBDiff.TableData.CompareData.Columns.Count; col++)
					{
						drDD[col+1] = drCompare[j][col];
					}
					drDD.SetParentRow(drPrimeryKey);
					m_dsReport.DifferentData.AddDifferentDataRow(drDD);
				}
		   }
			#endregion
			// Any earlier data file is deleted before the new dataset is written to
			// Util.REPORT_DATA_CONTENT.
			FileInfo fi =new FileInfo(Util.REPORT_DATA_CONTENT);
			if(fi.Exists)
			{
				fi.Delete();
			}
			m_dsReport.WriteXml(Util.REPORT_DATA_CONTENT);
		}



		#endregion Data Branch



	}
}
