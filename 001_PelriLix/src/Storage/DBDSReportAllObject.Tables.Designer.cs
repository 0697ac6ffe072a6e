#pragma warning disable 1591

// The rest of DBDSReportAllObject beside DBDSReportAllObject.cs and DBDSReportAllObject.Designer.cs: the
// constructor, the _Table property and the 31 nested tables with their rows and row events. The column
// names and the Add*Row argument order follow DBReportHelper; the X_Id columns are the auto-numbered keys
// that the relations of DBDSReportAllObject.Designer.cs join on.
namespace PelriLix.Storage {
    
    
    public partial class DBDSReportAllObject : global::System.Data.DataSet {
        
        public DBDSReportAllObject() {
            this.BeginInit();
            this.InitClass();
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            this.Tables.CollectionChanged += schemaChangedHandler;
            this.Relations.CollectionChanged += schemaChangedHandler;
            this.EndInit();
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public _TableDataTable _Table {
            get {
                return this.table_Table;
            }
        }
        
        public override global::System.Data.DataSet Clone() {
            DBDSReportAllObject cln = ((DBDSReportAllObject)(base.Clone()));
            cln.InitVars();
            return cln;
        }
        
        private void SchemaChanged(object sender, global::System.ComponentModel.CollectionChangeEventArgs e) {
            if ((e.Action == global::System.ComponentModel.CollectionChangeAction.Remove)) {
                this.InitVars();
            }
        }
        
        public delegate void DBRowChangeEventHandler(object sender, DBRowChangeEvent e);
        
        public delegate void _TableRowChangeEventHandler(object sender, _TableRowChangeEvent e);
        
        public delegate void ColumnRowChangeEventHandler(object sender, ColumnRowChangeEvent e);
        
        public delegate void ColumnDetailRowChangeEventHandler(object sender, ColumnDetailRowChangeEvent e);
        
        public delegate void IndexRowChangeEventHandler(object sender, IndexRowChangeEvent e);
        
        public delegate void IndexDetailsRowChangeEventHandler(object sender, IndexDetailsRowChangeEvent e);
        
        public delegate void IndexColumnRowChangeEventHandler(object sender, IndexColumnRowChangeEvent e);
        
        public delegate void fafafRowChangeEventHandler(object sender, fafafRowChangeEvent e);
        
        public delegate void PrimaryKeyRowChangeEventHandler(object sender, PrimaryKeyRowChangeEvent e);
        
        public delegate void PrimaryKeyDetailsRowChangeEventHandler(object sender, PrimaryKeyDetailsRowChangeEvent e);
        
        public delegate void PKColumnRowChangeEventHandler(object sender, PKColumnRowChangeEvent e);
        
        public delegate void PKColumnDetailsRowChangeEventHandler(object sender, PKColumnDetailsRowChangeEvent e);
        
        public delegate void UniqueIndexRowChangeEventHandler(object sender, UniqueIndexRowChangeEvent e);
        
        public delegate void UniqueIndexDetailsRowChangeEventHandler(object sender, UniqueIndexDetailsRowChangeEvent e);
        
        public delegate void UniqueIndexColumnRowChangeEventHandler(object sender, UniqueIndexColumnRowChangeEvent e);
        
        public delegate void UniqueIndexColumnDetailsRowChangeEventHandler(object sender, UniqueIndexColumnDetailsRowChangeEvent e);
        
        public delegate void TriggerRowChangeEventHandler(object sender, TriggerRowChangeEvent e);
        
        public delegate void TriggerDetailsRowChangeEventHandler(object sender, TriggerDetailsRowChangeEvent e);
        
        public delegate void CheckConstraintRowChangeEventHandler(object sender, CheckConstraintRowChangeEvent e);
        
        public delegate void CheckConstraintDetailsRowChangeEventHandler(object sender, CheckConstraintDetailsRowChangeEvent e);
        
        public delegate void ForeignKeyRowChangeEventHandler(object sender, ForeignKeyRowChangeEvent e);
        
        public delegate void ForeignKeyDetailsRowChangeEventHandler(object sender, ForeignKeyDetailsRowChangeEvent e);
        
        public delegate void FKRelationElementRowChangeEventHandler(object sender, FKRelationElementRowChangeEvent e);
        
        public delegate void StoreProcedureRowChangeEventHandler(object sender, StoreProcedureRowChangeEvent e);
        
        public delegate void ProcedureDetailRowChangeEventHandler(object sender, ProcedureDetailRowChangeEvent e);
        
        public delegate void FunctionRowChangeEventHandler(object sender, FunctionRowChangeEvent e);
        
        public delegate void FunctionDetailRowChangeEventHandler(object sender, FunctionDetailRowChangeEvent e);
        
        public delegate void ViewRowChangeEventHandler(object sender, ViewRowChangeEvent e);
        
        public delegate void ViewTextDetailRowChangeEventHandler(object sender, ViewTextDetailRowChangeEvent e);
        
        public delegate void ViewColumnRowChangeEventHandler(object sender, ViewColumnRowChangeEvent e);
        
        public delegate void ViewColumnDetailRowChangeEventHandler(object sender, ViewColumnDetailRowChangeEvent e);
        
        [global::System.Serializable()]
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class DBDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            private global::System.Data.DataColumn columnDBName;
            
            private global::System.Data.DataColumn columnServerName;
            
            private global::System.Data.DataColumn columnVersionName;
            
            private global::System.Data.DataColumn columnVersion;
            
            private global::System.Data.DataColumn columnSide;
            
            internal DBDataTable() : 
                    base("DB") {
                this.InitClass();
            }
            
            protected DBDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            internal DBDataTable(global::System.Data.DataTable table) : 
                    base(table.TableName) {
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
                this.DisplayExpression = table.DisplayExpression;
            }
            
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            internal global::System.Data.DataColumn DBNameColumn {
                get {
                    return this.columnDBName;
                }
            }
            
            internal global::System.Data.DataColumn ServerNameColumn {
                get {
                    return this.columnServerName;
                }
            }
            
            internal global::System.Data.DataColumn VersionNameColumn {
                get {
                    return this.columnVersionName;
                }
            }
            
            internal global::System.Data.DataColumn VersionColumn {
                get {
                    return this.columnVersion;
                }
            }
            
            internal global::System.Data.DataColumn SideColumn {
                get {
                    return this.columnSide;
                }
            }
            
            public DBRow this[int index] {
                get {
                    return ((DBRow)(this.Rows[index]));
                }
            }
            
            public event DBRowChangeEventHandler DBRowChanged;
            
            public event DBRowChangeEventHandler DBRowChanging;
            
            public event DBRowChangeEventHandler DBRowDeleted;
            
            public event DBRowChangeEventHandler DBRowDeleting;
            
            public void AddDBRow(DBRow row) {
                this.Rows.Add(row);
            }
            
            public DBRow AddDBRow(string DBName, string ServerName, string VersionName, int Version, int Side) {
                DBRow rowDBRow = ((DBRow)(this.NewRow()));
                rowDBRow.ItemArray = new object[] {
                        DBName,
                        ServerName,
                        VersionName,
                        Version,
                        Side};
                this.Rows.Add(rowDBRow);
                return rowDBRow;
            }
            
            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                DBDataTable cln = ((DBDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new DBDataTable();
            }
            
            internal void InitVars() {
                this.columnDBName = this.Columns["DBName"];
                this.columnServerName = this.Columns["ServerName"];
                this.columnVersionName = this.Columns["VersionName"];
                this.columnVersion = this.Columns["Version"];
                this.columnSide = this.Columns["Side"];
            }
            
            private void InitClass() {
                this.columnDBName = new global::System.Data.DataColumn("DBName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnDBName);
                this.columnServerName = new global::System.Data.DataColumn("ServerName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnServerName);
                this.columnVersionName = new global::System.Data.DataColumn("VersionName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnVersionName);
                this.columnVersion = new global::System.Data.DataColumn("Version", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnVersion);
                this.columnSide = new global::System.Data.DataColumn("Side", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnSide);
            }
            
            public DBRow NewDBRow() {
                return ((DBRow)(this.NewRow()));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DBRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(DBRow);
            }
            
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.DBRowChanged != null)) {
                    this.DBRowChanged(this, new DBRowChangeEvent(((DBRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.DBRowChanging != null)) {
                    this.DBRowChanging(this, new DBRowChangeEvent(((DBRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.DBRowDeleted != null)) {
                    this.DBRowDeleted(this, new DBRowChangeEvent(((DBRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.DBRowDeleting != null)) {
                    this.DBRowDeleting(this, new DBRowChangeEvent(((DBRow)(e.Row)), e.Action));
                }
            }
            
            public void RemoveDBRow(DBRow row) {
                this.Rows.Remove(row);
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class DBRow : global::System.Data.DataRow {
            private DBDataTable tableDB;
            
            internal DBRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDB = ((DBDataTable)(this.Table));
            }
            
            public string DBName {
                get {
                    try {
                        return ((string)(this[this.tableDB.DBNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDB.DBNameColumn] = value;
                }
            }
            
            public string ServerName {
                get {
                    try {
                        return ((string)(this[this.tableDB.ServerNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDB.ServerNameColumn] = value;
                }
            }
            
            public string VersionName {
                get {
                    try {
                        return ((string)(this[this.tableDB.VersionNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDB.VersionNameColumn] = value;
                }
            }
            
            public int Version {
                get {
                    try {
                        return ((int)(this[this.tableDB.VersionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDB.VersionColumn] = value;
                }
            }
            
            public int Side {
                get {
                    try {
                        return ((int)(this[this.tableDB.SideColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDB.SideColumn] = value;
                }
            }
            
            public bool IsDBNameNull() {
                return this.IsNull(this.tableDB.DBNameColumn);
            }
            
            public void SetDBNameNull() {
                this[this.tableDB.DBNameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsServerNameNull() {
                return this.IsNull(this.tableDB.ServerNameColumn);
            }
            
            public void SetServerNameNull() {
                this[this.tableDB.ServerNameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsVersionNameNull() {
                return this.IsNull(this.tableDB.VersionNameColumn);
            }
            
            public void SetVersionNameNull() {
                this[this.tableDB.VersionNameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsVersionNull() {
                return this.IsNull(this.tableDB.VersionColumn);
            }
            
            public void SetVersionNull() {
                this[this.tableDB.VersionColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsSideNull() {
                return this.IsNull(this.tableDB.SideColumn);
            }
            
            public void SetSideNull() {
                this[this.tableDB.SideColumn] = global::System.Convert.DBNull;
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class DBRowChangeEvent : global::System.EventArgs {
            private DBRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            public DBRowChangeEvent(DBRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public DBRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        [global::System.Serializable()]
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class _TableDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            private global::System.Data.DataColumn columnTableName;
            
            private global::System.Data.DataColumn columnStatus;
            
            private global::System.Data.DataColumn columnTable_Id;
            
            internal _TableDataTable() : 
                    base("Table") {
                this.InitClass();
            }
            
            protected _TableDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            internal _TableDataTable(global::System.Data.DataTable table) : 
                    base(table.TableName) {
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
                this.DisplayExpression = table.DisplayExpression;
            }
            
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            internal global::System.Data.DataColumn TableNameColumn {
                get {
                    return this.columnTableName;
                }
            }
            
            internal global::System.Data.DataColumn StatusColumn {
                get {
                    return this.columnStatus;
                }
            }
            
            internal global::System.Data.DataColumn Table_IdColumn {
                get {
                    return this.columnTable_Id;
                }
            }
            
            public _TableRow this[int index] {
                get {
                    return ((_TableRow)(this.Rows[index]));
                }
            }
            
            public event _TableRowChangeEventHandler _TableRowChanged;
            
            public event _TableRowChangeEventHandler _TableRowChanging;
            
            public event _TableRowChangeEventHandler _TableRowDeleted;
            
            public event _TableRowChangeEventHandler _TableRowDeleting;
            
            public void Add_TableRow(_TableRow row) {
                this.Rows.Add(row);
            }
            
            public _TableRow Add_TableRow(string TableName, int Status) {
                _TableRow row_TableRow = ((_TableRow)(this.NewRow()));
                row_TableRow.ItemArray = new object[] {
                        TableName,
                        Status,
                        null};
                this.Rows.Add(row_TableRow);
                return row_TableRow;
            }
            
            public _TableRow FindByTable_Id(int Table_Id) {
                return ((_TableRow)(this.Rows.Find(new object[] {
                            Table_Id})));
            }
            
            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                _TableDataTable cln = ((_TableDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new _TableDataTable();
            }
            
            internal void InitVars() {
                this.columnTableName = this.Columns["TableName"];
                this.columnStatus = this.Columns["Status"];
                this.columnTable_Id = this.Columns["Table_Id"];
            }
            
            private void InitClass() {
                this.columnTableName = new global::System.Data.DataColumn("TableName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnTableName);
                this.columnStatus = new global::System.Data.DataColumn("Status", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnStatus);
                this.columnTable_Id = new global::System.Data.DataColumn("Table_Id", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnTable_Id);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("TableKey", new global::System.Data.DataColumn[] {
                                this.columnTable_Id}, true));
                this.Constraints.Add(new global::System.Data.UniqueConstraint("TableUnique1", new global::System.Data.DataColumn[] {
                                this.columnTableName}, false));
                this.columnTableName.Unique = true;
                this.columnTable_Id.AutoIncrement = true;
                this.columnTable_Id.AllowDBNull = false;
                this.columnTable_Id.Unique = true;
            }
            
            public _TableRow New_TableRow() {
                return ((_TableRow)(this.NewRow()));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new _TableRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(_TableRow);
            }
            
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this._TableRowChanged != null)) {
                    this._TableRowChanged(this, new _TableRowChangeEvent(((_TableRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this._TableRowChanging != null)) {
                    this._TableRowChanging(this, new _TableRowChangeEvent(((_TableRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this._TableRowDeleted != null)) {
                    this._TableRowDeleted(this, new _TableRowChangeEvent(((_TableRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this._TableRowDeleting != null)) {
                    this._TableRowDeleting(this, new _TableRowChangeEvent(((_TableRow)(e.Row)), e.Action));
                }
            }
            
            public void Remove_TableRow(_TableRow row) {
                this.Rows.Remove(row);
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class _TableRow : global::System.Data.DataRow {
            private _TableDataTable table_Table;
            
            internal _TableRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.table_Table = ((_TableDataTable)(this.Table));
            }
            
            public string TableName {
                get {
                    try {
                        return ((string)(this[this.table_Table.TableNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.table_Table.TableNameColumn] = value;
                }
            }
            
            public int Status {
                get {
                    try {
                        return ((int)(this[this.table_Table.StatusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.table_Table.StatusColumn] = value;
                }
            }
            
            public int Table_Id {
                get {
                    return ((int)(this[this.table_Table.Table_IdColumn]));
                }
                set {
                    this[this.table_Table.Table_IdColumn] = value;
                }
            }
            
            public bool IsTableNameNull() {
                return this.IsNull(this.table_Table.TableNameColumn);
            }
            
            public void SetTableNameNull() {
                this[this.table_Table.TableNameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsStatusNull() {
                return this.IsNull(this.table_Table.StatusColumn);
            }
            
            public void SetStatusNull() {
                this[this.table_Table.StatusColumn] = global::System.Convert.DBNull;
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class _TableRowChangeEvent : global::System.EventArgs {
            private _TableRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            public _TableRowChangeEvent(_TableRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public _TableRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        [global::System.Serializable()]
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class ColumnDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            private global::System.Data.DataColumn columnColumnName;
            
            private global::System.Data.DataColumn columnTableName;
            
            private global::System.Data.DataColumn columnStatus;
            
            internal ColumnDataTable() : 
                    base("Column") {
                this.InitClass();
            }
            
            protected ColumnDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            internal ColumnDataTable(global::System.Data.DataTable table) : 
                    base(table.TableName) {
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
                this.DisplayExpression = table.DisplayExpression;
            }
            
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            internal global::System.Data.DataColumn ColumnNameColumn {
                get {
                    return this.columnColumnName;
                }
            }
            
            internal global::System.Data.DataColumn TableNameColumn {
                get {
                    return this.columnTableName;
                }
            }
            
            internal global::System.Data.DataColumn StatusColumn {
                get {
                    return this.columnStatus;
                }
            }
            
            public ColumnRow this[int index] {
                get {
                    return ((ColumnRow)(this.Rows[index]));
                }
            }
            
            public event ColumnRowChangeEventHandler ColumnRowChanged;
            
            public event ColumnRowChangeEventHandler ColumnRowChanging;
            
            public event ColumnRowChangeEventHandler ColumnRowDeleted;
            
            public event ColumnRowChangeEventHandler ColumnRowDeleting;
            
            public void AddColumnRow(ColumnRow row) {
                this.Rows.Add(row);
            }
            
            public ColumnRow AddColumnRow(string ColumnName, _TableRow parent_TableRowByITablesIColumn, int Status) {
                ColumnRow rowColumnRow = ((ColumnRow)(this.NewRow()));
                rowColumnRow.ItemArray = new object[] {
                        ColumnName,
                        parent_TableRowByITablesIColumn[0],
                        Status};
                this.Rows.Add(rowColumnRow);
                return rowColumnRow;
            }
            
            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                ColumnDataTable cln = ((ColumnDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new ColumnDataTable();
            }
            
            internal void InitVars() {
                this.columnColumnName = this.Columns["ColumnName"];
                this.columnTableName = this.Columns["TableName"];
                this.columnStatus = this.Columns["Status"];
            }
            
            private void InitClass() {
                this.columnColumnName = new global::System.Data.DataColumn("ColumnName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnColumnName);
                this.columnTableName = new global::System.Data.DataColumn("TableName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnTableName);
                this.columnStatus = new global::System.Data.DataColumn("Status", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnStatus);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("ColumnUnique1", new global::System.Data.DataColumn[] {
                                this.columnColumnName,
                                this.columnTableName}, false));
            }
            
            public ColumnRow NewColumnRow() {
                return ((ColumnRow)(this.NewRow()));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ColumnRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(ColumnRow);
            }
            
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.ColumnRowChanged != null)) {
                    this.ColumnRowChanged(this, new ColumnRowChangeEvent(((ColumnRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.ColumnRowChanging != null)) {
                    this.ColumnRowChanging(this, new ColumnRowChangeEvent(((ColumnRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.ColumnRowDeleted != null)) {
                    this.ColumnRowDeleted(this, new ColumnRowChangeEvent(((ColumnRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.ColumnRowDeleting != null)) {
                    this.ColumnRowDeleting(this, new ColumnRowChangeEvent(((ColumnRow)(e.Row)), e.Action));
                }
            }
            
            public void RemoveColumnRow(ColumnRow row) {
                this.Rows.Remove(row);
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class ColumnRow : global::System.Data.DataRow {
            private ColumnDataTable tableColumn;
            
            internal ColumnRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableColumn = ((ColumnDataTable)(this.Table));
            }
            
            public string ColumnName {
                get {
                    try {
                        return ((string)(this[this.tableColumn.ColumnNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableColumn.ColumnNameColumn] = value;
                }
            }
            
            public string TableName {
                get {
                    try {
                        return ((string)(this[this.tableColumn.TableNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableColumn.TableNameColumn] = value;
                }
            }
            
            public int Status {
                get {
                    try {
                        return ((int)(this[this.tableColumn.StatusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableColumn.StatusColumn] = value;
                }
            }
            
            public bool IsColumnNameNull() {
                return this.IsNull(this.tableColumn.ColumnNameColumn);
            }
            
            public void SetColumnNameNull() {
                this[this.tableColumn.ColumnNameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsTableNameNull() {
                return this.IsNull(this.tableColumn.TableNameColumn);
            }
            
            public void SetTableNameNull() {
                this[this.tableColumn.TableNameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsStatusNull() {
                return this.IsNull(this.tableColumn.StatusColumn);
            }
            
            public void SetStatusNull() {
                this[this.tableColumn.StatusColumn] = global::System.Convert.DBNull;
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class ColumnRowChangeEvent : global::System.EventArgs {
            private ColumnRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            public ColumnRowChangeEvent(ColumnRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public ColumnRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        [global::System.Serializable()]
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class ColumnDetailDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            private global::System.Data.DataColumn columnColumnName;
            
            private global::System.Data.DataColumn columnTableName;
            
            private global::System.Data.DataColumn columnDBName;
            
            private global::System.Data.DataColumn columnServerName;
            
            private global::System.Data.DataColumn columnDBVersion;
            
            private global::System.Data.DataColumn columnDataType;
            
            private global::System.Data.DataColumn columnCharMaxLength;
            
            private global::System.Data.DataColumn columnAllowNull;
            
            private global::System.Data.DataColumn columnColumnDefault;
            
            private global::System.Data.DataColumn columnNumericPrecision;
            
            private global::System.Data.DataColumn columnNumericScale;
            
            private global::System.Data.DataColumn columnIsIdentity;
            
            private global::System.Data.DataColumn columnIdentitySeed;
            
            private global::System.Data.DataColumn columnIdentityIncrement;
            
            private global::System.Data.DataColumn columnOrdinalPosition;
            
            private global::System.Data.DataColumn columnFormula;
            
            private global::System.Data.DataColumn columnCollationName;
            
            private global::System.Data.DataColumn columnSide;
            
            internal ColumnDetailDataTable() : 
                    base("ColumnDetail") {
                this.InitClass();
            }
            
            protected ColumnDetailDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            internal ColumnDetailDataTable(global::System.Data.DataTable table) : 
                    base(table.TableName) {
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
                this.DisplayExpression = table.DisplayExpression;
            }
            
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            internal global::System.Data.DataColumn ColumnNameColumn {
                get {
                    return this.columnColumnName;
                }
            }
            
            internal global::System.Data.DataColumn TableNameColumn {
                get {
                    return this.columnTableName;
                }
            }
            
            internal global::System.Data.DataColumn DBNameColumn {
                get {
                    return this.columnDBName;
                }
            }
            
            internal global::System.Data.DataColumn ServerNameColumn {
                get {
                    return this.columnServerName;
                }
            }
            
            internal global::System.Data.DataColumn DBVersionColumn {
                get {
                    return this.columnDBVersion;
                }
            }
            
            internal global::System.Data.DataColumn DataTypeColumn {
                get {
                    return this.columnDataType;
                }
            }
            
            internal global::System.Data.DataColumn CharMaxLengthColumn {
                get {
                    return this.columnCharMaxLength;
                }
            }
            
            internal global::System.Data.DataColumn AllowNullColumn {
                get {
                    return this.columnAllowNull;
                }
            }
            
            internal global::System.Data.DataColumn ColumnDefaultColumn {
                get {
                    return this.columnColumnDefault;
                }
            }
            
            internal global::System.Data.DataColumn NumericPrecisionColumn {
                get {
                    return this.columnNumericPrecision;
                }
            }
            
            internal global::System.Data.DataColumn NumericScaleColumn {
                get {
                    return this.columnNumericScale;
                }
            }
            
            internal global::System.Data.DataColumn IsIdentityColumn {
                get {
                    return this.columnIsIdentity;
                }
            }
            
            internal global::System.Data.DataColumn IdentitySeedColumn {
                get {
                    return this.columnIdentitySeed;
                }
            }
            
            internal global::System.Data.DataColumn IdentityIncrementColumn {
                get {
                    return this.columnIdentityIncrement;
                }
            }
            
            internal global::System.Data.DataColumn OrdinalPositionColumn {
                get {
                    return this.columnOrdinalPosition;
                }
            }
            
            internal global::System.Data.DataColumn FormulaColumn {
                get {
                    return this.columnFormula;
                }
            }
            
            internal global::System.Data.DataColumn CollationNameColumn {
                get {
                    return this.columnCollationName;
                }
            }
            
            internal global::System.Data.DataColumn SideColumn {
                get {
                    return this.columnSide;
                }
            }
            
            public ColumnDetailRow this[int index] {
                get {
                    return ((ColumnDetailRow)(this.Rows[index]));
                }
            }
            
            public event ColumnDetailRowChangeEventHandler ColumnDetailRowChanged;
            
            public event ColumnDetailRowChangeEventHandler ColumnDetailRowChanging;
            
            public event ColumnDetailRowChangeEventHandler ColumnDetailRowDeleted;
            
            public event ColumnDetailRowChangeEventHandler ColumnDetailRowDeleting;
            
            public void AddColumnDetailRow(ColumnDetailRow row) {
                this.Rows.Add(row);
            }
            
            public ColumnDetailRow AddColumnDetailRow(
                        string ColumnName, 
                        string TableName, 
                        string DBName, 
                        string ServerName, 
                        int DBVersion, 
                        string DataType, 
                        int CharMaxLength, 
                        string AllowNull, 
                        string ColumnDefault, 
                        int NumericPrecision, 
                        int NumericScale, 
                        bool IsIdentity, 
                        int IdentitySeed, 
                        int IdentityIncrement, 
                        int OrdinalPosition, 
                        string Formula, 
                        string CollationName, 
                        int Side) {
                ColumnDetailRow rowColumnDetailRow = ((ColumnDetailRow)(this.NewRow()));
                rowColumnDetailRow.ItemArray = new object[] {
                        ColumnName,
                        TableName,
                        DBName,
                        ServerName,
                        DBVersion,
                        DataType,
                        CharMaxLength,
                        AllowNull,
                        ColumnDefault,
                        NumericPrecision,
                        NumericScale,
                        IsIdentity,
                        IdentitySeed,
                        IdentityIncrement,
                        OrdinalPosition,
                        Formula,
                        CollationName,
                        Side};
                this.Rows.Add(rowColumnDetailRow);
                return rowColumnDetailRow;
            }
            
            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                ColumnDetailDataTable cln = ((ColumnDetailDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new ColumnDetailDataTable();
            }
            
            internal void InitVars() {
                this.columnColumnName = this.Columns["ColumnName"];
                this.columnTableName = this.Columns["TableName"];
                this.columnDBName = this.Columns["DBName"];
                this.columnServerName = this.Columns["ServerName"];
                this.columnDBVersion = this.Columns["DBVersion"];
                this.columnDataType = this.Columns["DataType"];
                this.columnCharMaxLength = this.Columns["CharMaxLength"];
                this.columnAllowNull = this.Columns["AllowNull"];
                this.columnColumnDefault = this.Columns["ColumnDefault"];
                this.columnNumericPrecision = this.Columns["NumericPrecision"];
                this.columnNumericScale = this.Columns["NumericScale"];
                this.columnIsIdentity = this.Columns["IsIdentity"];
                this.columnIdentitySeed = this.Columns["IdentitySeed"];
                this.columnIdentityIncrement = this.Columns["IdentityIncrement"];
                this.columnOrdinalPosition = this.Columns["OrdinalPosition"];
                this.columnFormula = this.Columns["Formula"];
                this.columnCollationName = this.Columns["CollationName"];
                this.columnSide = this.Columns["Side"];
            }
            
            private void InitClass() {
                this.columnColumnName = new global::System.Data.DataColumn("ColumnName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnColumnName);
                this.columnTableName = new global::System.Data.DataColumn("TableName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnTableName);
                this.columnDBName = new global::System.Data.DataColumn("DBName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnDBName);
                this.columnServerName = new global::System.Data.DataColumn("ServerName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnServerName);
                this.columnDBVersion = new global::System.Data.DataColumn("DBVersion", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnDBVersion);
                this.columnDataType = new global::System.Data.DataColumn("DataType", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnDataType);
                this.columnCharMaxLength = new global::System.Data.DataColumn("CharMaxLength", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCharMaxLength);
                this.columnAllowNull = new global::System.Data.DataColumn("AllowNull", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnAllowNull);
                this.columnColumnDefault = new global::System.Data.DataColumn("ColumnDefault", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnColumnDefault);
                this.columnNumericPrecision = new global::System.Data.DataColumn("NumericPrecision", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnNumericPrecision);
                this.columnNumericScale = new global::System.Data.DataColumn("NumericScale", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnNumericScale);
                this.columnIsIdentity = new global::System.Data.DataColumn("IsIdentity", typeof(bool), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnIsIdentity);
                this.columnIdentitySeed = new global::System.Data.DataColumn("IdentitySeed", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnIdentitySeed);
                this.columnIdentityIncrement = new global::System.Data.DataColumn("IdentityIncrement", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnIdentityIncrement);
                this.columnOrdinalPosition = new global::System.Data.DataColumn("OrdinalPosition", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnOrdinalPosition);
                this.columnFormula = new global::System.Data.DataColumn("Formula", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnFormula);
                this.columnCollationName = new global::System.Data.DataColumn("CollationName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCollationName);
                this.columnSide = new global::System.Data.DataColumn("Side", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnSide);
            }
            
            public ColumnDetailRow NewColumnDetailRow() {
                return ((ColumnDetailRow)(this.NewRow()));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ColumnDetailRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(ColumnDetailRow);
            }
            
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.ColumnDetailRowChanged != null)) {
                    this.ColumnDetailRowChanged(this, new ColumnDetailRowChangeEvent(((ColumnDetailRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.ColumnDetailRowChanging != null)) {
                    this.ColumnDetailRowChanging(this, new ColumnDetailRowChangeEvent(((ColumnDetailRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.ColumnDetailRowDeleted != null)) {
                    this.ColumnDetailRowDeleted(this, new ColumnDetailRowChangeEvent(((ColumnDetailRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.ColumnDetailRowDeleting != null)) {
                    this.ColumnDetailRowDeleting(this, new ColumnDetailRowChangeEvent(((ColumnDetailRow)(e.Row)), e.Action));
                }
            }
            
            public void RemoveColumnDetailRow(ColumnDetailRow row) {
                this.Rows.Remove(row);
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class ColumnDetailRow : global::System.Data.DataRow {
            private ColumnDetailDataTable tableColumnDetail;
            
            internal ColumnDetailRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableColumnDetail = ((ColumnDetailDataTable)(this.Table));
            }
            
            public string ColumnName {
                get {
                    try {
                        return ((string)(this[this.tableColumnDetail.ColumnNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableColumnDetail.ColumnNameColumn] = value;
                }
            }
            
            public string TableName {
                get {
                    try {
                        return ((string)(this[this.tableColumnDetail.TableNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableColumnDetail.TableNameColumn] = value;
                }
            }
            
            public string DBName {
                get {
                    try {
                        return ((string)(this[this.tableColumnDetail.DBNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableColumnDetail.DBNameColumn] = value;
                }
            }
            
            public string ServerName {
                get {
                    try {
                        return ((string)(this[this.tableColumnDetail.ServerNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableColumnDetail.ServerNameColumn] = value;
                }
            }
            
            public int DBVersion {
                get {
                    try {
                        return ((int)(this[this.tableColumnDetail.DBVersionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableColumnDetail.DBVersionColumn] = value;
                }
            }
            
            public string DataType {
                get {
                    try {
                        return ((string)(this[this.tableColumnDetail.DataTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableColumnDetail.DataTypeColumn] = value;
                }
            }
            
            public int CharMaxLength {
                get {
                    try {
                        return ((int)(this[this.tableColumnDetail.CharMaxLengthColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableColumnDetail.CharMaxLengthColumn] = value;
                }
            }
            
            public string AllowNull {
                get {
                    try {
                        return ((string)(this[this.tableColumnDetail.AllowNullColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableColumnDetail.AllowNullColumn] = value;
                }
            }
            
            public string ColumnDefault {
                get {
                    try {
                        return ((string)(this[this.tableColumnDetail.ColumnDefaultColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableColumnDetail.ColumnDefaultColumn] = value;
                }
            }
            
            public int NumericPrecision {
                get {
                    try {
                        return ((int)(this[this.tableColumnDetail.NumericPrecisionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableColumnDetail.NumericPrecisionColumn] = value;
                }
            }
            
            public int NumericScale {
                get {
                    try {
                        return ((int)(this[this.tableColumnDetail.NumericScaleColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableColumnDetail.NumericScaleColumn] = value;
                }
            }
            
            public bool IsIdentity {
                get {
                    try {
                        return ((bool)(this[this.tableColumnDetail.IsIdentityColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableColumnDetail.IsIdentityColumn] = value;
                }
            }
            
            public int IdentitySeed {
                get {
                    try {
                        return ((int)(this[this.tableColumnDetail.IdentitySeedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableColumnDetail.IdentitySeedColumn] = value;
                }
            }
            
            public int IdentityIncrement {
                get {
                    try {
                        return ((int)(this[this.tableColumnDetail.IdentityIncrementColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableColumnDetail.IdentityIncrementColumn] = value;
                }
            }
            
            public int OrdinalPosition {
                get {
                    try {
                        return ((int)(this[this.tableColumnDetail.OrdinalPositionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableColumnDetail.OrdinalPositionColumn] = value;
                }
            }
            
            public string Formula {
                get {
                    try {
                        return ((string)(this[this.tableColumnDetail.FormulaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableColumnDetail.FormulaColumn] = value;
                }
            }
            
            public string CollationName {
                get {
                    try {
                        return ((string)(this[this.tableColumnDetail.CollationNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableColumnDetail.CollationNameColumn] = value;
                }
            }
            
            public int Side {
                get {
                    try {
                        return ((int)(this[this.tableColumnDetail.SideColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableColumnDetail.SideColumn] = value;
                }
            }
            
            public bool IsColumnNameNull() {
                return this.IsNull(this.tableColumnDetail.ColumnNameColumn);
            }
            
            public void SetColumnNameNull() {
                this[this.tableColumnDetail.ColumnNameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsTableNameNull() {
                return this.IsNull(this.tableColumnDetail.TableNameColumn);
            }
            
            public void SetTableNameNull() {
                this[this.tableColumnDetail.TableNameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsDBNameNull() {
                return this.IsNull(this.tableColumnDetail.DBNameColumn);
            }
            
            public void SetDBNameNull() {
                this[this.tableColumnDetail.DBNameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsServerNameNull() {
                return this.IsNull(this.tableColumnDetail.ServerNameColumn);
            }
            
            public void SetServerNameNull() {
                this[this.tableColumnDetail.ServerNameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsDBVersionNull() {
                return this.IsNull(this.tableColumnDetail.DBVersionColumn);
            }
            
            public void SetDBVersionNull() {
                this[this.tableColumnDetail.DBVersionColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsDataTypeNull() {
                return this.IsNull(this.tableColumnDetail.DataTypeColumn);
            }
            
            public void SetDataTypeNull() {
                this[this.tableColumnDetail.DataTypeColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsCharMaxLengthNull() {
                return this.IsNull(this.tableColumnDetail.CharMaxLengthColumn);
            }
            
            public void SetCharMaxLengthNull() {
                this[this.tableColumnDetail.CharMaxLengthColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsAllowNullNull() {
                return this.IsNull(this.tableColumnDetail.AllowNullColumn);
            }
            
            public void SetAllowNullNull() {
                this[this.tableColumnDetail.AllowNullColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsColumnDefaultNull() {
                return this.IsNull(this.tableColumnDetail.ColumnDefaultColumn);
            }
            
            public void SetColumnDefaultNull() {
                this[this.tableColumnDetail.ColumnDefaultColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsNumericPrecisionNull() {
                return this.IsNull(this.tableColumnDetail.NumericPrecisionColumn);
            }
            
            public void SetNumericPrecisionNull() {
                this[this.tableColumnDetail.NumericPrecisionColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsNumericScaleNull() {
                return this.IsNull(this.tableColumnDetail.NumericScaleColumn);
            }
            
            public void SetNumericScaleNull() {
                this[this.tableColumnDetail.NumericScaleColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsIsIdentityNull() {
                return this.IsNull(this.tableColumnDetail.IsIdentityColumn);
            }
            
            public void SetIsIdentityNull() {
                this[this.tableColumnDetail.IsIdentityColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsIdentitySeedNull() {
                return this.IsNull(this.tableColumnDetail.IdentitySeedColumn);
            }
            
            public void SetIdentitySeedNull() {
                this[this.tableColumnDetail.IdentitySeedColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsIdentityIncrementNull() {
                return this.IsNull(this.tableColumnDetail.IdentityIncrementColumn);
            }
            
            public void SetIdentityIncrementNull() {
                this[this.tableColumnDetail.IdentityIncrementColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsOrdinalPositionNull() {
                return this.IsNull(this.tableColumnDetail.OrdinalPositionColumn);
            }
            
            public void SetOrdinalPositionNull() {
                this[this.tableColumnDetail.OrdinalPositionColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsFormulaNull() {
                return this.IsNull(this.tableColumnDetail.FormulaColumn);
            }
            
            public void SetFormulaNull() {
                this[this.tableColumnDetail.FormulaColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsCollationNameNull() {
                return this.IsNull(this.tableColumnDetail.CollationNameColumn);
            }
            
            public void SetCollationNameNull() {
                this[this.tableColumnDetail.CollationNameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsSideNull() {
                return this.IsNull(this.tableColumnDetail.SideColumn);
            }
            
            public void SetSideNull() {
                this[this.tableColumnDetail.SideColumn] = global::System.Convert.DBNull;
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class ColumnDetailRowChangeEvent : global::System.EventArgs {
            private ColumnDetailRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            public ColumnDetailRowChangeEvent(ColumnDetailRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public ColumnDetailRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        [global::System.Serializable()]
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class IndexDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            private global::System.Data.DataColumn columnIndexName;
            
            private global::System.Data.DataColumn columnTableName;
            
            private global::System.Data.DataColumn columnStatus;
            
            private global::System.Data.DataColumn columnIndex_Id;
            
            private global::System.Data.DataColumn columnTable_Id;
            
            internal IndexDataTable() : 
                    base("Index") {
                this.InitClass();
            }
            
            protected IndexDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            internal IndexDataTable(global::System.Data.DataTable table) : 
                    base(table.TableName) {
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
                this.DisplayExpression = table.DisplayExpression;
            }
            
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            internal global::System.Data.DataColumn IndexNameColumn {
                get {
                    return this.columnIndexName;
                }
            }
            
            internal global::System.Data.DataColumn TableNameColumn {
                get {
                    return this.columnTableName;
                }
            }
            
            internal global::System.Data.DataColumn StatusColumn {
                get {
                    return this.columnStatus;
                }
            }
            
            internal global::System.Data.DataColumn Index_IdColumn {
                get {
                    return this.columnIndex_Id;
                }
            }
            
            internal global::System.Data.DataColumn Table_IdColumn {
                get {
                    return this.columnTable_Id;
                }
            }
            
            public IndexRow this[int index] {
                get {
                    return ((IndexRow)(this.Rows[index]));
                }
            }
            
            public event IndexRowChangeEventHandler IndexRowChanged;
            
            public event IndexRowChangeEventHandler IndexRowChanging;
            
            public event IndexRowChangeEventHandler IndexRowDeleted;
            
            public event IndexRowChangeEventHandler IndexRowDeleting;
            
            public void AddIndexRow(IndexRow row) {
                this.Rows.Add(row);
            }
            
            public IndexRow AddIndexRow(string IndexName, string TableName, int Status, _TableRow parent_TableRowByTable_Index) {
                IndexRow rowIndexRow = ((IndexRow)(this.NewRow()));
                rowIndexRow.ItemArray = new object[] {
                        IndexName,
                        TableName,
                        Status,
                        null,
                        parent_TableRowByTable_Index[2]};
                this.Rows.Add(rowIndexRow);
                return rowIndexRow;
            }
            
            public IndexRow FindByIndex_Id(int Index_Id) {
                return ((IndexRow)(this.Rows.Find(new object[] {
                            Index_Id})));
            }
            
            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                IndexDataTable cln = ((IndexDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new IndexDataTable();
            }
            
            internal void InitVars() {
                this.columnIndexName = this.Columns["IndexName"];
                this.columnTableName = this.Columns["TableName"];
                this.columnStatus = this.Columns["Status"];
                this.columnIndex_Id = this.Columns["Index_Id"];
                this.columnTable_Id = this.Columns["Table_Id"];
            }
            
            private void InitClass() {
                this.columnIndexName = new global::System.Data.DataColumn("IndexName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnIndexName);
                this.columnTableName = new global::System.Data.DataColumn("TableName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnTableName);
                this.columnStatus = new global::System.Data.DataColumn("Status", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnStatus);
                this.columnIndex_Id = new global::System.Data.DataColumn("Index_Id", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnIndex_Id);
                this.columnTable_Id = new global::System.Data.DataColumn("Table_Id", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnTable_Id);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("IndexKey", new global::System.Data.DataColumn[] {
                                this.columnIndex_Id}, true));
                this.columnIndex_Id.AutoIncrement = true;
                this.columnIndex_Id.AllowDBNull = false;
                this.columnIndex_Id.Unique = true;
            }
            
            public IndexRow NewIndexRow() {
                return ((IndexRow)(this.NewRow()));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new IndexRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(IndexRow);
            }
            
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.IndexRowChanged != null)) {
                    this.IndexRowChanged(this, new IndexRowChangeEvent(((IndexRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.IndexRowChanging != null)) {
                    this.IndexRowChanging(this, new IndexRowChangeEvent(((IndexRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.IndexRowDeleted != null)) {
                    this.IndexRowDeleted(this, new IndexRowChangeEvent(((IndexRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.IndexRowDeleting != null)) {
                    this.IndexRowDeleting(this, new IndexRowChangeEvent(((IndexRow)(e.Row)), e.Action));
                }
            }
            
            public void RemoveIndexRow(IndexRow row) {
                this.Rows.Remove(row);
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class IndexRow : global::System.Data.DataRow {
            private IndexDataTable tableIndex;
            
            internal IndexRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableIndex = ((IndexDataTable)(this.Table));
            }
            
            public string IndexName {
                get {
                    try {
                        return ((string)(this[this.tableIndex.IndexNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIndex.IndexNameColumn] = value;
                }
            }
            
            public string TableName {
                get {
                    try {
                        return ((string)(this[this.tableIndex.TableNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIndex.TableNameColumn] = value;
                }
            }
            
            public int Status {
                get {
                    try {
                        return ((int)(this[this.tableIndex.StatusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIndex.StatusColumn] = value;
                }
            }
            
            public int Index_Id {
                get {
                    return ((int)(this[this.tableIndex.Index_IdColumn]));
                }
                set {
                    this[this.tableIndex.Index_IdColumn] = value;
                }
            }
            
            public int Table_Id {
                get {
                    try {
                        return ((int)(this[this.tableIndex.Table_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIndex.Table_IdColumn] = value;
                }
            }
            
            public bool IsIndexNameNull() {
                return this.IsNull(this.tableIndex.IndexNameColumn);
            }
            
            public void SetIndexNameNull() {
                this[this.tableIndex.IndexNameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsTableNameNull() {
                return this.IsNull(this.tableIndex.TableNameColumn);
            }
            
            public void SetTableNameNull() {
                this[this.tableIndex.TableNameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsStatusNull() {
                return this.IsNull(this.tableIndex.StatusColumn);
            }
            
            public void SetStatusNull() {
                this[this.tableIndex.StatusColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsTable_IdNull() {
                return this.IsNull(this.tableIndex.Table_IdColumn);
            }
            
            public void SetTable_IdNull() {
                this[this.tableIndex.Table_IdColumn] = global::System.Convert.DBNull;
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class IndexRowChangeEvent : global::System.EventArgs {
            private IndexRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            public IndexRowChangeEvent(IndexRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public IndexRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        [global::System.Serializable()]
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class IndexDetailsDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            private global::System.Data.DataColumn columnFillFactor;
            
            private global::System.Data.DataColumn columnIsAutostatistics;
            
            private global::System.Data.DataColumn columnIsClustered;
            
            private global::System.Data.DataColumn columnSide;
            
            private global::System.Data.DataColumn columnIndex_Id;
            
            internal IndexDetailsDataTable() : 
                    base("IndexDetails") {
                this.InitClass();
            }
            
            protected IndexDetailsDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            internal IndexDetailsDataTable(global::System.Data.DataTable table) : 
                    base(table.TableName) {
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
                this.DisplayExpression = table.DisplayExpression;
            }
            
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            internal global::System.Data.DataColumn FillFactorColumn {
                get {
                    return this.columnFillFactor;
                }
            }
            
            internal global::System.Data.DataColumn IsAutostatisticsColumn {
                get {
                    return this.columnIsAutostatistics;
                }
            }
            
            internal global::System.Data.DataColumn IsClusteredColumn {
                get {
                    return this.columnIsClustered;
                }
            }
            
            internal global::System.Data.DataColumn SideColumn {
                get {
                    return this.columnSide;
                }
            }
            
            internal global::System.Data.DataColumn Index_IdColumn {
                get {
                    return this.columnIndex_Id;
                }
            }
            
            public IndexDetailsRow this[int index] {
                get {
                    return ((IndexDetailsRow)(this.Rows[index]));
                }
            }
            
            public event IndexDetailsRowChangeEventHandler IndexDetailsRowChanged;
            
            public event IndexDetailsRowChangeEventHandler IndexDetailsRowChanging;
            
            public event IndexDetailsRowChangeEventHandler IndexDetailsRowDeleted;
            
            public event IndexDetailsRowChangeEventHandler IndexDetailsRowDeleting;
            
            public void AddIndexDetailsRow(IndexDetailsRow row) {
                this.Rows.Add(row);
            }
            
            public IndexDetailsRow AddIndexDetailsRow(int FillFactor, bool IsAutostatistics, int IsClustered, int Side, IndexRow parentIndexRowByIndex_IndexDetails) {
                IndexDetailsRow rowIndexDetailsRow = ((IndexDetailsRow)(this.NewRow()));
                rowIndexDetailsRow.ItemArray = new object[] {
                        FillFactor,
                        IsAutostatistics,
                        IsClustered,
                        Side,
                        parentIndexRowByIndex_IndexDetails[3]};
                this.Rows.Add(rowIndexDetailsRow);
                return rowIndexDetailsRow;
            }
            
            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                IndexDetailsDataTable cln = ((IndexDetailsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new IndexDetailsDataTable();
            }
            
            internal void InitVars() {
                this.columnFillFactor = this.Columns["FillFactor"];
                this.columnIsAutostatistics = this.Columns["IsAutostatistics"];
                this.columnIsClustered = this.Columns["IsClustered"];
                this.columnSide = this.Columns["Side"];
                this.columnIndex_Id = this.Columns["Index_Id"];
            }
            
            private void InitClass() {
                this.columnFillFactor = new global::System.Data.DataColumn("FillFactor", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnFillFactor);
                this.columnIsAutostatistics = new global::System.Data.DataColumn("IsAutostatistics", typeof(bool), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnIsAutostatistics);
                this.columnIsClustered = new global::System.Data.DataColumn("IsClustered", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnIsClustered);
                this.columnSide = new global::System.Data.DataColumn("Side", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnSide);
                this.columnIndex_Id = new global::System.Data.DataColumn("Index_Id", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnIndex_Id);
            }
            
            public IndexDetailsRow NewIndexDetailsRow() {
                return ((IndexDetailsRow)(this.NewRow()));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new IndexDetailsRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(IndexDetailsRow);
            }
            
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.IndexDetailsRowChanged != null)) {
                    this.IndexDetailsRowChanged(this, new IndexDetailsRowChangeEvent(((IndexDetailsRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.IndexDetailsRowChanging != null)) {
                    this.IndexDetailsRowChanging(this, new IndexDetailsRowChangeEvent(((IndexDetailsRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.IndexDetailsRowDeleted != null)) {
                    this.IndexDetailsRowDeleted(this, new IndexDetailsRowChangeEvent(((IndexDetailsRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.IndexDetailsRowDeleting != null)) {
                    this.IndexDetailsRowDeleting(this, new IndexDetailsRowChangeEvent(((IndexDetailsRow)(e.Row)), e.Action));
                }
            }
            
            public void RemoveIndexDetailsRow(IndexDetailsRow row) {
                this.Rows.Remove(row);
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class IndexDetailsRow : global::System.Data.DataRow {
            private IndexDetailsDataTable tableIndexDetails;
            
            internal IndexDetailsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableIndexDetails = ((IndexDetailsDataTable)(this.Table));
            }
            
            public int FillFactor {
                get {
                    try {
                        return ((int)(this[this.tableIndexDetails.FillFactorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIndexDetails.FillFactorColumn] = value;
                }
            }
            
            public bool IsAutostatistics {
                get {
                    try {
                        return ((bool)(this[this.tableIndexDetails.IsAutostatisticsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIndexDetails.IsAutostatisticsColumn] = value;
                }
            }
            
            public int IsClustered {
                get {
                    try {
                        return ((int)(this[this.tableIndexDetails.IsClusteredColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIndexDetails.IsClusteredColumn] = value;
                }
            }
            
            public int Side {
                get {
                    try {
                        return ((int)(this[this.tableIndexDetails.SideColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIndexDetails.SideColumn] = value;
                }
            }
            
            public int Index_Id {
                get {
                    try {
                        return ((int)(this[this.tableIndexDetails.Index_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIndexDetails.Index_IdColumn] = value;
                }
            }
            
            public bool IsFillFactorNull() {
                return this.IsNull(this.tableIndexDetails.FillFactorColumn);
            }
            
            public void SetFillFactorNull() {
                this[this.tableIndexDetails.FillFactorColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsIsAutostatisticsNull() {
                return this.IsNull(this.tableIndexDetails.IsAutostatisticsColumn);
            }
            
            public void SetIsAutostatisticsNull() {
                this[this.tableIndexDetails.IsAutostatisticsColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsIsClusteredNull() {
                return this.IsNull(this.tableIndexDetails.IsClusteredColumn);
            }
            
            public void SetIsClusteredNull() {
                this[this.tableIndexDetails.IsClusteredColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsSideNull() {
                return this.IsNull(this.tableIndexDetails.SideColumn);
            }
            
            public void SetSideNull() {
                this[this.tableIndexDetails.SideColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsIndex_IdNull() {
                return this.IsNull(this.tableIndexDetails.Index_IdColumn);
            }
            
            public void SetIndex_IdNull() {
                this[this.tableIndexDetails.Index_IdColumn] = global::System.Convert.DBNull;
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class IndexDetailsRowChangeEvent : global::System.EventArgs {
            private IndexDetailsRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            public IndexDetailsRowChangeEvent(IndexDetailsRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public IndexDetailsRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        [global::System.Serializable()]
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class IndexColumnDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            private global::System.Data.DataColumn columnColumnName;
            
            private global::System.Data.DataColumn columnIndexName;
            
            private global::System.Data.DataColumn columnTableName;
            
            private global::System.Data.DataColumn columnSide;
            
            private global::System.Data.DataColumn columnIndexColumn_Id;
            
            private global::System.Data.DataColumn columnIndex_Id;
            
            internal IndexColumnDataTable() : 
                    base("IndexColumn") {
                this.InitClass();
            }
            
            protected IndexColumnDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            internal IndexColumnDataTable(global::System.Data.DataTable table) : 
                    base(table.TableName) {
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
                this.DisplayExpression = table.DisplayExpression;
            }
            
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            internal global::System.Data.DataColumn ColumnNameColumn {
                get {
                    return this.columnColumnName;
                }
            }
            
            internal global::System.Data.DataColumn IndexNameColumn {
                get {
                    return this.columnIndexName;
                }
            }
            
            internal global::System.Data.DataColumn TableNameColumn {
                get {
                    return this.columnTableName;
                }
            }
            
            internal global::System.Data.DataColumn SideColumn {
                get {
                    return this.columnSide;
                }
            }
            
            internal global::System.Data.DataColumn IndexColumn_IdColumn {
                get {
                    return this.columnIndexColumn_Id;
                }
            }
            
            internal global::System.Data.DataColumn Index_IdColumn {
                get {
                    return this.columnIndex_Id;
                }
            }
            
            public IndexColumnRow this[int index] {
                get {
                    return ((IndexColumnRow)(this.Rows[index]));
                }
            }
            
            public event IndexColumnRowChangeEventHandler IndexColumnRowChanged;
            
            public event IndexColumnRowChangeEventHandler IndexColumnRowChanging;
            
            public event IndexColumnRowChangeEventHandler IndexColumnRowDeleted;
            
            public event IndexColumnRowChangeEventHandler IndexColumnRowDeleting;
            
            public void AddIndexColumnRow(IndexColumnRow row) {
                this.Rows.Add(row);
            }
            
            public IndexColumnRow AddIndexColumnRow(string ColumnName, string IndexName, string TableName, int Side, IndexRow parentIndexRowByIndex_IndexColumn) {
                IndexColumnRow rowIndexColumnRow = ((IndexColumnRow)(this.NewRow()));
                rowIndexColumnRow.ItemArray = new object[] {
                        ColumnName,
                        IndexName,
                        TableName,
                        Side,
                        null,
                        parentIndexRowByIndex_IndexColumn[3]};
                this.Rows.Add(rowIndexColumnRow);
                return rowIndexColumnRow;
            }
            
            public IndexColumnRow FindByIndexColumn_Id(int IndexColumn_Id) {
                return ((IndexColumnRow)(this.Rows.Find(new object[] {
                            IndexColumn_Id})));
            }
            
            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                IndexColumnDataTable cln = ((IndexColumnDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new IndexColumnDataTable();
            }
            
            internal void InitVars() {
                this.columnColumnName = this.Columns["ColumnName"];
                this.columnIndexName = this.Columns["IndexName"];
                this.columnTableName = this.Columns["TableName"];
                this.columnSide = this.Columns["Side"];
                this.columnIndexColumn_Id = this.Columns["IndexColumn_Id"];
                this.columnIndex_Id = this.Columns["Index_Id"];
            }
            
            private void InitClass() {
                this.columnColumnName = new global::System.Data.DataColumn("ColumnName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnColumnName);
                this.columnIndexName = new global::System.Data.DataColumn("IndexName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnIndexName);
                this.columnTableName = new global::System.Data.DataColumn("TableName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnTableName);
                this.columnSide = new global::System.Data.DataColumn("Side", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnSide);
                this.columnIndexColumn_Id = new global::System.Data.DataColumn("IndexColumn_Id", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnIndexColumn_Id);
                this.columnIndex_Id = new global::System.Data.DataColumn("Index_Id", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnIndex_Id);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("IndexColumnKey", new global::System.Data.DataColumn[] {
                                this.columnIndexColumn_Id}, true));
                this.columnIndexColumn_Id.AutoIncrement = true;
                this.columnIndexColumn_Id.AllowDBNull = false;
                this.columnIndexColumn_Id.Unique = true;
            }
            
            public IndexColumnRow NewIndexColumnRow() {
                return ((IndexColumnRow)(this.NewRow()));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new IndexColumnRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(IndexColumnRow);
            }
            
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.IndexColumnRowChanged != null)) {
                    this.IndexColumnRowChanged(this, new IndexColumnRowChangeEvent(((IndexColumnRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.IndexColumnRowChanging != null)) {
                    this.IndexColumnRowChanging(this, new IndexColumnRowChangeEvent(((IndexColumnRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.IndexColumnRowDeleted != null)) {
                    this.IndexColumnRowDeleted(this, new IndexColumnRowChangeEvent(((IndexColumnRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.IndexColumnRowDeleting != null)) {
                    this.IndexColumnRowDeleting(this, new IndexColumnRowChangeEvent(((IndexColumnRow)(e.Row)), e.Action));
                }
            }
            
            public void RemoveIndexColumnRow(IndexColumnRow row) {
                this.Rows.Remove(row);
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class IndexColumnRow : global::System.Data.DataRow {
            private IndexColumnDataTable tableIndexColumn;
            
            internal IndexColumnRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableIndexColumn = ((IndexColumnDataTable)(this.Table));
            }
            
            public string ColumnName {
                get {
                    try {
                        return ((string)(this[this.tableIndexColumn.ColumnNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIndexColumn.ColumnNameColumn] = value;
                }
            }
            
            public string IndexName {
                get {
                    try {
                        return ((string)(this[this.tableIndexColumn.IndexNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIndexColumn.IndexNameColumn] = value;
                }
            }
            
            public string TableName {
                get {
                    try {
                        return ((string)(this[this.tableIndexColumn.TableNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIndexColumn.TableNameColumn] = value;
                }
            }
            
            public int Side {
                get {
                    try {
                        return ((int)(this[this.tableIndexColumn.SideColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIndexColumn.SideColumn] = value;
                }
            }
            
            public int IndexColumn_Id {
                get {
                    return ((int)(this[this.tableIndexColumn.IndexColumn_IdColumn]));
                }
                set {
                    this[this.tableIndexColumn.IndexColumn_IdColumn] = value;
                }
            }
            
            public int Index_Id {
                get {
                    try {
                        return ((int)(this[this.tableIndexColumn.Index_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIndexColumn.Index_IdColumn] = value;
                }
            }
            
            public bool IsColumnNameNull() {
                return this.IsNull(this.tableIndexColumn.ColumnNameColumn);
            }
            
            public void SetColumnNameNull() {
                this[this.tableIndexColumn.ColumnNameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsIndexNameNull() {
                return this.IsNull(this.tableIndexColumn.IndexNameColumn);
            }
            
            public void SetIndexNameNull() {
                this[this.tableIndexColumn.IndexNameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsTableNameNull() {
                return this.IsNull(this.tableIndexColumn.TableNameColumn);
            }
            
            public void SetTableNameNull() {
                this[this.tableIndexColumn.TableNameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsSideNull() {
                return this.IsNull(this.tableIndexColumn.SideColumn);
            }
            
            public void SetSideNull() {
                this[this.tableIndexColumn.SideColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsIndex_IdNull() {
                return this.IsNull(this.tableIndexColumn.Index_IdColumn);
            }
            
            public void SetIndex_IdNull() {
                this[this.tableIndexColumn.Index_IdColumn] = global::System.Convert.DBNull;
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class IndexColumnRowChangeEvent : global::System.EventArgs {
            private IndexColumnRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            public IndexColumnRowChangeEvent(IndexColumnRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public IndexColumnRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        [global::System.Serializable()]
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class fafafDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            private global::System.Data.DataColumn columnIndexColumn_Id;
            
            internal fafafDataTable() : 
                    base("fafaf") {
                this.InitClass();
            }
            
            protected fafafDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            internal fafafDataTable(global::System.Data.DataTable table) : 
                    base(table.TableName) {
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
                this.DisplayExpression = table.DisplayExpression;
            }
            
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            internal global::System.Data.DataColumn IndexColumn_IdColumn {
                get {
                    return this.columnIndexColumn_Id;
                }
            }
            
            public fafafRow this[int index] {
                get {
                    return ((fafafRow)(this.Rows[index]));
                }
            }
            
            public event fafafRowChangeEventHandler fafafRowChanged;
            
            public event fafafRowChangeEventHandler fafafRowChanging;
            
            public event fafafRowChangeEventHandler fafafRowDeleted;
            
            public event fafafRowChangeEventHandler fafafRowDeleting;
            
            public void AddfafafRow(fafafRow row) {
                this.Rows.Add(row);
            }
            
            public fafafRow AddfafafRow(IndexColumnRow parentIndexColumnRowByIndexColumn_fafaf) {
                fafafRow rowfafafRow = ((fafafRow)(this.NewRow()));
                rowfafafRow.ItemArray = new object[] {
                        parentIndexColumnRowByIndexColumn_fafaf[4]};
                this.Rows.Add(rowfafafRow);
                return rowfafafRow;
            }
            
            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                fafafDataTable cln = ((fafafDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new fafafDataTable();
            }
            
            internal void InitVars() {
                this.columnIndexColumn_Id = this.Columns["IndexColumn_Id"];
            }
            
            private void InitClass() {
                this.columnIndexColumn_Id = new global::System.Data.DataColumn("IndexColumn_Id", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnIndexColumn_Id);
            }
            
            public fafafRow NewfafafRow() {
                return ((fafafRow)(this.NewRow()));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new fafafRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(fafafRow);
            }
            
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.fafafRowChanged != null)) {
                    this.fafafRowChanged(this, new fafafRowChangeEvent(((fafafRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.fafafRowChanging != null)) {
                    this.fafafRowChanging(this, new fafafRowChangeEvent(((fafafRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.fafafRowDeleted != null)) {
                    this.fafafRowDeleted(this, new fafafRowChangeEvent(((fafafRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.fafafRowDeleting != null)) {
                    this.fafafRowDeleting(this, new fafafRowChangeEvent(((fafafRow)(e.Row)), e.Action));
                }
            }
            
            public void RemovefafafRow(fafafRow row) {
                this.Rows.Remove(row);
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class fafafRow : global::System.Data.DataRow {
            private fafafDataTable tablefafaf;
            
            internal fafafRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablefafaf = ((fafafDataTable)(this.Table));
            }
            
            public int IndexColumn_Id {
                get {
                    try {
                        return ((int)(this[this.tablefafaf.IndexColumn_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tablefafaf.IndexColumn_IdColumn] = value;
                }
            }
            
            public bool IsIndexColumn_IdNull() {
                return this.IsNull(this.tablefafaf.IndexColumn_IdColumn);
            }
            
            public void SetIndexColumn_IdNull() {
                this[this.tablefafaf.IndexColumn_IdColumn] = global::System.Convert.DBNull;
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class fafafRowChangeEvent : global::System.EventArgs {
            private fafafRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            public fafafRowChangeEvent(fafafRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public fafafRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        [global::System.Serializable()]
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class PrimaryKeyDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            private global::System.Data.DataColumn columnPKName;
            
            private global::System.Data.DataColumn columnTableName;
            
            private global::System.Data.DataColumn columnStatus;
            
            private global::System.Data.DataColumn columnPrimaryKey_Id;
            
            private global::System.Data.DataColumn columnTable_Id;
            
            internal PrimaryKeyDataTable() : 
                    base("PrimaryKey") {
                this.InitClass();
            }
            
            protected PrimaryKeyDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            internal PrimaryKeyDataTable(global::System.Data.DataTable table) : 
                    base(table.TableName) {
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
                this.DisplayExpression = table.DisplayExpression;
            }
            
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            internal global::System.Data.DataColumn PKNameColumn {
                get {
                    return this.columnPKName;
                }
            }
            
            internal global::System.Data.DataColumn TableNameColumn {
                get {
                    return this.columnTableName;
                }
            }
            
            internal global::System.Data.DataColumn StatusColumn {
                get {
                    return this.columnStatus;
                }
            }
            
            internal global::System.Data.DataColumn PrimaryKey_IdColumn {
                get {
                    return this.columnPrimaryKey_Id;
                }
            }
            
            internal global::System.Data.DataColumn Table_IdColumn {
                get {
                    return this.columnTable_Id;
                }
            }
            
            public PrimaryKeyRow this[int index] {
                get {
                    return ((PrimaryKeyRow)(this.Rows[index]));
                }
            }
            
            public event PrimaryKeyRowChangeEventHandler PrimaryKeyRowChanged;
            
            public event PrimaryKeyRowChangeEventHandler PrimaryKeyRowChanging;
            
            public event PrimaryKeyRowChangeEventHandler PrimaryKeyRowDeleted;
            
            public event PrimaryKeyRowChangeEventHandler PrimaryKeyRowDeleting;
            
            public void AddPrimaryKeyRow(PrimaryKeyRow row) {
                this.Rows.Add(row);
            }
            
            public PrimaryKeyRow AddPrimaryKeyRow(string PKName, string TableName, int Status, _TableRow parent_TableRowByTable_PrimaryKey) {
                PrimaryKeyRow rowPrimaryKeyRow = ((PrimaryKeyRow)(this.NewRow()));
                rowPrimaryKeyRow.ItemArray = new object[] {
                        PKName,
                        TableName,
                        Status,
                        null,
                        parent_TableRowByTable_PrimaryKey[2]};
                this.Rows.Add(rowPrimaryKeyRow);
                return rowPrimaryKeyRow;
            }
            
            public PrimaryKeyRow FindByPrimaryKey_Id(int PrimaryKey_Id) {
                return ((PrimaryKeyRow)(this.Rows.Find(new object[] {
                            PrimaryKey_Id})));
            }
            
            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                PrimaryKeyDataTable cln = ((PrimaryKeyDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new PrimaryKeyDataTable();
            }
            
            internal void InitVars() {
                this.columnPKName = this.Columns["PKName"];
                this.columnTableName = this.Columns["TableName"];
                this.columnStatus = this.Columns["Status"];
                this.columnPrimaryKey_Id = this.Columns["PrimaryKey_Id"];
                this.columnTable_Id = this.Columns["Table_Id"];
            }
            
            private void InitClass() {
                this.columnPKName = new global::System.Data.DataColumn("PKName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnPKName);
                this.columnTableName = new global::System.Data.DataColumn("TableName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnTableName);
                this.columnStatus = new global::System.Data.DataColumn("Status", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnStatus);
                this.columnPrimaryKey_Id = new global::System.Data.DataColumn("PrimaryKey_Id", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnPrimaryKey_Id);
                this.columnTable_Id = new global::System.Data.DataColumn("Table_Id", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnTable_Id);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("PrimaryKeyKey", new global::System.Data.DataColumn[] {
                                this.columnPrimaryKey_Id}, true));
                this.columnPrimaryKey_Id.AutoIncrement = true;
                this.columnPrimaryKey_Id.AllowDBNull = false;
                this.columnPrimaryKey_Id.Unique = true;
            }
            
            public PrimaryKeyRow NewPrimaryKeyRow() {
                return ((PrimaryKeyRow)(this.NewRow()));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new PrimaryKeyRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(PrimaryKeyRow);
            }
            
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.PrimaryKeyRowChanged != null)) {
                    this.PrimaryKeyRowChanged(this, new PrimaryKeyRowChangeEvent(((PrimaryKeyRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.PrimaryKeyRowChanging != null)) {
                    this.PrimaryKeyRowChanging(this, new PrimaryKeyRowChangeEvent(((PrimaryKeyRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.PrimaryKeyRowDeleted != null)) {
                    this.PrimaryKeyRowDeleted(this, new PrimaryKeyRowChangeEvent(((PrimaryKeyRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.PrimaryKeyRowDeleting != null)) {
                    this.PrimaryKeyRowDeleting(this, new PrimaryKeyRowChangeEvent(((PrimaryKeyRow)(e.Row)), e.Action));
                }
            }
            
            public void RemovePrimaryKeyRow(PrimaryKeyRow row) {
                this.Rows.Remove(row);
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class PrimaryKeyRow : global::System.Data.DataRow {
            private PrimaryKeyDataTable tablePrimaryKey;
            
            internal PrimaryKeyRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablePrimaryKey = ((PrimaryKeyDataTable)(this.Table));
            }
            
            public string PKName {
                get {
                    try {
                        return ((string)(this[this.tablePrimaryKey.PKNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePrimaryKey.PKNameColumn] = value;
                }
            }
            
            public string TableName {
                get {
                    try {
                        return ((string)(this[this.tablePrimaryKey.TableNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePrimaryKey.TableNameColumn] = value;
                }
            }
            
            public int Status {
                get {
                    try {
                        return ((int)(this[this.tablePrimaryKey.StatusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePrimaryKey.StatusColumn] = value;
                }
            }
            
            public int PrimaryKey_Id {
                get {
                    return ((int)(this[this.tablePrimaryKey.PrimaryKey_IdColumn]));
                }
                set {
                    this[this.tablePrimaryKey.PrimaryKey_IdColumn] = value;
                }
            }
            
            public int Table_Id {
                get {
                    try {
                        return ((int)(this[this.tablePrimaryKey.Table_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePrimaryKey.Table_IdColumn] = value;
                }
            }
            
            public bool IsPKNameNull() {
                return this.IsNull(this.tablePrimaryKey.PKNameColumn);
            }
            
            public void SetPKNameNull() {
                this[this.tablePrimaryKey.PKNameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsTableNameNull() {
                return this.IsNull(this.tablePrimaryKey.TableNameColumn);
            }
            
            public void SetTableNameNull() {
                this[this.tablePrimaryKey.TableNameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsStatusNull() {
                return this.IsNull(this.tablePrimaryKey.StatusColumn);
            }
            
            public void SetStatusNull() {
                this[this.tablePrimaryKey.StatusColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsTable_IdNull() {
                return this.IsNull(this.tablePrimaryKey.Table_IdColumn);
            }
            
            public void SetTable_IdNull() {
                this[this.tablePrimaryKey.Table_IdColumn] = global::System.Convert.DBNull;
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class PrimaryKeyRowChangeEvent : global::System.EventArgs {
            private PrimaryKeyRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            public PrimaryKeyRowChangeEvent(PrimaryKeyRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public PrimaryKeyRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        [global::System.Serializable()]
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class PrimaryKeyDetailsDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            private global::System.Data.DataColumn columnSide;
            
            private global::System.Data.DataColumn columnPrimaryKey_Id;
            
            internal PrimaryKeyDetailsDataTable() : 
                    base("PrimaryKeyDetails") {
                this.InitClass();
            }
            
            protected PrimaryKeyDetailsDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            internal PrimaryKeyDetailsDataTable(global::System.Data.DataTable table) : 
                    base(table.TableName) {
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
                this.DisplayExpression = table.DisplayExpression;
            }
            
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            internal global::System.Data.DataColumn SideColumn {
                get {
                    return this.columnSide;
                }
            }
            
            internal global::System.Data.DataColumn PrimaryKey_IdColumn {
                get {
                    return this.columnPrimaryKey_Id;
                }
            }
            
            public PrimaryKeyDetailsRow this[int index] {
                get {
                    return ((PrimaryKeyDetailsRow)(this.Rows[index]));
                }
            }
            
            public event PrimaryKeyDetailsRowChangeEventHandler PrimaryKeyDetailsRowChanged;
            
            public event PrimaryKeyDetailsRowChangeEventHandler PrimaryKeyDetailsRowChanging;
            
            public event PrimaryKeyDetailsRowChangeEventHandler PrimaryKeyDetailsRowDeleted;
            
            public event PrimaryKeyDetailsRowChangeEventHandler PrimaryKeyDetailsRowDeleting;
            
            public void AddPrimaryKeyDetailsRow(PrimaryKeyDetailsRow row) {
                this.Rows.Add(row);
            }
            
            public PrimaryKeyDetailsRow AddPrimaryKeyDetailsRow(int Side, PrimaryKeyRow parentPrimaryKeyRowByPrimaryKey_PrimaryKeyDetails) {
                PrimaryKeyDetailsRow rowPrimaryKeyDetailsRow = ((PrimaryKeyDetailsRow)(this.NewRow()));
                rowPrimaryKeyDetailsRow.ItemArray = new object[] {
                        Side,
                        parentPrimaryKeyRowByPrimaryKey_PrimaryKeyDetails[3]};
                this.Rows.Add(rowPrimaryKeyDetailsRow);
                return rowPrimaryKeyDetailsRow;
            }
            
            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                PrimaryKeyDetailsDataTable cln = ((PrimaryKeyDetailsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new PrimaryKeyDetailsDataTable();
            }
            
            internal void InitVars() {
                this.columnSide = this.Columns["Side"];
                this.columnPrimaryKey_Id = this.Columns["PrimaryKey_Id"];
            }
            
            private void InitClass() {
                this.columnSide = new global::System.Data.DataColumn("Side", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnSide);
                this.columnPrimaryKey_Id = new global::System.Data.DataColumn("PrimaryKey_Id", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnPrimaryKey_Id);
            }
            
            public PrimaryKeyDetailsRow NewPrimaryKeyDetailsRow() {
                return ((PrimaryKeyDetailsRow)(this.NewRow()));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new PrimaryKeyDetailsRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(PrimaryKeyDetailsRow);
            }
            
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.PrimaryKeyDetailsRowChanged != null)) {
                    this.PrimaryKeyDetailsRowChanged(this, new PrimaryKeyDetailsRowChangeEvent(((PrimaryKeyDetailsRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.PrimaryKeyDetailsRowChanging != null)) {
                    this.PrimaryKeyDetailsRowChanging(this, new PrimaryKeyDetailsRowChangeEvent(((PrimaryKeyDetailsRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.PrimaryKeyDetailsRowDeleted != null)) {
                    this.PrimaryKeyDetailsRowDeleted(this, new PrimaryKeyDetailsRowChangeEvent(((PrimaryKeyDetailsRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.PrimaryKeyDetailsRowDeleting != null)) {
                    this.PrimaryKeyDetailsRowDeleting(this, new PrimaryKeyDetailsRowChangeEvent(((PrimaryKeyDetailsRow)(e.Row)), e.Action));
                }
            }
            
            public void RemovePrimaryKeyDetailsRow(PrimaryKeyDetailsRow row) {
                this.Rows.Remove(row);
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class PrimaryKeyDetailsRow : global::System.Data.DataRow {
            private PrimaryKeyDetailsDataTable tablePrimaryKeyDetails;
            
            internal PrimaryKeyDetailsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablePrimaryKeyDetails = ((PrimaryKeyDetailsDataTable)(this.Table));
            }
            
            public int Side {
                get {
                    try {
                        return ((int)(this[this.tablePrimaryKeyDetails.SideColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePrimaryKeyDetails.SideColumn] = value;
                }
            }
            
            public int PrimaryKey_Id {
                get {
                    try {
                        return ((int)(this[this.tablePrimaryKeyDetails.PrimaryKey_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePrimaryKeyDetails.PrimaryKey_IdColumn] = value;
                }
            }
            
            public bool IsSideNull() {
                return this.IsNull(this.tablePrimaryKeyDetails.SideColumn);
            }
            
            public void SetSideNull() {
                this[this.tablePrimaryKeyDetails.SideColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsPrimaryKey_IdNull() {
                return this.IsNull(this.tablePrimaryKeyDetails.PrimaryKey_IdColumn);
            }
            
            public void SetPrimaryKey_IdNull() {
                this[this.tablePrimaryKeyDetails.PrimaryKey_IdColumn] = global::System.Convert.DBNull;
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class PrimaryKeyDetailsRowChangeEvent : global::System.EventArgs {
            private PrimaryKeyDetailsRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            public PrimaryKeyDetailsRowChangeEvent(PrimaryKeyDetailsRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public PrimaryKeyDetailsRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        [global::System.Serializable()]
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class PKColumnDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            private global::System.Data.DataColumn columnColumnName;
            
            private global::System.Data.DataColumn columnPKName;
            
            private global::System.Data.DataColumn columnTableName;
            
            private global::System.Data.DataColumn columnSide;
            
            private global::System.Data.DataColumn columnPKColumn_Id;
            
            private global::System.Data.DataColumn columnPrimaryKey_Id;
            
            internal PKColumnDataTable() : 
                    base("PKColumn") {
                this.InitClass();
            }
            
            protected PKColumnDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            internal PKColumnDataTable(global::System.Data.DataTable table) : 
                    base(table.TableName) {
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
                this.DisplayExpression = table.DisplayExpression;
            }
            
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            internal global::System.Data.DataColumn ColumnNameColumn {
                get {
                    return this.columnColumnName;
                }
            }
            
            internal global::System.Data.DataColumn PKNameColumn {
                get {
                    return this.columnPKName;
                }
            }
            
            internal global::System.Data.DataColumn TableNameColumn {
                get {
                    return this.columnTableName;
                }
            }
            
            internal global::System.Data.DataColumn SideColumn {
                get {
                    return this.columnSide;
                }
            }
            
            internal global::System.Data.DataColumn PKColumn_IdColumn {
                get {
                    return this.columnPKColumn_Id;
                }
            }
            
            internal global::System.Data.DataColumn PrimaryKey_IdColumn {
                get {
                    return this.columnPrimaryKey_Id;
                }
            }
            
            public PKColumnRow this[int index] {
                get {
                    return ((PKColumnRow)(this.Rows[index]));
                }
            }
            
            public event PKColumnRowChangeEventHandler PKColumnRowChanged;
            
            public event PKColumnRowChangeEventHandler PKColumnRowChanging;
            
            public event PKColumnRowChangeEventHandler PKColumnRowDeleted;
            
            public event PKColumnRowChangeEventHandler PKColumnRowDeleting;
            
            public void AddPKColumnRow(PKColumnRow row) {
                this.Rows.Add(row);
            }
            
            public PKColumnRow AddPKColumnRow(string ColumnName, string PKName, string TableName, int Side, PrimaryKeyRow parentPrimaryKeyRowByPrimaryKey_PKColumn) {
                PKColumnRow rowPKColumnRow = ((PKColumnRow)(this.NewRow()));
                rowPKColumnRow.ItemArray = new object[] {
                        ColumnName,
                        PKName,
                        TableName,
                        Side,
                        null,
                        parentPrimaryKeyRowByPrimaryKey_PKColumn[3]};
                this.Rows.Add(rowPKColumnRow);
                return rowPKColumnRow;
            }
            
            public PKColumnRow FindByPKColumn_Id(int PKColumn_Id) {
                return ((PKColumnRow)(this.Rows.Find(new object[] {
                            PKColumn_Id})));
            }
            
            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                PKColumnDataTable cln = ((PKColumnDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new PKColumnDataTable();
            }
            
            internal void InitVars() {
                this.columnColumnName = this.Columns["ColumnName"];
                this.columnPKName = this.Columns["PKName"];
                this.columnTableName = this.Columns["TableName"];
                this.columnSide = this.Columns["Side"];
                this.columnPKColumn_Id = this.Columns["PKColumn_Id"];
                this.columnPrimaryKey_Id = this.Columns["PrimaryKey_Id"];
            }
            
            private void InitClass() {
                this.columnColumnName = new global::System.Data.DataColumn("ColumnName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnColumnName);
                this.columnPKName = new global::System.Data.DataColumn("PKName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnPKName);
                this.columnTableName = new global::System.Data.DataColumn("TableName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnTableName);
                this.columnSide = new global::System.Data.DataColumn("Side", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnSide);
                this.columnPKColumn_Id = new global::System.Data.DataColumn("PKColumn_Id", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnPKColumn_Id);
                this.columnPrimaryKey_Id = new global::System.Data.DataColumn("PrimaryKey_Id", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnPrimaryKey_Id);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("PKColumnKey", new global::System.Data.DataColumn[] {
                                this.columnPKColumn_Id}, true));
                this.columnPKColumn_Id.AutoIncrement = true;
                this.columnPKColumn_Id.AllowDBNull = false;
                this.columnPKColumn_Id.Unique = true;
            }
            
            public PKColumnRow NewPKColumnRow() {
                return ((PKColumnRow)(this.NewRow()));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new PKColumnRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(PKColumnRow);
            }
            
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.PKColumnRowChanged != null)) {
                    this.PKColumnRowChanged(this, new PKColumnRowChangeEvent(((PKColumnRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.PKColumnRowChanging != null)) {
                    this.PKColumnRowChanging(this, new PKColumnRowChangeEvent(((PKColumnRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.PKColumnRowDeleted != null)) {
                    this.PKColumnRowDeleted(this, new PKColumnRowChangeEvent(((PKColumnRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.PKColumnRowDeleting != null)) {
                    this.PKColumnRowDeleting(this, new PKColumnRowChangeEvent(((PKColumnRow)(e.Row)), e.Action));
                }
            }
            
            public void RemovePKColumnRow(PKColumnRow row) {
                this.Rows.Remove(row);
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class PKColumnRow : global::System.Data.DataRow {
            private PKColumnDataTable tablePKColumn;
            
            internal PKColumnRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablePKColumn = ((PKColumnDataTable)(this.Table));
            }
            
            public string ColumnName {
                get {
                    try {
                        return ((string)(this[this.tablePKColumn.ColumnNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePKColumn.ColumnNameColumn] = value;
                }
            }
            
            public string PKName {
                get {
                    try {
                        return ((string)(this[this.tablePKColumn.PKNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePKColumn.PKNameColumn] = value;
                }
            }
            
            public string TableName {
                get {
                    try {
                        return ((string)(this[this.tablePKColumn.TableNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePKColumn.TableNameColumn] = value;
                }
            }
            
            public int Side {
                get {
                    try {
                        return ((int)(this[this.tablePKColumn.SideColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePKColumn.SideColumn] = value;
                }
            }
            
            public int PKColumn_Id {
                get {
                    return ((int)(this[this.tablePKColumn.PKColumn_IdColumn]));
                }
                set {
                    this[this.tablePKColumn.PKColumn_IdColumn] = value;
                }
            }
            
            public int PrimaryKey_Id {
                get {
                    try {
                        return ((int)(this[this.tablePKColumn.PrimaryKey_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePKColumn.PrimaryKey_IdColumn] = value;
                }
            }
            
            public bool IsColumnNameNull() {
                return this.IsNull(this.tablePKColumn.ColumnNameColumn);
            }
            
            public void SetColumnNameNull() {
                this[this.tablePKColumn.ColumnNameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsPKNameNull() {
                return this.IsNull(this.tablePKColumn.PKNameColumn);
            }
            
            public void SetPKNameNull() {
                this[this.tablePKColumn.PKNameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsTableNameNull() {
                return this.IsNull(this.tablePKColumn.TableNameColumn);
            }
            
            public void SetTableNameNull() {
                this[this.tablePKColumn.TableNameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsSideNull() {
                return this.IsNull(this.tablePKColumn.SideColumn);
            }
            
            public void SetSideNull() {
                this[this.tablePKColumn.SideColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsPrimaryKey_IdNull() {
                return this.IsNull(this.tablePKColumn.PrimaryKey_IdColumn);
            }
            
            public void SetPrimaryKey_IdNull() {
                this[this.tablePKColumn.PrimaryKey_IdColumn] = global::System.Convert.DBNull;
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class PKColumnRowChangeEvent : global::System.EventArgs {
            private PKColumnRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            public PKColumnRowChangeEvent(PKColumnRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public PKColumnRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        [global::System.Serializable()]
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class PKColumnDetailsDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            private global::System.Data.DataColumn columnPKColumn_Id;
            
            internal PKColumnDetailsDataTable() : 
                    base("PKColumnDetails") {
                this.InitClass();
            }
            
            protected PKColumnDetailsDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            internal PKColumnDetailsDataTable(global::System.Data.DataTable table) : 
                    base(table.TableName) {
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
                this.DisplayExpression = table.DisplayExpression;
            }
            
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            internal global::System.Data.DataColumn PKColumn_IdColumn {
                get {
                    return this.columnPKColumn_Id;
                }
            }
            
            public PKColumnDetailsRow this[int index] {
                get {
                    return ((PKColumnDetailsRow)(this.Rows[index]));
                }
            }
            
            public event PKColumnDetailsRowChangeEventHandler PKColumnDetailsRowChanged;
            
            public event PKColumnDetailsRowChangeEventHandler PKColumnDetailsRowChanging;
            
            public event PKColumnDetailsRowChangeEventHandler PKColumnDetailsRowDeleted;
            
            public event PKColumnDetailsRowChangeEventHandler PKColumnDetailsRowDeleting;
            
            public void AddPKColumnDetailsRow(PKColumnDetailsRow row) {
                this.Rows.Add(row);
            }
            
            public PKColumnDetailsRow AddPKColumnDetailsRow(PKColumnRow parentPKColumnRowByPKColumn_PKColumnDetails) {
                PKColumnDetailsRow rowPKColumnDetailsRow = ((PKColumnDetailsRow)(this.NewRow()));
                rowPKColumnDetailsRow.ItemArray = new object[] {
                        parentPKColumnRowByPKColumn_PKColumnDetails[4]};
                this.Rows.Add(rowPKColumnDetailsRow);
                return rowPKColumnDetailsRow;
            }
            
            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                PKColumnDetailsDataTable cln = ((PKColumnDetailsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new PKColumnDetailsDataTable();
            }
            
            internal void InitVars() {
                this.columnPKColumn_Id = this.Columns["PKColumn_Id"];
            }
            
            private void InitClass() {
                this.columnPKColumn_Id = new global::System.Data.DataColumn("PKColumn_Id", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnPKColumn_Id);
            }
            
            public PKColumnDetailsRow NewPKColumnDetailsRow() {
                return ((PKColumnDetailsRow)(this.NewRow()));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new PKColumnDetailsRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(PKColumnDetailsRow);
            }
            
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.PKColumnDetailsRowChanged != null)) {
                    this.PKColumnDetailsRowChanged(this, new PKColumnDetailsRowChangeEvent(((PKColumnDetailsRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.PKColumnDetailsRowChanging != null)) {
                    this.PKColumnDetailsRowChanging(this, new PKColumnDetailsRowChangeEvent(((PKColumnDetailsRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.PKColumnDetailsRowDeleted != null)) {
                    this.PKColumnDetailsRowDeleted(this, new PKColumnDetailsRowChangeEvent(((PKColumnDetailsRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.PKColumnDetailsRowDeleting != null)) {
                    this.PKColumnDetailsRowDeleting(this, new PKColumnDetailsRowChangeEvent(((PKColumnDetailsRow)(e.Row)), e.Action));
                }
            }
            
            public void RemovePKColumnDetailsRow(PKColumnDetailsRow row) {
                this.Rows.Remove(row);
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class PKColumnDetailsRow : global::System.Data.DataRow {
            private PKColumnDetailsDataTable tablePKColumnDetails;
            
            internal PKColumnDetailsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablePKColumnDetails = ((PKColumnDetailsDataTable)(this.Table));
            }
            
            public int PKColumn_Id {
                get {
                    try {
                        return ((int)(this[this.tablePKColumnDetails.PKColumn_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePKColumnDetails.PKColumn_IdColumn] = value;
                }
            }
            
            public bool IsPKColumn_IdNull() {
                return this.IsNull(this.tablePKColumnDetails.PKColumn_IdColumn);
            }
            
            public void SetPKColumn_IdNull() {
                this[this.tablePKColumnDetails.PKColumn_IdColumn] = global::System.Convert.DBNull;
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class PKColumnDetailsRowChangeEvent : global::System.EventArgs {
            private PKColumnDetailsRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            public PKColumnDetailsRowChangeEvent(PKColumnDetailsRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public PKColumnDetailsRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        [global::System.Serializable()]
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class UniqueIndexDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            private global::System.Data.DataColumn columnUniqueIndexName;
            
            private global::System.Data.DataColumn columnTableName;
            
            private global::System.Data.DataColumn columnStatus;
            
            private global::System.Data.DataColumn columnUniqueIndex_Id;
            
            private global::System.Data.DataColumn columnTable_Id;
            
            internal UniqueIndexDataTable() : 
                    base("UniqueIndex") {
                this.InitClass();
            }
            
            protected UniqueIndexDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            internal UniqueIndexDataTable(global::System.Data.DataTable table) : 
                    base(table.TableName) {
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
                this.DisplayExpression = table.DisplayExpression;
            }
            
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            internal global::System.Data.DataColumn UniqueIndexNameColumn {
                get {
                    return this.columnUniqueIndexName;
                }
            }
            
            internal global::System.Data.DataColumn TableNameColumn {
                get {
                    return this.columnTableName;
                }
            }
            
            internal global::System.Data.DataColumn StatusColumn {
                get {
                    return this.columnStatus;
                }
            }
            
            internal global::System.Data.DataColumn UniqueIndex_IdColumn {
                get {
                    return this.columnUniqueIndex_Id;
                }
            }
            
            internal global::System.Data.DataColumn Table_IdColumn {
                get {
                    return this.columnTable_Id;
                }
            }
            
            public UniqueIndexRow this[int index] {
                get {
                    return ((UniqueIndexRow)(this.Rows[index]));
                }
            }
            
            public event UniqueIndexRowChangeEventHandler UniqueIndexRowChanged;
            
            public event UniqueIndexRowChangeEventHandler UniqueIndexRowChanging;
            
            public event UniqueIndexRowChangeEventHandler UniqueIndexRowDeleted;
            
            public event UniqueIndexRowChangeEventHandler UniqueIndexRowDeleting;
            
            public void AddUniqueIndexRow(UniqueIndexRow row) {
                this.Rows.Add(row);
            }
            
            public UniqueIndexRow AddUniqueIndexRow(string UniqueIndexName, string TableName, int Status, _TableRow parent_TableRowByTable_UniqueIndex) {
                UniqueIndexRow rowUniqueIndexRow = ((UniqueIndexRow)(this.NewRow()));
                rowUniqueIndexRow.ItemArray = new object[] {
                        UniqueIndexName,
                        TableName,
                        Status,
                        null,
                        parent_TableRowByTable_UniqueIndex[2]};
                this.Rows.Add(rowUniqueIndexRow);
                return rowUniqueIndexRow;
            }
            
            public UniqueIndexRow FindByUniqueIndex_Id(int UniqueIndex_Id) {
                return ((UniqueIndexRow)(this.Rows.Find(new object[] {
                            UniqueIndex_Id})));
            }
            
            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                UniqueIndexDataTable cln = ((UniqueIndexDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new UniqueIndexDataTable();
            }
            
            internal void InitVars() {
                this.columnUniqueIndexName = this.Columns["UniqueIndexName"];
                this.columnTableName = this.Columns["TableName"];
                this.columnStatus = this.Columns["Status"];
                this.columnUniqueIndex_Id = this.Columns["UniqueIndex_Id"];
                this.columnTable_Id = this.Columns["Table_Id"];
            }
            
            private void InitClass() {
                this.columnUniqueIndexName = new global::System.Data.DataColumn("UniqueIndexName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnUniqueIndexName);
                this.columnTableName = new global::System.Data.DataColumn("TableName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnTableName);
                this.columnStatus = new global::System.Data.DataColumn("Status", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnStatus);
                this.columnUniqueIndex_Id = new global::System.Data.DataColumn("UniqueIndex_Id", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnUniqueIndex_Id);
                this.columnTable_Id = new global::System.Data.DataColumn("Table_Id", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnTable_Id);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("UniqueIndexKey", new global::System.Data.DataColumn[] {
                                this.columnUniqueIndex_Id}, true));
                this.columnUniqueIndex_Id.AutoIncrement = true;
                this.columnUniqueIndex_Id.AllowDBNull = false;
                this.columnUniqueIndex_Id.Unique = true;
            }
            
            public UniqueIndexRow NewUniqueIndexRow() {
                return ((UniqueIndexRow)(this.NewRow()));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new UniqueIndexRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(UniqueIndexRow);
            }
            
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.UniqueIndexRowChanged != null)) {
                    this.UniqueIndexRowChanged(this, new UniqueIndexRowChangeEvent(((UniqueIndexRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.UniqueIndexRowChanging != null)) {
                    this.UniqueIndexRowChanging(this, new UniqueIndexRowChangeEvent(((UniqueIndexRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.UniqueIndexRowDeleted != null)) {
                    this.UniqueIndexRowDeleted(this, new UniqueIndexRowChangeEvent(((UniqueIndexRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.UniqueIndexRowDeleting != null)) {
                    this.UniqueIndexRowDeleting(this, new UniqueIndexRowChangeEvent(((UniqueIndexRow)(e.Row)), e.Action));
                }
            }
            
            public void RemoveUniqueIndexRow(UniqueIndexRow row) {
                this.Rows.Remove(row);
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class UniqueIndexRow : global::System.Data.DataRow {
            private UniqueIndexDataTable tableUniqueIndex;
            
            internal UniqueIndexRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableUniqueIndex = ((UniqueIndexDataTable)(this.Table));
            }
            
            public string UniqueIndexName {
                get {
                    try {
                        return ((string)(this[this.tableUniqueIndex.UniqueIndexNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUniqueIndex.UniqueIndexNameColumn] = value;
                }
            }
            
            public string TableName {
                get {
                    try {
                        return ((string)(this[this.tableUniqueIndex.TableNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUniqueIndex.TableNameColumn] = value;
                }
            }
            
            public int Status {
                get {
                    try {
                        return ((int)(this[this.tableUniqueIndex.StatusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUniqueIndex.StatusColumn] = value;
                }
            }
            
            public int UniqueIndex_Id {
                get {
                    return ((int)(this[this.tableUniqueIndex.UniqueIndex_IdColumn]));
                }
                set {
                    this[this.tableUniqueIndex.UniqueIndex_IdColumn] = value;
                }
            }
            
            public int Table_Id {
                get {
                    try {
                        return ((int)(this[this.tableUniqueIndex.Table_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUniqueIndex.Table_IdColumn] = value;
                }
            }
            
            public bool IsUniqueIndexNameNull() {
                return this.IsNull(this.tableUniqueIndex.UniqueIndexNameColumn);
            }
            
            public void SetUniqueIndexNameNull() {
                this[this.tableUniqueIndex.UniqueIndexNameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsTableNameNull() {
                return this.IsNull(this.tableUniqueIndex.TableNameColumn);
            }
            
            public void SetTableNameNull() {
                this[this.tableUniqueIndex.TableNameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsStatusNull() {
                return this.IsNull(this.tableUniqueIndex.StatusColumn);
            }
            
            public void SetStatusNull() {
                this[this.tableUniqueIndex.StatusColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsTable_IdNull() {
                return this.IsNull(this.tableUniqueIndex.Table_IdColumn);
            }
            
            public void SetTable_IdNull() {
                this[this.tableUniqueIndex.Table_IdColumn] = global::System.Convert.DBNull;
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class UniqueIndexRowChangeEvent : global::System.EventArgs {
            private UniqueIndexRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            public UniqueIndexRowChangeEvent(UniqueIndexRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public UniqueIndexRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        [global::System.Serializable()]
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class UniqueIndexDetailsDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            private global::System.Data.DataColumn columnFillFactor;
            
            private global::System.Data.DataColumn columnIsAutostatistics;
            
            private global::System.Data.DataColumn columnIsClustered;
            
            private global::System.Data.DataColumn columnSide;
            
            private global::System.Data.DataColumn columnUniqueIndex_Id;
            
            internal UniqueIndexDetailsDataTable() : 
                    base("UniqueIndexDetails") {
                this.InitClass();
            }
            
            protected UniqueIndexDetailsDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            internal UniqueIndexDetailsDataTable(global::System.Data.DataTable table) : 
                    base(table.TableName) {
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
                this.DisplayExpression = table.DisplayExpression;
            }
            
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            internal global::System.Data.DataColumn FillFactorColumn {
                get {
                    return this.columnFillFactor;
                }
            }
            
            internal global::System.Data.DataColumn IsAutostatisticsColumn {
                get {
                    return this.columnIsAutostatistics;
                }
            }
            
            internal global::System.Data.DataColumn IsClusteredColumn {
                get {
                    return this.columnIsClustered;
                }
            }
            
            internal global::System.Data.DataColumn SideColumn {
                get {
                    return this.columnSide;
                }
            }
            
            internal global::System.Data.DataColumn UniqueIndex_IdColumn {
                get {
                    return this.columnUniqueIndex_Id;
                }
            }
            
            public UniqueIndexDetailsRow this[int index] {
                get {
                    return ((UniqueIndexDetailsRow)(this.Rows[index]));
                }
            }
            
            public event UniqueIndexDetailsRowChangeEventHandler UniqueIndexDetailsRowChanged;
            
            public event UniqueIndexDetailsRowChangeEventHandler UniqueIndexDetailsRowChanging;
            
            public event UniqueIndexDetailsRowChangeEventHandler UniqueIndexDetailsRowDeleted;
            
            public event UniqueIndexDetailsRowChangeEventHandler UniqueIndexDetailsRowDeleting;
            
            public void AddUniqueIndexDetailsRow(UniqueIndexDetailsRow row) {
                this.Rows.Add(row);
            }
            
            public UniqueIndexDetailsRow AddUniqueIndexDetailsRow(int FillFactor, bool IsAutostatistics, int IsClustered, int Side, UniqueIndexRow parentUniqueIndexRowByUniqueIndex_UniqueIndexDetails) {
                UniqueIndexDetailsRow rowUniqueIndexDetailsRow = ((UniqueIndexDetailsRow)(this.NewRow()));
                rowUniqueIndexDetailsRow.ItemArray = new object[] {
                        FillFactor,
                        IsAutostatistics,
                        IsClustered,
                        Side,
                        parentUniqueIndexRowByUniqueIndex_UniqueIndexDetails[3]};
                this.Rows.Add(rowUniqueIndexDetailsRow);
                return rowUniqueIndexDetailsRow;
            }
            
            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                UniqueIndexDetailsDataTable cln = ((UniqueIndexDetailsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new UniqueIndexDetailsDataTable();
            }
            
            internal void InitVars() {
                this.columnFillFactor = this.Columns["FillFactor"];
                this.columnIsAutostatistics = this.Columns["IsAutostatistics"];
                this.columnIsClustered = this.Columns["IsClustered"];
                this.columnSide = this.Columns["Side"];
                this.columnUniqueIndex_Id = this.Columns["UniqueIndex_Id"];
            }
            
            private void InitClass() {
                this.columnFillFactor = new global::System.Data.DataColumn("FillFactor", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnFillFactor);
                this.columnIsAutostatistics = new global::System.Data.DataColumn("IsAutostatistics", typeof(bool), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnIsAutostatistics);
                this.columnIsClustered = new global::System.Data.DataColumn("IsClustered", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnIsClustered);
                this.columnSide = new global::System.Data.DataColumn("Side", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnSide);
                this.columnUniqueIndex_Id = new global::System.Data.DataColumn("UniqueIndex_Id", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnUniqueIndex_Id);
            }
            
            public UniqueIndexDetailsRow NewUniqueIndexDetailsRow() {
                return ((UniqueIndexDetailsRow)(this.NewRow()));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new UniqueIndexDetailsRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(UniqueIndexDetailsRow);
            }
            
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.UniqueIndexDetailsRowChanged != null)) {
                    this.UniqueIndexDetailsRowChanged(this, new UniqueIndexDetailsRowChangeEvent(((UniqueIndexDetailsRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.UniqueIndexDetailsRowChanging != null)) {
                    this.UniqueIndexDetailsRowChanging(this, new UniqueIndexDetailsRowChangeEvent(((UniqueIndexDetailsRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.UniqueIndexDetailsRowDeleted != null)) {
                    this.UniqueIndexDetailsRowDeleted(this, new UniqueIndexDetailsRowChangeEvent(((UniqueIndexDetailsRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.UniqueIndexDetailsRowDeleting != null)) {
                    this.UniqueIndexDetailsRowDeleting(this, new UniqueIndexDetailsRowChangeEvent(((UniqueIndexDetailsRow)(e.Row)), e.Action));
                }
            }
            
            public void RemoveUniqueIndexDetailsRow(UniqueIndexDetailsRow row) {
                this.Rows.Remove(row);
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class UniqueIndexDetailsRow : global::System.Data.DataRow {
            private UniqueIndexDetailsDataTable tableUniqueIndexDetails;
            
            internal UniqueIndexDetailsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableUniqueIndexDetails = ((UniqueIndexDetailsDataTable)(this.Table));
            }
            
            public int FillFactor {
                get {
                    try {
                        return ((int)(this[this.tableUniqueIndexDetails.FillFactorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUniqueIndexDetails.FillFactorColumn] = value;
                }
            }
            
            public bool IsAutostatistics {
                get {
                    try {
                        return ((bool)(this[this.tableUniqueIndexDetails.IsAutostatisticsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUniqueIndexDetails.IsAutostatisticsColumn] = value;
                }
            }
            
            public int IsClustered {
                get {
                    try {
                        return ((int)(this[this.tableUniqueIndexDetails.IsClusteredColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUniqueIndexDetails.IsClusteredColumn] = value;
                }
            }
            
            public int Side {
                get {
                    try {
                        return ((int)(this[this.tableUniqueIndexDetails.SideColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUniqueIndexDetails.SideColumn] = value;
                }
            }
            
            public int UniqueIndex_Id {
                get {
                    try {
                        return ((int)(this[this.tableUniqueIndexDetails.UniqueIndex_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUniqueIndexDetails.UniqueIndex_IdColumn] = value;
                }
            }
            
            public bool IsFillFactorNull() {
                return this.IsNull(this.tableUniqueIndexDetails.FillFactorColumn);
            }
            
            public void SetFillFactorNull() {
                this[this.tableUniqueIndexDetails.FillFactorColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsIsAutostatisticsNull() {
                return this.IsNull(this.tableUniqueIndexDetails.IsAutostatisticsColumn);
            }
            
            public void SetIsAutostatisticsNull() {
                this[this.tableUniqueIndexDetails.IsAutostatisticsColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsIsClusteredNull() {
                return this.IsNull(this.tableUniqueIndexDetails.IsClusteredColumn);
            }
            
            public void SetIsClusteredNull() {
                this[this.tableUniqueIndexDetails.IsClusteredColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsSideNull() {
                return this.IsNull(this.tableUniqueIndexDetails.SideColumn);
            }
            
            public void SetSideNull() {
                this[this.tableUniqueIndexDetails.SideColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsUniqueIndex_IdNull() {
                return this.IsNull(this.tableUniqueIndexDetails.UniqueIndex_IdColumn);
            }
            
            public void SetUniqueIndex_IdNull() {
                this[this.tableUniqueIndexDetails.UniqueIndex_IdColumn] = global::System.Convert.DBNull;
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class UniqueIndexDetailsRowChangeEvent : global::System.EventArgs {
            private UniqueIndexDetailsRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            public UniqueIndexDetailsRowChangeEvent(UniqueIndexDetailsRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public UniqueIndexDetailsRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        [global::System.Serializable()]
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class UniqueIndexColumnDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            private global::System.Data.DataColumn columnColumnName;
            
            private global::System.Data.DataColumn columnUniqueIndexName;
            
            private global::System.Data.DataColumn columnTableName;
            
            private global::System.Data.DataColumn columnSide;
            
            private global::System.Data.DataColumn columnUniqueIndexColumn_Id;
            
            private global::System.Data.DataColumn columnUniqueIndex_Id;
            
            internal UniqueIndexColumnDataTable() : 
                    base("UniqueIndexColumn") {
                this.InitClass();
            }
            
            protected UniqueIndexColumnDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            internal UniqueIndexColumnDataTable(global::System.Data.DataTable table) : 
                    base(table.TableName) {
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
                this.DisplayExpression = table.DisplayExpression;
            }
            
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            internal global::System.Data.DataColumn ColumnNameColumn {
                get {
                    return this.columnColumnName;
                }
            }
            
            internal global::System.Data.DataColumn UniqueIndexNameColumn {
                get {
                    return this.columnUniqueIndexName;
                }
            }
            
            internal global::System.Data.DataColumn TableNameColumn {
                get {
                    return this.columnTableName;
                }
            }
            
            internal global::System.Data.DataColumn SideColumn {
                get {
                    return this.columnSide;
                }
            }
            
            internal global::System.Data.DataColumn UniqueIndexColumn_IdColumn {
                get {
                    return this.columnUniqueIndexColumn_Id;
                }
            }
            
            internal global::System.Data.DataColumn UniqueIndex_IdColumn {
                get {
                    return this.columnUniqueIndex_Id;
                }
            }
            
            public UniqueIndexColumnRow this[int index] {
                get {
                    return ((UniqueIndexColumnRow)(this.Rows[index]));
                }
            }
            
            public event UniqueIndexColumnRowChangeEventHandler UniqueIndexColumnRowChanged;
            
            public event UniqueIndexColumnRowChangeEventHandler UniqueIndexColumnRowChanging;
            
            public event UniqueIndexColumnRowChangeEventHandler UniqueIndexColumnRowDeleted;
            
            public event UniqueIndexColumnRowChangeEventHandler UniqueIndexColumnRowDeleting;
            
            public void AddUniqueIndexColumnRow(UniqueIndexColumnRow row) {
                this.Rows.Add(row);
            }
            
            public UniqueIndexColumnRow AddUniqueIndexColumnRow(string ColumnName, string UniqueIndexName, string TableName, int Side, UniqueIndexRow parentUniqueIndexRowByUniqueIndex_UniqueIndexColumn) {
                UniqueIndexColumnRow rowUniqueIndexColumnRow = ((UniqueIndexColumnRow)(this.NewRow()));
                rowUniqueIndexColumnRow.ItemArray = new object[] {
                        ColumnName,
                        UniqueIndexName,
                        TableName,
                        Side,
                        null,
                        parentUniqueIndexRowByUniqueIndex_UniqueIndexColumn[3]};
                this.Rows.Add(rowUniqueIndexColumnRow);
                return rowUniqueIndexColumnRow;
            }
            
            public UniqueIndexColumnRow FindByUniqueIndexColumn_Id(int UniqueIndexColumn_Id) {
                return ((UniqueIndexColumnRow)(this.Rows.Find(new object[] {
                            UniqueIndexColumn_Id})));
            }
            
            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                UniqueIndexColumnDataTable cln = ((UniqueIndexColumnDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new UniqueIndexColumnDataTable();
            }
            
            internal void InitVars() {
                this.columnColumnName = this.Columns["ColumnName"];
                this.columnUniqueIndexName = this.Columns["UniqueIndexName"];
                this.columnTableName = this.Columns["TableName"];
                this.columnSide = this.Columns["Side"];
                this.columnUniqueIndexColumn_Id = this.Columns["UniqueIndexColumn_Id"];
                this.columnUniqueIndex_Id = this.Columns["UniqueIndex_Id"];
            }
            
            private void InitClass() {
                this.columnColumnName = new global::System.Data.DataColumn("ColumnName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnColumnName);
                this.columnUniqueIndexName = new global::System.Data.DataColumn("UniqueIndexName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnUniqueIndexName);
                this.columnTableName = new global::System.Data.DataColumn("TableName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnTableName);
                this.columnSide = new global::System.Data.DataColumn("Side", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnSide);
                this.columnUniqueIndexColumn_Id = new global::System.Data.DataColumn("UniqueIndexColumn_Id", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnUniqueIndexColumn_Id);
                this.columnUniqueIndex_Id = new global::System.Data.DataColumn("UniqueIndex_Id", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnUniqueIndex_Id);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("UniqueIndexColumnKey", new global::System.Data.DataColumn[] {
                                this.columnUniqueIndexColumn_Id}, true));
                this.columnUniqueIndexColumn_Id.AutoIncrement = true;
                this.columnUniqueIndexColumn_Id.AllowDBNull = false;
                this.columnUniqueIndexColumn_Id.Unique = true;
            }
            
            public UniqueIndexColumnRow NewUniqueIndexColumnRow() {
                return ((UniqueIndexColumnRow)(this.NewRow()));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new UniqueIndexColumnRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(UniqueIndexColumnRow);
            }
            
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.UniqueIndexColumnRowChanged != null)) {
                    this.UniqueIndexColumnRowChanged(this, new UniqueIndexColumnRowChangeEvent(((UniqueIndexColumnRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.UniqueIndexColumnRowChanging != null)) {
                    this.UniqueIndexColumnRowChanging(this, new UniqueIndexColumnRowChangeEvent(((UniqueIndexColumnRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.UniqueIndexColumnRowDeleted != null)) {
                    this.UniqueIndexColumnRowDeleted(this, new UniqueIndexColumnRowChangeEvent(((UniqueIndexColumnRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.UniqueIndexColumnRowDeleting != null)) {
                    this.UniqueIndexColumnRowDeleting(this, new UniqueIndexColumnRowChangeEvent(((UniqueIndexColumnRow)(e.Row)), e.Action));
                }
            }
            
            public void RemoveUniqueIndexColumnRow(UniqueIndexColumnRow row) {
                this.Rows.Remove(row);
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class UniqueIndexColumnRow : global::System.Data.DataRow {
            private UniqueIndexColumnDataTable tableUniqueIndexColumn;
            
            internal UniqueIndexColumnRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableUniqueIndexColumn = ((UniqueIndexColumnDataTable)(this.Table));
            }
            
            public string ColumnName {
                get {
                    try {
                        return ((string)(this[this.tableUniqueIndexColumn.ColumnNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUniqueIndexColumn.ColumnNameColumn] = value;
                }
            }
            
            public string UniqueIndexName {
                get {
                    try {
                        return ((string)(this[this.tableUniqueIndexColumn.UniqueIndexNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUniqueIndexColumn.UniqueIndexNameColumn] = value;
                }
            }
            
            public string TableName {
                get {
                    try {
                        return ((string)(this[this.tableUniqueIndexColumn.TableNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUniqueIndexColumn.TableNameColumn] = value;
                }
            }
            
            public int Side {
                get {
                    try {
                        return ((int)(this[this.tableUniqueIndexColumn.SideColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUniqueIndexColumn.SideColumn] = value;
                }
            }
            
            public int UniqueIndexColumn_Id {
                get {
                    return ((int)(this[this.tableUniqueIndexColumn.UniqueIndexColumn_IdColumn]));
                }
                set {
                    this[this.tableUniqueIndexColumn.UniqueIndexColumn_IdColumn] = value;
                }
            }
            
            public int UniqueIndex_Id {
                get {
                    try {
                        return ((int)(this[this.tableUniqueIndexColumn.UniqueIndex_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUniqueIndexColumn.UniqueIndex_IdColumn] = value;
                }
            }
            
            public bool IsColumnNameNull() {
                return this.IsNull(this.tableUniqueIndexColumn.ColumnNameColumn);
            }
            
            public void SetColumnNameNull() {
                this[this.tableUniqueIndexColumn.ColumnNameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsUniqueIndexNameNull() {
                return this.IsNull(this.tableUniqueIndexColumn.UniqueIndexNameColumn);
            }
            
            public void SetUniqueIndexNameNull() {
                this[this.tableUniqueIndexColumn.UniqueIndexNameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsTableNameNull() {
                return this.IsNull(this.tableUniqueIndexColumn.TableNameColumn);
            }
            
            public void SetTableNameNull() {
                this[this.tableUniqueIndexColumn.TableNameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsSideNull() {
                return this.IsNull(this.tableUniqueIndexColumn.SideColumn);
            }
            
            public void SetSideNull() {
                this[this.tableUniqueIndexColumn.SideColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsUniqueIndex_IdNull() {
                return this.IsNull(this.tableUniqueIndexColumn.UniqueIndex_IdColumn);
            }
            
            public void SetUniqueIndex_IdNull() {
                this[this.tableUniqueIndexColumn.UniqueIndex_IdColumn] = global::System.Convert.DBNull;
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class UniqueIndexColumnRowChangeEvent : global::System.EventArgs {
            private UniqueIndexColumnRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            public UniqueIndexColumnRowChangeEvent(UniqueIndexColumnRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public UniqueIndexColumnRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        [global::System.Serializable()]
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class UniqueIndexColumnDetailsDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            private global::System.Data.DataColumn columnUniqueIndexColumn_Id;
            
            internal UniqueIndexColumnDetailsDataTable() : 
                    base("UniqueIndexColumnDetails") {
                this.InitClass();
            }
            
            protected UniqueIndexColumnDetailsDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            internal UniqueIndexColumnDetailsDataTable(global::System.Data.DataTable table) : 
                    base(table.TableName) {
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
                this.DisplayExpression = table.DisplayExpression;
            }
            
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            internal global::System.Data.DataColumn UniqueIndexColumn_IdColumn {
                get {
                    return this.columnUniqueIndexColumn_Id;
                }
            }
            
            public UniqueIndexColumnDetailsRow this[int index] {
                get {
                    return ((UniqueIndexColumnDetailsRow)(this.Rows[index]));
                }
            }
            
            public event UniqueIndexColumnDetailsRowChangeEventHandler UniqueIndexColumnDetailsRowChanged;
            
            public event UniqueIndexColumnDetailsRowChangeEventHandler UniqueIndexColumnDetailsRowChanging;
            
            public event UniqueIndexColumnDetailsRowChangeEventHandler UniqueIndexColumnDetailsRowDeleted;
            
            public event UniqueIndexColumnDetailsRowChangeEventHandler UniqueIndexColumnDetailsRowDeleting;
            
            public void AddUniqueIndexColumnDetailsRow(UniqueIndexColumnDetailsRow row) {
                this.Rows.Add(row);
            }
            
            public UniqueIndexColumnDetailsRow AddUniqueIndexColumnDetailsRow(UniqueIndexColumnRow parentUniqueIndexColumnRowByUniqueIndexColumn_UniqueIndexColumnDetails) {
                UniqueIndexColumnDetailsRow rowUniqueIndexColumnDetailsRow = ((UniqueIndexColumnDetailsRow)(this.NewRow()));
                rowUniqueIndexColumnDetailsRow.ItemArray = new object[] {
                        parentUniqueIndexColumnRowByUniqueIndexColumn_UniqueIndexColumnDetails[4]};
                this.Rows.Add(rowUniqueIndexColumnDetailsRow);
                return rowUniqueIndexColumnDetailsRow;
            }
            
            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                UniqueIndexColumnDetailsDataTable cln = ((UniqueIndexColumnDetailsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new UniqueIndexColumnDetailsDataTable();
            }
            
            internal void InitVars() {
                this.columnUniqueIndexColumn_Id = this.Columns["UniqueIndexColumn_Id"];
            }
            
            private void InitClass() {
                this.columnUniqueIndexColumn_Id = new global::System.Data.DataColumn("UniqueIndexColumn_Id", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnUniqueIndexColumn_Id);
            }
            
            public UniqueIndexColumnDetailsRow NewUniqueIndexColumnDetailsRow() {
                return ((UniqueIndexColumnDetailsRow)(this.NewRow()));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new UniqueIndexColumnDetailsRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(UniqueIndexColumnDetailsRow);
            }
            
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.UniqueIndexColumnDetailsRowChanged != null)) {
                    this.UniqueIndexColumnDetailsRowChanged(this, new UniqueIndexColumnDetailsRowChangeEvent(((UniqueIndexColumnDetailsRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.UniqueIndexColumnDetailsRowChanging != null)) {
                    this.UniqueIndexColumnDetailsRowChanging(this, new UniqueIndexColumnDetailsRowChangeEvent(((UniqueIndexColumnDetailsRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.UniqueIndexColumnDetailsRowDeleted != null)) {
                    this.UniqueIndexColumnDetailsRowDeleted(this, new UniqueIndexColumnDetailsRowChangeEvent(((UniqueIndexColumnDetailsRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.UniqueIndexColumnDetailsRowDeleting != null)) {
                    this.UniqueIndexColumnDetailsRowDeleting(this, new UniqueIndexColumnDetailsRowChangeEvent(((UniqueIndexColumnDetailsRow)(e.Row)), e.Action));
                }
            }
            
            public void RemoveUniqueIndexColumnDetailsRow(UniqueIndexColumnDetailsRow row) {
                this.Rows.Remove(row);
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class UniqueIndexColumnDetailsRow : global::System.Data.DataRow {
            private UniqueIndexColumnDetailsDataTable tableUniqueIndexColumnDetails;
            
            internal UniqueIndexColumnDetailsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableUniqueIndexColumnDetails = ((UniqueIndexColumnDetailsDataTable)(this.Table));
            }
            
            public int UniqueIndexColumn_Id {
                get {
                    try {
                        return ((int)(this[this.tableUniqueIndexColumnDetails.UniqueIndexColumn_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUniqueIndexColumnDetails.UniqueIndexColumn_IdColumn] = value;
                }
            }
            
            public bool IsUniqueIndexColumn_IdNull() {
                return this.IsNull(this.tableUniqueIndexColumnDetails.UniqueIndexColumn_IdColumn);
            }
            
            public void SetUniqueIndexColumn_IdNull() {
                this[this.tableUniqueIndexColumnDetails.UniqueIndexColumn_IdColumn] = global::System.Convert.DBNull;
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class UniqueIndexColumnDetailsRowChangeEvent : global::System.EventArgs {
            private UniqueIndexColumnDetailsRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            public UniqueIndexColumnDetailsRowChangeEvent(UniqueIndexColumnDetailsRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public UniqueIndexColumnDetailsRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        [global::System.Serializable()]
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class TriggerDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            private global::System.Data.DataColumn columnTriggerName;
            
            private global::System.Data.DataColumn columnTableName;
            
            private global::System.Data.DataColumn columnStatus;
            
            private global::System.Data.DataColumn columnTrigger_Id;
            
            private global::System.Data.DataColumn columnTable_Id;
            
            internal TriggerDataTable() : 
                    base("Trigger") {
                this.InitClass();
            }
            
            protected TriggerDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            internal TriggerDataTable(global::System.Data.DataTable table) : 
                    base(table.TableName) {
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
                this.DisplayExpression = table.DisplayExpression;
            }
            
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            internal global::System.Data.DataColumn TriggerNameColumn {
                get {
                    return this.columnTriggerName;
                }
            }
            
            internal global::System.Data.DataColumn TableNameColumn {
                get {
                    return this.columnTableName;
                }
            }
            
            internal global::System.Data.DataColumn StatusColumn {
                get {
                    return this.columnStatus;
                }
            }
            
            internal global::System.Data.DataColumn Trigger_IdColumn {
                get {
                    return this.columnTrigger_Id;
                }
            }
            
            internal global::System.Data.DataColumn Table_IdColumn {
                get {
                    return this.columnTable_Id;
                }
            }
            
            public TriggerRow this[int index] {
                get {
                    return ((TriggerRow)(this.Rows[index]));
                }
            }
            
            public event TriggerRowChangeEventHandler TriggerRowChanged;
            
            public event TriggerRowChangeEventHandler TriggerRowChanging;
            
            public event TriggerRowChangeEventHandler TriggerRowDeleted;
            
            public event TriggerRowChangeEventHandler TriggerRowDeleting;
            
            public void AddTriggerRow(TriggerRow row) {
                this.Rows.Add(row);
            }
            
            public TriggerRow AddTriggerRow(string TriggerName, string TableName, int Status, _TableRow parent_TableRowByTable_Trigger) {
                TriggerRow rowTriggerRow = ((TriggerRow)(this.NewRow()));
                rowTriggerRow.ItemArray = new object[] {
                        TriggerName,
                        TableName,
                        Status,
                        null,
                        parent_TableRowByTable_Trigger[2]};
                this.Rows.Add(rowTriggerRow);
                return rowTriggerRow;
            }
            
            public TriggerRow FindByTrigger_Id(int Trigger_Id) {
                return ((TriggerRow)(this.Rows.Find(new object[] {
                            Trigger_Id})));
            }
            
            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                TriggerDataTable cln = ((TriggerDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new TriggerDataTable();
            }
            
            internal void InitVars() {
                this.columnTriggerName = this.Columns["TriggerName"];
                this.columnTableName = this.Columns["TableName"];
                this.columnStatus = this.Columns["Status"];
                this.columnTrigger_Id = this.Columns["Trigger_Id"];
                this.columnTable_Id = this.Columns["Table_Id"];
            }
            
            private void InitClass() {
                this.columnTriggerName = new global::System.Data.DataColumn("TriggerName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnTriggerName);
                this.columnTableName = new global::System.Data.DataColumn("TableName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnTableName);
                this.columnStatus = new global::System.Data.DataColumn("Status", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnStatus);
                this.columnTrigger_Id = new global::System.Data.DataColumn("Trigger_Id", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnTrigger_Id);
                this.columnTable_Id = new global::System.Data.DataColumn("Table_Id", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnTable_Id);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("TriggerKey", new global::System.Data.DataColumn[] {
                                this.columnTrigger_Id}, true));
                this.columnTrigger_Id.AutoIncrement = true;
                this.columnTrigger_Id.AllowDBNull = false;
                this.columnTrigger_Id.Unique = true;
            }
            
            public TriggerRow NewTriggerRow() {
                return ((TriggerRow)(this.NewRow()));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new TriggerRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(TriggerRow);
            }
            
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.TriggerRowChanged != null)) {
                    this.TriggerRowChanged(this, new TriggerRowChangeEvent(((TriggerRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.TriggerRowChanging != null)) {
                    this.TriggerRowChanging(this, new TriggerRowChangeEvent(((TriggerRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.TriggerRowDeleted != null)) {
                    this.TriggerRowDeleted(this, new TriggerRowChangeEvent(((TriggerRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.TriggerRowDeleting != null)) {
                    this.TriggerRowDeleting(this, new TriggerRowChangeEvent(((TriggerRow)(e.Row)), e.Action));
                }
            }
            
            public void RemoveTriggerRow(TriggerRow row) {
                this.Rows.Remove(row);
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class TriggerRow : global::System.Data.DataRow {
            private TriggerDataTable tableTrigger;
            
            internal TriggerRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableTrigger = ((TriggerDataTable)(this.Table));
            }
            
            public string TriggerName {
                get {
                    try {
                        return ((string)(this[this.tableTrigger.TriggerNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTrigger.TriggerNameColumn] = value;
                }
            }
            
            public string TableName {
                get {
                    try {
                        return ((string)(this[this.tableTrigger.TableNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTrigger.TableNameColumn] = value;
                }
            }
            
            public int Status {
                get {
                    try {
                        return ((int)(this[this.tableTrigger.StatusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTrigger.StatusColumn] = value;
                }
            }
            
            public int Trigger_Id {
                get {
                    return ((int)(this[this.tableTrigger.Trigger_IdColumn]));
                }
                set {
                    this[this.tableTrigger.Trigger_IdColumn] = value;
                }
            }
            
            public int Table_Id {
                get {
                    try {
                        return ((int)(this[this.tableTrigger.Table_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTrigger.Table_IdColumn] = value;
                }
            }
            
            public bool IsTriggerNameNull() {
                return this.IsNull(this.tableTrigger.TriggerNameColumn);
            }
            
            public void SetTriggerNameNull() {
                this[this.tableTrigger.TriggerNameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsTableNameNull() {
                return this.IsNull(this.tableTrigger.TableNameColumn);
            }
            
            public void SetTableNameNull() {
                this[this.tableTrigger.TableNameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsStatusNull() {
                return this.IsNull(this.tableTrigger.StatusColumn);
            }
            
            public void SetStatusNull() {
                this[this.tableTrigger.StatusColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsTable_IdNull() {
                return this.IsNull(this.tableTrigger.Table_IdColumn);
            }
            
            public void SetTable_IdNull() {
                this[this.tableTrigger.Table_IdColumn] = global::System.Convert.DBNull;
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class TriggerRowChangeEvent : global::System.EventArgs {
            private TriggerRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            public TriggerRowChangeEvent(TriggerRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public TriggerRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        [global::System.Serializable()]
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class TriggerDetailsDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            private global::System.Data.DataColumn columnText;
            
            private global::System.Data.DataColumn columnSide;
            
            private global::System.Data.DataColumn columnTrigger_Id;
            
            internal TriggerDetailsDataTable() : 
                    base("TriggerDetails") {
                this.InitClass();
            }
            
            protected TriggerDetailsDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            internal TriggerDetailsDataTable(global::System.Data.DataTable table) : 
                    base(table.TableName) {
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
                this.DisplayExpression = table.DisplayExpression;
            }
            
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            internal global::System.Data.DataColumn TextColumn {
                get {
                    return this.columnText;
                }
            }
            
            internal global::System.Data.DataColumn SideColumn {
                get {
                    return this.columnSide;
                }
            }
            
            internal global::System.Data.DataColumn Trigger_IdColumn {
                get {
                    return this.columnTrigger_Id;
                }
            }
            
            public TriggerDetailsRow this[int index] {
                get {
                    return ((TriggerDetailsRow)(this.Rows[index]));
                }
            }
            
            public event TriggerDetailsRowChangeEventHandler TriggerDetailsRowChanged;
            
            public event TriggerDetailsRowChangeEventHandler TriggerDetailsRowChanging;
            
            public event TriggerDetailsRowChangeEventHandler TriggerDetailsRowDeleted;
            
            public event TriggerDetailsRowChangeEventHandler TriggerDetailsRowDeleting;
            
            public void AddTriggerDetailsRow(TriggerDetailsRow row) {
                this.Rows.Add(row);
            }
            
            public TriggerDetailsRow AddTriggerDetailsRow(string Text, int Side, TriggerRow parentTriggerRowByTrigger_TriggerDetails) {
                TriggerDetailsRow rowTriggerDetailsRow = ((TriggerDetailsRow)(this.NewRow()));
                rowTriggerDetailsRow.ItemArray = new object[] {
                        Text,
                        Side,
                        parentTriggerRowByTrigger_TriggerDetails[3]};
                this.Rows.Add(rowTriggerDetailsRow);
                return rowTriggerDetailsRow;
            }
            
            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                TriggerDetailsDataTable cln = ((TriggerDetailsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new TriggerDetailsDataTable();
            }
            
            internal void InitVars() {
                this.columnText = this.Columns["Text"];
                this.columnSide = this.Columns["Side"];
                this.columnTrigger_Id = this.Columns["Trigger_Id"];
            }
            
            private void InitClass() {
                this.columnText = new global::System.Data.DataColumn("Text", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnText);
                this.columnSide = new global::System.Data.DataColumn("Side", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnSide);
                this.columnTrigger_Id = new global::System.Data.DataColumn("Trigger_Id", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnTrigger_Id);
            }
            
            public TriggerDetailsRow NewTriggerDetailsRow() {
                return ((TriggerDetailsRow)(this.NewRow()));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new TriggerDetailsRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(TriggerDetailsRow);
            }
            
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.TriggerDetailsRowChanged != null)) {
                    this.TriggerDetailsRowChanged(this, new TriggerDetailsRowChangeEvent(((TriggerDetailsRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.TriggerDetailsRowChanging != null)) {
                    this.TriggerDetailsRowChanging(this, new TriggerDetailsRowChangeEvent(((TriggerDetailsRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.TriggerDetailsRowDeleted != null)) {
                    this.TriggerDetailsRowDeleted(this, new TriggerDetailsRowChangeEvent(((TriggerDetailsRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.TriggerDetailsRowDeleting != null)) {
                    this.TriggerDetailsRowDeleting(this, new TriggerDetailsRowChangeEvent(((TriggerDetailsRow)(e.Row)), e.Action));
                }
            }
            
            public void RemoveTriggerDetailsRow(TriggerDetailsRow row) {
                this.Rows.Remove(row);
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class TriggerDetailsRow : global::System.Data.DataRow {
            private TriggerDetailsDataTable tableTriggerDetails;
            
            internal TriggerDetailsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableTriggerDetails = ((TriggerDetailsDataTable)(this.Table));
            }
            
            public string Text {
                get {
                    try {
                        return ((string)(this[this.tableTriggerDetails.TextColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTriggerDetails.TextColumn] = value;
                }
            }
            
            public int Side {
                get {
                    try {
                        return ((int)(this[this.tableTriggerDetails.SideColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTriggerDetails.SideColumn] = value;
                }
            }
            
            public int Trigger_Id {
                get {
                    try {
                        return ((int)(this[this.tableTriggerDetails.Trigger_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTriggerDetails.Trigger_IdColumn] = value;
                }
            }
            
            public bool IsTextNull() {
                return this.IsNull(this.tableTriggerDetails.TextColumn);
            }
            
            public void SetTextNull() {
                this[this.tableTriggerDetails.TextColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsSideNull() {
                return this.IsNull(this.tableTriggerDetails.SideColumn);
            }
            
            public void SetSideNull() {
                this[this.tableTriggerDetails.SideColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsTrigger_IdNull() {
                return this.IsNull(this.tableTriggerDetails.Trigger_IdColumn);
            }
            
            public void SetTrigger_IdNull() {
                this[this.tableTriggerDetails.Trigger_IdColumn] = global::System.Convert.DBNull;
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class TriggerDetailsRowChangeEvent : global::System.EventArgs {
            private TriggerDetailsRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            public TriggerDetailsRowChangeEvent(TriggerDetailsRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public TriggerDetailsRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        [global::System.Serializable()]
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class CheckConstraintDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            private global::System.Data.DataColumn columnCheckConstraintName;
            
            private global::System.Data.DataColumn columnTableName;
            
            private global::System.Data.DataColumn columnStatus;
            
            private global::System.Data.DataColumn columnCheckConstraint_Id;
            
            private global::System.Data.DataColumn columnTable_Id;
            
            internal CheckConstraintDataTable() : 
                    base("CheckConstraint") {
                this.InitClass();
            }
            
            protected CheckConstraintDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            internal CheckConstraintDataTable(global::System.Data.DataTable table) : 
                    base(table.TableName) {
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
                this.DisplayExpression = table.DisplayExpression;
            }
            
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            internal global::System.Data.DataColumn CheckConstraintNameColumn {
                get {
                    return this.columnCheckConstraintName;
                }
            }
            
            internal global::System.Data.DataColumn TableNameColumn {
                get {
                    return this.columnTableName;
                }
            }
            
            internal global::System.Data.DataColumn StatusColumn {
                get {
                    return this.columnStatus;
                }
            }
            
            internal global::System.Data.DataColumn CheckConstraint_IdColumn {
                get {
                    return this.columnCheckConstraint_Id;
                }
            }
            
            internal global::System.Data.DataColumn Table_IdColumn {
                get {
                    return this.columnTable_Id;
                }
            }
            
            public CheckConstraintRow this[int index] {
                get {
                    return ((CheckConstraintRow)(this.Rows[index]));
                }
            }
            
            public event CheckConstraintRowChangeEventHandler CheckConstraintRowChanged;
            
            public event CheckConstraintRowChangeEventHandler CheckConstraintRowChanging;
            
            public event CheckConstraintRowChangeEventHandler CheckConstraintRowDeleted;
            
            public event CheckConstraintRowChangeEventHandler CheckConstraintRowDeleting;
            
            public void AddCheckConstraintRow(CheckConstraintRow row) {
                this.Rows.Add(row);
            }
            
            public CheckConstraintRow AddCheckConstraintRow(string CheckConstraintName, string TableName, int Status, _TableRow parent_TableRowByTable_CheckConstraint) {
                CheckConstraintRow rowCheckConstraintRow = ((CheckConstraintRow)(this.NewRow()));
                rowCheckConstraintRow.ItemArray = new object[] {
                        CheckConstraintName,
                        TableName,
                        Status,
                        null,
                        parent_TableRowByTable_CheckConstraint[2]};
                this.Rows.Add(rowCheckConstraintRow);
                return rowCheckConstraintRow;
            }
            
            public CheckConstraintRow FindByCheckConstraint_Id(int CheckConstraint_Id) {
                return ((CheckConstraintRow)(this.Rows.Find(new object[] {
                            CheckConstraint_Id})));
            }
            
            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                CheckConstraintDataTable cln = ((CheckConstraintDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new CheckConstraintDataTable();
            }
            
            internal void InitVars() {
                this.columnCheckConstraintName = this.Columns["CheckConstraintName"];
                this.columnTableName = this.Columns["TableName"];
                this.columnStatus = this.Columns["Status"];
                this.columnCheckConstraint_Id = this.Columns["CheckConstraint_Id"];
                this.columnTable_Id = this.Columns["Table_Id"];
            }
            
            private void InitClass() {
                this.columnCheckConstraintName = new global::System.Data.DataColumn("CheckConstraintName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCheckConstraintName);
                this.columnTableName = new global::System.Data.DataColumn("TableName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnTableName);
                this.columnStatus = new global::System.Data.DataColumn("Status", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnStatus);
                this.columnCheckConstraint_Id = new global::System.Data.DataColumn("CheckConstraint_Id", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCheckConstraint_Id);
                this.columnTable_Id = new global::System.Data.DataColumn("Table_Id", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnTable_Id);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("CheckConstraintKey", new global::System.Data.DataColumn[] {
                                this.columnCheckConstraint_Id}, true));
                this.columnCheckConstraint_Id.AutoIncrement = true;
                this.columnCheckConstraint_Id.AllowDBNull = false;
                this.columnCheckConstraint_Id.Unique = true;
            }
            
            public CheckConstraintRow NewCheckConstraintRow() {
                return ((CheckConstraintRow)(this.NewRow()));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new CheckConstraintRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(CheckConstraintRow);
            }
            
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.CheckConstraintRowChanged != null)) {
                    this.CheckConstraintRowChanged(this, new CheckConstraintRowChangeEvent(((CheckConstraintRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.CheckConstraintRowChanging != null)) {
                    this.CheckConstraintRowChanging(this, new CheckConstraintRowChangeEvent(((CheckConstraintRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.CheckConstraintRowDeleted != null)) {
                    this.CheckConstraintRowDeleted(this, new CheckConstraintRowChangeEvent(((CheckConstraintRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.CheckConstraintRowDeleting != null)) {
                    this.CheckConstraintRowDeleting(this, new CheckConstraintRowChangeEvent(((CheckConstraintRow)(e.Row)), e.Action));
                }
            }
            
            public void RemoveCheckConstraintRow(CheckConstraintRow row) {
                this.Rows.Remove(row);
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class CheckConstraintRow : global::System.Data.DataRow {
            private CheckConstraintDataTable tableCheckConstraint;
            
            internal CheckConstraintRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableCheckConstraint = ((CheckConstraintDataTable)(this.Table));
            }
            
            public string CheckConstraintName {
                get {
                    try {
                        return ((string)(this[this.tableCheckConstraint.CheckConstraintNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCheckConstraint.CheckConstraintNameColumn] = value;
                }
            }
            
            public string TableName {
                get {
                    try {
                        return ((string)(this[this.tableCheckConstraint.TableNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCheckConstraint.TableNameColumn] = value;
                }
            }
            
            public int Status {
                get {
                    try {
                        return ((int)(this[this.tableCheckConstraint.StatusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCheckConstraint.StatusColumn] = value;
                }
            }
            
            public int CheckConstraint_Id {
                get {
                    return ((int)(this[this.tableCheckConstraint.CheckConstraint_IdColumn]));
                }
                set {
                    this[this.tableCheckConstraint.CheckConstraint_IdColumn] = value;
                }
            }
            
            public int Table_Id {
                get {
                    try {
                        return ((int)(this[this.tableCheckConstraint.Table_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCheckConstraint.Table_IdColumn] = value;
                }
            }
            
            public bool IsCheckConstraintNameNull() {
                return this.IsNull(this.tableCheckConstraint.CheckConstraintNameColumn);
            }
            
            public void SetCheckConstraintNameNull() {
                this[this.tableCheckConstraint.CheckConstraintNameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsTableNameNull() {
                return this.IsNull(this.tableCheckConstraint.TableNameColumn);
            }
            
            public void SetTableNameNull() {
                this[this.tableCheckConstraint.TableNameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsStatusNull() {
                return this.IsNull(this.tableCheckConstraint.StatusColumn);
            }
            
            public void SetStatusNull() {
                this[this.tableCheckConstraint.StatusColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsTable_IdNull() {
                return this.IsNull(this.tableCheckConstraint.Table_IdColumn);
            }
            
            public void SetTable_IdNull() {
                this[this.tableCheckConstraint.Table_IdColumn] = global::System.Convert.DBNull;
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class CheckConstraintRowChangeEvent : global::System.EventArgs {
            private CheckConstraintRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            public CheckConstraintRowChangeEvent(CheckConstraintRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public CheckConstraintRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        [global::System.Serializable()]
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class CheckConstraintDetailsDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            private global::System.Data.DataColumn columnCheckClause;
            
            private global::System.Data.DataColumn columnSide;
            
            private global::System.Data.DataColumn columnCheckConstraint_Id;
            
            internal CheckConstraintDetailsDataTable() : 
                    base("CheckConstraintDetails") {
                this.InitClass();
            }
            
            protected CheckConstraintDetailsDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            internal CheckConstraintDetailsDataTable(global::System.Data.DataTable table) : 
                    base(table.TableName) {
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
                this.DisplayExpression = table.DisplayExpression;
            }
            
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            internal global::System.Data.DataColumn CheckClauseColumn {
                get {
                    return this.columnCheckClause;
                }
            }
            
            internal global::System.Data.DataColumn SideColumn {
                get {
                    return this.columnSide;
                }
            }
            
            internal global::System.Data.DataColumn CheckConstraint_IdColumn {
                get {
                    return this.columnCheckConstraint_Id;
                }
            }
            
            public CheckConstraintDetailsRow this[int index] {
                get {
                    return ((CheckConstraintDetailsRow)(this.Rows[index]));
                }
            }
            
            public event CheckConstraintDetailsRowChangeEventHandler CheckConstraintDetailsRowChanged;
            
            public event CheckConstraintDetailsRowChangeEventHandler CheckConstraintDetailsRowChanging;
            
            public event CheckConstraintDetailsRowChangeEventHandler CheckConstraintDetailsRowDeleted;
            
            public event CheckConstraintDetailsRowChangeEventHandler CheckConstraintDetailsRowDeleting;
            
            public void AddCheckConstraintDetailsRow(CheckConstraintDetailsRow row) {
                this.Rows.Add(row);
            }
            
            public CheckConstraintDetailsRow AddCheckConstraintDetailsRow(string CheckClause, int Side, CheckConstraintRow parentCheckConstraintRowByCheckConstraint_CheckConstraintDetails) {
                CheckConstraintDetailsRow rowCheckConstraintDetailsRow = ((CheckConstraintDetailsRow)(this.NewRow()));
                rowCheckConstraintDetailsRow.ItemArray = new object[] {
                        CheckClause,
                        Side,
                        parentCheckConstraintRowByCheckConstraint_CheckConstraintDetails[3]};
                this.Rows.Add(rowCheckConstraintDetailsRow);
                return rowCheckConstraintDetailsRow;
            }
            
            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                CheckConstraintDetailsDataTable cln = ((CheckConstraintDetailsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new CheckConstraintDetailsDataTable();
            }
            
            internal void InitVars() {
                this.columnCheckClause = this.Columns["CheckClause"];
                this.columnSide = this.Columns["Side"];
                this.columnCheckConstraint_Id = this.Columns["CheckConstraint_Id"];
            }
            
            private void InitClass() {
                this.columnCheckClause = new global::System.Data.DataColumn("CheckClause", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCheckClause);
                this.columnSide = new global::System.Data.DataColumn("Side", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnSide);
                this.columnCheckConstraint_Id = new global::System.Data.DataColumn("CheckConstraint_Id", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCheckConstraint_Id);
            }
            
            public CheckConstraintDetailsRow NewCheckConstraintDetailsRow() {
                return ((CheckConstraintDetailsRow)(this.NewRow()));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new CheckConstraintDetailsRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(CheckConstraintDetailsRow);
            }
            
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.CheckConstraintDetailsRowChanged != null)) {
                    this.CheckConstraintDetailsRowChanged(this, new CheckConstraintDetailsRowChangeEvent(((CheckConstraintDetailsRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.CheckConstraintDetailsRowChanging != null)) {
                    this.CheckConstraintDetailsRowChanging(this, new CheckConstraintDetailsRowChangeEvent(((CheckConstraintDetailsRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.CheckConstraintDetailsRowDeleted != null)) {
                    this.CheckConstraintDetailsRowDeleted(this, new CheckConstraintDetailsRowChangeEvent(((CheckConstraintDetailsRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.CheckConstraintDetailsRowDeleting != null)) {
                    this.CheckConstraintDetailsRowDeleting(this, new CheckConstraintDetailsRowChangeEvent(((CheckConstraintDetailsRow)(e.Row)), e.Action));
                }
            }
            
            public void RemoveCheckConstraintDetailsRow(CheckConstraintDetailsRow row) {
                this.Rows.Remove(row);
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class CheckConstraintDetailsRow : global::System.Data.DataRow {
            private CheckConstraintDetailsDataTable tableCheckConstraintDetails;
            
            internal CheckConstraintDetailsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableCheckConstraintDetails = ((CheckConstraintDetailsDataTable)(this.Table));
            }
            
            public string CheckClause {
                get {
                    try {
                        return ((string)(this[this.tableCheckConstraintDetails.CheckClauseColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCheckConstraintDetails.CheckClauseColumn] = value;
                }
            }
            
            public int Side {
                get {
                    try {
                        return ((int)(this[this.tableCheckConstraintDetails.SideColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCheckConstraintDetails.SideColumn] = value;
                }
            }
            
            public int CheckConstraint_Id {
                get {
                    try {
                        return ((int)(this[this.tableCheckConstraintDetails.CheckConstraint_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCheckConstraintDetails.CheckConstraint_IdColumn] = value;
                }
            }
            
            public bool IsCheckClauseNull() {
                return this.IsNull(this.tableCheckConstraintDetails.CheckClauseColumn);
            }
            
            public void SetCheckClauseNull() {
                this[this.tableCheckConstraintDetails.CheckClauseColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsSideNull() {
                return this.IsNull(this.tableCheckConstraintDetails.SideColumn);
            }
            
            public void SetSideNull() {
                this[this.tableCheckConstraintDetails.SideColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsCheckConstraint_IdNull() {
                return this.IsNull(this.tableCheckConstraintDetails.CheckConstraint_IdColumn);
            }
            
            public void SetCheckConstraint_IdNull() {
                this[this.tableCheckConstraintDetails.CheckConstraint_IdColumn] = global::System.Convert.DBNull;
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class CheckConstraintDetailsRowChangeEvent : global::System.EventArgs {
            private CheckConstraintDetailsRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            public CheckConstraintDetailsRowChangeEvent(CheckConstraintDetailsRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public CheckConstraintDetailsRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        [global::System.Serializable()]
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class ForeignKeyDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            private global::System.Data.DataColumn columnFKName;
            
            private global::System.Data.DataColumn columnTableName;
            
            private global::System.Data.DataColumn columnStatus;
            
            private global::System.Data.DataColumn columnForeignKey_Id;
            
            private global::System.Data.DataColumn columnTable_Id;
            
            internal ForeignKeyDataTable() : 
                    base("ForeignKey") {
                this.InitClass();
            }
            
            protected ForeignKeyDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            internal ForeignKeyDataTable(global::System.Data.DataTable table) : 
                    base(table.TableName) {
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
                this.DisplayExpression = table.DisplayExpression;
            }
            
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            internal global::System.Data.DataColumn FKNameColumn {
                get {
                    return this.columnFKName;
                }
            }
            
            internal global::System.Data.DataColumn TableNameColumn {
                get {
                    return this.columnTableName;
                }
            }
            
            internal global::System.Data.DataColumn StatusColumn {
                get {
                    return this.columnStatus;
                }
            }
            
            internal global::System.Data.DataColumn ForeignKey_IdColumn {
                get {
                    return this.columnForeignKey_Id;
                }
            }
            
            internal global::System.Data.DataColumn Table_IdColumn {
                get {
                    return this.columnTable_Id;
                }
            }
            
            public ForeignKeyRow this[int index] {
                get {
                    return ((ForeignKeyRow)(this.Rows[index]));
                }
            }
            
            public event ForeignKeyRowChangeEventHandler ForeignKeyRowChanged;
            
            public event ForeignKeyRowChangeEventHandler ForeignKeyRowChanging;
            
            public event ForeignKeyRowChangeEventHandler ForeignKeyRowDeleted;
            
            public event ForeignKeyRowChangeEventHandler ForeignKeyRowDeleting;
            
            public void AddForeignKeyRow(ForeignKeyRow row) {
                this.Rows.Add(row);
            }
            
            public ForeignKeyRow AddForeignKeyRow(string FKName, string TableName, int Status, _TableRow parent_TableRowByTable_ForeignKey) {
                ForeignKeyRow rowForeignKeyRow = ((ForeignKeyRow)(this.NewRow()));
                rowForeignKeyRow.ItemArray = new object[] {
                        FKName,
                        TableName,
                        Status,
                        null,
                        parent_TableRowByTable_ForeignKey[2]};
                this.Rows.Add(rowForeignKeyRow);
                return rowForeignKeyRow;
            }
            
            public ForeignKeyRow FindByForeignKey_Id(int ForeignKey_Id) {
                return ((ForeignKeyRow)(this.Rows.Find(new object[] {
                            ForeignKey_Id})));
            }
            
            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                ForeignKeyDataTable cln = ((ForeignKeyDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new ForeignKeyDataTable();
            }
            
            internal void InitVars() {
                this.columnFKName = this.Columns["FKName"];
                this.columnTableName = this.Columns["TableName"];
                this.columnStatus = this.Columns["Status"];
                this.columnForeignKey_Id = this.Columns["ForeignKey_Id"];
                this.columnTable_Id = this.Columns["Table_Id"];
            }
            
            private void InitClass() {
                this.columnFKName = new global::System.Data.DataColumn("FKName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnFKName);
                this.columnTableName = new global::System.Data.DataColumn("TableName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnTableName);
                this.columnStatus = new global::System.Data.DataColumn("Status", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnStatus);
                this.columnForeignKey_Id = new global::System.Data.DataColumn("ForeignKey_Id", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnForeignKey_Id);
                this.columnTable_Id = new global::System.Data.DataColumn("Table_Id", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnTable_Id);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("ForeignKeyKey", new global::System.Data.DataColumn[] {
                                this.columnForeignKey_Id}, true));
                this.columnForeignKey_Id.AutoIncrement = true;
                this.columnForeignKey_Id.AllowDBNull = false;
                this.columnForeignKey_Id.Unique = true;
            }
            
            public ForeignKeyRow NewForeignKeyRow() {
                return ((ForeignKeyRow)(this.NewRow()));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ForeignKeyRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(ForeignKeyRow);
            }
            
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.ForeignKeyRowChanged != null)) {
                    this.ForeignKeyRowChanged(this, new ForeignKeyRowChangeEvent(((ForeignKeyRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.ForeignKeyRowChanging != null)) {
                    this.ForeignKeyRowChanging(this, new ForeignKeyRowChangeEvent(((ForeignKeyRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.ForeignKeyRowDeleted != null)) {
                    this.ForeignKeyRowDeleted(this, new ForeignKeyRowChangeEvent(((ForeignKeyRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.ForeignKeyRowDeleting != null)) {
                    this.ForeignKeyRowDeleting(this, new ForeignKeyRowChangeEvent(((ForeignKeyRow)(e.Row)), e.Action));
                }
            }
            
            public void RemoveForeignKeyRow(ForeignKeyRow row) {
                this.Rows.Remove(row);
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class ForeignKeyRow : global::System.Data.DataRow {
            private ForeignKeyDataTable tableForeignKey;
            
            internal ForeignKeyRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableForeignKey = ((ForeignKeyDataTable)(this.Table));
            }
            
            public string FKName {
                get {
                    try {
                        return ((string)(this[this.tableForeignKey.FKNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableForeignKey.FKNameColumn] = value;
                }
            }
            
            public string TableName {
                get {
                    try {
                        return ((string)(this[this.tableForeignKey.TableNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableForeignKey.TableNameColumn] = value;
                }
            }
            
            public int Status {
                get {
                    try {
                        return ((int)(this[this.tableForeignKey.StatusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableForeignKey.StatusColumn] = value;
                }
            }
            
            public int ForeignKey_Id {
                get {
                    return ((int)(this[this.tableForeignKey.ForeignKey_IdColumn]));
                }
                set {
                    this[this.tableForeignKey.ForeignKey_IdColumn] = value;
                }
            }
            
            public int Table_Id {
                get {
                    try {
                        return ((int)(this[this.tableForeignKey.Table_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableForeignKey.Table_IdColumn] = value;
                }
            }
            
            public bool IsFKNameNull() {
                return this.IsNull(this.tableForeignKey.FKNameColumn);
            }
            
            public void SetFKNameNull() {
                this[this.tableForeignKey.FKNameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsTableNameNull() {
                return this.IsNull(this.tableForeignKey.TableNameColumn);
            }
            
            public void SetTableNameNull() {
                this[this.tableForeignKey.TableNameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsStatusNull() {
                return this.IsNull(this.tableForeignKey.StatusColumn);
            }
            
            public void SetStatusNull() {
                this[this.tableForeignKey.StatusColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsTable_IdNull() {
                return this.IsNull(this.tableForeignKey.Table_IdColumn);
            }
            
            public void SetTable_IdNull() {
                this[this.tableForeignKey.Table_IdColumn] = global::System.Convert.DBNull;
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class ForeignKeyRowChangeEvent : global::System.EventArgs {
            private ForeignKeyRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            public ForeignKeyRowChangeEvent(ForeignKeyRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public ForeignKeyRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        [global::System.Serializable()]
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class ForeignKeyDetailsDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            private global::System.Data.DataColumn columnFKName;
            
            private global::System.Data.DataColumn columnTableName;
            
            private global::System.Data.DataColumn columnPrimaryTableName;
            
            private global::System.Data.DataColumn columnIsDelete;
            
            private global::System.Data.DataColumn columnIsUpdate;
            
            private global::System.Data.DataColumn columnSide;
            
            private global::System.Data.DataColumn columnForeignKey_Id;
            
            internal ForeignKeyDetailsDataTable() : 
                    base("ForeignKeyDetails") {
                this.InitClass();
            }
            
            protected ForeignKeyDetailsDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            internal ForeignKeyDetailsDataTable(global::System.Data.DataTable table) : 
                    base(table.TableName) {
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
                this.DisplayExpression = table.DisplayExpression;
            }
            
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            internal global::System.Data.DataColumn FKNameColumn {
                get {
                    return this.columnFKName;
                }
            }
            
            internal global::System.Data.DataColumn TableNameColumn {
                get {
                    return this.columnTableName;
                }
            }
            
            internal global::System.Data.DataColumn PrimaryTableNameColumn {
                get {
                    return this.columnPrimaryTableName;
                }
            }
            
            internal global::System.Data.DataColumn IsDeleteColumn {
                get {
                    return this.columnIsDelete;
                }
            }
            
            internal global::System.Data.DataColumn IsUpdateColumn {
                get {
                    return this.columnIsUpdate;
                }
            }
            
            internal global::System.Data.DataColumn SideColumn {
                get {
                    return this.columnSide;
                }
            }
            
            internal global::System.Data.DataColumn ForeignKey_IdColumn {
                get {
                    return this.columnForeignKey_Id;
                }
            }
            
            public ForeignKeyDetailsRow this[int index] {
                get {
                    return ((ForeignKeyDetailsRow)(this.Rows[index]));
                }
            }
            
            public event ForeignKeyDetailsRowChangeEventHandler ForeignKeyDetailsRowChanged;
            
            public event ForeignKeyDetailsRowChangeEventHandler ForeignKeyDetailsRowChanging;
            
            public event ForeignKeyDetailsRowChangeEventHandler ForeignKeyDetailsRowDeleted;
            
            public event ForeignKeyDetailsRowChangeEventHandler ForeignKeyDetailsRowDeleting;
            
            public void AddForeignKeyDetailsRow(ForeignKeyDetailsRow row) {
                this.Rows.Add(row);
            }
            
            public ForeignKeyDetailsRow AddForeignKeyDetailsRow(string FKName, string TableName, string PrimaryTableName, bool IsDelete, bool IsUpdate, int Side, ForeignKeyRow parentForeignKeyRowByForeignKey_ForeignKeyDetails) {
                ForeignKeyDetailsRow rowForeignKeyDetailsRow = ((ForeignKeyDetailsRow)(this.NewRow()));
                rowForeignKeyDetailsRow.ItemArray = new object[] {
                        FKName,
                        TableName,
                        PrimaryTableName,
                        IsDelete,
                        IsUpdate,
                        Side,
                        parentForeignKeyRowByForeignKey_ForeignKeyDetails[3]};
                this.Rows.Add(rowForeignKeyDetailsRow);
                return rowForeignKeyDetailsRow;
            }
            
            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                ForeignKeyDetailsDataTable cln = ((ForeignKeyDetailsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new ForeignKeyDetailsDataTable();
            }
            
            internal void InitVars() {
                this.columnFKName = this.Columns["FKName"];
                this.columnTableName = this.Columns["TableName"];
                this.columnPrimaryTableName = this.Columns["PrimaryTableName"];
                this.columnIsDelete = this.Columns["IsDelete"];
                this.columnIsUpdate = this.Columns["IsUpdate"];
                this.columnSide = this.Columns["Side"];
                this.columnForeignKey_Id = this.Columns["ForeignKey_Id"];
            }
            
            private void InitClass() {
                this.columnFKName = new global::System.Data.DataColumn("FKName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnFKName);
                this.columnTableName = new global::System.Data.DataColumn("TableName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnTableName);
                this.columnPrimaryTableName = new global::System.Data.DataColumn("PrimaryTableName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnPrimaryTableName);
                this.columnIsDelete = new global::System.Data.DataColumn("IsDelete", typeof(bool), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnIsDelete);
                this.columnIsUpdate = new global::System.Data.DataColumn("IsUpdate", typeof(bool), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnIsUpdate);
                this.columnSide = new global::System.Data.DataColumn("Side", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnSide);
                this.columnForeignKey_Id = new global::System.Data.DataColumn("ForeignKey_Id", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnForeignKey_Id);
            }
            
            public ForeignKeyDetailsRow NewForeignKeyDetailsRow() {
                return ((ForeignKeyDetailsRow)(this.NewRow()));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ForeignKeyDetailsRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(ForeignKeyDetailsRow);
            }
            
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.ForeignKeyDetailsRowChanged != null)) {
                    this.ForeignKeyDetailsRowChanged(this, new ForeignKeyDetailsRowChangeEvent(((ForeignKeyDetailsRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.ForeignKeyDetailsRowChanging != null)) {
                    this.ForeignKeyDetailsRowChanging(this, new ForeignKeyDetailsRowChangeEvent(((ForeignKeyDetailsRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.ForeignKeyDetailsRowDeleted != null)) {
                    this.ForeignKeyDetailsRowDeleted(this, new ForeignKeyDetailsRowChangeEvent(((ForeignKeyDetailsRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.ForeignKeyDetailsRowDeleting != null)) {
                    this.ForeignKeyDetailsRowDeleting(this, new ForeignKeyDetailsRowChangeEvent(((ForeignKeyDetailsRow)(e.Row)), e.Action));
                }
            }
            
            public void RemoveForeignKeyDetailsRow(ForeignKeyDetailsRow row) {
                this.Rows.Remove(row);
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class ForeignKeyDetailsRow : global::System.Data.DataRow {
            private ForeignKeyDetailsDataTable tableForeignKeyDetails;
            
            internal ForeignKeyDetailsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableForeignKeyDetails = ((ForeignKeyDetailsDataTable)(this.Table));
            }
            
            public string FKName {
                get {
                    try {
                        return ((string)(this[this.tableForeignKeyDetails.FKNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableForeignKeyDetails.FKNameColumn] = value;
                }
            }
            
            public string TableName {
                get {
                    try {
                        return ((string)(this[this.tableForeignKeyDetails.TableNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableForeignKeyDetails.TableNameColumn] = value;
                }
            }
            
            public string PrimaryTableName {
                get {
                    try {
                        return ((string)(this[this.tableForeignKeyDetails.PrimaryTableNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableForeignKeyDetails.PrimaryTableNameColumn] = value;
                }
            }
            
            public bool IsDelete {
                get {
                    try {
                        return ((bool)(this[this.tableForeignKeyDetails.IsDeleteColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableForeignKeyDetails.IsDeleteColumn] = value;
                }
            }
            
            public bool IsUpdate {
                get {
                    try {
                        return ((bool)(this[this.tableForeignKeyDetails.IsUpdateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableForeignKeyDetails.IsUpdateColumn] = value;
                }
            }
            
            public int Side {
                get {
                    try {
                        return ((int)(this[this.tableForeignKeyDetails.SideColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableForeignKeyDetails.SideColumn] = value;
                }
            }
            
            public int ForeignKey_Id {
                get {
                    try {
                        return ((int)(this[this.tableForeignKeyDetails.ForeignKey_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableForeignKeyDetails.ForeignKey_IdColumn] = value;
                }
            }
            
            public bool IsFKNameNull() {
                return this.IsNull(this.tableForeignKeyDetails.FKNameColumn);
            }
            
            public void SetFKNameNull() {
                this[this.tableForeignKeyDetails.FKNameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsTableNameNull() {
                return this.IsNull(this.tableForeignKeyDetails.TableNameColumn);
            }
            
            public void SetTableNameNull() {
                this[this.tableForeignKeyDetails.TableNameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsPrimaryTableNameNull() {
                return this.IsNull(this.tableForeignKeyDetails.PrimaryTableNameColumn);
            }
            
            public void SetPrimaryTableNameNull() {
                this[this.tableForeignKeyDetails.PrimaryTableNameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsIsDeleteNull() {
                return this.IsNull(this.tableForeignKeyDetails.IsDeleteColumn);
            }
            
            public void SetIsDeleteNull() {
                this[this.tableForeignKeyDetails.IsDeleteColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsIsUpdateNull() {
                return this.IsNull(this.tableForeignKeyDetails.IsUpdateColumn);
            }
            
            public void SetIsUpdateNull() {
                this[this.tableForeignKeyDetails.IsUpdateColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsSideNull() {
                return this.IsNull(this.tableForeignKeyDetails.SideColumn);
            }
            
            public void SetSideNull() {
                this[this.tableForeignKeyDetails.SideColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsForeignKey_IdNull() {
                return this.IsNull(this.tableForeignKeyDetails.ForeignKey_IdColumn);
            }
            
            public void SetForeignKey_IdNull() {
                this[this.tableForeignKeyDetails.ForeignKey_IdColumn] = global::System.Convert.DBNull;
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class ForeignKeyDetailsRowChangeEvent : global::System.EventArgs {
            private ForeignKeyDetailsRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            public ForeignKeyDetailsRowChangeEvent(ForeignKeyDetailsRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public ForeignKeyDetailsRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        [global::System.Serializable()]
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class FKRelationElementDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            private global::System.Data.DataColumn columnFKName;
            
            private global::System.Data.DataColumn columnPrimaryColumnName;
            
            private global::System.Data.DataColumn columnForeignColumnName;
            
            private global::System.Data.DataColumn columnSide;
            
            private global::System.Data.DataColumn columnForeignKey_Id;
            
            internal FKRelationElementDataTable() : 
                    base("FKRelationElement") {
                this.InitClass();
            }
            
            protected FKRelationElementDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            internal FKRelationElementDataTable(global::System.Data.DataTable table) : 
                    base(table.TableName) {
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
                this.DisplayExpression = table.DisplayExpression;
            }
            
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            internal global::System.Data.DataColumn FKNameColumn {
                get {
                    return this.columnFKName;
                }
            }
            
            internal global::System.Data.DataColumn PrimaryColumnNameColumn {
                get {
                    return this.columnPrimaryColumnName;
                }
            }
            
            internal global::System.Data.DataColumn ForeignColumnNameColumn {
                get {
                    return this.columnForeignColumnName;
                }
            }
            
            internal global::System.Data.DataColumn SideColumn {
                get {
                    return this.columnSide;
                }
            }
            
            internal global::System.Data.DataColumn ForeignKey_IdColumn {
                get {
                    return this.columnForeignKey_Id;
                }
            }
            
            public FKRelationElementRow this[int index] {
                get {
                    return ((FKRelationElementRow)(this.Rows[index]));
                }
            }
            
            public event FKRelationElementRowChangeEventHandler FKRelationElementRowChanged;
            
            public event FKRelationElementRowChangeEventHandler FKRelationElementRowChanging;
            
            public event FKRelationElementRowChangeEventHandler FKRelationElementRowDeleted;
            
            public event FKRelationElementRowChangeEventHandler FKRelationElementRowDeleting;
            
            public void AddFKRelationElementRow(FKRelationElementRow row) {
                this.Rows.Add(row);
            }
            
            public FKRelationElementRow AddFKRelationElementRow(string FKName, string PrimaryColumnName, string ForeignColumnName, int Side, ForeignKeyRow parentForeignKeyRowByForeignKey_FKRelationElement) {
                FKRelationElementRow rowFKRelationElementRow = ((FKRelationElementRow)(this.NewRow()));
                rowFKRelationElementRow.ItemArray = new object[] {
                        FKName,
                        PrimaryColumnName,
                        ForeignColumnName,
                        Side,
                        parentForeignKeyRowByForeignKey_FKRelationElement[3]};
                this.Rows.Add(rowFKRelationElementRow);
                return rowFKRelationElementRow;
            }
            
            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                FKRelationElementDataTable cln = ((FKRelationElementDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new FKRelationElementDataTable();
            }
            
            internal void InitVars() {
                this.columnFKName = this.Columns["FKName"];
                this.columnPrimaryColumnName = this.Columns["PrimaryColumnName"];
                this.columnForeignColumnName = this.Columns["ForeignColumnName"];
                this.columnSide = this.Columns["Side"];
                this.columnForeignKey_Id = this.Columns["ForeignKey_Id"];
            }
            
            private void InitClass() {
                this.columnFKName = new global::System.Data.DataColumn("FKName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnFKName);
                this.columnPrimaryColumnName = new global::System.Data.DataColumn("PrimaryColumnName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnPrimaryColumnName);
                this.columnForeignColumnName = new global::System.Data.DataColumn("ForeignColumnName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnForeignColumnName);
                this.columnSide = new global::System.Data.DataColumn("Side", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnSide);
                this.columnForeignKey_Id = new global::System.Data.DataColumn("ForeignKey_Id", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnForeignKey_Id);
            }
            
            public FKRelationElementRow NewFKRelationElementRow() {
                return ((FKRelationElementRow)(this.NewRow()));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new FKRelationElementRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(FKRelationElementRow);
            }
            
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.FKRelationElementRowChanged != null)) {
                    this.FKRelationElementRowChanged(this, new FKRelationElementRowChangeEvent(((FKRelationElementRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.FKRelationElementRowChanging != null)) {
                    this.FKRelationElementRowChanging(this, new FKRelationElementRowChangeEvent(((FKRelationElementRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.FKRelationElementRowDeleted != null)) {
                    this.FKRelationElementRowDeleted(this, new FKRelationElementRowChangeEvent(((FKRelationElementRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.FKRelationElementRowDeleting != null)) {
                    this.FKRelationElementRowDeleting(this, new FKRelationElementRowChangeEvent(((FKRelationElementRow)(e.Row)), e.Action));
                }
            }
            
            public void RemoveFKRelationElementRow(FKRelationElementRow row) {
                this.Rows.Remove(row);
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class FKRelationElementRow : global::System.Data.DataRow {
            private FKRelationElementDataTable tableFKRelationElement;
            
            internal FKRelationElementRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableFKRelationElement = ((FKRelationElementDataTable)(this.Table));
            }
            
            public string FKName {
                get {
                    try {
                        return ((string)(this[this.tableFKRelationElement.FKNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFKRelationElement.FKNameColumn] = value;
                }
            }
            
            public string PrimaryColumnName {
                get {
                    try {
                        return ((string)(this[this.tableFKRelationElement.PrimaryColumnNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFKRelationElement.PrimaryColumnNameColumn] = value;
                }
            }
            
            public string ForeignColumnName {
                get {
                    try {
                        return ((string)(this[this.tableFKRelationElement.ForeignColumnNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFKRelationElement.ForeignColumnNameColumn] = value;
                }
            }
            
            public int Side {
                get {
                    try {
                        return ((int)(this[this.tableFKRelationElement.SideColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFKRelationElement.SideColumn] = value;
                }
            }
            
            public int ForeignKey_Id {
                get {
                    try {
                        return ((int)(this[this.tableFKRelationElement.ForeignKey_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFKRelationElement.ForeignKey_IdColumn] = value;
                }
            }
            
            public bool IsFKNameNull() {
                return this.IsNull(this.tableFKRelationElement.FKNameColumn);
            }
            
            public void SetFKNameNull() {
                this[this.tableFKRelationElement.FKNameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsPrimaryColumnNameNull() {
                return this.IsNull(this.tableFKRelationElement.PrimaryColumnNameColumn);
            }
            
            public void SetPrimaryColumnNameNull() {
                this[this.tableFKRelationElement.PrimaryColumnNameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsForeignColumnNameNull() {
                return this.IsNull(this.tableFKRelationElement.ForeignColumnNameColumn);
            }
            
            public void SetForeignColumnNameNull() {
                this[this.tableFKRelationElement.ForeignColumnNameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsSideNull() {
                return this.IsNull(this.tableFKRelationElement.SideColumn);
            }
            
            public void SetSideNull() {
                this[this.tableFKRelationElement.SideColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsForeignKey_IdNull() {
                return this.IsNull(this.tableFKRelationElement.ForeignKey_IdColumn);
            }
            
            public void SetForeignKey_IdNull() {
                this[this.tableFKRelationElement.ForeignKey_IdColumn] = global::System.Convert.DBNull;
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class FKRelationElementRowChangeEvent : global::System.EventArgs {
            private FKRelationElementRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            public FKRelationElementRowChangeEvent(FKRelationElementRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public FKRelationElementRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        [global::System.Serializable()]
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class StoreProcedureDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            private global::System.Data.DataColumn columnProcedureName;
            
            private global::System.Data.DataColumn columnStatus;
            
            internal StoreProcedureDataTable() : 
                    base("StoreProcedure") {
                this.InitClass();
            }
            
            protected StoreProcedureDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            internal StoreProcedureDataTable(global::System.Data.DataTable table) : 
                    base(table.TableName) {
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
                this.DisplayExpression = table.DisplayExpression;
            }
            
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            internal global::System.Data.DataColumn ProcedureNameColumn {
                get {
                    return this.columnProcedureName;
                }
            }
            
            internal global::System.Data.DataColumn StatusColumn {
                get {
                    return this.columnStatus;
                }
            }
            
            public StoreProcedureRow this[int index] {
                get {
                    return ((StoreProcedureRow)(this.Rows[index]));
                }
            }
            
            public event StoreProcedureRowChangeEventHandler StoreProcedureRowChanged;
            
            public event StoreProcedureRowChangeEventHandler StoreProcedureRowChanging;
            
            public event StoreProcedureRowChangeEventHandler StoreProcedureRowDeleted;
            
            public event StoreProcedureRowChangeEventHandler StoreProcedureRowDeleting;
            
            public void AddStoreProcedureRow(StoreProcedureRow row) {
                this.Rows.Add(row);
            }
            
            public StoreProcedureRow AddStoreProcedureRow(string ProcedureName, int Status) {
                StoreProcedureRow rowStoreProcedureRow = ((StoreProcedureRow)(this.NewRow()));
                rowStoreProcedureRow.ItemArray = new object[] {
                        ProcedureName,
                        Status};
                this.Rows.Add(rowStoreProcedureRow);
                return rowStoreProcedureRow;
            }
            
            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                StoreProcedureDataTable cln = ((StoreProcedureDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new StoreProcedureDataTable();
            }
            
            internal void InitVars() {
                this.columnProcedureName = this.Columns["ProcedureName"];
                this.columnStatus = this.Columns["Status"];
            }
            
            private void InitClass() {
                this.columnProcedureName = new global::System.Data.DataColumn("ProcedureName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnProcedureName);
                this.columnStatus = new global::System.Data.DataColumn("Status", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnStatus);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("StoreProcedureUnique1", new global::System.Data.DataColumn[] {
                                this.columnProcedureName}, false));
                this.columnProcedureName.Unique = true;
            }
            
            public StoreProcedureRow NewStoreProcedureRow() {
                return ((StoreProcedureRow)(this.NewRow()));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new StoreProcedureRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(StoreProcedureRow);
            }
            
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.StoreProcedureRowChanged != null)) {
                    this.StoreProcedureRowChanged(this, new StoreProcedureRowChangeEvent(((StoreProcedureRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.StoreProcedureRowChanging != null)) {
                    this.StoreProcedureRowChanging(this, new StoreProcedureRowChangeEvent(((StoreProcedureRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.StoreProcedureRowDeleted != null)) {
                    this.StoreProcedureRowDeleted(this, new StoreProcedureRowChangeEvent(((StoreProcedureRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.StoreProcedureRowDeleting != null)) {
                    this.StoreProcedureRowDeleting(this, new StoreProcedureRowChangeEvent(((StoreProcedureRow)(e.Row)), e.Action));
                }
            }
            
            public void RemoveStoreProcedureRow(StoreProcedureRow row) {
                this.Rows.Remove(row);
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class StoreProcedureRow : global::System.Data.DataRow {
            private StoreProcedureDataTable tableStoreProcedure;
            
            internal StoreProcedureRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableStoreProcedure = ((StoreProcedureDataTable)(this.Table));
            }
            
            public string ProcedureName {
                get {
                    try {
                        return ((string)(this[this.tableStoreProcedure.ProcedureNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableStoreProcedure.ProcedureNameColumn] = value;
                }
            }
            
            public int Status {
                get {
                    try {
                        return ((int)(this[this.tableStoreProcedure.StatusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableStoreProcedure.StatusColumn] = value;
                }
            }
            
            public bool IsProcedureNameNull() {
                return this.IsNull(this.tableStoreProcedure.ProcedureNameColumn);
            }
            
            public void SetProcedureNameNull() {
                this[this.tableStoreProcedure.ProcedureNameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsStatusNull() {
                return this.IsNull(this.tableStoreProcedure.StatusColumn);
            }
            
            public void SetStatusNull() {
                this[this.tableStoreProcedure.StatusColumn] = global::System.Convert.DBNull;
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class StoreProcedureRowChangeEvent : global::System.EventArgs {
            private StoreProcedureRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            public StoreProcedureRowChangeEvent(StoreProcedureRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public StoreProcedureRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        [global::System.Serializable()]
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class ProcedureDetailDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            private global::System.Data.DataColumn columnProcedureName;
            
            private global::System.Data.DataColumn columnDBName;
            
            private global::System.Data.DataColumn columnServerName;
            
            private global::System.Data.DataColumn columnDBVersion;
            
            private global::System.Data.DataColumn columnIsEncrypted;
            
            private global::System.Data.DataColumn columnText;
            
            private global::System.Data.DataColumn columnSide;
            
            internal ProcedureDetailDataTable() : 
                    base("ProcedureDetail") {
                this.InitClass();
            }
            
            protected ProcedureDetailDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            internal ProcedureDetailDataTable(global::System.Data.DataTable table) : 
                    base(table.TableName) {
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
                this.DisplayExpression = table.DisplayExpression;
            }
            
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            internal global::System.Data.DataColumn ProcedureNameColumn {
                get {
                    return this.columnProcedureName;
                }
            }
            
            internal global::System.Data.DataColumn DBNameColumn {
                get {
                    return this.columnDBName;
                }
            }
            
            internal global::System.Data.DataColumn ServerNameColumn {
                get {
                    return this.columnServerName;
                }
            }
            
            internal global::System.Data.DataColumn DBVersionColumn {
                get {
                    return this.columnDBVersion;
                }
            }
            
            internal global::System.Data.DataColumn IsEncryptedColumn {
                get {
                    return this.columnIsEncrypted;
                }
            }
            
            internal global::System.Data.DataColumn TextColumn {
                get {
                    return this.columnText;
                }
            }
            
            internal global::System.Data.DataColumn SideColumn {
                get {
                    return this.columnSide;
                }
            }
            
            public ProcedureDetailRow this[int index] {
                get {
                    return ((ProcedureDetailRow)(this.Rows[index]));
                }
            }
            
            public event ProcedureDetailRowChangeEventHandler ProcedureDetailRowChanged;
            
            public event ProcedureDetailRowChangeEventHandler ProcedureDetailRowChanging;
            
            public event ProcedureDetailRowChangeEventHandler ProcedureDetailRowDeleted;
            
            public event ProcedureDetailRowChangeEventHandler ProcedureDetailRowDeleting;
            
            public void AddProcedureDetailRow(ProcedureDetailRow row) {
                this.Rows.Add(row);
            }
            
            public ProcedureDetailRow AddProcedureDetailRow(StoreProcedureRow parentStoreProcedureRowByStoreProcedureProcedureDetail, string DBName, string ServerName, int DBVersion, bool IsEncrypted, string Text, int Side) {
                ProcedureDetailRow rowProcedureDetailRow = ((ProcedureDetailRow)(this.NewRow()));
                rowProcedureDetailRow.ItemArray = new object[] {
                        parentStoreProcedureRowByStoreProcedureProcedureDetail[0],
                        DBName,
                        ServerName,
                        DBVersion,
                        IsEncrypted,
                        Text,
                        Side};
                this.Rows.Add(rowProcedureDetailRow);
                return rowProcedureDetailRow;
            }
            
            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                ProcedureDetailDataTable cln = ((ProcedureDetailDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new ProcedureDetailDataTable();
            }
            
            internal void InitVars() {
                this.columnProcedureName = this.Columns["ProcedureName"];
                this.columnDBName = this.Columns["DBName"];
                this.columnServerName = this.Columns["ServerName"];
                this.columnDBVersion = this.Columns["DBVersion"];
                this.columnIsEncrypted = this.Columns["IsEncrypted"];
                this.columnText = this.Columns["Text"];
                this.columnSide = this.Columns["Side"];
            }
            
            private void InitClass() {
                this.columnProcedureName = new global::System.Data.DataColumn("ProcedureName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnProcedureName);
                this.columnDBName = new global::System.Data.DataColumn("DBName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnDBName);
                this.columnServerName = new global::System.Data.DataColumn("ServerName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnServerName);
                this.columnDBVersion = new global::System.Data.DataColumn("DBVersion", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnDBVersion);
                this.columnIsEncrypted = new global::System.Data.DataColumn("IsEncrypted", typeof(bool), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnIsEncrypted);
                this.columnText = new global::System.Data.DataColumn("Text", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnText);
                this.columnSide = new global::System.Data.DataColumn("Side", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnSide);
            }
            
            public ProcedureDetailRow NewProcedureDetailRow() {
                return ((ProcedureDetailRow)(this.NewRow()));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ProcedureDetailRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(ProcedureDetailRow);
            }
            
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.ProcedureDetailRowChanged != null)) {
                    this.ProcedureDetailRowChanged(this, new ProcedureDetailRowChangeEvent(((ProcedureDetailRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.ProcedureDetailRowChanging != null)) {
                    this.ProcedureDetailRowChanging(this, new ProcedureDetailRowChangeEvent(((ProcedureDetailRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.ProcedureDetailRowDeleted != null)) {
                    this.ProcedureDetailRowDeleted(this, new ProcedureDetailRowChangeEvent(((ProcedureDetailRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.ProcedureDetailRowDeleting != null)) {
                    this.ProcedureDetailRowDeleting(this, new ProcedureDetailRowChangeEvent(((ProcedureDetailRow)(e.Row)), e.Action));
                }
            }
            
            public void RemoveProcedureDetailRow(ProcedureDetailRow row) {
                this.Rows.Remove(row);
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class ProcedureDetailRow : global::System.Data.DataRow {
            private ProcedureDetailDataTable tableProcedureDetail;
            
            internal ProcedureDetailRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableProcedureDetail = ((ProcedureDetailDataTable)(this.Table));
            }
            
            public string ProcedureName {
                get {
                    try {
                        return ((string)(this[this.tableProcedureDetail.ProcedureNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProcedureDetail.ProcedureNameColumn] = value;
                }
            }
            
            public string DBName {
                get {
                    try {
                        return ((string)(this[this.tableProcedureDetail.DBNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProcedureDetail.DBNameColumn] = value;
                }
            }
            
            public string ServerName {
                get {
                    try {
                        return ((string)(this[this.tableProcedureDetail.ServerNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProcedureDetail.ServerNameColumn] = value;
                }
            }
            
            public int DBVersion {
                get {
                    try {
                        return ((int)(this[this.tableProcedureDetail.DBVersionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProcedureDetail.DBVersionColumn] = value;
                }
            }
            
            public bool IsEncrypted {
                get {
                    try {
                        return ((bool)(this[this.tableProcedureDetail.IsEncryptedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProcedureDetail.IsEncryptedColumn] = value;
                }
            }
            
            public string Text {
                get {
                    try {
                        return ((string)(this[this.tableProcedureDetail.TextColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProcedureDetail.TextColumn] = value;
                }
            }
            
            public int Side {
                get {
                    try {
                        return ((int)(this[this.tableProcedureDetail.SideColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProcedureDetail.SideColumn] = value;
                }
            }
            
            public bool IsProcedureNameNull() {
                return this.IsNull(this.tableProcedureDetail.ProcedureNameColumn);
            }
            
            public void SetProcedureNameNull() {
                this[this.tableProcedureDetail.ProcedureNameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsDBNameNull() {
                return this.IsNull(this.tableProcedureDetail.DBNameColumn);
            }
            
            public void SetDBNameNull() {
                this[this.tableProcedureDetail.DBNameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsServerNameNull() {
                return this.IsNull(this.tableProcedureDetail.ServerNameColumn);
            }
            
            public void SetServerNameNull() {
                this[this.tableProcedureDetail.ServerNameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsDBVersionNull() {
                return this.IsNull(this.tableProcedureDetail.DBVersionColumn);
            }
            
            public void SetDBVersionNull() {
                this[this.tableProcedureDetail.DBVersionColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsIsEncryptedNull() {
                return this.IsNull(this.tableProcedureDetail.IsEncryptedColumn);
            }
            
            public void SetIsEncryptedNull() {
                this[this.tableProcedureDetail.IsEncryptedColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsTextNull() {
                return this.IsNull(this.tableProcedureDetail.TextColumn);
            }
            
            public void SetTextNull() {
                this[this.tableProcedureDetail.TextColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsSideNull() {
                return this.IsNull(this.tableProcedureDetail.SideColumn);
            }
            
            public void SetSideNull() {
                this[this.tableProcedureDetail.SideColumn] = global::System.Convert.DBNull;
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class ProcedureDetailRowChangeEvent : global::System.EventArgs {
            private ProcedureDetailRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            public ProcedureDetailRowChangeEvent(ProcedureDetailRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public ProcedureDetailRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        [global::System.Serializable()]
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class FunctionDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            private global::System.Data.DataColumn columnFunctionName;
            
            private global::System.Data.DataColumn columnStatus;
            
            internal FunctionDataTable() : 
                    base("Function") {
                this.InitClass();
            }
            
            protected FunctionDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            internal FunctionDataTable(global::System.Data.DataTable table) : 
                    base(table.TableName) {
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
                this.DisplayExpression = table.DisplayExpression;
            }
            
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            internal global::System.Data.DataColumn FunctionNameColumn {
                get {
                    return this.columnFunctionName;
                }
            }
            
            internal global::System.Data.DataColumn StatusColumn {
                get {
                    return this.columnStatus;
                }
            }
            
            public FunctionRow this[int index] {
                get {
                    return ((FunctionRow)(this.Rows[index]));
                }
            }
            
            public event FunctionRowChangeEventHandler FunctionRowChanged;
            
            public event FunctionRowChangeEventHandler FunctionRowChanging;
            
            public event FunctionRowChangeEventHandler FunctionRowDeleted;
            
            public event FunctionRowChangeEventHandler FunctionRowDeleting;
            
            public void AddFunctionRow(FunctionRow row) {
                this.Rows.Add(row);
            }
            
            public FunctionRow AddFunctionRow(string FunctionName, int Status) {
                FunctionRow rowFunctionRow = ((FunctionRow)(this.NewRow()));
                rowFunctionRow.ItemArray = new object[] {
                        FunctionName,
                        Status};
                this.Rows.Add(rowFunctionRow);
                return rowFunctionRow;
            }
            
            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                FunctionDataTable cln = ((FunctionDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new FunctionDataTable();
            }
            
            internal void InitVars() {
                this.columnFunctionName = this.Columns["FunctionName"];
                this.columnStatus = this.Columns["Status"];
            }
            
            private void InitClass() {
                this.columnFunctionName = new global::System.Data.DataColumn("FunctionName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnFunctionName);
                this.columnStatus = new global::System.Data.DataColumn("Status", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnStatus);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("FunctionUnique1", new global::System.Data.DataColumn[] {
                                this.columnFunctionName}, false));
                this.columnFunctionName.Unique = true;
            }
            
            public FunctionRow NewFunctionRow() {
                return ((FunctionRow)(this.NewRow()));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new FunctionRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(FunctionRow);
            }
            
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.FunctionRowChanged != null)) {
                    this.FunctionRowChanged(this, new FunctionRowChangeEvent(((FunctionRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.FunctionRowChanging != null)) {
                    this.FunctionRowChanging(this, new FunctionRowChangeEvent(((FunctionRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.FunctionRowDeleted != null)) {
                    this.FunctionRowDeleted(this, new FunctionRowChangeEvent(((FunctionRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.FunctionRowDeleting != null)) {
                    this.FunctionRowDeleting(this, new FunctionRowChangeEvent(((FunctionRow)(e.Row)), e.Action));
                }
            }
            
            public void RemoveFunctionRow(FunctionRow row) {
                this.Rows.Remove(row);
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class FunctionRow : global::System.Data.DataRow {
            private FunctionDataTable tableFunction;
            
            internal FunctionRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableFunction = ((FunctionDataTable)(this.Table));
            }
            
            public string FunctionName {
                get {
                    try {
                        return ((string)(this[this.tableFunction.FunctionNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFunction.FunctionNameColumn] = value;
                }
            }
            
            public int Status {
                get {
                    try {
                        return ((int)(this[this.tableFunction.StatusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFunction.StatusColumn] = value;
                }
            }
            
            public bool IsFunctionNameNull() {
                return this.IsNull(this.tableFunction.FunctionNameColumn);
            }
            
            public void SetFunctionNameNull() {
                this[this.tableFunction.FunctionNameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsStatusNull() {
                return this.IsNull(this.tableFunction.StatusColumn);
            }
            
            public void SetStatusNull() {
                this[this.tableFunction.StatusColumn] = global::System.Convert.DBNull;
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class FunctionRowChangeEvent : global::System.EventArgs {
            private FunctionRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            public FunctionRowChangeEvent(FunctionRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public FunctionRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        [global::System.Serializable()]
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class FunctionDetailDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            private global::System.Data.DataColumn columnFunctionName;
            
            private global::System.Data.DataColumn columnDBName;
            
            private global::System.Data.DataColumn columnServerName;
            
            private global::System.Data.DataColumn columnDBVersion;
            
            private global::System.Data.DataColumn columnIsEncrypted;
            
            private global::System.Data.DataColumn columnText;
            
            private global::System.Data.DataColumn columnSide;
            
            internal FunctionDetailDataTable() : 
                    base("FunctionDetail") {
                this.InitClass();
            }
            
            protected FunctionDetailDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            internal FunctionDetailDataTable(global::System.Data.DataTable table) : 
                    base(table.TableName) {
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
                this.DisplayExpression = table.DisplayExpression;
            }
            
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            internal global::System.Data.DataColumn FunctionNameColumn {
                get {
                    return this.columnFunctionName;
                }
            }
            
            internal global::System.Data.DataColumn DBNameColumn {
                get {
                    return this.columnDBName;
                }
            }
            
            internal global::System.Data.DataColumn ServerNameColumn {
                get {
                    return this.columnServerName;
                }
            }
            
            internal global::System.Data.DataColumn DBVersionColumn {
                get {
                    return this.columnDBVersion;
                }
            }
            
            internal global::System.Data.DataColumn IsEncryptedColumn {
                get {
                    return this.columnIsEncrypted;
                }
            }
            
            internal global::System.Data.DataColumn TextColumn {
                get {
                    return this.columnText;
                }
            }
            
            internal global::System.Data.DataColumn SideColumn {
                get {
                    return this.columnSide;
                }
            }
            
            public FunctionDetailRow this[int index] {
                get {
                    return ((FunctionDetailRow)(this.Rows[index]));
                }
            }
            
            public event FunctionDetailRowChangeEventHandler FunctionDetailRowChanged;
            
            public event FunctionDetailRowChangeEventHandler FunctionDetailRowChanging;
            
            public event FunctionDetailRowChangeEventHandler FunctionDetailRowDeleted;
            
            public event FunctionDetailRowChangeEventHandler FunctionDetailRowDeleting;
            
            public void AddFunctionDetailRow(FunctionDetailRow row) {
                this.Rows.Add(row);
            }
            
            public FunctionDetailRow AddFunctionDetailRow(FunctionRow parentFunctionRowByFunctionFunctionDetail, string DBName, string ServerName, int DBVersion, bool IsEncrypted, string Text, int Side) {
                FunctionDetailRow rowFunctionDetailRow = ((FunctionDetailRow)(this.NewRow()));
                rowFunctionDetailRow.ItemArray = new object[] {
                        parentFunctionRowByFunctionFunctionDetail[0],
                        DBName,
                        ServerName,
                        DBVersion,
                        IsEncrypted,
                        Text,
                        Side};
                this.Rows.Add(rowFunctionDetailRow);
                return rowFunctionDetailRow;
            }
            
            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                FunctionDetailDataTable cln = ((FunctionDetailDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new FunctionDetailDataTable();
            }
            
            internal void InitVars() {
                this.columnFunctionName = this.Columns["FunctionName"];
                this.columnDBName = this.Columns["DBName"];
                this.columnServerName = this.Columns["ServerName"];
                this.columnDBVersion = this.Columns["DBVersion"];
                this.columnIsEncrypted = this.Columns["IsEncrypted"];
                this.columnText = this.Columns["Text"];
                this.columnSide = this.Columns["Side"];
            }
            
            private void InitClass() {
                this.columnFunctionName = new global::System.Data.DataColumn("FunctionName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnFunctionName);
                this.columnDBName = new global::System.Data.DataColumn("DBName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnDBName);
                this.columnServerName = new global::System.Data.DataColumn("ServerName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnServerName);
                this.columnDBVersion = new global::System.Data.DataColumn("DBVersion", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnDBVersion);
                this.columnIsEncrypted = new global::System.Data.DataColumn("IsEncrypted", typeof(bool), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnIsEncrypted);
                this.columnText = new global::System.Data.DataColumn("Text", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnText);
                this.columnSide = new global::System.Data.DataColumn("Side", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnSide);
            }
            
            public FunctionDetailRow NewFunctionDetailRow() {
                return ((FunctionDetailRow)(this.NewRow()));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new FunctionDetailRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(FunctionDetailRow);
            }
            
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.FunctionDetailRowChanged != null)) {
                    this.FunctionDetailRowChanged(this, new FunctionDetailRowChangeEvent(((FunctionDetailRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.FunctionDetailRowChanging != null)) {
                    this.FunctionDetailRowChanging(this, new FunctionDetailRowChangeEvent(((FunctionDetailRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.FunctionDetailRowDeleted != null)) {
                    this.FunctionDetailRowDeleted(this, new FunctionDetailRowChangeEvent(((FunctionDetailRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.FunctionDetailRowDeleting != null)) {
                    this.FunctionDetailRowDeleting(this, new FunctionDetailRowChangeEvent(((FunctionDetailRow)(e.Row)), e.Action));
                }
            }
            
            public void RemoveFunctionDetailRow(FunctionDetailRow row) {
                this.Rows.Remove(row);
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class FunctionDetailRow : global::System.Data.DataRow {
            private FunctionDetailDataTable tableFunctionDetail;
            
            internal FunctionDetailRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableFunctionDetail = ((FunctionDetailDataTable)(this.Table));
            }
            
            public string FunctionName {
                get {
                    try {
                        return ((string)(this[this.tableFunctionDetail.FunctionNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFunctionDetail.FunctionNameColumn] = value;
                }
            }
            
            public string DBName {
                get {
                    try {
                        return ((string)(this[this.tableFunctionDetail.DBNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFunctionDetail.DBNameColumn] = value;
                }
            }
            
            public string ServerName {
                get {
                    try {
                        return ((string)(this[this.tableFunctionDetail.ServerNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFunctionDetail.ServerNameColumn] = value;
                }
            }
            
            public int DBVersion {
                get {
                    try {
                        return ((int)(this[this.tableFunctionDetail.DBVersionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFunctionDetail.DBVersionColumn] = value;
                }
            }
            
            public bool IsEncrypted {
                get {
                    try {
                        return ((bool)(this[this.tableFunctionDetail.IsEncryptedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFunctionDetail.IsEncryptedColumn] = value;
                }
            }
            
            public string Text {
                get {
                    try {
                        return ((string)(this[this.tableFunctionDetail.TextColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFunctionDetail.TextColumn] = value;
                }
            }
            
            public int Side {
                get {
                    try {
                        return ((int)(this[this.tableFunctionDetail.SideColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFunctionDetail.SideColumn] = value;
                }
            }
            
            public bool IsFunctionNameNull() {
                return this.IsNull(this.tableFunctionDetail.FunctionNameColumn);
            }
            
            public void SetFunctionNameNull() {
                this[this.tableFunctionDetail.FunctionNameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsDBNameNull() {
                return this.IsNull(this.tableFunctionDetail.DBNameColumn);
            }
            
            public void SetDBNameNull() {
                this[this.tableFunctionDetail.DBNameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsServerNameNull() {
                return this.IsNull(this.tableFunctionDetail.ServerNameColumn);
            }
            
            public void SetServerNameNull() {
                this[this.tableFunctionDetail.ServerNameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsDBVersionNull() {
                return this.IsNull(this.tableFunctionDetail.DBVersionColumn);
            }
            
            public void SetDBVersionNull() {
                this[this.tableFunctionDetail.DBVersionColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsIsEncryptedNull() {
                return this.IsNull(this.tableFunctionDetail.IsEncryptedColumn);
            }
            
            public void SetIsEncryptedNull() {
                this[this.tableFunctionDetail.IsEncryptedColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsTextNull() {
                return this.IsNull(this.tableFunctionDetail.TextColumn);
            }
            
            public void SetTextNull() {
                this[this.tableFunctionDetail.TextColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsSideNull() {
                return this.IsNull(this.tableFunctionDetail.SideColumn);
            }
            
            public void SetSideNull() {
                this[this.tableFunctionDetail.SideColumn] = global::System.Convert.DBNull;
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class FunctionDetailRowChangeEvent : global::System.EventArgs {
            private FunctionDetailRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            public FunctionDetailRowChangeEvent(FunctionDetailRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public FunctionDetailRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        [global::System.Serializable()]
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class ViewDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            private global::System.Data.DataColumn columnViewName;
            
            private global::System.Data.DataColumn columnStatus;
            
            internal ViewDataTable() : 
                    base("View") {
                this.InitClass();
            }
            
            protected ViewDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            internal ViewDataTable(global::System.Data.DataTable table) : 
                    base(table.TableName) {
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
                this.DisplayExpression = table.DisplayExpression;
            }
            
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            internal global::System.Data.DataColumn ViewNameColumn {
                get {
                    return this.columnViewName;
                }
            }
            
            internal global::System.Data.DataColumn StatusColumn {
                get {
                    return this.columnStatus;
                }
            }
            
            public ViewRow this[int index] {
                get {
                    return ((ViewRow)(this.Rows[index]));
                }
            }
            
            public event ViewRowChangeEventHandler ViewRowChanged;
            
            public event ViewRowChangeEventHandler ViewRowChanging;
            
            public event ViewRowChangeEventHandler ViewRowDeleted;
            
            public event ViewRowChangeEventHandler ViewRowDeleting;
            
            public void AddViewRow(ViewRow row) {
                this.Rows.Add(row);
            }
            
            public ViewRow AddViewRow(string ViewName, int Status) {
                ViewRow rowViewRow = ((ViewRow)(this.NewRow()));
                rowViewRow.ItemArray = new object[] {
                        ViewName,
                        Status};
                this.Rows.Add(rowViewRow);
                return rowViewRow;
            }
            
            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                ViewDataTable cln = ((ViewDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new ViewDataTable();
            }
            
            internal void InitVars() {
                this.columnViewName = this.Columns["ViewName"];
                this.columnStatus = this.Columns["Status"];
            }
            
            private void InitClass() {
                this.columnViewName = new global::System.Data.DataColumn("ViewName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnViewName);
                this.columnStatus = new global::System.Data.DataColumn("Status", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnStatus);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("ViewUnique1", new global::System.Data.DataColumn[] {
                                this.columnViewName}, false));
                this.columnViewName.Unique = true;
            }
            
            public ViewRow NewViewRow() {
                return ((ViewRow)(this.NewRow()));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ViewRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(ViewRow);
            }
            
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.ViewRowChanged != null)) {
                    this.ViewRowChanged(this, new ViewRowChangeEvent(((ViewRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.ViewRowChanging != null)) {
                    this.ViewRowChanging(this, new ViewRowChangeEvent(((ViewRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.ViewRowDeleted != null)) {
                    this.ViewRowDeleted(this, new ViewRowChangeEvent(((ViewRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.ViewRowDeleting != null)) {
                    this.ViewRowDeleting(this, new ViewRowChangeEvent(((ViewRow)(e.Row)), e.Action));
                }
            }
            
            public void RemoveViewRow(ViewRow row) {
                this.Rows.Remove(row);
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class ViewRow : global::System.Data.DataRow {
            private ViewDataTable tableView;
            
            internal ViewRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableView = ((ViewDataTable)(this.Table));
            }
            
            public string ViewName {
                get {
                    try {
                        return ((string)(this[this.tableView.ViewNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableView.ViewNameColumn] = value;
                }
            }
            
            public int Status {
                get {
                    try {
                        return ((int)(this[this.tableView.StatusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableView.StatusColumn] = value;
                }
            }
            
            public bool IsViewNameNull() {
                return this.IsNull(this.tableView.ViewNameColumn);
            }
            
            public void SetViewNameNull() {
                this[this.tableView.ViewNameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsStatusNull() {
                return this.IsNull(this.tableView.StatusColumn);
            }
            
            public void SetStatusNull() {
                this[this.tableView.StatusColumn] = global::System.Convert.DBNull;
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class ViewRowChangeEvent : global::System.EventArgs {
            private ViewRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            public ViewRowChangeEvent(ViewRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public ViewRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        [global::System.Serializable()]
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class ViewTextDetailDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            private global::System.Data.DataColumn columnText;
            
            private global::System.Data.DataColumn columnViewName;
            
            private global::System.Data.DataColumn columnDBName;
            
            private global::System.Data.DataColumn columnServerName;
            
            private global::System.Data.DataColumn columnDBVersion;
            
            private global::System.Data.DataColumn columnIsEncrypted;
            
            private global::System.Data.DataColumn columnSide;
            
            internal ViewTextDetailDataTable() : 
                    base("ViewTextDetail") {
                this.InitClass();
            }
            
            protected ViewTextDetailDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            internal ViewTextDetailDataTable(global::System.Data.DataTable table) : 
                    base(table.TableName) {
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
                this.DisplayExpression = table.DisplayExpression;
            }
            
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            internal global::System.Data.DataColumn TextColumn {
                get {
                    return this.columnText;
                }
            }
            
            internal global::System.Data.DataColumn ViewNameColumn {
                get {
                    return this.columnViewName;
                }
            }
            
            internal global::System.Data.DataColumn DBNameColumn {
                get {
                    return this.columnDBName;
                }
            }
            
            internal global::System.Data.DataColumn ServerNameColumn {
                get {
                    return this.columnServerName;
                }
            }
            
            internal global::System.Data.DataColumn DBVersionColumn {
                get {
                    return this.columnDBVersion;
                }
            }
            
            internal global::System.Data.DataColumn IsEncryptedColumn {
                get {
                    return this.columnIsEncrypted;
                }
            }
            
            internal global::System.Data.DataColumn SideColumn {
                get {
                    return this.columnSide;
                }
            }
            
            public ViewTextDetailRow this[int index] {
                get {
                    return ((ViewTextDetailRow)(this.Rows[index]));
                }
            }
            
            public event ViewTextDetailRowChangeEventHandler ViewTextDetailRowChanged;
            
            public event ViewTextDetailRowChangeEventHandler ViewTextDetailRowChanging;
            
            public event ViewTextDetailRowChangeEventHandler ViewTextDetailRowDeleted;
            
            public event ViewTextDetailRowChangeEventHandler ViewTextDetailRowDeleting;
            
            public void AddViewTextDetailRow(ViewTextDetailRow row) {
                this.Rows.Add(row);
            }
            
            public ViewTextDetailRow AddViewTextDetailRow(string Text, ViewRow parentViewRowByViewViewText, string DBName, string ServerName, int DBVersion, bool IsEncrypted, int Side) {
                ViewTextDetailRow rowViewTextDetailRow = ((ViewTextDetailRow)(this.NewRow()));
                rowViewTextDetailRow.ItemArray = new object[] {
                        Text,
                        parentViewRowByViewViewText[0],
                        DBName,
                        ServerName,
                        DBVersion,
                        IsEncrypted,
                        Side};
                this.Rows.Add(rowViewTextDetailRow);
                return rowViewTextDetailRow;
            }
            
            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                ViewTextDetailDataTable cln = ((ViewTextDetailDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new ViewTextDetailDataTable();
            }
            
            internal void InitVars() {
                this.columnText = this.Columns["Text"];
                this.columnViewName = this.Columns["ViewName"];
                this.columnDBName = this.Columns["DBName"];
                this.columnServerName = this.Columns["ServerName"];
                this.columnDBVersion = this.Columns["DBVersion"];
                this.columnIsEncrypted = this.Columns["IsEncrypted"];
                this.columnSide = this.Columns["Side"];
            }
            
            private void InitClass() {
                this.columnText = new global::System.Data.DataColumn("Text", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnText);
                this.columnViewName = new global::System.Data.DataColumn("ViewName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnViewName);
                this.columnDBName = new global::System.Data.DataColumn("DBName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnDBName);
                this.columnServerName = new global::System.Data.DataColumn("ServerName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnServerName);
                this.columnDBVersion = new global::System.Data.DataColumn("DBVersion", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnDBVersion);
                this.columnIsEncrypted = new global::System.Data.DataColumn("IsEncrypted", typeof(bool), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnIsEncrypted);
                this.columnSide = new global::System.Data.DataColumn("Side", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnSide);
            }
            
            public ViewTextDetailRow NewViewTextDetailRow() {
                return ((ViewTextDetailRow)(this.NewRow()));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ViewTextDetailRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(ViewTextDetailRow);
            }
            
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.ViewTextDetailRowChanged != null)) {
                    this.ViewTextDetailRowChanged(this, new ViewTextDetailRowChangeEvent(((ViewTextDetailRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.ViewTextDetailRowChanging != null)) {
                    this.ViewTextDetailRowChanging(this, new ViewTextDetailRowChangeEvent(((ViewTextDetailRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.ViewTextDetailRowDeleted != null)) {
                    this.ViewTextDetailRowDeleted(this, new ViewTextDetailRowChangeEvent(((ViewTextDetailRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.ViewTextDetailRowDeleting != null)) {
                    this.ViewTextDetailRowDeleting(this, new ViewTextDetailRowChangeEvent(((ViewTextDetailRow)(e.Row)), e.Action));
                }
            }
            
            public void RemoveViewTextDetailRow(ViewTextDetailRow row) {
                this.Rows.Remove(row);
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class ViewTextDetailRow : global::System.Data.DataRow {
            private ViewTextDetailDataTable tableViewTextDetail;
            
            internal ViewTextDetailRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableViewTextDetail = ((ViewTextDetailDataTable)(this.Table));
            }
            
            public string Text {
                get {
                    try {
                        return ((string)(this[this.tableViewTextDetail.TextColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewTextDetail.TextColumn] = value;
                }
            }
            
            public string ViewName {
                get {
                    try {
                        return ((string)(this[this.tableViewTextDetail.ViewNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewTextDetail.ViewNameColumn] = value;
                }
            }
            
            public string DBName {
                get {
                    try {
                        return ((string)(this[this.tableViewTextDetail.DBNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewTextDetail.DBNameColumn] = value;
                }
            }
            
            public string ServerName {
                get {
                    try {
                        return ((string)(this[this.tableViewTextDetail.ServerNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewTextDetail.ServerNameColumn] = value;
                }
            }
            
            public int DBVersion {
                get {
                    try {
                        return ((int)(this[this.tableViewTextDetail.DBVersionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewTextDetail.DBVersionColumn] = value;
                }
            }
            
            public bool IsEncrypted {
                get {
                    try {
                        return ((bool)(this[this.tableViewTextDetail.IsEncryptedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewTextDetail.IsEncryptedColumn] = value;
                }
            }
            
            public int Side {
                get {
                    try {
                        return ((int)(this[this.tableViewTextDetail.SideColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewTextDetail.SideColumn] = value;
                }
            }
            
            public bool IsTextNull() {
                return this.IsNull(this.tableViewTextDetail.TextColumn);
            }
            
            public void SetTextNull() {
                this[this.tableViewTextDetail.TextColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsViewNameNull() {
                return this.IsNull(this.tableViewTextDetail.ViewNameColumn);
            }
            
            public void SetViewNameNull() {
                this[this.tableViewTextDetail.ViewNameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsDBNameNull() {
                return this.IsNull(this.tableViewTextDetail.DBNameColumn);
            }
            
            public void SetDBNameNull() {
                this[this.tableViewTextDetail.DBNameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsServerNameNull() {
                return this.IsNull(this.tableViewTextDetail.ServerNameColumn);
            }
            
            public void SetServerNameNull() {
                this[this.tableViewTextDetail.ServerNameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsDBVersionNull() {
                return this.IsNull(this.tableViewTextDetail.DBVersionColumn);
            }
            
            public void SetDBVersionNull() {
                this[this.tableViewTextDetail.DBVersionColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsIsEncryptedNull() {
                return this.IsNull(this.tableViewTextDetail.IsEncryptedColumn);
            }
            
            public void SetIsEncryptedNull() {
                this[this.tableViewTextDetail.IsEncryptedColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsSideNull() {
                return this.IsNull(this.tableViewTextDetail.SideColumn);
            }
            
            public void SetSideNull() {
                this[this.tableViewTextDetail.SideColumn] = global::System.Convert.DBNull;
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class ViewTextDetailRowChangeEvent : global::System.EventArgs {
            private ViewTextDetailRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            public ViewTextDetailRowChangeEvent(ViewTextDetailRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public ViewTextDetailRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        [global::System.Serializable()]
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class ViewColumnDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            private global::System.Data.DataColumn columnColumnName;
            
            private global::System.Data.DataColumn columnViewName;
            
            private global::System.Data.DataColumn columnStatus;
            
            internal ViewColumnDataTable() : 
                    base("ViewColumn") {
                this.InitClass();
            }
            
            protected ViewColumnDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            internal ViewColumnDataTable(global::System.Data.DataTable table) : 
                    base(table.TableName) {
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
                this.DisplayExpression = table.DisplayExpression;
            }
            
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            internal global::System.Data.DataColumn ColumnNameColumn {
                get {
                    return this.columnColumnName;
                }
            }
            
            internal global::System.Data.DataColumn ViewNameColumn {
                get {
                    return this.columnViewName;
                }
            }
            
            internal global::System.Data.DataColumn StatusColumn {
                get {
                    return this.columnStatus;
                }
            }
            
            public ViewColumnRow this[int index] {
                get {
                    return ((ViewColumnRow)(this.Rows[index]));
                }
            }
            
            public event ViewColumnRowChangeEventHandler ViewColumnRowChanged;
            
            public event ViewColumnRowChangeEventHandler ViewColumnRowChanging;
            
            public event ViewColumnRowChangeEventHandler ViewColumnRowDeleted;
            
            public event ViewColumnRowChangeEventHandler ViewColumnRowDeleting;
            
            public void AddViewColumnRow(ViewColumnRow row) {
                this.Rows.Add(row);
            }
            
            public ViewColumnRow AddViewColumnRow(string ColumnName, ViewRow parentViewRowByViewViewColumn, int Status) {
                ViewColumnRow rowViewColumnRow = ((ViewColumnRow)(this.NewRow()));
                rowViewColumnRow.ItemArray = new object[] {
                        ColumnName,
                        parentViewRowByViewViewColumn[0],
                        Status};
                this.Rows.Add(rowViewColumnRow);
                return rowViewColumnRow;
            }
            
            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                ViewColumnDataTable cln = ((ViewColumnDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new ViewColumnDataTable();
            }
            
            internal void InitVars() {
                this.columnColumnName = this.Columns["ColumnName"];
                this.columnViewName = this.Columns["ViewName"];
                this.columnStatus = this.Columns["Status"];
            }
            
            private void InitClass() {
                this.columnColumnName = new global::System.Data.DataColumn("ColumnName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnColumnName);
                this.columnViewName = new global::System.Data.DataColumn("ViewName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnViewName);
                this.columnStatus = new global::System.Data.DataColumn("Status", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnStatus);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("ViewColumnUnique1", new global::System.Data.DataColumn[] {
                                this.columnColumnName,
                                this.columnViewName}, false));
            }
            
            public ViewColumnRow NewViewColumnRow() {
                return ((ViewColumnRow)(this.NewRow()));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ViewColumnRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(ViewColumnRow);
            }
            
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.ViewColumnRowChanged != null)) {
                    this.ViewColumnRowChanged(this, new ViewColumnRowChangeEvent(((ViewColumnRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.ViewColumnRowChanging != null)) {
                    this.ViewColumnRowChanging(this, new ViewColumnRowChangeEvent(((ViewColumnRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.ViewColumnRowDeleted != null)) {
                    this.ViewColumnRowDeleted(this, new ViewColumnRowChangeEvent(((ViewColumnRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.ViewColumnRowDeleting != null)) {
                    this.ViewColumnRowDeleting(this, new ViewColumnRowChangeEvent(((ViewColumnRow)(e.Row)), e.Action));
                }
            }
            
            public void RemoveViewColumnRow(ViewColumnRow row) {
                this.Rows.Remove(row);
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class ViewColumnRow : global::System.Data.DataRow {
            private ViewColumnDataTable tableViewColumn;
            
            internal ViewColumnRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableViewColumn = ((ViewColumnDataTable)(this.Table));
            }
            
            public string ColumnName {
                get {
                    try {
                        return ((string)(this[this.tableViewColumn.ColumnNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewColumn.ColumnNameColumn] = value;
                }
            }
            
            public string ViewName {
                get {
                    try {
                        return ((string)(this[this.tableViewColumn.ViewNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewColumn.ViewNameColumn] = value;
                }
            }
            
            public int Status {
                get {
                    try {
                        return ((int)(this[this.tableViewColumn.StatusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewColumn.StatusColumn] = value;
                }
            }
            
            public bool IsColumnNameNull() {
                return this.IsNull(this.tableViewColumn.ColumnNameColumn);
            }
            
            public void SetColumnNameNull() {
                this[this.tableViewColumn.ColumnNameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsViewNameNull() {
                return this.IsNull(this.tableViewColumn.ViewNameColumn);
            }
            
            public void SetViewNameNull() {
                this[this.tableViewColumn.ViewNameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsStatusNull() {
                return this.IsNull(this.tableViewColumn.StatusColumn);
            }
            
            public void SetStatusNull() {
                this[this.tableViewColumn.StatusColumn] = global::System.Convert.DBNull;
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class ViewColumnRowChangeEvent : global::System.EventArgs {
            private ViewColumnRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            public ViewColumnRowChangeEvent(ViewColumnRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public ViewColumnRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        [global::System.Serializable()]
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class ViewColumnDetailDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            private global::System.Data.DataColumn columnColumnName;
            
            private global::System.Data.DataColumn columnViewName;
            
            private global::System.Data.DataColumn columnDBName;
            
            private global::System.Data.DataColumn columnServerName;
            
            private global::System.Data.DataColumn columnDBVersion;
            
            private global::System.Data.DataColumn columnDataType;
            
            private global::System.Data.DataColumn columnCharMaxLength;
            
            private global::System.Data.DataColumn columnAllowNull;
            
            private global::System.Data.DataColumn columnColumnDefault;
            
            private global::System.Data.DataColumn columnNumericPrecision;
            
            private global::System.Data.DataColumn columnNumericScale;
            
            private global::System.Data.DataColumn columnIdentitySeed;
            
            private global::System.Data.DataColumn columnIdentityIncrement;
            
            private global::System.Data.DataColumn columnSide;
            
            internal ViewColumnDetailDataTable() : 
                    base("ViewColumnDetail") {
                this.InitClass();
            }
            
            protected ViewColumnDetailDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            internal ViewColumnDetailDataTable(global::System.Data.DataTable table) : 
                    base(table.TableName) {
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
                this.DisplayExpression = table.DisplayExpression;
            }
            
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            internal global::System.Data.DataColumn ColumnNameColumn {
                get {
                    return this.columnColumnName;
                }
            }
            
            internal global::System.Data.DataColumn ViewNameColumn {
                get {
                    return this.columnViewName;
                }
            }
            
            internal global::System.Data.DataColumn DBNameColumn {
                get {
                    return this.columnDBName;
                }
            }
            
            internal global::System.Data.DataColumn ServerNameColumn {
                get {
                    return this.columnServerName;
                }
            }
            
            internal global::System.Data.DataColumn DBVersionColumn {
                get {
                    return this.columnDBVersion;
                }
            }
            
            internal global::System.Data.DataColumn DataTypeColumn {
                get {
                    return this.columnDataType;
                }
            }
            
            internal global::System.Data.DataColumn CharMaxLengthColumn {
                get {
                    return this.columnCharMaxLength;
                }
            }
            
            internal global::System.Data.DataColumn AllowNullColumn {
                get {
                    return this.columnAllowNull;
                }
            }
            
            internal global::System.Data.DataColumn ColumnDefaultColumn {
                get {
                    return this.columnColumnDefault;
                }
            }
            
            internal global::System.Data.DataColumn NumericPrecisionColumn {
                get {
                    return this.columnNumericPrecision;
                }
            }
            
            internal global::System.Data.DataColumn NumericScaleColumn {
                get {
                    return this.columnNumericScale;
                }
            }
            
            internal global::System.Data.DataColumn IdentitySeedColumn {
                get {
                    return this.columnIdentitySeed;
                }
            }
            
            internal global::System.Data.DataColumn IdentityIncrementColumn {
                get {
                    return this.columnIdentityIncrement;
                }
            }
            
            internal global::System.Data.DataColumn SideColumn {
                get {
                    return this.columnSide;
                }
            }
            
            public ViewColumnDetailRow this[int index] {
                get {
                    return ((ViewColumnDetailRow)(this.Rows[index]));
                }
            }
            
            public event ViewColumnDetailRowChangeEventHandler ViewColumnDetailRowChanged;
            
            public event ViewColumnDetailRowChangeEventHandler ViewColumnDetailRowChanging;
            
            public event ViewColumnDetailRowChangeEventHandler ViewColumnDetailRowDeleted;
            
            public event ViewColumnDetailRowChangeEventHandler ViewColumnDetailRowDeleting;
            
            public void AddViewColumnDetailRow(ViewColumnDetailRow row) {
                this.Rows.Add(row);
            }
            
            public ViewColumnDetailRow AddViewColumnDetailRow(string ColumnName, string ViewName, string DBName, string ServerName, int DBVersion, string DataType, int CharMaxLength, string AllowNull, string ColumnDefault, int NumericPrecision, int NumericScale, int IdentitySeed, int IdentityIncrement, int Side) {
                ViewColumnDetailRow rowViewColumnDetailRow = ((ViewColumnDetailRow)(this.NewRow()));
                rowViewColumnDetailRow.ItemArray = new object[] {
                        ColumnName,
                        ViewName,
                        DBName,
                        ServerName,
                        DBVersion,
                        DataType,
                        CharMaxLength,
                        AllowNull,
                        ColumnDefault,
                        NumericPrecision,
                        NumericScale,
                        IdentitySeed,
                        IdentityIncrement,
                        Side};
                this.Rows.Add(rowViewColumnDetailRow);
                return rowViewColumnDetailRow;
            }
            
            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                ViewColumnDetailDataTable cln = ((ViewColumnDetailDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new ViewColumnDetailDataTable();
            }
            
            internal void InitVars() {
                this.columnColumnName = this.Columns["ColumnName"];
                this.columnViewName = this.Columns["ViewName"];
                this.columnDBName = this.Columns["DBName"];
                this.columnServerName = this.Columns["ServerName"];
                this.columnDBVersion = this.Columns["DBVersion"];
                this.columnDataType = this.Columns["DataType"];
                this.columnCharMaxLength = this.Columns["CharMaxLength"];
                this.columnAllowNull = this.Columns["AllowNull"];
                this.columnColumnDefault = this.Columns["ColumnDefault"];
                this.columnNumericPrecision = this.Columns["NumericPrecision"];
                this.columnNumericScale = this.Columns["NumericScale"];
                this.columnIdentitySeed = this.Columns["IdentitySeed"];
                this.columnIdentityIncrement = this.Columns["IdentityIncrement"];
                this.columnSide = this.Columns["Side"];
            }
            
            private void InitClass() {
                this.columnColumnName = new global::System.Data.DataColumn("ColumnName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnColumnName);
                this.columnViewName = new global::System.Data.DataColumn("ViewName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnViewName);
                this.columnDBName = new global::System.Data.DataColumn("DBName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnDBName);
                this.columnServerName = new global::System.Data.DataColumn("ServerName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnServerName);
                this.columnDBVersion = new global::System.Data.DataColumn("DBVersion", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnDBVersion);
                this.columnDataType = new global::System.Data.DataColumn("DataType", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnDataType);
                this.columnCharMaxLength = new global::System.Data.DataColumn("CharMaxLength", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCharMaxLength);
                this.columnAllowNull = new global::System.Data.DataColumn("AllowNull", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnAllowNull);
                this.columnColumnDefault = new global::System.Data.DataColumn("ColumnDefault", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnColumnDefault);
                this.columnNumericPrecision = new global::System.Data.DataColumn("NumericPrecision", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnNumericPrecision);
                this.columnNumericScale = new global::System.Data.DataColumn("NumericScale", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnNumericScale);
                this.columnIdentitySeed = new global::System.Data.DataColumn("IdentitySeed", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnIdentitySeed);
                this.columnIdentityIncrement = new global::System.Data.DataColumn("IdentityIncrement", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnIdentityIncrement);
                this.columnSide = new global::System.Data.DataColumn("Side", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnSide);
            }
            
            public ViewColumnDetailRow NewViewColumnDetailRow() {
                return ((ViewColumnDetailRow)(this.NewRow()));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ViewColumnDetailRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(ViewColumnDetailRow);
            }
            
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.ViewColumnDetailRowChanged != null)) {
                    this.ViewColumnDetailRowChanged(this, new ViewColumnDetailRowChangeEvent(((ViewColumnDetailRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.ViewColumnDetailRowChanging != null)) {
                    this.ViewColumnDetailRowChanging(this, new ViewColumnDetailRowChangeEvent(((ViewColumnDetailRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.ViewColumnDetailRowDeleted != null)) {
                    this.ViewColumnDetailRowDeleted(this, new ViewColumnDetailRowChangeEvent(((ViewColumnDetailRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.ViewColumnDetailRowDeleting != null)) {
                    this.ViewColumnDetailRowDeleting(this, new ViewColumnDetailRowChangeEvent(((ViewColumnDetailRow)(e.Row)), e.Action));
                }
            }
            
            public void RemoveViewColumnDetailRow(ViewColumnDetailRow row) {
                this.Rows.Remove(row);
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class ViewColumnDetailRow : global::System.Data.DataRow {
            private ViewColumnDetailDataTable tableViewColumnDetail;
            
            internal ViewColumnDetailRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableViewColumnDetail = ((ViewColumnDetailDataTable)(this.Table));
            }
            
            public string ColumnName {
                get {
                    try {
                        return ((string)(this[this.tableViewColumnDetail.ColumnNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewColumnDetail.ColumnNameColumn] = value;
                }
            }
            
            public string ViewName {
                get {
                    try {
                        return ((string)(this[this.tableViewColumnDetail.ViewNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewColumnDetail.ViewNameColumn] = value;
                }
            }
            
            public string DBName {
                get {
                    try {
                        return ((string)(this[this.tableViewColumnDetail.DBNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewColumnDetail.DBNameColumn] = value;
                }
            }
            
            public string ServerName {
                get {
                    try {
                        return ((string)(this[this.tableViewColumnDetail.ServerNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewColumnDetail.ServerNameColumn] = value;
                }
            }
            
            public int DBVersion {
                get {
                    try {
                        return ((int)(this[this.tableViewColumnDetail.DBVersionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewColumnDetail.DBVersionColumn] = value;
                }
            }
            
            public string DataType {
                get {
                    try {
                        return ((string)(this[this.tableViewColumnDetail.DataTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewColumnDetail.DataTypeColumn] = value;
                }
            }
            
            public int CharMaxLength {
                get {
                    try {
                        return ((int)(this[this.tableViewColumnDetail.CharMaxLengthColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewColumnDetail.CharMaxLengthColumn] = value;
                }
            }
            
            public string AllowNull {
                get {
                    try {
                        return ((string)(this[this.tableViewColumnDetail.AllowNullColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewColumnDetail.AllowNullColumn] = value;
                }
            }
            
            public string ColumnDefault {
                get {
                    try {
                        return ((string)(this[this.tableViewColumnDetail.ColumnDefaultColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewColumnDetail.ColumnDefaultColumn] = value;
                }
            }
            
            public int NumericPrecision {
                get {
                    try {
                        return ((int)(this[this.tableViewColumnDetail.NumericPrecisionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewColumnDetail.NumericPrecisionColumn] = value;
                }
            }
            
            public int NumericScale {
                get {
                    try {
                        return ((int)(this[this.tableViewColumnDetail.NumericScaleColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewColumnDetail.NumericScaleColumn] = value;
                }
            }
            
            public int IdentitySeed {
                get {
                    try {
                        return ((int)(this[this.tableViewColumnDetail.IdentitySeedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewColumnDetail.IdentitySeedColumn] = value;
                }
            }
            
            public int IdentityIncrement {
                get {
                    try {
                        return ((int)(this[this.tableViewColumnDetail.IdentityIncrementColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewColumnDetail.IdentityIncrementColumn] = value;
                }
            }
            
            public int Side {
                get {
                    try {
                        return ((int)(this[this.tableViewColumnDetail.SideColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewColumnDetail.SideColumn] = value;
                }
            }
            
            public bool IsColumnNameNull() {
                return this.IsNull(this.tableViewColumnDetail.ColumnNameColumn);
            }
            
            public void SetColumnNameNull() {
                this[this.tableViewColumnDetail.ColumnNameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsViewNameNull() {
                return this.IsNull(this.tableViewColumnDetail.ViewNameColumn);
            }
            
            public void SetViewNameNull() {
                this[this.tableViewColumnDetail.ViewNameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsDBNameNull() {
                return this.IsNull(this.tableViewColumnDetail.DBNameColumn);
            }
            
            public void SetDBNameNull() {
                this[this.tableViewColumnDetail.DBNameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsServerNameNull() {
                return this.IsNull(this.tableViewColumnDetail.ServerNameColumn);
            }
            
            public void SetServerNameNull() {
                this[this.tableViewColumnDetail.ServerNameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsDBVersionNull() {
                return this.IsNull(this.tableViewColumnDetail.DBVersionColumn);
            }
            
            public void SetDBVersionNull() {
                this[this.tableViewColumnDetail.DBVersionColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsDataTypeNull() {
                return this.IsNull(this.tableViewColumnDetail.DataTypeColumn);
            }
            
            public void SetDataTypeNull() {
                this[this.tableViewColumnDetail.DataTypeColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsCharMaxLengthNull() {
                return this.IsNull(this.tableViewColumnDetail.CharMaxLengthColumn);
            }
            
            public void SetCharMaxLengthNull() {
                this[this.tableViewColumnDetail.CharMaxLengthColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsAllowNullNull() {
                return this.IsNull(this.tableViewColumnDetail.AllowNullColumn);
            }
            
            public void SetAllowNullNull() {
                this[this.tableViewColumnDetail.AllowNullColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsColumnDefaultNull() {
                return this.IsNull(this.tableViewColumnDetail.ColumnDefaultColumn);
            }
            
            public void SetColumnDefaultNull() {
                this[this.tableViewColumnDetail.ColumnDefaultColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsNumericPrecisionNull() {
                return this.IsNull(this.tableViewColumnDetail.NumericPrecisionColumn);
            }
            
            public void SetNumericPrecisionNull() {
                this[this.tableViewColumnDetail.NumericPrecisionColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsNumericScaleNull() {
                return this.IsNull(this.tableViewColumnDetail.NumericScaleColumn);
            }
            
            public void SetNumericScaleNull() {
                this[this.tableViewColumnDetail.NumericScaleColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsIdentitySeedNull() {
                return this.IsNull(this.tableViewColumnDetail.IdentitySeedColumn);
            }
            
            public void SetIdentitySeedNull() {
                this[this.tableViewColumnDetail.IdentitySeedColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsIdentityIncrementNull() {
                return this.IsNull(this.tableViewColumnDetail.IdentityIncrementColumn);
            }
            
            public void SetIdentityIncrementNull() {
                this[this.tableViewColumnDetail.IdentityIncrementColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsSideNull() {
                return this.IsNull(this.tableViewColumnDetail.SideColumn);
            }
            
            public void SetSideNull() {
                this[this.tableViewColumnDetail.SideColumn] = global::System.Convert.DBNull;
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class ViewColumnDetailRowChangeEvent : global::System.EventArgs {
            private ViewColumnDetailRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            public ViewColumnDetailRowChangeEvent(ViewColumnDetailRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public ViewColumnDetailRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
    }
}

#pragma warning restore 1591
