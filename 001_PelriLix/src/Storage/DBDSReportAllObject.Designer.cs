#pragma warning disable 1591

namespace PelriLix.Storage {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class DBDSReportAllObject : global::System.Data.DataSet {
        
        private void InitClass() {
            this.DataSetName = "DBDSReportAllObject";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/DBDSReportAllObject.xsd";
            this.Locale = new global::System.Globalization.CultureInfo("en-US");
            this.CaseSensitive = false;
            this.EnforceConstraints = true;
            this.tableDB = new DBDataTable();
            base.Tables.Add(this.tableDB);
            this.table_Table = new _TableDataTable();
            base.Tables.Add(this.table_Table);
            this.tableColumn = new ColumnDataTable();
            base.Tables.Add(this.tableColumn);
            this.tableColumnDetail = new ColumnDetailDataTable();
            base.Tables.Add(this.tableColumnDetail);
            this.tableIndex = new IndexDataTable();
            base.Tables.Add(this.tableIndex);
            this.tableIndexDetails = new IndexDetailsDataTable();
            base.Tables.Add(this.tableIndexDetails);
            this.tableIndexColumn = new IndexColumnDataTable();
            base.Tables.Add(this.tableIndexColumn);
            this.tablefafaf = new fafafDataTable();
            base.Tables.Add(this.tablefafaf);
            this.tablePrimaryKey = new PrimaryKeyDataTable();
            base.Tables.Add(this.tablePrimaryKey);
            this.tablePrimaryKeyDetails = new PrimaryKeyDetailsDataTable();
            base.Tables.Add(this.tablePrimaryKeyDetails);
            this.tablePKColumn = new PKColumnDataTable();
            base.Tables.Add(this.tablePKColumn);
            this.tablePKColumnDetails = new PKColumnDetailsDataTable();
            base.Tables.Add(this.tablePKColumnDetails);
            this.tableUniqueIndex = new UniqueIndexDataTable();
            base.Tables.Add(this.tableUniqueIndex);
            this.tableUniqueIndexDetails = new UniqueIndexDetailsDataTable();
            base.Tables.Add(this.tableUniqueIndexDetails);
            this.tableUniqueIndexColumn = new UniqueIndexColumnDataTable();
            base.Tables.Add(this.tableUniqueIndexColumn);
            this.tableUniqueIndexColumnDetails = new UniqueIndexColumnDetailsDataTable();
            base.Tables.Add(this.tableUniqueIndexColumnDetails);
            this.tableTrigger = new TriggerDataTable();
            base.Tables.Add(this.tableTrigger);
            this.tableTriggerDetails = new TriggerDetailsDataTable();
            base.Tables.Add(this.tableTriggerDetails);
            this.tableCheckConstraint = new CheckConstraintDataTable();
            base.Tables.Add(this.tableCheckConstraint);
            this.tableCheckConstraintDetails = new CheckConstraintDetailsDataTable();
            base.Tables.Add(this.tableCheckConstraintDetails);
            this.tableForeignKey = new ForeignKeyDataTable();
            base.Tables.Add(this.tableForeignKey);
            this.tableForeignKeyDetails = new ForeignKeyDetailsDataTable();
            base.Tables.Add(this.tableForeignKeyDetails);
            this.tableFKRelationElement = new FKRelationElementDataTable();
            base.Tables.Add(this.tableFKRelationElement);
            this.tableStoreProcedure = new StoreProcedureDataTable();
            base.Tables.Add(this.tableStoreProcedure);
            this.tableProcedureDetail = new ProcedureDetailDataTable();
            base.Tables.Add(this.tableProcedureDetail);
            this.tableFunction = new FunctionDataTable();
            base.Tables.Add(this.tableFunction);
            this.tableFunctionDetail = new FunctionDetailDataTable();
            base.Tables.Add(this.tableFunctionDetail);
            this.tableView = new ViewDataTable();
            base.Tables.Add(this.tableView);
            this.tableViewTextDetail = new ViewTextDetailDataTable();
            base.Tables.Add(this.tableViewTextDetail);
            this.tableViewColumn = new ViewColumnDataTable();
            base.Tables.Add(this.tableViewColumn);
            this.tableViewColumnDetail = new ViewColumnDetailDataTable();
            base.Tables.Add(this.tableViewColumnDetail);
            global::System.Data.ForeignKeyConstraint fkc;
            fkc = new global::System.Data.ForeignKeyConstraint("ITablesIColumn", new global::System.Data.DataColumn[] {
                        this.table_Table.TableNameColumn}, new global::System.Data.DataColumn[] {
                        this.tableColumn.TableNameColumn});
            this.tableColumn.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("ColumnColumnDetail", new global::System.Data.DataColumn[] {
                        this.tableColumn.ColumnNameColumn,
                        this.tableColumn.TableNameColumn}, new global::System.Data.DataColumn[] {
                        this.tableColumnDetail.ColumnNameColumn,
                        this.tableColumnDetail.TableNameColumn});
            this.tableColumnDetail.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("Table_Index", new global::System.Data.DataColumn[] {
                        this.table_Table.Table_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableIndex.Table_IdColumn});
            this.tableIndex.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("Index_IndexDetails", new global::System.Data.DataColumn[] {
                        this.tableIndex.Index_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableIndexDetails.Index_IdColumn});
            this.tableIndexDetails.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("Index_IndexColumn", new global::System.Data.DataColumn[] {
                        this.tableIndex.Index_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableIndexColumn.Index_IdColumn});
            this.tableIndexColumn.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("IndexColumn_fafaf", new global::System.Data.DataColumn[] {
                        this.tableIndexColumn.IndexColumn_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablefafaf.IndexColumn_IdColumn});
            this.tablefafaf.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("Table_PrimaryKey", new global::System.Data.DataColumn[] {
                        this.table_Table.Table_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablePrimaryKey.Table_IdColumn});
            this.tablePrimaryKey.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("PrimaryKey_PrimaryKeyDetails", new global::System.Data.DataColumn[] {
                        this.tablePrimaryKey.PrimaryKey_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablePrimaryKeyDetails.PrimaryKey_IdColumn});
            this.tablePrimaryKeyDetails.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("PrimaryKey_PKColumn", new global::System.Data.DataColumn[] {
                        this.tablePrimaryKey.PrimaryKey_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablePKColumn.PrimaryKey_IdColumn});
            this.tablePKColumn.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("PKColumn_PKColumnDetails", new global::System.Data.DataColumn[] {
                        this.tablePKColumn.PKColumn_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablePKColumnDetails.PKColumn_IdColumn});
            this.tablePKColumnDetails.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("Table_UniqueIndex", new global::System.Data.DataColumn[] {
                        this.table_Table.Table_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableUniqueIndex.Table_IdColumn});
            this.tableUniqueIndex.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("UniqueIndex_UniqueIndexDetails", new global::System.Data.DataColumn[] {
                        this.tableUniqueIndex.UniqueIndex_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableUniqueIndexDetails.UniqueIndex_IdColumn});
            this.tableUniqueIndexDetails.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("UniqueIndex_UniqueIndexColumn", new global::System.Data.DataColumn[] {
                        this.tableUniqueIndex.UniqueIndex_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableUniqueIndexColumn.UniqueIndex_IdColumn});
            this.tableUniqueIndexColumn.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("UniqueIndexColumn_UniqueIndexColumnDetails", new global::System.Data.DataColumn[] {
                        this.tableUniqueIndexColumn.UniqueIndexColumn_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableUniqueIndexColumnDetails.UniqueIndexColumn_IdColumn});
            this.tableUniqueIndexColumnDetails.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("Table_Trigger", new global::System.Data.DataColumn[] {
                        this.table_Table.Table_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableTrigger.Table_IdColumn});
            this.tableTrigger.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("Trigger_TriggerDetails", new global::System.Data.DataColumn[] {
                        this.tableTrigger.Trigger_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableTriggerDetails.Trigger_IdColumn});
            this.tableTriggerDetails.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("Table_CheckConstraint", new global::System.Data.DataColumn[] {
                        this.table_Table.Table_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableCheckConstraint.Table_IdColumn});
            this.tableCheckConstraint.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("CheckConstraint_CheckConstraintDetails", new global::System.Data.DataColumn[] {
                        this.tableCheckConstraint.CheckConstraint_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableCheckConstraintDetails.CheckConstraint_IdColumn});
            this.tableCheckConstraintDetails.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("Table_ForeignKey", new global::System.Data.DataColumn[] {
                        this.table_Table.Table_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableForeignKey.Table_IdColumn});
            this.tableForeignKey.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("ForeignKey_ForeignKeyDetails", new global::System.Data.DataColumn[] {
                        this.tableForeignKey.ForeignKey_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableForeignKeyDetails.ForeignKey_IdColumn});
            this.tableForeignKeyDetails.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("ForeignKey_FKRelationElement", new global::System.Data.DataColumn[] {
                        this.tableForeignKey.ForeignKey_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableFKRelationElement.ForeignKey_IdColumn});
            this.tableFKRelationElement.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("StoreProcedureProcedureDetail", new global::System.Data.DataColumn[] {
                        this.tableStoreProcedure.ProcedureNameColumn}, new global::System.Data.DataColumn[] {
                        this.tableProcedureDetail.ProcedureNameColumn});
            this.tableProcedureDetail.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FunctionFunctionDetail", new global::System.Data.DataColumn[] {
                        this.tableFunction.FunctionNameColumn}, new global::System.Data.DataColumn[] {
                        this.tableFunctionDetail.FunctionNameColumn});
            this.tableFunctionDetail.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("ViewViewText", new global::System.Data.DataColumn[] {
                        this.tableView.ViewNameColumn}, new global::System.Data.DataColumn[] {
                        this.tableViewTextDetail.ViewNameColumn});
            this.tableViewTextDetail.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("ViewViewColumn", new global::System.Data.DataColumn[] {
                        this.tableView.ViewNameColumn}, new global::System.Data.DataColumn[] {
                        this.tableViewColumn.ViewNameColumn});
            this.tableViewColumn.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("ViewColumnViewColumnDetail", new global::System.Data.DataColumn[] {
                        this.tableViewColumn.ColumnNameColumn,
                        this.tableViewColumn.ViewNameColumn}, new global::System.Data.DataColumn[] {
                        this.tableViewColumnDetail.ColumnNameColumn,
                        this.tableViewColumnDetail.ViewNameColumn});
            this.tableViewColumnDetail.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            this.relationColumnColumnDetail = new global::System.Data.DataRelation("ColumnColumnDetail", new global::System.Data.DataColumn[] {
                        this.tableColumn.ColumnNameColumn,
                        this.tableColumn.TableNameColumn}, new global::System.Data.DataColumn[] {
                        this.tableColumnDetail.ColumnNameColumn,
                        this.tableColumnDetail.TableNameColumn}, false);
            this.relationColumnColumnDetail.Nested = true;
            this.Relations.Add(this.relationColumnColumnDetail);
            this.relationIndexColumn_fafaf = new global::System.Data.DataRelation("IndexColumn_fafaf", new global::System.Data.DataColumn[] {
                        this.tableIndexColumn.IndexColumn_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablefafaf.IndexColumn_IdColumn}, false);
            this.relationIndexColumn_fafaf.Nested = true;
            this.Relations.Add(this.relationIndexColumn_fafaf);
            this.relationIndex_IndexDetails = new global::System.Data.DataRelation("Index_IndexDetails", new global::System.Data.DataColumn[] {
                        this.tableIndex.Index_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableIndexDetails.Index_IdColumn}, false);
            this.relationIndex_IndexDetails.Nested = true;
            this.Relations.Add(this.relationIndex_IndexDetails);
            this.relationIndex_IndexColumn = new global::System.Data.DataRelation("Index_IndexColumn", new global::System.Data.DataColumn[] {
                        this.tableIndex.Index_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableIndexColumn.Index_IdColumn}, false);
            this.relationIndex_IndexColumn.Nested = true;
            this.Relations.Add(this.relationIndex_IndexColumn);
            this.relationPKColumn_PKColumnDetails = new global::System.Data.DataRelation("PKColumn_PKColumnDetails", new global::System.Data.DataColumn[] {
                        this.tablePKColumn.PKColumn_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablePKColumnDetails.PKColumn_IdColumn}, false);
            this.relationPKColumn_PKColumnDetails.Nested = true;
            this.Relations.Add(this.relationPKColumn_PKColumnDetails);
            this.relationPrimaryKey_PrimaryKeyDetails = new global::System.Data.DataRelation("PrimaryKey_PrimaryKeyDetails", new global::System.Data.DataColumn[] {
                        this.tablePrimaryKey.PrimaryKey_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablePrimaryKeyDetails.PrimaryKey_IdColumn}, false);
            this.relationPrimaryKey_PrimaryKeyDetails.Nested = true;
            this.Relations.Add(this.relationPrimaryKey_PrimaryKeyDetails);
            this.relationPrimaryKey_PKColumn = new global::System.Data.DataRelation("PrimaryKey_PKColumn", new global::System.Data.DataColumn[] {
                        this.tablePrimaryKey.PrimaryKey_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablePKColumn.PrimaryKey_IdColumn}, false);
            this.relationPrimaryKey_PKColumn.Nested = true;
            this.Relations.Add(this.relationPrimaryKey_PKColumn);
            this.relationUniqueIndexColumn_UniqueIndexColumnDetails = new global::System.Data.DataRelation("UniqueIndexColumn_UniqueIndexColumnDetails", new global::System.Data.DataColumn[] {
                        this.tableUniqueIndexColumn.UniqueIndexColumn_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableUniqueIndexColumnDetails.UniqueIndexColumn_IdColumn}, false);
            this.relationUniqueIndexColumn_UniqueIndexColumnDetails.Nested = true;
            this.Relations.Add(this.relationUniqueIndexColumn_UniqueIndexColumnDetails);
            this.relationUniqueIndex_UniqueIndexDetails = new global::System.Data.DataRelation("UniqueIndex_UniqueIndexDetails", new global::System.Data.DataColumn[] {
                        this.tableUniqueIndex.UniqueIndex_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableUniqueIndexDetails.UniqueIndex_IdColumn}, false);
            this.relationUniqueIndex_UniqueIndexDetails.Nested = true;
            this.Relations.Add(this.relationUniqueIndex_UniqueIndexDetails);
            this.relationUniqueIndex_UniqueIndexColumn = new global::System.Data.DataRelation("UniqueIndex_UniqueIndexColumn", new global::System.Data.DataColumn[] {
                        this.tableUniqueIndex.UniqueIndex_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableUniqueIndexColumn.UniqueIndex_IdColumn}, false);
            this.relationUniqueIndex_UniqueIndexColumn.Nested = true;
            this.Relations.Add(this.relationUniqueIndex_UniqueIndexColumn);
            this.relationTrigger_TriggerDetails = new global::System.Data.DataRelation("Trigger_TriggerDetails", new global::System.Data.DataColumn[] {
                        this.tableTrigger.Trigger_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableTriggerDetails.Trigger_IdColumn}, false);
            this.relationTrigger_TriggerDetails.Nested = true;
            this.Relations.Add(this.relationTrigger_TriggerDetails);
            this.relationCheckConstraint_CheckConstraintDetails = new global::System.Data.DataRelation("CheckConstraint_CheckConstraintDetails", new global::System.Data.DataColumn[] {
                        this.tableCheckConstraint.CheckConstraint_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableCheckConstraintDetails.CheckConstraint_IdColumn}, false);
            this.relationCheckConstraint_CheckConstraintDetails.Nested = true;
            this.Relations.Add(this.relationCheckConstraint_CheckConstraintDetails);
            this.relationForeignKey_ForeignKeyDetails = new global::System.Data.DataRelation("ForeignKey_ForeignKeyDetails", new global::System.Data.DataColumn[] {
                        this.tableForeignKey.ForeignKey_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableForeignKeyDetails.ForeignKey_IdColumn}, false);
            this.relationForeignKey_ForeignKeyDetails.Nested = true;
            this.Relations.Add(this.relationForeignKey_ForeignKeyDetails);
            this.relationForeignKey_FKRelationElement = new global::System.Data.DataRelation("ForeignKey_FKRelationElement", new global::System.Data.DataColumn[] {
                        this.tableForeignKey.ForeignKey_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableFKRelationElement.ForeignKey_IdColumn}, false);
            this.relationForeignKey_FKRelationElement.Nested = true;
            this.Relations.Add(this.relationForeignKey_FKRelationElement);
            this.relationITablesIColumn = new global::System.Data.DataRelation("ITablesIColumn", new global::System.Data.DataColumn[] {
                        this.table_Table.TableNameColumn}, new global::System.Data.DataColumn[] {
                        this.tableColumn.TableNameColumn}, false);
            this.relationITablesIColumn.Nested = true;
            this.Relations.Add(this.relationITablesIColumn);
            this.relationTable_Index = new global::System.Data.DataRelation("Table_Index", new global::System.Data.DataColumn[] {
                        this.table_Table.Table_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableIndex.Table_IdColumn}, false);
            this.relationTable_Index.Nested = true;
            this.Relations.Add(this.relationTable_Index);
            this.relationTable_PrimaryKey = new global::System.Data.DataRelation("Table_PrimaryKey", new global::System.Data.DataColumn[] {
                        this.table_Table.Table_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablePrimaryKey.Table_IdColumn}, false);
            this.relationTable_PrimaryKey.Nested = true;
            this.Relations.Add(this.relationTable_PrimaryKey);
            this.relationTable_UniqueIndex = new global::System.Data.DataRelation("Table_UniqueIndex", new global::System.Data.DataColumn[] {
                        this.table_Table.Table_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableUniqueIndex.Table_IdColumn}, false);
            this.relationTable_UniqueIndex.Nested = true;
            this.Relations.Add(this.relationTable_UniqueIndex);
            this.relationTable_Trigger = new global::System.Data.DataRelation("Table_Trigger", new global::System.Data.DataColumn[] {
                        this.table_Table.Table_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableTrigger.Table_IdColumn}, false);
            this.relationTable_Trigger.Nested = true;
            this.Relations.Add(this.relationTable_Trigger);
            this.relationTable_CheckConstraint = new global::System.Data.DataRelation("Table_CheckConstraint", new global::System.Data.DataColumn[] {
                        this.table_Table.Table_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableCheckConstraint.Table_IdColumn}, false);
            this.relationTable_CheckConstraint.Nested = true;
            this.Relations.Add(this.relationTable_CheckConstraint);
            this.relationTable_ForeignKey = new global::System.Data.DataRelation("Table_ForeignKey", new global::System.Data.DataColumn[] {
                        this.table_Table.Table_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableForeignKey.Table_IdColumn}, false);
            this.relationTable_ForeignKey.Nested = true;
            this.Relations.Add(this.relationTable_ForeignKey);
            this.relationStoreProcedureProcedureDetail = new global::System.Data.DataRelation("StoreProcedureProcedureDetail", new global::System.Data.DataColumn[] {
                        this.tableStoreProcedure.ProcedureNameColumn}, new global::System.Data.DataColumn[] {
                        this.tableProcedureDetail.ProcedureNameColumn}, false);
            this.relationStoreProcedureProcedureDetail.Nested = true;
            this.Relations.Add(this.relationStoreProcedureProcedureDetail);
            this.relationFunctionFunctionDetail = new global::System.Data.DataRelation("FunctionFunctionDetail", new global::System.Data.DataColumn[] {
                        this.tableFunction.FunctionNameColumn}, new global::System.Data.DataColumn[] {
                        this.tableFunctionDetail.FunctionNameColumn}, false);
            this.relationFunctionFunctionDetail.Nested = true;
            this.Relations.Add(this.relationFunctionFunctionDetail);
            this.relationViewColumnViewColumnDetail = new global::System.Data.DataRelation("ViewColumnViewColumnDetail", new global::System.Data.DataColumn[] {
                        this.tableViewColumn.ColumnNameColumn,
                        this.tableViewColumn.ViewNameColumn}, new global::System.Data.DataColumn[] {
                        this.tableViewColumnDetail.ColumnNameColumn,
                        this.tableViewColumnDetail.ViewNameColumn}, false);
            this.relationViewColumnViewColumnDetail.Nested = true;
            this.Relations.Add(this.relationViewColumnViewColumnDetail);
            this.relationViewViewText = new global::System.Data.DataRelation("ViewViewText", new global::System.Data.DataColumn[] {
                        this.tableView.ViewNameColumn}, new global::System.Data.DataColumn[] {
                        this.tableViewTextDetail.ViewNameColumn}, false);
            this.relationViewViewText.Nested = true;
            this.Relations.Add(this.relationViewViewText);
            this.relationViewViewColumn = new global::System.Data.DataRelation("ViewViewColumn", new global::System.Data.DataColumn[] {
                        this.tableView.ViewNameColumn}, new global::System.Data.DataColumn[] {
                        this.tableViewColumn.ViewNameColumn}, false);
            this.relationViewViewColumn.Nested = true;
            this.Relations.Add(this.relationViewViewColumn);
        }
    }
}

#pragma warning restore 1591
