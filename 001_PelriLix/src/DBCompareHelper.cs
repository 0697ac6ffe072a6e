/*
 * Cleans up the result datasets of a schema comparison between a base and a compared database,
 * then folds them into one shared DBDSInitAllObjects model. CompareAllResult is the entry point.
 * It strips rows with null key columns (ClearNullObject) and then repeated rows
 * (ClearDoubleObject), stores the form and the model in fields, and runs one Compare*Result pass
 * per object kind, with tables first so that child objects of compare-only tables can find their
 * parent rows. Each pass writes Status flags and isCompared into the model through SetStatus*
 * helpers, which all read the stored model field. Passes for changed checks, triggers, views,
 * functions and procedures first call a DropUnChanged* method, which fetches both sides' text
 * through the stored form and removes entries for which compareText returns false. A last step
 * asks the compared database about unique constraints present in both databases and stores their
 * type in UniqueTypeCompare.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;

using System.Windows.Forms;

using PelriLix.Storage;

namespace PelriLix
{
    /// <summary>
    /// Holds two pieces of state shared by its instance methods: the form used to fetch object text
    /// and compare it, and the model dataset that every SetStatus* helper edits. Both are null
    /// until CompareAllResult runs, although the model can also be set through InitAllObjects.
    /// </summary>
    [Serializable]
    class DBCompareHelper
    {
        /// <summary>
        /// Assigned only in CompareAllResult. The DropUnChanged* methods call retrieve* and
        /// compareText on it, so the Compare*Result passes that handle changed checks, triggers,
        /// views, functions or procedures need CompareAllResult to have stored it first.
        /// </summary>
        private frmDBDiff m_frmDBDiff;

        /// <summary>
        /// Leaves both fields null. Direct callers of the SetStatus* or Compare*Result methods must
        /// set InitAllObjects first, and for changed objects also go through CompareAllResult,
        /// which sets the form.
        /// </summary>
        public DBCompareHelper()
        {
        }
        // Mantis 3170 .Migration from version 2.8.1
        DBDSInitAllObjects dsInitAllObjects;
        /// <summary>
        /// Exposes the model dataset behind the dsInitAllObjects field, which every SetStatus*,
        /// Compare*Result and DropUnChanged* method reads. CompareAllResult overwrites it with its
        /// own argument, so a value set here only counts for direct calls to those methods.
        /// </summary>
        public DBDSInitAllObjects InitAllObjects
        {
            get
            {
                return dsInitAllObjects;
            }
            set
            {
                dsInitAllObjects = value;
            }
        }

        /// <summary>
        /// функция удаляет у результатов сравнения таблиц, ограничений (KZ)
        /// и индексов (IL) упоминания о таблицах, которые не попали в сравнение таблиц (TL)
        /// для установки ограничений (то есть в случае использования индексов и ограничений из другой БД, TL остается пустой)
        /// выбранных параметром tableType (inves,table,synonym)
        /// </summary>
        /// <param name="dsInitAllObjects"></param>
        /// <param name="dsCompareTable"></param>
        /// <param name="dsCompareView"></param>
        /// <param name="dsCompareStoredProcedure"></param>
        /// <param name="dsCompareIndex"></param>
        /// <param name="dsCompareConstraint"></param>
        /// <param name="dsConstraintDiff"></param>
        /// <param name="dsCompareTrigger"></param>
        public void ClearUncorrectForeignKeyObject(DBDSInitAllObjects dsInitAllObjects,
            DBDSCompareTable dsCompareTable,
            DBDSCompareView dsCompareView, DBDSCompareStoredProcedure dsCompareStoredProcedure,
            DBDSCompareFunction dsCompareFunction,
            DBDSCompareIndex dsCompareIndex,
            DBDSCompareConstraint dsCompareConstraint,
            DBDSCompareConstraintDiff dsConstraintDiff,
            DBDSCompareUnique dsCompareUnique,
            DBDSCompareTrigger dsCompareTrigger)
        {
            // Applies one filter to eighteen result tables: the base, compare and different tables
            // for indexes, uniques and triggers, the base and compare tables for foreign, primary
            // and check constraints, and the three different-constraint tables. A row survives
            // only if its TableName matches a row of the model's ITables table. Removal happens in
            // place, so callers see the pruned tables afterwards.
            try
            {
                // Makes the model's Select filters compare table names case-sensitively, so a
                // result row naming 'Orders' no longer matches an ITables row 'ORDERS'. The flag
                // stays on the dataset after return, and because ClearDoubleObject derives
                // bIgnoreCase from it, later duplicate scans on the same model also become
                // exact-case.
                dsInitAllObjects.CaseSensitive = true;
                DataRow[] dataRows;

                // The row count is read once and then decremented by hand on each removal, because
                // the loop bound must shrink together with the table.
                int CountRows = dsCompareIndex.BaseIndex.Rows.Count;

                // Removing at i shifts the next row into slot i, so each removal is followed by
                // i-- (to revisit that slot) and CountRows-- (to keep the bound in step). With
                // rows [A, B, C] and B orphaned: at i = 1 B is removed, C moves to index 1, i
                // drops to 0, the loop's i++ brings it back to 1 so C is checked, and CountRows
                // goes from 3 to 2 so the loop ends after C.
                for (int i = 0; i < CountRows; i++)
                {
                    // Builds an equality filter on the model's table-name column, for example the
                    // column name followed by = 'Orders' for an index row on Orders. The same
                    // expression shape is reused in every block below.
                    string strExpression = String.Format("{0} = '{1}'",
                                    dsInitAllObjects.ITables.TableNameColumn.ColumnName,
                                    dsCompareIndex.BaseIndex[i].TableName);

                    dataRows = dsInitAllObjects.ITables.Select(strExpression);
                    // DataTable.Select returns an empty array when nothing matches, so a length
                    // below 1 means ITables has no row for this index's table and the index cannot
                    // be tied to any table in the model.
                    if (dataRows == null || dataRows.Length < 1)
                    {
                        // The trace names the table and index before the row is removed, because
                        // once RemoveAt runs the row can no longer be read through this index.
                        ApplicationLog.WriteTrace(string.Format("(AI)IBaseIndexConstraint storage.The table name - {0} and index name - {1} is have not appropriate foreign key."
                            , dsCompareIndex.BaseIndex[i].TableName,
                            dsCompareIndex.BaseIndex[i].IndexName));

                        // RemoveAt on the Rows collection takes the row out of the table entirely
                        // rather than marking it deleted, so the later passes never see it.
                        dsCompareIndex.BaseIndex.Rows.RemoveAt(i);
                        i--;
                        CountRows--;
                    }
                }

                // Compare-side indexes are the rows that CompareIndexResult adds to the model as
                // compare-only objects. An orphan here would otherwise reach
                // AddIIndexConstraintRow only to be skipped for lack of a parent table.
                CountRows = dsCompareIndex.CompareIndex.Rows.Count;

                for (int i = 0; i < CountRows; i++)
                {
                    string strExpression = String.Format("{0} = '{1}'",
                                    dsInitAllObjects.ITables.TableNameColumn.ColumnName,
                                    dsCompareIndex.CompareIndex[i].TableName);
                    dataRows = dsInitAllObjects.ITables.Select(strExpression);
                    if (dataRows == null || dataRows.Length < 1)
                    {
                        ApplicationLog.WriteTrace(string.Format("(AI)ICompareIndexConstraint storage.The table name - {0} and index name - {1} is have not appropriate foreign key."
                            , dsCompareIndex.CompareIndex[i].TableName,
                            dsCompareIndex.CompareIndex[i].IndexName));

                        dsCompareIndex.CompareIndex.Rows.RemoveAt(i);
                        i--;
                        CountRows--;
                    }
                }

                // Indexes listed as different in both databases. Pruning them here means
                // CompareIndexResult never raises the different-index status on a table name the
                // model does not hold.
                CountRows = dsCompareIndex.DiffirentIndex.Rows.Count;

                for (int i = 0; i < CountRows; i++)
                {
                    string strExpression = String.Format("{0} = '{1}'",
                                    dsInitAllObjects.ITables.TableNameColumn.ColumnName,
                                    dsCompareIndex.DiffirentIndex[i].TableName);
                    dataRows = dsInitAllObjects.ITables.Select(strExpression);
                    if (dataRows == null || dataRows.Length < 1)
                    {
                        ApplicationLog.WriteTrace(string.Format("(AI)IDiffirentIndexConstraint storage.The table name - {0} and index name - {1} is have not appropriate foreign key."
                            , dsCompareIndex.DiffirentIndex[i].TableName,
                            dsCompareIndex.DiffirentIndex[i].IndexName));

                        dsCompareIndex.DiffirentIndex.Rows.RemoveAt(i);
                        i--;
                        CountRows--;
                    }
                }

                // Base-side foreign keys, matched by the TableName column of the constraint row.
                // Note that the table name, not the constraint name, goes into the filter.
                CountRows = dsCompareConstraint.BaseForeignKeyConstraint.Rows.Count;

                for (int i = 0; i < CountRows; i++)
                {
                    string strExpression = String.Format("{0} = '{1}'",
                                    dsInitAllObjects.ITables.TableNameColumn.ColumnName,
                                    dsCompareConstraint.BaseForeignKeyConstraint[i].TableName);

                    dataRows = dsInitAllObjects.ITables.Select(strExpression);
                    if (dataRows == null || dataRows.Length < 1)
                    {
                        ApplicationLog.WriteTrace(string.Format("(AI)IBaseForeignKeyConstraint storage.The table name - {0} and foreign key constraint name - {1} is have not appropriate foreign key.",
                            dsCompareConstraint.BaseForeignKeyConstraint[i].TableName,
                            dsCompareConstraint.BaseForeignKeyConstraint[i].ForeignKeyConstraintName));

                        dsCompareConstraint.BaseForeignKeyConstraint.Rows.RemoveAt(i);
                        i--;
                        CountRows--;
                    }
                }

                // Compare-side foreign keys. Same filter and same removal pattern as the base
                // side, applied to their own table.
                CountRows = dsCompareConstraint.CompareForeignKeyConstraint.Rows.Count;

                for (int i = 0; i < CountRows; i++)
                {
                    string strExpression = String.Format("{0} = '{1}'",
                                    dsInitAllObjects.ITables.TableNameColumn.ColumnName,
                                    dsCompareConstraint.CompareForeignKeyConstraint[i].TableName);
                    dataRows = dsInitAllObjects.ITables.Select(strExpression);
                    if (dataRows == null || dataRows.Length < 1)
                    {
                        ApplicationLog.WriteTrace(string.Format("(AI)ICompareForeignKeyConstraint storage.The table name - {0} and foreign key constraint name - {1} is have not appropriate foreign key.",
                            dsCompareConstraint.CompareForeignKeyConstraint[i].TableName,
                            dsCompareConstraint.CompareForeignKeyConstraint[i].ForeignKeyConstraintName));

                        dsCompareConstraint.CompareForeignKeyConstraint.Rows.RemoveAt(i);
                        i--;
                        CountRows--;
                    }
                }

                // Base-side primary keys. Each surviving row is later looked up in the model by
                // table and constraint name in SetStatusIPrimeryKeyByPrimeryKeyList.
                CountRows = dsCompareConstraint.BasePrimeryKeyConstraint.Rows.Count;

                for (int i = 0; i < CountRows; i++)
                {
                    string strExpression = String.Format("{0} = '{1}'",
                                    dsInitAllObjects.ITables.TableNameColumn.ColumnName,
                                    dsCompareConstraint.BasePrimeryKeyConstraint[i].TableName);
                    dataRows = dsInitAllObjects.ITables.Select(strExpression);
                    if (dataRows == null || dataRows.Length < 1)
                    {
                        ApplicationLog.WriteTrace(string.Format("(AI)IBasePrimeryKeyConstraint storage.The table name - {0} and primery key constraint name - {1} is have not appropriate foreign key.",
                            dsCompareConstraint.BasePrimeryKeyConstraint[i].TableName,
                            dsCompareConstraint.BasePrimeryKeyConstraint[i].PrimeryKeyConstraintName));

                        dsCompareConstraint.BasePrimeryKeyConstraint.Rows.RemoveAt(i);
                        i--;
                        CountRows--;
                    }
                }

                // Compare-side primary keys. Survivors are added to the model by
                // CompareConstraintResult, but only when FindByTableName also finds their table.
                CountRows = dsCompareConstraint.ComparePrimeryKeyConstraint.Rows.Count;

                for (int i = 0; i < CountRows; i++)
                {
                    string strExpression = String.Format("{0} = '{1}'",
                                    dsInitAllObjects.ITables.TableNameColumn.ColumnName,
                                    dsCompareConstraint.ComparePrimeryKeyConstraint[i].TableName);
                    dataRows = dsInitAllObjects.ITables.Select(strExpression);
                    if (dataRows == null || dataRows.Length < 1)
                    {
                        ApplicationLog.WriteTrace(string.Format("(AI)IComparePrimeryKeyConstraint storage.The table name - {0} and primery key constraint name - {1} is have not appropriate foreign key.",
                            dsCompareConstraint.ComparePrimeryKeyConstraint[i].TableName,
                            dsCompareConstraint.ComparePrimeryKeyConstraint[i].PrimeryKeyConstraintName));

                        dsCompareConstraint.ComparePrimeryKeyConstraint.Rows.RemoveAt(i);
                        i--;
                        CountRows--;
                    }
                }//for

                // Base-side check constraints. These are consumed by SetStatusICheckByCheckList,
                // which silently skips names the model does not know.
                CountRows = dsCompareConstraint.BaseCheckConstraint.Rows.Count;

                for (int i = 0; i < CountRows; i++)
                {
                    string strExpression = String.Format("{0} = '{1}'",
                                    dsInitAllObjects.ITables.TableNameColumn.ColumnName,
                                    dsCompareConstraint.BaseCheckConstraint[i].TableName);
                    dataRows = dsInitAllObjects.ITables.Select(strExpression);
                    if (dataRows == null || dataRows.Length < 1)
                    {
                        ApplicationLog.WriteTrace(string.Format("(AI)IBaseCheckConstraint storage.The table name - {0} and check constraint name - {1} is have not appropriate foreign key.",
                            dsCompareConstraint.BaseCheckConstraint[i].TableName,
                            dsCompareConstraint.BaseCheckConstraint[i].CheckConstraintName));

                        dsCompareConstraint.BaseCheckConstraint.Rows.RemoveAt(i);
                        i--;
                        CountRows--;
                    }
                }

                // Compare-side check constraints. For survivors, CompareConstraintResult raises
                // the both-databases bit on the owning table before adding the check.
                CountRows = dsCompareConstraint.CompareCheckConstraint.Rows.Count;

                for (int i = 0; i < CountRows; i++)
                {
                    string strExpression = String.Format("{0} = '{1}'",
                                    dsInitAllObjects.ITables.TableNameColumn.ColumnName,
                                    dsCompareConstraint.CompareCheckConstraint[i].TableName);
                    dataRows = dsInitAllObjects.ITables.Select(strExpression);
                    if (dataRows == null || dataRows.Length < 1)
                    {
                        ApplicationLog.WriteTrace(string.Format("(AI)ICompareCheckConstraint storage.The table name - {0} and check constraint name - {1} is have not appropriate foreign key.",
                            dsCompareConstraint.CompareCheckConstraint[i].TableName,
                            dsCompareConstraint.CompareCheckConstraint[i].CheckConstraintName));

                        dsCompareConstraint.CompareCheckConstraint.Rows.RemoveAt(i);
                        i--;
                        CountRows--;
                    }
                }

                // Foreign keys that differ between the databases, held in the separate
                // constraint-difference dataset rather than in dsCompareConstraint.
                CountRows = dsConstraintDiff.DifferentForeignKeyConstraint.Rows.Count;

                for (int i = 0; i < CountRows; i++)
                {
                    string strExpression = String.Format("{0} = '{1}'",
                                    dsInitAllObjects.ITables.TableNameColumn.ColumnName,
                                    dsConstraintDiff.DifferentForeignKeyConstraint[i].TableName);
                    dataRows = dsInitAllObjects.ITables.Select(strExpression);
                    if (dataRows == null || dataRows.Length < 1)
                    {
                        ApplicationLog.WriteTrace(string.Format("(AI)IDifferentForeignKeyConstraint storage.The table name - {0} and foreign key constraint name - {1} is have not appropriate foreign key.",
                            dsConstraintDiff.DifferentForeignKeyConstraint[i].TableName,
                            dsConstraintDiff.DifferentForeignKeyConstraint[i].ForeignKeyConstraintName));

                        dsConstraintDiff.DifferentForeignKeyConstraint.Rows.RemoveAt(i);
                        i--;
                        CountRows--;
                    }
                }

                // Primary keys that differ between the databases. Their table list later feeds the
                // different-primary-key status.
                CountRows = dsConstraintDiff.DifferentPrimeryKeyConstraint.Rows.Count;

                for (int i = 0; i < CountRows; i++)
                {
                    string strExpression = String.Format("{0} = '{1}'",
                                    dsInitAllObjects.ITables.TableNameColumn.ColumnName,
                                    dsConstraintDiff.DifferentPrimeryKeyConstraint[i].TableName);
                    dataRows = dsInitAllObjects.ITables.Select(strExpression);
                    if (dataRows == null || dataRows.Length < 1)
                    {
                        ApplicationLog.WriteTrace(string.Format("(AI)IDifferentPrimeryKeyConstraint storage.The table name - {0} and primery key constraint name - {1} is have not appropriate foreign key.",
                            dsConstraintDiff.DifferentPrimeryKeyConstraint[i].TableName,
                            dsConstraintDiff.DifferentPrimeryKeyConstraint[i].PrimeryKeyConstraintName));

                        dsConstraintDiff.DifferentPrimeryKeyConstraint.Rows.RemoveAt(i);
                        i--;
                        CountRows--;
                    }
                }

                // Check constraints that differ. Rows pruned here are never sent to the form for
                // text retrieval in DropUnChangedCheckContraints.
                CountRows = dsConstraintDiff.DifferentCheckConstraint.Rows.Count;

                for (int i = 0; i < CountRows; i++)
                {
                    string strExpression = String.Format("{0} = '{1}'",
                                    dsInitAllObjects.ITables.TableNameColumn.ColumnName,
                                    dsConstraintDiff.DifferentCheckConstraint[i].TableName);
                    dataRows = dsInitAllObjects.ITables.Select(strExpression);
                    if (dataRows == null || dataRows.Length < 1)
                    {
                        ApplicationLog.WriteTrace(string.Format("(AI)IDifferentCheckConstraint storage.The table name - {0} and check constraint name - {1} is have not appropriate foreign key.",
                            dsConstraintDiff.DifferentCheckConstraint[i].TableName,
                            dsConstraintDiff.DifferentCheckConstraint[i].CheckConstraintName));

                        dsConstraintDiff.DifferentCheckConstraint.Rows.RemoveAt(i);
                        i--;
                        CountRows--;
                    }
                }

                // Unique constraints present only in the base database. The log line reuses the
                // index-name wording because unique rows are keyed by IndexName.
                CountRows = dsCompareUnique.BaseUnique.Rows.Count;

                for (int i = 0; i < CountRows; i++)
                {
                    string strExpression = String.Format("{0} = '{1}'",
                                    dsInitAllObjects.ITables.TableNameColumn.ColumnName,
                                    dsCompareUnique.BaseUnique[i].TableName);
                    dataRows = dsInitAllObjects.ITables.Select(strExpression);
                    if (dataRows == null || dataRows.Length < 1)
                    {
                        ApplicationLog.WriteTrace(string.Format("(AI)IBaseUniqueConstraint storage.The table name - {0} and index name - {1} is have not appropriate foreign key.",
                            dsCompareUnique.BaseUnique[i].TableName,
                            dsCompareUnique.BaseUnique[i].IndexName));

                        dsCompareUnique.BaseUnique.Rows.RemoveAt(i);
                        i--;
                        CountRows--;
                    }
                }

                // Unique constraints present only in the compared database, keyed like the base
                // side by TableName and IndexName.
                CountRows = dsCompareUnique.CompareUnique.Rows.Count;

                for (int i = 0; i < CountRows; i++)
                {
                    string strExpression = String.Format("{0} = '{1}'",
                                    dsInitAllObjects.ITables.TableNameColumn.ColumnName,
                                    dsCompareUnique.CompareUnique[i].TableName);
                    dataRows = dsInitAllObjects.ITables.Select(strExpression);
                    if (dataRows == null || dataRows.Length < 1)
                    {
                        ApplicationLog.WriteTrace(string.Format("(AI)ICompareUniqueConstraint storage.The table name - {0} and index name - {1} is have not appropriate foreign key.",
                            dsCompareUnique.CompareUnique[i].TableName,
                            dsCompareUnique.CompareUnique[i].IndexName));

                        dsCompareUnique.CompareUnique.Rows.RemoveAt(i);
                        i--;
                        CountRows--;
                    }
                }

                // Unique constraints that differ between the databases. Survivors carry both
                // sides' types into the model in SetStatusIUniqueDifferentByUniqueList.
                CountRows = dsCompareUnique.DifferentUnique.Rows.Count;

                for (int i = 0; i < CountRows; i++)
                {
                    string strExpression = String.Format("{0} = '{1}'",
                                    dsInitAllObjects.ITables.TableNameColumn.ColumnName,
                                    dsCompareUnique.DifferentUnique[i].TableName);
                    dataRows = dsInitAllObjects.ITables.Select(strExpression);
                    if (dataRows == null || dataRows.Length < 1)
                    {
                        ApplicationLog.WriteTrace(string.Format("(AI)IDifferentUniqueConstraint storage.The table name - {0} and index name - {1} is have not appropriate foreign key.",
                            dsCompareUnique.DifferentUnique[i].TableName,
                            dsCompareUnique.DifferentUnique[i].IndexName));

                        dsCompareUnique.DifferentUnique.Rows.RemoveAt(i);
                        i--;
                        CountRows--;
                    }
                }

                // Base-only triggers, identified by TableName and TriggerName. The trace wording
                // is shared with the index blocks, but the value printed is the trigger name.
                CountRows = dsCompareTrigger.BaseTrigger.Rows.Count;

                for (int i = 0; i < CountRows; i++)
                {
                    string strExpression = String.Format("{0} = '{1}'",
                                    dsInitAllObjects.ITables.TableNameColumn.ColumnName,
                                    dsCompareTrigger.BaseTrigger[i].TableName);
                    dataRows = dsInitAllObjects.ITables.Select(strExpression);
                    if (dataRows == null || dataRows.Length < 1)
                    {
                        ApplicationLog.WriteTrace(string.Format("(AI)ITrigger storage.The table name - {0} and index name - {1} is have not appropriate foreign key.",
                            dsCompareTrigger.BaseTrigger[i].TableName,
                            dsCompareTrigger.BaseTrigger[i].TriggerName));

                        dsCompareTrigger.BaseTrigger.Rows.RemoveAt(i);
                        i--;
                        CountRows--;
                    }
                }

                // Compare-only triggers. Survivors are added to the model's ITriggerConstraint
                // table in CompareTriggerResult.
                CountRows = dsCompareTrigger.CompareTrigger.Rows.Count;

                for (int i = 0; i < CountRows; i++)
                {
                    string strExpression = String.Format("{0} = '{1}'",
                                    dsInitAllObjects.ITables.TableNameColumn.ColumnName,
                                    dsCompareTrigger.CompareTrigger[i].TableName);
                    dataRows = dsInitAllObjects.ITables.Select(strExpression);
                    if (dataRows == null || dataRows.Length < 1)
                    {
                        ApplicationLog.WriteTrace(string.Format("(AI)ICompareTrigger storage.The table name - {0} and index name - {1} is have not appropriate foreign key.",
                            dsCompareTrigger.CompareTrigger[i].TableName,
                            dsCompareTrigger.CompareTrigger[i].TriggerName));

                        dsCompareTrigger.CompareTrigger.Rows.RemoveAt(i);
                        i--;
                        CountRows--;
                    }
                }

                // Triggers that differ. This is the last table filtered; after it the method
                // returns with all eighteen tables pruned.
                CountRows = dsCompareTrigger.DifferentTrigger.Rows.Count;

                for (int i = 0; i < CountRows; i++)
                {
                    string strExpression = String.Format("{0} = '{1}'",
                                    dsInitAllObjects.ITables.TableNameColumn.ColumnName,
                                    dsCompareTrigger.DifferentTrigger[i].TableName);
                    dataRows = dsInitAllObjects.ITables.Select(strExpression);
                    if (dataRows == null || dataRows.Length < 1)
                    {
                        ApplicationLog.WriteTrace(string.Format("(AI)IDifferentTrigger storage.The table name - {0} and index name - {1} is have not appropriate foreign key.",
                            dsCompareTrigger.DifferentTrigger[i].TableName,
                            dsCompareTrigger.DifferentTrigger[i].TriggerName));

                        dsCompareTrigger.DifferentTrigger.Rows.RemoveAt(i);
                        i--;
                        CountRows--;
                    }
                }

            }// try
            catch (System.Exception exp)
            {
                // The exception is logged and then rethrown to the caller. Tables processed before
                // the failure keep their removals, because every change was made in place.
                ApplicationLog.WriteInfo(exp);
                throw exp;
            }
        }

        /// <summary>
        /// функция удаляет повтор объектов в таках строках (KZ)
        /// и индексов (IL)
        /// </summary>
        /// <param name="dsInitAllObjects"></param>
        /// <param name="dsCompareTable"></param>
        /// <param name="dsCompareView"></param>
        /// <param name="dsCompareStoredProcedure"></param>
        /// <param name="dsCompareIndex"></param>
        /// <param name="dsCompareConstraint"></param>
        /// <param name="dsConstraintDiff"></param>
        /// <param name="dsCompareTrigger"></param>
        public static void ClearDoubleObject(DBDSInitAllObjects dsInitAllObjects,
            DBDSCompareTable dsCompareTable,
            DBDSCompareView dsCompareView, DBDSCompareStoredProcedure dsCompareStoredProcedure,
            DBDSCompareFunction dsCompareFunction,
            DBDSCompareIndex dsCompareIndex,
            DBDSCompareConstraint dsCompareConstraint,
            DBDSCompareConstraintDiff dsConstraintDiff,
            DBDSCompareUnique dsCompareUnique,
            DBDSCompareTrigger dsCompareTrigger)
        {
            // For every result table, runs a pairwise scan. For each row i, any later row j with
            // the same key (compared under bIgnoreCase) is logged and removed, so the earliest
            // occurrence survives and the work grows with the square of the row count. Keys are
            // table plus object name for indexes, constraints, uniques and triggers, the object
            // name alone for views, procedures and functions, and server, database, table and
            // column for column results.
            try
            {
                // Follows the model's CaseSensitive flag. With the flag false, ('Orders', 'IX_A')
                // and ('ORDERS', 'ix_a') count as one key and the second row is dropped. Once
                // ClearUncorrectForeignKeyObject has set the flag true, only exact matches are
                // removed.
                bool bIgnoreCase = !dsInitAllObjects.CaseSensitive;

                int CountRows = 0;
                // Each table resets the count before its own scan; CountRows is shared by the
                // outer and inner loops and shrinks as rows are removed.
                CountRows = dsCompareIndex.BaseIndex.Rows.Count;

                for (int i = 0; i < CountRows; i++)
                {
                    // j starts just after i, so each pair is checked once and the kept row is
                    // always the earlier one. With ignore-case on and rows [(T,A), (t,a), (T,B)]:
                    // at i = 0, j = 1 matches and is removed, j steps back to 0 and forward to 1,
                    // now (T,B), which does not match, and CountRows falls from 3 to 2.
                    for (int j = i + 1; j < CountRows; j++)
                    {
                        // Both parts of the key must compare equal. Two indexes with the same name
                        // on different tables are kept.
                        if (string.Compare(dsCompareIndex.BaseIndex[i].TableName, dsCompareIndex.BaseIndex[j].TableName, bIgnoreCase) == 0
                            && string.Compare(dsCompareIndex.BaseIndex[i].IndexName, dsCompareIndex.BaseIndex[j].IndexName, bIgnoreCase) == 0)
                        {
                            // The trace prints row i's names, which equal row j's under the same
                            // case rule, so the logged values identify the removed duplicate as
                            // well.
                            ApplicationLog.WriteTrace(string.Format("(AI)BaseIndex storage.The table name - {0} and check constraint name - {1} is not unique."
                            , dsCompareIndex.BaseIndex[i].TableName,
                            dsCompareIndex.BaseIndex[i].IndexName));

                            // Only j is removed, and j is always greater than i, so the row
                            // currently held at i and the outer index stay valid.
                            dsCompareIndex.BaseIndex.Rows.RemoveAt(j);
                            j--;
                            CountRows--;
                        }
                    }
                }

                // Same scan for compare-side indexes. Duplicates are judged only within this
                // table, never across base and compare.
                CountRows = dsCompareIndex.CompareIndex.Rows.Count;
                for (int i = 0; i < CountRows; i++)
                {
                    for (int j = i + 1; j < CountRows; j++)
                    {
                        if (string.Compare(dsCompareIndex.CompareIndex[i].TableName, dsCompareIndex.CompareIndex[j].TableName, bIgnoreCase) == 0
                            && string.Compare(dsCompareIndex.CompareIndex[i].IndexName, dsCompareIndex.CompareIndex[j].IndexName, bIgnoreCase) == 0)
                        {
                            ApplicationLog.WriteTrace(string.Format("(AI)CompareIndex storage.The table name - {0} and check constraint name - {1} is not unique.",
                            dsCompareIndex.CompareIndex[i].TableName,
                            dsCompareIndex.CompareIndex[i].IndexName));

                            dsCompareIndex.CompareIndex.Rows.RemoveAt(j);
                            j--;
                            CountRows--;
                        }
                    }
                }

                // Different indexes are deduplicated on the same table-plus-index key.
                CountRows = dsCompareIndex.DiffirentIndex.Rows.Count;
                for (int i = 0; i < CountRows; i++)
                {
                    for (int j = i + 1; j < CountRows; j++)
                    {
                        if (string.Compare(dsCompareIndex.DiffirentIndex[i].TableName, dsCompareIndex.DiffirentIndex[j].TableName, bIgnoreCase) == 0
                            && string.Compare(dsCompareIndex.DiffirentIndex[i].IndexName, dsCompareIndex.DiffirentIndex[j].IndexName, bIgnoreCase) == 0)
                        {
                            ApplicationLog.WriteTrace(string.Format("(AI)DiffirentIndex storage.The table name - {0} and check constraint name - {1} is not unique.",
                            dsCompareIndex.DiffirentIndex[i].TableName,
                            dsCompareIndex.DiffirentIndex[i].IndexName));

                            dsCompareIndex.DiffirentIndex.Rows.RemoveAt(j);
                            j--;
                            CountRows--;
                        }
                    }
                }

                //Foreign key
                CountRows = dsCompareConstraint.BaseForeignKeyConstraint.Rows.Count;
                // Base foreign keys are keyed on table plus ForeignKeyConstraintName.
                for (int i = 0; i < CountRows; i++)
                {
                    for (int j = i + 1; j < CountRows; j++)
                    {
                        if (string.Compare(dsCompareConstraint.BaseForeignKeyConstraint[i].TableName, dsCompareConstraint.BaseForeignKeyConstraint[j].TableName, bIgnoreCase) == 0
                            && string.Compare(dsCompareConstraint.BaseForeignKeyConstraint[i].ForeignKeyConstraintName, dsCompareConstraint.BaseForeignKeyConstraint[j].ForeignKeyConstraintName, bIgnoreCase) == 0)
                        {


                            ApplicationLog.WriteTrace(string.Format("(AI)BaseForeignKeyConstraint storage.The table name - {0} and check constraint name - {1} is not unique.",
                            dsCompareConstraint.BaseForeignKeyConstraint[i].TableName,
                            dsCompareConstraint.BaseForeignKeyConstraint[i].ForeignKeyConstraintName));

                            dsCompareConstraint.BaseForeignKeyConstraint.Rows.RemoveAt(j);
                            j--;
                            CountRows--;
                        }
                    }
                }

                // Compare foreign keys use the same two-part key as the base side.
                CountRows = dsCompareConstraint.CompareForeignKeyConstraint.Rows.Count;
                for (int i = 0; i < CountRows; i++)
                {
                    for (int j = i + 1; j < CountRows; j++)
                    {
                        if (string.Compare(dsCompareConstraint.CompareForeignKeyConstraint[i].TableName, dsCompareConstraint.CompareForeignKeyConstraint[j].TableName, bIgnoreCase) == 0
                            && string.Compare(dsCompareConstraint.CompareForeignKeyConstraint[i].ForeignKeyConstraintName, dsCompareConstraint.CompareForeignKeyConstraint[j].ForeignKeyConstraintName, bIgnoreCase) == 0)
                        {

                            ApplicationLog.WriteTrace(string.Format("(AI)CompareForeignKeyConstraint storage.The table name - {0} and check constraint name - {1} is not unique.",
                            dsCompareConstraint.CompareForeignKeyConstraint[i].TableName,
                            dsCompareConstraint.CompareForeignKeyConstraint[i].ForeignKeyConstraintName));

                            dsCompareConstraint.CompareForeignKeyConstraint.Rows.RemoveAt(j);
                            j--;
                            CountRows--;
                        }

                    }
                }

                // Base primary keys are keyed on table plus PrimeryKeyConstraintName.
                CountRows = dsCompareConstraint.BasePrimeryKeyConstraint.Rows.Count;
                for (int i = 0; i < CountRows; i++)
                {
                    for (int j = i + 1; j < CountRows; j++)
                    {
                        if (string.Compare(dsCompareConstraint.BasePrimeryKeyConstraint[i].TableName, dsCompareConstraint.BasePrimeryKeyConstraint[j].TableName, bIgnoreCase) == 0
                            && string.Compare(dsCompareConstraint.BasePrimeryKeyConstraint[i].PrimeryKeyConstraintName, dsCompareConstraint.BasePrimeryKeyConstraint[j].PrimeryKeyConstraintName, bIgnoreCase) == 0)
                        {

                            ApplicationLog.WriteTrace(string.Format("(AI)BasePrimeryKeyConstraint storage.The table name - {0} and check constraint name - {1} is not unique.",
                            dsCompareConstraint.BasePrimeryKeyConstraint[i].TableName,
                            dsCompareConstraint.BasePrimeryKeyConstraint[i].PrimeryKeyConstraintName));

                            dsCompareConstraint.BasePrimeryKeyConstraint.Rows.RemoveAt(j);
                            j--;
                            CountRows--;
                        }
                    }
                }

                CountRows = dsCompareConstraint.ComparePrimeryKeyConstraint.Rows.Count;
                // Compare primary keys. The inner loop restarts at i + 1 after every outer step,
                // so all remaining later rows are rechecked against each kept row.
                for (int i = 0; i < CountRows; i++)
                {
                    for (int j = i + 1; j < CountRows; j++)
                    {
                        if (string.Compare(dsCompareConstraint.ComparePrimeryKeyConstraint[i].TableName, dsCompareConstraint.ComparePrimeryKeyConstraint[j].TableName, bIgnoreCase) == 0
                            && string.Compare(dsCompareConstraint.ComparePrimeryKeyConstraint[i].PrimeryKeyConstraintName, dsCompareConstraint.ComparePrimeryKeyConstraint[j].PrimeryKeyConstraintName, bIgnoreCase) == 0)
                        {

                            ApplicationLog.WriteTrace(string.Format("(AI)ComparePrimeryKeyConstraint storage.The table name - {0} and check constraint name - {1} is not unique.",
                            dsCompareConstraint.ComparePrimeryKeyConstraint[i].TableName,
                            dsCompareConstraint.ComparePrimeryKeyConstraint[i].PrimeryKeyConstraintName));

                            dsCompareConstraint.ComparePrimeryKeyConstraint.Rows.RemoveAt(j);
                            j--;
                            CountRows--;
                        }
                    }
                }

                //Check
                CountRows = dsCompareConstraint.BaseCheckConstraint.Rows.Count;
                // Base check constraints are keyed on table plus CheckConstraintName.
                for (int i = 0; i < CountRows; i++)
                {
                    for (int j = i + 1; j < CountRows; j++)
                    {
                        if (string.Compare(dsCompareConstraint.BaseCheckConstraint[i].TableName, dsCompareConstraint.BaseCheckConstraint[j].TableName, bIgnoreCase) == 0
                            && string.Compare(dsCompareConstraint.BaseCheckConstraint[i].CheckConstraintName, dsCompareConstraint.BaseCheckConstraint[j].CheckConstraintName, bIgnoreCase) == 0)
                        {

                            ApplicationLog.WriteTrace(string.Format("(AI)BaseCheckConstraint storage.The table name - {0} and check constraint name - {1} is not unique.",
                            dsCompareConstraint.BaseCheckConstraint[i].TableName,
                            dsCompareConstraint.BaseCheckConstraint[i].CheckConstraintName));

                            dsCompareConstraint.BaseCheckConstraint.Rows.RemoveAt(j);
                            j--;
                            CountRows--;
                        }
                    }
                }

                // Compare check constraints. Leaving a single row per key here is what lets the
                // DropUnChanged* helpers remove the first Select match for a name.
                CountRows = dsCompareConstraint.CompareCheckConstraint.Rows.Count;

                for (int i = 0; i < CountRows; i++)
                {
                    for (int j = i + 1; j < CountRows; j++)
                    {
                        if (string.Compare(dsCompareConstraint.CompareCheckConstraint[i].TableName, dsCompareConstraint.CompareCheckConstraint[j].TableName, bIgnoreCase) == 0
                            && string.Compare(dsCompareConstraint.CompareCheckConstraint[i].CheckConstraintName, dsCompareConstraint.CompareCheckConstraint[j].CheckConstraintName, bIgnoreCase) == 0)
                        {

                            ApplicationLog.WriteTrace(string.Format("(AI)CompareCheckConstraint storage.The table name - {0} and check constraint name - {1} is not unique.",
                            dsCompareConstraint.CompareCheckConstraint[i].TableName,
                            dsCompareConstraint.CompareCheckConstraint[i].CheckConstraintName));

                            dsCompareConstraint.CompareCheckConstraint.Rows.RemoveAt(j);
                            j--;
                            CountRows--;
                        }
                    }
                }

                // Different foreign keys from the constraint-difference dataset.
                CountRows = dsConstraintDiff.DifferentForeignKeyConstraint.Rows.Count;
                for (int i = 0; i < CountRows; i++)
                {
                    for (int j = i + 1; j < CountRows; j++)
                    {
                        if (string.Compare(dsConstraintDiff.DifferentForeignKeyConstraint[i].TableName, dsConstraintDiff.DifferentForeignKeyConstraint[j].TableName, bIgnoreCase) == 0
                            && string.Compare(dsConstraintDiff.DifferentForeignKeyConstraint[i].ForeignKeyConstraintName, dsConstraintDiff.DifferentForeignKeyConstraint[j].ForeignKeyConstraintName, bIgnoreCase) == 0)
                        {

                            ApplicationLog.WriteTrace(string.Format("(AI)DifferentForeignKeyConstraint storage.The table name - {0} and check constraint name - {1} is not unique.",
                            dsConstraintDiff.DifferentForeignKeyConstraint[i].TableName,
                            dsConstraintDiff.DifferentForeignKeyConstraint[i].ForeignKeyConstraintName));

                            dsConstraintDiff.DifferentForeignKeyConstraint.Rows.RemoveAt(j);
                            j--;
                            CountRows--;
                        }
                    }
                }

                // Different primary keys, same two-part rule.
                CountRows = dsConstraintDiff.DifferentPrimeryKeyConstraint.Rows.Count;
                for (int i = 0; i < CountRows; i++)
                {
                    for (int j = i + 1; j < CountRows; j++)
                    {
                        if (string.Compare(dsConstraintDiff.DifferentPrimeryKeyConstraint[i].TableName, dsConstraintDiff.DifferentPrimeryKeyConstraint[j].TableName, bIgnoreCase) == 0
                            && string.Compare(dsConstraintDiff.DifferentPrimeryKeyConstraint[i].PrimeryKeyConstraintName, dsConstraintDiff.DifferentPrimeryKeyConstraint[j].PrimeryKeyConstraintName, bIgnoreCase) == 0)
                        {

                            ApplicationLog.WriteTrace(string.Format("(AI)DifferentPrimeryKeyConstraint storage.The table name - {0} and check constraint name - {1} is not unique.",
                            dsConstraintDiff.DifferentPrimeryKeyConstraint[i].TableName,
                            dsConstraintDiff.DifferentPrimeryKeyConstraint[i].PrimeryKeyConstraintName));

                            dsConstraintDiff.DifferentPrimeryKeyConstraint.Rows.RemoveAt(j);
                            j--;
                            CountRows--;
                        }
                    }
                }

                // Different check constraints. Their names are later joined into the list sent to
                // retrieveCheckData, so duplicates removed here are not requested twice.
                CountRows = dsConstraintDiff.DifferentCheckConstraint.Rows.Count;
                for (int i = 0; i < CountRows; i++)
                {
                    for (int j = i + 1; j < CountRows; j++)
                    {
                        if (string.Compare(dsConstraintDiff.DifferentCheckConstraint[i].TableName, dsConstraintDiff.DifferentCheckConstraint[j].TableName, bIgnoreCase) == 0
                            && string.Compare(dsConstraintDiff.DifferentCheckConstraint[i].CheckConstraintName, dsConstraintDiff.DifferentCheckConstraint[j].CheckConstraintName, bIgnoreCase) == 0)
                        {

                            ApplicationLog.WriteTrace(string.Format("(AI)CompareCheckConstraint storage.The table name - {0} and check constraint name - {1} is not unique.",
                            dsConstraintDiff.DifferentCheckConstraint[i].TableName,
                            dsConstraintDiff.DifferentCheckConstraint[i].CheckConstraintName));

                            dsConstraintDiff.DifferentCheckConstraint.Rows.RemoveAt(j);
                            j--;
                            CountRows--;
                        }
                    }
                }

                // The typed table's Count gives the same number as Rows.Count used above. Unique
                // rows are keyed by table plus IndexName.
                CountRows = dsCompareUnique.BaseUnique.Count;
                for (int i = 0; i < CountRows; i++)
                {
                    for (int j = i + 1; j < CountRows; j++)
                    {
                        if (string.Compare(dsCompareUnique.BaseUnique[i].TableName, dsCompareUnique.BaseUnique[j].TableName, bIgnoreCase) == 0
                            && string.Compare(dsCompareUnique.BaseUnique[i].IndexName, dsCompareUnique.BaseUnique[j].IndexName, bIgnoreCase) == 0)
                        {

                            ApplicationLog.WriteTrace(string.Format("(AI)BaseUnique storage.The table name - {0} and check constraint name - {1} is not unique.",
                            dsCompareUnique.BaseUnique[i].TableName,
                            dsCompareUnique.BaseUnique[i].IndexName));

                            dsCompareUnique.BaseUnique.Rows.RemoveAt(j);
                            j--;
                            CountRows--;
                        }
                    }
                }

                // Compare-only uniques.
                CountRows = dsCompareUnique.CompareUnique.Count;
                for (int i = 0; i < CountRows; i++)
                {
                    for (int j = i + 1; j < CountRows; j++)
                    {
                        if (string.Compare(dsCompareUnique.CompareUnique[i].TableName, dsCompareUnique.CompareUnique[j].TableName, bIgnoreCase) == 0
                            && string.Compare(dsCompareUnique.CompareUnique[i].IndexName, dsCompareUnique.CompareUnique[j].IndexName, bIgnoreCase) == 0)
                        {

                            ApplicationLog.WriteTrace(string.Format("(AI)CompareUnique storage.The table name - {0} and check constraint name - {1} is not unique.",
                            dsCompareUnique.CompareUnique[i].TableName,
                            dsCompareUnique.CompareUnique[i].IndexName));

                            dsCompareUnique.CompareUnique.Rows.RemoveAt(j);
                            j--;
                            CountRows--;
                        }
                    }
                }

                // Different uniques.
                CountRows = dsCompareUnique.DifferentUnique.Count;
                for (int i = 0; i < CountRows; i++)
                {
                    for (int j = i + 1; j < CountRows; j++)
                    {
                        if (string.Compare(dsCompareUnique.DifferentUnique[i].TableName, dsCompareUnique.DifferentUnique[j].TableName, bIgnoreCase) == 0
                            && string.Compare(dsCompareUnique.DifferentUnique[i].IndexName, dsCompareUnique.DifferentUnique[j].IndexName, bIgnoreCase) == 0)
                        {

                            ApplicationLog.WriteTrace(string.Format("(AI)DifferentUnique storage.The table name - {0} and check constraint name - {1} is not unique.",
                            dsCompareUnique.DifferentUnique[i].TableName,
                            dsCompareUnique.DifferentUnique[i].IndexName));

                            dsCompareUnique.DifferentUnique.Rows.RemoveAt(j);
                            j--;
                            CountRows--;
                        }
                    }
                }

                // Base triggers are keyed on table plus TriggerName.
                CountRows = dsCompareTrigger.BaseTrigger.Count;
                for (int i = 0; i < CountRows; i++)
                {
                    for (int j = i + 1; j < CountRows; j++)
                    {
                        if (string.Compare(dsCompareTrigger.BaseTrigger[i].TableName, dsCompareTrigger.BaseTrigger[j].TableName, bIgnoreCase) == 0
                            && string.Compare(dsCompareTrigger.BaseTrigger[i].TriggerName, dsCompareTrigger.BaseTrigger[j].TriggerName, bIgnoreCase) == 0)
                        {

                            ApplicationLog.WriteTrace(string.Format("(AI)BaseTrigger storage.The table name - {0} and check constraint name - {1} is not unique.",
                            dsCompareTrigger.BaseTrigger[i].TableName,
                            dsCompareTrigger.BaseTrigger[i].TriggerName));

                            dsCompareTrigger.BaseTrigger.Rows.RemoveAt(j);
                            j--;
                            CountRows--;
                        }
                    }
                }

                //CompareTrigger
                CountRows = dsCompareTrigger.CompareTrigger.Count;
                // Compare triggers.
                for (int i = 0; i < CountRows; i++)
                {
                    for (int j = i + 1; j < CountRows; j++)
                    {
                        if (string.Compare(dsCompareTrigger.CompareTrigger[i].TableName, dsCompareTrigger.CompareTrigger[j].TableName, bIgnoreCase) == 0
                            && string.Compare(dsCompareTrigger.CompareTrigger[i].TriggerName, dsCompareTrigger.CompareTrigger[j].TriggerName, bIgnoreCase) == 0)
                        {

                            ApplicationLog.WriteTrace(string.Format("(AI)CompareTrigger storage.The table name - {0} and check constraint name - {1} is not unique.",
                            dsCompareTrigger.CompareTrigger[i].TableName,
                            dsCompareTrigger.CompareTrigger[i].TriggerName));

                            dsCompareTrigger.CompareTrigger.Rows.RemoveAt(j);
                            j--;
                            CountRows--;
                        }
                    }
                }

                //DifferentTrigger
                CountRows = dsCompareTrigger.DifferentTrigger.Count;
                // Different triggers. DropUnChangedTriggers later removes one row per matching
                // filter, which relies on a single row per key here.
                for (int i = 0; i < CountRows; i++)
                {
                    for (int j = i + 1; j < CountRows; j++)
                    {
                        if (string.Compare(dsCompareTrigger.DifferentTrigger[i].TableName, dsCompareTrigger.DifferentTrigger[j].TableName, bIgnoreCase) == 0
                            && string.Compare(dsCompareTrigger.DifferentTrigger[i].TriggerName, dsCompareTrigger.DifferentTrigger[j].TriggerName, bIgnoreCase) == 0)
                        {

                            ApplicationLog.WriteTrace(string.Format("(AI)DifferentTrigger storage.The table name - {0} and check constraint name - {1} is not unique.",
                            dsCompareTrigger.DifferentTrigger[i].TableName,
                            dsCompareTrigger.DifferentTrigger[i].TriggerName));

                            dsCompareTrigger.DifferentTrigger.Rows.RemoveAt(j);
                            j--;
                            CountRows--;
                        }
                    }
                }

                //CompareView
                CountRows = dsCompareView.BaseView.Count;
                // Views carry no table name, so the view name alone is the key. Two views sharing
                // a name under the case rule collapse to one.
                for (int i = 0; i < CountRows; i++)
                {
                    for (int j = i + 1; j < CountRows; j++)
                    {
                        if (string.Compare(dsCompareView.BaseView[i].ViewName, dsCompareView.BaseView[j].ViewName, bIgnoreCase) == 0)
                        {

                            ApplicationLog.WriteTrace(string.Format("(AI)BaseView storage.The BaseView name - {0} is not unique.",
                            dsCompareView.BaseView[i].ViewName));

                            dsCompareView.BaseView.Rows.RemoveAt(j);
                            j--;
                            CountRows--;
                        }
                    }
                }

                // Compare-only views, keyed by name alone.
                CountRows = dsCompareView.CompareView.Count;
                for (int i = 0; i < CountRows; i++)
                {
                    for (int j = i + 1; j < CountRows; j++)
                    {
                        if (string.Compare(dsCompareView.CompareView[i].ViewName, dsCompareView.CompareView[j].ViewName, bIgnoreCase) == 0)
                        {

                            ApplicationLog.WriteTrace(string.Format("(AI)CompareView storage.The CompareView name - {0} is not unique.",
                            dsCompareView.CompareView[i].ViewName));

                            dsCompareView.CompareView.Rows.RemoveAt(j);
                            j--;
                            CountRows--;
                        }
                    }
                }

                // Different views. DropUnChangedViews selects by ViewName and removes the first
                // match.
                CountRows = dsCompareView.DifferentView.Count;
                for (int i = 0; i < CountRows; i++)
                {
                    for (int j = i + 1; j < CountRows; j++)
                    {
                        if (string.Compare(dsCompareView.DifferentView[i].ViewName, dsCompareView.DifferentView[j].ViewName, bIgnoreCase) == 0)
                        {

                            ApplicationLog.WriteTrace(string.Format("(AI)DifferentView storage.The DifferentView name - {0}is not unique.",
                            dsCompareView.DifferentView[i].ViewName));

                            dsCompareView.DifferentView.Rows.RemoveAt(j);
                            j--;
                            CountRows--;
                        }
                    }
                }

                // Stored procedures are keyed on RoutineName alone.
                CountRows = dsCompareStoredProcedure.BaseStoredProcedure.Count;
                for (int i = 0; i < CountRows; i++)
                {
                    for (int j = i + 1; j < CountRows; j++)
                    {
                        if (string.Compare(dsCompareStoredProcedure.BaseStoredProcedure[i].RoutineName, dsCompareStoredProcedure.BaseStoredProcedure[j].RoutineName, bIgnoreCase) == 0)
                        {
                            ApplicationLog.WriteTrace(string.Format("(AI)BaseStoredProcedure storage.The BaseStoredProcedure name - {0} is not unique.",
                                dsCompareStoredProcedure.BaseStoredProcedure[i].RoutineName));

                            dsCompareStoredProcedure.BaseStoredProcedure.Rows.RemoveAt(j);
                            j--;
                            CountRows--;
                        }
                    }
                }

                // Compare-only procedures. Each survivor becomes one row added to the model's
                // IProcedure table.
                CountRows = dsCompareStoredProcedure.CompareStoredProcedure.Count;
                for (int i = 0; i < CountRows; i++)
                {
                    for (int j = i + 1; j < CountRows; j++)
                    {
                        if (string.Compare(dsCompareStoredProcedure.CompareStoredProcedure[i].RoutineName, dsCompareStoredProcedure.CompareStoredProcedure[j].RoutineName, bIgnoreCase) == 0)
                        {
                            ApplicationLog.WriteTrace(string.Format("(AI)CompareStoredProcedure storage.The RoutineName name - {0} is not unique.",
                                dsCompareStoredProcedure.CompareStoredProcedure[i].RoutineName));

                            dsCompareStoredProcedure.CompareStoredProcedure.Rows.RemoveAt(j);
                            j--;
                            CountRows--;
                        }
                    }
                }

                // Different procedures. These are the names DropUnChangedProcedures later sends to
                // retrieveProcedureData.
                CountRows = dsCompareStoredProcedure.DifferentStoredProcedure.Count;
                for (int i = 0; i < CountRows; i++)
                {
                    for (int j = i + 1; j < CountRows; j++)
                    {
                        if (string.Compare(dsCompareStoredProcedure.DifferentStoredProcedure[i].RoutineName, dsCompareStoredProcedure.DifferentStoredProcedure[j].RoutineName, bIgnoreCase) == 0)
                        {
                            ApplicationLog.WriteTrace(string.Format("(AI)DifferentStoredProcedure storage.The RoutineName name - {0} is not unique.",
                                dsCompareStoredProcedure.DifferentStoredProcedure[i].RoutineName));

                            dsCompareStoredProcedure.DifferentStoredProcedure.Rows.RemoveAt(j);
                            j--;
                            CountRows--;
                        }
                    }
                }

                // Functions are keyed on FunctionName alone.
                CountRows = dsCompareFunction.BaseFunction.Count;
                for (int i = 0; i < CountRows; i++)
                {
                    for (int j = i + 1; j < CountRows; j++)
                    {
                        if (string.Compare(dsCompareFunction.BaseFunction[i].FunctionName, dsCompareFunction.BaseFunction[j].FunctionName, bIgnoreCase) == 0)
                        {
                            ApplicationLog.WriteTrace(string.Format("(AI)Function storage.The FunctionName name - {0} is not unique.",
                                dsCompareFunction.BaseFunction[i].FunctionName));

                            dsCompareFunction.BaseFunction.Rows.RemoveAt(j);
                            j--;
                            CountRows--;
                        }
                    }
                }

                // Compare-only functions.
                CountRows = dsCompareFunction.CompareFunction.Count;
                for (int i = 0; i < CountRows; i++)
                {
                    for (int j = i + 1; j < CountRows; j++)
                    {
                        if (string.Compare(dsCompareFunction.CompareFunction[i].FunctionName, dsCompareFunction.CompareFunction[j].FunctionName, bIgnoreCase) == 0)
                        {
                            ApplicationLog.WriteTrace(string.Format("(AI)FunctionName storage.The FunctionName name - {0} is not unique.",
                                dsCompareFunction.CompareFunction[i].FunctionName));

                            dsCompareFunction.CompareFunction.Rows.RemoveAt(j);
                            j--;
                            CountRows--;
                        }
                    }
                }

                // Different functions. The trace wording names a table, but the value printed is
                // the function name.
                CountRows = dsCompareFunction.DifferentFunction.Count;
                for (int i = 0; i < CountRows; i++)
                {
                    for (int j = i + 1; j < CountRows; j++)
                    {
                        if (string.Compare(dsCompareFunction.DifferentFunction[i].FunctionName, dsCompareFunction.DifferentFunction[j].FunctionName, bIgnoreCase) == 0)
                        {
                            ApplicationLog.WriteTrace(string.Format("(AI)DifferentTrigger storage.The table name - {0} is not unique.",
                                dsCompareFunction.DifferentFunction[i].FunctionName));

                            dsCompareFunction.DifferentFunction.Rows.RemoveAt(j);
                            j--;
                            CountRows--;
                        }
                    }
                }

                // Column results use a four-part key. ('S','D','T','C1') and ('S','D','T','C2')
                // both stay, while a second ('S','D','T','C1') is removed. Only the table name is
                // logged.
                CountRows = dsCompareTable.NewColumn.Count;
                for (int i = 0; i < CountRows; i++)
                {
                    for (int j = i + 1; j < CountRows; j++)
                    {
                        // All four comparisons must succeed. A column with the same name in the
                        // same table but a different database name is kept.
                        if (string.Compare(dsCompareTable.NewColumn[i].ServerName, dsCompareTable.NewColumn[j].ServerName, bIgnoreCase) == 0
                            && string.Compare(dsCompareTable.NewColumn[i].DBName, dsCompareTable.NewColumn[j].DBName, bIgnoreCase) == 0
                            && string.Compare(dsCompareTable.NewColumn[i].TableName, dsCompareTable.NewColumn[j].TableName, bIgnoreCase) == 0
                            && string.Compare(dsCompareTable.NewColumn[i].ColumnName, dsCompareTable.NewColumn[j].ColumnName, bIgnoreCase) == 0)
                        {
                            ApplicationLog.WriteTrace(string.Format("(AI)NewColumn storage.The table name - {0}  is not unique.",
                                dsCompareTable.NewColumn[i].TableName));

                            dsCompareTable.NewColumn.Rows.RemoveAt(j);
                            j--;
                            CountRows--;
                        }
                    }
                }

                // Differing columns use the same four-part key as new columns.
                CountRows = dsCompareTable.DifferentColumn.Count;
                for (int i = 0; i < CountRows; i++)
                {
                    for (int j = i + 1; j < CountRows; j++)
                    {
                        if (string.Compare(dsCompareTable.DifferentColumn[i].ServerName, dsCompareTable.DifferentColumn[j].ServerName, bIgnoreCase) == 0
                            && string.Compare(dsCompareTable.DifferentColumn[i].DBName, dsCompareTable.DifferentColumn[j].DBName, bIgnoreCase) == 0
                            && string.Compare(dsCompareTable.DifferentColumn[i].TableName, dsCompareTable.DifferentColumn[j].TableName, bIgnoreCase) == 0
                            && string.Compare(dsCompareTable.DifferentColumn[i].ColumnName, dsCompareTable.DifferentColumn[j].ColumnName, bIgnoreCase) == 0)
                        {
                            ApplicationLog.WriteTrace(string.Format("(AI)DifferentColumn storage.The DifferentColumn name - {0} is not unique.",
                                dsCompareTable.DifferentColumn[i].TableName));

                            dsCompareTable.DifferentColumn.Rows.RemoveAt(j);
                            j--;
                            CountRows--;
                        }
                    }
                }
            }// try
            catch (System.Exception exp)
            {
                // Logged and rethrown. Tables scanned before the failure keep their removed
                // duplicates.
                ApplicationLog.WriteInfo(exp);
                throw exp;
            }
        }
        /// <summary>
        /// Delete not enough object 
        /// 
        /// </summary>
        /// <param name="dsInitAllObjects"></param>
        /// <param name="dsCompareTable"></param>
        /// <param name="dsCompareView"></param>
        /// <param name="dsCompareStoredProcedure"></param>
        /// <param name="dsCompareIndex"></param>
        /// <param name="dsCompareConstraint"></param>
        /// <param name="dsConstraintDiff"></param>
        /// <param name="dsCompareTrigger"></param>
        public static void ClearNullObject(DBDSInitAllObjects dsInitAllObjects,
        DBDSCompareTable dsCompareTable,
        DBDSCompareView dsCompareView, DBDSCompareStoredProcedure dsCompareStoredProcedure,
        DBDSCompareFunction dsCompareFunction,
        DBDSCompareIndex dsCompareIndex,
        DBDSCompareConstraint dsCompareConstraint,
        DBDSCompareConstraintDiff dsConstraintDiff,
        DBDSCompareUnique dsCompareUnique,
        DBDSCompareTrigger dsCompareTrigger)
        {
            // Drops rows whose key columns hold database null, tested through the typed Is...Null
            // methods, so the later passes that read those columns through the typed properties
            // never meet a null. For table-scoped objects, the table name is tested first and the
            // object name second, and a row is removed at most once.
            try
            {

                int CountRows = 0;
                // CountNull restarts at zero for each result table and counts removed rows, not
                // positions. The third removal from BaseIndex logs 'Number of row 3' even if that
                // row sat at index 10.
                int CountNull = 0;

                CountNull = 0;
                CountRows = dsCompareIndex.BaseIndex.Rows.Count;

                // Same remove-and-step-back loop as the other cleanup methods: i-- revisits the
                // slot the next row shifted into, and CountRows-- keeps the bound in step.
                for (int i = 0; i < CountRows; i++)
                {
                    // A null table name is checked first. Such a row cannot be tied to any table,
                    // whatever its index name.
                    if (dsCompareIndex.BaseIndex[i].IsTableNameNull())
                    {
                        ApplicationLog.WriteTrace("(AI)IIndexConstraint storage.The table name is invalid(NULL).Number of row " + (++CountNull).ToString());

                        // The index name is logged only when present, because reading a null
                        // column through the typed property is exactly what this method avoids.
                        if (!dsCompareIndex.BaseIndex[i].IsIndexNameNull())
                        {
                            ApplicationLog.WriteTrace("(AI)The index name is " + dsCompareIndex.BaseIndex[i].IndexName);
                        }

                        // Removed whether or not the index name was usable; the table name alone
                        // decides.
                        dsCompareIndex.BaseIndex.Rows.RemoveAt(i);
                        i--;
                        CountRows--;
                    }
                    else if (dsCompareIndex.BaseIndex[i].IsIndexNameNull())
                    {
                        // Reached only when the table name is present but the index name is null,
                        // so the table name is read safely for the second trace line.
                        ApplicationLog.WriteTrace("(AI)IIndexConstraint storage.The index constraint name is invalid(NULL).Number of row " + (++CountNull).ToString());
                        ApplicationLog.WriteTrace("(AI)The table name for index is " + dsCompareIndex.BaseIndex[i].TableName);

                        dsCompareIndex.BaseIndex.Rows.RemoveAt(i);
                        i--;
                        CountRows--;
                    }
                }

                CountNull = 0;
                // Compare-side indexes get the same two-step check, with their own removal count.
                CountRows = dsCompareIndex.CompareIndex.Rows.Count;

                for (int i = 0; i < CountRows; i++)
                {
                    if (dsCompareIndex.CompareIndex[i].IsTableNameNull())
                    {
                        ApplicationLog.WriteTrace("(AI)IIndexConstraint storage.The table name is invalid(NULL).Number of row " + (++CountNull).ToString());

                        if (!dsCompareIndex.CompareIndex[i].IsIndexNameNull())
                        {
                            ApplicationLog.WriteTrace("(AI)The index name is " + dsCompareIndex.CompareIndex[i].IndexName);
                        }

                        dsCompareIndex.CompareIndex.Rows.RemoveAt(i);
                        i--;
                        CountRows--;
                    }
                    else if (dsCompareIndex.CompareIndex[i].IsIndexNameNull())
                    {
                        ApplicationLog.WriteTrace("(AI)IIndexConstraint storage.The index constraint name is invalid(NULL).Number of row " + (++CountNull).ToString());
                        ApplicationLog.WriteTrace("(AI)The table name for index is " + dsCompareIndex.CompareIndex[i].TableName);

                        dsCompareIndex.CompareIndex.Rows.RemoveAt(i);
                        i--;
                        CountRows--;
                    }
                }


                CountNull = 0;
                // Different indexes, same rule: null table name first, then null index name.
                CountRows = dsCompareIndex.DiffirentIndex.Rows.Count;

                for (int i = 0; i < CountRows; i++)
                {
                    if (dsCompareIndex.DiffirentIndex[i].IsTableNameNull())
                    {
                        ApplicationLog.WriteTrace("(AI)IIndexConstraint storage.The table name is invalid(NULL).Number of row " + (++CountNull).ToString());

                        if (!dsCompareIndex.DiffirentIndex[i].IsIndexNameNull())
                        {
                            ApplicationLog.WriteTrace("(AI)The index name is " + dsCompareIndex.DiffirentIndex[i].IndexName);
                        }

                        dsCompareIndex.DiffirentIndex.Rows.RemoveAt(i);
                        i--;
                        CountRows--;
                    }
                    else if (dsCompareIndex.DiffirentIndex[i].IsIndexNameNull())
                    {
                        ApplicationLog.WriteTrace("(AI)IIndexConstraint storage.The index constraint name is invalid(NULL).Number of row " + (++CountNull).ToString());
                        ApplicationLog.WriteTrace("(AI)The table name for index is " + dsCompareIndex.DiffirentIndex[i].TableName);

                        dsCompareIndex.DiffirentIndex.Rows.RemoveAt(i);
                        i--;
                        CountRows--;
                    }
                }
                CountNull = 0;
                // Base foreign keys, checked on TableName and ForeignKeyConstraintName.
                CountRows = dsCompareConstraint.BaseForeignKeyConstraint.Rows.Count;

                for (int i = 0; i < CountRows; i++)
                {
                    if (dsCompareConstraint.BaseForeignKeyConstraint[i].IsTableNameNull())
                    {
                        ApplicationLog.WriteTrace("(AI)IFKConstraint storage.The table name is invalid(NULL).Number of row " + (++CountNull).ToString());

                        if (!dsCompareConstraint.BaseForeignKeyConstraint[i].IsForeignKeyConstraintNameNull())
                        {
                            ApplicationLog.WriteTrace("(AI)The F name is " + dsCompareConstraint.BaseForeignKeyConstraint[i].ForeignKeyConstraintName);
                        }

                        dsCompareConstraint.BaseForeignKeyConstraint.Rows.RemoveAt(i);
                        i--;
                        CountRows--;
                    }
                    else if (dsCompareConstraint.BaseForeignKeyConstraint[i].IsForeignKeyConstraintNameNull())
                    {
                        ApplicationLog.WriteTrace("(AI)IFKConstraint storage.The FK constraint name is invalid(NULL).Number of row " + (++CountNull).ToString());
                        ApplicationLog.WriteTrace("(AI)The table name for FK is " + dsCompareConstraint.BaseForeignKeyConstraint[i].TableName);

                        dsCompareConstraint.BaseForeignKeyConstraint.Rows.RemoveAt(i);
                        i--;
                        CountRows--;
                    }
                }


                CountNull = 0;
                // Compare foreign keys. Same two columns, separate running count.
                CountRows = dsCompareConstraint.CompareForeignKeyConstraint.Rows.Count;

                for (int i = 0; i < CountRows; i++)
                {
                    if (dsCompareConstraint.CompareForeignKeyConstraint[i].IsTableNameNull())
                    {
                        ApplicationLog.WriteTrace("(AI)IFKConstraint storage.The table name is invalid(NULL).Number of row " + (++CountNull).ToString());

                        if (!dsCompareConstraint.CompareForeignKeyConstraint[i].IsForeignKeyConstraintNameNull())
                        {
                            ApplicationLog.WriteTrace("(AI)The FK name is " + dsCompareConstraint.CompareForeignKeyConstraint[i].ForeignKeyConstraintName);
                        }

                        dsCompareConstraint.CompareForeignKeyConstraint.Rows.RemoveAt(i);
                        i--;
                        CountRows--;
                    }
                    else if (dsCompareConstraint.CompareForeignKeyConstraint[i].IsForeignKeyConstraintNameNull())
                    {
                        ApplicationLog.WriteTrace("(AI)IFKConstraint storage.The FK constraint name is invalid(NULL).Number of row " + (++CountNull).ToString());
                        ApplicationLog.WriteTrace("(AI)The table name for FK is " + dsCompareConstraint.CompareForeignKeyConstraint[i].TableName);

                        dsCompareConstraint.CompareForeignKeyConstraint.Rows.RemoveAt(i);
                        i--;
                        CountRows--;
                    }
                }


                CountNull = 0;
                // Base primary keys, checked on TableName and PrimeryKeyConstraintName.
                CountRows = dsCompareConstraint.BasePrimeryKeyConstraint.Rows.Count;

                for (int i = 0; i < CountRows; i++)
                {
                    if (dsCompareConstraint.BasePrimeryKeyConstraint[i].IsTableNameNull())
                    {

                        ApplicationLog.WriteTrace("(AI)IPKConstraint storage.The table name is invalid(NULL).Number of row " + (++CountNull).ToString());
                        if (!dsCompareConstraint.BasePrimeryKeyConstraint[i].IsPrimeryKeyConstraintNameNull())
                        {
                            ApplicationLog.WriteTrace("(AI)The PK name is " + dsCompareConstraint.BasePrimeryKeyConstraint[i].PrimeryKeyConstraintName);
                        }

                        dsCompareConstraint.BasePrimeryKeyConstraint.Rows.RemoveAt(i);
                        i--;
                        CountRows--;
                    }
                    else if (dsCompareConstraint.BasePrimeryKeyConstraint[i].IsPrimeryKeyConstraintNameNull())
                    {
                        ApplicationLog.WriteTrace("(AI)IPKConstraint storage.The PK constraint name is invalid(NULL).Number of row " + (++CountNull).ToString());
                        ApplicationLog.WriteTrace("(AI)The table name for PK is " + dsCompareConstraint.BasePrimeryKeyConstraint[i].TableName);

                        dsCompareConstraint.BasePrimeryKeyConstraint.Rows.RemoveAt(i);
                        i--;
                        CountRows--;
                    }
                }


                CountNull = 0;
                // Compare primary keys.
                CountRows = dsCompareConstraint.ComparePrimeryKeyConstraint.Rows.Count;

                for (int i = 0; i < CountRows; i++)
                {
                    if (dsCompareConstraint.ComparePrimeryKeyConstraint[i].IsTableNameNull())
                    {

                        ApplicationLog.WriteTrace("(AI)IPKConstraint storage.The table name is invalid(NULL).Number of row " + (++CountNull).ToString());
                        if (!dsCompareConstraint.ComparePrimeryKeyConstraint[i].IsPrimeryKeyConstraintNameNull())
                        {
                            ApplicationLog.WriteTrace("(AI)The PK name is " + dsCompareConstraint.ComparePrimeryKeyConstraint[i].PrimeryKeyConstraintName);
                        }

                        dsCompareConstraint.ComparePrimeryKeyConstraint.Rows.RemoveAt(i);
                        i--;
                        CountRows--;
                    }
                    else if (dsCompareConstraint.ComparePrimeryKeyConstraint[i].IsPrimeryKeyConstraintNameNull())
                    {
                        ApplicationLog.WriteTrace("(AI)IPKConstraint storage.The PK constraint name is invalid(NULL).Number of row " + (++CountNull).ToString());
                        ApplicationLog.WriteTrace("(AI)The table name for PK is " + dsCompareConstraint.ComparePrimeryKeyConstraint[i].TableName);

                        dsCompareConstraint.ComparePrimeryKeyConstraint.Rows.RemoveAt(i);
                        i--;
                        CountRows--;
                    }
                }


                CountNull = 0;
                // Base check constraints, checked on TableName and CheckConstraintName.
                CountRows = dsCompareConstraint.BaseCheckConstraint.Rows.Count;

                for (int i = 0; i < CountRows; i++)
                {
                    if (dsCompareConstraint.BaseCheckConstraint[i].IsTableNameNull())
                    {

                        ApplicationLog.WriteTrace("(AI)ICheckConstraint storage.The table name is invalid(NULL).Number of row " + (++CountNull).ToString());
                        if (!dsCompareConstraint.BaseCheckConstraint[i].IsCheckConstraintNameNull())
                        {
                            ApplicationLog.WriteTrace("(AI)The Check name is " + dsCompareConstraint.BaseCheckConstraint[i].CheckConstraintName);
                        }

                        dsCompareConstraint.BaseCheckConstraint.Rows.RemoveAt(i);
                        i--;
                        CountRows--;
                    }
                    else if (dsCompareConstraint.BaseCheckConstraint[i].IsCheckConstraintNameNull())
                    {
                        ApplicationLog.WriteTrace("(AI)ICheckConstraint storage.The Check constraint name is invalid(NULL).Number of row " + (++CountNull).ToString());
                        ApplicationLog.WriteTrace("(AI)The table name for Check is " + dsCompareConstraint.BaseCheckConstraint[i].TableName);

                        dsCompareConstraint.BaseCheckConstraint.Rows.RemoveAt(i);
                        i--;
                        CountRows--;
                    }
                }


                CountNull = 0;
                // Compare check constraints.
                CountRows = dsCompareConstraint.CompareCheckConstraint.Rows.Count;

                for (int i = 0; i < CountRows; i++)
                {
                    if (dsCompareConstraint.CompareCheckConstraint[i].IsTableNameNull())
                    {

                        ApplicationLog.WriteTrace("(AI)ICheckConstraint storage.The table name is invalid(NULL).Number of row " + (++CountNull).ToString());
                        if (!dsCompareConstraint.CompareCheckConstraint[i].IsCheckConstraintNameNull())
                        {
                            ApplicationLog.WriteTrace("(AI)The Check name is " + dsCompareConstraint.CompareCheckConstraint[i].CheckConstraintName);
                        }

                        dsCompareConstraint.CompareCheckConstraint.Rows.RemoveAt(i);
                        i--;
                        CountRows--;
                    }
                    else if (dsCompareConstraint.CompareCheckConstraint[i].IsCheckConstraintNameNull())
                    {
                        ApplicationLog.WriteTrace("(AI)ICheckConstraint storage.The Check constraint name is invalid(NULL).Number of row " + (++CountNull).ToString());
                        ApplicationLog.WriteTrace("(AI)The table name for Check is " + dsCompareConstraint.CompareCheckConstraint[i].TableName);

                        dsCompareConstraint.CompareCheckConstraint.Rows.RemoveAt(i);
                        i--;
                        CountRows--;
                    }
                }


                CountNull = 0;
                // Different foreign keys from the constraint-difference dataset.
                CountRows = dsConstraintDiff.DifferentForeignKeyConstraint.Rows.Count;

                for (int i = 0; i < CountRows; i++)
                {
                    if (dsConstraintDiff.DifferentForeignKeyConstraint[i].IsTableNameNull())
                    {

                        ApplicationLog.WriteTrace("(AI)IFKConstraint storage.The table name is invalid(NULL).Number of row " + (++CountNull).ToString());
                        if (!dsConstraintDiff.DifferentForeignKeyConstraint[i].IsForeignKeyConstraintNameNull())
                        {
                            ApplicationLog.WriteTrace("(AI)The FK name is " + dsConstraintDiff.DifferentForeignKeyConstraint[i].ForeignKeyConstraintName);
                        }

                        dsConstraintDiff.DifferentForeignKeyConstraint.Rows.RemoveAt(i);
                        i--;
                        CountRows--;
                    }
                    else if (dsConstraintDiff.DifferentForeignKeyConstraint[i].IsForeignKeyConstraintNameNull())
                    {
                        ApplicationLog.WriteTrace("(AI)IFKConstraint storage.The FK constraint name is invalid(NULL).Number of row " + (++CountNull).ToString());
                        ApplicationLog.WriteTrace("(AI)The table name for FK is " + dsConstraintDiff.DifferentForeignKeyConstraint[i].TableName);

                        dsConstraintDiff.DifferentForeignKeyConstraint.Rows.RemoveAt(i);
                        i--;
                        CountRows--;
                    }
                }


                CountNull = 0;
                // Different primary keys.
                CountRows = dsConstraintDiff.DifferentPrimeryKeyConstraint.Rows.Count;

                for (int i = 0; i < CountRows; i++)
                {
                    if (dsConstraintDiff.DifferentPrimeryKeyConstraint[i].IsTableNameNull())
                    {

                        ApplicationLog.WriteTrace("(AI)IPKConstraint storage.The table name is invalid(NULL).Number of row " + (++CountNull).ToString());
                        if (!dsConstraintDiff.DifferentPrimeryKeyConstraint[i].IsPrimeryKeyConstraintNameNull())
                        {
                            ApplicationLog.WriteTrace("(AI)The PK name is " + dsConstraintDiff.DifferentPrimeryKeyConstraint[i].PrimeryKeyConstraintName);
                        }

                        dsConstraintDiff.DifferentPrimeryKeyConstraint.Rows.RemoveAt(i);
                        i--;
                        CountRows--;
                    }
                    else if (dsConstraintDiff.DifferentPrimeryKeyConstraint[i].IsPrimeryKeyConstraintNameNull())
                    {
                        ApplicationLog.WriteTrace("(AI)IPKConstraint storage.The PK constraint name is invalid(NULL).Number of row " + (++CountNull).ToString());
                        ApplicationLog.WriteTrace("(AI)The table name for PK is " + dsConstraintDiff.DifferentPrimeryKeyConstraint[i].TableName);

                        dsConstraintDiff.DifferentPrimeryKeyConstraint.Rows.RemoveAt(i);
                        i--;
                        CountRows--;
                    }
                }


                CountNull = 0;
                // Different check constraints. Removing null names here keeps them out of the name
                // list built in DropUnChangedCheckContraints.
                CountRows = dsConstraintDiff.DifferentCheckConstraint.Rows.Count;

                for (int i = 0; i < CountRows; i++)
                {
                    if (dsConstraintDiff.DifferentCheckConstraint[i].IsTableNameNull())
                    {

                        ApplicationLog.WriteTrace("(AI)ICheckConstraint storage.The table name is invalid(NULL).Number of row " + (++CountNull).ToString());
                        if (!dsConstraintDiff.DifferentCheckConstraint[i].IsCheckConstraintNameNull())
                        {
                            ApplicationLog.WriteTrace("(AI)The Check name is " + dsConstraintDiff.DifferentCheckConstraint[i].CheckConstraintName);
                        }

                        dsConstraintDiff.DifferentCheckConstraint.Rows.RemoveAt(i);
                        i--;
                        CountRows--;
                    }
                    else if (dsConstraintDiff.DifferentCheckConstraint[i].IsCheckConstraintNameNull())
                    {
                        ApplicationLog.WriteTrace("(AI)ICheckConstraint storage.The Check constraint name is invalid(NULL).Number of row " + (++CountNull).ToString());
                        ApplicationLog.WriteTrace("(AI)The table name for Check is " + dsConstraintDiff.DifferentCheckConstraint[i].TableName);

                        dsConstraintDiff.DifferentCheckConstraint.Rows.RemoveAt(i);
                        i--;
                        CountRows--;
                    }
                }


                CountNull = 0;
                // Base uniques, checked on TableName and IndexName.
                CountRows = dsCompareUnique.BaseUnique.Rows.Count;

                for (int i = 0; i < CountRows; i++)
                {
                    if (dsCompareUnique.BaseUnique[i].IsTableNameNull())
                    {
                        ApplicationLog.WriteTrace("(AI)IUniqueConstraint storage.The table name is invalid(NULL).Number of row " + (++CountNull).ToString());
                        if (!dsCompareUnique.BaseUnique[i].IsIndexNameNull())
                        {
                            ApplicationLog.WriteTrace("(AI)The Unique name is " + dsCompareUnique.BaseUnique[i].IndexName);
                        }

                        dsCompareUnique.BaseUnique.Rows.RemoveAt(i);
                        i--;
                        CountRows--;
                    }
                    else if (dsCompareUnique.BaseUnique[i].IsIndexNameNull())
                    {
                        ApplicationLog.WriteTrace("(AI)IUniqueConstraint storage.The Unique constraint name is invalid(NULL).Number of row " + (++CountNull).ToString());
                        ApplicationLog.WriteTrace("(AI)The table name for Unique is " + dsCompareUnique.BaseUnique[i].TableName);

                        dsCompareUnique.BaseUnique.Rows.RemoveAt(i);
                        i--;
                        CountRows--;
                    }
                }


                CountNull = 0;
                // Compare uniques.
                CountRows = dsCompareUnique.CompareUnique.Rows.Count;

                for (int i = 0; i < CountRows; i++)
                {
                    if (dsCompareUnique.CompareUnique[i].IsTableNameNull())
                    {
                        ApplicationLog.WriteTrace("(AI)IUniqueConstraint storage.The table name is invalid(NULL).Number of row " + (++CountNull).ToString());
                        if (!dsCompareUnique.CompareUnique[i].IsIndexNameNull())
                        {
                            ApplicationLog.WriteTrace("(AI)The Unique name is " + dsCompareUnique.CompareUnique[i].IndexName);
                        }

                        dsCompareUnique.CompareUnique.Rows.RemoveAt(i);
                        i--;
                        CountRows--;
                    }
                    else if (dsCompareUnique.CompareUnique[i].IsIndexNameNull())
                    {
                        ApplicationLog.WriteTrace("(AI)IUniqueConstraint storage.The Unique constraint name is invalid(NULL).Number of row " + (++CountNull).ToString());
                        ApplicationLog.WriteTrace("(AI)The table name for Unique is " + dsCompareUnique.CompareUnique[i].TableName);

                        dsCompareUnique.CompareUnique.Rows.RemoveAt(i);
                        i--;
                        CountRows--;
                    }
                }


                CountNull = 0;
                // Different uniques.
                CountRows = dsCompareUnique.DifferentUnique.Rows.Count;

                for (int i = 0; i < CountRows; i++)
                {
                    if (dsCompareUnique.DifferentUnique[i].IsTableNameNull())
                    {
                        ApplicationLog.WriteTrace("(AI)IUniqueConstraint storage.The table name is invalid(NULL).Number of row " + (++CountNull).ToString());
                        if (!dsCompareUnique.DifferentUnique[i].IsIndexNameNull())
                        {
                            ApplicationLog.WriteTrace("(AI)The Unique name is " + dsCompareUnique.DifferentUnique[i].IndexName);
                        }

                        dsCompareUnique.DifferentUnique.Rows.RemoveAt(i);
                        i--;
                        CountRows--;
                    }
                    else if (dsCompareUnique.DifferentUnique[i].IsIndexNameNull())
                    {
                        ApplicationLog.WriteTrace("(AI)IUniqueConstraint storage.The Unique constraint name is invalid(NULL).Number of row " + (++CountNull).ToString());
                        ApplicationLog.WriteTrace("(AI)The table name for Unique is " + dsCompareUnique.DifferentUnique[i].TableName);

                        dsCompareUnique.DifferentUnique.Rows.RemoveAt(i);
                        i--;
                        CountRows--;
                    }
                }

                CountNull = 0;
                // Base triggers, checked on TableName and TriggerName.
                CountRows = dsCompareTrigger.BaseTrigger.Rows.Count;

                for (int i = 0; i < CountRows; i++)
                {
                    if (dsCompareTrigger.BaseTrigger[i].IsTableNameNull())
                    {
                        ApplicationLog.WriteTrace("(AI)ITriggerConstraint storage.The table name is invalid(NULL).Number of row " + (++CountNull).ToString());
                        if (!dsCompareTrigger.BaseTrigger[i].IsTriggerNameNull())
                        {
                            ApplicationLog.WriteTrace("(AI)The Trigger name is " + dsCompareTrigger.BaseTrigger[i].TriggerName);
                        }

                        dsCompareTrigger.BaseTrigger.Rows.RemoveAt(i);
                        i--;
                        CountRows--;
                    }
                    else if (dsCompareTrigger.BaseTrigger[i].IsTriggerNameNull())
                    {
                        ApplicationLog.WriteTrace("(AI)ITriggereConstraint storage.The Trigger constraint name is invalid(NULL).Number of row " + (++CountNull).ToString());
                        ApplicationLog.WriteTrace("(AI)The table name for Trigger is " + dsCompareTrigger.BaseTrigger[i].TableName);

                        dsCompareTrigger.BaseTrigger.Rows.RemoveAt(i);
                        i--;
                        CountRows--;
                    }
                }//For
                CountNull = 0;
                // Compare triggers.
                CountRows = dsCompareTrigger.CompareTrigger.Rows.Count;

                for (int i = 0; i < CountRows; i++)
                {
                    if (dsCompareTrigger.CompareTrigger[i].IsTableNameNull())
                    {
                        ApplicationLog.WriteTrace("(AI)ITriggerConstraint storage.The table name is invalid(NULL).Number of row " + (++CountNull).ToString());
                        if (!dsCompareTrigger.CompareTrigger[i].IsTriggerNameNull())
                        {
                            ApplicationLog.WriteTrace("(AI)The Trigger name is " + dsCompareTrigger.CompareTrigger[i].TriggerName);
                        }

                        dsCompareTrigger.CompareTrigger.Rows.RemoveAt(i);
                        i--;
                        CountRows--;
                    }
                    else if (dsCompareTrigger.CompareTrigger[i].IsTriggerNameNull())
                    {
                        ApplicationLog.WriteTrace("(AI)ITriggereConstraint storage.The Trigger constraint name is invalid(NULL).Number of row " + (++CountNull).ToString());
                        ApplicationLog.WriteTrace("(AI)The table name for Trigger is " + dsCompareTrigger.CompareTrigger[i].TableName);

                        dsCompareTrigger.CompareTrigger.Rows.RemoveAt(i);
                        i--;
                        CountRows--;
                    }
                }//For
                CountNull = 0;
                // Different triggers. The trace texts here name a trigger constraint, but the
                // columns tested are TableName and TriggerName.
                CountRows = dsCompareTrigger.DifferentTrigger.Rows.Count;

                for (int i = 0; i < CountRows; i++)
                {
                    if (dsCompareTrigger.DifferentTrigger[i].IsTableNameNull())
                    {
                        ApplicationLog.WriteTrace("(AI)ITriggerConstraint storage.The table name is invalid(NULL).Number of row " + (++CountNull).ToString());
                        if (!dsCompareTrigger.DifferentTrigger[i].IsTriggerNameNull())
                        {
                            ApplicationLog.WriteTrace("(AI)The Trigger name is " + dsCompareTrigger.DifferentTrigger[i].TriggerName);
                        }

                        dsCompareTrigger.DifferentTrigger.Rows.RemoveAt(i);
                        i--;
                        CountRows--;
                    }
                    else if (dsCompareTrigger.DifferentTrigger[i].IsTriggerNameNull())
                    {
                        ApplicationLog.WriteTrace("(AI)ITriggereConstraint storage.The Trigger constraint name is invalid(NULL).Number of row " + (++CountNull).ToString());
                        ApplicationLog.WriteTrace("(AI)The table name for Trigger is " + dsCompareTrigger.DifferentTrigger[i].TableName);

                        dsCompareTrigger.DifferentTrigger.Rows.RemoveAt(i);
                        i--;
                        CountRows--;
                    }
                }//For               

                //Store Procedure
                CountNull = 0;
                // Procedures have only a name to check, so each removal writes one trace line
                // carrying the running count and nothing else.
                CountRows = dsCompareStoredProcedure.BaseStoredProcedure.Rows.Count;

                for (int i = 0; i < CountRows; i++)
                {
                    if (dsCompareStoredProcedure.BaseStoredProcedure[i].IsRoutineNameNull())
                    {
                        ApplicationLog.WriteTrace("(AI)IBaseStoredProcedure storage.The store procedure name is invalid(NULL).Number of row " + (++CountNull).ToString());
                        dsCompareStoredProcedure.BaseStoredProcedure.Rows.RemoveAt(i);
                        i--;
                        CountRows--;
                    }
                }//For

                CountNull = 0;
                // Compare-only procedures. A null RoutineName would otherwise be passed to
                // AddIProcedureRow in CompareStoredProcedureResult.
                CountRows = dsCompareStoredProcedure.CompareStoredProcedure.Rows.Count;

                for (int i = 0; i < CountRows; i++)
                {
                    if (dsCompareStoredProcedure.CompareStoredProcedure[i].IsRoutineNameNull())
                    {
                        ApplicationLog.WriteTrace("(AI)ICompareStoredProcedure storage.The store procedure name is invalid(NULL).Number of row " + (++CountNull).ToString());
                        dsCompareStoredProcedure.CompareStoredProcedure.Rows.RemoveAt(i);
                        i--;
                        CountRows--;
                    }
                }//For

                CountNull = 0;
                // Different procedures.
                CountRows = dsCompareStoredProcedure.DifferentStoredProcedure.Rows.Count;

                for (int i = 0; i < CountRows; i++)
                {
                    if (dsCompareStoredProcedure.DifferentStoredProcedure[i].IsRoutineNameNull())
                    {
                        ApplicationLog.WriteTrace("(AI)IProcedure storage.The store procedure name is invalid(NULL).Number of row " + (++CountNull).ToString());
                        dsCompareStoredProcedure.DifferentStoredProcedure.Rows.RemoveAt(i);
                        i--;
                        CountRows--;
                    }
                }//For
                //View
                CountNull = 0;
                // Views are checked on ViewName only.
                CountRows = dsCompareView.BaseView.Rows.Count;

                for (int i = 0; i < CountRows; i++)
                {
                    if (dsCompareView.BaseView[i].IsViewNameNull())
                    {
                        ApplicationLog.WriteTrace("(AI)IBaseView storage.The view name is invalid(NULL).Number of row " + (++CountNull).ToString());
                        dsCompareView.BaseView.Rows.RemoveAt(i);
                        i--;
                        CountRows--;
                    }
                }//For

                CountNull = 0;
                // Compare-only views.
                CountRows = dsCompareView.CompareView.Rows.Count;

                for (int i = 0; i < CountRows; i++)
                {
                    if (dsCompareView.CompareView[i].IsViewNameNull())
                    {
                        ApplicationLog.WriteTrace("(AI)ICompareView storage.The view name is invalid(NULL).Number of row " + (++CountNull).ToString());
                        dsCompareView.CompareView.Rows.RemoveAt(i);
                        i--;
                        CountRows--;
                    }
                }//For
                CountNull = 0;
                // Different views.
                CountRows = dsCompareView.DifferentView.Rows.Count;

                for (int i = 0; i < CountRows; i++)
                {
                    if (dsCompareView.DifferentView[i].IsViewNameNull())
                    {
                        ApplicationLog.WriteTrace("(AI)IDifferentView storage.The view name is invalid(NULL).Number of row " + (++CountNull).ToString());
                        dsCompareView.DifferentView.Rows.RemoveAt(i);
                        i--;
                        CountRows--;
                    }
                }//For 

                CountNull = 0;
                // Functions are checked on FunctionName only.
                CountRows = dsCompareFunction.BaseFunction.Rows.Count;

                for (int i = 0; i < CountRows; i++)
                {
                    if (dsCompareFunction.BaseFunction[i].IsFunctionNameNull())
                    {
                        ApplicationLog.WriteTrace("(AI)IBaseFunction storage.The function name is invalid(NULL).Number of row " + (++CountNull).ToString());
                        dsCompareFunction.BaseFunction.Rows.RemoveAt(i);
                        i--;
                        CountRows--;
                    }
                }//For
                CountNull = 0;
                // Compare-only functions.
                CountRows = dsCompareFunction.CompareFunction.Rows.Count;

                for (int i = 0; i < CountRows; i++)
                {
                    if (dsCompareFunction.CompareFunction[i].IsFunctionNameNull())
                    {
                        ApplicationLog.WriteTrace("(AI)ICompareFunction storage.The function name is invalid(NULL).Number of row " + (++CountNull).ToString());
                        dsCompareFunction.CompareFunction.Rows.RemoveAt(i);
                        i--;
                        CountRows--;
                    }
                }//For

                CountNull = 0;
                // Different functions.
                CountRows = dsCompareFunction.DifferentFunction.Rows.Count;

                for (int i = 0; i < CountRows; i++)
                {
                    if (dsCompareFunction.DifferentFunction[i].IsFunctionNameNull())
                    {
                        ApplicationLog.WriteTrace("(AI)IDifferentFunction storage.The function name is invalid(NULL).Number of row " + (++CountNull).ToString());
                        dsCompareFunction.DifferentFunction.Rows.RemoveAt(i);
                        i--;
                        CountRows--;
                    }
                }//For
                CountNull = 0;
                // New-column rows are dropped if any of the four key parts is null. These are the
                // same four columns ClearDoubleObject compares, so every value it reads is
                // non-null.
                CountRows = dsCompareTable.NewColumn.Rows.Count;

                for (int i = 0; i < CountRows; i++)
                {
                    // The || chain stops at the first null part. A row with only a null column
                    // name is still removed after the first three tests pass.
                    if (dsCompareTable.NewColumn[i].IsServerNameNull()
                        || dsCompareTable.NewColumn[i].IsDBNameNull()
                        || dsCompareTable.NewColumn[i].IsTableNameNull()
                        || dsCompareTable.NewColumn[i].IsColumnNameNull())
                    {
                        ApplicationLog.WriteTrace("(AI)INewColumn storage.The function name is invalid(NULL).Number of row " + (++CountNull).ToString());
                        dsCompareTable.NewColumn.Rows.RemoveAt(i);
                        i--;
                        CountRows--;
                    }
                }//For

                // Mantis 4875. NullReferenceException when comparing and managing incremental changes to templates.
                CountNull = 0;
                // Differing columns get the same four-part null test, keeping the later duplicate
                // scan and table-list building away from null values.
                CountRows = dsCompareTable.DifferentColumn.Rows.Count;
                for (int i = 0; i < CountRows; i++)
                {
                    if (dsCompareTable.DifferentColumn[i].IsServerNameNull()
                        || dsCompareTable.DifferentColumn[i].IsDBNameNull()
                        || dsCompareTable.DifferentColumn[i].IsTableNameNull()
                        || dsCompareTable.DifferentColumn[i].IsColumnNameNull())
                    {
                        ApplicationLog.WriteTrace("(AI)IDifferentColumn storage.The function name is invalid(NULL).Number of row " + (++CountNull).ToString());
                        dsCompareTable.DifferentColumn.Rows.RemoveAt(i);
                        i--;
                        CountRows--;
                    }
                }//For

            }
            catch (System.Exception exp)
            {
                // Logged and rethrown. Rows removed before the failure stay removed.
                ApplicationLog.WriteInfo(exp);
                throw exp;
            }
        }


        /// <summary>
        /// Drives the whole post-processing. The order of the steps below matters, because each
        /// pass reads model state left by the earlier ones.
        /// </summary>
        public void CompareAllResult(DBDiff inDBDiff, frmDBDiff in_frmDBDiff, DBDSInitAllObjects dsInitAllObjects,
            DBDSCompareTable dsCompareTable,
            DBDSCompareView dsCompareView, DBDSCompareStoredProcedure dsCompareStoredProcedure,
            DBDSCompareFunction dsCompareFunction,
            DBDSCompareIndex dsCompareIndex,
            DBDSCompareConstraint dsCompareConstraint,
            DBDSCompareConstraintDiff dsConstraintDiff,
            DBDSCompareUnique dsCompareUnique,
            DBDSCompareTrigger dsCompareTrigger)
        {
            // Null keys are removed before duplicates because ClearDoubleObject reads every key
            // column through the typed properties.
            ClearNullObject(dsInitAllObjects, dsCompareTable, dsCompareView, dsCompareStoredProcedure, dsCompareFunction, dsCompareIndex, dsCompareConstraint, dsConstraintDiff, dsCompareUnique, dsCompareTrigger);
            ClearDoubleObject(dsInitAllObjects, dsCompareTable, dsCompareView, dsCompareStoredProcedure, dsCompareFunction, dsCompareIndex, dsCompareConstraint, dsConstraintDiff, dsCompareUnique, dsCompareTrigger);

            // Stored before any pass runs because the DropUnChanged* helpers fetch object text and
            // compare it through this form.
            m_frmDBDiff = in_frmDBDiff;

            // From here on every SetStatus* helper edits this model, replacing any value set
            // earlier through InitAllObjects.
            this.dsInitAllObjects = dsInitAllObjects;

            ApplicationLog.WriteTrace("CTAR entry.");
            // Tables run first. This pass overwrites the status of base-only tables and adds rows
            // for compare-only tables, and the later passes find parent tables with
            // FindByTableName, so a compare-only constraint on a compare-only table gets attached
            // only because its table row already exists.
            CompareTableResult(dsCompareTable);

            ApplicationLog.WriteTrace("CCR entry.");
            // Base-only and compare-only checks, primary keys and foreign keys. This pass adds
            // compare-only constraints to the model and ORs status bits into their tables.
            CompareConstraintResult(dsCompareConstraint);

            ApplicationLog.WriteTrace("CDCR entry.");
            // Changed constraints. This is the first pass that can reach the form, through
            // DropUnChangedCheckContraints.
            CompareDifferentConstraintResult(dsConstraintDiff);

            ApplicationLog.WriteTrace("CIR entry.");
            // Indexes: base-only, compare-only and different.
            CompareIndexResult(dsCompareIndex);

            ApplicationLog.WriteTrace("CUR entry.");
            // Uniques. This pass writes UniqueTypeBase and UniqueTypeCompare, which the final step
            // below refines for constraints present in both databases.
            CompareUniqueResult(dsCompareUnique);

            ApplicationLog.WriteTrace("CTR entry.");
            // Triggers. Changed ones go through DropUnChangedTriggers before any status is
            // written.
            CompareTriggerResult(dsCompareTrigger);

            ApplicationLog.WriteTrace("CSPR entry.");
            // Procedures, views and functions run last; their model tables have no parent relation
            // to ITables, so their order among themselves does not affect each other.
            CompareStoredProcedureResult(dsCompareStoredProcedure);

            ApplicationLog.WriteTrace("CVR entry.");
            CompareViewResult(dsCompareView);

            ApplicationLog.WriteTrace("CFR entry.");
            CompareFunctionResult(dsCompareFunction);

            // Re-stamps compare-only tables with plain ONLY_COMPARE_OBJECT in overwrite mode,
            // dropping any bits the child passes ORed in. For example, a compare-only table that
            // also received a compare-only check leaves the constraint pass with the differ flag
            // added, and ends here as ONLY_COMPARE_OBJECT alone.
            if (dsCompareTable.CompareTable.Count > 0)
            {
                string strTables = Util.ConvertColumnToString(dsCompareTable.CompareTable, dsCompareTable.CompareTable.TableNameColumn.ColumnName, ",");
                SetStatusITableByTableNameList(strTables, (int)ObjectCompareResultStatus.ONLY_COMPARE_OBJECT, false);
            }

            //IUniqueConstraint
            string strExpUnique = string.Format("{0}={1}", this.dsInitAllObjects.IUniqueConstraint.StatusColumn.ColumnName, ((int)ObjectCompareResultStatus.OBJECT_IS_PRESENT_IN_BOTH_DB).ToString());
            DBDSInitAllObjects.IUniqueConstraintDataTable  iUniqueConstraintDataTable =
                (DBDSInitAllObjects.IUniqueConstraintDataTable)Util.CopyPartOfDataTable(this.dsInitAllObjects.IUniqueConstraint, strExpUnique);

            // A null or empty copy skips the database round trip entirely.
            if (iUniqueConstraintDataTable != null && iUniqueConstraintDataTable.Count > 0)
            {
                StringBuilder sbDBNameTableNameUnique = new StringBuilder();
                foreach (DBDSInitAllObjects.IUniqueConstraintRow iUnique in iUniqueConstraintDataTable)
                {
                    // Produces 'table;constraint,' pairs. Rows (T1, U1) and (T2, U2) give
                    // "T1;U1,T2;U2," before the trailing comma is trimmed.
                    sbDBNameTableNameUnique.AppendFormat("{0};{1},", iUnique.TableName, iUnique.UniqueConstraintName);
                }

                if (sbDBNameTableNameUnique.Length > 0)
                {
                    // Drops the trailing comma left by the last AppendFormat.
                    sbDBNameTableNameUnique.Remove(sbDBNameTableNameUnique.Length - 1, 1);
                }

                if (sbDBNameTableNameUnique.Length > 0)
                {

                    DBDSCompareConstraintUnique dsCompareUniqueCompare = new DBDSCompareConstraintUnique();
                    // Queries the compared database with the connection settings held in
                    // inDBDiff.Compared, passing the pair list, and fills CompleteUniqueConstraint
                    // of the new dataset.
                    SQLDataManager.SPRetrieveCompleteUniqueConstraints(inDBDiff.Compared.ServerName,
                        inDBDiff.Compared.DBName,
                        inDBDiff.Compared.UserName,
                        inDBDiff.Compared.Password,
                        inDBDiff.Compared.IsNTAuthentication,
                        inDBDiff.Compared.DBVersion,
                        inDBDiff.Compared.DBCollation,
                        sbDBNameTableNameUnique.ToString(),
                        dsCompareUniqueCompare);

                    foreach (DBDSCompareConstraintUnique.CompleteUniqueConstraintRow row in dsCompareUniqueCompare.CompleteUniqueConstraint.Rows)
                    {
                        // Table Names can be equal between databases
                        // Extra search to fix the  problem
                        DBDSInitAllObjects.IUniqueConstraintRow uniqueRow = this.dsInitAllObjects.IUniqueConstraint.FindByTableNameUniqueConstraintName(row.TableName, row.UniqueName);
                        // Result rows whose table and name pair is not in the model are skipped.
                        // Only matched rows get UniqueTypeCompare overwritten with the compared
                        // database's UniqueType.
                        if ( uniqueRow != null)
                        {
                            uniqueRow.UniqueTypeCompare = row.UniqueType;
                        }
                    }
                }
            }
        }

        public void CompareTableResult(DBDSCompareTable dsCompareTable)
        {
            // A null dataset is logged and the method returns, leaving the model unchanged.
            if (null == dsCompareTable)
            {
                ApplicationLog.WriteError("DBDSCompareTable dataset is null");
                return;
            }

            string strTables = string.Empty;

            if (dsCompareTable.BaseTable.Count > 0)
            {
                strTables = Util.ConvertColumnToString(dsCompareTable.BaseTable,
                    dsCompareTable.BaseTable.TableNameColumn.ColumnName, ",");

                // Overwrite mode: each listed table's Status becomes exactly ONLY_BASE_OBJECT and
                // isCompared is set, whatever bits it held before.
                SetStatusITableByTableNameList(strTables, (int)ObjectCompareResultStatus.ONLY_BASE_OBJECT, false);
            } // if (dsCompareTable.BaseTable.Count > 0)

            if (dsCompareTable.CompareTable.Count > 0)
            {
                foreach (DBDSCompareTable.CompareTableRow row in dsCompareTable.CompareTable.Rows)
                {
                    // Mantis 3175.Init all object.Migration from version 2.8.1
                    dsInitAllObjects.ITables.AddITablesRow(row.TableName, (int)ObjectCompareResultStatus.ONLY_COMPARE_OBJECT, true, false, "", false, false, false);
                }// foreach (DBDSCompareTable.CompareTableRow row in dsCompareTable.CompareTable.Rows)
            } // if (dsCompareTable.CompareTable.Count > 0)

            {

                if (dsCompareTable.NewColumn.Count > 0)
                {
                    // NewColumn has one row per column, so the same table name can repeat. The
                    // list is built with the no-duplication variant of the converter.
                    strTables = Util.ConvertColumnToStringWithNoDuplications(dsCompareTable.NewColumn,
                        dsCompareTable.NewColumn.TableNameColumn.ColumnName, ",");
                    // OR mode with COLUMN_COMPARE_OBJECT. Only tables carrying the both-databases
                    // bit get this status ORed in, and that bit is then cleared; other tables keep
                    // their status and only gain isCompared.
                    SetStatusITableByTableNameList(strTables, (int)ObjectCompareResultStatus.COLUMN_COMPARE_OBJECT, true);
                }

                if (dsCompareTable.DifferentColumn.Count > 0)
                {
                    strTables = Util.ConvertColumnToStringWithNoDuplications(dsCompareTable.DifferentColumn,
                        dsCompareTable.DifferentColumn.TableNameColumn.ColumnName, ",");
                    // Differing columns mark their tables with the same column status, through the
                    // same OR-mode rules.
                    SetStatusITableByTableNameList(strTables, (int)ObjectCompareResultStatus.COLUMN_COMPARE_OBJECT, true);
                }

                // Mantis 4648. DB comparison doesn't work in GarraNo DataLoad version.
                strTables = Util.ConvertColumnToStringWithNoDuplications(dsCompareTable.ArchivedDataTable,
                    dsCompareTable.ArchivedDataTable.TableNameColumn.ColumnName, ",");
                
                // Runs whether or not ArchivedDataTable has rows. Listed tables get isDataArchive
                // true and every other ITables row gets false, so the flag is rebuilt from scratch
                // on each call.
                SetDataArchiveITableByTableNameList(strTables, true);
            }
        }// public void CompareTableResult(DBDSCompareTable dsCompareTable)

        public void SetStatusITableByTableNameList(string inStrTableNameList, int inCompareStatus, bool in_bORStatus)
        {
            // An empty list leaves the model untouched, and no IN( ) filter is built for it.
            if (inStrTableNameList != string.Empty)
            {
                // Apostrophes inside names are doubled, which is how a DataTable filter literal
                // escapes a quote: O'Hara becomes O''Hara. The result then goes through
                // Util.SetApostropheToString and is placed inside IN( ).
                string strExp = string.Format("{0} IN( {1} )",
                    dsInitAllObjects.ITables.TableNameColumn,
                    Util.SetApostropheToString(inStrTableNameList.Replace("'", "''")));

                DataRow[] iTablesRows = dsInitAllObjects.ITables.Select(strExp);

                foreach (DataRow iTableRow in iTablesRows)
                {
                    DBDSInitAllObjects.ITablesRow iTable = (DBDSInitAllObjects.ITablesRow)iTableRow;
                    // In OR mode the new status is combined with the current one, and only rows
                    // carrying the OBJECT_IS_PRESENT_IN_BOTH_DB bit are changed by the three
                    // branches below.
                    if (in_bORStatus)
                    {
                        // A table present in both databases that receives ONLY_COMPARE_OBJECT is
                        // set outright to OBJECTS_WITH_THE_SAME_NAMES_ARE_DIFFER, dropping its
                        // other bits.
                        if ((iTable.Status & (int)ObjectCompareResultStatus.OBJECT_IS_PRESENT_IN_BOTH_DB) != 0
                            && inCompareStatus == (int)ObjectCompareResultStatus.ONLY_COMPARE_OBJECT)
                        {
                            iTable.Status = (int)ObjectCompareResultStatus.OBJECTS_WITH_THE_SAME_NAMES_ARE_DIFFER;
                        }
                        else if ((iTable.Status & (int)ObjectCompareResultStatus.OBJECT_IS_PRESENT_IN_BOTH_DB) != 0
                            && inCompareStatus == (int)ObjectCompareResultStatus.ONLY_BASE_OBJECT)
                        {
                            // Receiving ONLY_BASE_OBJECT adds the differ flag and keeps the other
                            // bits. ONLY_BASE_OBJECT itself is not ORed in.
                            iTable.Status = (int)(iTable.Status | (int)ObjectCompareResultStatus.OBJECTS_WITH_THE_SAME_NAMES_ARE_DIFFER);
                        }
                        else if ((iTable.Status & (int)ObjectCompareResultStatus.OBJECT_IS_PRESENT_IN_BOTH_DB) != 0
                            && inCompareStatus != (int)ObjectCompareResultStatus.ONLY_BASE_OBJECT)
                        {
                            // Any other incoming status, such as the different-index or column
                            // statuses, is ORed into the existing bits.
                            iTable.Status = (int)(iTable.Status | inCompareStatus);
                        }

                        // The both-databases bit is cleared unless that bit is itself the incoming
                        // status. Tracing Status = PRESENT_IN_BOTH with incoming ONLY_BASE: it
                        // becomes PRESENT_IN_BOTH | DIFFER, then loses PRESENT_IN_BOTH. A second
                        // OR-mode call on the same table then finds no both-databases bit, so no
                        // branch fires and only isCompared is set.
                        if (inCompareStatus != (int)ObjectCompareResultStatus.OBJECT_IS_PRESENT_IN_BOTH_DB)
                        {
                            iTable.Status &= ~((int)ObjectCompareResultStatus.OBJECT_IS_PRESENT_IN_BOTH_DB);
                        }
                    }
                    else
                    {
                        // Overwrite mode replaces Status entirely, with no regard for prior bits.
                        iTable.Status = inCompareStatus;
                    }
                    // Set for every selected row in both modes, including rows whose Status the OR
                    // branches left alone.
                    iTable.isCompared = true;
                }// foreach (DataRow iTableRow in iTablesRows)             
            }
        }

        // Mantis 4648. DB comparison doesn't work in GarraNo DataLoad version.
        public void SetDataArchiveITableByTableNameList(string inStrTableNameList, bool in_bORStatus)
        {
            // Selects the tables named in the list, which are the ones to mark archived.
            string strSelectExpression = string.Format("{0} IN( {1} )",
                dsInitAllObjects.ITables.TableNameColumn,
                Util.SetApostropheToString(inStrTableNameList));

            DataRow[] iTablesRows = dsInitAllObjects.ITables.Select(strSelectExpression);

            // The complementary NOT IN filter over the same list picks every other table, which is
            // then cleared.
            string strExpression = string.Format("{0} NOT IN( {1} )",
                dsInitAllObjects.ITables.TableNameColumn,
                Util.SetApostropheToString(inStrTableNameList));

            DataRow[] iTablesNotArchivedRows = dsInitAllObjects.ITables.Select(strExpression);

            foreach (DataRow iTableRow in iTablesRows)
            {
                DBDSInitAllObjects.ITablesRow iTable = (DBDSInitAllObjects.ITablesRow)iTableRow;
                iTable.isDataArchive = true;
            }
            foreach (DataRow iTablesNotSelectedRow in iTablesNotArchivedRows)
            {
                DBDSInitAllObjects.ITablesRow iTablesNotSelected =(DBDSInitAllObjects.ITablesRow)iTablesNotSelectedRow;
                iTablesNotSelected.isDataArchive = false;
            }
        }

        /// <summary>
        /// Overwrites each listed procedure's Status with the given value and marks it compared.
        /// The boolean parameter does not change that.
        /// </summary>
        public void SetStatusIProcedureByProcedureNameList(string inStrProcedureNameList, int inCompareStatus, bool in_bORStatus)
        {
            if (inStrProcedureNameList != string.Empty)
            {
                string strExp = string.Format("{0} IN( {1} )",
                    dsInitAllObjects.IProcedure.RoutineNameColumn,
                    Util.SetApostropheToString(inStrProcedureNameList));

                DataRow[] iProcedureRows = dsInitAllObjects.IProcedure.Select(strExp);

                foreach (DataRow iProcedureRow in iProcedureRows)
                {
                    DBDSInitAllObjects.IProcedureRow iProcedure = (DBDSInitAllObjects.IProcedureRow)iProcedureRow;
                    iProcedure.Status = inCompareStatus;
                    iProcedure.isCompared = true;
                }// foreach (DataRow iTableRow in iTablesRows)             
            }
        }

        /// <summary>
        /// Эта функция в iviewrow u=записывает поля состояния iStatusColumn и isCompareColumn
        /// </summary>
        /// <param name="inStrViewNameList"></param>
        /// <param name="inCompareStatus"></param>
        public void SetStatusIViewByViewNameList(string inStrViewNameList, int inCompareStatus)
        {
            // Same overwrite for views. An empty list returns without building a filter.
            if (inStrViewNameList != string.Empty)
            {
                string strExp = string.Format("{0} IN( {1} )",
                    dsInitAllObjects.IView.ViewNameColumn,
                    Util.SetApostropheToString(inStrViewNameList));

                DataRow[] iViewRows = dsInitAllObjects.IView.Select(strExp);

                foreach (DataRow iViewRow in iViewRows)
                {
                    DBDSInitAllObjects.IViewRow iView = (DBDSInitAllObjects.IViewRow)iViewRow;
                    iView.Status = inCompareStatus;
                    iView.isCompared = true;
                }// foreach (DataRow iTableRow in iTablesRows)             
            }
        }

        /// <summary>
        /// Same overwrite for functions, matched on FunctionName.
        /// </summary>
        public void SetStatusIFunctionByFunctionNameList(string inStrFunctionNameList, int inCompareStatus)
        {
            if (inStrFunctionNameList != string.Empty)
            {
                string strExp = string.Format("{0} IN( {1} )",
                    dsInitAllObjects.IFunction.FunctionNameColumn,
                    Util.SetApostropheToString(inStrFunctionNameList));

                DataRow[] iFunctionRows = dsInitAllObjects.IFunction.Select(strExp);

                foreach (DataRow iFunctionRow in iFunctionRows)
                {
                    DBDSInitAllObjects.IFunctionRow iFunction = (DBDSInitAllObjects.IFunctionRow)iFunctionRow;
                    iFunction.Status = inCompareStatus;
                    iFunction.isCompared = true;
                }// foreach (DataRow iTableRow in iTablesRows)             
            }
        }

        /// <summary>
        /// Each base-only primary key is found in the model by the pair (table, constraint name).
        /// Pairs the model does not hold are skipped without logging.
        /// </summary>
        public void SetStatusIPrimeryKeyByPrimeryKeyList(DBDSCompareConstraint.BasePrimeryKeyConstraintDataTable in_dtBasePrimeryKey, int in_CompareStatus)
        {
            foreach (DBDSCompareConstraint.BasePrimeryKeyConstraintRow row in in_dtBasePrimeryKey.Rows)
            {
                DBDSInitAllObjects.IPrimeryKeyConstraintRow iPrimeryKeyRow = dsInitAllObjects.IPrimeryKeyConstraint.FindByTableNamePrimeryKeyConstraintName(row.TableName, row.PrimeryKeyConstraintName);

                if (iPrimeryKeyRow != null)
                {
                    iPrimeryKeyRow.Status = in_CompareStatus;
                    iPrimeryKeyRow.isCompared = true;
                }

            } // foreach in_dtDiffirentIndex.Rows
        }

        /// <summary>
        /// The method sets status in different primary keys.
        /// </summary>
        /// <param name="in_dtDiffirentPrimeryKey">DataTable with primary key constraint name</param>
        public void SetStatusIPrimeryKeyDifferentByPrimeryKeyList(
                                DBDSCompareConstraintDiff.DifferentPrimeryKeyConstraintDataTable
                                in_dtDiffirentPrimeryKey, int in_CompareStatus)
        {
            // Same pair lookup for changed primary keys. Status is overwritten, not ORed.
            foreach (DBDSCompareConstraintDiff.DifferentPrimeryKeyConstraintRow row in in_dtDiffirentPrimeryKey.Rows)
            {
                DBDSInitAllObjects.IPrimeryKeyConstraintRow iPrimeryKeyConstraintRow = dsInitAllObjects.IPrimeryKeyConstraint.
                            FindByTableNamePrimeryKeyConstraintName(row.TableName, row.PrimeryKeyConstraintName);
                if (iPrimeryKeyConstraintRow != null)
                {
                    iPrimeryKeyConstraintRow.Status = in_CompareStatus;
                    iPrimeryKeyConstraintRow.isCompared = true;
                }
            }
        }

        /// <summary>
        /// Base-only foreign keys, looked up by table and constraint name.
        /// </summary>
        public void SetStatusIForeignKeyByForeignKeyList(DBDSCompareConstraint.BaseForeignKeyConstraintDataTable in_dtBaseForeignKey, int in_CompareStatus)
        {
            foreach (DBDSCompareConstraint.BaseForeignKeyConstraintRow row in in_dtBaseForeignKey.Rows)
            {
                DBDSInitAllObjects.IForeignKeyConstraintRow iForeignKeyRow = dsInitAllObjects.IForeignKeyConstraint.FindByTableNameForeignKeyConstraintName(row.TableName, row.ForeignKeyConstraintName);

                if (iForeignKeyRow != null)
                {
                    iForeignKeyRow.Status = in_CompareStatus;
                    iForeignKeyRow.isCompared = true;
                }

            } // foreach in_dtDiffirentIndex.Rows
        }

        /// <summary>
        /// Changed foreign keys. Rows with no model counterpart are passed over silently.
        /// </summary>
        public void SetStatusIForeignKeyDifferentByForeignKeyList(DBDSCompareConstraintDiff.DifferentForeignKeyConstraintDataTable in_dtDiffirentForeignKey, int in_CompareStatus)
        {
            foreach (DBDSCompareConstraintDiff.DifferentForeignKeyConstraintRow row in in_dtDiffirentForeignKey.Rows)
            {
                DBDSInitAllObjects.IForeignKeyConstraintRow iForeignKeyConstraintRow = dsInitAllObjects.IForeignKeyConstraint.FindByTableNameForeignKeyConstraintName(row.TableName, row.ForeignKeyConstraintName);

                if (iForeignKeyConstraintRow != null)
                {
                    iForeignKeyConstraintRow.Status = in_CompareStatus;
                    iForeignKeyConstraintRow.isCompared = true;
                }

            } // foreach in_dtDiffirentIndex.Rows
        }

        /// <summary>
        /// Base-only triggers, found through the model's (table, trigger) key.
        /// </summary>
        public void SetStatusITriggerByTriggerList(DBDSCompareTrigger.BaseTriggerDataTable in_dtBaseTrigger, int in_CompareStatus)
        {
            foreach (DBDSCompareTrigger.BaseTriggerRow row in in_dtBaseTrigger.Rows)
            {
                DBDSInitAllObjects.ITriggerConstraintRow iTriggerConstraintRow = dsInitAllObjects.ITriggerConstraint.FindByTableNameTriggerConstraintName(row.TableName, row.TriggerName);
                if (iTriggerConstraintRow != null)
                {
                    iTriggerConstraintRow.Status = in_CompareStatus;
                    iTriggerConstraintRow.isCompared = true;
                }

            } // foreach in_dtDiffirentIndex.Rows
        }

        /// <summary>
        /// Changed triggers. This receives only the rows DropUnChangedTriggers left in place.
        /// </summary>
        public void SetStatusITriggerDifferentByTriggerList(DBDSCompareTrigger.DifferentTriggerDataTable in_dtDifferentTrigger, int in_CompareStatus)
        {
            foreach (DBDSCompareTrigger.DifferentTriggerRow row in in_dtDifferentTrigger.Rows)
            {
                DBDSInitAllObjects.ITriggerConstraintRow iTriggerConstraintRow = dsInitAllObjects.ITriggerConstraint.FindByTableNameTriggerConstraintName(row.TableName, row.TriggerName);
                if (iTriggerConstraintRow != null)
                {
                    iTriggerConstraintRow.Status = in_CompareStatus;
                    iTriggerConstraintRow.isCompared = true;
                }

            } // foreach in_dtDiffirentIndex.Rows
        }

        /// <summary>
        /// Base-only indexes, looked up by table and index name.
        /// </summary>
        public void SetStatusIIndexBaseByIndexList(DBDSCompareIndex.BaseIndexDataTable in_dtBaseIndex, int in_CompareStatus)
        {
            foreach (DBDSCompareIndex.BaseIndexRow row in in_dtBaseIndex.Rows)
            {
                DBDSInitAllObjects.IIndexConstraintRow iIndexRow = dsInitAllObjects.IIndexConstraint.FindByTableNameIndexConstraintName(row.TableName, row.IndexName);

                if (iIndexRow != null)
                {
                    iIndexRow.Status = in_CompareStatus;
                    iIndexRow.isCompared = true;
                }

            } // foreach in_dtBaseIndex.Rows
        }

        /// <summary>
        /// Changed indexes, same lookup.
        /// </summary>
        public void SetStatusIIndexDifferentByIndexList(DBDSCompareIndex.DiffirentIndexDataTable in_dtDiffirentIndex, int in_CompareStatus)
        {
            foreach (DBDSCompareIndex.DiffirentIndexRow row in in_dtDiffirentIndex.Rows)
            {
                DBDSInitAllObjects.IIndexConstraintRow iIndexRow = dsInitAllObjects.IIndexConstraint.FindByTableNameIndexConstraintName(row.TableName, row.IndexName);
                if (iIndexRow != null)
                {
                    iIndexRow.Status = in_CompareStatus;
                    iIndexRow.isCompared = true;
                }

            } // foreach in_dtDiffirentIndex.Rows
        }

        /// <summary>
        /// Base-only uniques. Besides status, this records the base type.
        /// </summary>
        public void SetStatusIUniqueByUniqueList(DBDSCompareUnique.BaseUniqueDataTable in_dtBaseUnique, int in_CompareStatus)
        {
            foreach (DBDSCompareUnique.BaseUniqueRow row in in_dtBaseUnique.Rows)
            {
                DBDSInitAllObjects.IUniqueConstraintRow iUniqueConstraintRow = dsInitAllObjects.IUniqueConstraint.FindByTableNameUniqueConstraintName(row.TableName, row.IndexName);
                if (iUniqueConstraintRow != null)
                {
                    iUniqueConstraintRow.Status = in_CompareStatus;
                    iUniqueConstraintRow.isCompared = true;
                    iUniqueConstraintRow.UniqueTypeBase = row.UniqueType;
                    // The compare-side type is emptied because the constraint exists only in the
                    // base database.
                    iUniqueConstraintRow.UniqueTypeCompare = string.Empty;
                }
            } // foreach in_dtBaseIndex.Rows
        }

        /// <summary>
        /// Changed uniques carry a type from each side, so both model columns are filled from the
        /// difference row.
        /// </summary>
        public void SetStatusIUniqueDifferentByUniqueList(DBDSCompareUnique.DifferentUniqueDataTable in_dtDifferentUnique, int in_CompareStatus)
        {
            foreach (DBDSCompareUnique.DifferentUniqueRow row in in_dtDifferentUnique.Rows)
            {
                DBDSInitAllObjects.IUniqueConstraintRow iUniqueConstraintRow = dsInitAllObjects.IUniqueConstraint.FindByTableNameUniqueConstraintName(row.TableName, row.IndexName);
                if (iUniqueConstraintRow != null)
                {
                    iUniqueConstraintRow.Status = in_CompareStatus;
                    iUniqueConstraintRow.isCompared = true;
                    iUniqueConstraintRow.UniqueTypeBase = row.BaseUniqueType;
                    iUniqueConstraintRow.UniqueTypeCompare = row.ComparedUniqueType;
                }

            } // foreach in_dtBaseIndex.Rows
        }

        /// <summary>
        /// Base-only checks, found by table and constraint name.
        /// </summary>
        public void SetStatusICheckByCheckList(DBDSCompareConstraint.BaseCheckConstraintDataTable in_dtBaseCheck, int in_CompareStatus)
        {
            foreach (DBDSCompareConstraint.BaseCheckConstraintRow row in in_dtBaseCheck.Rows)
            {
                DBDSInitAllObjects.ICheckConstraintRow iCheckRow = dsInitAllObjects.ICheckConstraint.FindByTableNameCheckConstraintName(row.TableName, row.CheckConstraintName);

                if (iCheckRow != null)
                {
                    iCheckRow.Status = in_CompareStatus;
                    iCheckRow.isCompared = true;
                }

            } // foreach in_dtBaseIndex.Rows
        }

        /// <summary>
        /// Changed checks. Called only after DropUnChangedCheckContraints has trimmed the list.
        /// </summary>
        public void SetStatusICheckDifferentByCheckList(DBDSCompareConstraintDiff.DifferentCheckConstraintDataTable in_dtDiffirentCheck, int in_CompareStatus)
        {
            foreach (DBDSCompareConstraintDiff.DifferentCheckConstraintRow row in in_dtDiffirentCheck.Rows)
            {
                DBDSInitAllObjects.ICheckConstraintRow iCheckRow = dsInitAllObjects.ICheckConstraint.FindByTableNameCheckConstraintName(row.TableName, row.CheckConstraintName);

                if (iCheckRow != null)
                {
                    iCheckRow.Status = in_CompareStatus;
                    iCheckRow.isCompared = true;
                }

            } // foreach in_dtBaseIndex.Rows
        }

        public void CompareConstraintResult(DBDSCompareConstraint dsCompareConstraint)
        {
            // A null dataset is logged and the method returns. The message text names the table
            // dataset, although the check is on the constraint dataset.
            if (null == dsCompareConstraint)
            {
                ApplicationLog.WriteError("DBDSCompareTable dataset is null");
                return;
            }

            string strTables = string.Empty;

            #region Check

            if (dsCompareConstraint.BaseCheckConstraint.Count > 0)
            {
                strTables = Util.ConvertColumnToString(dsCompareConstraint.BaseCheckConstraint,
                    dsCompareConstraint.BaseCheckConstraint.TableNameColumn.ColumnName, ",");
                // OR mode with ONLY_BASE_OBJECT: tables holding the both-databases bit gain the
                // differ flag and lose that bit. Tables without it keep their status.
                SetStatusITableByTableNameList(strTables, (int)ObjectCompareResultStatus.ONLY_BASE_OBJECT, true);
                SetStatusICheckByCheckList(dsCompareConstraint.BaseCheckConstraint, (int)ObjectCompareResultStatus.ONLY_BASE_OBJECT);
            }

            if (dsCompareConstraint.CompareCheckConstraint.Count > 0)
            {
                foreach (DBDSCompareConstraint.CompareCheckConstraintRow row in dsCompareConstraint.CompareCheckConstraint.Rows)
                {
                    // FindByTableName returns null for a table missing from the model. Such checks
                    // are skipped without logging and never reach ICheckConstraint.
                    DBDSInitAllObjects.ITablesRow iTablesRow = dsInitAllObjects.ITables.FindByTableName(row.TableName);

                    if (iTablesRow != null)
                    {
                        // Raising the both-databases bit first is what makes the DIFFER call below
                        // act on this table. That call's third branch ORs in the differ flag and
                        // then clears the bit again, so the table ends with the differ flag and
                        // without the both-databases bit.
                        iTablesRow.Status |= (int)ObjectCompareResultStatus.OBJECT_IS_PRESENT_IN_BOTH_DB;

                        // Adds the check with status ONLY_COMPARE_OBJECT. ICheckConstraint is
                        // keyed on the (table, constraint name) pair it is searched by, so a pair
                        // already present cannot be added again.
                        DBDSInitAllObjects.ICheckConstraintRow iCheckRow = dsInitAllObjects.ICheckConstraint.AddICheckConstraintRow(row.TableName,
                            row.CheckConstraintName, true, false, (int)ObjectCompareResultStatus.ONLY_COMPARE_OBJECT, "");
                        // Links the new check to its table row through the relation between the
                        // two model tables, so the check sits under its table.
                        iCheckRow.SetParentRow(iTablesRow);

                    }
                }// foreach (DBDSCompareTable.CompareTableRow row in dsCompareTable.CompareTable.Rows)

                strTables = Util.ConvertColumnToString(dsCompareConstraint.CompareCheckConstraint,
                    dsCompareConstraint.CompareCheckConstraint.TableNameColumn.ColumnName, ",");
                // Applies OBJECTS_WITH_THE_SAME_NAMES_ARE_DIFFER in OR mode to every table that
                // owns a compare-only check. Each table had its both-databases bit raised just
                // above.
                SetStatusITableByTableNameList(strTables, (int)ObjectCompareResultStatus.OBJECTS_WITH_THE_SAME_NAMES_ARE_DIFFER, true);
            }
            #endregion



            #region PrimaryKey
            //Primary key
            if (dsCompareConstraint.BasePrimeryKeyConstraint.Count > 0)
            {
                strTables = Util.ConvertColumnToString(dsCompareConstraint.BasePrimeryKeyConstraint,
                    dsCompareConstraint.BasePrimeryKeyConstraint.TableNameColumn.ColumnName, ",");
                // Base-only primary keys: their tables go through the OR-mode ONLY_BASE rules, and
                // then each key gets ONLY_BASE_OBJECT.
                SetStatusITableByTableNameList(strTables, (int)ObjectCompareResultStatus.ONLY_BASE_OBJECT, true);
                SetStatusIPrimeryKeyByPrimeryKeyList(dsCompareConstraint.BasePrimeryKeyConstraint, (int)ObjectCompareResultStatus.ONLY_BASE_OBJECT);
            }
            if (dsCompareConstraint.ComparePrimeryKeyConstraint.Count > 0)
            {
                foreach (DBDSCompareConstraint.ComparePrimeryKeyConstraintRow row in dsCompareConstraint.ComparePrimeryKeyConstraint.Rows)
                {
                    DBDSInitAllObjects.ITablesRow iTablesRow = dsInitAllObjects.ITables.FindByTableName(row.TableName);

                    if (iTablesRow != null)
                    {

                        // Adds the compare-only primary key. Unlike the check branch, the table's
                        // status is not ORed with the both-databases bit first.
                        DBDSInitAllObjects.IPrimeryKeyConstraintRow iPrimeryKeyRow = dsInitAllObjects.IPrimeryKeyConstraint.AddIPrimeryKeyConstraintRow(row.TableName, row.PrimeryKeyConstraintName, true, false, (int)ObjectCompareResultStatus.ONLY_COMPARE_OBJECT, "");

                        iPrimeryKeyRow.SetParentRow(iTablesRow);
                    }
                }// foreach (DBDSCompareTable.CompareTableRow row in dsCompareTable.CompareTable.Rows)

                strTables = Util.ConvertColumnToString(dsCompareConstraint.ComparePrimeryKeyConstraint,
                    dsCompareConstraint.ComparePrimeryKeyConstraint.TableNameColumn.ColumnName, ",");
                // Because no bit was raised above, this OR-mode call changes only tables that
                // already carried the both-databases bit.
                SetStatusITableByTableNameList(strTables, (int)ObjectCompareResultStatus.OBJECTS_WITH_THE_SAME_NAMES_ARE_DIFFER, true);
            }
            #endregion //PrimaryKey

            #region ForeignKey

            //foreign key

            if (dsCompareConstraint.BaseForeignKeyConstraint.Count > 0)
            {
                strTables = Util.ConvertColumnToString(dsCompareConstraint.BaseForeignKeyConstraint, dsCompareConstraint.BaseForeignKeyConstraint.TableNameColumn.ColumnName, ",");
                // Base-only foreign keys follow the same table and constraint steps as primary
                // keys.
                SetStatusITableByTableNameList(strTables, (int)ObjectCompareResultStatus.ONLY_BASE_OBJECT, true);
                SetStatusIForeignKeyByForeignKeyList(dsCompareConstraint.BaseForeignKeyConstraint, (int)ObjectCompareResultStatus.ONLY_BASE_OBJECT);
            }
            if (dsCompareConstraint.CompareForeignKeyConstraint.Count > 0)
            {
                foreach (DBDSCompareConstraint.CompareForeignKeyConstraintRow row in dsCompareConstraint.CompareForeignKeyConstraint.Rows)
                {
                    DBDSInitAllObjects.ITablesRow iTablesRow = dsInitAllObjects.ITables.FindByTableName(row.TableName);

                    if (iTablesRow != null)
                    {

                        // Compare-only foreign keys are added only under a table the model already
                        // holds.
                        DBDSInitAllObjects.IForeignKeyConstraintRow iForeignKeyRow = dsInitAllObjects.IForeignKeyConstraint.AddIForeignKeyConstraintRow(row.TableName, row.ForeignKeyConstraintName, true, false, (int)ObjectCompareResultStatus.ONLY_COMPARE_OBJECT, "");

                        iForeignKeyRow.SetParentRow(iTablesRow);
                    }
                }// foreach 

                strTables = Util.ConvertColumnToString(dsCompareConstraint.CompareForeignKeyConstraint, dsCompareConstraint.CompareForeignKeyConstraint.TableNameColumn.ColumnName, ",");
                // Tables of compare-only foreign keys get the differ flag if they were marked
                // present in both databases.
                SetStatusITableByTableNameList(strTables, (int)ObjectCompareResultStatus.OBJECTS_WITH_THE_SAME_NAMES_ARE_DIFFER, true);
            }
            #endregion //ForeignKey

        }

        /// <summary>
        /// Handles constraints that exist in both databases but differ. For checks, the form stored
        /// by CompareAllResult must be set.
        /// </summary>
        public void CompareDifferentConstraintResult(DBDSCompareConstraintDiff dsConstraintDiff)
        {
            if (null == dsConstraintDiff)
            {
                ApplicationLog.WriteError("DBDSCompareTable dataset is null");
                return;
            }

            #region Check

            if (dsConstraintDiff.DifferentCheckConstraint.Count > 0)
            {
                // DropUnChangedCheckContraints returns null when one listed check is missing from
                // the model; the ?? then keeps the original dataset. In that case checks handled
                // earlier may already have been marked in the model, but none were removed from
                // the list, so all of them are flagged as different below.
                dsConstraintDiff = DropUnChangedCheckContraints(dsConstraintDiff) ?? dsConstraintDiff;

                string strTables = Util.ConvertColumnToString(dsConstraintDiff.DifferentCheckConstraint, dsConstraintDiff.DifferentCheckConstraint.TableNameColumn.ColumnName, ",");
                // OR mode with DIFFERENT_CHECK_STATUS changes only tables carrying the
                // both-databases bit: the status is ORed in and that bit is cleared.
                SetStatusITableByTableNameList(strTables, (int)CompareDependentObjectStatus.DIFFERENT_CHECK_STATUS, true);
                // Every check still in the list gets OBJECTS_WITH_THE_SAME_NAMES_ARE_DIFFER,
                // overwriting the OBJECT_IS_PRESENT_IN_BOTH_DB status that the drop step may have
                // written.
                SetStatusICheckDifferentByCheckList(dsConstraintDiff.DifferentCheckConstraint, (int)ObjectCompareResultStatus.OBJECTS_WITH_THE_SAME_NAMES_ARE_DIFFER);
            }

            #endregion

            #region PrimaryKey

            if (dsConstraintDiff.DifferentPrimeryKeyConstraint.Count > 0)
            {
                string strTables = Util.ConvertColumnToString(dsConstraintDiff.DifferentPrimeryKeyConstraint, dsConstraintDiff.DifferentPrimeryKeyConstraint.TableNameColumn.ColumnName, ",");
                // Changed primary keys are not filtered by text. Their tables get
                // DIFFERENT_PRIMERY_KEY_STATUS through the OR-mode rules.
                SetStatusITableByTableNameList(strTables, (int)CompareDependentObjectStatus.DIFFERENT_PRIMERY_KEY_STATUS, true);
                SetStatusIPrimeryKeyDifferentByPrimeryKeyList(dsConstraintDiff.DifferentPrimeryKeyConstraint, (int)ObjectCompareResultStatus.OBJECTS_WITH_THE_SAME_NAMES_ARE_DIFFER);
            }

            #endregion

            #region ForeignKey

            if (dsConstraintDiff.DifferentForeignKeyConstraint.Count > 0)
            {
                string strTables = Util.ConvertColumnToString(dsConstraintDiff.DifferentForeignKeyConstraint, dsConstraintDiff.DifferentForeignKeyConstraint.TableNameColumn.ColumnName, ",");
                // Tables of changed foreign keys get DIFFERENT_FORIEGNKEY through the same OR-mode
                // rules.
                SetStatusITableByTableNameList(strTables, (int)CompareDependentObjectStatus.DIFFERENT_FORIEGNKEY, true);
                string strFKConstraint = Util.ConvertColumnToString(dsConstraintDiff.DifferentForeignKeyConstraint, dsConstraintDiff.DifferentForeignKeyConstraint.ForeignKeyConstraintNameColumn.ColumnName, ",");
                // Each changed foreign key is then marked different in the model by table and
                // constraint name.
                SetStatusIForeignKeyDifferentByForeignKeyList(dsConstraintDiff.DifferentForeignKeyConstraint, (int)ObjectCompareResultStatus.OBJECTS_WITH_THE_SAME_NAMES_ARE_DIFFER);
            }
            #endregion

        }

        /// <summary>
        /// Метод отлавливает случай, когда ограничения отличаются только цветом.
        /// </summary>
        /// <param name="in_dsCompareCheckConstraint"></param>
        /// <returns></returns>
        private DBDSCompareConstraintDiff DropUnChangedCheckContraints(DBDSCompareConstraintDiff in_dsCompareCheckConstraint)
        {
            // These two tables are filled by retrieveCheckData through its ref arguments, one
            // table per side of the comparison.
            DBDSTableDetail.CheckConstraintDetailDataTable dtObjectNamesist = null;
            DBDSTableDetail.CheckConstraintDetailDataTable dtObjectNamesis = null;
            // Scratch tables reused for every constraint and cleared at the start of each pass, so
            // each comparison sees only its own detail rows.
            DBDSTableDetail.CheckConstraintDetailDataTable dtObjectNamesistTmp = new PelriLix.Storage.DBDSTableDetail.CheckConstraintDetailDataTable();
            DBDSTableDetail.CheckConstraintDetailDataTable dtObjectNamesisTmp = new PelriLix.Storage.DBDSTableDetail.CheckConstraintDetailDataTable();
            DBDSTableDetail.CheckConstraintDetailRow row;

            string strObjectNames = string.Empty;

            foreach (DBDSCompareConstraintDiff.DifferentCheckConstraintRow row1 in in_dsCompareCheckConstraint.DifferentCheckConstraint.Rows)
            {
                // Builds a comma list with a trailing comma, for example "CK_A,CK_B,". Only
                // constraint names are passed, without table names.
                strObjectNames += row1.CheckConstraintName + ",";
            }

            // One call fetches the detail rows for every listed name, instead of one round trip
            // per constraint.
            m_frmDBDiff.retrieveCheckData(strObjectNames, CompareStatus.Different, ref dtObjectNamesist, ref dtObjectNamesis);

            // Rows to drop are gathered here first, because removing rows from the table being
            // enumerated by foreach would break the enumeration.
            DBDSCompareConstraintDiff newDifConstraints = new DBDSCompareConstraintDiff();

            foreach (DBDSCompareConstraintDiff.DifferentCheckConstraintRow iCheckRow in in_dsCompareCheckConstraint.DifferentCheckConstraint.Rows)
            {
                DBDSInitAllObjects.ICheckConstraintRow iCheckConstraintRow = dsInitAllObjects.ICheckConstraint.FindByTableNameCheckConstraintName(iCheckRow.TableName, iCheckRow.CheckConstraintName);

                // A missing model row stops the whole method with null. Rows handled so far keep
                // their new status, but nothing is removed from the input.
                if (iCheckConstraintRow == null)
                {
                    return null;
                }

                dtObjectNamesistTmp.Clear();
                dtObjectNamesisTmp.Clear();

                // Picks the first side's detail rows for this constraint, matched on constraint
                // name and table name.
                foreach (DataRow drowl in dtObjectNamesist.Select(string.Format("ConstraintName='{0}' and TableName = '{1}'", iCheckConstraintRow.CheckConstraintName, iCheckConstraintRow.TableName)))
                {
                    row = (DBDSTableDetail.CheckConstraintDetailRow)drowl;
                    dtObjectNamesistTmp.AddCheckConstraintDetailRow(row.TableName, row.ConstraintName
                        , row.ColumnName, row.CheckClause);
                }

                // Picks the other side's detail rows, using the same filter.
                foreach (DataRow drowl in dtObjectNamesis.Select(string.Format("ConstraintName='{0}' and TableName = '{1}'", iCheckConstraintRow.CheckConstraintName, iCheckConstraintRow.TableName)))
                {
                    row = (DBDSTableDetail.CheckConstraintDetailRow)drowl;
                    dtObjectNamesisTmp.AddCheckConstraintDetailRow(row.TableName, row.ConstraintName
                       , row.ColumnName, row.CheckClause);
                }

                string
                    sText = "",
                    sText2 = "";

                // Concatenates the clauses in row order, with no separator. Clauses "A" and "B"
                // become "AB".
                for (int j = 0; j < dtObjectNamesistTmp.Rows.Count; j++)
                {
                    sText += ((DBDSTableDetail.CheckConstraintDetailRow)dtObjectNamesistTmp.Rows[j]).CheckClause;
                }

                for (int j = 0; j < dtObjectNamesisTmp.Rows.Count; j++)
                {
                    sText2 += ((DBDSTableDetail.CheckConstraintDetailRow)dtObjectNamesisTmp.Rows[j]).CheckClause;
                }

                // The boolean decides the row's fate. When compareText returns false, the
                // constraint is treated as unchanged.
                bool
                    b = m_frmDBDiff.compareText(sText, sText2);

                // An unchanged constraint gets OBJECT_IS_PRESENT_IN_BOTH_DB and isCompared in the
                // model, and is queued for removal from the different list.
                if (iCheckConstraintRow != null && !b)
                {
                    iCheckConstraintRow.Status = (int)ObjectCompareResultStatus.OBJECT_IS_PRESENT_IN_BOTH_DB;
                    newDifConstraints.DifferentCheckConstraint.AddDifferentCheckConstraintRow(iCheckRow.TableName,
                                iCheckRow.CheckConstraintName);
                    iCheckConstraintRow.isCompared = true;
                }
            }

            // Removal pass. Each queued row is found again in the input by table and constraint
            // name, and the first match is deleted.
            foreach (DBDSCompareConstraintDiff.DifferentCheckConstraintRow iCheckRow in newDifConstraints.DifferentCheckConstraint.Rows)
            {
                string strFilter = String.Format("TableName = '{0}' and CheckConstraintName = '{1}'"
                    , iCheckRow.TableName, iCheckRow.CheckConstraintName);

                DataRow[] selectRows = in_dsCompareCheckConstraint.DifferentCheckConstraint.Select(strFilter);

                in_dsCompareCheckConstraint.DifferentCheckConstraint.RemoveDifferentCheckConstraintRow((DBDSCompareConstraintDiff.DifferentCheckConstraintRow)
                    selectRows[0]);
            }

            // Returns the same dataset it was given, now holding only the constraints that stay
            // different.
            return in_dsCompareCheckConstraint;
        }

        public void CompareIndexResult(DBDSCompareIndex dsCompareIndex)
        {
            // A null dataset is logged and the method returns without touching the model.
            if (null == dsCompareIndex)
            {
                ApplicationLog.WriteError("DBDSCompareTable dataset is null");
                return;
            }

            string strTables = string.Empty;

            if (dsCompareIndex.BaseIndex.Count > 0)
            {
                strTables = Util.ConvertColumnToString(dsCompareIndex.BaseIndex,
                    dsCompareIndex.BaseIndex.TableNameColumn.ColumnName, ",");
                // Base-only indexes mark their tables through the OR-mode ONLY_BASE rules and then
                // take ONLY_BASE_OBJECT themselves.
                SetStatusITableByTableNameList(strTables, (int)ObjectCompareResultStatus.ONLY_BASE_OBJECT, true);
                SetStatusIIndexBaseByIndexList(dsCompareIndex.BaseIndex, (int)ObjectCompareResultStatus.ONLY_BASE_OBJECT);
            }


            if (dsCompareIndex.CompareIndex.Count > 0)
            {
                foreach (DBDSCompareIndex.CompareIndexRow row in dsCompareIndex.CompareIndex.Rows)
                {
                    DBDSInitAllObjects.ITablesRow iTablesRow = dsInitAllObjects.ITables.FindByTableName(row.TableName);

                    if (iTablesRow != null)
                    {

                        // Adds the compare-only index with status ONLY_COMPARE_OBJECT under its
                        // table row.
                        DBDSInitAllObjects.IIndexConstraintRow iIndexRow = dsInitAllObjects.IIndexConstraint.AddIIndexConstraintRow(row.TableName, row.IndexName,
                            true, false, (int)ObjectCompareResultStatus.ONLY_COMPARE_OBJECT, "");
                        iIndexRow.SetParentRow(iTablesRow);
                    }
                    else
                    {
                        // A compare index whose table is missing from the model is logged as an
                        // error and not added. The table-list call below still runs for this row.
                        ApplicationLog.WriteError("CompareIndexResult() function error in data row of specific table is not present");
                    }

                    // This sits inside the loop, so the same full list is applied once per row.
                    // Only the first call changes statuses: it clears the both-databases bit of
                    // every listed table, so later calls only set isCompared.
                    strTables = Util.ConvertColumnToString(dsCompareIndex.CompareIndex, dsCompareIndex.CompareIndex.TableNameColumn.ColumnName, ",");
                    SetStatusITableByTableNameList(strTables, (int)ObjectCompareResultStatus.ONLY_COMPARE_OBJECT, true);
                } // foreach (DBDSCompareTable.CompareTableRow row in dsCompareTable.CompareTable.Rows)              
            }

            if (dsCompareIndex.DiffirentIndex.Count > 0)
            {
                strTables = Util.ConvertColumnToString(dsCompareIndex.DiffirentIndex,
                    dsCompareIndex.DiffirentIndex.TableNameColumn.ColumnName, ",");
                // Changed indexes OR DIFFERENT_INDEX_STATUS into tables that were present in both
                // databases.
                SetStatusITableByTableNameList(strTables, (int)CompareDependentObjectStatus.DIFFERENT_INDEX_STATUS, true);
                // Each changed index is set to OBJECTS_WITH_THE_SAME_NAMES_ARE_DIFFER in the
                // model.
                SetStatusIIndexDifferentByIndexList(dsCompareIndex.DiffirentIndex, (int)ObjectCompareResultStatus.OBJECTS_WITH_THE_SAME_NAMES_ARE_DIFFER);
            }

        }

        public void CompareUniqueResult(DBDSCompareUnique dsCompareUnique)
        {
            // A null dataset is logged and the method returns.
            if (null == dsCompareUnique)
            {
                ApplicationLog.WriteError("DBDSCompareTable dataset is null");
                return;
            }

            string strTables = string.Empty;

            if (dsCompareUnique.BaseUnique.Count > 0)
            {
                strTables = Util.ConvertColumnToString(dsCompareUnique.BaseUnique, dsCompareUnique.BaseUnique.TableNameColumn.ColumnName, ",");
                SetStatusITableByTableNameList(strTables, (int)ObjectCompareResultStatus.ONLY_BASE_OBJECT, true);
                // Base-only uniques also have their base type recorded in the model by this
                // helper.
                SetStatusIUniqueByUniqueList(dsCompareUnique.BaseUnique, (int)ObjectCompareResultStatus.ONLY_BASE_OBJECT);
            }

            if (dsCompareUnique.CompareUnique.Count > 0)
            {
                foreach (DBDSCompareUnique.CompareUniqueRow row in dsCompareUnique.CompareUnique.Rows)
                {
                    DBDSInitAllObjects.ITablesRow iTablesRow = dsInitAllObjects.ITables.FindByTableName(row.TableName);

                    if (iTablesRow != null)
                    {

                        // The compare row's UniqueType is passed as the last argument of the add.
                        DBDSInitAllObjects.IUniqueConstraintRow iUniqueRow =
                            dsInitAllObjects.IUniqueConstraint.AddIUniqueConstraintRow(row.TableName, row.IndexName, true, false, (int)ObjectCompareResultStatus.ONLY_COMPARE_OBJECT, "", "", row.UniqueType);
                        iUniqueRow.SetParentRow(iTablesRow);

                    }
                    else
                    {
                        // A missing parent table is logged as an error, and the unique is not
                        // added.
                        ApplicationLog.WriteError("CompareUniqueResult() function error in data row of specific table is not present");
                    }

                    // Repeated on every loop pass. As with indexes, only the first pass changes
                    // table statuses, because it clears the both-databases bit.
                    strTables = Util.ConvertColumnToString(dsCompareUnique.CompareUnique, dsCompareUnique.CompareUnique.TableNameColumn.ColumnName, ",");
                    SetStatusITableByTableNameList(strTables, (int)ObjectCompareResultStatus.ONLY_COMPARE_OBJECT, true);
                } // foreach (DBDSCompareTable.CompareTableRow row in dsCompareTable.CompareTable.Rows)              
            }

            if (dsCompareUnique.DifferentUnique.Count > 0)
            {

                strTables = Util.ConvertColumnToString(dsCompareUnique.DifferentUnique, dsCompareUnique.DifferentUnique.TableNameColumn.ColumnName, ",");
                // Changed uniques OR DIFFERENT_UNIQUE_STATUS into tables present in both
                // databases.
                SetStatusITableByTableNameList(strTables, (int)CompareDependentObjectStatus.DIFFERENT_UNIQUE_STATUS, true);
                // The model gets the differ status and both sides' types for each changed unique.
                SetStatusIUniqueDifferentByUniqueList(dsCompareUnique.DifferentUnique, (int)ObjectCompareResultStatus.OBJECTS_WITH_THE_SAME_NAMES_ARE_DIFFER);
            }

        }

        public void CompareTriggerResult(DBDSCompareTrigger dsCompareTrigger)
        {
            // A null dataset is logged and the method returns.
            if (null == dsCompareTrigger)
            {
                ApplicationLog.WriteError("DBDSCompareTable dataset is null");
                return;
            }

            string strTables = string.Empty;

            if (dsCompareTrigger.BaseTrigger.Count > 0)
            {
                strTables = Util.ConvertColumnToString(dsCompareTrigger.BaseTrigger, dsCompareTrigger.BaseTrigger.TableNameColumn.ColumnName, ",");
                SetStatusITableByTableNameList(strTables, (int)ObjectCompareResultStatus.ONLY_BASE_OBJECT, true);
                // Base-only triggers get ONLY_BASE_OBJECT in the model after their tables are
                // marked.
                SetStatusITriggerByTriggerList(dsCompareTrigger.BaseTrigger, (int)ObjectCompareResultStatus.ONLY_BASE_OBJECT);
            }

            if (dsCompareTrigger.CompareTrigger.Count > 0)
            {
                foreach (DBDSCompareTrigger.CompareTriggerRow row in dsCompareTrigger.CompareTrigger.Rows)
                {
                    DBDSInitAllObjects.ITablesRow iTablesRow = dsInitAllObjects.ITables.FindByTableName(row.TableName);

                    if (iTablesRow != null)
                    {

                        // Compare-only triggers are added under their table with status
                        // ONLY_COMPARE_OBJECT.
                        DBDSInitAllObjects.ITriggerConstraintRow iTriggerRow = dsInitAllObjects.ITriggerConstraint.AddITriggerConstraintRow(row.TableName, row.TriggerName,
                            true, false, (int)ObjectCompareResultStatus.ONLY_COMPARE_OBJECT, "");
                        iTriggerRow.SetParentRow(iTablesRow);
                    }
                    else
                    {
                        // A missing table is logged as an error, and the trigger is skipped.
                        ApplicationLog.WriteError("CompareTriggerResult() function error in data row of specific table is not present");
                    }

                    // Applied on every pass of the loop. After the first, the listed tables no
                    // longer hold the both-databases bit, so the repeats change nothing but
                    // isCompared.
                    strTables = Util.ConvertColumnToString(dsCompareTrigger.CompareTrigger, dsCompareTrigger.CompareTrigger.TableNameColumn.ColumnName, ",");
                    SetStatusITableByTableNameList(strTables, (int)ObjectCompareResultStatus.ONLY_COMPARE_OBJECT, true);
                } // foreach (DBDSCompareTable.CompareTableRow row in dsCompareTable.CompareTable.Rows)              
            }

            if (dsCompareTrigger.DifferentTrigger.Count > 0)
            {
                // Needs the form stored by CompareAllResult. A null return, caused by a trigger
                // missing from the model, skips all status writes for changed triggers.
                dsCompareTrigger = DropUnChangedTriggers(dsCompareTrigger);

                if (null != dsCompareTrigger)
                {
                    strTables = Util.ConvertColumnToString(dsCompareTrigger.DifferentTrigger,
                                        dsCompareTrigger.DifferentTrigger.TableNameColumn.ColumnName, ",");
                    // Remaining changed triggers OR INCREMENTAL_CHANGES_STATUS into tables present
                    // in both databases.
                    SetStatusITableByTableNameList(strTables, (int)CompareDependentObjectStatus.INCREMENTAL_CHANGES_STATUS, true);
                    // Each trigger left in the list is marked different in the model.
                    SetStatusITriggerDifferentByTriggerList(dsCompareTrigger.DifferentTrigger, (int)ObjectCompareResultStatus.OBJECTS_WITH_THE_SAME_NAMES_ARE_DIFFER);
                }
            }
        }

        private DBDSCompareTrigger DropUnChangedTriggers(DBDSCompareTrigger in_dsCompareTrigger)
        {
            // Filled by retrieveTriggerData through its ref arguments, one table per side.
            DBDSTableDetail.TriggerDetailDataTable dtObjectNamesist = null;
            DBDSTableDetail.TriggerDetailDataTable dtObjectNamesis = null;
            // Scratch tables cleared for each trigger, so a text is built only from that trigger's
            // rows.
            DBDSTableDetail.TriggerDetailDataTable dtObjectNamesistTmp = new PelriLix.Storage.DBDSTableDetail.TriggerDetailDataTable();
            DBDSTableDetail.TriggerDetailDataTable dtObjectNamesisTmp = new PelriLix.Storage.DBDSTableDetail.TriggerDetailDataTable();
            DBDSTableDetail.TriggerDetailRow row;

            string strObjectNames = string.Empty;

            foreach (DBDSCompareTrigger.DifferentTriggerRow row1 in in_dsCompareTrigger.DifferentTrigger.Rows)
            {
                // Comma list of trigger names with a trailing comma; table names are not included.
                strObjectNames += row1.TriggerName + ",";
            }

            m_frmDBDiff.retrieveTriggerData(strObjectNames, CompareStatus.Different, ref dtObjectNamesist, ref dtObjectNamesis);

            // Collects the triggers to drop. They are removed only after the enumeration below
            // finishes.
            DBDSCompareTrigger newDifConstraints = new DBDSCompareTrigger();

            foreach (DBDSCompareTrigger.DifferentTriggerRow iTriggerRow in in_dsCompareTrigger.DifferentTrigger.Rows)
            {
                DBDSInitAllObjects.ITriggerConstraintRow iTriggerConstraintRow =
                    dsInitAllObjects.ITriggerConstraint.FindByTableNameTriggerConstraintName
                    (iTriggerRow.TableName, iTriggerRow.TriggerName);

                if (iTriggerConstraintRow == null)
                {
                    // A trigger missing from the model aborts with null. Triggers already judged
                    // unchanged keep their new status, while the input dataset is left unreduced.
                    return null;
                }

                dtObjectNamesistTmp.Clear();
                dtObjectNamesisTmp.Clear();

                // The filter uses the model row's trigger name and table name, which were found
                // through the difference row's pair.
                foreach (DataRow drowl in dtObjectNamesist.Select(string.Format("TriggerName='{0}' and TableName = '{1}'", iTriggerConstraintRow.TriggerConstraintName, iTriggerConstraintRow.TableName)))
                {
                    row = (DBDSTableDetail.TriggerDetailRow)drowl;
                    // The copied rows keep Id, Text, TableName and TriggerName from the source
                    // row; the second argument is always 0.
                    dtObjectNamesistTmp.AddTriggerDetailRow(row.Id, 0, row.Text, row.TableName, row.TriggerName);
                }

                foreach (DataRow drowl in dtObjectNamesis.Select(string.Format("TriggerName='{0}' and TableName = '{1}'", iTriggerConstraintRow.TriggerConstraintName, iTriggerConstraintRow.TableName)))
                {
                    row = (DBDSTableDetail.TriggerDetailRow)drowl;
                    dtObjectNamesisTmp.AddTriggerDetailRow(row.Id, 0, row.Text, row.TableName, row.TriggerName);
                }

                string
                    sText = "",
                    sText2 = "";

                // Joins the trigger's text rows in the order Select returned them.
                for (int j = 0; j < dtObjectNamesistTmp.Rows.Count; j++)
                {
                    sText += ((DBDSTableDetail.TriggerDetailRow)dtObjectNamesistTmp.Rows[j]).Text;
                }

                for (int j = 0; j < dtObjectNamesisTmp.Rows.Count; j++)
                {
                    sText2 += ((DBDSTableDetail.TriggerDetailRow)dtObjectNamesisTmp.Rows[j]).Text;
                }

                // A false result marks the trigger as unchanged.
                bool
                    b = m_frmDBDiff.compareText(sText, sText2);

                // Unchanged triggers get OBJECT_IS_PRESENT_IN_BOTH_DB and isCompared, and are
                // queued for removal.
                if (iTriggerConstraintRow != null && !b)
                {
                    iTriggerConstraintRow.Status = (int)ObjectCompareResultStatus.OBJECT_IS_PRESENT_IN_BOTH_DB;
                    newDifConstraints.DifferentTrigger.AddDifferentTriggerRow(iTriggerRow.TableName,
                                iTriggerRow.TriggerName);
                    iTriggerConstraintRow.isCompared = true;
                }
            }

            // Each queued trigger is found again in the input by table and trigger name, and the
            // first match is removed.
            foreach (DBDSCompareTrigger.DifferentTriggerRow iTriggerRow in newDifConstraints.DifferentTrigger.Rows)
            {
                string strFilter = String.Format("TableName = '{0}' and TriggerName = '{1}'"
                    , iTriggerRow.TableName, iTriggerRow.TriggerName);

                DataRow[] selectRows
                    = in_dsCompareTrigger.DifferentTrigger.Select(strFilter);

                in_dsCompareTrigger.DifferentTrigger.RemoveDifferentTriggerRow((DBDSCompareTrigger.DifferentTriggerRow)
                    selectRows[0]);

            }

            // Returns the input dataset trimmed to the triggers that stay different.
            return in_dsCompareTrigger;
        }

        public void CompareStoredProcedureResult(DBDSCompareStoredProcedure dsCompareStoredProcedure)
        {
            // A null dataset is logged and the method returns.
            if (null == dsCompareStoredProcedure)
            {
                ApplicationLog.WriteError("DBDSCompareTable dataset is null");
                return;
            }

            string strTables = string.Empty;

            if (dsCompareStoredProcedure.BaseStoredProcedure.Count > 0)
            {
                strTables = Util.ConvertColumnToString(dsCompareStoredProcedure.BaseStoredProcedure,
                    dsCompareStoredProcedure.BaseStoredProcedure.RoutineNameColumn.ColumnName, ",");
                // Base-only procedures get ONLY_BASE_OBJECT written straight into Status.
                SetStatusIProcedureByProcedureNameList(strTables, (int)ObjectCompareResultStatus.ONLY_BASE_OBJECT, false);
            }

            if (dsCompareStoredProcedure.CompareStoredProcedure.Count > 0)
            {
                foreach (DBDSCompareStoredProcedure.CompareStoredProcedureRow row in dsCompareStoredProcedure.CompareStoredProcedure.Rows)
                {
                    // Each compare-only procedure becomes a new IProcedure row with status
                    // ONLY_COMPARE_OBJECT; procedures have no parent table row.
                    dsInitAllObjects.IProcedure.AddIProcedureRow(row.RoutineName, (int)ObjectCompareResultStatus.ONLY_COMPARE_OBJECT, true, false, "");
                }// foreach (DBDSCompareTable.CompareTableRow row in dsCompareTable.CompareTable.Rows)              
            }

            if (dsCompareStoredProcedure.DifferentStoredProcedure.Count > 0)
            {
                // Needs the stored form. The method returns the same dataset instance with
                // unchanged procedures removed.
                dsCompareStoredProcedure = DropUnChangedProcedures(dsCompareStoredProcedure);
                strTables = Util.ConvertColumnToString(dsCompareStoredProcedure.DifferentStoredProcedure,
                    dsCompareStoredProcedure.DifferentStoredProcedure.RoutineNameColumn.ColumnName, ",");
                // Procedures still listed get OBJECTS_WITH_THE_SAME_NAMES_ARE_DIFFER. Those
                // removed keep whatever status the model held before.
                SetStatusIProcedureByProcedureNameList(strTables, (int)ObjectCompareResultStatus.OBJECTS_WITH_THE_SAME_NAMES_ARE_DIFFER, false);

            }

        }

        public void CompareViewResult(DBDSCompareView dsCompareView)
        {
            // A null dataset is logged and the method returns.
            if (null == dsCompareView)
            {
                ApplicationLog.WriteError("DBDSCompareTable dataset is null");
                return;
            }

            string strTables = string.Empty;

            if (dsCompareView.BaseView.Count > 0)
            {
                strTables = Util.ConvertColumnToString(dsCompareView.BaseView,
                    dsCompareView.BaseView.ViewNameColumn.ColumnName, ",");
                // Base-only views get ONLY_BASE_OBJECT.
                SetStatusIViewByViewNameList(strTables, (int)ObjectCompareResultStatus.ONLY_BASE_OBJECT);
            }

            if (dsCompareView.CompareView.Count > 0)
            {
                foreach (DBDSCompareView.CompareViewRow row in dsCompareView.CompareView.Rows)
                {
                    // Compare-only views are added to the model with status ONLY_COMPARE_OBJECT.
                    dsInitAllObjects.IView.AddIViewRow(row.ViewName, (int)ObjectCompareResultStatus.ONLY_COMPARE_OBJECT, true, false, "");
                }// foreach (DBDSCompareTable.CompareTableRow row in dsCompareTable.CompareTable.Rows)              
            }


            if (dsCompareView.DifferentView.Count > 0)
            {
                // Removes views whose two texts compareText does not flag. Unlike checks and
                // triggers, the model status of those removed views is not touched.
                dsCompareView = DropUnChangedViews(dsCompareView);
                strTables = Util.ConvertColumnToString(dsCompareView.DifferentView,
                    dsCompareView.DifferentView.ViewNameColumn.ColumnName, ",");
                // Views left in the list are marked OBJECTS_WITH_THE_SAME_NAMES_ARE_DIFFER.
                SetStatusIViewByViewNameList(strTables, (int)ObjectCompareResultStatus.OBJECTS_WITH_THE_SAME_NAMES_ARE_DIFFER);
            }

        }

        public void CompareFunctionResult(DBDSCompareFunction dsCompareFunction)
        {
            // A null dataset is logged and the method returns.
            if (null == dsCompareFunction)
            {
                ApplicationLog.WriteError("DBDSCompareTable dataset is null");
                return;
            }

            string strTables = string.Empty;

            if (dsCompareFunction.BaseFunction.Count > 0)
            {
                strTables = Util.ConvertColumnToString(dsCompareFunction.BaseFunction,
                    dsCompareFunction.BaseFunction.FunctionNameColumn.ColumnName, ",");
                // Base-only functions get ONLY_BASE_OBJECT.
                SetStatusIFunctionByFunctionNameList(strTables, (int)ObjectCompareResultStatus.ONLY_BASE_OBJECT);
            }

            if (dsCompareFunction.CompareFunction.Count > 0)
            {
                foreach (DBDSCompareFunction.CompareFunctionRow row in dsCompareFunction.CompareFunction.Rows)
                {
                    // Compare-only functions are added as new IFunction rows with status
                    // ONLY_COMPARE_OBJECT.
                    dsInitAllObjects.IFunction.AddIFunctionRow(row.FunctionName, (int)ObjectCompareResultStatus.ONLY_COMPARE_OBJECT, true, false, "");
                }// foreach (DBDSCompareTable.CompareTableRow row in dsCompareTable.CompareTable.Rows)              
            }


            if (dsCompareFunction.DifferentFunction.Count > 0)
            {
                // Trims unchanged functions. As with views, the removed entries keep their
                // existing model status.
                dsCompareFunction = DropUnChangedFunctions(dsCompareFunction);
                strTables = Util.ConvertColumnToString(dsCompareFunction.DifferentFunction,
                    dsCompareFunction.DifferentFunction.FunctionNameColumn.ColumnName, ",");
                // Functions left in the list are marked different.
                SetStatusIFunctionByFunctionNameList(strTables, (int)ObjectCompareResultStatus.OBJECTS_WITH_THE_SAME_NAMES_ARE_DIFFER);

            }

        }

        private DBDSCompareView DropUnChangedViews(DBDSCompareView in_dsCompareView)
        {
            // For views, retrieveViewText fills whole DBDSTableDetail datasets, and the code reads
            // their ViewText table.
            DBDSTableDetail dtObjectNamesist = null;
            DBDSTableDetail dtObjectNamesis = null;
            // Scratch datasets cleared before each view is processed.
            DBDSTableDetail dtObjectNamesistTmp = new DBDSTableDetail();
            DBDSTableDetail dtObjectNamesisTmp = new DBDSTableDetail();
            DBDSTableDetail.ViewTextRow row;

            string strObjectNames = string.Empty;

            foreach (DBDSCompareView.DifferentViewRow row1 in in_dsCompareView.DifferentView.Rows)
            {
                // Comma list of view names, with a trailing comma.
                strObjectNames += row1.ViewName + ",";
            }

            m_frmDBDiff.retrieveViewText(strObjectNames, CompareStatus.Different, ref dtObjectNamesist, ref dtObjectNamesis);

            DBDSCompareView newDifViews = new DBDSCompareView();

            foreach (DBDSCompareView.DifferentViewRow iViewRow in in_dsCompareView.DifferentView.Rows)
            {
                dtObjectNamesistTmp.Clear();
                dtObjectNamesisTmp.Clear();

                string sViewName = iViewRow.ViewName;

                // Rows of the first side whose ViewName equals this view, copied together with
                // their encryption flag.
                foreach (DataRow drowl in dtObjectNamesist.ViewText.Select(string.Format("ViewName='{0}'", sViewName)))
                {
                    row = (DBDSTableDetail.ViewTextRow)drowl;
                    dtObjectNamesistTmp.ViewText.AddViewTextRow(row.ViewName, row.Text, row.IsEncrypted);
                }

                foreach (DataRow drowl in dtObjectNamesis.ViewText.Select(string.Format("ViewName='{0}'", sViewName)))
                {
                    row = (DBDSTableDetail.ViewTextRow)drowl;
                    dtObjectNamesisTmp.ViewText.AddViewTextRow(row.ViewName, row.Text, row.IsEncrypted);
                }

                string
                    sText = "",
                    sText2 = "";

                // The view text is rebuilt by joining the text rows in order.
                for (int j = 0; j < dtObjectNamesistTmp.ViewText.Rows.Count; j++)
                {
                    sText += ((DBDSTableDetail.ViewTextRow)dtObjectNamesistTmp.ViewText.Rows[j]).Text;
                }

                for (int j = 0; j < dtObjectNamesisTmp.ViewText.Rows.Count; j++)
                {
                    sText2 += ((DBDSTableDetail.ViewTextRow)dtObjectNamesisTmp.ViewText.Rows[j]).Text;
                }

                bool
                    b = m_frmDBDiff.compareText(sText, sText2);

                // A false result queues the view for removal. No model row is changed here.
                if (!b)
                {
                    newDifViews.DifferentView.AddDifferentViewRow(iViewRow.ViewName);
                }
            }

            // Removal runs after the loop so that rows are not deleted from DifferentView while it
            // is being enumerated.
            foreach (DBDSCompareView.DifferentViewRow iViewRow in newDifViews.DifferentView.Rows)
            {
                string strFilter = String.Format("ViewName = '{0}'"
                    , iViewRow.ViewName);

                DataRow[] selectRows = in_dsCompareView.DifferentView.Select(strFilter);

                in_dsCompareView.DifferentView.RemoveDifferentViewRow((DBDSCompareView.DifferentViewRow)
                    selectRows[0]);

            }

            // Returns the same dataset, now holding only the views that stay different.
            return in_dsCompareView;
        }

        private DBDSCompareFunction DropUnChangedFunctions(DBDSCompareFunction in_dsCompareFunction)
        {
            // Filled by retrieveFunctionData through its ref arguments.
            DBDSTableDetail.FunctionDetailDataTable dtObjectNamesist = null;
            DBDSTableDetail.FunctionDetailDataTable dtObjectNamesis = null;
            DBDSTableDetail.FunctionDetailDataTable dtObjectNamesistTmp = new PelriLix.Storage.DBDSTableDetail.FunctionDetailDataTable();
            DBDSTableDetail.FunctionDetailDataTable dtObjectNamesisTmp = new PelriLix.Storage.DBDSTableDetail.FunctionDetailDataTable();
            DBDSTableDetail.FunctionDetailRow row;

            string strObjectNames = string.Empty;

            foreach (DBDSCompareFunction.DifferentFunctionRow row1 in in_dsCompareFunction.DifferentFunction.Rows)
            {
                // Comma list of function names, with a trailing comma.
                strObjectNames += row1.FunctionName + ",";
            }

            m_frmDBDiff.retrieveFunctionData(strObjectNames, CompareStatus.Different, ref dtObjectNamesist, ref dtObjectNamesis);

            DBDSCompareFunction newDifViews = new DBDSCompareFunction();

            foreach (DBDSCompareFunction.DifferentFunctionRow iViewRow in in_dsCompareFunction.DifferentFunction.Rows)
            {
                dtObjectNamesistTmp.Clear();
                dtObjectNamesisTmp.Clear();

                string sFunctionName = iViewRow.FunctionName;

                // Detail rows of the first side for this function, matched on FunctionName.
                foreach (DataRow drowl in dtObjectNamesist.Select(string.Format("FunctionName='{0}'", sFunctionName)))
                {
                    row = (DBDSTableDetail.FunctionDetailRow)drowl;
                    dtObjectNamesistTmp.AddFunctionDetailRow(row.FunctionName, row.Text, row.IsEncrypted);
                }

                foreach (DataRow drowl in dtObjectNamesis.Select(string.Format("FunctionName='{0}'", sFunctionName)))
                {
                    row = (DBDSTableDetail.FunctionDetailRow)drowl;
                    dtObjectNamesisTmp.AddFunctionDetailRow(row.FunctionName, row.Text, row.IsEncrypted);
                }

                string
                    sText = "",
                    sText2 = "";

                // Joins the text rows of each side before the comparison.
                for (int j = 0; j < dtObjectNamesistTmp.Rows.Count; j++)
                {
                    sText += ((DBDSTableDetail.FunctionDetailRow)dtObjectNamesistTmp.Rows[j]).Text;
                }

                for (int j = 0; j < dtObjectNamesisTmp.Rows.Count; j++)
                {
                    sText2 += ((DBDSTableDetail.FunctionDetailRow)dtObjectNamesisTmp.Rows[j]).Text;
                }

                bool
                    b = m_frmDBDiff.compareText(sText, sText2);

                // A false result queues the function for removal, with no change to the model.
                if (!b)
                {
                    newDifViews.DifferentFunction.AddDifferentFunctionRow(iViewRow.FunctionName);
                }
            }

            // Each queued function is removed from the input by a FunctionName filter, taking the
            // first match.
            foreach (DBDSCompareFunction.DifferentFunctionRow iViewRow in newDifViews.DifferentFunction.Rows)
            {
                string strFilter = String.Format("FunctionName = '{0}'"
                    , iViewRow.FunctionName);

                DataRow[] selectRows = in_dsCompareFunction.DifferentFunction.Select(strFilter);

                in_dsCompareFunction.DifferentFunction.RemoveDifferentFunctionRow((DBDSCompareFunction.DifferentFunctionRow)selectRows[0]);

            }

            // Returns the trimmed input dataset.
            return in_dsCompareFunction;
        }

        private DBDSCompareStoredProcedure DropUnChangedProcedures(DBDSCompareStoredProcedure in_dsCompareStoredProcedure)
        {
            // Filled by retrieveProcedureData through its ref arguments.
            DBDSTableDetail.StoredProcedureDetailDataTable dtObjectNamesist = null;
            DBDSTableDetail.StoredProcedureDetailDataTable dtObjectNamesis = null;
            DBDSTableDetail.StoredProcedureDetailDataTable dtObjectNamesistTmp = new PelriLix.Storage.DBDSTableDetail.StoredProcedureDetailDataTable();
            DBDSTableDetail.StoredProcedureDetailDataTable dtObjectNamesisTmp = new PelriLix.Storage.DBDSTableDetail.StoredProcedureDetailDataTable();
            DBDSTableDetail.StoredProcedureDetailRow row;

            string strObjectNames = string.Empty;

            foreach (DBDSCompareStoredProcedure.DifferentStoredProcedureRow row1 in in_dsCompareStoredProcedure.DifferentStoredProcedure.Rows)
            {
                // Comma list of routine names, with a trailing comma.
                strObjectNames += row1.RoutineName + ",";
            }

            m_frmDBDiff.retrieveProcedureData(strObjectNames, CompareStatus.Different, ref dtObjectNamesist, ref dtObjectNamesis);

            DBDSCompareStoredProcedure newDifConstraints = new DBDSCompareStoredProcedure();

            foreach (DBDSCompareStoredProcedure.DifferentStoredProcedureRow iProcRow in in_dsCompareStoredProcedure.DifferentStoredProcedure.Rows)
            {
                dtObjectNamesistTmp.Clear();
                dtObjectNamesisTmp.Clear();

                string sRoutine = iProcRow.RoutineName;

                // The detail tables name the procedure column StoreProcedureName, while the
                // difference rows use RoutineName.
                foreach (DataRow drowl in dtObjectNamesist.Select(string.Format("StoreProcedureName='{0}'", sRoutine)))
                {
                    row = (DBDSTableDetail.StoredProcedureDetailRow)drowl;
                    dtObjectNamesistTmp.AddStoredProcedureDetailRow(row.StoreProcedureName, row.Text, row.IsEncrypted);
                }

                foreach (DataRow drowl in dtObjectNamesis.Select(string.Format("StoreProcedureName='{0}'", sRoutine)))
                {
                    row = (DBDSTableDetail.StoredProcedureDetailRow)drowl;
                    dtObjectNamesisTmp.AddStoredProcedureDetailRow(row.StoreProcedureName, row.Text, row.IsEncrypted);
                }

                // Only the first detail row's IsEncrypted flag is read. A procedure encrypted on
                // this side is never queued, so it stays in the different list and is flagged as
                // different by the caller.
                if (dtObjectNamesistTmp != null && dtObjectNamesistTmp.Count > 0 && !dtObjectNamesistTmp[0].IsIsEncryptedNull() && dtObjectNamesistTmp[0].IsEncrypted)
                {
                    continue;
                }

                // The same test on the other side. Encryption on either side keeps the procedure
                // listed as different.
                if (dtObjectNamesisTmp != null && dtObjectNamesisTmp.Count > 0 && !dtObjectNamesisTmp[0].IsIsEncryptedNull() && dtObjectNamesisTmp[0].IsEncrypted)
                {
                    continue;

                }

                string
                    sText = "",
                    sText2 = "";

                // Joins each side's text rows in order.
                for (int j = 0; j < dtObjectNamesistTmp.Rows.Count; j++)
                {
                    sText += ((DBDSTableDetail.StoredProcedureDetailRow)dtObjectNamesistTmp.Rows[j]).Text;
                }

                for (int j = 0; j < dtObjectNamesisTmp.Rows.Count; j++)
                {
                    sText2 += ((DBDSTableDetail.StoredProcedureDetailRow)dtObjectNamesisTmp.Rows[j]).Text;
                }

                bool
                    b = m_frmDBDiff.compareText(sText, sText2);

                if (!b)
                {
                    // The queued row gets an empty first value; only RoutineName is used by the
                    // removal filter below.
                    newDifConstraints.DifferentStoredProcedure.AddDifferentStoredProcedureRow(string.Empty,
                                iProcRow.RoutineName);
                }
            }

            // Each queued procedure is deleted from the input by RoutineName, taking the first
            // match.
            foreach (DBDSCompareStoredProcedure.DifferentStoredProcedureRow iViewiRow in newDifConstraints.DifferentStoredProcedure.Rows)
            {
                string strFilter = String.Format("RoutineName = '{0}'"
                    , iViewiRow.RoutineName);

                DataRow[] selectRows
                    = in_dsCompareStoredProcedure.DifferentStoredProcedure.Select(strFilter);

                in_dsCompareStoredProcedure.DifferentStoredProcedure.RemoveDifferentStoredProcedureRow(
                    (DBDSCompareStoredProcedure.DifferentStoredProcedureRow)selectRows[0]);

            }

            // Returns the same dataset with unchanged, unencrypted procedures removed.
            return in_dsCompareStoredProcedure;
        }
    }
}
