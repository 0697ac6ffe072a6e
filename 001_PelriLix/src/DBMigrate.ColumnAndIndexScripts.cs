/*
 * Builds T-SQL migration scripts for changed tables, columns, defaults, constraints, indexes and
 * unique keys. Each step is a GO-terminated batch appended to an ArrayList through addScriptLocal,
 * while addScript adds warnings or a table's bundled steps. generateDiffTableScript rebuilds a
 * changed table in several steps: it creates a Tmp_ copy, copies the rows with per-column
 * conversion, drops the original and renames the copy. It then queues foreign keys and triggers on
 * the shared m_ForeignKeyScriptList and m_TriggerScriptList. Create scripts come from the
 * base-side generator, BaseDBScript, and the column drops use the compare side. Entries are
 * appended in step order, so a drop is added before a create that reuses the same name.
 */
namespace PelriLix
{
	using System;
	using System.Data;
	using System.Collections;
	using System.Collections.Generic;

	internal partial class DBMigrate
	{
		/// <summary>
		/// This function - get rebuild script of a changed table through a temporary table
		/// </summary>
		private void generateDiffTableScript(string in_TableName,Storage.DBDSColumnDetail.ColumnDetailDataTable in_dtBaseColumnDetailDataTable,Storage.DBDSColumnDetail.ColumnDetailDataTable in_dtCompareColumnDetailDataTable)
		{

			String strScript = "";
			// Set when any base column is an identity, so the copy can be wrapped in SET
			// IDENTITY_INSERT ON and OFF and keep the existing identity values.
			bool isIdentetyTable=false;
			const string EXEC="EXEC(";
			//temporary
			string tmpTablName = "Tmp_"+in_TableName;
			// Collects this table's steps in order. It starts with the foreign-key drop scripts
			// that GetDependenciesForeignKey adds for this table, ahead of the create, copy, drop
			// and rename steps.
			System.Collections.ArrayList refTablesForeignKeyScriptList = new ArrayList();

			foreach(Storage.DBDSColumnDetail.ColumnDetailRow row in in_dtBaseColumnDetailDataTable.Rows)
				if(row.IsIdentity)
				{
					isIdentetyTable=true;
					break;
				}

			// Get foreign key name script
			GetDependenciesForeignKey(m_DBDiff.Base.ServerName, m_DBDiff.Base.DBName, m_DBDiff.Base.UserName,
				m_DBDiff.Base.Password, m_DBDiff.Base.IsNTAuthentication, m_DBDiff.Base.DBVersion, in_TableName, refTablesForeignKeyScriptList,
				m_DBDataBaseHelper.BaseDBScript, ScriptAction.Drop, true, false);

			
			// 1. Create temporary table
			strScript = m_DBDataBaseHelper.BaseDBScript.GetTableScriptWithDRI(ScriptAction.Create, in_TableName, m_DBDataBaseHelper.BaseDBScript.GetDBOwner());
			// Add some defaults when creating.

			for (int i = 0; i < in_dtBaseColumnDetailDataTable.Rows.Count; i++)
			{
				Storage.DBDSColumnDetail.ColumnDetailRow row = (Storage.DBDSColumnDetail.ColumnDetailRow)in_dtBaseColumnDetailDataTable.Rows[i];
				
				// A column gets a default-drop step only when it has a default, the
				// IsDefaultExternal flag is present and that flag is false; the same three-part
				// test picks defaults in the other methods here.
				if (row.IsColumnDefaultNull() == false && row.IsIsDefaultExternalNull() == false && row.IsDefaultExternal == false)
				{
					string strTmp = m_DBDataBaseHelper.BaseDBScript.GetDefaultScript(ScriptAction.Drop, in_TableName, row.ColumnName, row.ColumnDefaultName, m_DBDataBaseHelper.BaseDBScript.GetDBOwner());
					strTmp = " IF EXISTS( SELECT * FROM sysobjects o WHERE o.name = '"
						+ row.ColumnDefaultName + "')"
						+ Environment.NewLine+"   " + strTmp
						+ Environment.NewLine +"GO"+Environment.NewLine;

					// Prepending puts each guarded DROP ahead of the CREATE TABLE, so for columns
					// A then B the script reads drop B, drop A, create. The IF EXISTS on
					// sysobjects keeps the batch from failing when that default name is already
					// gone.
					strScript = strTmp + strScript;
				}
			}
			// Temporary table name
			strScript = strScript.Replace("CREATE TABLE [" + in_TableName + "]", "CREATE TABLE [" + tmpTablName + "]");
			// Add to script list
			addScriptLocal(refTablesForeignKeyScriptList,in_TableName,DBMigrate.ElementType.Table,AC_CREATE_TMP_TABLE,strScript);
			// Enable identity
			strScript = "";
			if(isIdentetyTable)
			{
				// Same name as tmpTablName. Identity insert must be ON for the temporary table
				// before the INSERT that supplies identity column values.
				strScript = "SET IDENTITY_INSERT " + "[" + "Tmp_" + in_TableName  +"]" + " ON" + Environment.NewLine;
				strScript = strScript + "GO"+ Environment.NewLine;
				addScriptLocal(refTablesForeignKeyScriptList,in_TableName,DBMigrate.ElementType.Table,AC_SCRIPT,strScript);
			}//if

			//2. Copy data to the new table
			strScript = "IF EXISTS(SELECT * FROM [" + in_TableName + "])" + Environment.NewLine;
			strScript = strScript + "BEGIN" + Environment.NewLine;

			// All three hashtables are keyed by the trimmed column name. htbColumnName maps to an
			// empty string when the types match, or to "type@size" when they differ.
			// htbColumnAllowNull holds the replacement value for NOT NULL columns, and
			// htbColumnIsComputed holds the computed flag.
			Hashtable htbColumnName = new Hashtable();
			Hashtable htbColumnAllowNull = new Hashtable();
			Hashtable htbColumnIsComputed = new Hashtable();

			// Create table transfer script
			for (int i = 0; i < in_dtBaseColumnDetailDataTable.Rows.Count; i++)
			{
				Storage.DBDSColumnDetail.ColumnDetailRow objRow = null;
				Storage.DBDSColumnDetail.ColumnDetailRow dOldRow = (Storage.DBDSColumnDetail.ColumnDetailRow)in_dtBaseColumnDetailDataTable.Rows[i];
				string strColType = dOldRow.DataType;
				// DataType must name a SqlTypeEnum member, ignoring case; this parse has no catch,
				// so an unknown name throws out of the whole method before anything is added.
				var eSqlType = (SqlTypeEnum)Enum.Parse(typeof(SqlTypeEnum), strColType, true);

				// Filter row
				var strFilter = String.Format("{0}='{1}'", in_dtCompareColumnDetailDataTable.ColumnNameColumn.ColumnName, dOldRow.ColumnName);
				// Only the first compare row with the same column name is used.
				System.Data.DataRow[] drCol = in_dtCompareColumnDetailDataTable.Select(strFilter);

				if (drCol != null && drCol.Length > 0)
				{
					objRow = (Storage.DBDSColumnDetail.ColumnDetailRow)
						drCol[0];
					// Only a change of type name, compared after trimming, triggers a conversion;
					// a size change alone leaves the value empty and the column is copied as it
					// is.
					if (dOldRow.DataType.Trim() != objRow.DataType.Trim())//!=
					{
						// Example: base nvarchar with Precision 40 gives "nvarchar@40", and base
						// varchar with Length 50 gives "varchar@50". A non-n type with null Length
						// gives "type@", which later splits into the type and an empty size.
						strColType = dOldRow.DataType.Trim() + "@";
						if ((eSqlType == SqlTypeEnum.NCHAR || eSqlType == SqlTypeEnum.NVARCHAR) && dOldRow.IsPrecisionNull() == false)
						{
							strColType += dOldRow.Precision.ToString().Trim();
						}
						else
						{
							if (dOldRow.IsLengthNull() == false)
								strColType += dOldRow.Length.ToString().Trim();
						}
					}
					else
					{
						// An empty value marks a column that is copied without CONVERT.
						strColType = String.Empty;
					}
					// Hashtable.Add throws on a duplicate column name. The key is trimmed, as are
					// the keys of the two tables below.
					htbColumnName.Add(dOldRow.ColumnName.Trim(), strColType);
				
					//Check if base column null is accepted then ok
					if (dOldRow.IsAllowNullNull() == false)
					{
						// "No" and "0" both mean NOT NULL. Such a column gets a CASE replacement
						// in the SELECT, so a null source value is swapped for a value before it
						// reaches the NOT NULL column.
						if (dOldRow.AllowNull.Trim() == "No" || dOldRow.AllowNull.Trim() == "0")
						{
							string strDefaulVal = String.Empty;
							// Get real default value
							if (dOldRow.IsColumnDefaultNull() == false && dOldRow.IsIsDefaultExternalNull() == false && dOldRow.IsDefaultExternal == false)
							{
								strDefaulVal = dOldRow.ColumnDefault;
								// Strips one outer pair of parentheses and any quotes outside
								// them. "((0))" becomes "(0)", "(0)" becomes "0", and "('abc')"
								// becomes "'abc'", because those quotes sit inside the parentheses
								// when the trims run.
								strDefaulVal = strDefaulVal.TrimStart('\'');
								if(strDefaulVal.StartsWith("("))
								{
									strDefaulVal = strDefaulVal.Remove(0, 1);
								}
								strDefaulVal = strDefaulVal.TrimEnd('\'');
								if(strDefaulVal.EndsWith(")"))
								{
									strDefaulVal = strDefaulVal.Remove(strDefaulVal.Length-1, 1);
								}
							}
							else
							{
								// With no usable default, the fallback from
								// getDefaultPartByColumnType is wrapped in doubled quotes.
								// Collapsing "'''" to "''" keeps a value that already carries
								// quotes from gaining a third one: "''" + "'v'" + "''" becomes
								// "''v''".
								strDefaulVal = "''" + getDefaultPartByColumnType(dOldRow.DataType) + "''";
								strDefaulVal = strDefaulVal.Replace("'''", "''");
							}
							htbColumnAllowNull[dOldRow.ColumnName.Trim()] = strDefaulVal;
						}
					}//null type column base
					// Recorded for every matched column, so the casts in the two loops below
					// always find an entry.
					htbColumnIsComputed[dOldRow.ColumnName.Trim()] = dOldRow.IsComputed;
				}
				else
				{
					// The unmatched base column gets no hashtable entries, so it is left out of
					// both the INSERT column list and the SELECT and is not copied.
					ApplicationLog.WriteError("generateDiffTableScript() funcnion error: compared column not found.");
				}
			}// Endfor

			// The whole INSERT ... SELECT runs inside EXEC('...'), which is why the SELECT text
			// has its quotes doubled below.
			strScript = strScript + EXEC + "'INSERT INTO [" + tmpTablName + "] (";
			bool first = true;
			// Computed columns are skipped because SQL Server does not accept inserted values for
			// them.
			foreach (DictionaryEntry dictEntry in htbColumnName)
			{
				if (	!(bool)htbColumnIsComputed[dictEntry.Key]	)
				{
					if (!first) strScript += ",";
						strScript += dictEntry.Key.ToString();
					first = false;
				}

			}
			strScript = strScript +")" + Environment.NewLine;
			string strSelect = "SELECT ";

			// Column list
			first = true;
			// Walks the same unchanged Hashtable again, so the enumeration order matches the
			// INSERT column list built above. That order need not follow the table's column order,
			// which is why the INSERT names its columns.
			foreach (DictionaryEntry dictEntry in htbColumnName)
			{
				if (	!(bool)htbColumnIsComputed[dictEntry.Key]	)
				{
					String strColName = String.Empty;
					if (first == false)
						strSelect = strSelect +",";
					if (dictEntry.Value.ToString() == String.Empty)
					{
						strColName = strColName + dictEntry.Key.ToString();
					}
					else
					{
						// "varchar@50" splits into "varchar" and "50"; generateConvertionScript
						// uses the size only for the character types.
						string[] arrTmpVal =
							dictEntry.Value.ToString().Split('@');
						// Aplly convertion
						strColName = strColName + generateConvertionScript(dictEntry.Key.ToString(), arrTmpVal[0], arrTmpVal[1]);
					}
					// For a column Qty with replacement 0 and no type change, this adds "Qty =
					// CASE WHEN Qty IS NULL THEN 0 ELSE Qty END". That is the T-SQL alias form, so
					// the selected column keeps its name.
					strSelect = strSelect + generateNotNullConvertionScript(dictEntry.Key.ToString(), htbColumnAllowNull, strColName);
					first=false;
				}
			}
			// Change quote for exec string
			strSelect = strSelect.Replace("'", "''");
			strScript = strScript + strSelect;
			// To the transfer script
			strScript = strScript + " FROM [" + in_TableName + "] TABLOCKX')" + Environment.NewLine;
			strScript = strScript + "END" + Environment.NewLine;
			strScript = strScript + "GO"+Environment.NewLine;
			// Add to script list
			addScriptLocal(refTablesForeignKeyScriptList,in_TableName,DBMigrate.ElementType.Table,AC_TRANSFER_DATA,strScript);

			if(isIdentetyTable)
			{
				// Turns identity insert back off after the copy; SQL Server lets only one table
				// per session have it ON.
				strScript = "SET IDENTITY_INSERT " + "[" + tmpTablName +"]" + " OFF" + Environment.NewLine;
				strScript = strScript + "GO"+ Environment.NewLine;
				addScriptLocal(refTablesForeignKeyScriptList,in_TableName,DBMigrate.ElementType.Table,AC_SCRIPT,strScript);
			}//if
			// The original table is dropped only after its rows are copied into the Tmp_ table.
			strScript = "DROP TABLE [" + in_TableName + "]" + Environment.NewLine;
			strScript = strScript + "GO"+Environment.NewLine;
			addScriptLocal(refTablesForeignKeyScriptList,in_TableName,DBMigrate.ElementType.Table,AC_DROP,strScript);

			// Rename
			strScript = "EXECUTE sp_rename N'" + tmpTablName +"', N'"+in_TableName+"', 'OBJECT'" + Environment.NewLine;
			strScript = strScript + "GO"+Environment.NewLine;
			addScriptLocal(refTablesForeignKeyScriptList,in_TableName,DBMigrate.ElementType.Table,AC_RENAME_TMP_TABLE,strScript);

			// Create constraint and key
			ScriptType enmScriptType = ScriptType.All;
			// Foreign keys and indexes are cleared from the child-object flags; the table's own
			// foreign keys are queued separately below on m_ForeignKeyScriptList.
			enmScriptType &= ~ScriptType.Foreign_Key;
			enmScriptType &= ~ScriptType.Index;
			strScript = GetTableChildScript(m_DBDataBaseHelper.BaseDBScript,ScriptAction.Create,CompareStatus.Compare,in_TableName,enmScriptType) + Environment.NewLine;
			addScriptLocal(refTablesForeignKeyScriptList,in_TableName,DBMigrate.ElementType.Constraint,AC_CREATE,strScript);

			// Get script for recompile child table addFK
			GetDependenciesForeignKey(m_DBDiff.Base.ServerName, m_DBDiff.Base.DBName, m_DBDiff.Base.UserName,
				m_DBDiff.Base.Password, m_DBDiff.Base.IsNTAuthentication, m_DBDiff.Base.DBVersion, in_TableName,
				m_ForeignKeyScriptList, m_DBDataBaseHelper.BaseDBScript, ScriptAction.Create, false, true);
			
			// Passes this table's collected step list to addScript under the "Changing" label. The
			// dependent foreign-key creates fetched just before went to the shared
			// m_ForeignKeyScriptList instead, so they are not among these steps.
			addScript(in_TableName, DBMigrate.ElementType.Table, "Changing", refTablesForeignKeyScriptList);

			// Recreate Foreign key
			ArrayList arrFKs = m_DBMigrateHelper.GetForeignKeyConstraint(CompareStatus.None, false, in_TableName, String.Empty);
			strScript = "";
			foreach (string fkName in arrFKs)
			{
				string fkScript = m_DBDataBaseHelper.BaseDBScript.GetForeignKeyScript(ScriptAction.Create, in_TableName, fkName, false, m_DBDataBaseHelper.BaseDBScript.GetDBOwner());
				if (fkScript == null)
				{
					ApplicationLog.WriteError(String.Format("generateDiffTableScript() function - fk script is null({0}.{1})", in_TableName,fkName));
				}//if
				else
				{
					strScript= AddGoScript(fkScript);
				}//else

				// Each foreign-key create is guarded by a name check against sysobjects, so a key
				// that already exists is not created twice. Entries go to the shared
				// m_ForeignKeyScriptList keyed by key name.
				strScript=
					"IF NOT EXISTS (SELECT * FROM sysobjects where name like '"+fkName+"')" + Environment.NewLine
					+ fkScript;
				addScriptLocal(m_ForeignKeyScriptList,fkName,DBMigrate.ElementType.Foreign_Key,AC_CREATE,strScript);
			}

			// Change script list
			ArrayList arrTG = m_DBMigrateHelper.GetTriggerConstraint(CompareStatus.None, false, in_TableName, String.Empty);
			strScript = "";
			foreach (string tgName in arrTG)
			{
				string tgScript = m_DBDataBaseHelper.BaseDBScript.GetTriggerScript(ScriptAction.Create, in_TableName, tgName, m_DBDataBaseHelper.BaseDBScript.GetDBOwner());
				if (tgScript == null)
				{
					ApplicationLog.WriteError(String.Format("generateDiffTableScript() function - trigger script is null({0}.{1})", in_TableName,tgName));
				}//if
				else
				{
					strScript=AddGoScript(tgScript);
				}//else

				// Trigger creates go to the shared m_TriggerScriptList under the trigger name,
				// after addMainObjectIfExistPhrase adds its phrase for the Create action.
				strScript=addMainObjectIfExistPhrase(strScript,ScriptAction.Create,tgName);

				addScriptLocal(m_TriggerScriptList, tgName, DBMigrate.ElementType.Trigger, AC_CREATE, strScript);
			}//foreach

		}

		/// <summary>
		/// This function generates script replacing null values of a not null column with its default value
		/// </summary>
		private string generateNotNullConvertionScript (string in_strColumnName, Hashtable in_hashAllowNull, string in_strScript)
		{
			// When called from generateDiffTableScript, in_hashAllowNull has entries only for NOT
			// NULL columns, so every other column returns in_strScript unchanged.
			if (in_hashAllowNull.ContainsKey(in_strColumnName)) 
			{
				// The column name is both the alias and the null test, while {2} may already be a
				// CONVERT expression, so the CASE wraps the conversion.
				in_strScript = String.Format("{0} = CASE WHEN {0} IS NULL THEN {1} ELSE {2} END",
					in_strColumnName, in_hashAllowNull[in_strColumnName], in_strScript);
			}
			return in_strScript;
		}

		/// <summary>
		/// This function generates convertion script to new datatype, decimal to int, for example
		/// </summary>
		private string generateConvertionScript (string in_strColumnName, string in_strColumnType, string in_strColumnLength)
		{
			string strScript = string.Empty;
			
			SqlTypeEnum eSqlType;

			try
			{
				// Parsing ignores case; an unknown type name is logged and falls back to a plain
				// CONVERT without a size.
				eSqlType = (SqlTypeEnum)Enum.Parse(typeof(SqlTypeEnum), in_strColumnType, true);
			}
			catch (System.ArgumentException ex)
			{
				ApplicationLog.WriteError(string.Format("Convert to SqlTypeEnum not successful"));
				ApplicationLog.WriteInfo(ex);
				string strTmp = "CONVERT(" + in_strColumnType + "," + in_strColumnName + ")";
				return strTmp;
			}

			switch (eSqlType)
			{
				case SqlTypeEnum.INT:
					// Example: ("Qty","int","") gives "CASE WHEN (ISNUMERIC(Qty)=1) THEN
					// CONVERT(int,Qty) ELSE 0 END", so values that do not read as numeric become 0
					// instead of failing the copy.
					strScript = "CASE WHEN (ISNUMERIC(" + in_strColumnName + ")=1) THEN CONVERT(" + in_strColumnType + "," + in_strColumnName + ") ELSE 0 END";
					break;
				case SqlTypeEnum.CHAR:
				case SqlTypeEnum.VARCHAR:
				case SqlTypeEnum.NCHAR:
				case SqlTypeEnum.NVARCHAR:
					// Example: ("Name","nvarchar","40") gives "CONVERT(nvarchar(40),Name)".
					strScript = "CONVERT(" + in_strColumnType + "(" + in_strColumnLength + ")," + in_strColumnName + ")";
					break;
				default:
					// Other types ignore the size, for example "CONVERT(datetime,Col)".
					strScript = "CONVERT(" + in_strColumnType + "," + in_strColumnName + ")";
					break;
			}

			return strScript;
		}

		/// <summary>
		/// This function - get delete script table
		/// </summary>
		private void generateDeleteColumnTableScript(bool bIsBase,Storage.DBDSColumnDetail.ColumnDetailDataTable inDtColumnDetailDataTable,
			string in_TableName, System.Data.DataRow[] in_DrCol,System.Collections.ArrayList aScriptList)
		{
	
			for (int i = 0; i < in_DrCol.Length; i++)
			{
				// Reads ColumnName by field name, so in_DrCol rows only need a column of that
				// name.
				String strColName =   in_DrCol[i]["ColumnName"].ToString().Trim();
				String strWarning = String.Format(WARNING_DROP_COLUMN,strColName);
				// Each dropped column adds a warning entry before its drop script. The warning is
				// keyed by the column name alone, and the script by table.column.
				addScript(aScriptList,strColName,DBMigrate.ElementType.Column,AC_DROP,strWarning,(int)DBDMigrateCompareItem.ResultMessageTypeEnum.Warming);
				addScriptLocal(aScriptList,in_TableName+"."+strColName,DBMigrate.ElementType.Column,AC_DROP,generateDeleteColumnTableScript(bIsBase,inDtColumnDetailDataTable,in_TableName,strColName));
			}
		}



		/// <summary>
		/// This function - get delete script table
		/// </summary>
		/// <returns>String</returns>
		private string generateDeleteColumnTableScript(bool bIsBase,Storage.DBDSColumnDetail.ColumnDetailDataTable inDtColumnDetailDataTable,
			string in_TableName, string in_ColumnName)
		{
			

			String strScript = String.Empty;

			//drop constraint first!
			// Filter row
			string strFilter = inDtColumnDetailDataTable.ColumnNameColumn.ColumnName +
				"='" + in_ColumnName + "'";

			// Looks up the column's own default; SQL Server will not drop a column that still has
			// a default constraint, so that constraint is dropped in its own batch first.
			System.Data.DataRow[] drCol = inDtColumnDetailDataTable.Select(strFilter);

			if (drCol != null && drCol.Length > 0)
			{
				Storage.DBDSColumnDetail.ColumnDetailRow dr = (Storage.DBDSColumnDetail.ColumnDetailRow)drCol[0];
				if (dr != null && !dr.IsColumnDefaultNull() && !dr.IsIsDefaultExternalNull() && !dr.IsDefaultExternal)
				{
					// Uses the compare-side generator and owner, unlike the create scripts here,
					// which use the base side.
					strScript =	strScript + m_DBDataBaseHelper.CompareDBScript.GetDefaultScript(ScriptAction.Drop, in_TableName, in_ColumnName, dr.ColumnDefaultName, m_DBDataBaseHelper.CompareDBScript.GetDBOwner());

					strScript = strScript + Environment.NewLine + "GO" + Environment.NewLine;
				}
			}
			// The DROP COLUMN is emitted even when no row matches, just without a default drop
			// before it.
			strScript = strScript  + " ALTER TABLE [" + in_TableName + "]" + Environment.NewLine;
			strScript = strScript + " DROP COLUMN [" + in_ColumnName+ "]" + Environment.NewLine;
			strScript = strScript + "GO" + Environment.NewLine;

			return strScript;
		}




		/// <summary>
		/// This function - get default script columns in new table
		/// </summary>
		private void generateDefaultColumnTableScript(Storage.DBDSColumnDetail.ColumnDetailDataTable in_dtColumnDetailDataTable,string inStrTableName,
			ScriptAction inEnScriptAction,System.Collections.ArrayList in_aScriptList,DBDataBaseGenerate inDBGenerate)
		{
			String strScript = String.Empty;
			
			// A null or empty table produces nothing. Each qualifying row adds its own
			// GO-terminated entry keyed table.column, and the action passed in decides what the
			// generator scripts.
			if( in_dtColumnDetailDataTable != null && in_dtColumnDetailDataTable.Count > 0)
			{
				foreach (Storage.DBDSColumnDetail.ColumnDetailRow objRow in in_dtColumnDetailDataTable.Rows)
				{
					if (objRow != null && objRow.IsColumnDefaultNull() == false && objRow.IsIsDefaultExternalNull()==false &&
						objRow.IsDefaultExternal==false)
					{
						strScript =inDBGenerate.GetDefaultScript(inEnScriptAction,inStrTableName,
							objRow.ColumnName, objRow.ColumnDefaultName, inDBGenerate.GetDBOwner());
						strScript =strScript + Environment.NewLine + "GO";	
						addScriptLocal(in_aScriptList,inStrTableName+"."+objRow.ColumnName,DBMigrate.ElementType.Column,AC_CREATE,strScript);
					}
				}
			}
		}

		/// <summary>
		/// This function - get new column script in table
		/// </summary>
		private void generateNewColumnTableScript(string in_TableName, Storage.DBDSColumnDetail.ColumnDetailDataTable dtBaseColumnDetailDataTable, System.Collections.ArrayList aScriptList)
		{
			String strScript = String.Empty;
			foreach (Storage.DBDSColumnDetail.ColumnDetailRow dr in dtBaseColumnDetailDataTable.Rows)
			{
				bool bIsNotNull=false;
				bool bIsTemporaryDefaultUsing=false;

				strScript = String.Empty;	
				// Example: a nullable varchar column Note of length 200 with no default gives "
				// ALTER TABLE [T]\n ADD [Note] varchar (200) NULL".
				strScript = strScript + " ALTER TABLE " + "[" + dr.TableName.Trim() + "]\n";
				strScript = strScript +  " ADD [" + dr.ColumnName.Trim() +"]";
				strScript = strScript +  " " + dr.DataType.Trim();
				// Length is added only for varchar, char and binary, and precision only for
				// nvarchar and nchar; other types, varbinary included, get no size.
				if (dr.IsLengthNull() == false) 
				{
					if (dr.Length.ToString().Trim().Length > 0 && 
						(dr.DataType.Trim().ToLower() == "varchar" ||
						dr.DataType.Trim().ToLower() == "char" ||
						dr.DataType.Trim().ToLower() == "binary"))
					{
						strScript = strScript + " (" + dr.Length.ToString().Trim() + ")";
					}
				}
                if (dr.IsPrecisionNull() == false)
				{
					if (dr.Precision.ToString().Trim().Length > 0 && 
						(dr.DataType.Trim().ToLower() == "nvarchar" ||
						dr.DataType.Trim().ToLower() == "nchar"))
					{
						strScript = strScript + " (" + dr.Precision.ToString() + ")";
					}
				}
				// Add "NOT NULL" statement to script
				if (dr.AllowNull.Trim() == "Yes"||dr.AllowNull.Trim() == "1") 
				{
					strScript = strScript + " NULL";
				}
				else 
				{
					bIsNotNull=true;
					String strWarning=
						String.Format(WARNING_ADD_NOTNULL_FIELD, dr.ColumnName.Trim(),in_TableName);
					this.addScript(aScriptList,in_TableName,DBMigrate.ElementType.Table,AC_ADD,strWarning
					,(int)DBDMigrateCompareItem.ResultMessageTypeEnum.Warming);
					strScript = strScript + " NOT NULL";
				}			

				// Add "default" statement to script
				if (dr.IsColumnDefaultNull() == false && dr.IsIsDefaultExternalNull() == false && dr.IsDefaultExternal == false)
				{
					// The column's own default is written inline, without a CONSTRAINT name.
					strScript = strScript + " DEFAULT " + dr.ColumnDefault.Trim();
				}//if
				else
				{
					if (bIsNotNull)
					{
						// Adding a NOT NULL column to a table that has rows needs a default. When
						// the column has none of its own, it gets a temporary named default from
						// getDefaultPartByColumnType.
						bIsTemporaryDefaultUsing=true;
						strScript+=" CONSTRAINT "+Util.DEFAULT_TMP_NAME+" DEFAULT "+ this.getDefaultPartByColumnType(dr.DataType);
					}//if
				}//else
				strScript = strScript +Environment.NewLine;
				strScript = strScript + "GO"+Environment.NewLine;
				addScriptLocal(aScriptList,in_TableName+"."+dr.ColumnName.Trim(),DBMigrate.ElementType.Column,AC_ADD,strScript);

				// The temporary constraint is dropped right after each column, so the same
				// Util.DEFAULT_TMP_NAME can be reused for the next column.
				if (bIsTemporaryDefaultUsing)
				{
					strScript="ALTER TABLE ["+in_TableName+"] DROP CONSTRAINT "+Util.DEFAULT_TMP_NAME;
					strScript += Environment.NewLine;
					strScript += "GO";
					addScriptLocal(aScriptList,in_TableName+"."+dr.ColumnName.Trim(),DBMigrate.ElementType.Default,AC_DROP,strScript);
				}//if		

			}	
		}

		/// <summary>
		/// Maps a type name, ignoring case, to a fallback default. Numeric, money and bit types get
		/// Util.m_strDefaultNumeric, and binary, image and sql_variant get Util.m_strDefaultBinary.
		/// Character and text types get Util.m_strDefaultString in single quotes, and datetime
		/// types get Util.m_strDefaultDatetime in single quotes. Unparsed names and types without a
		/// case return an empty string.
		/// </summary>
		private String getDefaultPartByColumnType(String in_strColumnType)
		{
			String strReturn=String.Empty;
			SqlTypeEnum eSqlType;

			try
			{
				eSqlType = (SqlTypeEnum)Enum.Parse(typeof(SqlTypeEnum), in_strColumnType, true);
			}
			catch (System.ArgumentException ex)
			{
				ApplicationLog.WriteError("Convert to SqlTypeEnum not successful");
				ApplicationLog.WriteInfo(ex);
				return strReturn;
			}

			switch (eSqlType)
			{
				case SqlTypeEnum.DECIMAL:
				case SqlTypeEnum.NUMERIC :
				case SqlTypeEnum.FLOAT :
				case SqlTypeEnum.REAL :
				case SqlTypeEnum.BIGINT :
				case SqlTypeEnum.INT:
				case SqlTypeEnum.SMALLINT:
				case SqlTypeEnum.TINYINT :
				case SqlTypeEnum.MONEY  :
				case SqlTypeEnum.SMALLMONEY :
				case SqlTypeEnum.BIT :
					strReturn=Util.m_strDefaultNumeric;
					break;
				case SqlTypeEnum.BINARY :
				case SqlTypeEnum.VARBINARY :
				case SqlTypeEnum.IMAGE:
				case SqlTypeEnum.SQL_VARIANT:
					strReturn=Util.m_strDefaultBinary;
					break;
				case SqlTypeEnum.CHAR:
				case SqlTypeEnum.VARCHAR:
				case SqlTypeEnum.NCHAR:
				case SqlTypeEnum.NVARCHAR:
				case SqlTypeEnum.TEXT :
				case SqlTypeEnum.NTEXT :
					strReturn="'"+Util.m_strDefaultString+"'";
					break;
				case SqlTypeEnum.DATETIME :
				case SqlTypeEnum.SMALLDATETIME :
					strReturn="'"+Util.m_strDefaultDatetime+"'";
					break;
			}//switch

			return strReturn;
		}

		/// <summary>
		/// This function - get delete constraint
		/// </summary>
		private void generateDeleteConstraint(string in_TableName, System.Data.DataRow[] in_DrCol, string in_ConstraintFieldName,System.Collections.ArrayList aScriptList)
		{  
			for (int i = 0; i < in_DrCol.Length; i++)
			{
				// The constraint name comes from the field named by in_ConstraintFieldName, so
				// rows of different shapes can be passed; each entry is keyed table.constraint.
				addScriptLocal(aScriptList,in_TableName+"."+in_DrCol[i][in_ConstraintFieldName].ToString(),DBMigrate.ElementType.Constraint,AC_DROP,generateDeleteConstraint(in_TableName,in_DrCol[i][in_ConstraintFieldName].ToString()));
			}
		}

		/// <summary>
		/// This function - get delete constraint
		/// </summary>
		/// <returns>String</returns>
		private string generateDeleteConstraint(string in_TableName, string in_ConstraintName)
		{  

			string strScript = String.Empty;
			// Example: ("T","C1") gives ALTER TABLE [T], DROP CONSTRAINT [C1] and GO, each on its
			// own line.
			strScript = strScript  + "ALTER TABLE [" + in_TableName + "] " + Environment.NewLine;
			strScript = strScript + "DROP CONSTRAINT [" + in_ConstraintName+ "]" + Environment.NewLine;
			strScript = strScript + "GO" + Environment.NewLine;

			return strScript;
		}


		/// <summary>
		/// This function - get delete script index
		/// </summary>
		private void generateDeleteIndex(string in_TableName, System.Data.DataRow[] in_DrCol,System.Collections.ArrayList aScriptList)
		{
			for (int i = 0; i < in_DrCol.Length; i++)
			{
				// Reads IndexName from each row and adds one drop entry keyed table.index.
				addScriptLocal(aScriptList,in_TableName+"."+in_DrCol[i]["IndexName"].ToString(),DBMigrate.ElementType.Index,AC_DROP,generateDeleteIndex(in_TableName,in_DrCol[i]["IndexName"].ToString()));
			}//for
		}

		/// <summary>
		/// This function - get delete script index
		/// </summary>
		/// <returns>String</returns>
		private string generateDeleteIndex(string in_TableName, string in_IndexName)
		{  
			// Uses the table.index form of DROP INDEX; only the table name is bracketed, so the
			// index name is written as given.
			string strScript = "DROP INDEX [" + in_TableName + "]." + in_IndexName + Environment.NewLine;
			strScript = strScript + "GO" + Environment.NewLine;
			
			return strScript;
		}

		/// <summary>
		/// This function - get new index script
		/// </summary>
		private void generateNewIndex(DBDataBaseGenerate inDBDataBaseGenerate,ScriptAction inEnScriptAction,string in_TableName, System.Data.DataRow[] in_DrCol,
			bool in_DropObjectBefor,System.Collections.ArrayList aScriptList)
		{
			string strScript = String.Empty;		

			for (int i = 0; i < in_DrCol.Length; i++)
			{
				strScript = String.Empty;
				// The trimmed name is used for the drop, the create and the entry key alike.
				string tmpstrIndName = in_DrCol[i]["IndexName"].ToString().Trim();          
				
				// When in_DropObjectBefor is set, the drop and the create share one entry, drop
				// first, so the old index is removed before one with the same name is made.
				if (in_DropObjectBefor)
				{
					strScript = strScript + generateDeleteIndex(in_TableName, tmpstrIndName);
				}
				// The generator and action come from the caller, so the same loop can script
				// indexes from either side.
				strScript = strScript + inDBDataBaseGenerate.GetIndexScript(inEnScriptAction, in_TableName, tmpstrIndName, inDBDataBaseGenerate.GetDBOwner());
				addScriptLocal(aScriptList,in_TableName+"."+tmpstrIndName,DBMigrate.ElementType.Index,AC_CREATE,strScript);
			}
		}
	

		/// <summary>
		/// This function - get new unique script in table
		/// </summary>
		private void generateNewUnique(Storage.DBDSCompareUnique.BaseUniqueDataTable inDtBaseCompareConstraintUnique,System.Collections.ArrayList aScriptList)
		{

			// Each unique key adds a warning and then its create script from the base-side
			// generator, keyed table.index.
			foreach(Storage.DBDSCompareUnique.BaseUniqueRow ur in inDtBaseCompareConstraintUnique.Rows)
			{
				string strIndName = ur.IndexName.Trim();
				string strTableName = ur.TableName.Trim();
				string strUnique=m_DBDataBaseHelper.BaseDBScript.GetUniqueScript(ScriptAction.Create, strTableName, strIndName, ur.UniqueType, m_DBDataBaseHelper.BaseDBScript.GetDBOwner());
				string strWarning=String.Format(WARNING_INDEX_DEPENDENCIES,strIndName,strTableName);
				addScript(aScriptList,strIndName,DBMigrate.ElementType.Unique,AC_ADD,strWarning,(int)DBDMigrateCompareItem.ResultMessageTypeEnum.Warming);
				addScriptLocal(aScriptList,strTableName+"."+strIndName,DBMigrate.ElementType.Unique,AC_CREATE,strUnique);
			}

		}

		/// <summary>
		/// This function - get new unique script in table
		/// </summary>
		private void generateNewUnique(Storage.DBDSCompareUnique.DifferentUniqueDataTable inDtDifferentUnique,System.Collections.ArrayList aScriptList)
		{
			//drop first
			foreach(Storage.DBDSCompareUnique.DifferentUniqueRow ur in inDtDifferentUnique.Rows)
			{
				// All drops are added before any create, so a unique key recreated under the same
				// name is removed first. Drops use the compare generator and ComparedUniqueType,
				// and creates use the base generator and BaseUniqueType.
				string strIndName = ur.IndexName.Trim();
				string strTableName = ur.TableName.Trim();
				string strUnique=m_DBDataBaseHelper.CompareDBScript.GetUniqueScript(ScriptAction.Drop, strTableName, strIndName, ur.ComparedUniqueType, m_DBDataBaseHelper.CompareDBScript.GetDBOwner());
				addScriptLocal(aScriptList,strTableName+"."+strIndName,DBMigrate.ElementType.Unique,AC_DROP,strUnique);
			}
			//create
			foreach(Storage.DBDSCompareUnique.DifferentUniqueRow ur in inDtDifferentUnique.Rows)
			{
				string strIndName = ur.IndexName.Trim();
				string strTableName = ur.TableName.Trim();
				string strWarning=String.Format(WARNING_INDEX_DEPENDENCIES,strIndName,strTableName);
				addScript(aScriptList,strIndName,DBMigrate.ElementType.Unique,AC_ADD,strWarning,(int)DBDMigrateCompareItem.ResultMessageTypeEnum.Warming);
				string strUnique=m_DBDataBaseHelper.BaseDBScript.GetUniqueScript(ScriptAction.Create, strTableName, strIndName, ur.BaseUniqueType, m_DBDataBaseHelper.BaseDBScript.GetDBOwner());		
				addScriptLocal(aScriptList,strTableName+"."+strIndName,DBMigrate.ElementType.Unique,AC_CREATE,strUnique);
			}
	
		}

		

		/// <summary>
		/// This function - get new unique script in table
		/// </summary>
		private void generateNewUnique(string in_TableName, Storage.DBDSTableDetail.UniqueConstraintDetailDataTable dtUniqueConstraintDetail,bool in_DropObjectBefor,System.Collections.ArrayList aScriptList)
		{
			foreach(Storage.DBDSTableDetail.UniqueConstraintDetailRow ur in dtUniqueConstraintDetail.Rows)
			{
				string strIndName = ur.UniqueConstraintName.Trim();
				// Every row is scripted as Util.UNIQUE_CONSTRAINT and filed as an Index element
				// rather than a Unique one.
				string strUnique=m_DBDataBaseHelper.BaseDBScript.GetUniqueScript(ScriptAction.Create, in_TableName, strIndName, Util.UNIQUE_CONSTRAINT, m_DBDataBaseHelper.BaseDBScript.GetDBOwner());
				addScriptLocal(aScriptList,in_TableName+"."+strIndName,DBMigrate.ElementType.Index,AC_CREATE,strUnique);
			}

		}//generateNewUnique

	}
}
