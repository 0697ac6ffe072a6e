/*
 * A DataSet subclass that keeps typed references to its schema tables (database, tables, columns,
 * indexes, keys, constraints, triggers, procedures, functions and views) and to the named
 * DataRelation objects between them. InitVars fills these references by looking up each table and
 * relation by its string name in the base Tables and Relations collections. It also runs the
 * table-level InitVars on every table it finds. The public properties only return the cached
 * fields, so they show whatever InitVars last found. A table or relation missing from the
 * collections leaves its field null, and changes to the collections are not seen until InitVars
 * runs again.
 */
namespace PelriLix.Storage {
    using System;
    using System.Data;
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class DBDSReportAllObject : DataSet {
        
        /// <summary>
        /// Cached reference to the table named "DB". It is set only by InitVars and returned
        /// unchanged by the DB property, so it stays null until InitVars finds a table with that
        /// name.
        /// </summary>
        private DBDataTable tableDB;
        
        /// <summary>
        /// Backs the table stored under the plain name "Table". The field and its type have a
        /// leading underscore, but the lookup key in InitVars stays "Table", so renaming the field
        /// does not change which table is bound.
        /// </summary>
        private _TableDataTable table_Table;
        
        /// <summary>
        /// Each table field from here on follows the same rule as tableDB. It is assigned in
        /// InitVars from base.Tables by a key equal to its property name, and it is null when no
        /// table has that key.
        /// </summary>
        private ColumnDataTable tableColumn;
        
        private ColumnDetailDataTable tableColumnDetail;
        
        private IndexDataTable tableIndex;
        
        private IndexDetailsDataTable tableIndexDetails;
        
        private IndexColumnDataTable tableIndexColumn;
        
        /// <summary>
        /// Holds the table keyed "fafaf". InitVars also binds relationIndexColumn_fafaf from the
        /// relation whose name joins "IndexColumn" and "fafaf", so renaming either table in the
        /// schema without renaming that relation leaves the two out of step.
        /// </summary>
        private fafafDataTable tablefafaf;
        
        private PrimaryKeyDataTable tablePrimaryKey;
        
        private PrimaryKeyDetailsDataTable tablePrimaryKeyDetails;
        
        private PKColumnDataTable tablePKColumn;
        
        private PKColumnDetailsDataTable tablePKColumnDetails;
        
        private UniqueIndexDataTable tableUniqueIndex;
        
        private UniqueIndexDetailsDataTable tableUniqueIndexDetails;
        
        private UniqueIndexColumnDataTable tableUniqueIndexColumn;
        
        private UniqueIndexColumnDetailsDataTable tableUniqueIndexColumnDetails;
        
        private TriggerDataTable tableTrigger;
        
        private TriggerDetailsDataTable tableTriggerDetails;
        
        private CheckConstraintDataTable tableCheckConstraint;
        
        private CheckConstraintDetailsDataTable tableCheckConstraintDetails;
        
        private ForeignKeyDataTable tableForeignKey;
        
        private ForeignKeyDetailsDataTable tableForeignKeyDetails;
        
        /// <summary>
        /// Holds the table keyed "FKRelationElement". By name it is paired with ForeignKey through
        /// the relation "ForeignKey_FKRelationElement", which InitVars stores in
        /// relationForeignKey_FKRelationElement.
        /// </summary>
        private FKRelationElementDataTable tableFKRelationElement;
        
        private StoreProcedureDataTable tableStoreProcedure;
        
        private ProcedureDetailDataTable tableProcedureDetail;
        
        private FunctionDataTable tableFunction;
        
        private FunctionDetailDataTable tableFunctionDetail;
        
        private ViewDataTable tableView;
        
        private ViewTextDetailDataTable tableViewTextDetail;
        
        private ViewColumnDataTable tableViewColumn;
        
        private ViewColumnDetailDataTable tableViewColumnDetail;
        
        /// <summary>
        /// Relation fields have no accessor here and are written only in InitVars, each from
        /// base.Relations by its name (this one from "ColumnColumnDetail"). If no relation has that
        /// name, the lookup yields null and the field is null.
        /// </summary>
        private global::System.Data.DataRelation relationColumnColumnDetail;
        
        private global::System.Data.DataRelation relationIndexColumn_fafaf;
        
        private global::System.Data.DataRelation relationIndex_IndexDetails;
        
        private global::System.Data.DataRelation relationIndex_IndexColumn;
        
        private global::System.Data.DataRelation relationPKColumn_PKColumnDetails;
        
        private global::System.Data.DataRelation relationPrimaryKey_PrimaryKeyDetails;
        
        private global::System.Data.DataRelation relationPrimaryKey_PKColumn;
        
        private global::System.Data.DataRelation relationUniqueIndexColumn_UniqueIndexColumnDetails;
        
        private global::System.Data.DataRelation relationUniqueIndex_UniqueIndexDetails;
        
        private global::System.Data.DataRelation relationUniqueIndex_UniqueIndexColumn;
        
        private global::System.Data.DataRelation relationTrigger_TriggerDetails;
        
        private global::System.Data.DataRelation relationCheckConstraint_CheckConstraintDetails;
        
        private global::System.Data.DataRelation relationForeignKey_ForeignKeyDetails;
        
        private global::System.Data.DataRelation relationForeignKey_FKRelationElement;
        
        /// <summary>
        /// Bound from the relation named "ITablesIColumn", exactly as spelled. The key must match
        /// the relation name in the schema, not the field name with its "relation" prefix.
        /// </summary>
        private global::System.Data.DataRelation relationITablesIColumn;
        
        /// <summary>
        /// The six relation fields named Table_… are bound by keys that start with "Table", which
        /// is the same key used for the table behind table_Table.
        /// </summary>
        private global::System.Data.DataRelation relationTable_Index;
        
        private global::System.Data.DataRelation relationTable_PrimaryKey;
        
        private global::System.Data.DataRelation relationTable_UniqueIndex;
        
        private global::System.Data.DataRelation relationTable_Trigger;
        
        private global::System.Data.DataRelation relationTable_CheckConstraint;
        
        private global::System.Data.DataRelation relationTable_ForeignKey;
        
        private global::System.Data.DataRelation relationStoreProcedureProcedureDetail;
        
        private global::System.Data.DataRelation relationFunctionFunctionDetail;
        
        private global::System.Data.DataRelation relationViewColumnViewColumnDetail;
        
        private global::System.Data.DataRelation relationViewViewText;
        
        private global::System.Data.DataRelation relationViewViewColumn;
        
        /// <summary>
        /// Returns the field cached by InitVars without reading base.Tables. If the tables are
        /// replaced or removed later, this property still returns the old object, or null, until
        /// InitVars runs again.
        /// </summary>
        public DBDataTable DB {
            get {
                return this.tableDB;
            }
        }
        
        public ColumnDataTable Column {
            get {
                return this.tableColumn;
            }
        }
        
        public ColumnDetailDataTable ColumnDetail {
            get {
                return this.tableColumnDetail;
            }
        }
        
        public IndexDataTable Index {
            get {
                return this.tableIndex;
            }
        }
        
        public IndexDetailsDataTable IndexDetails {
            get {
                return this.tableIndexDetails;
            }
        }
        
        public IndexColumnDataTable IndexColumn {
            get {
                return this.tableIndexColumn;
            }
        }
        
        /// <summary>
        /// Same caching rule as DB: the value is whatever InitVars last stored for the key "fafaf",
        /// and it is null when that table was absent.
        /// </summary>
        public fafafDataTable fafaf {
            get {
                return this.tablefafaf;
            }
        }
        
        public PrimaryKeyDataTable PrimaryKey {
            get {
                return this.tablePrimaryKey;
            }
        }
        
        public PrimaryKeyDetailsDataTable PrimaryKeyDetails {
            get {
                return this.tablePrimaryKeyDetails;
            }
        }
        
        public PKColumnDataTable PKColumn {
            get {
                return this.tablePKColumn;
            }
        }
        
        public PKColumnDetailsDataTable PKColumnDetails {
            get {
                return this.tablePKColumnDetails;
            }
        }
        
        public UniqueIndexDataTable UniqueIndex {
            get {
                return this.tableUniqueIndex;
            }
        }
        
        public UniqueIndexDetailsDataTable UniqueIndexDetails {
            get {
                return this.tableUniqueIndexDetails;
            }
        }
        
        public UniqueIndexColumnDataTable UniqueIndexColumn {
            get {
                return this.tableUniqueIndexColumn;
            }
        }
        
        public UniqueIndexColumnDetailsDataTable UniqueIndexColumnDetails {
            get {
                return this.tableUniqueIndexColumnDetails;
            }
        }
        
        public TriggerDataTable Trigger {
            get {
                return this.tableTrigger;
            }
        }
        
        public TriggerDetailsDataTable TriggerDetails {
            get {
                return this.tableTriggerDetails;
            }
        }
        
        public CheckConstraintDataTable CheckConstraint {
            get {
                return this.tableCheckConstraint;
            }
        }
        
        public CheckConstraintDetailsDataTable CheckConstraintDetails {
            get {
                return this.tableCheckConstraintDetails;
            }
        }
        
        /// <summary>
        /// Returns the table cached under "ForeignKey". Its relations to ForeignKeyDetails and
        /// FKRelationElement are reached through the relation fields, not through this property.
        /// </summary>
        public ForeignKeyDataTable ForeignKey {
            get {
                return this.tableForeignKey;
            }
        }
        
        public ForeignKeyDetailsDataTable ForeignKeyDetails {
            get {
                return this.tableForeignKeyDetails;
            }
        }
        
        public FKRelationElementDataTable FKRelationElement {
            get {
                return this.tableFKRelationElement;
            }
        }
        
        public StoreProcedureDataTable StoreProcedure {
            get {
                return this.tableStoreProcedure;
            }
        }
        
        public ProcedureDetailDataTable ProcedureDetail {
            get {
                return this.tableProcedureDetail;
            }
        }
        
        public FunctionDataTable Function {
            get {
                return this.tableFunction;
            }
        }
        
        public FunctionDetailDataTable FunctionDetail {
            get {
                return this.tableFunctionDetail;
            }
        }
        
        public ViewDataTable View {
            get {
                return this.tableView;
            }
        }
        
        public ViewTextDetailDataTable ViewTextDetail {
            get {
                return this.tableViewTextDetail;
            }
        }
        
        public ViewColumnDataTable ViewColumn {
            get {
                return this.tableViewColumn;
            }
        }
        
        /// <summary>
        /// The last typed table accessor. Like the others it does no lookup of its own and depends
        /// entirely on InitVars having run after the table was added.
        /// </summary>
        public ViewColumnDetailDataTable ViewColumnDetail {
            get {
                return this.tableViewColumnDetail;
            }
        }
        
        /// <summary>
        /// Rebinds every cached table and relation field to the objects currently in base.Tables
        /// and base.Relations, matching each by its string name. Every call overwrites all fields,
        /// so a table removed since the last call sets its field back to null. Being internal, it
        /// can be called by other code in the same assembly whenever the set's contents change.
        /// </summary>
        internal void InitVars() {
            // Tables["DB"] yields null when no table has that name, and casting null passes null
            // through. A table with that name but a different class makes the cast throw
            // InvalidCastException, which ends InitVars and leaves the later fields holding their
            // previous values.
            this.tableDB = ((DBDataTable)(base.Tables["DB"]));
            // This null check lets a set that lacks this table still bind the rest. The table's
            // own InitVars is called only on a table that was found, never on null.
            if ((this.tableDB != null)) {
                this.tableDB.InitVars();
            }
            // The same three steps repeat for each table below: look up by name, cast to the typed
            // table class, then initialise it if present. Only the key "Table" differs from its
            // field name, which is table_Table.
            this.table_Table = ((_TableDataTable)(base.Tables["Table"]));
            if ((this.table_Table != null)) {
                this.table_Table.InitVars();
            }
            this.tableColumn = ((ColumnDataTable)(base.Tables["Column"]));
            if ((this.tableColumn != null)) {
                this.tableColumn.InitVars();
            }
            this.tableColumnDetail = ((ColumnDetailDataTable)(base.Tables["ColumnDetail"]));
            if ((this.tableColumnDetail != null)) {
                this.tableColumnDetail.InitVars();
            }
            this.tableIndex = ((IndexDataTable)(base.Tables["Index"]));
            if ((this.tableIndex != null)) {
                this.tableIndex.InitVars();
            }
            this.tableIndexDetails = ((IndexDetailsDataTable)(base.Tables["IndexDetails"]));
            if ((this.tableIndexDetails != null)) {
                this.tableIndexDetails.InitVars();
            }
            this.tableIndexColumn = ((IndexColumnDataTable)(base.Tables["IndexColumn"]));
            if ((this.tableIndexColumn != null)) {
                this.tableIndexColumn.InitVars();
            }
            // Same pattern for "fafaf". An exception thrown from its own InitVars would also stop
            // the primary-key, constraint, procedure, function and view tables below from being
            // rebound.
            this.tablefafaf = ((fafafDataTable)(base.Tables["fafaf"]));
            if ((this.tablefafaf != null)) {
                this.tablefafaf.InitVars();
            }
            this.tablePrimaryKey = ((PrimaryKeyDataTable)(base.Tables["PrimaryKey"]));
            if ((this.tablePrimaryKey != null)) {
                this.tablePrimaryKey.InitVars();
            }
            this.tablePrimaryKeyDetails = ((PrimaryKeyDetailsDataTable)(base.Tables["PrimaryKeyDetails"]));
            if ((this.tablePrimaryKeyDetails != null)) {
                this.tablePrimaryKeyDetails.InitVars();
            }
            this.tablePKColumn = ((PKColumnDataTable)(base.Tables["PKColumn"]));
            if ((this.tablePKColumn != null)) {
                this.tablePKColumn.InitVars();
            }
            this.tablePKColumnDetails = ((PKColumnDetailsDataTable)(base.Tables["PKColumnDetails"]));
            if ((this.tablePKColumnDetails != null)) {
                this.tablePKColumnDetails.InitVars();
            }
            this.tableUniqueIndex = ((UniqueIndexDataTable)(base.Tables["UniqueIndex"]));
            if ((this.tableUniqueIndex != null)) {
                this.tableUniqueIndex.InitVars();
            }
            this.tableUniqueIndexDetails = ((UniqueIndexDetailsDataTable)(base.Tables["UniqueIndexDetails"]));
            if ((this.tableUniqueIndexDetails != null)) {
                this.tableUniqueIndexDetails.InitVars();
            }
            this.tableUniqueIndexColumn = ((UniqueIndexColumnDataTable)(base.Tables["UniqueIndexColumn"]));
            if ((this.tableUniqueIndexColumn != null)) {
                this.tableUniqueIndexColumn.InitVars();
            }
            this.tableUniqueIndexColumnDetails = ((UniqueIndexColumnDetailsDataTable)(base.Tables["UniqueIndexColumnDetails"]));
            if ((this.tableUniqueIndexColumnDetails != null)) {
                this.tableUniqueIndexColumnDetails.InitVars();
            }
            this.tableTrigger = ((TriggerDataTable)(base.Tables["Trigger"]));
            if ((this.tableTrigger != null)) {
                this.tableTrigger.InitVars();
            }
            this.tableTriggerDetails = ((TriggerDetailsDataTable)(base.Tables["TriggerDetails"]));
            if ((this.tableTriggerDetails != null)) {
                this.tableTriggerDetails.InitVars();
            }
            this.tableCheckConstraint = ((CheckConstraintDataTable)(base.Tables["CheckConstraint"]));
            if ((this.tableCheckConstraint != null)) {
                this.tableCheckConstraint.InitVars();
            }
            this.tableCheckConstraintDetails = ((CheckConstraintDetailsDataTable)(base.Tables["CheckConstraintDetails"]));
            if ((this.tableCheckConstraintDetails != null)) {
                this.tableCheckConstraintDetails.InitVars();
            }
            this.tableForeignKey = ((ForeignKeyDataTable)(base.Tables["ForeignKey"]));
            if ((this.tableForeignKey != null)) {
                this.tableForeignKey.InitVars();
            }
            this.tableForeignKeyDetails = ((ForeignKeyDetailsDataTable)(base.Tables["ForeignKeyDetails"]));
            if ((this.tableForeignKeyDetails != null)) {
                this.tableForeignKeyDetails.InitVars();
            }
            this.tableFKRelationElement = ((FKRelationElementDataTable)(base.Tables["FKRelationElement"]));
            if ((this.tableFKRelationElement != null)) {
                this.tableFKRelationElement.InitVars();
            }
            this.tableStoreProcedure = ((StoreProcedureDataTable)(base.Tables["StoreProcedure"]));
            if ((this.tableStoreProcedure != null)) {
                this.tableStoreProcedure.InitVars();
            }
            this.tableProcedureDetail = ((ProcedureDetailDataTable)(base.Tables["ProcedureDetail"]));
            if ((this.tableProcedureDetail != null)) {
                this.tableProcedureDetail.InitVars();
            }
            this.tableFunction = ((FunctionDataTable)(base.Tables["Function"]));
            if ((this.tableFunction != null)) {
                this.tableFunction.InitVars();
            }
            this.tableFunctionDetail = ((FunctionDetailDataTable)(base.Tables["FunctionDetail"]));
            if ((this.tableFunctionDetail != null)) {
                this.tableFunctionDetail.InitVars();
            }
            this.tableView = ((ViewDataTable)(base.Tables["View"]));
            if ((this.tableView != null)) {
                this.tableView.InitVars();
            }
            this.tableViewTextDetail = ((ViewTextDetailDataTable)(base.Tables["ViewTextDetail"]));
            if ((this.tableViewTextDetail != null)) {
                this.tableViewTextDetail.InitVars();
            }
            this.tableViewColumn = ((ViewColumnDataTable)(base.Tables["ViewColumn"]));
            if ((this.tableViewColumn != null)) {
                this.tableViewColumn.InitVars();
            }
            // This is the final table lookup, so by the next line every table field holds either
            // the current table or null.
            this.tableViewColumnDetail = ((ViewColumnDetailDataTable)(base.Tables["ViewColumnDetail"]));
            if ((this.tableViewColumnDetail != null)) {
                this.tableViewColumnDetail.InitVars();
            }
            // Relation lookups do no cast and call nothing on the result, so a missing relation
            // only leaves a null field and cannot throw here. Example: with no relation named
            // "ColumnColumnDetail", relationColumnColumnDetail becomes null and binding continues
            // with "IndexColumn_fafaf".
            this.relationColumnColumnDetail = base.Relations["ColumnColumnDetail"];
            this.relationIndexColumn_fafaf = base.Relations["IndexColumn_fafaf"];
            this.relationIndex_IndexDetails = base.Relations["Index_IndexDetails"];
            this.relationIndex_IndexColumn = base.Relations["Index_IndexColumn"];
            this.relationPKColumn_PKColumnDetails = base.Relations["PKColumn_PKColumnDetails"];
            this.relationPrimaryKey_PrimaryKeyDetails = base.Relations["PrimaryKey_PrimaryKeyDetails"];
            this.relationPrimaryKey_PKColumn = base.Relations["PrimaryKey_PKColumn"];
            this.relationUniqueIndexColumn_UniqueIndexColumnDetails = base.Relations["UniqueIndexColumn_UniqueIndexColumnDetails"];
            this.relationUniqueIndex_UniqueIndexDetails = base.Relations["UniqueIndex_UniqueIndexDetails"];
            this.relationUniqueIndex_UniqueIndexColumn = base.Relations["UniqueIndex_UniqueIndexColumn"];
            this.relationTrigger_TriggerDetails = base.Relations["Trigger_TriggerDetails"];
            this.relationCheckConstraint_CheckConstraintDetails = base.Relations["CheckConstraint_CheckConstraintDetails"];
            this.relationForeignKey_ForeignKeyDetails = base.Relations["ForeignKey_ForeignKeyDetails"];
            this.relationForeignKey_FKRelationElement = base.Relations["ForeignKey_FKRelationElement"];
            // The key is taken as written. It must match the relation's name in the schema, while
            // the field name only adds the "relation" prefix.
            this.relationITablesIColumn = base.Relations["ITablesIColumn"];
            this.relationTable_Index = base.Relations["Table_Index"];
            this.relationTable_PrimaryKey = base.Relations["Table_PrimaryKey"];
            this.relationTable_UniqueIndex = base.Relations["Table_UniqueIndex"];
            this.relationTable_Trigger = base.Relations["Table_Trigger"];
            this.relationTable_CheckConstraint = base.Relations["Table_CheckConstraint"];
            this.relationTable_ForeignKey = base.Relations["Table_ForeignKey"];
            // These last five relation lookups cover procedures, functions and views. Their keys
            // join names with no underscore, so each must match its relation's name exactly,
            // character for character.
            this.relationStoreProcedureProcedureDetail = base.Relations["StoreProcedureProcedureDetail"];
            this.relationFunctionFunctionDetail = base.Relations["FunctionFunctionDetail"];
            this.relationViewColumnViewColumnDetail = base.Relations["ViewColumnViewColumnDetail"];
            this.relationViewViewText = base.Relations["ViewViewText"];
            // This is the last assignment. When InitVars returns, every table and relation field
            // reflects the collections as they were during this call.
            this.relationViewViewColumn = base.Relations["ViewViewColumn"];
        }
    }
}
#pragma warning restore 1591
