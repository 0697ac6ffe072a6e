/*
 * Answers questions about which database objects are marked for migration, reading every answer
 * from one Storage.DBDSInitAllObjects dataset given to the constructor. The isXExist methods look
 * up a single table, view, procedure, function, trigger or foreign key by its key and report it
 * only when the row exists and its isMigrated flag is set; each Base, Compare and Different
 * overload just takes the name columns from a comparison row. The list properties build an
 * ArrayList of names on first read by scanning a dataset table, filtering on isMigrated (or
 * isDataMigrated) and on the Status column, then cache it until a caller assigns a new value. The
 * GetXConstraint methods instead run a fresh DataTable.Select each call, using the filter string
 * built by GetSelectionForObjectTable from a status, table names and object names.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data;

namespace PelriLix
{
    /// <summary>
    /// PelriLix helper functions
    /// </summary>
    public class DBMigrateHelper
    {
        /// <summary>
        /// The dataset every lookup, list and Select in this class reads; it is held by reference,
        /// so rows changed later are seen by the lookups and by Select, but not by lists already
        /// cached.
        /// </summary>
        private Storage.DBDSInitAllObjects m_dsInitAllObjects;
        /// <summary>
        /// Each ArrayList field below is the cache behind the property of matching name; null means
        /// the list has not been built yet and will be built on the next read of that property.
        /// </summary>
        private ArrayList m_arDifferentTablesList;
        private ArrayList m_arTablesListNotDifferent;
        private ArrayList m_arTablesList;
        private ArrayList m_arViewsList;
        private ArrayList m_arProceduresList;
        private ArrayList m_arFunctionsList;
        private ArrayList m_arIndexsList;
        private ArrayList m_arPrimeryKeysList;
        private ArrayList m_arUniquesList;
        private ArrayList m_arChecksList;
        private ArrayList m_arForeignKeysList;
        private ArrayList m_arTriggersList;
        private ArrayList m_arBaseTablesList;
        private ArrayList m_arCompareTablesList;
        private ArrayList m_arTablesListNotDifferentCompare;
        private ArrayList m_arAllDifferentObjects;
        private ArrayList m_arDataTablesList;

        /// <summary>
        /// Keeps the dataset reference and clears the caches it names; the index, primary key,
        /// unique, check, foreign key and trigger caches are not assigned here but start as null
        /// like any reference field, so every list property builds its list on first read.
        /// </summary>
        public DBMigrateHelper(Storage.DBDSInitAllObjects in_dsInitAllObjects)
        {
            m_dsInitAllObjects = in_dsInitAllObjects;
            m_arTablesList = null;
            m_arViewsList = null;
            m_arProceduresList = null;
            m_arFunctionsList = null;
            m_arDifferentTablesList = null;
            m_arTablesListNotDifferent = null;
            m_arBaseTablesList = null;
            m_arCompareTablesList = null;
            m_arTablesListNotDifferentCompare = null;
            m_arAllDifferentObjects = null;
            m_arDataTablesList = null;
        }

        /// <summary>
        /// Finds the trigger row by the composite key of table name and trigger name through the
        /// typed dataset's Find method, which returns null when no row has that key; a row that
        /// exists but has isMigrated false also gives false, so true means present and selected for
        /// migration.
        /// </summary>
        public bool isTriggerExist(string in_strTableName, string in_strTriggerName)
        {
            Storage.DBDSInitAllObjects.ITriggerConstraintRow drTriggerConstraint = m_dsInitAllObjects.ITriggerConstraint.FindByTableNameTriggerConstraintName(in_strTableName, in_strTriggerName);
            if ((drTriggerConstraint == null) || (!drTriggerConstraint.isMigrated))
                return false;
            return true;
        }

        /// <summary>
        /// The three overloads below turn a trigger row from the base, compare or difference table
        /// of DBDSCompareTrigger into a table and trigger name pair, so all three answer from the
        /// same ITriggerConstraint row and agree for the same names.
        /// </summary>
        public bool isTriggerBaseExist(Storage.DBDSCompareTrigger.BaseTriggerRow drBaseTrigger)
        {
            return this.isTriggerExist(drBaseTrigger.TableName, drBaseTrigger.TriggerName);
        }

        public bool isTriggerCompareExist(Storage.DBDSCompareTrigger.CompareTriggerRow drCompareTrigger)
        {
            return this.isTriggerExist(drCompareTrigger.TableName, drCompareTrigger.TriggerName);
        }

        public bool isTriggerDifferentExist(Storage.DBDSCompareTrigger.DifferentTriggerRow drDifferentTrigger)
        {
            return this.isTriggerExist(drDifferentTrigger.TableName, drDifferentTrigger.TriggerName);
        }

        /// <summary>
        /// Same rule as isTriggerExist for foreign keys: the key is table name plus constraint
        /// name, and a missing row or one with isMigrated false gives false.
        /// </summary>
        public bool isForeignKeyExist(string in_strTableName, string in_strForeignKeyName)
        {
            Storage.DBDSInitAllObjects.IForeignKeyConstraintRow drForeignKeyConstraint =
                m_dsInitAllObjects.IForeignKeyConstraint.FindByTableNameForeignKeyConstraintName(in_strTableName, in_strForeignKeyName);
            if ((drForeignKeyConstraint == null) || (!drForeignKeyConstraint.isMigrated))
                return false;
            return true;
        }

        /// <summary>
        /// Each foreign key overload reads TableName and ForeignKeyConstraintName from its
        /// comparison row; the difference row comes from DBDSCompareConstraintDiff rather than
        /// DBDSCompareConstraint, yet the lookup is the same.
        /// </summary>
        public bool isBaseForeignKeyCompareExist(Storage.DBDSCompareConstraint.BaseForeignKeyConstraintRow drBaseForeignKey)
        {
            return this.isForeignKeyExist(drBaseForeignKey.TableName, drBaseForeignKey.ForeignKeyConstraintName);
        }

        public bool isCompareForeignKeyCompareExist(Storage.DBDSCompareConstraint.CompareForeignKeyConstraintRow drCompareForeignKey)
        {
            return this.isForeignKeyExist(drCompareForeignKey.TableName, drCompareForeignKey.ForeignKeyConstraintName);
        }

        public bool isForeignKeyDifferentExist(Storage.DBDSCompareConstraintDiff.DifferentForeignKeyConstraintRow drDifferentForeignKey)
        {
            return this.isForeignKeyExist(drDifferentForeignKey.TableName, drDifferentForeignKey.ForeignKeyConstraintName);
        }

        /// <summary>
        /// Stored procedures are keyed by routine name alone, with no schema or table part, so two
        /// rows can only be told apart by RoutineName; a missing row or isMigrated false gives
        /// false.
        /// </summary>
        public bool isStoredProcedureExist(string in_strStoredProcedureName)
        {
            Storage.DBDSInitAllObjects.IProcedureRow drSP = m_dsInitAllObjects.IProcedure.FindByRoutineName(in_strStoredProcedureName);
            if ((drSP == null) || (!drSP.isMigrated))
                return false;
            return true;
        }

        /// <summary>
        /// The procedure overloads pass RoutineName from the base, compare or difference row of
        /// DBDSCompareStoredProcedure to isStoredProcedureExist.
        /// </summary>
        public bool isStoredProcedureBaseExist(Storage.DBDSCompareStoredProcedure.BaseStoredProcedureRow drBaseStoredProcedure)
        {
            return this.isStoredProcedureExist(drBaseStoredProcedure.RoutineName);
        }

        public bool isStoredProcedureCompareExist(Storage.DBDSCompareStoredProcedure.CompareStoredProcedureRow drCompareStoredProcedure)
        {
            return this.isStoredProcedureExist(drCompareStoredProcedure.RoutineName);
        }

        public bool isStoredProcedureDifferentExist(Storage.DBDSCompareStoredProcedure.DifferentStoredProcedureRow drDifferentStoredProcedure)
        {
            return this.isStoredProcedureExist(drDifferentStoredProcedure.RoutineName);
        }

        /// <summary>
        /// Views are keyed by view name alone; the answer is true only for an existing row whose
        /// isMigrated flag is set.
        /// </summary>
        public bool isViewExist(string in_strViewName)
        {
            Storage.DBDSInitAllObjects.IViewRow drV = m_dsInitAllObjects.IView.FindByViewName(in_strViewName);
            if ((drV == null) || (!drV.isMigrated))
                return false;
            return true;
        }

        /// <summary>
        /// The view overloads pass ViewName from the base, compare or difference row of
        /// DBDSCompareView to isViewExist.
        /// </summary>
        public bool isViewBaseExist(Storage.DBDSCompareView.BaseViewRow drBaseView)
        {
            return this.isViewExist(drBaseView.ViewName);
        }

        public bool isViewCompareExist(Storage.DBDSCompareView.CompareViewRow drCompareView)
        {
            return this.isViewExist(drCompareView.ViewName);
        }

        public bool isViewDifferentExist(Storage.DBDSCompareView.DifferentViewRow drDifferentView)
        {
            return this.isViewExist(drDifferentView.ViewName);
        }

        /// <summary>
        /// Functions are keyed by function name alone; the answer is true only for an existing row
        /// whose isMigrated flag is set.
        /// </summary>
        public bool isFunctionExist(string in_strFunctionName)
        {
            Storage.DBDSInitAllObjects.IFunctionRow drFC = m_dsInitAllObjects.IFunction.FindByFunctionName(in_strFunctionName);
            if ((drFC == null) || (!drFC.isMigrated))
                return false;
            return true;
        }

        /// <summary>
        /// The function overloads pass FunctionName from the base, compare or difference row of
        /// DBDSCompareFunction to isFunctionExist.
        /// </summary>
        public bool isFunctionBaseExist(Storage.DBDSCompareFunction.BaseFunctionRow drBaseFunction)
        {
            return this.isFunctionExist(drBaseFunction.FunctionName);
        }

        public bool isFunctionCompareExist(Storage.DBDSCompareFunction.CompareFunctionRow drCompareFunction)
        {
            return this.isFunctionExist(drCompareFunction.FunctionName);
        }

        public bool isFunctionDifferentExist(Storage.DBDSCompareFunction.DifferentFunctionRow drDifferentFunction)
        {
            return this.isFunctionExist(drDifferentFunction.FunctionName);
        }

        #region Properties

        /// <summary>
        /// Names of migrated tables whose whole Status equals CompareStatus.Base; this is an
        /// equality test, unlike the bitwise DifferentType tests used by the difference lists, so a
        /// Status carrying any other bits as well is left out.
        /// </summary>
        public ArrayList BaseTablesList
        {
            get
            {
                // Built once from the rows present at first read and reused afterwards; rows added
                // or flags changed later are not reflected until the cache is reset by assigning
                // null through the setter.
                if (m_arBaseTablesList == null)
                {
                    m_arBaseTablesList = new ArrayList();
                    foreach (Storage.DBDSInitAllObjects.ITablesRow drTable in m_dsInitAllObjects.ITables.Rows)
                    {
                        if (drTable.isMigrated && drTable.Status == (int) CompareStatus.Base)
                            m_arBaseTablesList.Add(drTable.TableName);
                    }
                }

                // The same ArrayList instance is returned on every read, so a caller that adds or
                // removes names changes what later readers of this property see.
                return m_arBaseTablesList;
            }
            // Assigning null forces a rebuild on the next read; assigning a list replaces the
            // cache outright, and the getter then returns that list without filtering it.
            set
            {
                m_arBaseTablesList = value;
            }
        }

        /// <summary>
        /// Names of migrated tables whose whole Status equals CompareStatus.CompareDataBase, again
        /// by equality rather than by bit test; cached and reset the same way as BaseTablesList.
        /// </summary>
        public ArrayList CompareTablesList
        {
            get
            {
                if (m_arCompareTablesList == null)
                {
                    m_arCompareTablesList = new ArrayList();
                    foreach (Storage.DBDSInitAllObjects.ITablesRow drTable in m_dsInitAllObjects.ITables.Rows)
                    {
                        if (drTable.isMigrated && drTable.Status == (int)CompareStatus.CompareDataBase)
                            m_arCompareTablesList.Add(drTable.TableName);
                    }
                }

                return m_arCompareTablesList;
            }
            set
            {
                m_arCompareTablesList = value;
            }
        }

        /// <summary>
        /// One mixed list of names from four dataset tables, in the order tables, procedures,
        /// views, functions, with no tag for the object kind and no removal of duplicates, so a
        /// table and a view with the same name both appear.
        /// </summary>
        public ArrayList AllDifferentObjects
        {
            get
            {
                if (m_arAllDifferentObjects == null)
                {
                    m_arAllDifferentObjects = new ArrayList();
                    foreach (Storage.DBDSInitAllObjects.ITablesRow drTable in m_dsInitAllObjects.ITables.Rows)
                    {
                        if (drTable.isMigrated)
                        {
                            // A table counts when either the Diff bit or the DiffColumns bit is
                            // set in its Status; for example a Status with only DiffColumns set
                            // passes through the second test even though the first one fails.
                            if ((drTable.Status & (int)DifferentType.Diff) != 0 || (drTable.Status & (int)DifferentType.DiffColumns) != 0)
                            {
                                m_arAllDifferentObjects.Add(drTable.TableName);
                            }
                        }
                    }

                    // Procedures, views and functions are tested only for the DiffColumns bit; the
                    // Diff bit alone does not add them, unlike tables.
                    foreach (Storage.DBDSInitAllObjects.IProcedureRow drSP in m_dsInitAllObjects.IProcedure.Rows)
                    {
                        if (drSP.isMigrated && (drSP.Status & (int)DifferentType.DiffColumns) != 0)
                            m_arAllDifferentObjects.Add(drSP.RoutineName);
                    }

                    foreach (Storage.DBDSInitAllObjects.IViewRow drV in m_dsInitAllObjects.IView.Rows)
                    {
                        if (drV.isMigrated && (drV.Status & (int)DifferentType.DiffColumns) != 0)
                            m_arAllDifferentObjects.Add(drV.ViewName);
                    }

                    foreach (Storage.DBDSInitAllObjects.IFunctionRow drFC in m_dsInitAllObjects.IFunction.Rows)
                    {
                        if (drFC.isMigrated && (drFC.Status & (int)DifferentType.DiffColumns) != 0)
                            m_arAllDifferentObjects.Add(drFC.FunctionName);
                    }
                }

                return m_arAllDifferentObjects;
            }
            set
            {
                m_arAllDifferentObjects = value;
            }
        }

        /// <summary>
        /// Migrated tables with the DifferentType.Diff bit set in Status; a table with only
        /// DiffColumns set is not listed here, though AllDifferentObjects does include it.
        /// </summary>
        public ArrayList DifferentTablesList
        {
            get
            {
                if (m_arDifferentTablesList == null)
                {
                    m_arDifferentTablesList = new ArrayList();
                    foreach (Storage.DBDSInitAllObjects.ITablesRow drTable in m_dsInitAllObjects.ITables.Rows)
                    {
                        if (drTable.isMigrated && (drTable.Status & (int)DifferentType.Diff) != 0)
                            m_arDifferentTablesList.Add(drTable.TableName);
                    }
                }
                
                return m_arDifferentTablesList;
            }
            set
            {
                m_arDifferentTablesList = value;
            }
        }

        /// <summary>
        /// The exact complement of DifferentTablesList among migrated tables: every migrated table
        /// lands in one of the two lists, chosen by whether the Diff bit is clear.
        /// </summary>
        public ArrayList TablesListNotDifferent
        {
            get
            {
                if (m_arTablesListNotDifferent == null)
                {
                    m_arTablesListNotDifferent = new ArrayList();
                    foreach (Storage.DBDSInitAllObjects.ITablesRow drTable in m_dsInitAllObjects.ITables.Rows)
                    {
                        if (drTable.isMigrated && (drTable.Status & (int)DifferentType.Diff) == 0)
                            m_arTablesListNotDifferent.Add(drTable.TableName);
                    }
                }

                return m_arTablesListNotDifferent;
            }
            set
            {
                m_arTablesListNotDifferent = value;
            }
        }

        /// <summary>
        /// Same as TablesListNotDifferent but also drops tables whose Status equals
        /// CompareStatus.CompareDataBase exactly.
        /// </summary>
        public ArrayList TablesListNotDifferentCompare
        {
            get
            {
                if (m_arTablesListNotDifferentCompare == null)
                {
                    m_arTablesListNotDifferentCompare = new ArrayList();
                    foreach (Storage.DBDSInitAllObjects.ITablesRow drTable in m_dsInitAllObjects.ITables.Rows)
                    {
                        // Both tests read the same Status value: the bit test removes anything
                        // with Diff set, and the equality test then removes the exact
                        // CompareDataBase value, so a table with that value plus other bits is not
                        // removed by the second test.
                        if (drTable.isMigrated && (drTable.Status & (int)DifferentType.Diff) == 0 && drTable.Status != (int)CompareStatus.CompareDataBase)
                            m_arTablesListNotDifferentCompare.Add(drTable.TableName);
                    }
                }

                return m_arTablesListNotDifferentCompare;
            }
            set
            {
                m_arTablesListNotDifferentCompare = value;
            }
        }

        /// <summary>
        /// Every migrated table name regardless of Status, in dataset row order; the filtered table
        /// lists above are each a subset of this list.
        /// </summary>
        public ArrayList TablesList
        {
            get
            {
                if (m_arTablesList == null)
                {
                    m_arTablesList = new ArrayList();
                    foreach (Storage.DBDSInitAllObjects.ITablesRow drTable in m_dsInitAllObjects.ITables.Rows)
                    {
                        if (drTable.isMigrated)
                            m_arTablesList.Add(drTable.TableName);
                    }
                }

                return m_arTablesList;
            }
            set
            {
                m_arTablesList = value;
            }
        }

        /// <summary>
        /// Every view with isMigrated set, in row order; views with the flag cleared are left out
        /// even though isViewExist can still find their rows.
        /// </summary>
        public ArrayList ViewsList
        {
            get
            {
                if (m_arViewsList == null)
                {
                    m_arViewsList = new ArrayList();
                    foreach (Storage.DBDSInitAllObjects.IViewRow drView in m_dsInitAllObjects.IView.Rows)
                    {
                        if (drView.isMigrated)
                            m_arViewsList.Add(drView.ViewName);
                    }
                }

                return m_arViewsList;
            }
            set
            {
                m_arViewsList = value;
            }
        }

        /// <summary>
        /// Every stored procedure with isMigrated set, by RoutineName, in row order.
        /// </summary>
        public ArrayList ProceduresList
        {
            get
            {
                if (m_arProceduresList == null)
                {
                    m_arProceduresList = new ArrayList();
                    foreach (Storage.DBDSInitAllObjects.IProcedureRow drProcedure in m_dsInitAllObjects.IProcedure.Rows)
                    {
                        if (drProcedure.isMigrated)
                            m_arProceduresList.Add(drProcedure.RoutineName);
                    }
                }

                return m_arProceduresList;
            }
            set
            {
                m_arProceduresList = value;
            }
        }

        /// <summary>
        /// Every function with isMigrated set, by FunctionName, in row order.
        /// </summary>
        public ArrayList FunctionsList
        {
            get
            {
                if (m_arFunctionsList == null)
                {
                    m_arFunctionsList = new ArrayList();
                    foreach (Storage.DBDSInitAllObjects.IFunctionRow drFunction in m_dsInitAllObjects.IFunction.Rows)
                    {
                        if (drFunction.isMigrated)
                            m_arFunctionsList.Add(drFunction.FunctionName);
                    }
                }
                
                return m_arFunctionsList;
            }
            set
            {
                m_arFunctionsList = value;
            }
        }

        /// <summary>
        /// Index names only, without their table, so two migrated indexes of the same name on
        /// different tables appear twice and cannot be told apart from this list.
        /// </summary>
        public ArrayList IndexsList
        {
            get
            {
                if (m_arIndexsList == null)
                {
                    m_arIndexsList = new ArrayList();
                    foreach (Storage.DBDSInitAllObjects.IIndexConstraintRow drIndex in m_dsInitAllObjects.IIndexConstraint.Rows)
                    {
                        if (drIndex.isMigrated)
                            m_arIndexsList.Add(drIndex.IndexConstraintName);
                    }
                }

                return m_arIndexsList;
            }
            set
            {
                m_arIndexsList = value;
            }
        }

        /// <summary>
        /// Check constraint names of migrated rows, without their table; the same duplicate case
        /// applies as for IndexsList.
        /// </summary>
        public ArrayList ChecksList
        {
            get
            {
                if (m_arChecksList == null)
                {
                    m_arChecksList = new ArrayList();
                    foreach (Storage.DBDSInitAllObjects.ICheckConstraintRow drCheck in m_dsInitAllObjects.ICheckConstraint.Rows)
                    {
                        if (drCheck.isMigrated)
                            m_arChecksList.Add(drCheck.CheckConstraintName);
                    }
                }
                
                return m_arChecksList;
            }
            set
            {
                m_arChecksList = value;
            }
        }

        /// <summary>
        /// Foreign key names of migrated rows, without their table; use GetForeignKeyConstraint
        /// with a table name to restrict them to particular tables.
        /// </summary>
        public ArrayList ForeignKeysList
        {
            get
            {
                if (m_arForeignKeysList == null)
                {
                    m_arForeignKeysList = new ArrayList();
                    foreach (Storage.DBDSInitAllObjects.IForeignKeyConstraintRow drForeignKeys in m_dsInitAllObjects.IForeignKeyConstraint.Rows)
                    {
                        if (drForeignKeys.isMigrated)
                            m_arForeignKeysList.Add(drForeignKeys.ForeignKeyConstraintName);
                    }

                }
                
                return m_arForeignKeysList;
            }
            set
            {
                m_arForeignKeysList = value;
            }
        }

        /// <summary>
        /// Trigger names of migrated rows, without their table; isTriggerExist needs the table name
        /// as well to find a single row.
        /// </summary>
        public ArrayList TriggersList
        {
            get
            {
                if (m_arTriggersList == null)
                {
                    m_arTriggersList = new ArrayList();
                    foreach (Storage.DBDSInitAllObjects.ITriggerConstraintRow drTriggers in m_dsInitAllObjects.ITriggerConstraint.Rows)
                    {
                        if (drTriggers.isMigrated)
                            m_arTriggersList.Add(drTriggers.TriggerConstraintName);
                    }
                    
                }

                return m_arTriggersList;
            }
            set
            {
                m_arTriggersList = value;
            }
        }

        /// <summary>
        /// Primary key names of migrated rows, without their table, in row order.
        /// </summary>
        public ArrayList PrimeryKeysList
        {
            get
            {
                if (m_arPrimeryKeysList == null)
                {
                    m_arPrimeryKeysList = new ArrayList();
                    foreach (Storage.DBDSInitAllObjects.IPrimeryKeyConstraintRow drPrimeryKeys in m_dsInitAllObjects.IPrimeryKeyConstraint.Rows)
                    {
                        if (drPrimeryKeys.isMigrated)
                            m_arPrimeryKeysList.Add(drPrimeryKeys.PrimeryKeyConstraintName);
                    }
                    
                }

                return m_arPrimeryKeysList;
            }
            set
            {
                m_arPrimeryKeysList = value;
            }
        }

        /// <summary>
        /// Unique constraint names of migrated rows, without their table; GetFullUniqueConstraint
        /// also returns the unique type for each name.
        /// </summary>
        public ArrayList UniquesList
        {
            get
            {
                if (m_arUniquesList == null)
                {
                    m_arUniquesList = new ArrayList();
                    foreach (Storage.DBDSInitAllObjects.IUniqueConstraintRow drUniques in m_dsInitAllObjects.IUniqueConstraint.Rows)
                    {
                        if (drUniques.isMigrated)
                            m_arUniquesList.Add(drUniques.UniqueConstraintName);
                    }

                }

                return m_arUniquesList;
            }
            set
            {
                m_arUniquesList = value;
            }
        }

        /// <summary>
        /// Filters on isDataMigrated rather than isMigrated, so a table can appear here while
        /// missing from TablesList, or the reverse.
        /// </summary>
        public ArrayList DataTablesList
        {
            get
            {
                if (m_arDataTablesList == null)
                {
                    m_arDataTablesList = new ArrayList();
                    foreach (Storage.DBDSInitAllObjects.ITablesRow drTable in m_dsInitAllObjects.ITables.Rows)
                    {
                        if (drTable.isDataMigrated)
                            m_arDataTablesList.Add(drTable.TableName);
                    }

                }

                return m_arDataTablesList;
            }
            set
            {
                m_arDataTablesList = value;
            }
        }

        #endregion

        /// <summary>
        /// Returns the names of check constraints that match the filter from
        /// GetSelectionForObjectTable; unlike ChecksList it ignores isMigrated, is not cached, and
        /// builds a new list on every call.
        /// </summary>
        public ArrayList GetCheckConstraint(CompareStatus inEnCompareStatus, bool bNotFlag, string inStrTableName, string inStrCheckConstraint)
        {
            ArrayList alCheckConstraints = new ArrayList();

            DataRow[] drList = null;
            string strSelectExpression = string.Empty;
            // The column names are read from the typed table's column objects and passed in, so
            // the same filter builder serves every constraint table.
            strSelectExpression = GetSelectionForObjectTable(inEnCompareStatus, bNotFlag, inStrTableName, inStrCheckConstraint, 
                                                                m_dsInitAllObjects.ICheckConstraint.StatusColumn.ColumnName.Trim(),
                                                                m_dsInitAllObjects.ICheckConstraint.TableNameColumn.ColumnName.Trim(),
                                                                m_dsInitAllObjects.ICheckConstraint.CheckConstraintNameColumn.ColumnName.Trim());

            // DataTable.Select with an empty filter string returns all rows, so passing
            // CompareStatus.All with no table or object names lists every check constraint.
            drList = m_dsInitAllObjects.ICheckConstraint.Select(strSelectExpression);
        
            Storage.DBDSInitAllObjects.ICheckConstraintRow drCheckConstraint;
            foreach (System.Data.DataRow dr in drList)
            {
                // The cast holds because Select on a typed table returns that table's own row
                // type.
                drCheckConstraint = (Storage.DBDSInitAllObjects.ICheckConstraintRow)dr;
                alCheckConstraints.Add(drCheckConstraint.CheckConstraintName);
            }
            
            return alCheckConstraints;
        }

        /// <summary>
        /// Same steps as GetCheckConstraint against IForeignKeyConstraint, returning
        /// ForeignKeyConstraintName of each matching row in the order Select gives them.
        /// </summary>
        public ArrayList GetForeignKeyConstraint(CompareStatus inEnCompareStatus, bool bNotFlag, string inStrTableName, string inStrForeignKeyConstraint)
        {
            ArrayList alForeignKeyConstraint = new ArrayList();

            DataRow[] drList = null;
            string strSelectExpression = string.Empty;
            strSelectExpression = GetSelectionForObjectTable(inEnCompareStatus, bNotFlag, inStrTableName, inStrForeignKeyConstraint,
                                                                m_dsInitAllObjects.IForeignKeyConstraint.StatusColumn.ColumnName.Trim(),
                                                                m_dsInitAllObjects.IForeignKeyConstraint.TableNameColumn.ColumnName.Trim(),
                                                                m_dsInitAllObjects.IForeignKeyConstraint.ForeignKeyConstraintNameColumn.ColumnName.Trim());

            drList = m_dsInitAllObjects.IForeignKeyConstraint.Select(strSelectExpression);

            Storage.DBDSInitAllObjects.IForeignKeyConstraintRow drForeignKeyConstraint;
            foreach (System.Data.DataRow dr in drList)
            {
                drForeignKeyConstraint = (Storage.DBDSInitAllObjects.IForeignKeyConstraintRow)dr;
                alForeignKeyConstraint.Add(drForeignKeyConstraint.ForeignKeyConstraintName);
            }

            return alForeignKeyConstraint;
        }

        /// <summary>
        /// Same steps against IIndexConstraint, returning IndexConstraintName of each matching row;
        /// isMigrated is not checked.
        /// </summary>
        public ArrayList GetIndexConstraint(CompareStatus inEnCompareStatus, bool bNotFlag, string inStrTableName, string inStrIndexConstraint)
        {
            ArrayList alIndexConstraints = new ArrayList();

            DataRow[] drList = null;
            string strSelectExpression = string.Empty;
            strSelectExpression = GetSelectionForObjectTable(inEnCompareStatus, bNotFlag, inStrTableName, inStrIndexConstraint,
                                                                m_dsInitAllObjects.IIndexConstraint.StatusColumn.ColumnName.Trim(),
                                                                m_dsInitAllObjects.IIndexConstraint.TableNameColumn.ColumnName.Trim(),
                                                                m_dsInitAllObjects.IIndexConstraint.IndexConstraintNameColumn.ColumnName.Trim());

            drList = m_dsInitAllObjects.IIndexConstraint.Select(strSelectExpression);
        
            Storage.DBDSInitAllObjects.IIndexConstraintRow drIndexConstraint;
            foreach (System.Data.DataRow dr in drList)
            {
                drIndexConstraint = (Storage.DBDSInitAllObjects.IIndexConstraintRow)dr;
                alIndexConstraints.Add(drIndexConstraint.IndexConstraintName);
            }

            return alIndexConstraints;
        }

        /// <summary>
        /// Same steps against IPrimeryKeyConstraint, returning PrimeryKeyConstraintName of each
        /// matching row.
        /// </summary>
        public ArrayList GetPrimeryKeyConstraint(CompareStatus inEnCompareStatus, bool bNotFlag, string inStrTableName, string inStrPrimeryKeyConstraint)
        {
            ArrayList alPrimeryConstraints = new ArrayList();

            DataRow[] drList = null;
            string strSelectExpression = string.Empty;
            strSelectExpression = GetSelectionForObjectTable(inEnCompareStatus, bNotFlag, inStrTableName, inStrPrimeryKeyConstraint,
                                                                m_dsInitAllObjects.IPrimeryKeyConstraint.StatusColumn.ColumnName.Trim(),
                                                                m_dsInitAllObjects.IPrimeryKeyConstraint.TableNameColumn.ColumnName.Trim(),
                                                                m_dsInitAllObjects.IPrimeryKeyConstraint.PrimeryKeyConstraintNameColumn.ColumnName.Trim());

            drList = m_dsInitAllObjects.IPrimeryKeyConstraint.Select(strSelectExpression);

            Storage.DBDSInitAllObjects.IPrimeryKeyConstraintRow drPrimeryKeyConstraint;
            foreach (System.Data.DataRow dr in drList)
            {
                drPrimeryKeyConstraint = (Storage.DBDSInitAllObjects.IPrimeryKeyConstraintRow)dr;
                alPrimeryConstraints.Add(drPrimeryKeyConstraint.PrimeryKeyConstraintName);
            }

            return alPrimeryConstraints;
        }

        /// <summary>
        /// Same steps against IUniqueConstraint, returning UniqueConstraintName of each matching
        /// row; GetFullUniqueConstraint uses the same filter but returns a map.
        /// </summary>
        public ArrayList GetUniqueConstraint(CompareStatus inEnCompareStatus, bool bNotFlag, string inStrTableName, string inStrUniqueConstraint)
        {
            ArrayList alUniqueConstraints = new ArrayList();

            DataRow[] drList = null;
            string strSelectExpression = string.Empty;
            strSelectExpression = GetSelectionForObjectTable(inEnCompareStatus, bNotFlag, inStrTableName, inStrUniqueConstraint,
                                                                m_dsInitAllObjects.IUniqueConstraint.StatusColumn.ColumnName.Trim(),
                                                                m_dsInitAllObjects.IUniqueConstraint.TableNameColumn.ColumnName.Trim(),
                                                                m_dsInitAllObjects.IUniqueConstraint.UniqueConstraintNameColumn.ColumnName.Trim());

            drList = m_dsInitAllObjects.IUniqueConstraint.Select(strSelectExpression);

            Storage.DBDSInitAllObjects.IUniqueConstraintRow drUniqueConstraint;
            foreach (System.Data.DataRow dr in drList)
            {
                drUniqueConstraint = (Storage.DBDSInitAllObjects.IUniqueConstraintRow)dr;
                alUniqueConstraints.Add(drUniqueConstraint.UniqueConstraintName);
            }

            return alUniqueConstraints;
        }

        /// <summary>
        /// Returns a map from unique-constraint name to its unique type, using the same filter
        /// rules as GetUniqueConstraint: UniqueTypeCompare for the status Base (the rows of the
        /// compared side), UniqueTypeBase otherwise.
        /// </summary>
        public Hashtable GetFullUniqueConstraint(CompareStatus inEnCompareStatus, bool bNotFlag, string inStrTableName, string inStrUniqueConstraint)
        {
            // Hashtable.Add throws ArgumentException when the same constraint name comes up twice
            // among the selected rows, for example on two tables when no table filter is given.
            Hashtable htUniquConstraints = new Hashtable();

            DataRow[] drList = null;
            string strSelectExpression = string.Empty;
            strSelectExpression = GetSelectionForObjectTable(inEnCompareStatus, bNotFlag, inStrTableName, inStrUniqueConstraint,
                                                                m_dsInitAllObjects.IUniqueConstraint.StatusColumn.ColumnName.Trim(),
                                                                m_dsInitAllObjects.IUniqueConstraint.TableNameColumn.ColumnName.Trim(),
                                                                m_dsInitAllObjects.IUniqueConstraint.UniqueConstraintNameColumn.ColumnName.Trim());

            drList = m_dsInitAllObjects.IUniqueConstraint.Select(strSelectExpression);

            Storage.DBDSInitAllObjects.IUniqueConstraintRow drUniqueConstraint;
            string strTempValue;
            foreach (System.Data.DataRow dr in drList)
            {
                drUniqueConstraint = (Storage.DBDSInitAllObjects.IUniqueConstraintRow)dr;
                // The stored value is chosen by the requested status alone, never by the row's own
                // Status, so with CompareStatus.All every row gives its UniqueTypeBase value.
                strTempValue = drUniqueConstraint.UniqueTypeBase;
                if (inEnCompareStatus == CompareStatus.Base)
                    strTempValue = drUniqueConstraint.UniqueTypeCompare;
                    

                htUniquConstraints.Add(drUniqueConstraint.UniqueConstraintName, strTempValue);
            }

            return htUniquConstraints;
        }

        /// <summary>
        /// Same steps against ITriggerConstraint, returning TriggerConstraintName of each matching
        /// row; isMigrated is not checked.
        /// </summary>
        public ArrayList GetTriggerConstraint(CompareStatus inEnCompareStatus, bool bNotFlag, string inStrTableName, string inStrTriggerConstraint)
        {
            ArrayList alTriggerConstraints = new ArrayList();

            DataRow[] drList = null;
            string strSelectExpression = string.Empty;
            strSelectExpression = GetSelectionForObjectTable(inEnCompareStatus, bNotFlag, inStrTableName, inStrTriggerConstraint,
                                                                m_dsInitAllObjects.ITriggerConstraint.StatusColumn.ColumnName.Trim(),
                                                                m_dsInitAllObjects.ITriggerConstraint.TableNameColumn.ColumnName.Trim(),
                                                                m_dsInitAllObjects.ITriggerConstraint.TriggerConstraintNameColumn.ColumnName.Trim());

            drList = m_dsInitAllObjects.ITriggerConstraint.Select(strSelectExpression);

            Storage.DBDSInitAllObjects.ITriggerConstraintRow drTriggerConstraint;
            foreach (System.Data.DataRow dr in drList)
            {
                drTriggerConstraint = (Storage.DBDSInitAllObjects.ITriggerConstraintRow)dr;
                alTriggerConstraints.Add(drTriggerConstraint.TriggerConstraintName);
            }

            return alTriggerConstraints;
        }

        /// <summary>
        /// Builds a DataTable.Select filter from up to three parts joined by AND: a status test, a
        /// table name IN list and an object name IN list, each left out when its input is All, null
        /// or empty.
        /// </summary>
        public string GetSelectionForObjectTable(CompareStatus inEnCompareStatus, bool bNotFlag, string inStrTableName,
                                                   string inStrObjectList, string inStrStatusColName, string inStrTableColName,
                                                   string inStrObjectColName)
        {
            string strSelectExpression = string.Empty;
            string strSelectStatusExpression = string.Empty;
            string strSelectTableNameExpression = string.Empty;
            string strSelectObjectListNameExpression = string.Empty;

            // CompareStatus.All adds no status test; any other value is written as its integer,
            // compared with <> when bNotFlag is true and with = otherwise.
            if (inEnCompareStatus != CompareStatus.All)
            {
                if (bNotFlag)
                    strSelectStatusExpression = inStrStatusColName + "<>" + Convert.ToInt32(inEnCompareStatus);
                else
                    strSelectStatusExpression = inStrStatusColName + "=" + Convert.ToInt32(inEnCompareStatus);
            }

            // Null and empty table names are treated alike and add no table filter.
            if ((inStrTableName != null) && (inStrTableName != string.Empty))
            {
                // The name string is passed through Util.SetApostropheToString and its result
                // placed inside IN( ... ) as is, so its form must be one that DataTable.Select
                // accepts as an IN list.
                inStrTableName = Util.SetApostropheToString(inStrTableName);
                strSelectTableNameExpression = strSelectTableNameExpression + inStrTableColName + " IN(" + inStrTableName + ")";
            }

            if ((inStrObjectList != null) && (inStrObjectList != string.Empty))
            {
                inStrObjectList = Util.SetApostropheToString(inStrObjectList);
                strSelectObjectListNameExpression = strSelectObjectListNameExpression + inStrObjectColName + " IN(" + inStrObjectList + ")";
            }

            // For example status Base, bNotFlag false and table "T1" give <status column>=<Base as
            // int> AND <table column> IN(<converted "T1">); with no status test only the table
            // clause remains, and with neither part the result is empty.
            if ((strSelectStatusExpression != string.Empty) && (strSelectTableNameExpression != string.Empty))
                strSelectExpression = strSelectStatusExpression + " AND " + strSelectTableNameExpression;
            else
                strSelectExpression = strSelectStatusExpression + strSelectTableNameExpression;

            // Joins the object clause with AND only when something came before it; given only an
            // object list, the filter is just <object column> IN(...).
            if ((strSelectExpression != string.Empty) && (strSelectObjectListNameExpression != string.Empty))
                strSelectExpression = strSelectExpression + " AND " + strSelectObjectListNameExpression;
            else
                strSelectExpression = strSelectExpression + strSelectObjectListNameExpression;

            // An empty string here means no filter at all, which Select treats as a request for
            // every row.
            return strSelectExpression;
        }
    }
}
