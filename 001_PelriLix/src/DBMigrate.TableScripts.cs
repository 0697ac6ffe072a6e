/*
 * Builds migration scripts for one table from the comparison results held in m_DBDiff and the
 * column details in m_DSBaseColumnDetail and m_DSCompareColumnDetail, handing matching rows to the
 * generator objects of m_DBDataBaseHelper. generateTableScript is the main path. A table found in
 * CompareTable.CompareTable is dropped together with its dependent objects, and processing stops
 * there. Otherwise it runs new-table handling, then differing columns (which also ends the
 * method), then deletions of PK, index, unique and check, then additions and deletions of columns,
 * PK, index, unique and check, in that fixed order. Those results are collected into a local list
 * that becomes one table entry at the end. GetTableChildScript instead builds a single text of
 * child-object scripts, each one ended with GO by AddGoScript.
 */
using System;
using System.Data;
namespace PelriLix
{
	/// <summary>
	/// DBMigrate basic class for database migarate script generate
	/// </summary>
	internal partial class DBMigrate
	{
        #region private method

        /// <summary>
        /// Generate script for table dependencies 
        /// </summary>
        /// <param name="inStrServerName"></param>
        /// <param name="inStrDBName"></param>
        /// <param name="inStrUserName"></param>
        /// <param name="inStrPassword"></param>
        /// <param name="inBNTAuthentication"></param>
        /// <param name="inIDBVersion"></param>
        /// <param name="in_TableName"></param>
        /// <param name="inScriptList"></param>
        /// <param name="inDBGenerate"></param>
        /// <param name="inScriptAction"></param>
        /// <param name="inBIfExistPart"></param>
        private void generateDependenciesTableScript(string inStrServerName, string inStrDBName,
			string inStrUserName, string inStrPassword, bool inBNTAuthentication, int inIDBVersion,
			string in_TableName, System.Collections.ArrayList inScriptList, DBDataBaseGenerate inDBGenerate,
			ScriptAction inScriptAction, bool inBIfExistPart)
		{
			// table dependencies
			string l_strWarningMessage;
			// For a drop, the warning entry is added before any dependent script, so it comes
			// first in inScriptList.
			if (inScriptAction == ScriptAction.Drop)
			{
				l_strWarningMessage = string.Format(WARNING_DROP_TABLE_DEPENDENCIES, in_TableName);
				addScript(inScriptList, in_TableName, ElementType.Table, AC_DROP, l_strWarningMessage, (int)ScriptWarinigLevel.Warning);
			}

			// Reused for every dependent object's script text; each case below overwrites it
			// before it is added.
			string l_strScript = string.Empty;
			// 1) process child foreign key (foreign key)
			GetDependenciesForeignKey(inStrServerName, inStrDBName, inStrUserName, inStrPassword, inBNTAuthentication,
					inIDBVersion, in_TableName, inScriptList, inDBGenerate, inScriptAction, inBIfExistPart, false);
			
			// 2) process child objecte(function, stored procedure, view)
			Storage.DBDSDependenciesObject l_dsDependencyObjectList = null;
			// Foreign keys are handled above, outside this try, so a failure there is not logged
			// by the catch below.
			try
			{
				// Asks the server for objects related to the table in the "children" direction;
				// each returned row carries an object type code and an object name.
				l_dsDependencyObjectList = SQLDataManager.SPGetObjectListDependencies(inStrServerName, inStrDBName,
					in_TableName, "children", inStrUserName, inStrPassword, inBNTAuthentication, inIDBVersion);
				// A result with no tables counts as a failure; the exception is caught by the
				// catch below, logged and rethrown.
				if (l_dsDependencyObjectList.Tables.Count < 1)
					throw new System.Exception("Dependency Stored Procedures Fail");
				else
				{
					// Each dependent object is scripted on its own with the same action and owner;
					// rows whose type code has no case are passed over without a script.
					foreach (Storage.DBDSDependenciesObject.AllDependenciesRow dr in l_dsDependencyObjectList.AllDependencies.Rows)
					{
						switch (dr.oType)
						{
							case 1:	// function
								l_strScript = inDBGenerate.GetFunctionScript(inScriptAction, dr.oObjName, inBIfExistPart, inDBGenerate.GetDBOwner());
								// Every entry in this switch is labelled AC_DROP, while the script
								// text itself follows inScriptAction.
								addScriptLocal(inScriptList, dr.oObjName, ElementType.Function, AC_DROP, l_strScript);
							    break;
							case 16: // store procedure 
								l_strScript = inDBGenerate.GetStoredProcedureScript(inScriptAction, dr.oObjName, inBIfExistPart, inDBGenerate.GetDBOwner());
								addScriptLocal(inScriptList, dr.oObjName, ElementType.StoredProcedure, AC_DROP, l_strScript);
							    break;
							case 4:	// view
								l_strScript = inDBGenerate.GetViewScript(inScriptAction, dr.oObjName, inBIfExistPart, inDBGenerate.GetDBOwner());
								addScriptLocal(inScriptList, dr.oObjName, ElementType.View, AC_DROP, l_strScript);
							    break;
						}
					}
				}
			}
			catch(Exception ex)
			{
				// Logs the failure and then rethrows it, so callers still see the exception after
				// it is recorded.
				ApplicationLog.WriteInfo(ex);
				throw ex;
			}
        }

		#endregion private method

        #region Table

        /// <summary>
        /// Generate Table script
        /// </summary>
        /// <param name="in_TableName"> Table name </param>
        private void generateTableScript(string in_TableName)
		{
			// Holds the result of each section's Select; it is reassigned by every section that
			// uses it.
			DataRow[] l_ArDataRow;
			// Collects the scripts for this table's child objects; it becomes one AC_CREATE entry
			// at the end, but only when the method reaches that point.
			System.Collections.ArrayList l_ScriptList;

			string l_StrScript = string.Empty;
			// All switches every section on; each section below tests its own flag against this
			// mask, so narrowing the value disables sections.
			ScriptAction l_scriptActions = ScriptAction.All;
			l_ScriptList = new System.Collections.ArrayList();

			//---------
			//  table
			//---------
			// 1) process Delete table
			if ((l_scriptActions & ScriptAction.DeleteTable) != 0 && m_DBDiff.CompareTable.CompareTable.Count > 0) 
			{
				// FindByTableName looks the table up by key; a hit means the table must be
				// dropped.
				Storage.DBDSCompareTable.CompareTableRow l_CompareTableRow = m_DBDiff.CompareTable.CompareTable.FindByTableName(in_TableName);
				if (l_CompareTableRow != null) 
				{
					// drop table
					addScript(in_TableName, ElementType.Table, AC_DROP, WARNING_DROP_TABLE, (int)ScriptWarinigLevel.Severe);
					// Dependents are scripted against the compared database's connection and
					// generator with IF EXISTS parts. They go to the m_ScriptList field after the
					// severe warning and before the DROP TABLE itself.
					generateDependenciesTableScript(m_DBDiff.Compared.ServerName, m_DBDiff.Compared.DBName,
						m_DBDiff.Compared.UserName, m_DBDiff.Compared.Password, m_DBDiff.Compared.IsNTAuthentication,
						m_DBDiff.Compared.DBVersion, in_TableName, m_ScriptList, m_DBDataBaseHelper.CompareDBScript,
						ScriptAction.Drop, true);
					// Closing brackets are doubled inside the bracketed name, so a]b becomes
					// [a]]b].
					l_StrScript = "DROP TABLE [" + in_TableName.Replace("]", "]]") + "]";
					addScript(in_TableName, ElementType.Table, AC_DROP, l_StrScript);
					// Returning here skips every later section and the final addScript of the
					// local list.
					return; // unnecessary  check all script
				}
			}

			// 2) process New table
			if ((l_scriptActions & ScriptAction.NewTable) != 0 && m_DBDiff.CompareTable.BaseTable.Count > 0) 
			{
				// A hit in BaseTable means the table needs a CREATE script built from the base
				// side.
				Storage.DBDSCompareTable.BaseTableRow l_BaseTableRow = m_DBDiff.CompareTable.BaseTable.FindByTableName(in_TableName);
				if (l_BaseTableRow != null) 
				{
					// The CREATE TABLE entry goes straight to the main list, ahead of the
					// default-column scripts collected in the local list.
					generateNewTableScript(in_TableName);
					PelriLix.Storage.DBDSColumnDetail.ColumnDetailDataTable l_ColumnDetailDataTable = null;
					// A DataTable filter expression; single quotes in the name are doubled so it
					// stays one string literal, e.g. O'Neil becomes 'O''Neil'.
					string l_strRowFilter = string.Format("{0} = '{1}'", 
						m_DSBaseColumnDetail.ColumnDetail.TableNameColumn.ColumnName, 
						in_TableName.Replace("'", "''"));
					// The cast relies on CopyPartOfDataTable returning a table of the same typed
					// class as its source.
					l_ColumnDetailDataTable = (Storage.DBDSColumnDetail.ColumnDetailDataTable)
						Util.CopyPartOfDataTable(m_DSBaseColumnDetail.ColumnDetail, l_strRowFilter);
					// There is no return after this, so the later sections still run for a new
					// table and may add more to the local list.
					generateDefaultColumnTableScript(l_ColumnDetailDataTable, in_TableName, ScriptAction.Create, 
                        l_ScriptList, m_DBDataBaseHelper.BaseDBScript);

                }
			}

			// 3) process table different
			if ((l_scriptActions & ScriptAction.DiffTable) != 0 && m_DBDiff.CompareTable.DifferentColumn.Count > 0) 
			{
				// Selects the DifferentColumn rows that belong to this table only.
				string l_strRowFilter = string.Format("{0} = '{1}'", m_DBDiff.CompareTable.DifferentColumn.TableNameColumn.ColumnName, 
					in_TableName.Replace("'", "''"));

				l_ArDataRow = m_DBDiff.CompareTable.DifferentColumn.Select(l_strRowFilter);
				if (l_ArDataRow != null && l_ArDataRow.Length > 0) 
				{

					PelriLix.Storage.DBDSColumnDetail.ColumnDetailDataTable l_BaseColumnDetailDataTable = null;
					PelriLix.Storage.DBDSColumnDetail.ColumnDetailDataTable l_CompareColumnDetailDataTable = null;
					// Builds a comma-separated list of the differing column names, with each name
					// appearing once, for use in the IN(...) part of the filter below.
					string l_strcolumnNames = Util.ConvertArDataRowToStringListNoDuplication(l_ArDataRow, m_DBDiff.CompareTable.DifferentColumn.ColumnNameColumn.ColumnName, ",");				
					l_strcolumnNames = Util.SetApostropheToString(l_strcolumnNames);
					string l_strColumnDetailWhere = string.Format("{0} AND {1} IN({2})",
						l_strRowFilter, m_DSBaseColumnDetail.ColumnDetail.ColumnNameColumn.ColumnName, l_strcolumnNames);
					l_BaseColumnDetailDataTable = (Storage.DBDSColumnDetail.ColumnDetailDataTable)
						Util.CopyPartOfDataTable(m_DSBaseColumnDetail.ColumnDetail, l_strColumnDetailWhere);
					l_CompareColumnDetailDataTable = (Storage.DBDSColumnDetail.ColumnDetailDataTable)
						Util.CopyPartOfDataTable(m_DSCompareColumnDetail.ColumnDetail, l_strColumnDetailWhere);
					// 3-1) process table add
					l_BaseColumnDetailDataTable = (Storage.DBDSColumnDetail.ColumnDetailDataTable)
						Util.CopyPartOfDataTable(m_DSBaseColumnDetail.ColumnDetail, l_strRowFilter);
					// The whole-table base and compare column detail copies are the tables handed
					// to generateDiffTableScript.
					l_CompareColumnDetailDataTable = (Storage.DBDSColumnDetail.ColumnDetailDataTable)
						Util.CopyPartOfDataTable(m_DSCompareColumnDetail.ColumnDetail, l_strRowFilter);

					generateDiffTableScript(in_TableName, l_BaseColumnDetailDataTable, l_CompareColumnDetailDataTable);
					// A table with differing columns ends here, so the PK, index, unique, check
					// and column sections and the final list entry are skipped for it.
					return;
				}
			}

			//--------------
			// Primary Key
			//--------------
			if ((l_scriptActions & ScriptAction.DeletePK) != 0 && m_DBDiff.CompareConstraint.ComparePrimeryKeyConstraint.Count > 0) 
			{
				// Finds the compared side's primary-key rows for this table; their constraint
				// names drive the drop scripts.
				string l_strPrimaryKeyRowFilter = string.Format("{0} = '{1}'", m_DBDiff.CompareConstraint.ComparePrimeryKeyConstraint.TableNameColumn.ColumnName,
					in_TableName.Replace("'", "''"));

				l_ArDataRow = m_DBDiff.CompareConstraint.ComparePrimeryKeyConstraint.Select(l_strPrimaryKeyRowFilter);
				if (l_ArDataRow != null && l_ArDataRow.Length > 0) 
				{
					string l_ColumnName = m_DBDiff.CompareConstraint.ComparePrimeryKeyConstraint.PrimeryKeyConstraintNameColumn.ColumnName;
					// The constraint-name column is passed by name so generateDeleteConstraint can
					// read the names from the selected rows.
					generateDeleteConstraint(in_TableName, l_ArDataRow, l_ColumnName, l_ScriptList);
				}
			}
			//----------
			//   Index
			//----------
			if ((l_scriptActions & ScriptAction.DeleteIndex) != 0 && m_DBDiff.CompareIndex.CompareIndex.Count > 0) 
			{
				string l_strRowFilter = string.Format("{0} = '{1}'", m_DBDiff.CompareIndex.CompareIndex.TableNameColumn.ColumnName,
					in_TableName.Replace("'", "''"));

				// Index rows from the compared side for this table, which generateDeleteIndex
				// turns into drop scripts.
				l_ArDataRow = m_DBDiff.CompareIndex.CompareIndex.Select(l_strRowFilter);
				if (l_ArDataRow != null && l_ArDataRow.Length > 0) 
				{
					generateDeleteIndex(in_TableName, l_ArDataRow, l_ScriptList);
				}
			}
			//----------
			//   Unique
			//----------
			if ((l_scriptActions & ScriptAction.DeleteUnique) != 0 && m_DBDiff.CompareUnique.CompareUnique.Count > 0) 
			{
				string l_strRowFilter = string.Format("{0} = '{1}'", m_DBDiff.CompareUnique.CompareUnique.TableNameColumn.ColumnName,
						in_TableName.Replace("'", "''"));

				l_ArDataRow = m_DBDiff.CompareUnique.CompareUnique.Select(l_strRowFilter);
				if (l_ArDataRow != null && l_ArDataRow.Length > 0) 
				{
					foreach (DataRow dr in l_ArDataRow)
					{
						// Select returns untyped DataRow values, so each one is cast to the typed
						// row to reach its fields.
						PelriLix.Storage.DBDSCompareUnique.CompareUniqueRow l_row = (Storage.DBDSCompareUnique.CompareUniqueRow)dr;

						// The drop script is built by the compared-database generator with that
						// database's owner.
						l_StrScript = m_DBDataBaseHelper.CompareDBScript.GetUniqueScript(ScriptAction.Drop, l_row.TableName, l_row.IndexName, l_row.UniqueType, m_DBDataBaseHelper.CompareDBScript.GetDBOwner());
						// Each unique entry is keyed as Table.Index, so uniques with the same name
						// on different tables stay distinct.
						addScriptLocal(l_ScriptList, l_row.TableName + "." + l_row.IndexName, ElementType.Unique, AC_DROP, l_StrScript);
					}
				}
			}
			//----------
			//   Check
			//----------
			if ((l_scriptActions & ScriptAction.DeleteCheck) != 0 && m_DBDiff.CompareConstraint.CompareCheckConstraint.Count > 0) 
			{
				string l_strRowFilter = string.Format("{0} = '{1}'", m_DBDiff.CompareConstraint.CompareCheckConstraint.TableNameColumn.ColumnName,
					in_TableName.Replace("'", "''"));

				l_ArDataRow = m_DBDiff.CompareConstraint.CompareCheckConstraint.Select(l_strRowFilter);
				if (l_ArDataRow != null && l_ArDataRow.Length > 0) 
				{
					// The check-constraint name column is given here as a literal string rather
					// than through its column object.
					generateDeleteConstraint(in_TableName, l_ArDataRow, "CheckConstraintName", l_ScriptList);
				}
			}

			//----------
			//  Column
			//----------
			// 1) process New column
			if ((l_scriptActions & ScriptAction.NewColumn) != 0 && m_DBDiff.CompareTable.NewColumn.Count > 0) 
			{
				// Narrows NewColumn to the base server, database and table. The server column is
				// formatted as the DataColumn itself, whose ToString gives the column name when
				// the column has no expression.
				string l_strRowFilter = string.Format("{0} = '{1}' AND {2} = '{3}' AND {4} = '{5}'", 
					m_DBDiff.CompareTable.NewColumn.ServerNameColumn, m_DBDiff.Base.ServerName.Trim(),
					m_DBDiff.CompareTable.NewColumn.DBNameColumn.ColumnName, m_DBDiff.Base.DBName.Trim().Replace("'", "''"),
					m_DBDiff.CompareTable.NewColumn.TableNameColumn.ColumnName, in_TableName.Replace("'", "''"));

				l_ArDataRow = m_DBDiff.CompareTable.NewColumn.Select(l_strRowFilter);
				if (l_ArDataRow != null && l_ArDataRow.Length > 0) 
				{
					// Joins the names of the new columns into one list string; an empty result
					// skips the live-database check below.
					string l_strcolumnNames = Util.ConvertArDataRowToStringList(l_ArDataRow, m_DBDiff.CompareTable.NewColumn.ColumnNameColumn.ColumnName);
					// 실제 DB의 정보를 가져온다 
					if (l_strcolumnNames != string.Empty && 
                        m_DBDiff.Base.GetConnectionType == ConnectionType.Version)
					{
						// For a Version connection, the table's columns are reread from the real
						// base database, and the list keeps only names that exist there.
						Storage.DBDSTableDetail.TableDetailDataTable l_tableDetail = m_DBDiff.RetrieveTableDetails(DataBaseSide.Base, in_TableName).TableDetail;
						if (l_tableDetail != null && l_tableDetail.Count > 0) 
						{
							string l_strColumnNames = Util.SetApostropheToString(l_strcolumnNames);
							string l_WhereExpression = string.Format("{0} IN ({1})", l_tableDetail.ColumnNameColumn.ColumnName, l_strColumnNames);						
							l_strcolumnNames = Util.ConvertColumnToString(l_tableDetail, l_tableDetail.ColumnNameColumn.ColumnName, l_WhereExpression, ",");
						}
						else 
						{
							// With no live table details available, the list is cleared.
							l_strcolumnNames = string.Empty;
						}
					}
					PelriLix.Storage.DBDSColumnDetail.ColumnDetailDataTable l_ColumnDetailDataTable = null;
					// Matches the base column details for this table whose names are in the list.
					string l_ColumnDetailDataWhere = string.Format("{0} = '{1}' AND {2} IN({3})",
						m_DSBaseColumnDetail.ColumnDetail.TableNameColumn.ColumnName,
						in_TableName.Replace("'", "''"),
						m_DSBaseColumnDetail.ColumnDetail.ColumnNameColumn.ColumnName,
						Util.SetApostropheToString(l_strcolumnNames));
					System.Data.DataTable l_CopyDestDataTable = null;
					l_CopyDestDataTable = Util.CopyPartOfDataTable(m_DSBaseColumnDetail.ColumnDetail, l_ColumnDetailDataWhere);
					l_ColumnDetailDataTable = (Storage.DBDSColumnDetail.ColumnDetailDataTable)l_CopyDestDataTable;

					// 실제 database에 존재하지 않는 정보라면 
					if (l_ColumnDetailDataTable != null && l_ColumnDetailDataTable.Count > 0) 
					{
						generateNewColumnTableScript(in_TableName, l_ColumnDetailDataTable, l_ScriptList);										
					}
				}
			}

			//-------------------
			// 2) primary key
			//-------------------
			// process New primarykey
			if ((l_scriptActions & ScriptAction.NewPK) != 0 && m_DBDiff.CompareConstraint.BasePrimeryKeyConstraint.Count > 0) 
			{
				string l_strPrimaryKeyRowFilter = string.Format("{0} = '{1}'", m_DBDiff.CompareConstraint.BasePrimeryKeyConstraint.TableNameColumn.ColumnName,
					in_TableName.Replace("'", "''"));

				l_ArDataRow = m_DBDiff.CompareConstraint.BasePrimeryKeyConstraint.Select(l_strPrimaryKeyRowFilter);
				if (l_ArDataRow != null && l_ArDataRow.Length > 0) 
				{
					// Only the first matching row is used; a table has at most one primary key, so
					// its name is taken from that row.
					string l_strPrimaryKeyName = ((Storage.DBDSCompareConstraint.BasePrimeryKeyConstraintRow)l_ArDataRow[0]).PrimeryKeyConstraintName.Trim();
					string l_strWarningMessage = string.Format(WARNING_INDEX_DEPENDENCIES, l_strPrimaryKeyName, in_TableName);
					// The warning entry is keyed by the bare key name, while the script entry
					// below is keyed as Table.Key.
					addScript(l_ScriptList, l_strPrimaryKeyName, ElementType.PrimaryKey, 
						AC_ADD, l_strWarningMessage, (int)ScriptWarinigLevel.Warning);
					l_StrScript = m_DBDataBaseHelper.BaseDBScript.GetPrimaryKeyScript(ScriptAction.Create, in_TableName, l_strPrimaryKeyName, 
                        m_DBDataBaseHelper.BaseDBScript.GetDBOwner());
					addScriptLocal(l_ScriptList, in_TableName + "." + l_strPrimaryKeyName, ElementType.PrimaryKey, AC_ADD, l_StrScript);
				}
			}
			// process differnet primarykey
			if ((l_scriptActions & ScriptAction.DiffPK) != 0 && m_DBDiff.CompareConstraintDiff.DifferentPrimeryKeyConstraint.Count > 0) 
			{
				// A primary key that differs is rebuilt: drop, warning, then create, in this
				// order, so the drop comes before the new key in the list.
				string l_strPrimaryKeyRowFilter = string.Format("{0} = '{1}'", m_DBDiff.CompareConstraintDiff.DifferentPrimeryKeyConstraint.TableNameColumn.ColumnName,
					in_TableName.Replace("'", "''"));

				l_ArDataRow = m_DBDiff.CompareConstraintDiff.DifferentPrimeryKeyConstraint.Select(l_strPrimaryKeyRowFilter);
				if (l_ArDataRow != null && l_ArDataRow.Length > 0) 
				{
					Storage.DBDSCompareConstraintDiff.DifferentPrimeryKeyConstraintRow l_DifferentPrimeryKeyConstraintRow = 
						(Storage.DBDSCompareConstraintDiff.DifferentPrimeryKeyConstraintRow)l_ArDataRow[0];
					string l_strPrimaryKeyName = l_DifferentPrimeryKeyConstraintRow.PrimeryKeyConstraintName.Trim();
					// The drop text comes from the compared-database generator, and the create
					// below comes from the base generator.
					l_StrScript = m_DBDataBaseHelper.CompareDBScript.GetPrimaryKeyScript(ScriptAction.Drop, in_TableName, l_strPrimaryKeyName, 
                        m_DBDataBaseHelper.BaseDBScript.GetDBOwner());
					addScriptLocal(l_ScriptList, in_TableName + "." + l_strPrimaryKeyName, ElementType.PrimaryKey, AC_DROP, l_StrScript);
					string l_strWarningMessage = string.Format(WARNING_INDEX_DEPENDENCIES, l_strPrimaryKeyName, in_TableName);
					addScript(l_ScriptList, l_strPrimaryKeyName, ElementType.PrimaryKey,
						AC_ADD, l_strWarningMessage, (int)ScriptWarinigLevel.Warning);
					l_StrScript = m_DBDataBaseHelper.BaseDBScript.GetPrimaryKeyScript(ScriptAction.Create, in_TableName, l_strPrimaryKeyName, 
                        m_DBDataBaseHelper.BaseDBScript.GetDBOwner());
					addScriptLocal(l_ScriptList, in_TableName + "." + l_strPrimaryKeyName, ElementType.PrimaryKey, AC_ADD, l_StrScript);
				}
			}

			//----------
			//  Index
			//----------

			// 1) process New Index
			if ((l_scriptActions & ScriptAction.NewIndex) != 0 && m_DBDiff.CompareIndex.BaseIndex.Count > 0) 
			{
				string l_strRowFilter = string.Format("{0} = '{1}'", m_DBDiff.CompareIndex.BaseIndex.TableNameColumn.ColumnName,
					in_TableName.Replace("'", "''"));

				l_ArDataRow = m_DBDiff.CompareIndex.BaseIndex.Select(l_strRowFilter);
				if (l_ArDataRow != null && l_ArDataRow.Length > 0) 
				{
					// New indexes are created from the base side; the false flag separates this
					// call from the differing-index call below, which passes true.
					generateNewIndex(m_DBDataBaseHelper.BaseDBScript, ScriptAction.Create, in_TableName, l_ArDataRow, false, l_ScriptList);
				}
			}

			// 2) process Different Index
			if ((l_scriptActions & ScriptAction.DiffIndex) != 0 && m_DBDiff.CompareIndex.DiffirentIndex.Count > 0) 
			{
				string l_strRowFilter = string.Format("{0} = '{1}'", m_DBDiff.CompareIndex.DiffirentIndex.TableNameColumn.ColumnName,
					in_TableName.Replace("'", "''"));

				l_ArDataRow = m_DBDiff.CompareIndex.DiffirentIndex.Select(l_strRowFilter);
				if (l_ArDataRow != null && l_ArDataRow.Length > 0) 
				{
					// Same generator and action as for new indexes, but with the flag set to true.
					generateNewIndex(m_DBDataBaseHelper.BaseDBScript, ScriptAction.Create, in_TableName, l_ArDataRow, true, l_ScriptList);
				}
			}

			//----------
			//  Unique
			//----------

			// 1) process New Unique
			if ((l_scriptActions & ScriptAction.NewUnique) != 0) 
			{
				// The filter is built before the row-count test; the count is checked inside
				// instead of in the condition above.
				string l_strRowFilter = string.Format("{0} = '{1}'", m_DBDiff.CompareUnique.BaseUnique.TableNameColumn.ColumnName,
					in_TableName.Replace("'", "''"));

				if (m_DBDiff.CompareUnique.BaseUnique.Rows.Count > 0) 
				{
					// Copies only this table's BaseUnique rows; the cast depends on the copy
					// keeping the typed table class.
					Storage.DBDSCompareUnique.BaseUniqueDataTable l_BaseUniqueDataTable = (Storage.DBDSCompareUnique.BaseUniqueDataTable)
						Util.CopyPartOfDataTable(m_DBDiff.CompareUnique.BaseUnique, l_strRowFilter);
					if (l_BaseUniqueDataTable.Count > 0) 
					{
						generateNewUnique(l_BaseUniqueDataTable, l_ScriptList);
					}
			
				}
			}

			// 2) process Different Unique	
			if ((l_scriptActions & ScriptAction.DiffUnique) != 0) 
			{
				string l_strRowFilter = string.Format("{0} = '{1}'", m_DBDiff.CompareUnique.DifferentUnique.TableNameColumn.ColumnName,
					in_TableName.Replace("'", "''"));

				if (m_DBDiff.CompareUnique.DifferentUnique.Count > 0) 
				{
					// Differing uniques go through the same generateNewUnique path as new ones,
					// using this table's rows only.
					Storage.DBDSCompareUnique.DifferentUniqueDataTable l_DifferentUniqueDataTable = (Storage.DBDSCompareUnique.DifferentUniqueDataTable)
						Util.CopyPartOfDataTable(m_DBDiff.CompareUnique.DifferentUnique, l_strRowFilter);
					if (l_DifferentUniqueDataTable.Count > 0) 
					{
						generateNewUnique(l_DifferentUniqueDataTable, l_ScriptList);
					}
				}
			}

			// Check
			if ((l_scriptActions & ScriptAction.NewCheck) != 0 && m_DBDiff.CompareConstraint.BaseCheckConstraint.Count > 0) 
			{
				string l_strRowFilter = string.Format("{0} = '{1}'", m_DBDiff.CompareConstraint.BaseCheckConstraint.TableNameColumn.ColumnName,
					in_TableName.Replace("'", "''"));

				l_ArDataRow = m_DBDiff.CompareConstraint.BaseCheckConstraint.Select(l_strRowFilter);
				// DataTable.Select returns an empty array rather than null when nothing matches,
				// so checking Length alone is enough.
				if (l_ArDataRow.Length > 0) 
				{
					generateNewCheck(m_DBDataBaseHelper.BaseDBScript, ScriptAction.Create, in_TableName, l_ArDataRow, false, l_ScriptList);
				}
			}
			// 2) process Different Check
			if ((l_scriptActions & ScriptAction.DiffCheck) != 0 && m_DBDiff.CompareConstraintDiff.DifferentCheckConstraint.Count > 0) 
			{
				string l_strRowFilter = string.Format("{0} = '{1}'", m_DBDiff.CompareConstraintDiff.DifferentCheckConstraint.TableNameColumn.ColumnName,
					in_TableName.Replace("'", "''"));

				l_ArDataRow = m_DBDiff.CompareConstraintDiff.DifferentCheckConstraint.Select(l_strRowFilter);
				if (l_ArDataRow.Length > 0) 
				{
					// Differing checks use the same path as new checks, with the flag set to true.
					generateNewCheck(m_DBDataBaseHelper.BaseDBScript, ScriptAction.Create, in_TableName, l_ArDataRow, true, l_ScriptList);
				}
			}

			//----------
			//  Column
			//----------
			// 1) process Delete column
			if ((l_scriptActions & ScriptAction.DeleteColumn) != 0 && m_DBDiff.CompareTable.NewColumn.Count > 0)
			{
				string l_strcolumnNames;
				// Reuses NewColumn, but for the compared side: server, database, table and
				// version. The version is formatted without quotes, so it is compared as a number.
				string l_strRowFilter = string.Format("{0} = '{1}' AND {2} = '{3}' AND {4} = '{5}' AND {6} = {7}", 
					m_DBDiff.CompareTable.NewColumn.ServerNameColumn.ColumnName, m_DBDiff.Compared.ServerName.Trim(),
					m_DBDiff.CompareTable.NewColumn.DBNameColumn.ColumnName, m_DBDiff.Compared.DBName.Trim().Replace("'", "''"),
					m_DBDiff.CompareTable.NewColumn.TableNameColumn.ColumnName, in_TableName.Replace("'", "''"), 
					m_DBDiff.CompareTable.NewColumn.VersionColumn.ColumnName, m_DBDiff.Compared.DBVersion);

				// The base filter for the compared column details covers the whole table; the
				// branches below may narrow it to specific columns.
				string l_strColumnDetailDataWhere = string.Format("{0} = '{1}'",
					m_DBDiff.CompareTable.DifferentColumn.TableNameColumn.ColumnName,
					in_TableName.Replace("'", "''"));

				l_ArDataRow = m_DBDiff.CompareTable.NewColumn.Select(l_strRowFilter);
				if (l_ArDataRow != null && l_ArDataRow.Length > 0 && l_ArDataRow.Length > 0) 
				{
					l_strcolumnNames = Util.ConvertArDataRowToStringList(l_ArDataRow, m_DBDiff.CompareTable.NewColumn.ColumnNameColumn.ColumnName);
					if (l_strcolumnNames != string.Empty) 
					{
						// 실제 database에 존재접근하여 정보를 가져온다
						if (m_DBDiff.Base.GetConnectionType == ConnectionType.Version)
						{
							// Rereads the compared table's real columns and keeps only listed
							// names that exist there.
							Storage.DBDSTableDetail.TableDetailDataTable l_tableDetail = m_DBDiff.RetrieveTableDetails(DataBaseSide.Compare, in_TableName).TableDetail;
							if (l_tableDetail != null && l_tableDetail.Count > 0) 
							{
								string l_strcolumnNames1 = Util.SetApostropheToString(l_strcolumnNames);
								string l_Whereexpression = string.Format("{0} IN ({1})", l_tableDetail.ColumnNameColumn.ColumnName, l_strcolumnNames1);						
								l_strcolumnNames = Util.ConvertColumnToString(l_tableDetail, l_tableDetail.ColumnNameColumn.ColumnName, l_Whereexpression, ",");
								l_strcolumnNames = Util.SetApostropheToString(l_strcolumnNames);
								// Narrows the column detail filter to the surviving names.
								l_strColumnDetailDataWhere += string.Format(" AND {0} IN ({1})", 
									m_DSCompareColumnDetail.ColumnDetail.ColumnNameColumn.ColumnName, l_strcolumnNames);

								string l_strColumnDetailDataWhere1 = string.Format("{0} AND {1} IN ({2})",
									l_strRowFilter, m_DBDiff.CompareTable.NewColumn.ColumnNameColumn.ColumnName, l_strcolumnNames);
								// Reselects the NewColumn rows so that the row set and the detail
								// set cover the same columns.
								l_ArDataRow = m_DBDiff.CompareTable.NewColumn.Select(l_strColumnDetailDataWhere1);
							}
							else
							{
								// With no live details, IN ('') matches only empty names and the
								// row set is emptied, so no real column is passed on.
								l_strColumnDetailDataWhere += string.Format(" AND {0} IN ('')", 
									m_DSCompareColumnDetail.ColumnDetail.ColumnNameColumn.ColumnName);
								l_ArDataRow = new DataRow[0];
							}
						}
						PelriLix.Storage.DBDSColumnDetail.ColumnDetailDataTable l_ColumnDetailDataTable = null;

						l_ColumnDetailDataTable = (Storage.DBDSColumnDetail.ColumnDetailDataTable)
							Util.CopyPartOfDataTable(m_DSCompareColumnDetail.ColumnDetail, l_strColumnDetailDataWhere);
						// The row set and the detail table go together to
						// generateDeleteColumnTableScript, whose first argument is false here.
						generateDeleteColumnTableScript(false, l_ColumnDetailDataTable, in_TableName, l_ArDataRow, l_ScriptList);
						
					}
				}
			}

			// The table entry is added only if some section produced a child script; otherwise
			// nothing is recorded for the table.
			if (l_ScriptList.Count > 0)
			{
				addScript(in_TableName, ElementType.Table, AC_CREATE, l_ScriptList);
			}
		}

        /// <summary>
        /// against dropped table, script table child(column, PK index, FK, check, unique, trigger) 
        /// </summary>
        /// <param name="inDBDataBaseGenerate"></param>
        /// <param name="inEnScriptAction"></param>
        /// <param name="inEnNOTCompareStatus"></param>
        /// <param name="inStrTableName"></param>
        /// <returns></returns>
        private string GetTableChildScript(DBDataBaseGenerate inDBDataBaseGenerate,
			ScriptAction inEnScriptAction, CompareStatus inEnNOTCompareStatus, string inStrTableName, ScriptType inEnScriptType)
		{
			// Gathers every child script into one string, each one ended with GO; it stays empty
			// if no script is produced.
			string l_strReturnValue = string.Empty;
			
			//against dropped table, script table child(column, PK index, FK, check, unique, trigger) 
			inEnNOTCompareStatus = CheckSwappingMigrationDirection(inEnNOTCompareStatus);
			// The status is adjusted once before any lookup, so every helper call below uses the
			// same adjusted value.
			System.Collections.ArrayList l_arrScriptList = m_DBMigrateHelper.GetCheckConstraint(
				inEnNOTCompareStatus, true, inStrTableName, string.Empty);
			string l_strScript;
			foreach (string inStrConstraintName in l_arrScriptList)
			{
				// A null script is logged and skipped, so one missing constraint does not stop the
				// others.
				l_strScript = inDBDataBaseGenerate.GetCheckScript(inEnScriptAction, inStrTableName,
					inStrConstraintName, inDBDataBaseGenerate.GetDBOwner());
				if (l_strScript == null)
				{
					ApplicationLog.WriteError(string.Format("GetTableChildScript() function - check script is null({0}.{1})",
						inStrTableName, inStrConstraintName));
					continue;
				}
				// Guards the creation by name in sysobjects; the name's quotes are doubled so it
				// stays inside the literal.
				l_strScript = "IF NOT EXISTS (SELECT * FROM sysobjects where name like '" + inStrConstraintName.Replace("'", "''") + "')" 
                    + System.Environment.NewLine + l_strScript;

				l_strReturnValue += AddGoScript(l_strScript);
			}

			// Foreign keys are scripted only when the ScriptType mask includes Foreign_Key.
			if ((inEnScriptType & ScriptType.Foreign_Key) != 0)
			{
				l_arrScriptList = m_DBMigrateHelper.GetForeignKeyConstraint(inEnNOTCompareStatus, true, inStrTableName, string.Empty);
				foreach (string inStrConstraintName in l_arrScriptList)
				{
					l_strScript = inDBDataBaseGenerate.GetForeignKeyScript(inEnScriptAction, inStrTableName,
						inStrConstraintName, true, inDBDataBaseGenerate.GetDBOwner());
					if (l_strScript == null)
					{
						ApplicationLog.WriteError(string.Format("GetTableChildScript() function - fk script is null({0}.{1})",
							inStrTableName, inStrConstraintName));
						continue;
					}
					l_strScript = "IF NOT EXISTS (SELECT * FROM sysobjects where name like '" +
						inStrConstraintName.Replace("'", "''") + "')" + System.Environment.NewLine + l_strScript;

					l_strReturnValue += AddGoScript(l_strScript);
				}
			}

			// Index scripts are added without an IF NOT EXISTS guard, unlike check, FK and PK
			// scripts.
			l_arrScriptList = m_DBMigrateHelper.GetIndexConstraint(inEnNOTCompareStatus, true, inStrTableName, string.Empty);
			foreach (string inStrConstraintName in l_arrScriptList)
			{
				l_strScript = inDBDataBaseGenerate.GetIndexScript(inEnScriptAction, inStrTableName, inStrConstraintName,
					inDBDataBaseGenerate.GetDBOwner());
				if (l_strScript == null)
				{
					ApplicationLog.WriteError(string.Format("GetTableChildScript() function - index script is null({0}.{1})",
						inStrTableName, inStrConstraintName));
					continue;
				}
				l_strReturnValue += AddGoScript(l_strScript);
			}

			// Primary keys are scripted after indexes, each behind the same sysobjects name guard.
			l_arrScriptList = m_DBMigrateHelper.GetPrimeryKeyConstraint(inEnNOTCompareStatus, true, inStrTableName, string.Empty);
			foreach (string inStrConstraintName in l_arrScriptList)
			{
				l_strScript = inDBDataBaseGenerate.GetPrimaryKeyScript(inEnScriptAction, inStrTableName, inStrConstraintName,
					inDBDataBaseGenerate.GetDBOwner());
				if (l_strScript == null)
				{
					ApplicationLog.WriteError(string.Format("GetTableChildScript() function - pk script is null({0}.{1})",
						inStrTableName, inStrConstraintName));
					continue;
				}
				l_strScript = "IF NOT EXISTS (SELECT * FROM sysobjects where name like '" + inStrConstraintName.Replace("'", "''") + 
					"')" + System.Environment.NewLine + l_strScript;

				l_strReturnValue += AddGoScript(l_strScript);
			}

			// Unique constraints come as a Hashtable of key and value pairs, passed to
			// GetUniqueScript as name and type; Hashtable order is not defined, so their order in
			// the output is not fixed.
			System.Collections.Hashtable l_hashUnique = m_DBMigrateHelper.GetFullUniqueConstraint(
				inEnNOTCompareStatus, true, inStrTableName, string.Empty);
			foreach (System.Collections.DictionaryEntry l_item in l_hashUnique)
			{
				l_strScript = inDBDataBaseGenerate.GetUniqueScript(inEnScriptAction, inStrTableName,
					l_item.Key.ToString(), l_item.Value.ToString(), inDBDataBaseGenerate.GetDBOwner());
				if (l_strScript == null)
				{
					ApplicationLog.WriteError(string.Format("GetTableChildScript() function - unique script is null({0}.{1})",
						inStrTableName, l_item.Value.ToString()));
					continue;
				}
				l_strReturnValue += AddGoScript(l_strScript);
			}

			// Triggers are scripted only when the ScriptType mask includes Trigger.
			if ((inEnScriptType & ScriptType.Trigger) != 0)
			{
				l_arrScriptList = m_DBMigrateHelper.GetTriggerConstraint(inEnNOTCompareStatus, true, inStrTableName, string.Empty);
				foreach (string inStrConstraintName in l_arrScriptList)
				{
					l_strScript = inDBDataBaseGenerate.GetTriggerScript(inEnScriptAction, inStrTableName,
						inStrConstraintName, inDBDataBaseGenerate.GetDBOwner());
					if (l_strScript == null)
					{
						ApplicationLog.WriteError(string.Format("GetTableChildScript() function - trigger script is null({0}.{1})",
							inStrTableName, inStrConstraintName));
						continue;
					}
					// Quotes in the trigger body are doubled because the body is placed inside a
					// string literal, e.g. 'x' becomes ''x''.
					l_strScript = l_strScript.Replace("'","''");

					// The trigger is run through EXECUTE because CREATE TRIGGER must begin its own
					// batch and cannot follow IF directly.
					l_strScript = "IF NOT EXISTS (SELECT * FROM sysobjects where name like '" + inStrConstraintName.Replace("'", "''") + 
						"')" + System.Environment.NewLine + " EXECUTE ('" + l_strScript + "')";

					l_strReturnValue += AddGoScript(l_strScript);
				}
			}
			return l_strReturnValue;
		}

		/// <summary>
		/// If strScript is not empty, Add "GO" string at the back of strScript on the new line
		/// </summary>
		/// <param name="in_strScript"> specified script </param>
		/// <returns></returns>
		private string AddGoScript (string in_strScript)
		{
			// A null or empty input is returned unchanged, with no GO added.
			if ( in_strScript != null && in_strScript != string.Empty )
			{
				// Trim removes the trailing newline first, so an input already ending in a GO line
				// gets no second GO; "A" becomes "A", a newline, "GO" and a newline.
				if ( !in_strScript.Trim().EndsWith(System.Environment.NewLine + "GO") )
				{
					in_strScript = in_strScript + System.Environment.NewLine + "GO" + System.Environment.NewLine;
				}
			}
			return in_strScript;
		}

		/// <summary>
		/// Generate new table script
		/// </summary>
		/// <param name="in_TableName"></param>
		private void generateNewTableScript(string in_TableName)
		{
			// Builds the CREATE script from the base-side generator with the base database owner.
			string l_StrScript = m_DBDataBaseHelper.BaseDBScript.GetTableScript(ScriptAction.Create, in_TableName, 
                m_DBDataBaseHelper.BaseDBScript.GetDBOwner());
			// The entry goes straight to the main script list, not to a per-table list.
			addScript(in_TableName, ElementType.Table, AC_ADD, l_StrScript);
		
		}

		#endregion Table
	}
}
