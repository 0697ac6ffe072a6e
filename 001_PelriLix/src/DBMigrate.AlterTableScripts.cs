/*
 * Builds SQL Server migration scripts that reshape columns whose definition differs between the
 * base and compared databases, and checks beforehand whether such a column can be changed with
 * ALTER COLUMN. Each of the two tasks comes in two forms: one works on a single DataTable that
 * holds base and compared rows together, matched by server, catalog and column name, and the other
 * works on two typed column-detail tables matched by column name. All four work on copies of their
 * input tables and remove each matched pair as they go. The checks return false at the first
 * column that blocks an alter. The generators hand statements to addScript one after another in
 * execution order: a truncating conversion, then the ALTER COLUMN, then (in the typed form) a NULL
 * fill before NOT NULL, then a default constraint. Foreign-key dependency scripts are built
 * separately into a caller-supplied list, with getActionLabel mapping the script action to its
 * label.
 */
using System;
using System.Data;
using System.Collections;
using PelriLix.Storage;
using System.Windows.Forms;

namespace PelriLix
{
	internal partial class DBMigrate
	{
		/// <summary>
		/// Each pass of the loop consumes one base row and its compared twin, which is why the
		/// counter drops by two; for example, six rows give three passes. Working on a copy keeps
		/// the row removals away from dt.
		/// </summary>
		private void generateAlterDiffTableScript(DataTable dt, string in_TableName)
		{
			DataTable dtbl = dt.Copy();
			for (int i = dtbl.Rows.Count; i > 0; i -= 2)
			{
				string strScript = string.Empty;    //Script
				DataRow drBaseRow = null;
				DataRow drCompareRow = null;
				string strTableName = string.Empty;
				string strColumnName = string.Empty;
				string strMoreInfomation = string.Empty;
				string strType = string.Empty;
				SqlTypeEnum etS;
				SqlTypeEnum etD;
				string strLength = string.Empty;

				// Takes the first remaining row from the base server and database; because matched
				// rows are removed at the end of each pass, this walks the base rows in table
				// order.
				foreach (DataRow row in dtbl.Rows)
				{
					if (row["Table_Server"].ToString() == m_DBDiff.Base.ServerName
						&& row["Table_Catalog"].ToString() == m_DBDiff.Base.DBName)
					{
						drBaseRow = row;
						break;
					}
				}

				// A missing base row ends the whole method, not just this pass, so any rows still
				// left in the copy produce no scripts.
				if (drBaseRow == null)
				{
					ApplicationLog.WriteError(@"generateAlterDiffTableScript() function error: base row not find");
					return;
				}

				// The compared twin must come from the compared server and database and share the
				// base row's column name; the table name is not compared.
				foreach (DataRow row in dtbl.Rows)
				{
					if (row["Table_Server"].ToString() == m_DBDiff.Compared.ServerName
						&& row["Table_Catalog"].ToString() == m_DBDiff.Compared.DBName
						&& row["Column_Name"].ToString() == drBaseRow["Column_Name"].ToString())
					{
						drCompareRow = row;
						break;
					}
				}

				// Table and column names come from the compared row, while type, nullability, size
				// and default come from the base row, so the compared column is reshaped to match
				// the base.
				strTableName = drCompareRow["Table_Name"].ToString();
				strColumnName = drCompareRow["Column_Name"].ToString();
				strType = drBaseRow["Data type"].ToString();
				if (drBaseRow["Allow Null"].ToString().ToLower() == "yes")
				{
					strMoreInfomation = "NULL";
				}
				else if (drBaseRow["Allow Null"].ToString().ToLower() == "no")
				{
					// A column that is not nullable first gets a warning entry, passed 2 as the
					// last argument, ahead of its scripts.
					string strInfo = string.Format(WARNING_ADD_NOTNULL_FIELD, strColumnName, strTableName);
					addScript(strTableName, ElementType.Table, AC_ADD, strInfo, 2);
					strMoreInfomation = "NOT NULL";
				}

				try
				{
					// Type names are parsed case-insensitively, so varchar and VARCHAR map to the
					// same member.
					etS = (SqlTypeEnum) Enum.Parse(typeof(SqlTypeEnum), strType, true);
					etD = (SqlTypeEnum) Enum.Parse(typeof(SqlTypeEnum), drCompareRow["Data type"].ToString(), true);
				}
				catch(ArgumentException ae)
				{
					ApplicationLog.WriteError("Convert to SqlTypeEnum not successful");
					ApplicationLog.WriteInfo(ae);
					// A type name with no SqlTypeEnum member leaves the loop through break, so
					// this pair and every later pair get no ALTER script; scripts already added
					// for earlier pairs stay.
					break;
				}

				string strExpandSql = string.Empty;

				#region Get the length

				// Character and binary types get a single size suffix, and the text NULL in
				// Maximum Length becomes 0; for example, a length of 50 gives (50) and a NULL
				// length gives (0).
				if (etS == SqlTypeEnum.BINARY || 
					etS == SqlTypeEnum.VARBINARY || 
					etS == SqlTypeEnum.CHAR || 
					etS == SqlTypeEnum.VARCHAR || 
					etS == SqlTypeEnum.NCHAR || 
					etS == SqlTypeEnum.NVARCHAR)
				{
					if ( drBaseRow["Maximum Length"].ToString().ToUpper() != "NULL")
					{
						strLength = drBaseRow["Maximum Length"].ToString();
					}
					else
					{
						strLength = "0";
					}
					
					strExpandSql = string.Format("({0})", strLength);
				}
				else if (etS == SqlTypeEnum.DECIMAL || etS == SqlTypeEnum.NUMERIC)
				{
					// For decimal and numeric the suffix carries precision and scale, so 18 and 2
					// give (18,2), while strLength keeps only the precision.
					string strPrecise = string.Empty;
					string scale = string.Empty;

					if ( drBaseRow["Numeric Precision"].ToString().ToUpper() != "NULL")
					{
						strPrecise = drBaseRow["Numeric Precision"].ToString();
					}
					else
					{
						strPrecise = "0";
					}
	
					if ( drBaseRow["Numeric Scale"].ToString().ToUpper() != "NULL")
					{
						scale = drBaseRow["Numeric Scale"].ToString();
					}
					else
					{
						scale = "0";
					}

					strLength = strPrecise;

					strExpandSql = string.Format("({0},{1})", strPrecise, scale);
				}	

				#endregion 

				// strLength stays empty for every other type, so those types never get the
				// conversion step.
				if (strLength != string.Empty)
				{
					if (etS == SqlTypeEnum.CHAR || 
						etS == SqlTypeEnum.VARCHAR|| 
						etS == SqlTypeEnum.NCHAR || 
						etS == SqlTypeEnum.NVARCHAR)
					{
						if (etD == SqlTypeEnum.CHAR || 
							etD == SqlTypeEnum.VARCHAR || 
							etD == SqlTypeEnum.NCHAR || 
							etD == SqlTypeEnum.NVARCHAR)
						{
							// Before a character column is narrowed, values longer than the base
							// length are rewritten through CONVERT, which cuts them to that
							// length. For example, varchar of length 50 gives UPDATE [T] SET [C] =
							// CONVERT(varchar(50),[C]) WHERE LEN([C]) > 50. This step runs only
							// when both sides are character types.
							string strTempActionSql = @"UPDATE [{0}] SET [{1}] = CONVERT({2}{3},[{1}]) WHERE LEN([{1}]) > {4}";
							
							strScript = string.Format(strTempActionSql, strTableName,strColumnName,strType,strExpandSql,strLength);
							strScript += Environment.NewLine + "GO ";
							
							// The script is filed under in_TableName, while the SQL text uses the
							// table name from the compared row.
							addScript(in_TableName, ElementType.Table, AC_UPDATE, strScript);
						}
					}
				}	

			
				// The type name is bracketed like an identifier and the size suffix follows it,
				// giving for example ALTER TABLE [T] ALTER COLUMN [C] [varchar] (50) NOT NULL.
				// strMoreInfomation stays empty when Allow Null is neither yes nor no.
				strScript = string.Format("ALTER TABLE [{0}] ALTER COLUMN [{1}] [{2}] ", strTableName, strColumnName, strType);
				if (strExpandSql != string.Empty)
				{
					strScript += strExpandSql;
				}
				
				strScript += " " + strMoreInfomation;
				strScript += Environment.NewLine + "GO" + Environment.NewLine;

				// The default constraint name is the table name and column name followed by
				// "DefConstraint", so each column gets at most one such name in the schema.
				if (drBaseRow["Default"] !=  System.DBNull.Value)
				{
					// The stored default text goes through getDefaultValue before it is placed
					// after DEFAULT, and this statement joins the ALTER in the same script entry.
					strScript += string.Format("ALTER TABLE [{0}] ADD CONSTRAINT [{0}_{1}DefConstraint] DEFAULT {2} FOR [{1}]", strTableName, strColumnName, getDefaultValue(drBaseRow["Default"].ToString()));
					strScript += Environment.NewLine + "GO ";
				}

				addScript(in_TableName, ElementType.Table, AC_ALTER, strScript);

				// Removing both matched rows from the copy lets the next pass find the next pair
				// with the same first-match searches.
				dtbl.Rows.Remove(drBaseRow);
				dtbl.Rows.Remove(drCompareRow);
			}
		}

		/// <summary>
		/// Generate alter statement
		/// </summary>
		private bool generateAlterDiffTableScript(DBDSColumnDetail.ColumnDetailDataTable in_dtBaseColumnDetailDataTable, DBDSColumnDetail.ColumnDetailDataTable in_dtCompareColumnDetailDataTable)
		{
			// Both inputs are copied because the loop removes each handled pair.
			DBDSColumnDetail.ColumnDetailDataTable dtBaseColumnDetailDataTable = (DBDSColumnDetail.ColumnDetailDataTable)in_dtBaseColumnDetailDataTable.Copy();
			DBDSColumnDetail.ColumnDetailDataTable dtCompareColumnDetailDataTable = (DBDSColumnDetail.ColumnDetailDataTable)in_dtCompareColumnDetailDataTable.Copy();

			if (dtBaseColumnDetailDataTable == null || dtCompareColumnDetailDataTable == null)
			{
				ApplicationLog.WriteError(@"generateAlterDiffTableScript() function error: table is empty");
				return false;
			}
			// Every base row must pair with exactly one compared row, so unequal counts add no
			// scripts and return false.
			if (dtBaseColumnDetailDataTable.Count != dtCompareColumnDetailDataTable.Count)
			{
				ApplicationLog.WriteError(@"generateAlterDiffTableScript() function error: count of row in two table not equal.");
				return false;
			}
			// j stays 0, since it is lowered and raised by one on each step. Because the handled
			// base row is removed at the end of each pass, index 0 reaches every base row in
			// order, and i only counts the passes.
			for (int i = dtBaseColumnDetailDataTable.Count, j = 0; i > 0; i -= 1, j -= 1, j += 1)
			{
				string strScript = string.Empty;    //Script
				DBDSColumnDetail.ColumnDetailRow drBaseRow = null;
				DBDSColumnDetail.ColumnDetailRow drCompareRow = null;

				string strTableName = string.Empty;
				string strColumnName = string.Empty;
				string strType = string.Empty;
				string strLength = string.Empty;
				string strExpandSql = string.Empty;

				drBaseRow = dtBaseColumnDetailDataTable[j];
				if (drBaseRow == null)
				{
					ApplicationLog.WriteError(@"generateAlterDiffTableScript() function error: base row not find");
					Exception ex = new Exception("Compared row not find");
					throw ex;
				}

				// The compared row is found by column name through a DataTable.Select filter such
				// as ColumnName='Price', and the first hit is used.
				string rowFilterExpression = string.Format(
					"{0}='{1}'",
					dtCompareColumnDetailDataTable.ColumnNameColumn.ColumnName,
					drBaseRow.ColumnName);
				DataRow[] findDataRows = dtCompareColumnDetailDataTable.Select(rowFilterExpression);
				if (findDataRows == null || findDataRows.Length == 0 || findDataRows[0] == null)
				{
					ApplicationLog.WriteError(@"generateAlterDiffTableScript() function error: compared row is not find");
					Exception ex = new Exception("Compared row not find");
					throw ex;
				}
				else
				{
					drCompareRow = (DBDSColumnDetail.ColumnDetailRow)findDataRows[0];
				}

				strTableName = drCompareRow.TableName;
				strColumnName = drCompareRow.ColumnName;
				strType = drBaseRow.DataType;

				SqlTypeEnum etS;
				SqlTypeEnum etD;
				try
				{
					etS = (SqlTypeEnum)Enum.Parse(typeof(SqlTypeEnum), strType, true);
					etD = (SqlTypeEnum)Enum.Parse(typeof(SqlTypeEnum), drCompareRow.DataType, true);
				}
				catch (ArgumentException ae)
				{
					ApplicationLog.WriteError("Convert to SqlTypeEnum not successful");
					ApplicationLog.WriteInfo(ae);
					// A failed parse returns false, but scripts already added for earlier columns
					// remain.
					return false;
				}

				#region Get the length

				// In this form only char, varchar, binary and varbinary read the Length field, and
				// a null Length gives (0).
				if (etS == SqlTypeEnum.BINARY ||
					etS == SqlTypeEnum.VARBINARY ||
					etS == SqlTypeEnum.CHAR ||
					etS == SqlTypeEnum.VARCHAR)
				{
					if (!drBaseRow.IsLengthNull())
					{
						strLength = drBaseRow.Length.ToString();
					}
					else
					{
						strLength = "0";
					}

					strExpandSql = string.Format("({0})", strLength);
				}
				else if (etS == SqlTypeEnum.NCHAR ||
					etS == SqlTypeEnum.NVARCHAR)
				{
					// nchar and nvarchar take their size from Precision rather than Length.
					if (!drBaseRow.IsPrecisionNull())
					{
						strLength = drBaseRow.Precision.ToString();
					}
					else
					{
						strLength = "0";
					}

					strExpandSql = string.Format("({0})", strLength);
				}
				else if (etS == SqlTypeEnum.DECIMAL ||
					etS == SqlTypeEnum.NUMERIC)
				{
					string strPrecise = string.Empty;
					string scale = string.Empty;

					// Precision and scale are tested by their text form against NULL, the same way
					// the untyped form tests its string cells.
					if (drBaseRow.NumericPrecision.ToString().ToUpper() != "NULL")
					{
						strPrecise = drBaseRow.NumericPrecision.ToString();
					}
					else
					{
						strPrecise = "0";
					}

					if (drBaseRow.NumericScale.ToString().ToUpper() != "NULL")
					{
						scale = drBaseRow.NumericScale.ToString();
					}
					else
					{
						scale = "0";
					}

					strLength = strPrecise;

					strExpandSql = string.Format("({0},{1})", strPrecise, scale);
				}

				#endregion

				if (strLength != string.Empty)
				{
					if (etS == SqlTypeEnum.CHAR ||
						etS == SqlTypeEnum.VARCHAR ||
						etS == SqlTypeEnum.NCHAR ||
						etS == SqlTypeEnum.NVARCHAR)
					{
						if (etD == SqlTypeEnum.CHAR ||
							 etD == SqlTypeEnum.VARCHAR ||
							 etD == SqlTypeEnum.NCHAR ||
							 etD == SqlTypeEnum.NVARCHAR)
						{
							// This is the same truncating conversion as in the untyped form, filed
							// under the base row's table name.
							string strTempActionSql = @"UPDATE [{0}] SET [{1}] = CONVERT({2}{3},[{1}]) WHERE LEN([{1}]) > {4}";

							strScript = string.Format(strTempActionSql, strTableName, strColumnName, strType, strExpandSql, strLength);
							strScript += Environment.NewLine + "GO ";

							addScript(drBaseRow.TableName, ElementType.Table, AC_UPDATE, strScript);
						}
					}
				}

				//增加更新现有NULL数据
				string strAlterSql = string.Format("ALTER TABLE [{0}] ALTER COLUMN [{1}] [{2}] ", strTableName, strColumnName, strType);
				if (strExpandSql != string.Empty)
				{
					strAlterSql += strExpandSql;
				}

				// This first ALTER sets only type and size, with no nullability clause; NOT NULL
				// is applied separately below, after existing NULLs are filled.
				strScript = strAlterSql;
				strScript += Environment.NewLine + "GO ";

				addScript(drBaseRow.TableName, ElementType.Table, AC_ALTER, strScript);

				// AllowNull means not nullable when it reads no in any letter case, or 0 after
				// trimming.
				if (drBaseRow.AllowNull.ToLower() == "no"
					|| drBaseRow.AllowNull.Trim() == "0")
				{
					string strInsertValue = string.Empty;
					string strInfo = string.Format(WARNING_ADD_NOTNULL_FIELD, strColumnName, strTableName);

					addScript(strTableName, ElementType.Table, AC_ADD, strInfo, 2);

					// The fill value is the column's own default when one is set and not external;
					// otherwise it is a type-based value from getDefaultPartByColumnType.
					if (!drBaseRow.IsColumnDefaultNull() && !drBaseRow.IsIsDefaultExternalNull()
						&& !drBaseRow.IsDefaultExternal)
					{
						strInsertValue = drBaseRow.ColumnDefault;
					}
					else
					{
						strInsertValue = getDefaultPartByColumnType(drBaseRow.DataType);
					}

					// Outer quotes and one outer pair of parentheses are stripped, but quotes
					// inside parentheses stay. For example, (0) becomes 0, ('abc') becomes 'abc',
					// ((0)) becomes (0), and 'abc' becomes abc with no quotes.
					strInsertValue = strInsertValue.TrimStart(new char[] { '\'' });
					if (strInsertValue.StartsWith("("))
					{
						strInsertValue = strInsertValue.Remove(0, 1);
					}
					strInsertValue = strInsertValue.TrimEnd(new char[] { '\'' });

					if (strInsertValue.EndsWith(")"))
					{
						strInsertValue = strInsertValue.Remove(strInsertValue.Length - 1, 1);
					}
					// The NULL fill must come before the NOT NULL alter, because SQL Server
					// refuses to make a column NOT NULL while it still holds NULLs.
					string strInsertSql = string.Format(@"UPDATE [{0}] SET [{1}] = {2} WHERE [{3}] IS NULL", strTableName,
						strColumnName, strInsertValue, strColumnName);

					strScript = strInsertSql;
					strScript += Environment.NewLine + "GO ";

					addScript(drBaseRow.TableName, ElementType.Table, AC_UPDATE, strScript);

					//增加not NULL语法
					strScript = strAlterSql + " NOT NULL " + Environment.NewLine + "GO ";

					addScript(drBaseRow.TableName, ElementType.Table, AC_ALTER, strScript);
				}

				// The default constraint is added last, with the same DefConstraint naming as the
				// untyped form, and only for a default that is set and not external.
				if (!drBaseRow.IsColumnDefaultNull()
						&& !drBaseRow.IsIsDefaultExternalNull()
						&& !drBaseRow.IsDefaultExternal)
				{
					strScript = string.Format("ALTER TABLE [{0}] ADD CONSTRAINT [{0}_{1}DefConstraint] DEFAULT {2} FOR [{1}]", strTableName, strColumnName, getDefaultValue(drBaseRow.ColumnDefault.ToString()));
					strScript += Environment.NewLine + "GO ";
					addScript(drBaseRow.TableName, ElementType.Table, AC_ALTER, strScript);
				}

				// Removing the pair moves the next base row to index 0.
				dtBaseColumnDetailDataTable.RemoveColumnDetailRow(drBaseRow);
				dtCompareColumnDetailDataTable.RemoveColumnDetailRow(drCompareRow);
			}

			// Also returns true when both tables are empty, since the loop then never runs.
			return true;
		}

		/// <summary>
		/// Check if alter table is possible
		/// </summary>
		private bool isAlterPossible(DBDSCompareTable.DifferentColumnDataTable dtDifferentColumn)
		{
			// Pairs are found and removed in this copy, while iCount, taken from the original,
			// counts two rows per pass.
			DataTable dt = dtDifferentColumn.Copy();
			int iCount = dtDifferentColumn.Count;

			// retriev all compared tables' all columns' detail
			string strFilterExpression = string.Format(
				"{0} = '{1}'",
				((DBDSCompareTable)dtDifferentColumn.DataSet).DifferentColumn.ServerNameColumn.ColumnName,
				m_DBDiff.Base.ServerName);
			// Only rows from the base server are kept, to build a comma-separated list of distinct
			// table names; this filter checks the server name but not the catalog.
			DBDSCompareTable.DifferentColumnDataTable dtBaseColumn = (DBDSCompareTable.DifferentColumnDataTable)Util.CopyPartOfDataTable(dtDifferentColumn, strFilterExpression);
			string strTableNames = Util.ConvertColumnToStringWithNoDuplications(
				dtBaseColumn,
				((DBDSCompareTable)dtDifferentColumn.DataSet).DifferentColumn.TableNameColumn.ColumnName,
				",");

			// Column details for those tables are loaded into m_DBDiff for both sides before any
			// pair is checked.
			m_DBDiff.RetrieveTableDetails(DataBaseSide.Base, strTableNames);
			m_DBDiff.RetrieveTableDetails(DataBaseSide.Compare, strTableNames);

			for (; iCount > 0; iCount -= 2)
			{
				string strServerName = string.Empty;
				DataRow drBaseRow = null;
				DataRow drCompareRow = null;
				string strTableName = string.Empty;
				string strColumnName = string.Empty;
				string strType = string.Empty;
				string strDataLength = string.Empty;
				string strNewDataLength = string.Empty;

				// A base column of type timestamp rules out the alter immediately.
				foreach (DataRow row in dt.Rows)
				{
					if (row["Table_Server"].ToString() == m_DBDiff.Base.ServerName
						&& row["Table_Catalog"].ToString() == m_DBDiff.Base.DBName)
					{
						strType = row["Data type"].ToString().ToLower();

						if (strType == "timestamp")
						{
							return false;
						}

						drBaseRow = row;
						break;
					}
				}

				// Unlike the generator, a missing base or compared row here throws an exception
				// instead of returning.
				if (drBaseRow == null)
				{
					ApplicationLog.WriteError(@"isAlterPossible() function error: base row not find");
					Exception ex = new Exception("Compared row not find");
					throw ex;
				}

				foreach (DataRow row in dt.Rows)
				{
					if (row["Table_Server"].ToString() == m_DBDiff.Compared.ServerName
						&& row["Table_Catalog"].ToString() == m_DBDiff.Compared.DBName
						&& row["Column_Name"].ToString() == drBaseRow["Column_Name"].ToString())
					{
						drCompareRow = row;
						break;
					}
				}

				if (drCompareRow == null)
				{
					ApplicationLog.WriteError(@"isAlterPossible() function error: compared row not find");
					Exception ex = new Exception("Compared row not find");
					throw ex;
				}

				// Identity must agree on both sides; both cells are cast to string and compared
				// without regard to letter case.
				if (((string)drCompareRow["IsIdentity"]).ToLower() != ((string)drBaseRow["IsIdentity"]).ToLower())
				{
					return false;
				}

				// The remaining tests look only at the compared column. A text, ntext, image or
				// timestamp type, or any flagged role (row GUID, computed, replication, index key,
				// foreign key, default, formula or check constraint), makes the method return
				// false.
				strType = drCompareRow["Data type"].ToString().ToLower();

				// Do not handle the some column
				if (strType == "text" || strType == "ntext" || strType == "image" || strType == "timestamp")
				{
					return false;
				}
				if ((bool)drCompareRow["IS_ROWGUID"])
				{
					return false;
				}
				if ((bool)drCompareRow["IS_COMPUTED"])
				{
					return false;
				}
				if ((bool)drCompareRow["IS_FORREPL"])
				{
					return false;
				}
				if ((bool)drCompareRow["IS_INDEX_KEY"])
				{
					return false;
				}
				if ((bool)drCompareRow["IS_FK_KEY"])
				{
					return false;
				}
				if ((bool)drCompareRow["IS_DEFAULT"])
				{
					return false;
				}
				if ((bool)drCompareRow["IS_IN_FORMULA"])
				{
					return false;
				}
				if ((bool)drCompareRow["IS_IN_CHECK_CONTRAINT"])
				{
					return false;
				}

				// A type change is allowed only when Util.isSqlTypeConvertable accepts going from
				// the base type to the compared type; equal types skip this test.
				if (strType != drBaseRow["Data type"].ToString().ToLower()
					&& !Util.isSqlTypeConvertable((string)drBaseRow["Data type"], strType))
				{
					return false;
				}

				dt.Rows.Remove(drBaseRow);
				dt.Rows.Remove(drCompareRow);
			}

			// Reached only when every pair has passed all the tests.
			return true;
		}

		/// <summary>
		/// Check if alter table is possible
		/// </summary>
		private bool isAlterPossible(DBDSColumnDetail.ColumnDetailDataTable in_dtBaseColumnDetailDataTable, DBDSColumnDetail.ColumnDetailDataTable in_dtCompareColumnDetailDataTable)
		{

			// Works on copies and walks them at index 0, the same way as the typed generator.
			DBDSColumnDetail.ColumnDetailDataTable dtBaseColumnDetailDataTable = (DBDSColumnDetail.ColumnDetailDataTable)in_dtBaseColumnDetailDataTable.Copy();
			DBDSColumnDetail.ColumnDetailDataTable dtCompareColumnDetailDataTable = (DBDSColumnDetail.ColumnDetailDataTable)in_dtCompareColumnDetailDataTable.Copy();

			if (dtBaseColumnDetailDataTable == null || dtCompareColumnDetailDataTable == null)
			{
				ApplicationLog.WriteError(@"isAlterPossible() function error: table is empty");
				return false;
			}
			// Every base row must have one compared partner, so unequal counts return false before
			// any check.
			if (dtBaseColumnDetailDataTable.Count != dtCompareColumnDetailDataTable.Count)
			{
				ApplicationLog.WriteError(@"isAlterPossible() function error: count of row in two table not equal.");
				return false;
			}

			for (int i = dtBaseColumnDetailDataTable.Count, j = 0; i > 0; i -= 1, j -= 1, j += 1)
			{
				string strTableName = string.Empty;
				DBDSColumnDetail.ColumnDetailRow drBaseRow = null;
				DBDSColumnDetail.ColumnDetailRow drCompareRow = null;

				string strColumnName = string.Empty;
				string strDataType = string.Empty;
				string orgLength = string.Empty;
				string destDataType = string.Empty;

				drBaseRow = dtBaseColumnDetailDataTable[j];
				if (drBaseRow == null)
				{
					ApplicationLog.WriteError(@"isAlterPossible() function error: base row not find");
					Exception ex = new Exception("Compared row not find");
					throw ex;
				}

				strDataType = drBaseRow.DataType.ToLower();

				if (strDataType == "timestamp")
				{
					return false;
				}

				// The compared row is looked up by column name through a Select filter, and the
				// first match is used.
				string rowFilterExpression = string.Format(
					"{0}='{1}'",
					dtCompareColumnDetailDataTable.ColumnNameColumn.ColumnName,
					drBaseRow.ColumnName);
				DataRow[] findDataRows = dtCompareColumnDetailDataTable.Select(rowFilterExpression);
				if (findDataRows == null || findDataRows.Length == 0 || findDataRows[0] == null)
				{
					ApplicationLog.WriteError(@"isAlterPossible() function error: compared row is not find");
					Exception ex = new Exception("Compared row not find");
					throw ex;
				}
				else
				{
					drCompareRow = (DBDSColumnDetail.ColumnDetailRow)findDataRows[0];
				}

				// The identity flags are compared directly as typed values here.
				if (drCompareRow.IsIdentity != drBaseRow.IsIdentity)
				{
					return false;
				}

				destDataType = drCompareRow.DataType.ToLower();

				// Do not handle the some column
				if (destDataType == "text" || destDataType == "ntext" || destDataType == "image" || destDataType == "timestamp")
				{
					return false;
				}
				if (drCompareRow.IsRowGuid)
				{
					return false;
				}
				if (drCompareRow.IsComputed)
				{
					return false;
				}
				if (drCompareRow.IsForReplication)
				{
					return false;
				}
				if (drCompareRow.IsIndexKey)
				{
					return false;
				}
				if (drCompareRow.IsFkKey)
				{
					return false;
				}
				// A non-null ColumnDefault on the compared column takes the place of the
				// IS_DEFAULT flag used by the untyped form.
				if (!drCompareRow.IsColumnDefaultNull())
				{
					return false;
				}
				if (drCompareRow.IsInFormula)
				{
					return false;
				}
				if (drCompareRow.IsInCheckContraint)
				{
					return false;
				}

				// Differing types must pass Util.isSqlTypeConvertable from the base type to the
				// compared type.
				if (strDataType != destDataType
					&& !Util.isSqlTypeConvertable(strDataType, destDataType))
				{
					return false;
				}

				dtBaseColumnDetailDataTable.RemoveColumnDetailRow(drBaseRow);
				dtCompareColumnDetailDataTable.RemoveColumnDetailRow(drCompareRow);
			}

			// Empty tables also give true, since the loop never runs.
			return true;
		}

		/// <summary>
		/// GetDependenciesForeignKey
		/// </summary>
		/// <param name="inStrServerName">Server name</param>
		/// <param name="inStrDBName">Database name</param>
		/// <param name="inStrUserName">User name</param>
		/// <param name="inStrPassword">Password</param>
		/// <param name="inBNTAuthentication">Authentiaction</param>
		/// <param name="in_TableName"> Table name</param>
		/// <param name="inDBGenerate">Databse generate</param>
		/// <param name="inScriptAction">Script action type</param>
		/// <param name="inBIfExistPart">if with exist part</param>
		/// <param name="inScriptList">Script list</param>
		/// <param name="inBIfEqualRestore">if equal restore</param>
		/// <param name="inIDBVersion">Database version</param>
		private void GetDependenciesForeignKey(
			string inStrServerName, string inStrDBName,
			string inStrUserName, string inStrPassword,
			bool inBNTAuthentication, int inIDBVersion,
			string in_TableName, ArrayList inScriptList,
			DBDataBaseGenerate inDBGenerate, ScriptAction inScriptAction,
			bool inBIfExistPart, bool inBIfEqualRestore)
		{
			string strScript = string.Empty;
			// A fresh dataset is filled by SQLDataManager.SPRetrieveDependenciesForeignKey with
			// the foreign keys tied to in_TableName, using the given connection settings.
			DBDSDependenciesObject dbDSDependenciesObject = new DBDSDependenciesObject();

			SQLDataManager.SPRetrieveDependenciesForeignKey(
				inStrServerName, inStrDBName,
				inStrUserName, inStrPassword,
				inBNTAuthentication, inIDBVersion,
				in_TableName,
				dbDSDependenciesObject);

			if (dbDSDependenciesObject.ForeignKeyDependency.Count > 0)
			{
				foreach (DBDSDependenciesObject.ForeignKeyDependencyRow dr in dbDSDependenciesObject.ForeignKeyDependency.Rows)
				{
					// When inBIfEqualRestore is set, a key is scripted only if the object tree
					// lists it for that table and constraint with Status 1; all other keys are
					// skipped.
					if (inBIfEqualRestore)
					{
						DBDSInitAllObjects.IForeignKeyConstraintRow foreignKeyConst
							= this.m_DBDiff.TreeAllObects.IForeignKeyConstraint.FindByTableNameForeignKeyConstraintName(dr.TableName, dr.ConstraintName);
						if (foreignKeyConst == null || foreignKeyConst.Status != 1)
						{
							continue;
						}
					}
					if (inScriptAction == ScriptAction.Create)
					{
						// A Create script is guarded so the key is added only when no sysobjects
						// row matches the constraint name; other actions get no guard.
						strScript = "IF NOT EXISTS (SELECT * FROM sysobjects where name like '" + dr.ConstraintName + "')" + Environment.NewLine;
					}
					else
					{
						strScript = string.Empty;
					}


					// The generator builds the script for the dependent table named in the row,
					// using the generator's database owner, while the entry is filed in
					// inScriptList under in_TableName.
					strScript += inDBGenerate.GetForeignKeyScript(inScriptAction, dr.TableName, dr.ConstraintName, inBIfExistPart, inDBGenerate.GetDBOwner());
					string acAdd_Drop = getActionLabel(inScriptAction);
					addScriptLocal(inScriptList, in_TableName, ElementType.Foreign_Key, acAdd_Drop, strScript);
				}
			}
		}

		/// <summary>
		/// Create maps to AC_ADD and Drop maps to AC_DROP; any other action yields an empty label.
		/// </summary>
		private string getActionLabel(ScriptAction in_saScriptAction)
		{
			string strLabel = string.Empty;
			if (in_saScriptAction == ScriptAction.Create)
			{
				strLabel = AC_ADD;
			}

			if (in_saScriptAction == ScriptAction.Drop)
			{
				strLabel = AC_DROP;
			}

			return strLabel;
		}
	}
}
