#pragma warning disable 1591

// The rest of DBDSTableDetail beside DBDSTableDetail.Designer.cs and DBDSTableDetail.2.Designer.cs: the
// DataSet part (constructor, table properties, InitVars, InitClass) and the tables, rows and row events
// that those pieces do not hold. Columns follow the row properties of the other pieces and the
// TableMappings of SQLDataManager.
namespace PelriLix.Storage {
    
    
    public partial class DBDSTableDetail : global::System.Data.DataSet {
        
        private TableDetailDataTable tableTableDetail;
        
        private ViewDetailDataTable tableViewDetail;
        
        private ViewTextDataTable tableViewText;
        
        private CheckConstraintDetailDataTable tableCheckConstraintDetail;
        
        private ForeignKeyConstraintDetailDataTable tableForeignKeyConstraintDetail;
        
        private IndexConstraintDetailDataTable tableIndexConstraintDetail;
        
        private PrimeryKeyDetailDataTable tablePrimeryKeyDetail;
        
        private UniqueConstraintDetailDataTable tableUniqueConstraintDetail;
        
        private TriggerDetailDataTable tableTriggerDetail;
        
        private StoredProcedureDetailDataTable tableStoredProcedureDetail;
        
        private FunctionDetailDataTable tableFunctionDetail;
        
        private DataBasePropertiesDataTable tableDataBaseProperties;
        
        public DBDSTableDetail() {
            this.BeginInit();
            this.InitClass();
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            this.Tables.CollectionChanged += schemaChangedHandler;
            this.Relations.CollectionChanged += schemaChangedHandler;
            this.EndInit();
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public TableDetailDataTable TableDetail {
            get {
                return this.tableTableDetail;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ViewDetailDataTable ViewDetail {
            get {
                return this.tableViewDetail;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ViewTextDataTable ViewText {
            get {
                return this.tableViewText;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public CheckConstraintDetailDataTable CheckConstraintDetail {
            get {
                return this.tableCheckConstraintDetail;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ForeignKeyConstraintDetailDataTable ForeignKeyConstraintDetail {
            get {
                return this.tableForeignKeyConstraintDetail;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public IndexConstraintDetailDataTable IndexConstraintDetail {
            get {
                return this.tableIndexConstraintDetail;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public PrimeryKeyDetailDataTable PrimeryKeyDetail {
            get {
                return this.tablePrimeryKeyDetail;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public UniqueConstraintDetailDataTable UniqueConstraintDetail {
            get {
                return this.tableUniqueConstraintDetail;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public TriggerDetailDataTable TriggerDetail {
            get {
                return this.tableTriggerDetail;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public StoredProcedureDetailDataTable StoredProcedureDetail {
            get {
                return this.tableStoredProcedureDetail;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public FunctionDetailDataTable FunctionDetail {
            get {
                return this.tableFunctionDetail;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DataBasePropertiesDataTable DataBaseProperties {
            get {
                return this.tableDataBaseProperties;
            }
        }
        
        public override global::System.Data.DataSet Clone() {
            DBDSTableDetail cln = ((DBDSTableDetail)(base.Clone()));
            cln.InitVars();
            return cln;
        }
        
        internal void InitVars() {
            this.InitVars(true);
        }
        
        internal void InitVars(bool initTable) {
            this.tableTableDetail = ((TableDetailDataTable)(this.Tables["TableDetail"]));
            if ((initTable == true)) {
                if ((this.tableTableDetail != null)) {
                    this.tableTableDetail.InitVars();
                }
            }
            this.tableViewDetail = ((ViewDetailDataTable)(this.Tables["ViewDetail"]));
            if ((initTable == true)) {
                if ((this.tableViewDetail != null)) {
                    this.tableViewDetail.InitVars();
                }
            }
            this.tableViewText = ((ViewTextDataTable)(this.Tables["ViewText"]));
            if ((initTable == true)) {
                if ((this.tableViewText != null)) {
                    this.tableViewText.InitVars();
                }
            }
            this.tableCheckConstraintDetail = ((CheckConstraintDetailDataTable)(this.Tables["CheckConstraintDetail"]));
            if ((initTable == true)) {
                if ((this.tableCheckConstraintDetail != null)) {
                    this.tableCheckConstraintDetail.InitVars();
                }
            }
            this.tableForeignKeyConstraintDetail = ((ForeignKeyConstraintDetailDataTable)(this.Tables["ForeignKeyConstraintDetail"]));
            if ((initTable == true)) {
                if ((this.tableForeignKeyConstraintDetail != null)) {
                    this.tableForeignKeyConstraintDetail.InitVars();
                }
            }
            this.tableIndexConstraintDetail = ((IndexConstraintDetailDataTable)(this.Tables["IndexConstraintDetail"]));
            if ((initTable == true)) {
                if ((this.tableIndexConstraintDetail != null)) {
                    this.tableIndexConstraintDetail.InitVars();
                }
            }
            this.tablePrimeryKeyDetail = ((PrimeryKeyDetailDataTable)(this.Tables["PrimeryKeyDetail"]));
            if ((initTable == true)) {
                if ((this.tablePrimeryKeyDetail != null)) {
                    this.tablePrimeryKeyDetail.InitVars();
                }
            }
            this.tableUniqueConstraintDetail = ((UniqueConstraintDetailDataTable)(this.Tables["UniqueConstraintDetail"]));
            if ((initTable == true)) {
                if ((this.tableUniqueConstraintDetail != null)) {
                    this.tableUniqueConstraintDetail.InitVars();
                }
            }
            this.tableTriggerDetail = ((TriggerDetailDataTable)(this.Tables["TriggerDetail"]));
            if ((initTable == true)) {
                if ((this.tableTriggerDetail != null)) {
                    this.tableTriggerDetail.InitVars();
                }
            }
            this.tableStoredProcedureDetail = ((StoredProcedureDetailDataTable)(this.Tables["StoredProcedureDetail"]));
            if ((initTable == true)) {
                if ((this.tableStoredProcedureDetail != null)) {
                    this.tableStoredProcedureDetail.InitVars();
                }
            }
            this.tableFunctionDetail = ((FunctionDetailDataTable)(this.Tables["FunctionDetail"]));
            if ((initTable == true)) {
                if ((this.tableFunctionDetail != null)) {
                    this.tableFunctionDetail.InitVars();
                }
            }
            this.tableDataBaseProperties = ((DataBasePropertiesDataTable)(this.Tables["DataBaseProperties"]));
            if ((initTable == true)) {
                if ((this.tableDataBaseProperties != null)) {
                    this.tableDataBaseProperties.InitVars();
                }
            }
        }
        
        private void InitClass() {
            this.DataSetName = "DBDSTableDetail";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/DBDSTableDetail.xsd";
            this.Locale = new global::System.Globalization.CultureInfo("en-US");
            this.CaseSensitive = false;
            this.EnforceConstraints = true;
            this.tableTableDetail = new TableDetailDataTable();
            this.Tables.Add(this.tableTableDetail);
            this.tableViewDetail = new ViewDetailDataTable();
            this.Tables.Add(this.tableViewDetail);
            this.tableViewText = new ViewTextDataTable();
            this.Tables.Add(this.tableViewText);
            this.tableCheckConstraintDetail = new CheckConstraintDetailDataTable();
            this.Tables.Add(this.tableCheckConstraintDetail);
            this.tableForeignKeyConstraintDetail = new ForeignKeyConstraintDetailDataTable();
            this.Tables.Add(this.tableForeignKeyConstraintDetail);
            this.tableIndexConstraintDetail = new IndexConstraintDetailDataTable();
            this.Tables.Add(this.tableIndexConstraintDetail);
            this.tablePrimeryKeyDetail = new PrimeryKeyDetailDataTable();
            this.Tables.Add(this.tablePrimeryKeyDetail);
            this.tableUniqueConstraintDetail = new UniqueConstraintDetailDataTable();
            this.Tables.Add(this.tableUniqueConstraintDetail);
            this.tableTriggerDetail = new TriggerDetailDataTable();
            this.Tables.Add(this.tableTriggerDetail);
            this.tableStoredProcedureDetail = new StoredProcedureDetailDataTable();
            this.Tables.Add(this.tableStoredProcedureDetail);
            this.tableFunctionDetail = new FunctionDetailDataTable();
            this.Tables.Add(this.tableFunctionDetail);
            this.tableDataBaseProperties = new DataBasePropertiesDataTable();
            this.Tables.Add(this.tableDataBaseProperties);
        }
        
        private void SchemaChanged(object sender, global::System.ComponentModel.CollectionChangeEventArgs e) {
            if ((e.Action == global::System.ComponentModel.CollectionChangeAction.Remove)) {
                this.InitVars();
            }
        }
        
        [global::System.Serializable()]
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class TableDetailDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            private global::System.Data.DataColumn columnServerName;
            
            private global::System.Data.DataColumn columnDBName;
            
            private global::System.Data.DataColumn columnTableName;
            
            private global::System.Data.DataColumn columnColumnName;
            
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
            
            private global::System.Data.DataColumn columnCollationName;
            
            private global::System.Data.DataColumn columnFormula;
            
            private global::System.Data.DataColumn columnDescription;
            
            internal TableDetailDataTable() : 
                    base("TableDetail") {
                this.InitClass();
            }
            
            protected TableDetailDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            internal TableDetailDataTable(global::System.Data.DataTable table) : 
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
            
            internal global::System.Data.DataColumn ServerNameColumn {
                get {
                    return this.columnServerName;
                }
            }
            
            internal global::System.Data.DataColumn DBNameColumn {
                get {
                    return this.columnDBName;
                }
            }
            
            internal global::System.Data.DataColumn TableNameColumn {
                get {
                    return this.columnTableName;
                }
            }
            
            internal global::System.Data.DataColumn ColumnNameColumn {
                get {
                    return this.columnColumnName;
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
            
            internal global::System.Data.DataColumn CollationNameColumn {
                get {
                    return this.columnCollationName;
                }
            }
            
            internal global::System.Data.DataColumn FormulaColumn {
                get {
                    return this.columnFormula;
                }
            }
            
            internal global::System.Data.DataColumn DescriptionColumn {
                get {
                    return this.columnDescription;
                }
            }
            
            public TableDetailRow this[int index] {
                get {
                    return ((TableDetailRow)(this.Rows[index]));
                }
            }
            
            public event TableDetailRowChangeEventHandler TableDetailRowChanged;
            
            public event TableDetailRowChangeEventHandler TableDetailRowChanging;
            
            public event TableDetailRowChangeEventHandler TableDetailRowDeleted;
            
            public event TableDetailRowChangeEventHandler TableDetailRowDeleting;
            
            public void AddTableDetailRow(TableDetailRow row) {
                this.Rows.Add(row);
            }
            
            public TableDetailRow AddTableDetailRow(
                        string ServerName, 
                        string DBName, 
                        string TableName, 
                        string ColumnName, 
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
                        string CollationName, 
                        string Formula, 
                        string Description) {
                TableDetailRow rowTableDetailRow = ((TableDetailRow)(this.NewRow()));
                rowTableDetailRow.ItemArray = new object[] {
                        ServerName,
                        DBName,
                        TableName,
                        ColumnName,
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
                        CollationName,
                        Formula,
                        Description};
                this.Rows.Add(rowTableDetailRow);
                return rowTableDetailRow;
            }
            
            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                TableDetailDataTable cln = ((TableDetailDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new TableDetailDataTable();
            }
            
            internal void InitVars() {
                this.columnServerName = this.Columns["ServerName"];
                this.columnDBName = this.Columns["DBName"];
                this.columnTableName = this.Columns["TableName"];
                this.columnColumnName = this.Columns["ColumnName"];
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
                this.columnCollationName = this.Columns["CollationName"];
                this.columnFormula = this.Columns["Formula"];
                this.columnDescription = this.Columns["Description"];
            }
            
            private void InitClass() {
                this.columnServerName = new global::System.Data.DataColumn("ServerName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnServerName);
                this.columnDBName = new global::System.Data.DataColumn("DBName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnDBName);
                this.columnTableName = new global::System.Data.DataColumn("TableName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnTableName);
                this.columnColumnName = new global::System.Data.DataColumn("ColumnName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnColumnName);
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
                this.columnCollationName = new global::System.Data.DataColumn("CollationName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCollationName);
                this.columnFormula = new global::System.Data.DataColumn("Formula", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnFormula);
                this.columnDescription = new global::System.Data.DataColumn("Description", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnDescription);
            }
            
            public TableDetailRow NewTableDetailRow() {
                return ((TableDetailRow)(this.NewRow()));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new TableDetailRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(TableDetailRow);
            }
            
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.TableDetailRowChanged != null)) {
                    this.TableDetailRowChanged(this, new TableDetailRowChangeEvent(((TableDetailRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.TableDetailRowChanging != null)) {
                    this.TableDetailRowChanging(this, new TableDetailRowChangeEvent(((TableDetailRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.TableDetailRowDeleted != null)) {
                    this.TableDetailRowDeleted(this, new TableDetailRowChangeEvent(((TableDetailRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.TableDetailRowDeleting != null)) {
                    this.TableDetailRowDeleting(this, new TableDetailRowChangeEvent(((TableDetailRow)(e.Row)), e.Action));
                }
            }
            
            public void RemoveTableDetailRow(TableDetailRow row) {
                this.Rows.Remove(row);
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class TableDetailRow : global::System.Data.DataRow {
            private TableDetailDataTable tableTableDetail;
            
            internal TableDetailRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableTableDetail = ((TableDetailDataTable)(this.Table));
            }
            
            public string ServerName {
                get {
                    try {
                        return ((string)(this[this.tableTableDetail.ServerNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTableDetail.ServerNameColumn] = value;
                }
            }
            
            public string DBName {
                get {
                    try {
                        return ((string)(this[this.tableTableDetail.DBNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTableDetail.DBNameColumn] = value;
                }
            }
            
            public string TableName {
                get {
                    try {
                        return ((string)(this[this.tableTableDetail.TableNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTableDetail.TableNameColumn] = value;
                }
            }
            
            public string ColumnName {
                get {
                    try {
                        return ((string)(this[this.tableTableDetail.ColumnNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTableDetail.ColumnNameColumn] = value;
                }
            }
            
            public string DataType {
                get {
                    try {
                        return ((string)(this[this.tableTableDetail.DataTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTableDetail.DataTypeColumn] = value;
                }
            }
            
            public int CharMaxLength {
                get {
                    try {
                        return ((int)(this[this.tableTableDetail.CharMaxLengthColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTableDetail.CharMaxLengthColumn] = value;
                }
            }
            
            public string AllowNull {
                get {
                    try {
                        return ((string)(this[this.tableTableDetail.AllowNullColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTableDetail.AllowNullColumn] = value;
                }
            }
            
            public string ColumnDefault {
                get {
                    try {
                        return ((string)(this[this.tableTableDetail.ColumnDefaultColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTableDetail.ColumnDefaultColumn] = value;
                }
            }
            
            public int NumericPrecision {
                get {
                    try {
                        return ((int)(this[this.tableTableDetail.NumericPrecisionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTableDetail.NumericPrecisionColumn] = value;
                }
            }
            
            public int NumericScale {
                get {
                    try {
                        return ((int)(this[this.tableTableDetail.NumericScaleColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTableDetail.NumericScaleColumn] = value;
                }
            }
            
            public bool IsIdentity {
                get {
                    try {
                        return ((bool)(this[this.tableTableDetail.IsIdentityColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTableDetail.IsIdentityColumn] = value;
                }
            }
            
            public int IdentitySeed {
                get {
                    try {
                        return ((int)(this[this.tableTableDetail.IdentitySeedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTableDetail.IdentitySeedColumn] = value;
                }
            }
            
            public int IdentityIncrement {
                get {
                    try {
                        return ((int)(this[this.tableTableDetail.IdentityIncrementColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTableDetail.IdentityIncrementColumn] = value;
                }
            }
            
            public int OrdinalPosition {
                get {
                    try {
                        return ((int)(this[this.tableTableDetail.OrdinalPositionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTableDetail.OrdinalPositionColumn] = value;
                }
            }
            
            public string CollationName {
                get {
                    try {
                        return ((string)(this[this.tableTableDetail.CollationNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTableDetail.CollationNameColumn] = value;
                }
            }
            
            public string Formula {
                get {
                    try {
                        return ((string)(this[this.tableTableDetail.FormulaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTableDetail.FormulaColumn] = value;
                }
            }
            
            public string Description {
                get {
                    try {
                        return ((string)(this[this.tableTableDetail.DescriptionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTableDetail.DescriptionColumn] = value;
                }
            }
            
            public bool IsServerNameNull() {
                return this.IsNull(this.tableTableDetail.ServerNameColumn);
            }
            
            public void SetServerNameNull() {
                this[this.tableTableDetail.ServerNameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsDBNameNull() {
                return this.IsNull(this.tableTableDetail.DBNameColumn);
            }
            
            public void SetDBNameNull() {
                this[this.tableTableDetail.DBNameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsTableNameNull() {
                return this.IsNull(this.tableTableDetail.TableNameColumn);
            }
            
            public void SetTableNameNull() {
                this[this.tableTableDetail.TableNameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsColumnNameNull() {
                return this.IsNull(this.tableTableDetail.ColumnNameColumn);
            }
            
            public void SetColumnNameNull() {
                this[this.tableTableDetail.ColumnNameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsDataTypeNull() {
                return this.IsNull(this.tableTableDetail.DataTypeColumn);
            }
            
            public void SetDataTypeNull() {
                this[this.tableTableDetail.DataTypeColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsCharMaxLengthNull() {
                return this.IsNull(this.tableTableDetail.CharMaxLengthColumn);
            }
            
            public void SetCharMaxLengthNull() {
                this[this.tableTableDetail.CharMaxLengthColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsAllowNullNull() {
                return this.IsNull(this.tableTableDetail.AllowNullColumn);
            }
            
            public void SetAllowNullNull() {
                this[this.tableTableDetail.AllowNullColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsColumnDefaultNull() {
                return this.IsNull(this.tableTableDetail.ColumnDefaultColumn);
            }
            
            public void SetColumnDefaultNull() {
                this[this.tableTableDetail.ColumnDefaultColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsNumericPrecisionNull() {
                return this.IsNull(this.tableTableDetail.NumericPrecisionColumn);
            }
            
            public void SetNumericPrecisionNull() {
                this[this.tableTableDetail.NumericPrecisionColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsNumericScaleNull() {
                return this.IsNull(this.tableTableDetail.NumericScaleColumn);
            }
            
            public void SetNumericScaleNull() {
                this[this.tableTableDetail.NumericScaleColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsIsIdentityNull() {
                return this.IsNull(this.tableTableDetail.IsIdentityColumn);
            }
            
            public void SetIsIdentityNull() {
                this[this.tableTableDetail.IsIdentityColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsIdentitySeedNull() {
                return this.IsNull(this.tableTableDetail.IdentitySeedColumn);
            }
            
            public void SetIdentitySeedNull() {
                this[this.tableTableDetail.IdentitySeedColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsIdentityIncrementNull() {
                return this.IsNull(this.tableTableDetail.IdentityIncrementColumn);
            }
            
            public void SetIdentityIncrementNull() {
                this[this.tableTableDetail.IdentityIncrementColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsOrdinalPositionNull() {
                return this.IsNull(this.tableTableDetail.OrdinalPositionColumn);
            }
            
            public void SetOrdinalPositionNull() {
                this[this.tableTableDetail.OrdinalPositionColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsCollationNameNull() {
                return this.IsNull(this.tableTableDetail.CollationNameColumn);
            }
            
            public void SetCollationNameNull() {
                this[this.tableTableDetail.CollationNameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsFormulaNull() {
                return this.IsNull(this.tableTableDetail.FormulaColumn);
            }
            
            public void SetFormulaNull() {
                this[this.tableTableDetail.FormulaColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsDescriptionNull() {
                return this.IsNull(this.tableTableDetail.DescriptionColumn);
            }
            
            public void SetDescriptionNull() {
                this[this.tableTableDetail.DescriptionColumn] = global::System.Convert.DBNull;
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class TableDetailRowChangeEvent : global::System.EventArgs {
            private TableDetailRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            public TableDetailRowChangeEvent(TableDetailRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public TableDetailRow Row {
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
        public class ViewDetailDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            private global::System.Data.DataColumn columnViewName;
            
            private global::System.Data.DataColumn columnColumnName;
            
            private global::System.Data.DataColumn columnDataType;
            
            private global::System.Data.DataColumn columnCharMaxLength;
            
            private global::System.Data.DataColumn columnAllowNull;
            
            private global::System.Data.DataColumn columnColumnDefault;
            
            private global::System.Data.DataColumn columnNumericPrecision;
            
            private global::System.Data.DataColumn columnNumericScale;
            
            private global::System.Data.DataColumn columnIdentitySeed;
            
            private global::System.Data.DataColumn columnIdentityIncrement;
            
            internal ViewDetailDataTable() : 
                    base("ViewDetail") {
                this.InitClass();
            }
            
            protected ViewDetailDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            internal ViewDetailDataTable(global::System.Data.DataTable table) : 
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
            
            internal global::System.Data.DataColumn ColumnNameColumn {
                get {
                    return this.columnColumnName;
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
            
            public ViewDetailRow this[int index] {
                get {
                    return ((ViewDetailRow)(this.Rows[index]));
                }
            }
            
            public event ViewDetailRowChangeEventHandler ViewDetailRowChanged;
            
            public event ViewDetailRowChangeEventHandler ViewDetailRowChanging;
            
            public event ViewDetailRowChangeEventHandler ViewDetailRowDeleted;
            
            public event ViewDetailRowChangeEventHandler ViewDetailRowDeleting;
            
            public void AddViewDetailRow(ViewDetailRow row) {
                this.Rows.Add(row);
            }
            
            public ViewDetailRow AddViewDetailRow(string ViewName, string ColumnName, string DataType, int CharMaxLength, string AllowNull, string ColumnDefault, int NumericPrecision, int NumericScale, int IdentitySeed, int IdentityIncrement) {
                ViewDetailRow rowViewDetailRow = ((ViewDetailRow)(this.NewRow()));
                rowViewDetailRow.ItemArray = new object[] {
                        ViewName,
                        ColumnName,
                        DataType,
                        CharMaxLength,
                        AllowNull,
                        ColumnDefault,
                        NumericPrecision,
                        NumericScale,
                        IdentitySeed,
                        IdentityIncrement};
                this.Rows.Add(rowViewDetailRow);
                return rowViewDetailRow;
            }
            
            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                ViewDetailDataTable cln = ((ViewDetailDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new ViewDetailDataTable();
            }
            
            internal void InitVars() {
                this.columnViewName = this.Columns["ViewName"];
                this.columnColumnName = this.Columns["ColumnName"];
                this.columnDataType = this.Columns["DataType"];
                this.columnCharMaxLength = this.Columns["CharMaxLength"];
                this.columnAllowNull = this.Columns["AllowNull"];
                this.columnColumnDefault = this.Columns["ColumnDefault"];
                this.columnNumericPrecision = this.Columns["NumericPrecision"];
                this.columnNumericScale = this.Columns["NumericScale"];
                this.columnIdentitySeed = this.Columns["IdentitySeed"];
                this.columnIdentityIncrement = this.Columns["IdentityIncrement"];
            }
            
            private void InitClass() {
                this.columnViewName = new global::System.Data.DataColumn("ViewName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnViewName);
                this.columnColumnName = new global::System.Data.DataColumn("ColumnName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnColumnName);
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
            }
            
            public ViewDetailRow NewViewDetailRow() {
                return ((ViewDetailRow)(this.NewRow()));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ViewDetailRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(ViewDetailRow);
            }
            
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.ViewDetailRowChanged != null)) {
                    this.ViewDetailRowChanged(this, new ViewDetailRowChangeEvent(((ViewDetailRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.ViewDetailRowChanging != null)) {
                    this.ViewDetailRowChanging(this, new ViewDetailRowChangeEvent(((ViewDetailRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.ViewDetailRowDeleted != null)) {
                    this.ViewDetailRowDeleted(this, new ViewDetailRowChangeEvent(((ViewDetailRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.ViewDetailRowDeleting != null)) {
                    this.ViewDetailRowDeleting(this, new ViewDetailRowChangeEvent(((ViewDetailRow)(e.Row)), e.Action));
                }
            }
            
            public void RemoveViewDetailRow(ViewDetailRow row) {
                this.Rows.Remove(row);
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class ViewDetailRow : global::System.Data.DataRow {
            private ViewDetailDataTable tableViewDetail;
            
            internal ViewDetailRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableViewDetail = ((ViewDetailDataTable)(this.Table));
            }
            
            public string ViewName {
                get {
                    try {
                        return ((string)(this[this.tableViewDetail.ViewNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewDetail.ViewNameColumn] = value;
                }
            }
            
            public string ColumnName {
                get {
                    try {
                        return ((string)(this[this.tableViewDetail.ColumnNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewDetail.ColumnNameColumn] = value;
                }
            }
            
            public string DataType {
                get {
                    try {
                        return ((string)(this[this.tableViewDetail.DataTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewDetail.DataTypeColumn] = value;
                }
            }
            
            public int CharMaxLength {
                get {
                    try {
                        return ((int)(this[this.tableViewDetail.CharMaxLengthColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewDetail.CharMaxLengthColumn] = value;
                }
            }
            
            public string AllowNull {
                get {
                    try {
                        return ((string)(this[this.tableViewDetail.AllowNullColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewDetail.AllowNullColumn] = value;
                }
            }
            
            public string ColumnDefault {
                get {
                    try {
                        return ((string)(this[this.tableViewDetail.ColumnDefaultColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewDetail.ColumnDefaultColumn] = value;
                }
            }
            
            public int NumericPrecision {
                get {
                    try {
                        return ((int)(this[this.tableViewDetail.NumericPrecisionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewDetail.NumericPrecisionColumn] = value;
                }
            }
            
            public int NumericScale {
                get {
                    try {
                        return ((int)(this[this.tableViewDetail.NumericScaleColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewDetail.NumericScaleColumn] = value;
                }
            }
            
            public int IdentitySeed {
                get {
                    try {
                        return ((int)(this[this.tableViewDetail.IdentitySeedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewDetail.IdentitySeedColumn] = value;
                }
            }
            
            public int IdentityIncrement {
                get {
                    try {
                        return ((int)(this[this.tableViewDetail.IdentityIncrementColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewDetail.IdentityIncrementColumn] = value;
                }
            }
            
            public bool IsViewNameNull() {
                return this.IsNull(this.tableViewDetail.ViewNameColumn);
            }
            
            public void SetViewNameNull() {
                this[this.tableViewDetail.ViewNameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsColumnNameNull() {
                return this.IsNull(this.tableViewDetail.ColumnNameColumn);
            }
            
            public void SetColumnNameNull() {
                this[this.tableViewDetail.ColumnNameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsDataTypeNull() {
                return this.IsNull(this.tableViewDetail.DataTypeColumn);
            }
            
            public void SetDataTypeNull() {
                this[this.tableViewDetail.DataTypeColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsCharMaxLengthNull() {
                return this.IsNull(this.tableViewDetail.CharMaxLengthColumn);
            }
            
            public void SetCharMaxLengthNull() {
                this[this.tableViewDetail.CharMaxLengthColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsAllowNullNull() {
                return this.IsNull(this.tableViewDetail.AllowNullColumn);
            }
            
            public void SetAllowNullNull() {
                this[this.tableViewDetail.AllowNullColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsColumnDefaultNull() {
                return this.IsNull(this.tableViewDetail.ColumnDefaultColumn);
            }
            
            public void SetColumnDefaultNull() {
                this[this.tableViewDetail.ColumnDefaultColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsNumericPrecisionNull() {
                return this.IsNull(this.tableViewDetail.NumericPrecisionColumn);
            }
            
            public void SetNumericPrecisionNull() {
                this[this.tableViewDetail.NumericPrecisionColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsNumericScaleNull() {
                return this.IsNull(this.tableViewDetail.NumericScaleColumn);
            }
            
            public void SetNumericScaleNull() {
                this[this.tableViewDetail.NumericScaleColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsIdentitySeedNull() {
                return this.IsNull(this.tableViewDetail.IdentitySeedColumn);
            }
            
            public void SetIdentitySeedNull() {
                this[this.tableViewDetail.IdentitySeedColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsIdentityIncrementNull() {
                return this.IsNull(this.tableViewDetail.IdentityIncrementColumn);
            }
            
            public void SetIdentityIncrementNull() {
                this[this.tableViewDetail.IdentityIncrementColumn] = global::System.Convert.DBNull;
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class ViewDetailRowChangeEvent : global::System.EventArgs {
            private ViewDetailRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            public ViewDetailRowChangeEvent(ViewDetailRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public ViewDetailRow Row {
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
        public class ViewTextDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            private global::System.Data.DataColumn columnViewName;
            
            private global::System.Data.DataColumn columnText;
            
            private global::System.Data.DataColumn columnIsEncrypted;
            
            internal ViewTextDataTable() : 
                    base("ViewText") {
                this.InitClass();
            }
            
            protected ViewTextDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            internal ViewTextDataTable(global::System.Data.DataTable table) : 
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
            
            internal global::System.Data.DataColumn TextColumn {
                get {
                    return this.columnText;
                }
            }
            
            internal global::System.Data.DataColumn IsEncryptedColumn {
                get {
                    return this.columnIsEncrypted;
                }
            }
            
            public ViewTextRow this[int index] {
                get {
                    return ((ViewTextRow)(this.Rows[index]));
                }
            }
            
            public event ViewTextRowChangeEventHandler ViewTextRowChanged;
            
            public event ViewTextRowChangeEventHandler ViewTextRowChanging;
            
            public event ViewTextRowChangeEventHandler ViewTextRowDeleted;
            
            public event ViewTextRowChangeEventHandler ViewTextRowDeleting;
            
            public void AddViewTextRow(ViewTextRow row) {
                this.Rows.Add(row);
            }
            
            public ViewTextRow AddViewTextRow(string ViewName, string Text, bool IsEncrypted) {
                ViewTextRow rowViewTextRow = ((ViewTextRow)(this.NewRow()));
                rowViewTextRow.ItemArray = new object[] {
                        ViewName,
                        Text,
                        IsEncrypted};
                this.Rows.Add(rowViewTextRow);
                return rowViewTextRow;
            }
            
            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                ViewTextDataTable cln = ((ViewTextDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new ViewTextDataTable();
            }
            
            internal void InitVars() {
                this.columnViewName = this.Columns["ViewName"];
                this.columnText = this.Columns["Text"];
                this.columnIsEncrypted = this.Columns["IsEncrypted"];
            }
            
            private void InitClass() {
                this.columnViewName = new global::System.Data.DataColumn("ViewName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnViewName);
                this.columnText = new global::System.Data.DataColumn("Text", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnText);
                this.columnIsEncrypted = new global::System.Data.DataColumn("IsEncrypted", typeof(bool), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnIsEncrypted);
            }
            
            public ViewTextRow NewViewTextRow() {
                return ((ViewTextRow)(this.NewRow()));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ViewTextRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(ViewTextRow);
            }
            
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.ViewTextRowChanged != null)) {
                    this.ViewTextRowChanged(this, new ViewTextRowChangeEvent(((ViewTextRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.ViewTextRowChanging != null)) {
                    this.ViewTextRowChanging(this, new ViewTextRowChangeEvent(((ViewTextRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.ViewTextRowDeleted != null)) {
                    this.ViewTextRowDeleted(this, new ViewTextRowChangeEvent(((ViewTextRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.ViewTextRowDeleting != null)) {
                    this.ViewTextRowDeleting(this, new ViewTextRowChangeEvent(((ViewTextRow)(e.Row)), e.Action));
                }
            }
            
            public void RemoveViewTextRow(ViewTextRow row) {
                this.Rows.Remove(row);
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class ViewTextRow : global::System.Data.DataRow {
            private ViewTextDataTable tableViewText;
            
            internal ViewTextRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableViewText = ((ViewTextDataTable)(this.Table));
            }
            
            public string ViewName {
                get {
                    try {
                        return ((string)(this[this.tableViewText.ViewNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewText.ViewNameColumn] = value;
                }
            }
            
            public string Text {
                get {
                    try {
                        return ((string)(this[this.tableViewText.TextColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewText.TextColumn] = value;
                }
            }
            
            public bool IsEncrypted {
                get {
                    try {
                        return ((bool)(this[this.tableViewText.IsEncryptedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewText.IsEncryptedColumn] = value;
                }
            }
            
            public bool IsViewNameNull() {
                return this.IsNull(this.tableViewText.ViewNameColumn);
            }
            
            public void SetViewNameNull() {
                this[this.tableViewText.ViewNameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsTextNull() {
                return this.IsNull(this.tableViewText.TextColumn);
            }
            
            public void SetTextNull() {
                this[this.tableViewText.TextColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsIsEncryptedNull() {
                return this.IsNull(this.tableViewText.IsEncryptedColumn);
            }
            
            public void SetIsEncryptedNull() {
                this[this.tableViewText.IsEncryptedColumn] = global::System.Convert.DBNull;
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class ViewTextRowChangeEvent : global::System.EventArgs {
            private ViewTextRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            public ViewTextRowChangeEvent(ViewTextRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public ViewTextRow Row {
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
        public class CheckConstraintDetailDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            private global::System.Data.DataColumn columnTableName;
            
            private global::System.Data.DataColumn columnConstraintName;
            
            private global::System.Data.DataColumn columnColumnName;
            
            private global::System.Data.DataColumn columnCheckClause;
            
            internal CheckConstraintDetailDataTable() : 
                    base("CheckConstraintDetail") {
                this.InitClass();
            }
            
            protected CheckConstraintDetailDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            internal CheckConstraintDetailDataTable(global::System.Data.DataTable table) : 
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
            
            internal global::System.Data.DataColumn ConstraintNameColumn {
                get {
                    return this.columnConstraintName;
                }
            }
            
            internal global::System.Data.DataColumn ColumnNameColumn {
                get {
                    return this.columnColumnName;
                }
            }
            
            internal global::System.Data.DataColumn CheckClauseColumn {
                get {
                    return this.columnCheckClause;
                }
            }
            
            public CheckConstraintDetailRow this[int index] {
                get {
                    return ((CheckConstraintDetailRow)(this.Rows[index]));
                }
            }
            
            public event CheckConstraintDetailRowChangeEventHandler CheckConstraintDetailRowChanged;
            
            public event CheckConstraintDetailRowChangeEventHandler CheckConstraintDetailRowChanging;
            
            public event CheckConstraintDetailRowChangeEventHandler CheckConstraintDetailRowDeleted;
            
            public event CheckConstraintDetailRowChangeEventHandler CheckConstraintDetailRowDeleting;
            
            public void AddCheckConstraintDetailRow(CheckConstraintDetailRow row) {
                this.Rows.Add(row);
            }
            
            public CheckConstraintDetailRow AddCheckConstraintDetailRow(string TableName, string ConstraintName, string ColumnName, string CheckClause) {
                CheckConstraintDetailRow rowCheckConstraintDetailRow = ((CheckConstraintDetailRow)(this.NewRow()));
                rowCheckConstraintDetailRow.ItemArray = new object[] {
                        TableName,
                        ConstraintName,
                        ColumnName,
                        CheckClause};
                this.Rows.Add(rowCheckConstraintDetailRow);
                return rowCheckConstraintDetailRow;
            }
            
            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                CheckConstraintDetailDataTable cln = ((CheckConstraintDetailDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new CheckConstraintDetailDataTable();
            }
            
            internal void InitVars() {
                this.columnTableName = this.Columns["TableName"];
                this.columnConstraintName = this.Columns["ConstraintName"];
                this.columnColumnName = this.Columns["ColumnName"];
                this.columnCheckClause = this.Columns["CheckClause"];
            }
            
            private void InitClass() {
                this.columnTableName = new global::System.Data.DataColumn("TableName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnTableName);
                this.columnConstraintName = new global::System.Data.DataColumn("ConstraintName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnConstraintName);
                this.columnColumnName = new global::System.Data.DataColumn("ColumnName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnColumnName);
                this.columnCheckClause = new global::System.Data.DataColumn("CheckClause", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCheckClause);
            }
            
            public CheckConstraintDetailRow NewCheckConstraintDetailRow() {
                return ((CheckConstraintDetailRow)(this.NewRow()));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new CheckConstraintDetailRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(CheckConstraintDetailRow);
            }
            
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.CheckConstraintDetailRowChanged != null)) {
                    this.CheckConstraintDetailRowChanged(this, new CheckConstraintDetailRowChangeEvent(((CheckConstraintDetailRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.CheckConstraintDetailRowChanging != null)) {
                    this.CheckConstraintDetailRowChanging(this, new CheckConstraintDetailRowChangeEvent(((CheckConstraintDetailRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.CheckConstraintDetailRowDeleted != null)) {
                    this.CheckConstraintDetailRowDeleted(this, new CheckConstraintDetailRowChangeEvent(((CheckConstraintDetailRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.CheckConstraintDetailRowDeleting != null)) {
                    this.CheckConstraintDetailRowDeleting(this, new CheckConstraintDetailRowChangeEvent(((CheckConstraintDetailRow)(e.Row)), e.Action));
                }
            }
            
            public void RemoveCheckConstraintDetailRow(CheckConstraintDetailRow row) {
                this.Rows.Remove(row);
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class CheckConstraintDetailRow : global::System.Data.DataRow {
            private CheckConstraintDetailDataTable tableCheckConstraintDetail;
            
            internal CheckConstraintDetailRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableCheckConstraintDetail = ((CheckConstraintDetailDataTable)(this.Table));
            }
            
            public string TableName {
                get {
                    try {
                        return ((string)(this[this.tableCheckConstraintDetail.TableNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCheckConstraintDetail.TableNameColumn] = value;
                }
            }
            
            public string ConstraintName {
                get {
                    try {
                        return ((string)(this[this.tableCheckConstraintDetail.ConstraintNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCheckConstraintDetail.ConstraintNameColumn] = value;
                }
            }
            
            public string ColumnName {
                get {
                    try {
                        return ((string)(this[this.tableCheckConstraintDetail.ColumnNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCheckConstraintDetail.ColumnNameColumn] = value;
                }
            }
            
            public string CheckClause {
                get {
                    try {
                        return ((string)(this[this.tableCheckConstraintDetail.CheckClauseColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCheckConstraintDetail.CheckClauseColumn] = value;
                }
            }
            
            public bool IsTableNameNull() {
                return this.IsNull(this.tableCheckConstraintDetail.TableNameColumn);
            }
            
            public void SetTableNameNull() {
                this[this.tableCheckConstraintDetail.TableNameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsConstraintNameNull() {
                return this.IsNull(this.tableCheckConstraintDetail.ConstraintNameColumn);
            }
            
            public void SetConstraintNameNull() {
                this[this.tableCheckConstraintDetail.ConstraintNameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsColumnNameNull() {
                return this.IsNull(this.tableCheckConstraintDetail.ColumnNameColumn);
            }
            
            public void SetColumnNameNull() {
                this[this.tableCheckConstraintDetail.ColumnNameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsCheckClauseNull() {
                return this.IsNull(this.tableCheckConstraintDetail.CheckClauseColumn);
            }
            
            public void SetCheckClauseNull() {
                this[this.tableCheckConstraintDetail.CheckClauseColumn] = global::System.Convert.DBNull;
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class CheckConstraintDetailRowChangeEvent : global::System.EventArgs {
            private CheckConstraintDetailRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            public CheckConstraintDetailRowChangeEvent(CheckConstraintDetailRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public CheckConstraintDetailRow Row {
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
        public class ForeignKeyConstraintDetailDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            private global::System.Data.DataColumn columnTableName;
            
            private global::System.Data.DataColumn columnConstraintName;
            
            private global::System.Data.DataColumn columnForeignTable;
            
            private global::System.Data.DataColumn columnForeignColumn;
            
            private global::System.Data.DataColumn columnPrimeryTable;
            
            private global::System.Data.DataColumn columnPrimeryColumn;
            
            private global::System.Data.DataColumn columnIsDelete;
            
            private global::System.Data.DataColumn columnIsDisabled;
            
            private global::System.Data.DataColumn columnIsNotTrusted;
            
            private global::System.Data.DataColumn columnIsNotReplicated;
            
            private global::System.Data.DataColumn columnIsUpdate;
            
            internal ForeignKeyConstraintDetailDataTable() : 
                    base("ForeignKeyConstraintDetail") {
                this.InitClass();
            }
            
            protected ForeignKeyConstraintDetailDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            internal ForeignKeyConstraintDetailDataTable(global::System.Data.DataTable table) : 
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
            
            internal global::System.Data.DataColumn ConstraintNameColumn {
                get {
                    return this.columnConstraintName;
                }
            }
            
            internal global::System.Data.DataColumn ForeignTableColumn {
                get {
                    return this.columnForeignTable;
                }
            }
            
            internal global::System.Data.DataColumn ForeignColumnColumn {
                get {
                    return this.columnForeignColumn;
                }
            }
            
            internal global::System.Data.DataColumn PrimeryTableColumn {
                get {
                    return this.columnPrimeryTable;
                }
            }
            
            internal global::System.Data.DataColumn PrimeryColumnColumn {
                get {
                    return this.columnPrimeryColumn;
                }
            }
            
            internal global::System.Data.DataColumn IsDeleteColumn {
                get {
                    return this.columnIsDelete;
                }
            }
            
            internal global::System.Data.DataColumn IsDisabledColumn {
                get {
                    return this.columnIsDisabled;
                }
            }
            
            internal global::System.Data.DataColumn IsNotTrustedColumn {
                get {
                    return this.columnIsNotTrusted;
                }
            }
            
            internal global::System.Data.DataColumn IsNotReplicatedColumn {
                get {
                    return this.columnIsNotReplicated;
                }
            }
            
            internal global::System.Data.DataColumn IsUpdateColumn {
                get {
                    return this.columnIsUpdate;
                }
            }
            
            public ForeignKeyConstraintDetailRow this[int index] {
                get {
                    return ((ForeignKeyConstraintDetailRow)(this.Rows[index]));
                }
            }
            
            public event ForeignKeyConstraintDetailRowChangeEventHandler ForeignKeyConstraintDetailRowChanged;
            
            public event ForeignKeyConstraintDetailRowChangeEventHandler ForeignKeyConstraintDetailRowChanging;
            
            public event ForeignKeyConstraintDetailRowChangeEventHandler ForeignKeyConstraintDetailRowDeleted;
            
            public event ForeignKeyConstraintDetailRowChangeEventHandler ForeignKeyConstraintDetailRowDeleting;
            
            public void AddForeignKeyConstraintDetailRow(ForeignKeyConstraintDetailRow row) {
                this.Rows.Add(row);
            }
            
            public ForeignKeyConstraintDetailRow AddForeignKeyConstraintDetailRow(string TableName, string ConstraintName, string ForeignTable, string ForeignColumn, string PrimeryTable, string PrimeryColumn, bool IsDelete, bool IsDisabled, bool IsNotTrusted, bool IsNotReplicated, bool IsUpdate) {
                ForeignKeyConstraintDetailRow rowForeignKeyConstraintDetailRow = ((ForeignKeyConstraintDetailRow)(this.NewRow()));
                rowForeignKeyConstraintDetailRow.ItemArray = new object[] {
                        TableName,
                        ConstraintName,
                        ForeignTable,
                        ForeignColumn,
                        PrimeryTable,
                        PrimeryColumn,
                        IsDelete,
                        IsDisabled,
                        IsNotTrusted,
                        IsNotReplicated,
                        IsUpdate};
                this.Rows.Add(rowForeignKeyConstraintDetailRow);
                return rowForeignKeyConstraintDetailRow;
            }
            
            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                ForeignKeyConstraintDetailDataTable cln = ((ForeignKeyConstraintDetailDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new ForeignKeyConstraintDetailDataTable();
            }
            
            internal void InitVars() {
                this.columnTableName = this.Columns["TableName"];
                this.columnConstraintName = this.Columns["ConstraintName"];
                this.columnForeignTable = this.Columns["ForeignTable"];
                this.columnForeignColumn = this.Columns["ForeignColumn"];
                this.columnPrimeryTable = this.Columns["PrimeryTable"];
                this.columnPrimeryColumn = this.Columns["PrimeryColumn"];
                this.columnIsDelete = this.Columns["IsDelete"];
                this.columnIsDisabled = this.Columns["IsDisabled"];
                this.columnIsNotTrusted = this.Columns["IsNotTrusted"];
                this.columnIsNotReplicated = this.Columns["IsNotReplicated"];
                this.columnIsUpdate = this.Columns["IsUpdate"];
            }
            
            private void InitClass() {
                this.columnTableName = new global::System.Data.DataColumn("TableName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnTableName);
                this.columnConstraintName = new global::System.Data.DataColumn("ConstraintName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnConstraintName);
                this.columnForeignTable = new global::System.Data.DataColumn("ForeignTable", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnForeignTable);
                this.columnForeignColumn = new global::System.Data.DataColumn("ForeignColumn", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnForeignColumn);
                this.columnPrimeryTable = new global::System.Data.DataColumn("PrimeryTable", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnPrimeryTable);
                this.columnPrimeryColumn = new global::System.Data.DataColumn("PrimeryColumn", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnPrimeryColumn);
                this.columnIsDelete = new global::System.Data.DataColumn("IsDelete", typeof(bool), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnIsDelete);
                this.columnIsDisabled = new global::System.Data.DataColumn("IsDisabled", typeof(bool), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnIsDisabled);
                this.columnIsNotTrusted = new global::System.Data.DataColumn("IsNotTrusted", typeof(bool), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnIsNotTrusted);
                this.columnIsNotReplicated = new global::System.Data.DataColumn("IsNotReplicated", typeof(bool), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnIsNotReplicated);
                this.columnIsUpdate = new global::System.Data.DataColumn("IsUpdate", typeof(bool), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnIsUpdate);
            }
            
            public ForeignKeyConstraintDetailRow NewForeignKeyConstraintDetailRow() {
                return ((ForeignKeyConstraintDetailRow)(this.NewRow()));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ForeignKeyConstraintDetailRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(ForeignKeyConstraintDetailRow);
            }
            
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.ForeignKeyConstraintDetailRowChanged != null)) {
                    this.ForeignKeyConstraintDetailRowChanged(this, new ForeignKeyConstraintDetailRowChangeEvent(((ForeignKeyConstraintDetailRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.ForeignKeyConstraintDetailRowChanging != null)) {
                    this.ForeignKeyConstraintDetailRowChanging(this, new ForeignKeyConstraintDetailRowChangeEvent(((ForeignKeyConstraintDetailRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.ForeignKeyConstraintDetailRowDeleted != null)) {
                    this.ForeignKeyConstraintDetailRowDeleted(this, new ForeignKeyConstraintDetailRowChangeEvent(((ForeignKeyConstraintDetailRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.ForeignKeyConstraintDetailRowDeleting != null)) {
                    this.ForeignKeyConstraintDetailRowDeleting(this, new ForeignKeyConstraintDetailRowChangeEvent(((ForeignKeyConstraintDetailRow)(e.Row)), e.Action));
                }
            }
            
            public void RemoveForeignKeyConstraintDetailRow(ForeignKeyConstraintDetailRow row) {
                this.Rows.Remove(row);
            }
        }
        
        public partial class ForeignKeyConstraintDetailRow {
            private ForeignKeyConstraintDetailDataTable tableForeignKeyConstraintDetail;
            
            internal ForeignKeyConstraintDetailRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableForeignKeyConstraintDetail = ((ForeignKeyConstraintDetailDataTable)(this.Table));
            }
            
            public string TableName {
                get {
                    try {
                        return ((string)(this[this.tableForeignKeyConstraintDetail.TableNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableForeignKeyConstraintDetail.TableNameColumn] = value;
                }
            }
            
            public string ConstraintName {
                get {
                    try {
                        return ((string)(this[this.tableForeignKeyConstraintDetail.ConstraintNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableForeignKeyConstraintDetail.ConstraintNameColumn] = value;
                }
            }
            
            public string ForeignTable {
                get {
                    try {
                        return ((string)(this[this.tableForeignKeyConstraintDetail.ForeignTableColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableForeignKeyConstraintDetail.ForeignTableColumn] = value;
                }
            }
            
            public string ForeignColumn {
                get {
                    try {
                        return ((string)(this[this.tableForeignKeyConstraintDetail.ForeignColumnColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableForeignKeyConstraintDetail.ForeignColumnColumn] = value;
                }
            }
            
            public string PrimeryTable {
                get {
                    try {
                        return ((string)(this[this.tableForeignKeyConstraintDetail.PrimeryTableColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableForeignKeyConstraintDetail.PrimeryTableColumn] = value;
                }
            }
        }
        
        [global::System.Serializable()]
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class IndexConstraintDetailDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            private global::System.Data.DataColumn columnTableName;
            
            private global::System.Data.DataColumn columnIndexName;
            
            private global::System.Data.DataColumn columnColumnName;
            
            private global::System.Data.DataColumn columnIsClustered;
            
            private global::System.Data.DataColumn columnOrigFillFactor;
            
            private global::System.Data.DataColumn columnIsAutostatistics;
            
            internal IndexConstraintDetailDataTable() : 
                    base("IndexConstraintDetail") {
                this.InitClass();
            }
            
            protected IndexConstraintDetailDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            internal IndexConstraintDetailDataTable(global::System.Data.DataTable table) : 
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
            
            internal global::System.Data.DataColumn IndexNameColumn {
                get {
                    return this.columnIndexName;
                }
            }
            
            internal global::System.Data.DataColumn ColumnNameColumn {
                get {
                    return this.columnColumnName;
                }
            }
            
            internal global::System.Data.DataColumn IsClusteredColumn {
                get {
                    return this.columnIsClustered;
                }
            }
            
            internal global::System.Data.DataColumn OrigFillFactorColumn {
                get {
                    return this.columnOrigFillFactor;
                }
            }
            
            internal global::System.Data.DataColumn IsAutostatisticsColumn {
                get {
                    return this.columnIsAutostatistics;
                }
            }
            
            public IndexConstraintDetailRow this[int index] {
                get {
                    return ((IndexConstraintDetailRow)(this.Rows[index]));
                }
            }
            
            public event IndexConstraintDetailRowChangeEventHandler IndexConstraintDetailRowChanged;
            
            public event IndexConstraintDetailRowChangeEventHandler IndexConstraintDetailRowChanging;
            
            public event IndexConstraintDetailRowChangeEventHandler IndexConstraintDetailRowDeleted;
            
            public event IndexConstraintDetailRowChangeEventHandler IndexConstraintDetailRowDeleting;
            
            public void AddIndexConstraintDetailRow(IndexConstraintDetailRow row) {
                this.Rows.Add(row);
            }
            
            public IndexConstraintDetailRow AddIndexConstraintDetailRow(string TableName, string IndexName, string ColumnName, int IsClustered, int OrigFillFactor, bool IsAutostatistics) {
                IndexConstraintDetailRow rowIndexConstraintDetailRow = ((IndexConstraintDetailRow)(this.NewRow()));
                rowIndexConstraintDetailRow.ItemArray = new object[] {
                        TableName,
                        IndexName,
                        ColumnName,
                        IsClustered,
                        OrigFillFactor,
                        IsAutostatistics};
                this.Rows.Add(rowIndexConstraintDetailRow);
                return rowIndexConstraintDetailRow;
            }
            
            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                IndexConstraintDetailDataTable cln = ((IndexConstraintDetailDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new IndexConstraintDetailDataTable();
            }
            
            internal void InitVars() {
                this.columnTableName = this.Columns["TableName"];
                this.columnIndexName = this.Columns["IndexName"];
                this.columnColumnName = this.Columns["ColumnName"];
                this.columnIsClustered = this.Columns["IsClustered"];
                this.columnOrigFillFactor = this.Columns["OrigFillFactor"];
                this.columnIsAutostatistics = this.Columns["IsAutostatistics"];
            }
            
            private void InitClass() {
                this.columnTableName = new global::System.Data.DataColumn("TableName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnTableName);
                this.columnIndexName = new global::System.Data.DataColumn("IndexName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnIndexName);
                this.columnColumnName = new global::System.Data.DataColumn("ColumnName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnColumnName);
                this.columnIsClustered = new global::System.Data.DataColumn("IsClustered", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnIsClustered);
                this.columnOrigFillFactor = new global::System.Data.DataColumn("OrigFillFactor", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnOrigFillFactor);
                this.columnIsAutostatistics = new global::System.Data.DataColumn("IsAutostatistics", typeof(bool), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnIsAutostatistics);
            }
            
            public IndexConstraintDetailRow NewIndexConstraintDetailRow() {
                return ((IndexConstraintDetailRow)(this.NewRow()));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new IndexConstraintDetailRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(IndexConstraintDetailRow);
            }
            
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.IndexConstraintDetailRowChanged != null)) {
                    this.IndexConstraintDetailRowChanged(this, new IndexConstraintDetailRowChangeEvent(((IndexConstraintDetailRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.IndexConstraintDetailRowChanging != null)) {
                    this.IndexConstraintDetailRowChanging(this, new IndexConstraintDetailRowChangeEvent(((IndexConstraintDetailRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.IndexConstraintDetailRowDeleted != null)) {
                    this.IndexConstraintDetailRowDeleted(this, new IndexConstraintDetailRowChangeEvent(((IndexConstraintDetailRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.IndexConstraintDetailRowDeleting != null)) {
                    this.IndexConstraintDetailRowDeleting(this, new IndexConstraintDetailRowChangeEvent(((IndexConstraintDetailRow)(e.Row)), e.Action));
                }
            }
            
            public void RemoveIndexConstraintDetailRow(IndexConstraintDetailRow row) {
                this.Rows.Remove(row);
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class IndexConstraintDetailRow : global::System.Data.DataRow {
            private IndexConstraintDetailDataTable tableIndexConstraintDetail;
            
            internal IndexConstraintDetailRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableIndexConstraintDetail = ((IndexConstraintDetailDataTable)(this.Table));
            }
            
            public string TableName {
                get {
                    try {
                        return ((string)(this[this.tableIndexConstraintDetail.TableNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIndexConstraintDetail.TableNameColumn] = value;
                }
            }
            
            public string IndexName {
                get {
                    try {
                        return ((string)(this[this.tableIndexConstraintDetail.IndexNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIndexConstraintDetail.IndexNameColumn] = value;
                }
            }
            
            public string ColumnName {
                get {
                    try {
                        return ((string)(this[this.tableIndexConstraintDetail.ColumnNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIndexConstraintDetail.ColumnNameColumn] = value;
                }
            }
            
            public int IsClustered {
                get {
                    try {
                        return ((int)(this[this.tableIndexConstraintDetail.IsClusteredColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIndexConstraintDetail.IsClusteredColumn] = value;
                }
            }
            
            public int OrigFillFactor {
                get {
                    try {
                        return ((int)(this[this.tableIndexConstraintDetail.OrigFillFactorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIndexConstraintDetail.OrigFillFactorColumn] = value;
                }
            }
            
            public bool IsAutostatistics {
                get {
                    try {
                        return ((bool)(this[this.tableIndexConstraintDetail.IsAutostatisticsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIndexConstraintDetail.IsAutostatisticsColumn] = value;
                }
            }
            
            public bool IsTableNameNull() {
                return this.IsNull(this.tableIndexConstraintDetail.TableNameColumn);
            }
            
            public void SetTableNameNull() {
                this[this.tableIndexConstraintDetail.TableNameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsIndexNameNull() {
                return this.IsNull(this.tableIndexConstraintDetail.IndexNameColumn);
            }
            
            public void SetIndexNameNull() {
                this[this.tableIndexConstraintDetail.IndexNameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsColumnNameNull() {
                return this.IsNull(this.tableIndexConstraintDetail.ColumnNameColumn);
            }
            
            public void SetColumnNameNull() {
                this[this.tableIndexConstraintDetail.ColumnNameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsIsClusteredNull() {
                return this.IsNull(this.tableIndexConstraintDetail.IsClusteredColumn);
            }
            
            public void SetIsClusteredNull() {
                this[this.tableIndexConstraintDetail.IsClusteredColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsOrigFillFactorNull() {
                return this.IsNull(this.tableIndexConstraintDetail.OrigFillFactorColumn);
            }
            
            public void SetOrigFillFactorNull() {
                this[this.tableIndexConstraintDetail.OrigFillFactorColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsIsAutostatisticsNull() {
                return this.IsNull(this.tableIndexConstraintDetail.IsAutostatisticsColumn);
            }
            
            public void SetIsAutostatisticsNull() {
                this[this.tableIndexConstraintDetail.IsAutostatisticsColumn] = global::System.Convert.DBNull;
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class IndexConstraintDetailRowChangeEvent : global::System.EventArgs {
            private IndexConstraintDetailRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            public IndexConstraintDetailRowChangeEvent(IndexConstraintDetailRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public IndexConstraintDetailRow Row {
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
        public class PrimeryKeyDetailDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            private global::System.Data.DataColumn columnTableName;
            
            private global::System.Data.DataColumn columnConstraintName;
            
            private global::System.Data.DataColumn columnColumnName;
            
            private global::System.Data.DataColumn columnClusteredKey;
            
            private global::System.Data.DataColumn columnComposite;
            
            internal PrimeryKeyDetailDataTable() : 
                    base("PrimeryKeyDetail") {
                this.InitClass();
            }
            
            protected PrimeryKeyDetailDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            internal PrimeryKeyDetailDataTable(global::System.Data.DataTable table) : 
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
            
            internal global::System.Data.DataColumn ConstraintNameColumn {
                get {
                    return this.columnConstraintName;
                }
            }
            
            internal global::System.Data.DataColumn ColumnNameColumn {
                get {
                    return this.columnColumnName;
                }
            }
            
            internal global::System.Data.DataColumn ClusteredKeyColumn {
                get {
                    return this.columnClusteredKey;
                }
            }
            
            internal global::System.Data.DataColumn CompositeColumn {
                get {
                    return this.columnComposite;
                }
            }
            
            public PrimeryKeyDetailRow this[int index] {
                get {
                    return ((PrimeryKeyDetailRow)(this.Rows[index]));
                }
            }
            
            public event PrimeryKeyDetailRowChangeEventHandler PrimeryKeyDetailRowChanged;
            
            public event PrimeryKeyDetailRowChangeEventHandler PrimeryKeyDetailRowChanging;
            
            public event PrimeryKeyDetailRowChangeEventHandler PrimeryKeyDetailRowDeleted;
            
            public event PrimeryKeyDetailRowChangeEventHandler PrimeryKeyDetailRowDeleting;
            
            public void AddPrimeryKeyDetailRow(PrimeryKeyDetailRow row) {
                this.Rows.Add(row);
            }
            
            public PrimeryKeyDetailRow AddPrimeryKeyDetailRow(string TableName, string ConstraintName, string ColumnName, string ClusteredKey, string Composite) {
                PrimeryKeyDetailRow rowPrimeryKeyDetailRow = ((PrimeryKeyDetailRow)(this.NewRow()));
                rowPrimeryKeyDetailRow.ItemArray = new object[] {
                        TableName,
                        ConstraintName,
                        ColumnName,
                        ClusteredKey,
                        Composite};
                this.Rows.Add(rowPrimeryKeyDetailRow);
                return rowPrimeryKeyDetailRow;
            }
            
            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                PrimeryKeyDetailDataTable cln = ((PrimeryKeyDetailDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new PrimeryKeyDetailDataTable();
            }
            
            internal void InitVars() {
                this.columnTableName = this.Columns["TableName"];
                this.columnConstraintName = this.Columns["ConstraintName"];
                this.columnColumnName = this.Columns["ColumnName"];
                this.columnClusteredKey = this.Columns["ClusteredKey"];
                this.columnComposite = this.Columns["Composite"];
            }
            
            private void InitClass() {
                this.columnTableName = new global::System.Data.DataColumn("TableName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnTableName);
                this.columnConstraintName = new global::System.Data.DataColumn("ConstraintName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnConstraintName);
                this.columnColumnName = new global::System.Data.DataColumn("ColumnName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnColumnName);
                this.columnClusteredKey = new global::System.Data.DataColumn("ClusteredKey", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnClusteredKey);
                this.columnComposite = new global::System.Data.DataColumn("Composite", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnComposite);
            }
            
            public PrimeryKeyDetailRow NewPrimeryKeyDetailRow() {
                return ((PrimeryKeyDetailRow)(this.NewRow()));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new PrimeryKeyDetailRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(PrimeryKeyDetailRow);
            }
            
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.PrimeryKeyDetailRowChanged != null)) {
                    this.PrimeryKeyDetailRowChanged(this, new PrimeryKeyDetailRowChangeEvent(((PrimeryKeyDetailRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.PrimeryKeyDetailRowChanging != null)) {
                    this.PrimeryKeyDetailRowChanging(this, new PrimeryKeyDetailRowChangeEvent(((PrimeryKeyDetailRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.PrimeryKeyDetailRowDeleted != null)) {
                    this.PrimeryKeyDetailRowDeleted(this, new PrimeryKeyDetailRowChangeEvent(((PrimeryKeyDetailRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.PrimeryKeyDetailRowDeleting != null)) {
                    this.PrimeryKeyDetailRowDeleting(this, new PrimeryKeyDetailRowChangeEvent(((PrimeryKeyDetailRow)(e.Row)), e.Action));
                }
            }
            
            public void RemovePrimeryKeyDetailRow(PrimeryKeyDetailRow row) {
                this.Rows.Remove(row);
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class PrimeryKeyDetailRow : global::System.Data.DataRow {
            private PrimeryKeyDetailDataTable tablePrimeryKeyDetail;
            
            internal PrimeryKeyDetailRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablePrimeryKeyDetail = ((PrimeryKeyDetailDataTable)(this.Table));
            }
            
            public string TableName {
                get {
                    try {
                        return ((string)(this[this.tablePrimeryKeyDetail.TableNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePrimeryKeyDetail.TableNameColumn] = value;
                }
            }
            
            public string ConstraintName {
                get {
                    try {
                        return ((string)(this[this.tablePrimeryKeyDetail.ConstraintNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePrimeryKeyDetail.ConstraintNameColumn] = value;
                }
            }
            
            public string ColumnName {
                get {
                    try {
                        return ((string)(this[this.tablePrimeryKeyDetail.ColumnNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePrimeryKeyDetail.ColumnNameColumn] = value;
                }
            }
            
            public string ClusteredKey {
                get {
                    try {
                        return ((string)(this[this.tablePrimeryKeyDetail.ClusteredKeyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePrimeryKeyDetail.ClusteredKeyColumn] = value;
                }
            }
            
            public string Composite {
                get {
                    try {
                        return ((string)(this[this.tablePrimeryKeyDetail.CompositeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePrimeryKeyDetail.CompositeColumn] = value;
                }
            }
            
            public bool IsTableNameNull() {
                return this.IsNull(this.tablePrimeryKeyDetail.TableNameColumn);
            }
            
            public void SetTableNameNull() {
                this[this.tablePrimeryKeyDetail.TableNameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsConstraintNameNull() {
                return this.IsNull(this.tablePrimeryKeyDetail.ConstraintNameColumn);
            }
            
            public void SetConstraintNameNull() {
                this[this.tablePrimeryKeyDetail.ConstraintNameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsColumnNameNull() {
                return this.IsNull(this.tablePrimeryKeyDetail.ColumnNameColumn);
            }
            
            public void SetColumnNameNull() {
                this[this.tablePrimeryKeyDetail.ColumnNameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsClusteredKeyNull() {
                return this.IsNull(this.tablePrimeryKeyDetail.ClusteredKeyColumn);
            }
            
            public void SetClusteredKeyNull() {
                this[this.tablePrimeryKeyDetail.ClusteredKeyColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsCompositeNull() {
                return this.IsNull(this.tablePrimeryKeyDetail.CompositeColumn);
            }
            
            public void SetCompositeNull() {
                this[this.tablePrimeryKeyDetail.CompositeColumn] = global::System.Convert.DBNull;
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class PrimeryKeyDetailRowChangeEvent : global::System.EventArgs {
            private PrimeryKeyDetailRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            public PrimeryKeyDetailRowChangeEvent(PrimeryKeyDetailRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public PrimeryKeyDetailRow Row {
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
        public class UniqueConstraintDetailDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            private global::System.Data.DataColumn columnTableName;
            
            private global::System.Data.DataColumn columnUniqueConstraintName;
            
            private global::System.Data.DataColumn columnColumnName;
            
            private global::System.Data.DataColumn columnIsClustered;
            
            private global::System.Data.DataColumn columnFillFactor;
            
            private global::System.Data.DataColumn columnIsAutostatistics;
            
            internal UniqueConstraintDetailDataTable() : 
                    base("UniqueConstraintDetail") {
                this.InitClass();
            }
            
            protected UniqueConstraintDetailDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            internal UniqueConstraintDetailDataTable(global::System.Data.DataTable table) : 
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
            
            internal global::System.Data.DataColumn UniqueConstraintNameColumn {
                get {
                    return this.columnUniqueConstraintName;
                }
            }
            
            internal global::System.Data.DataColumn ColumnNameColumn {
                get {
                    return this.columnColumnName;
                }
            }
            
            internal global::System.Data.DataColumn IsClusteredColumn {
                get {
                    return this.columnIsClustered;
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
            
            public UniqueConstraintDetailRow this[int index] {
                get {
                    return ((UniqueConstraintDetailRow)(this.Rows[index]));
                }
            }
            
            public event UniqueConstraintDetailRowChangeEventHandler UniqueConstraintDetailRowChanged;
            
            public event UniqueConstraintDetailRowChangeEventHandler UniqueConstraintDetailRowChanging;
            
            public event UniqueConstraintDetailRowChangeEventHandler UniqueConstraintDetailRowDeleted;
            
            public event UniqueConstraintDetailRowChangeEventHandler UniqueConstraintDetailRowDeleting;
            
            public void AddUniqueConstraintDetailRow(UniqueConstraintDetailRow row) {
                this.Rows.Add(row);
            }
            
            public UniqueConstraintDetailRow AddUniqueConstraintDetailRow(string TableName, string UniqueConstraintName, string ColumnName, int IsClustered, int FillFactor, bool IsAutostatistics) {
                UniqueConstraintDetailRow rowUniqueConstraintDetailRow = ((UniqueConstraintDetailRow)(this.NewRow()));
                rowUniqueConstraintDetailRow.ItemArray = new object[] {
                        TableName,
                        UniqueConstraintName,
                        ColumnName,
                        IsClustered,
                        FillFactor,
                        IsAutostatistics};
                this.Rows.Add(rowUniqueConstraintDetailRow);
                return rowUniqueConstraintDetailRow;
            }
            
            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                UniqueConstraintDetailDataTable cln = ((UniqueConstraintDetailDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new UniqueConstraintDetailDataTable();
            }
            
            internal void InitVars() {
                this.columnTableName = this.Columns["TableName"];
                this.columnUniqueConstraintName = this.Columns["UniqueConstraintName"];
                this.columnColumnName = this.Columns["ColumnName"];
                this.columnIsClustered = this.Columns["IsClustered"];
                this.columnFillFactor = this.Columns["FillFactor"];
                this.columnIsAutostatistics = this.Columns["IsAutostatistics"];
            }
            
            private void InitClass() {
                this.columnTableName = new global::System.Data.DataColumn("TableName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnTableName);
                this.columnUniqueConstraintName = new global::System.Data.DataColumn("UniqueConstraintName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnUniqueConstraintName);
                this.columnColumnName = new global::System.Data.DataColumn("ColumnName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnColumnName);
                this.columnIsClustered = new global::System.Data.DataColumn("IsClustered", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnIsClustered);
                this.columnFillFactor = new global::System.Data.DataColumn("FillFactor", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnFillFactor);
                this.columnIsAutostatistics = new global::System.Data.DataColumn("IsAutostatistics", typeof(bool), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnIsAutostatistics);
            }
            
            public UniqueConstraintDetailRow NewUniqueConstraintDetailRow() {
                return ((UniqueConstraintDetailRow)(this.NewRow()));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new UniqueConstraintDetailRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(UniqueConstraintDetailRow);
            }
            
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.UniqueConstraintDetailRowChanged != null)) {
                    this.UniqueConstraintDetailRowChanged(this, new UniqueConstraintDetailRowChangeEvent(((UniqueConstraintDetailRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.UniqueConstraintDetailRowChanging != null)) {
                    this.UniqueConstraintDetailRowChanging(this, new UniqueConstraintDetailRowChangeEvent(((UniqueConstraintDetailRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.UniqueConstraintDetailRowDeleted != null)) {
                    this.UniqueConstraintDetailRowDeleted(this, new UniqueConstraintDetailRowChangeEvent(((UniqueConstraintDetailRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.UniqueConstraintDetailRowDeleting != null)) {
                    this.UniqueConstraintDetailRowDeleting(this, new UniqueConstraintDetailRowChangeEvent(((UniqueConstraintDetailRow)(e.Row)), e.Action));
                }
            }
            
            public void RemoveUniqueConstraintDetailRow(UniqueConstraintDetailRow row) {
                this.Rows.Remove(row);
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class UniqueConstraintDetailRow : global::System.Data.DataRow {
            private UniqueConstraintDetailDataTable tableUniqueConstraintDetail;
            
            internal UniqueConstraintDetailRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableUniqueConstraintDetail = ((UniqueConstraintDetailDataTable)(this.Table));
            }
            
            public string TableName {
                get {
                    try {
                        return ((string)(this[this.tableUniqueConstraintDetail.TableNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUniqueConstraintDetail.TableNameColumn] = value;
                }
            }
            
            public string UniqueConstraintName {
                get {
                    try {
                        return ((string)(this[this.tableUniqueConstraintDetail.UniqueConstraintNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUniqueConstraintDetail.UniqueConstraintNameColumn] = value;
                }
            }
            
            public string ColumnName {
                get {
                    try {
                        return ((string)(this[this.tableUniqueConstraintDetail.ColumnNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUniqueConstraintDetail.ColumnNameColumn] = value;
                }
            }
            
            public int IsClustered {
                get {
                    try {
                        return ((int)(this[this.tableUniqueConstraintDetail.IsClusteredColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUniqueConstraintDetail.IsClusteredColumn] = value;
                }
            }
            
            public int FillFactor {
                get {
                    try {
                        return ((int)(this[this.tableUniqueConstraintDetail.FillFactorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUniqueConstraintDetail.FillFactorColumn] = value;
                }
            }
            
            public bool IsAutostatistics {
                get {
                    try {
                        return ((bool)(this[this.tableUniqueConstraintDetail.IsAutostatisticsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUniqueConstraintDetail.IsAutostatisticsColumn] = value;
                }
            }
            
            public bool IsTableNameNull() {
                return this.IsNull(this.tableUniqueConstraintDetail.TableNameColumn);
            }
            
            public void SetTableNameNull() {
                this[this.tableUniqueConstraintDetail.TableNameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsUniqueConstraintNameNull() {
                return this.IsNull(this.tableUniqueConstraintDetail.UniqueConstraintNameColumn);
            }
            
            public void SetUniqueConstraintNameNull() {
                this[this.tableUniqueConstraintDetail.UniqueConstraintNameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsColumnNameNull() {
                return this.IsNull(this.tableUniqueConstraintDetail.ColumnNameColumn);
            }
            
            public void SetColumnNameNull() {
                this[this.tableUniqueConstraintDetail.ColumnNameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsIsClusteredNull() {
                return this.IsNull(this.tableUniqueConstraintDetail.IsClusteredColumn);
            }
            
            public void SetIsClusteredNull() {
                this[this.tableUniqueConstraintDetail.IsClusteredColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsFillFactorNull() {
                return this.IsNull(this.tableUniqueConstraintDetail.FillFactorColumn);
            }
            
            public void SetFillFactorNull() {
                this[this.tableUniqueConstraintDetail.FillFactorColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsIsAutostatisticsNull() {
                return this.IsNull(this.tableUniqueConstraintDetail.IsAutostatisticsColumn);
            }
            
            public void SetIsAutostatisticsNull() {
                this[this.tableUniqueConstraintDetail.IsAutostatisticsColumn] = global::System.Convert.DBNull;
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class UniqueConstraintDetailRowChangeEvent : global::System.EventArgs {
            private UniqueConstraintDetailRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            public UniqueConstraintDetailRowChangeEvent(UniqueConstraintDetailRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public UniqueConstraintDetailRow Row {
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
        
        public partial class FunctionDetailDataTable {
            internal global::System.Data.DataColumn TextColumn {
                get {
                    return this.columnText;
                }
            }
            
            internal global::System.Data.DataColumn IsEncryptedColumn {
                get {
                    return this.columnIsEncrypted;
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
            
            public FunctionDetailRow AddFunctionDetailRow(string FunctionName, string Text, bool IsEncrypted) {
                FunctionDetailRow rowFunctionDetailRow = ((FunctionDetailRow)(this.NewRow()));
                rowFunctionDetailRow.ItemArray = new object[] {
                        FunctionName,
                        Text,
                        IsEncrypted};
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
                this.columnText = this.Columns["Text"];
                this.columnIsEncrypted = this.Columns["IsEncrypted"];
            }
            
            private void InitClass() {
                this.columnFunctionName = new global::System.Data.DataColumn("FunctionName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnFunctionName);
                this.columnText = new global::System.Data.DataColumn("Text", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnText);
                this.columnIsEncrypted = new global::System.Data.DataColumn("IsEncrypted", typeof(bool), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnIsEncrypted);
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
            
            public bool IsFunctionNameNull() {
                return this.IsNull(this.tableFunctionDetail.FunctionNameColumn);
            }
            
            public void SetFunctionNameNull() {
                this[this.tableFunctionDetail.FunctionNameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsTextNull() {
                return this.IsNull(this.tableFunctionDetail.TextColumn);
            }
            
            public void SetTextNull() {
                this[this.tableFunctionDetail.TextColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsIsEncryptedNull() {
                return this.IsNull(this.tableFunctionDetail.IsEncryptedColumn);
            }
            
            public void SetIsEncryptedNull() {
                this[this.tableFunctionDetail.IsEncryptedColumn] = global::System.Convert.DBNull;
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
        public class DataBasePropertiesDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            private global::System.Data.DataColumn columnCollation;
            
            private global::System.Data.DataColumn columnIsAnsiNullDefault;
            
            private global::System.Data.DataColumn columnIsAnsiNullsEnabled;
            
            private global::System.Data.DataColumn columnIsAnsiPaddingEnabled;
            
            private global::System.Data.DataColumn columnIsAnsiWarningsEnabled;
            
            private global::System.Data.DataColumn columnIsArithmeticAbortEnabled;
            
            private global::System.Data.DataColumn columnIsAutoClose;
            
            private global::System.Data.DataColumn columnIsAutoCreateStatistics;
            
            private global::System.Data.DataColumn columnIsAutoShrink;
            
            private global::System.Data.DataColumn columnIsAutoUpdateStatistics;
            
            private global::System.Data.DataColumn columnIsCloseCursorsOnCommitEnabled;
            
            private global::System.Data.DataColumn columnIsFulltextEnabled;
            
            private global::System.Data.DataColumn columnIsInStandBy;
            
            private global::System.Data.DataColumn columnIsLocalCursorsDefault;
            
            private global::System.Data.DataColumn columnIsMergePublished;
            
            private global::System.Data.DataColumn columnIsNullConcat;
            
            private global::System.Data.DataColumn columnIsNumericRoundAbortEnabled;
            
            private global::System.Data.DataColumn columnIsQuotedIdentifiersEnabled;
            
            private global::System.Data.DataColumn columnIsRecursiveTriggersEnabled;
            
            private global::System.Data.DataColumn columnIsSubscribed;
            
            private global::System.Data.DataColumn columnIsTornPageDetectionEnabled;
            
            private global::System.Data.DataColumn columnRecovery;
            
            private global::System.Data.DataColumn columnSQLSortOrder;
            
            private global::System.Data.DataColumn columnStatus;
            
            private global::System.Data.DataColumn columnUpdateability;
            
            private global::System.Data.DataColumn columnUserAccess;
            
            private global::System.Data.DataColumn columnVersion;
            
            private global::System.Data.DataColumn columnIsMigration;
            
            private global::System.Data.DataColumn columnServerName;
            
            private global::System.Data.DataColumn columnDBName;
            
            private global::System.Data.DataColumn columnVersionName;
            
            internal DataBasePropertiesDataTable() : 
                    base("DataBaseProperties") {
                this.InitClass();
            }
            
            protected DataBasePropertiesDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            internal DataBasePropertiesDataTable(global::System.Data.DataTable table) : 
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
            
            internal global::System.Data.DataColumn CollationColumn {
                get {
                    return this.columnCollation;
                }
            }
            
            internal global::System.Data.DataColumn IsAnsiNullDefaultColumn {
                get {
                    return this.columnIsAnsiNullDefault;
                }
            }
            
            internal global::System.Data.DataColumn IsAnsiNullsEnabledColumn {
                get {
                    return this.columnIsAnsiNullsEnabled;
                }
            }
            
            internal global::System.Data.DataColumn IsAnsiPaddingEnabledColumn {
                get {
                    return this.columnIsAnsiPaddingEnabled;
                }
            }
            
            internal global::System.Data.DataColumn IsAnsiWarningsEnabledColumn {
                get {
                    return this.columnIsAnsiWarningsEnabled;
                }
            }
            
            internal global::System.Data.DataColumn IsArithmeticAbortEnabledColumn {
                get {
                    return this.columnIsArithmeticAbortEnabled;
                }
            }
            
            internal global::System.Data.DataColumn IsAutoCloseColumn {
                get {
                    return this.columnIsAutoClose;
                }
            }
            
            internal global::System.Data.DataColumn IsAutoCreateStatisticsColumn {
                get {
                    return this.columnIsAutoCreateStatistics;
                }
            }
            
            internal global::System.Data.DataColumn IsAutoShrinkColumn {
                get {
                    return this.columnIsAutoShrink;
                }
            }
            
            internal global::System.Data.DataColumn IsAutoUpdateStatisticsColumn {
                get {
                    return this.columnIsAutoUpdateStatistics;
                }
            }
            
            internal global::System.Data.DataColumn IsCloseCursorsOnCommitEnabledColumn {
                get {
                    return this.columnIsCloseCursorsOnCommitEnabled;
                }
            }
            
            internal global::System.Data.DataColumn IsFulltextEnabledColumn {
                get {
                    return this.columnIsFulltextEnabled;
                }
            }
            
            internal global::System.Data.DataColumn IsInStandByColumn {
                get {
                    return this.columnIsInStandBy;
                }
            }
            
            internal global::System.Data.DataColumn IsLocalCursorsDefaultColumn {
                get {
                    return this.columnIsLocalCursorsDefault;
                }
            }
            
            internal global::System.Data.DataColumn IsMergePublishedColumn {
                get {
                    return this.columnIsMergePublished;
                }
            }
            
            internal global::System.Data.DataColumn IsNullConcatColumn {
                get {
                    return this.columnIsNullConcat;
                }
            }
            
            internal global::System.Data.DataColumn IsNumericRoundAbortEnabledColumn {
                get {
                    return this.columnIsNumericRoundAbortEnabled;
                }
            }
            
            internal global::System.Data.DataColumn IsQuotedIdentifiersEnabledColumn {
                get {
                    return this.columnIsQuotedIdentifiersEnabled;
                }
            }
            
            internal global::System.Data.DataColumn IsRecursiveTriggersEnabledColumn {
                get {
                    return this.columnIsRecursiveTriggersEnabled;
                }
            }
            
            internal global::System.Data.DataColumn IsSubscribedColumn {
                get {
                    return this.columnIsSubscribed;
                }
            }
            
            internal global::System.Data.DataColumn IsTornPageDetectionEnabledColumn {
                get {
                    return this.columnIsTornPageDetectionEnabled;
                }
            }
            
            internal global::System.Data.DataColumn RecoveryColumn {
                get {
                    return this.columnRecovery;
                }
            }
            
            internal global::System.Data.DataColumn SQLSortOrderColumn {
                get {
                    return this.columnSQLSortOrder;
                }
            }
            
            internal global::System.Data.DataColumn StatusColumn {
                get {
                    return this.columnStatus;
                }
            }
            
            internal global::System.Data.DataColumn UpdateabilityColumn {
                get {
                    return this.columnUpdateability;
                }
            }
            
            internal global::System.Data.DataColumn UserAccessColumn {
                get {
                    return this.columnUserAccess;
                }
            }
            
            internal global::System.Data.DataColumn VersionColumn {
                get {
                    return this.columnVersion;
                }
            }
            
            internal global::System.Data.DataColumn IsMigrationColumn {
                get {
                    return this.columnIsMigration;
                }
            }
            
            internal global::System.Data.DataColumn ServerNameColumn {
                get {
                    return this.columnServerName;
                }
            }
            
            internal global::System.Data.DataColumn DBNameColumn {
                get {
                    return this.columnDBName;
                }
            }
            
            internal global::System.Data.DataColumn VersionNameColumn {
                get {
                    return this.columnVersionName;
                }
            }
            
            public DataBasePropertiesRow this[int index] {
                get {
                    return ((DataBasePropertiesRow)(this.Rows[index]));
                }
            }
            
            public event DataBasePropertiesRowChangeEventHandler DataBasePropertiesRowChanged;
            
            public event DataBasePropertiesRowChangeEventHandler DataBasePropertiesRowChanging;
            
            public event DataBasePropertiesRowChangeEventHandler DataBasePropertiesRowDeleted;
            
            public event DataBasePropertiesRowChangeEventHandler DataBasePropertiesRowDeleting;
            
            public void AddDataBasePropertiesRow(DataBasePropertiesRow row) {
                this.Rows.Add(row);
            }
            
            public DataBasePropertiesRow AddDataBasePropertiesRow(
                        string Collation, 
                        bool IsAnsiNullDefault, 
                        bool IsAnsiNullsEnabled, 
                        bool IsAnsiPaddingEnabled, 
                        bool IsAnsiWarningsEnabled, 
                        bool IsArithmeticAbortEnabled, 
                        bool IsAutoClose, 
                        bool IsAutoCreateStatistics, 
                        bool IsAutoShrink, 
                        bool IsAutoUpdateStatistics, 
                        bool IsCloseCursorsOnCommitEnabled, 
                        bool IsFulltextEnabled, 
                        bool IsInStandBy, 
                        bool IsLocalCursorsDefault, 
                        bool IsMergePublished, 
                        bool IsNullConcat, 
                        bool IsNumericRoundAbortEnabled, 
                        bool IsQuotedIdentifiersEnabled, 
                        bool IsRecursiveTriggersEnabled, 
                        bool IsSubscribed, 
                        bool IsTornPageDetectionEnabled, 
                        string Recovery, 
                        int SQLSortOrder, 
                        string Status, 
                        string Updateability, 
                        string UserAccess, 
                        int Version, 
                        bool IsMigration, 
                        string ServerName, 
                        string DBName, 
                        string VersionName) {
                DataBasePropertiesRow rowDataBasePropertiesRow = ((DataBasePropertiesRow)(this.NewRow()));
                rowDataBasePropertiesRow.ItemArray = new object[] {
                        Collation,
                        IsAnsiNullDefault,
                        IsAnsiNullsEnabled,
                        IsAnsiPaddingEnabled,
                        IsAnsiWarningsEnabled,
                        IsArithmeticAbortEnabled,
                        IsAutoClose,
                        IsAutoCreateStatistics,
                        IsAutoShrink,
                        IsAutoUpdateStatistics,
                        IsCloseCursorsOnCommitEnabled,
                        IsFulltextEnabled,
                        IsInStandBy,
                        IsLocalCursorsDefault,
                        IsMergePublished,
                        IsNullConcat,
                        IsNumericRoundAbortEnabled,
                        IsQuotedIdentifiersEnabled,
                        IsRecursiveTriggersEnabled,
                        IsSubscribed,
                        IsTornPageDetectionEnabled,
                        Recovery,
                        SQLSortOrder,
                        Status,
                        Updateability,
                        UserAccess,
                        Version,
                        IsMigration,
                        ServerName,
                        DBName,
                        VersionName};
                this.Rows.Add(rowDataBasePropertiesRow);
                return rowDataBasePropertiesRow;
            }
            
            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                DataBasePropertiesDataTable cln = ((DataBasePropertiesDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new DataBasePropertiesDataTable();
            }
            
            internal void InitVars() {
                this.columnCollation = this.Columns["Collation"];
                this.columnIsAnsiNullDefault = this.Columns["IsAnsiNullDefault"];
                this.columnIsAnsiNullsEnabled = this.Columns["IsAnsiNullsEnabled"];
                this.columnIsAnsiPaddingEnabled = this.Columns["IsAnsiPaddingEnabled"];
                this.columnIsAnsiWarningsEnabled = this.Columns["IsAnsiWarningsEnabled"];
                this.columnIsArithmeticAbortEnabled = this.Columns["IsArithmeticAbortEnabled"];
                this.columnIsAutoClose = this.Columns["IsAutoClose"];
                this.columnIsAutoCreateStatistics = this.Columns["IsAutoCreateStatistics"];
                this.columnIsAutoShrink = this.Columns["IsAutoShrink"];
                this.columnIsAutoUpdateStatistics = this.Columns["IsAutoUpdateStatistics"];
                this.columnIsCloseCursorsOnCommitEnabled = this.Columns["IsCloseCursorsOnCommitEnabled"];
                this.columnIsFulltextEnabled = this.Columns["IsFulltextEnabled"];
                this.columnIsInStandBy = this.Columns["IsInStandBy"];
                this.columnIsLocalCursorsDefault = this.Columns["IsLocalCursorsDefault"];
                this.columnIsMergePublished = this.Columns["IsMergePublished"];
                this.columnIsNullConcat = this.Columns["IsNullConcat"];
                this.columnIsNumericRoundAbortEnabled = this.Columns["IsNumericRoundAbortEnabled"];
                this.columnIsQuotedIdentifiersEnabled = this.Columns["IsQuotedIdentifiersEnabled"];
                this.columnIsRecursiveTriggersEnabled = this.Columns["IsRecursiveTriggersEnabled"];
                this.columnIsSubscribed = this.Columns["IsSubscribed"];
                this.columnIsTornPageDetectionEnabled = this.Columns["IsTornPageDetectionEnabled"];
                this.columnRecovery = this.Columns["Recovery"];
                this.columnSQLSortOrder = this.Columns["SQLSortOrder"];
                this.columnStatus = this.Columns["Status"];
                this.columnUpdateability = this.Columns["Updateability"];
                this.columnUserAccess = this.Columns["UserAccess"];
                this.columnVersion = this.Columns["Version"];
                this.columnIsMigration = this.Columns["IsMigration"];
                this.columnServerName = this.Columns["ServerName"];
                this.columnDBName = this.Columns["DBName"];
                this.columnVersionName = this.Columns["VersionName"];
            }
            
            private void InitClass() {
                this.columnCollation = new global::System.Data.DataColumn("Collation", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnCollation);
                this.columnIsAnsiNullDefault = new global::System.Data.DataColumn("IsAnsiNullDefault", typeof(bool), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnIsAnsiNullDefault);
                this.columnIsAnsiNullsEnabled = new global::System.Data.DataColumn("IsAnsiNullsEnabled", typeof(bool), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnIsAnsiNullsEnabled);
                this.columnIsAnsiPaddingEnabled = new global::System.Data.DataColumn("IsAnsiPaddingEnabled", typeof(bool), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnIsAnsiPaddingEnabled);
                this.columnIsAnsiWarningsEnabled = new global::System.Data.DataColumn("IsAnsiWarningsEnabled", typeof(bool), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnIsAnsiWarningsEnabled);
                this.columnIsArithmeticAbortEnabled = new global::System.Data.DataColumn("IsArithmeticAbortEnabled", typeof(bool), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnIsArithmeticAbortEnabled);
                this.columnIsAutoClose = new global::System.Data.DataColumn("IsAutoClose", typeof(bool), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnIsAutoClose);
                this.columnIsAutoCreateStatistics = new global::System.Data.DataColumn("IsAutoCreateStatistics", typeof(bool), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnIsAutoCreateStatistics);
                this.columnIsAutoShrink = new global::System.Data.DataColumn("IsAutoShrink", typeof(bool), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnIsAutoShrink);
                this.columnIsAutoUpdateStatistics = new global::System.Data.DataColumn("IsAutoUpdateStatistics", typeof(bool), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnIsAutoUpdateStatistics);
                this.columnIsCloseCursorsOnCommitEnabled = new global::System.Data.DataColumn("IsCloseCursorsOnCommitEnabled", typeof(bool), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnIsCloseCursorsOnCommitEnabled);
                this.columnIsFulltextEnabled = new global::System.Data.DataColumn("IsFulltextEnabled", typeof(bool), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnIsFulltextEnabled);
                this.columnIsInStandBy = new global::System.Data.DataColumn("IsInStandBy", typeof(bool), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnIsInStandBy);
                this.columnIsLocalCursorsDefault = new global::System.Data.DataColumn("IsLocalCursorsDefault", typeof(bool), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnIsLocalCursorsDefault);
                this.columnIsMergePublished = new global::System.Data.DataColumn("IsMergePublished", typeof(bool), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnIsMergePublished);
                this.columnIsNullConcat = new global::System.Data.DataColumn("IsNullConcat", typeof(bool), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnIsNullConcat);
                this.columnIsNumericRoundAbortEnabled = new global::System.Data.DataColumn("IsNumericRoundAbortEnabled", typeof(bool), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnIsNumericRoundAbortEnabled);
                this.columnIsQuotedIdentifiersEnabled = new global::System.Data.DataColumn("IsQuotedIdentifiersEnabled", typeof(bool), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnIsQuotedIdentifiersEnabled);
                this.columnIsRecursiveTriggersEnabled = new global::System.Data.DataColumn("IsRecursiveTriggersEnabled", typeof(bool), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnIsRecursiveTriggersEnabled);
                this.columnIsSubscribed = new global::System.Data.DataColumn("IsSubscribed", typeof(bool), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnIsSubscribed);
                this.columnIsTornPageDetectionEnabled = new global::System.Data.DataColumn("IsTornPageDetectionEnabled", typeof(bool), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnIsTornPageDetectionEnabled);
                this.columnRecovery = new global::System.Data.DataColumn("Recovery", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnRecovery);
                this.columnSQLSortOrder = new global::System.Data.DataColumn("SQLSortOrder", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnSQLSortOrder);
                this.columnStatus = new global::System.Data.DataColumn("Status", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnStatus);
                this.columnUpdateability = new global::System.Data.DataColumn("Updateability", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnUpdateability);
                this.columnUserAccess = new global::System.Data.DataColumn("UserAccess", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnUserAccess);
                this.columnVersion = new global::System.Data.DataColumn("Version", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnVersion);
                this.columnIsMigration = new global::System.Data.DataColumn("IsMigration", typeof(bool), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnIsMigration);
                this.columnServerName = new global::System.Data.DataColumn("ServerName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnServerName);
                this.columnDBName = new global::System.Data.DataColumn("DBName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnDBName);
                this.columnVersionName = new global::System.Data.DataColumn("VersionName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnVersionName);
            }
            
            public DataBasePropertiesRow NewDataBasePropertiesRow() {
                return ((DataBasePropertiesRow)(this.NewRow()));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DataBasePropertiesRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(DataBasePropertiesRow);
            }
            
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.DataBasePropertiesRowChanged != null)) {
                    this.DataBasePropertiesRowChanged(this, new DataBasePropertiesRowChangeEvent(((DataBasePropertiesRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.DataBasePropertiesRowChanging != null)) {
                    this.DataBasePropertiesRowChanging(this, new DataBasePropertiesRowChangeEvent(((DataBasePropertiesRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.DataBasePropertiesRowDeleted != null)) {
                    this.DataBasePropertiesRowDeleted(this, new DataBasePropertiesRowChangeEvent(((DataBasePropertiesRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.DataBasePropertiesRowDeleting != null)) {
                    this.DataBasePropertiesRowDeleting(this, new DataBasePropertiesRowChangeEvent(((DataBasePropertiesRow)(e.Row)), e.Action));
                }
            }
            
            public void RemoveDataBasePropertiesRow(DataBasePropertiesRow row) {
                this.Rows.Remove(row);
            }
        }
        
        public partial class DataBasePropertiesRow {
            private DataBasePropertiesDataTable tableDataBaseProperties;
            
            internal DataBasePropertiesRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDataBaseProperties = ((DataBasePropertiesDataTable)(this.Table));
            }
            
            public string Collation {
                get {
                    try {
                        return ((string)(this[this.tableDataBaseProperties.CollationColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataBaseProperties.CollationColumn] = value;
                }
            }
            
            public bool IsAnsiNullDefault {
                get {
                    try {
                        return ((bool)(this[this.tableDataBaseProperties.IsAnsiNullDefaultColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataBaseProperties.IsAnsiNullDefaultColumn] = value;
                }
            }
            
            public bool IsAnsiNullsEnabled {
                get {
                    try {
                        return ((bool)(this[this.tableDataBaseProperties.IsAnsiNullsEnabledColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataBaseProperties.IsAnsiNullsEnabledColumn] = value;
                }
            }
            
            public bool IsAnsiPaddingEnabled {
                get {
                    try {
                        return ((bool)(this[this.tableDataBaseProperties.IsAnsiPaddingEnabledColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataBaseProperties.IsAnsiPaddingEnabledColumn] = value;
                }
            }
            
            public bool IsAnsiWarningsEnabled {
                get {
                    try {
                        return ((bool)(this[this.tableDataBaseProperties.IsAnsiWarningsEnabledColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataBaseProperties.IsAnsiWarningsEnabledColumn] = value;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class for DBDetailsRowChangeEventHandler (DBDSTableDetail.2.Designer.cs). No table of
        ///this set is named DBDetails, so the row is an untyped DataRow.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class DBDetailsRowChangeEvent : global::System.EventArgs {
            
            private global::System.Data.DataRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            public DBDetailsRowChangeEvent(global::System.Data.DataRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public global::System.Data.DataRow Row {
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
