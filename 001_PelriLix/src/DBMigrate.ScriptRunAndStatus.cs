/*
 * Turns the selected differences from a database comparison into an ordered list of migration
 * scripts, and holds helpers that run a script, open backup and restore dialogs, save a script to
 * disk and publish progress. dropObjects queues drop scripts made by the compare-side script
 * generator, and addNewObjects queues create scripts made by the base-side generator. In
 * addNewObjects the views are reordered by a dependency sort before they reach m_ScriptList. Both
 * methods call checkContinue before each stage and return early when it fails, setting
 * MigrateRunning to false and keeping whatever was already queued. Status fields are written under
 * a lock on this instance, and each status string also advances a step counter.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Collections;
using NS = SQLNS;
using PelriLix.Storage;

namespace PelriLix
{
    partial class DBMigrate
    {
        /// <summary>
        /// Queues drop scripts in a fixed order. Triggers and foreign keys come first, and both
        /// depend only on TablesList being non-empty. Stored procedures, views and functions
        /// follow, each gated on its own selection list. For every object type two tables are
        /// walked: the Compare rows and the Different rows. Each row is kept only if the matching
        /// m_DBMigrateHelper check accepts it. Every script comes from CompareDBScript with the
        /// compare database's owner, so the drops are written against the compare side's
        /// definitions.
        /// </summary>
        private void dropObjects()
        {
            // Shared by every loop below; each accepted row overwrites it before it is queued.
            string strScript = string.Empty;

            try
            {
                // Checked before each stage. A stop here returns without touching m_Status again,
                // so the status stays at whatever was set last.
                if (!checkContinue())
                {
                    MigrateRunning = false;
                    return;
                }

                // The stage status is set once, and setStatusString then advances the step count
                // for each sub-stage.
                setStatus(DBMigrateStatusType.DropScript);

                // Triggers and foreign keys are both gated on the table selection only, not on a
                // trigger or key list of their own.
                if (m_DBMigrateHelper.TablesList.Count > 0)
                {
                    if (!checkContinue())
                    {
                        MigrateRunning = false;
                        return;
                    }

                    // drop Triggers.
                    setStatusString("Drop Triggers");
                    // DoEvents processes pending window messages on the calling thread so the new
                    // status text can be painted. The sleep then blocks that thread for 500 ms,
                    // which adds half a second to every stage that runs.
                    Application.DoEvents();
                    Thread.Sleep(500);

                    // Compare-side triggers whose rows isTriggerCompareExist accepts get a drop
                    // script.
                    DBDSCompareTrigger.CompareTriggerDataTable compareTriggerDataTable = m_DBDiff.CompareTrigger.CompareTrigger;
                    foreach (DBDSCompareTrigger.CompareTriggerRow compareTriggerRow in compareTriggerDataTable.Rows)
                    {
                        if (m_DBMigrateHelper.isTriggerCompareExist(compareTriggerRow))
                        {
                            strScript = m_DBDataBaseHelper.CompareDBScript.GetTriggerScript(ScriptAction.Drop, compareTriggerRow.TableName,
                                    compareTriggerRow.TriggerName, m_DBDataBaseHelper.CompareDBScript.GetDBOwner());
                            // Triggers are queued through addScriptWithFlags, while every other
                            // object type in this method goes through addScript.
                            addScriptWithFlags(compareTriggerRow.TriggerName, ElementType.Trigger, AC_DROP, strScript);
                        }
                    }

                    if (!checkContinue())
                    {
                        MigrateRunning = false;
                        return;
                    }

                    // DifferentTrigger is walked again in addNewObjects with the base-side
                    // generator. A trigger accepted in both places therefore gets a drop here and
                    // a guarded create later, which replaces the compare-side version.
                    DBDSCompareTrigger.DifferentTriggerDataTable differentTriggerDataTable = m_DBDiff.CompareTrigger.DifferentTrigger;
                    foreach (DBDSCompareTrigger.DifferentTriggerRow differentTriggerRow in differentTriggerDataTable.Rows)
                    {
                        if (m_DBMigrateHelper.isTriggerDifferentExist(differentTriggerRow))
                        {
                            strScript = m_DBDataBaseHelper.CompareDBScript.GetTriggerScript(ScriptAction.Drop, differentTriggerRow.TableName,
                                    differentTriggerRow.TriggerName, m_DBDataBaseHelper.CompareDBScript.GetDBOwner());
                            addScriptWithFlags(differentTriggerRow.TriggerName, ElementType.Trigger, AC_DROP, strScript);
                        }
                    }

                    if (!checkContinue())
                    {
                        MigrateRunning = false;
                        return;
                    }

                    // drop Foreign key.
                    setStatusString("Drop Foreign Keys");
                    Application.DoEvents();
                    Thread.Sleep(500);

                    // Foreign keys that have compare-side rows are dropped using their table name
                    // and constraint name.
                    DBDSCompareConstraint.CompareForeignKeyConstraintDataTable compareForeignKeyConstraintDataTable =
                        m_DBDiff.CompareConstraint.CompareForeignKeyConstraint;

                    foreach (DBDSCompareConstraint.CompareForeignKeyConstraintRow compareForeignKeyConstraintRow in compareForeignKeyConstraintDataTable.Rows)
                    {
                        if (m_DBMigrateHelper.isCompareForeignKeyCompareExist(compareForeignKeyConstraintRow))
                        {
                            strScript = m_DBDataBaseHelper.CompareDBScript.GetForeignKeyScript(ScriptAction.Drop, compareForeignKeyConstraintRow.TableName, compareForeignKeyConstraintRow.ForeignKeyConstraintName, false, m_DBDataBaseHelper.CompareDBScript.GetDBOwner());
                            addScript(compareForeignKeyConstraintRow.ForeignKeyConstraintName, ElementType.Foreign_Key, AC_DROP, strScript);
                        }
                    }

                    if (!checkContinue())
                    {
                        MigrateRunning = false;
                        return;
                    }

                    // Differing foreign keys are read from CompareConstraintDiff rather than
                    // CompareConstraint. addNewObjects reads the same table again to recreate
                    // them.
                    DBDSCompareConstraintDiff.DifferentForeignKeyConstraintDataTable differentForeignKeyConstraintDataTable =
                        m_DBDiff.CompareConstraintDiff.DifferentForeignKeyConstraint;

                    foreach (DBDSCompareConstraintDiff.DifferentForeignKeyConstraintRow differentForeignKeyConstraintRow in differentForeignKeyConstraintDataTable.Rows)
                    {
                        if (m_DBMigrateHelper.isForeignKeyDifferentExist(differentForeignKeyConstraintRow))
                        {
                            strScript = m_DBDataBaseHelper.CompareDBScript.GetForeignKeyScript(ScriptAction.Drop, differentForeignKeyConstraintRow.TableName,
                                    differentForeignKeyConstraintRow.ForeignKeyConstraintName, false,
                                    m_DBDataBaseHelper.CompareDBScript.GetDBOwner());
                            addScript(differentForeignKeyConstraintRow.ForeignKeyConstraintName, ElementType.Foreign_Key, AC_DROP, strScript);
                        }
                    }
                }

                // Stored procedures have their own gate on ProceduresList, so they can be
                // processed even when no tables are selected.
                if (m_DBMigrateHelper.ProceduresList.Count > 0)
                {
                    if (!checkContinue())
                    {
                        MigrateRunning = false;
                        return;
                    }
                    // drop Procedure.
                    setStatusString("Drop StoredProcedures");
                    Application.DoEvents();
                    Thread.Sleep(500);

                    // Procedure rows are identified by RoutineName, which is passed to the
                    // generator and used as the queued object name.
                    DBDSCompareStoredProcedure.CompareStoredProcedureDataTable compareStoredProcedureDataTable = m_DBDiff.CompareStoredProcedure.CompareStoredProcedure;
                    foreach (DBDSCompareStoredProcedure.CompareStoredProcedureRow compareStoredProcedureRow in compareStoredProcedureDataTable.Rows)
                    {
                        if (m_DBMigrateHelper.isStoredProcedureCompareExist(compareStoredProcedureRow))
                        {
                            strScript = m_DBDataBaseHelper.CompareDBScript.GetStoredProcedureScript(ScriptAction.Drop, compareStoredProcedureRow.RoutineName, false, m_DBDataBaseHelper.CompareDBScript.GetDBOwner());
                            addScript(compareStoredProcedureRow.RoutineName, ElementType.StoredProcedure, AC_DROP, strScript);
                        }
                    }

                    if (!checkContinue())
                    {
                        MigrateRunning = false;
                        return;
                    }

                    // Differing procedures are dropped here and recreated from the base side in
                    // addNewObjects.
                    DBDSCompareStoredProcedure.DifferentStoredProcedureDataTable differentStoredProcedureDataTable = m_DBDiff.CompareStoredProcedure.DifferentStoredProcedure;
                    foreach (DBDSCompareStoredProcedure.DifferentStoredProcedureRow differentStoredProcedureRow in differentStoredProcedureDataTable.Rows)
                    {
                        if (m_DBMigrateHelper.isStoredProcedureDifferentExist(differentStoredProcedureRow))
                        {
                            strScript = m_DBDataBaseHelper.CompareDBScript.GetStoredProcedureScript(ScriptAction.Drop, differentStoredProcedureRow.RoutineName, false, m_DBDataBaseHelper.CompareDBScript.GetDBOwner());
                            addScript(differentStoredProcedureRow.RoutineName, ElementType.StoredProcedure, AC_DROP, strScript);
                        }
                    }
                }

                // Views are gated on ViewsList. Unlike addNewObjects, the drops are queued in row
                // order with no dependency sort.
                if (m_DBMigrateHelper.ViewsList.Count > 0)
                {
                    if (!checkContinue())
                    {
                        MigrateRunning = false;
                        return;
                    }
                    // drop View.
                    setStatusString("Drop Views");
                    Application.DoEvents();
                    Thread.Sleep(500);

                    DBDSCompareView.CompareViewDataTable compareViewDataTable = m_DBDiff.CompareView.CompareView;
                    foreach (DBDSCompareView.CompareViewRow compareViewRow in compareViewDataTable.Rows)
                    {
                        if (m_DBMigrateHelper.isViewCompareExist(compareViewRow))
                        {
                            strScript = m_DBDataBaseHelper.CompareDBScript.GetViewScript(ScriptAction.Drop, compareViewRow.ViewName, false, m_DBDataBaseHelper.CompareDBScript.GetDBOwner());
                            addScript(compareViewRow.ViewName, ElementType.View, AC_DROP, strScript);
                        }
                    }

                    if (!checkContinue())
                    {
                        MigrateRunning = false;
                        return;
                    }

                    // Differing views are dropped here and recreated from the base side in
                    // addNewObjects.
                    DBDSCompareView.DifferentViewDataTable differentViewDataTable = m_DBDiff.CompareView.DifferentView;
                    foreach (DBDSCompareView.DifferentViewRow differentViewRow in differentViewDataTable.Rows)
                    {
                        if (m_DBMigrateHelper.isViewDifferentExist(differentViewRow))
                        {
                            strScript = m_DBDataBaseHelper.CompareDBScript.GetViewScript(ScriptAction.Drop, differentViewRow.ViewName, false, m_DBDataBaseHelper.CompareDBScript.GetDBOwner());
                            addScript(differentViewRow.ViewName, ElementType.View, AC_DROP, strScript);
                        }
                    }
                }

                // Functions are the last object type dropped, and the gate is FunctionsList.
                if (m_DBMigrateHelper.FunctionsList.Count > 0)
                {
                    if (!checkContinue())
                    {
                        MigrateRunning = false;
                        return;
                    }
                    // drop Function.
                    setStatusString("Drop Functions");
                    Application.DoEvents();
                    Thread.Sleep(500);

                    DBDSCompareFunction.CompareFunctionDataTable compareFunctionDataTable = m_DBDiff.CompareFunction.CompareFunction;
                    foreach (DBDSCompareFunction.CompareFunctionRow compareFunctionRow in compareFunctionDataTable.Rows)
                    {
                        if (m_DBMigrateHelper.isFunctionCompareExist(compareFunctionRow))
                        {
                            strScript = m_DBDataBaseHelper.CompareDBScript.GetFunctionScript(ScriptAction.Drop, compareFunctionRow.FunctionName, false, m_DBDataBaseHelper.CompareDBScript.GetDBOwner());
                            addScript(compareFunctionRow.FunctionName, ElementType.Function, AC_DROP, strScript);
                        }
                    }

                    if (!checkContinue())
                    {
                        MigrateRunning = false;
                        return;
                    }

                    // Differing functions are dropped here and recreated from the base side in
                    // addNewObjects.
                    DBDSCompareFunction.DifferentFunctionDataTable differentFunctionDataTable = m_DBDiff.CompareFunction.DifferentFunction;
                    foreach (DBDSCompareFunction.DifferentFunctionRow differentFunctionRow in differentFunctionDataTable.Rows)
                    {
                        if (m_DBMigrateHelper.isFunctionDifferentExist(differentFunctionRow))
                        {
                            strScript = m_DBDataBaseHelper.CompareDBScript.GetFunctionScript(ScriptAction.Drop, differentFunctionRow.FunctionName, false, m_DBDataBaseHelper.CompareDBScript.GetDBOwner());
                            addScript(differentFunctionRow.FunctionName, ElementType.Function, AC_DROP, strScript);
                        }
                    }
                }
            }
            catch (Exception eDBGenerate)
            {
                // Any failure is logged and passed on to the caller. Scripts queued before the
                // failure stay in the list.
                ApplicationLog.WriteInfo(eDBGenerate);
                throw eDBGenerate;
            }
        }

        /// <summary>
        /// Queues create scripts in this order: triggers, foreign keys, views, stored procedures,
        /// functions. This is not the same order used for the drops. Pre-built trigger and
        /// foreign-key lists are appended ahead of the generated ones. Views are first collected by
        /// name and then emitted in the order returned by a dependency sort run against the base
        /// database. The completed status is set only when every stage runs. An early return leaves
        /// the status at AddNewObjectScript.
        /// </summary>
        private void addNewObjects()
        {
            // These stay null when no views are selected or the dependency sort returns nothing.
            // In that case no view script is queued.
            Hashtable sortviewResults = null;
            ArrayList sortedViewList = null;

            string strScript = string.Empty;

            ApplicationLog.WriteInfo("********Start addNewObjects() function ********");
            try
            {
                if (!checkContinue())
                {
                    MigrateRunning = false;
                    return;
                }

                setStatus(DBMigrateStatusType.AddNewObjectScript);

                if (m_DBMigrateHelper.TablesList.Count > 0)
                {
                    if (!checkContinue())
                    {
                        MigrateRunning = false;
                        return;
                    }
                    // add Triggers
                    setStatusString("Add Trigger");
                    Application.DoEvents();
                    Thread.Sleep(500);

                    // Scripts already held in m_TriggerScriptList go into m_ScriptList before any
                    // trigger created from BaseTrigger rows.
                    if (m_TriggerScriptList.Count > 0)
                    {
                        m_ScriptList.AddRange(m_TriggerScriptList);
                    }

                    DBDSCompareTrigger.BaseTriggerDataTable baseTriggerDataTable = m_DBDiff.CompareTrigger.BaseTrigger;
                    foreach (DBDSCompareTrigger.BaseTriggerRow baseTriggerRow in baseTriggerDataTable.Rows)
                    {
                        if (m_DBMigrateHelper.isTriggerBaseExist(baseTriggerRow))
                        {
                            // The guard line is prepended, so the IF governs the statement that
                            // the generated script starts with. Single quotes in the name are
                            // doubled to keep the string literal valid; for example, a name like
                            // a'b becomes a''b inside the quotes.
                            strScript = "IF NOT EXISTS (SELECT * FROM sysobjects where name like '" + baseTriggerRow.TriggerName.Trim().Replace("'", "''") + "')" + Environment.NewLine;
                            // Creates use BaseDBScript and the base owner, so new objects take the
                            // base database's definitions. Table and trigger names are trimmed
                            // before use.
                            strScript += m_DBDataBaseHelper.BaseDBScript.GetTriggerScript(ScriptAction.Create, baseTriggerRow.TableName.Trim(), baseTriggerRow.TriggerName.Trim(), m_DBDataBaseHelper.BaseDBScript.GetDBOwner());

                            addScript(baseTriggerRow.TriggerName.Trim(), ElementType.Trigger, AC_ADD, strScript);
                        }
                    }

                    if (!checkContinue())
                    {
                        MigrateRunning = false;
                        return;
                    }

                    DBDSCompareTrigger.DifferentTriggerDataTable differentTriggerDataTable = m_DBDiff.CompareTrigger.DifferentTrigger;
                    foreach (DBDSCompareTrigger.DifferentTriggerRow differentTriggerRow in differentTriggerDataTable.Rows)
                    {
                        if (m_DBMigrateHelper.isTriggerDifferentExist(differentTriggerRow))
                        {
                            // Differing triggers were dropped in dropObjects, so the create here,
                            // with the same guard, puts back the base-side definition.
                            strScript = "IF NOT EXISTS (SELECT * FROM sysobjects where name like '" + differentTriggerRow.TriggerName.Trim().Replace("'", "''") + "')" + Environment.NewLine;
                            strScript += m_DBDataBaseHelper.BaseDBScript.GetTriggerScript(ScriptAction.Create, differentTriggerRow.TableName.Trim(), differentTriggerRow.TriggerName.Trim(), m_DBDataBaseHelper.BaseDBScript.GetDBOwner());

                            addScript(differentTriggerRow.TriggerName.Trim(), ElementType.Trigger, AC_ADD, strScript);
                        }
                    }

                    if (!checkContinue())
                    {
                        MigrateRunning = false;
                        return;
                    }

                    // add Foreign key.
                    setStatusString("Add Foreign Keys");
                    Application.DoEvents();
                    Thread.Sleep(500);

                    // Pre-built foreign-key scripts are queued before the generated ones, in the
                    // same way as the trigger list above.
                    if (m_ForeignKeyScriptList.Count > 0)
                    {
                        m_ScriptList.AddRange(m_ForeignKeyScriptList);
                    }

                    DBDSCompareConstraint.BaseForeignKeyConstraintDataTable baseForeignKeyConstraintDataTable = m_DBDiff.CompareConstraint.BaseForeignKeyConstraint;
                    foreach (DBDSCompareConstraint.BaseForeignKeyConstraintRow baseForeignKeyConstraintRow in baseForeignKeyConstraintDataTable.Rows)
                    {
                        if (m_DBMigrateHelper.isBaseForeignKeyCompareExist(baseForeignKeyConstraintRow))
                        {
                            // Shoot WARNING message if the table has a dependency with database upgrade.
                            var strWarningFKDependencies = string.Format(WARNING_FK_DEPENDENCIES, baseForeignKeyConstraintRow.ForeignKeyConstraintName.Trim(), baseForeignKeyConstraintRow.TableName.Trim());
                            // A formatted warning is queued as its own entry, with a trailing
                            // argument of 2, just before the create script for the same key. Each
                            // accepted key therefore adds two entries.
                            addScript(baseForeignKeyConstraintRow.ForeignKeyConstraintName.Trim(), ElementType.Foreign_Key, AC_ADD, strWarningFKDependencies, 2);

                            // The same sysobjects guard and quote doubling used for triggers is
                            // applied to the constraint name.
                            strScript = "IF NOT EXISTS (SELECT * FROM sysobjects where name like '" + baseForeignKeyConstraintRow.ForeignKeyConstraintName.Trim().Replace("'", "''") + "')" + Environment.NewLine;
                            strScript += m_DBDataBaseHelper.BaseDBScript.GetForeignKeyScript(ScriptAction.Create,
                                    baseForeignKeyConstraintRow.TableName.Trim(), baseForeignKeyConstraintRow.ForeignKeyConstraintName.Trim(), false,
                                    m_DBDataBaseHelper.BaseDBScript.GetDBOwner());

                            addScript(baseForeignKeyConstraintRow.ForeignKeyConstraintName.Trim(), ElementType.Foreign_Key, AC_ADD, strScript);
                        }
                    }

                    if (!checkContinue())
                    {
                        MigrateRunning = false;
                        return;
                    }

                    // Differing keys come from CompareConstraintDiff, which matches the table
                    // dropObjects used to drop them.
                    DBDSCompareConstraintDiff.DifferentForeignKeyConstraintDataTable differentForeignKeyConstraintDataTable = m_DBDiff.CompareConstraintDiff.DifferentForeignKeyConstraint;
                    foreach (DBDSCompareConstraintDiff.DifferentForeignKeyConstraintRow differentForeignKeyConstraintRow in differentForeignKeyConstraintDataTable.Rows)
                    {
                        if (m_DBMigrateHelper.isForeignKeyDifferentExist(differentForeignKeyConstraintRow))
                        {
                            // Shoot WARNING message if the table has a dependency with database upgrade.
                            var strWarningFKDependencies = string.Format(WARNING_FK_DEPENDENCIES, differentForeignKeyConstraintRow.ForeignKeyConstraintName.Trim(), differentForeignKeyConstraintRow.TableName.Trim());
                            addScript(differentForeignKeyConstraintRow.ForeignKeyConstraintName.Trim(), ElementType.Foreign_Key, AC_ADD, strWarningFKDependencies, 2);

                            strScript = "IF NOT EXISTS (SELECT * FROM sysobjects where name like '" + differentForeignKeyConstraintRow.ForeignKeyConstraintName.Trim().Replace("'", "''") + "')" + Environment.NewLine;
                            strScript += m_DBDataBaseHelper.BaseDBScript.GetForeignKeyScript(ScriptAction.Create, differentForeignKeyConstraintRow.TableName.Trim(), differentForeignKeyConstraintRow.ForeignKeyConstraintName.Trim(), false, m_DBDataBaseHelper.BaseDBScript.GetDBOwner());
                            addScript(differentForeignKeyConstraintRow.ForeignKeyConstraintName.Trim(), ElementType.Foreign_Key, AC_ADD, strScript);
                        }
                    }

                    // Logged only when the table stage finishes without an early return.
                    ApplicationLog.WriteInfo("End Constraint_DifferentForeignKey part.");
                }

                if (m_DBMigrateHelper.ViewsList.Count > 0)
                {
                    // Holds one ScriptData per trimmed view name. Hashtable.Add throws on a
                    // duplicate key, so a name accepted from both BaseView and DifferentView rows
                    // raises an ArgumentException. The outer catch logs that exception and
                    // rethrows it.
                    Hashtable viewScriptTable = new Hashtable();
                    if (!checkContinue())
                    {
                        MigrateRunning = false;
                        return;
                    }
                    // add View.
                    setStatusString("Add Views");
                    Application.DoEvents();
                    Thread.Sleep(500);

                    DBDSCompareView.BaseViewDataTable baseViewDataTable = m_DBDiff.CompareView.BaseView;

                    // View scripts are not queued directly; they wait in viewScriptTable until the
                    // dependency order is known.
                    ScriptData scriptData;
                    foreach (DBDSCompareView.BaseViewRow baseviewrow in baseViewDataTable.Rows)
                    {
                        if (m_DBMigrateHelper.isViewBaseExist(baseviewrow))
                        {
                            scriptData = new ScriptData();
                            scriptData.ObjectName = baseviewrow.ViewName.Trim();
                            scriptData.ElementType = ElementType.View;
                            scriptData.Action = AC_ADD;
                            // Each view script comes from the base side and is built without any
                            // guard, unlike the triggers and foreign keys.
                            scriptData.Script = m_DBDataBaseHelper.BaseDBScript.GetViewScript(ScriptAction.Create, baseviewrow.ViewName.Trim(),
                                    false, m_DBDataBaseHelper.BaseDBScript.GetDBOwner());
                            viewScriptTable.Add(scriptData.ObjectName, scriptData);
                        }
                    }

                    if (!checkContinue())
                    {
                        MigrateRunning = false;
                        return;
                    }

                    DBDSCompareView.DifferentViewDataTable differentViewDataTable = m_DBDiff.CompareView.DifferentView;

                    foreach (DBDSCompareView.DifferentViewRow differentViewRow in differentViewDataTable.Rows)
                    {
                        if (m_DBMigrateHelper.isViewDifferentExist(differentViewRow))
                        {
                            scriptData = new ScriptData();
                            scriptData.ObjectName = differentViewRow.ViewName.Trim();
                            scriptData.ElementType = ElementType.View;
                            scriptData.Action = AC_ADD;
                            scriptData.Script = m_DBDataBaseHelper.BaseDBScript.GetViewScript(ScriptAction.Create, differentViewRow.ViewName.Trim(),
                                    false, m_DBDataBaseHelper.BaseDBScript.GetDBOwner());
                            viewScriptTable.Add(scriptData.ObjectName, scriptData);
                        }
                    }

                    // The dependency sort runs on the base server with the base credentials and
                    // database version, using the selected view names and the "children" argument.
                    var strViewList = Util.ConvertArrayToStringList(m_DBMigrateHelper.ViewsList);
                    sortviewResults = Util.GetSortViewDependency(m_DBDiff.Base.ServerName, m_DBDiff.Base.DBName, strViewList, "children", m_DBDiff.Base.UserName,
                            m_DBDiff.Base.Password, m_DBDiff.Base.IsNTAuthentication, m_DBDiff.Base.DBVersion);
                    if (sortviewResults != null)
                    {
                        // Only the entry stored under key "4" is read, and it is cast to
                        // ArrayList. A missing entry leaves sortedViewList null.
                        sortedViewList = (ArrayList)sortviewResults["4"];
                    }

                    // Views are queued in the sorted order. A view that was collected above but is
                    // absent from the sorted list is never added to m_ScriptList. A sorted entry
                    // with no collected script is skipped.
                    if (sortedViewList != null)
                    {
                        for (int i = 0; i < sortedViewList.Count; i++)
                        {
                            // Each sorted entry is a ComparablePair, and its Key is matched
                            // against the trimmed view names used as table keys.
                            ComparablePair comparablePair = (ComparablePair)sortedViewList[i];
                            if (viewScriptTable.ContainsKey(comparablePair.Key))
                            {
                                ScriptData scriptData1 = (ScriptData)viewScriptTable[comparablePair.Key];
                                ApplicationLog.WriteInfo("Sorted Base View script : " + scriptData1.Script);
                                if (scriptData1 != null)
                                {
                                    m_ScriptList.Add(scriptData1);
                                }
                            }
                        }
                    }
                }

                if (m_DBMigrateHelper.ProceduresList.Count > 0)
                {
                    if (!checkContinue())
                    {
                        MigrateRunning = false;
                        return;
                    }
                    // add Procedure
                    setStatusString("Add StoredProcedures");
                    Application.DoEvents();
                    Thread.Sleep(500);

                    // Procedure creates use the base-side generator and trimmed routine names,
                    // with no existence guard.
                    DBDSCompareStoredProcedure.BaseStoredProcedureDataTable baseStoredProcedureDataTable = m_DBDiff.CompareStoredProcedure.BaseStoredProcedure;
                    foreach (DBDSCompareStoredProcedure.BaseStoredProcedureRow baseStoredProcedureRow in baseStoredProcedureDataTable.Rows)
                    {
                        if (m_DBMigrateHelper.isStoredProcedureBaseExist(baseStoredProcedureRow))
                        {
                            strScript = m_DBDataBaseHelper.BaseDBScript.GetStoredProcedureScript(ScriptAction.Create, baseStoredProcedureRow.RoutineName.Trim(), false, m_DBDataBaseHelper.BaseDBScript.GetDBOwner());
                            addScript(baseStoredProcedureRow.RoutineName.Trim(), ElementType.StoredProcedure, AC_ADD, strScript);
                        }
                    }

                    if (!checkContinue())
                    {
                        MigrateRunning = false;
                        return;
                    }

                    DBDSCompareStoredProcedure.DifferentStoredProcedureDataTable differentStoredProcedureDataTable = m_DBDiff.CompareStoredProcedure.DifferentStoredProcedure;
                    foreach (DBDSCompareStoredProcedure.DifferentStoredProcedureRow differentStoredProcedureRow in differentStoredProcedureDataTable.Rows)
                    {
                        if (m_DBMigrateHelper.isStoredProcedureDifferentExist(differentStoredProcedureRow))
                        {
                            strScript = m_DBDataBaseHelper.BaseDBScript.GetStoredProcedureScript(ScriptAction.Create, differentStoredProcedureRow.RoutineName.Trim(), false, m_DBDataBaseHelper.BaseDBScript.GetDBOwner());
                            addScript(differentStoredProcedureRow.RoutineName.Trim(), ElementType.StoredProcedure, AC_ADD, strScript);
                        }
                    }
                }

                if (m_DBMigrateHelper.FunctionsList.Count > 0)
                {
                    if (!checkContinue())
                    {
                        MigrateRunning = false;
                        return;
                    }
                    // add Function
                    setStatusString("Add Functions");
                    Application.DoEvents();
                    Thread.Sleep(500);

                    DBDSCompareFunction.BaseFunctionDataTable baseFunctionDataTable = m_DBDiff.CompareFunction.BaseFunction;
                    foreach (DBDSCompareFunction.BaseFunctionRow baseFunctionRow in baseFunctionDataTable.Rows)
                    {
                        if (m_DBMigrateHelper.isFunctionBaseExist(baseFunctionRow))
                        {
                            strScript = m_DBDataBaseHelper.BaseDBScript.GetFunctionScript(ScriptAction.Create, baseFunctionRow.FunctionName.Trim(), false, m_DBDataBaseHelper.BaseDBScript.GetDBOwner());
                            // The script is generated from the trimmed function name, while the
                            // queued object name is the row value as read.
                            addScript(baseFunctionRow.FunctionName, ElementType.Function, AC_ADD, strScript);
                        }
                    }

                    if (!checkContinue())
                    {
                        MigrateRunning = false;
                        return;
                    }

                    DBDSCompareFunction.DifferentFunctionDataTable differentFunctionDataTable = m_DBDiff.CompareFunction.DifferentFunction;
                    foreach (DBDSCompareFunction.DifferentFunctionRow differentFunctionRow in differentFunctionDataTable.Rows)
                    {
                        if (m_DBMigrateHelper.isFunctionDifferentExist(differentFunctionRow))
                        {
                            strScript = m_DBDataBaseHelper.BaseDBScript.GetFunctionScript(ScriptAction.Create, differentFunctionRow.FunctionName.Trim(), false, m_DBDataBaseHelper.BaseDBScript.GetDBOwner());
                            addScript(differentFunctionRow.FunctionName, ElementType.Function, AC_ADD, strScript);
                        }
                    }
                }

                // Reached only when no stage returned early and nothing threw.
                setStatus(DBMigrateStatusType.AddNewObjectScriptCompleted);
            }
            catch (Exception eDBGenerate)
            {
                ApplicationLog.WriteInfo(eDBGenerate);
                throw eDBGenerate;
            }
        }

        /// <summary>
        /// Runs one script against the given server by temporarily pointing the shared
        /// SQLDataManager at it. The whole script is sent as a single ExecuteNonQuery call. The
        /// previous connection string is restored in finally, on success and on failure alike.
        /// </summary>
        private void runScript(ServerDB in_Server, string in_MigrateScript)
        {
            string ConnBackup, ConnStr;

            // Windows authentication uses SSPI and sends no user name or password. The other
            // branch builds a SQL login string from UID and PWD.
            if (in_Server.IsNTAuthentication)
            {
                ConnStr = string.Format("Server={0};Database={1};Trusted_Connection=Yes;Integrated Security=SSPI;",
                        in_Server.ServerName, in_Server.DBName);
            }
            else
            {
                ConnStr = "Server=" + in_Server.ServerName + ";";
                ConnStr += "Database=" + in_Server.DBName + ";";
                ConnStr += "UID=" + in_Server.UserName + ";";
                ConnStr += "PWD=" + in_Server.Password + ";";
            }

            // Saved before the swap. Until finally runs, any other use of SQLDataManager goes to
            // in_Server instead.
            ConnBackup = SQLDataManager.ConnectionString;

            try
            {
                SQLDataManager.ConnectionString = ConnStr;
                SQLDataManager.ExecuteNonQuery(in_MigrateScript);
            }
            catch (Exception eBackupDB)
            {
                // Failures are logged and rethrown. The finally block still runs first, so the
                // caller sees the original connection string restored.
                ApplicationLog.WriteInfo(eBackupDB);
                throw eBackupDB;
            }
            finally
            {
                SQLDataManager.ConnectionString = ConnBackup;
            }
        }

        /// <summary>
        /// Opens the SQL namespace backup command for one database. The COM namespace is
        /// initialized with a connection string rooted at the database, its root item is turned
        /// into a namespace object, and the backup command is run with a prefer-modal request. Both
        /// COM references are released in finally, even when a step throws.
        /// </summary>
        private void OpenBackupDialog(ServerDB in_Server)
        {
            NS.SQLNamespaceClass SQLNamespace = null;
            NS.SQLNamespaceObject SQLNamespaceObj = null;

            try
            {
                string strSqlConn;
                if (in_Server.IsNTAuthentication)
                {
                    strSqlConn = string.Format("Server={0};Database={1};Trusted_Connection=Yes;Integrated Security=SSPI;",
                            in_Server.ServerName, in_Server.DBName);
                }
                else
                {
                    strSqlConn = "Server=" + in_Server.ServerName + ";";
                    strSqlConn += "Database=" + in_Server.DBName + ";";
                    strSqlConn += "UID=" + in_Server.UserName + ";";
                    strSqlConn += "PWD=" + in_Server.Password + ";";
                }

                SQLNamespace = new NS.SQLNamespaceClass();
                // The connection string is held in an object variable because Initialize takes it
                // by ref.
                Object conn = strSqlConn;

                //Initializing Name space
                SQLNamespace.Initialize("DB Browser", NS.SQLNSRootType.SQLNSRootType_Database, ref conn, 0);

                // The root handle returned by the namespace is what selects the database object
                // that the command runs on.
                int handle = SQLNamespace.GetRootItem();
                SQLNamespaceObj = SQLNamespace.GetSQLNamespaceObject(handle);

                SQLNamespaceObj.ExecuteCommandByID(NS.SQLNSCommandID.SQLNS_CmdID_BACKUP_DATABASE, 0, NS.SQLNSModality.SQLNamespace_PreferModal);
            }
            catch (Exception eBackupDB)
            {
                ApplicationLog.WriteInfo(eBackupDB);
                throw eBackupDB;
            }
            finally
            {
                // The child namespace object is released before the namespace that created it.
                if (Marshal.IsComObject(SQLNamespaceObj))
                {
                    Marshal.ReleaseComObject(SQLNamespaceObj);
                }
                if (Marshal.IsComObject(SQLNamespace))
                {
                    Marshal.ReleaseComObject(SQLNamespace);
                }
            }
        }

        /// <summary>
        /// Does the same steps as OpenBackupDialog but runs the restore command. There is no
        /// try/catch/finally here. An exception from any step goes straight to the caller without
        /// being logged, and the release calls are reached only after the command returns.
        /// </summary>
        private void OpenRestoreDialog(ServerDB in_Server)
        {
            NS.SQLNamespaceClass SQLNamespace = null;
            NS.SQLNamespaceObject SQLNamespaceObj = null;
            string strSqlConn;

            if (in_Server.IsNTAuthentication)
            {
                strSqlConn = string.Format("Server={0};Database={1};Trusted_Connection=Yes;Integrated Security=SSPI;", in_Server.ServerName, in_Server.DBName);
            }
            else
            {
                strSqlConn = "Server=" + in_Server.ServerName + ";";
                strSqlConn += "Database=" + in_Server.DBName + ";";
                strSqlConn += "UID=" + in_Server.UserName + ";";
                strSqlConn += "PWD=" + in_Server.Password + ";";
            }

            SQLNamespace = new NS.SQLNamespaceClass();
            Object conn = strSqlConn;

            //Initializing Name space
            SQLNamespace.Initialize("DB Browser", NS.SQLNSRootType.SQLNSRootType_Database, ref conn, 0);

            int handle = SQLNamespace.GetRootItem();
            SQLNamespaceObj = SQLNamespace.GetSQLNamespaceObject(handle);

            SQLNamespaceObj.ExecuteCommandByID(NS.SQLNSCommandID.SQLNS_CmdID_RESTORE_DATABASE, 0, NS.SQLNSModality.SQLNamespace_PreferModal);
            if (Marshal.IsComObject(SQLNamespaceObj))
            {
                Marshal.ReleaseComObject(SQLNamespaceObj);
            }
            if (Marshal.IsComObject(SQLNamespace))
            {
                Marshal.ReleaseComObject(SQLNamespace);
            }
        }

        /// <summary>
        /// Writes the script to the file and replaces any existing content, because the append
        /// argument is false. Encoding.Unicode is UTF-16, so the file starts with that encoding's
        /// byte-order mark. The writer is created outside the try, so a failure to open the file is
        /// thrown without being logged.
        /// </summary>
        private void saveScript(string in_ScriptFile, string in_MigrateScript)
        {
            StreamWriter sw = new StreamWriter(in_ScriptFile, false, Encoding.Unicode);
            try
            {
                sw.Write(in_MigrateScript);
            }
            catch (Exception eSaveScript)
            {
                ApplicationLog.WriteInfo(eSaveScript);
                throw eSaveScript;
            }
            finally
            {
                // Close flushes the buffered text and frees the file handle, on error as well as
                // on success.
                sw.Close();
            }
        }

        /// <summary>
        /// The status field is written only under a lock on this instance.
        /// </summary>
        private void setStatus(DBMigrateStatusType in_Status)
        {
            lock (this)
            {
                m_Status = in_Status;
            }
        }

        /// <summary>
        /// Each status string counts as one step. For example, a dropObjects pass with every list
        /// non-empty sets five strings and adds five to m_StepCount.
        /// </summary>
        private void setStatusString(string in_StatusStr)
        {
            lock (this)
            {
                m_StatusString = in_StatusStr;
                // IncreaseStepCount locks the same object again, which is allowed because Monitor
                // locks are re-entrant on the owning thread.
                IncreaseStepCount();
            }
        }

        /// <summary>
        /// Also called on its own, outside setStatusString, when a step should count without
        /// changing the text.
        /// </summary>
        private void IncreaseStepCount()
        {
            lock (this)
            {
                m_StepCount++;
            }
        }

        /// <summary>
        /// Generates table scripts for compare tables, then differing tables, then tables in
        /// neither group, calling the per-table overload with each trimmed name. Only the third
        /// loop calls checkContinue, and it does so after each table. A stop requested during the
        /// first two loops takes effect only after one table of the third list has been processed.
        /// </summary>
        private void generateTableScript()
        {
            for (int i = 0; i < m_DBMigrateHelper.CompareTablesList.Count; i++)
            {
                // Elements are converted with ToString and trimmed, so the lists can hold any
                // object whose string form is the table name.
                generateTableScript(m_DBMigrateHelper.CompareTablesList[i].ToString().Trim());
            }

            for (int i = 0; i < m_DBMigrateHelper.DifferentTablesList.Count; i++)
            {
                generateTableScript(m_DBMigrateHelper.DifferentTablesList[i].ToString().Trim());
            }

            for (int i = 0; i < m_DBMigrateHelper.TablesListNotDifferentCompare.Count; i++)
            {
                generateTableScript(m_DBMigrateHelper.TablesListNotDifferentCompare[i].ToString().Trim());
                if (!checkContinue())
                {
                    MigrateRunning = false;
                    // Break ends this method here because nothing follows the last loop.
                    break;
                }
            }
        }
    }
}
