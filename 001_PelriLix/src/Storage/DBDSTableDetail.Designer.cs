namespace PelriLix.Storage {
    using System;
    using System.Data;
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class DBDSTableDetail : DataSet {
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class ForeignKeyConstraintDetailRow : DataRow {
            /// <summary>
            ///Gets the value for the column PrimeryColumn.
            ///</summary>
            public string PrimeryColumn {
                get {
                    try {
                        return ((string)(this[this.tableForeignKeyConstraintDetail.PrimeryColumnColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableForeignKeyConstraintDetail.PrimeryColumnColumn] = value;
                }
            }
            
            /// <summary>
            ///Gets the value for the column IsDelete.
            ///</summary>
            public bool IsDelete {
                get {
                    try {
                        return ((bool)(this[this.tableForeignKeyConstraintDetail.IsDeleteColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableForeignKeyConstraintDetail.IsDeleteColumn] = value;
                }
            }
            
            /// <summary>
            ///Gets the value for the column IsDisabled.
            ///</summary>
            public bool IsDisabled {
                get {
                    try {
                        return ((bool)(this[this.tableForeignKeyConstraintDetail.IsDisabledColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableForeignKeyConstraintDetail.IsDisabledColumn] = value;
                }
            }
            
            /// <summary>
            ///Gets the value for the column IsNotTrusted.
            ///</summary>
            public bool IsNotTrusted {
                get {
                    try {
                        return ((bool)(this[this.tableForeignKeyConstraintDetail.IsNotTrustedColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableForeignKeyConstraintDetail.IsNotTrustedColumn] = value;
                }
            }
            
            /// <summary>
            ///Gets the value for the column IsNotReplicated.
            ///</summary>
            public bool IsNotReplicated {
                get {
                    try {
                        return ((bool)(this[this.tableForeignKeyConstraintDetail.IsNotReplicatedColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableForeignKeyConstraintDetail.IsNotReplicatedColumn] = value;
                }
            }
            
            /// <summary>
            ///Gets the value for the column IsUpdate.
            ///</summary>
            public bool IsUpdate {
                get {
                    try {
                        return ((bool)(this[this.tableForeignKeyConstraintDetail.IsUpdateColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableForeignKeyConstraintDetail.IsUpdateColumn] = value;
                }
            }
            
            /// <summary>
            ///Gets a value indicating whether the column &apos;TableName&apos; contains null values.
            ///</summary>
            public bool IsTableNameNull() {
                return this.IsNull(this.tableForeignKeyConstraintDetail.TableNameColumn);
            }
            
            /// <summary>
            ///Represents the column &apos;TableName&apos; to null value.
            ///</summary>
            public void SetTableNameNull() {
                this[this.tableForeignKeyConstraintDetail.TableNameColumn] = Convert.DBNull;
            }
            
            /// <summary>
            ///Gets a value indicating whether the column &apos;ConstraintName&apos; contains null values.
            ///</summary>
            public bool IsConstraintNameNull() {
                return this.IsNull(this.tableForeignKeyConstraintDetail.ConstraintNameColumn);
            }
            
            /// <summary>
            ///Represents the column &apos;ConstraintName&apos; to null value.
            ///</summary>
            public void SetConstraintNameNull() {
                this[this.tableForeignKeyConstraintDetail.ConstraintNameColumn] = Convert.DBNull;
            }
            
            /// <summary>
            ///Gets a value indicating whether the column &apos;ForeignTable&apos; contains null values.
            ///</summary>
            public bool IsForeignTableNull() {
                return this.IsNull(this.tableForeignKeyConstraintDetail.ForeignTableColumn);
            }
            
            /// <summary>
            ///Represents the column &apos;ForeignTable&apos; to null value.
            ///</summary>
            public void SetForeignTableNull() {
                this[this.tableForeignKeyConstraintDetail.ForeignTableColumn] = Convert.DBNull;
            }
            
            /// <summary>
            ///Gets a value indicating whether the column &apos;ForeignColumn&apos; contains null values.
            ///</summary>
            public bool IsForeignColumnNull() {
                return this.IsNull(this.tableForeignKeyConstraintDetail.ForeignColumnColumn);
            }
            
            /// <summary>
            ///Represents the column &apos;ForeignColumn&apos; to null value.
            ///</summary>
            public void SetForeignColumnNull() {
                this[this.tableForeignKeyConstraintDetail.ForeignColumnColumn] = Convert.DBNull;
            }
            
            /// <summary>
            ///Gets a value indicating whether the column &apos;PrimeryTable&apos; contains null values.
            ///</summary>
            public bool IsPrimeryTableNull() {
                return this.IsNull(this.tableForeignKeyConstraintDetail.PrimeryTableColumn);
            }
            
            /// <summary>
            ///Represents the column &apos;PrimeryTable&apos; to null value.
            ///</summary>
            public void SetPrimeryTableNull() {
                this[this.tableForeignKeyConstraintDetail.PrimeryTableColumn] = Convert.DBNull;
            }
            
            /// <summary>
            ///Gets a value indicating whether the column &apos;PrimeryColumn&apos; contains null values.
            ///</summary>
            public bool IsPrimeryColumnNull() {
                return this.IsNull(this.tableForeignKeyConstraintDetail.PrimeryColumnColumn);
            }
            
            /// <summary>
            ///Represents the column &apos;PrimeryColumn&apos; to null value.
            ///</summary>
            public void SetPrimeryColumnNull() {
                this[this.tableForeignKeyConstraintDetail.PrimeryColumnColumn] = Convert.DBNull;
            }
            
            /// <summary>
            ///Gets a value indicating whether the column &apos;IsDelete&apos; contains null values.
            ///</summary>
            public bool IsIsDeleteNull() {
                return this.IsNull(this.tableForeignKeyConstraintDetail.IsDeleteColumn);
            }
            
            /// <summary>
            ///Represents the column &apos;IsDelete&apos; to null value.
            ///</summary>
            public void SetIsDeleteNull() {
                this[this.tableForeignKeyConstraintDetail.IsDeleteColumn] = Convert.DBNull;
            }
            
            /// <summary>
            ///Gets a value indicating whether the column &apos;IsDisabled&apos; contains null values.
            ///</summary>
            public bool IsIsDisabledNull() {
                return this.IsNull(this.tableForeignKeyConstraintDetail.IsDisabledColumn);
            }
            
            /// <summary>
            ///Represents the column &apos;IsDisabled&apos; to null value.
            ///</summary>
            public void SetIsDisabledNull() {
                this[this.tableForeignKeyConstraintDetail.IsDisabledColumn] = Convert.DBNull;
            }
            
            /// <summary>
            ///Gets a value indicating whether the column &apos;IsNotTrusted&apos; contains null values.
            ///</summary>
            public bool IsIsNotTrustedNull() {
                return this.IsNull(this.tableForeignKeyConstraintDetail.IsNotTrustedColumn);
            }
            
            /// <summary>
            ///Represents the column &apos;IsNotTrusted&apos; to null value.
            ///</summary>
            public void SetIsNotTrustedNull() {
                this[this.tableForeignKeyConstraintDetail.IsNotTrustedColumn] = Convert.DBNull;
            }
            
            /// <summary>
            ///Gets a value indicating whether the column &apos;IsNotReplicated&apos; contains null values.
            ///</summary>
            public bool IsIsNotReplicatedNull() {
                return this.IsNull(this.tableForeignKeyConstraintDetail.IsNotReplicatedColumn);
            }
            
            /// <summary>
            ///Represents the column &apos;IsNotReplicated&apos; to null value.
            ///</summary>
            public void SetIsNotReplicatedNull() {
                this[this.tableForeignKeyConstraintDetail.IsNotReplicatedColumn] = Convert.DBNull;
            }
            
            /// <summary>
            ///Gets a value indicating whether the column &apos;IsUpdate&apos; contains null values.
            ///</summary>
            public bool IsIsUpdateNull() {
                return this.IsNull(this.tableForeignKeyConstraintDetail.IsUpdateColumn);
            }
            
            /// <summary>
            ///Represents the column &apos;IsUpdate&apos; to null value.
            ///</summary>
            public void SetIsUpdateNull() {
                this[this.tableForeignKeyConstraintDetail.IsUpdateColumn] = Convert.DBNull;
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class ForeignKeyConstraintDetailRowChangeEvent : EventArgs {
            ForeignKeyConstraintDetailRow eventRow;
            DataRowAction eventAction;
            /// <summary>
            ///constructor
            ///</summary>
            public ForeignKeyConstraintDetailRowChangeEvent(ForeignKeyConstraintDetailRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            /// <summary>
            ///Row Property
            ///</summary>
            public ForeignKeyConstraintDetailRow Row {
                get {
                    return this.eventRow;
                }
            }
            /// <summary>
            ///Action Property
            ///</summary>
            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class TriggerDetailDataTable : DataTable, global::System.Collections.IEnumerable {
            
            private DataColumn columnId;
            
            private DataColumn columnColId;
            
            private DataColumn columnText;
            
            private DataColumn columnTableName;
            
            private DataColumn columnTriggerName;

        internal TriggerDetailDataTable() : 
                base("TriggerDetail") {
                    InitClass();
                }

        internal TriggerDetailDataTable(DataTable table) : 
                base(table.TableName) {
                    if ((table.CaseSensitive != table.DataSet.CaseSensitive))
                        this.CaseSensitive = table.CaseSensitive;
                    if ((table.Locale.ToString() != table.DataSet.Locale.ToString()))
                        this.Locale = table.Locale;
                    if ((table.Namespace != table.DataSet.Namespace))
                        this.Namespace = table.Namespace;
                    this.Prefix = table.Prefix;
                    this.MinimumCapacity = table.MinimumCapacity;
                    this.DisplayExpression = table.DisplayExpression;
                }

        /// <summary>
        ///Gets the count of the DataRows in this DataTable.
        ///</summary>
        [global::System.ComponentModel.Browsable(false)]
        public int Count {
                    get {
                        return this.Rows.Count;
                    }
                }
        
        internal DataColumn IdColumn {
                    get {
                        return this.columnId;
                    }
                }

        internal DataColumn ColIdColumn {
                    get {
                        return this.columnColId;
                    }
                }

        internal DataColumn TextColumn {
                    get {
                        return this.columnText;
                    }
                }

        internal DataColumn TableNameColumn {
                    get {
                        return this.columnTableName;
                    }
                }

        internal DataColumn TriggerNameColumn {
                    get {
                        return this.columnTriggerName;
                    }
                }
        
        /// <summary>
        ///Gets the TriggerDetailRow at the specified index.
        ///</summary>
        public TriggerDetailRow this[int index] {
                    get {
                        return ((TriggerDetailRow)(this.Rows[index]));
                    }
                }

            /// <summary>
            ///Occurs when any DataRow is changed
            ///</summary>
            public event TriggerDetailRowChangeEventHandler TriggerDetailRowChanged;
            /// <summary>
            ///Occurs when DataRow is being changed
            ///</summary>
            public event TriggerDetailRowChangeEventHandler TriggerDetailRowChanging;
            /// <summary>
            ///Occurs when DataRow is deleted
            ///</summary>
            public event TriggerDetailRowChangeEventHandler TriggerDetailRowDeleted;
            /// <summary>
            ///Occurs when DataRow is being deleted
            ///</summary>
            public event TriggerDetailRowChangeEventHandler TriggerDetailRowDeleting;

        /// <summary>
        ///Add a TriggerDetailRow to this DataTable.
        ///</summary>
        public void AddTriggerDetailRow(TriggerDetailRow row) {
                    this.Rows.Add(row);
                }
        
        /// <summary>
        ///Create a new TriggerDetailRow row and return.
        ///</summary>
        public TriggerDetailRow AddTriggerDetailRow(int Id, int ColId, string Text, string TableName, string TriggerName) {
                    TriggerDetailRow rowTriggerDetailRow = ((TriggerDetailRow)(this.NewRow()));
                    rowTriggerDetailRow.ItemArray = new object[] {
                            Id,
                            ColId,
                            Text,
                            TableName,
                            TriggerName};
                    this.Rows.Add(rowTriggerDetailRow);
                    return rowTriggerDetailRow;
                }

        /// <summary>
        ///Get the enumerator.
        ///</summary>
        public global::System.Collections.IEnumerator GetEnumerator() {
                    return this.Rows.GetEnumerator();
                }
        
        /// <summary>
        ///Clones the TriggerDetailDataTable.
        ///</summary>
        public override DataTable Clone() {
                    TriggerDetailDataTable cln = ((TriggerDetailDataTable)(base.Clone()));
                    cln.InitVars();
                    return cln;
                }
        
        /// <summary>
        ///Create the instance of the table.
        ///</summary>
        protected override DataTable CreateInstance() {
                    return new TriggerDetailDataTable();
                }
        
        /// <summary>
        ///Initialize the variables.
        ///</summary>
        internal void InitVars() {
                    this.columnId = base.Columns["Id"];
                    this.columnColId = base.Columns["ColId"];
                    this.columnText = base.Columns["Text"];
                    this.columnTableName = base.Columns["TableName"];
                    this.columnTriggerName = base.Columns["TriggerName"];
                }

        private void InitClass() {
                    this.columnId = new DataColumn("Id", typeof(int), null, MappingType.Element);
                    base.Columns.Add(this.columnId);
                    this.columnColId = new DataColumn("ColId", typeof(int), null, MappingType.Element);
                    base.Columns.Add(this.columnColId);
                    this.columnText = new DataColumn("Text", typeof(string), null, MappingType.Element);
                    base.Columns.Add(this.columnText);
                    this.columnTableName = new DataColumn("TableName", typeof(string), null, MappingType.Element);
                    base.Columns.Add(this.columnTableName);
                    this.columnTriggerName = new DataColumn("TriggerName", typeof(string), null, MappingType.Element);
                    base.Columns.Add(this.columnTriggerName);
                }

        /// <summary>
        ///Create a new TriggerDetailRow row from existing row.
        ///</summary>
        public TriggerDetailRow NewTriggerDetailRow() {
                    return ((TriggerDetailRow)(this.NewRow()));
                }

        /// <summary>
        ///Create a new TriggerDetailRow row from the builder.
        ///</summary>
        protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                    return new TriggerDetailRow(builder);
                }
        
        /// <summary>
        ///Get the type of TriggerDetailRow.
        ///</summary>
        protected override global::System.Type GetRowType() {
                    return typeof(TriggerDetailRow);
                }
        
        /// <summary>
        ///Raise the RowChanged event.
        ///</summary>
        protected override void OnRowChanged(DataRowChangeEventArgs e) {
                    base.OnRowChanged(e);
                    if ((this.TriggerDetailRowChanged != null)) {
                        this.TriggerDetailRowChanged(this, new TriggerDetailRowChangeEvent(((TriggerDetailRow)(e.Row)), e.Action));
                    }
                }
        
        /// <summary>
        ///Raise the RowChanging event.
        ///</summary>
        protected override void OnRowChanging(DataRowChangeEventArgs e) {
                    base.OnRowChanging(e);
                    if ((this.TriggerDetailRowChanging != null)) {
                        this.TriggerDetailRowChanging(this, new TriggerDetailRowChangeEvent(((TriggerDetailRow)(e.Row)), e.Action));
                    }
                }
        
        /// <summary>
        ///Raise the RowDeleted event.
        ///</summary>
        protected override void OnRowDeleted(DataRowChangeEventArgs e) {
                    base.OnRowDeleted(e);
                    if ((this.TriggerDetailRowDeleted != null)) {
                        this.TriggerDetailRowDeleted(this, new TriggerDetailRowChangeEvent(((TriggerDetailRow)(e.Row)), e.Action));
                    }
                }
        
        /// <summary>
        ///Raise the RowDeleting event.
        ///</summary>
        protected override void OnRowDeleting(DataRowChangeEventArgs e) {
                    base.OnRowDeleting(e);
                    if ((this.TriggerDetailRowDeleting != null)) {
                        this.TriggerDetailRowDeleting(this, new TriggerDetailRowChangeEvent(((TriggerDetailRow)(e.Row)), e.Action));
                    }
                }

        /// <summary>
        ///Remove a TriggerDetailRow from this DataTable.
        ///</summary>
        public void RemoveTriggerDetailRow(TriggerDetailRow row) {
                    this.Rows.Remove(row);
                }
            }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class TriggerDetailRow : DataRow {
            
            private TriggerDetailDataTable tableTriggerDetail;
            
            internal TriggerDetailRow(DataRowBuilder rb) : 
                    base(rb) {
                        this.tableTriggerDetail = ((TriggerDetailDataTable)(this.Table));
                    }
            
            /// <summary>
            ///Gets the value for the column Id.
            ///</summary>
            public int Id {
                        get {
                            try {
                                return ((int)(this[this.tableTriggerDetail.IdColumn]));
                            }
                            catch (InvalidCastException e) {
                                throw new StrongTypingException("Cannot get value because it is DBNull.", e);
                            }
                        }
                        set {
                            this[this.tableTriggerDetail.IdColumn] = value;
                        }
                    }
            
            /// <summary>
            ///Gets the value for the column ColId.
            ///</summary>
            public int ColId {
                        get {
                            try {
                                return ((int)(this[this.tableTriggerDetail.ColIdColumn]));
                            }
                            catch (InvalidCastException e) {
                                throw new StrongTypingException("Cannot get value because it is DBNull.", e);
                            }
                        }
                        set {
                            this[this.tableTriggerDetail.ColIdColumn] = value;
                        }
                    }
            
            /// <summary>
            ///Gets the value for the column Text.
            ///</summary>
            public string Text {
                        get {
                            try {
                                return ((string)(this[this.tableTriggerDetail.TextColumn]));
                            }
                            catch (InvalidCastException e) {
                                throw new StrongTypingException("Cannot get value because it is DBNull.", e);
                            }
                        }
                        set {
                            this[this.tableTriggerDetail.TextColumn] = value;
                        }
                    }
            
            /// <summary>
            ///Gets the value for the column TableName.
            ///</summary>
            public string TableName {
                        get {
                            try {
                                return ((string)(this[this.tableTriggerDetail.TableNameColumn]));
                            }
                            catch (InvalidCastException e) {
                                throw new StrongTypingException("Cannot get value because it is DBNull.", e);
                            }
                        }
                        set {
                            this[this.tableTriggerDetail.TableNameColumn] = value;
                        }
                    }
            
            /// <summary>
            ///Gets the value for the column TriggerName.
            ///</summary>
            public string TriggerName {
                        get {
                            try {
                                return ((string)(this[this.tableTriggerDetail.TriggerNameColumn]));
                            }
                            catch (InvalidCastException e) {
                                throw new StrongTypingException("Cannot get value because it is DBNull.", e);
                            }
                        }
                        set {
                            this[this.tableTriggerDetail.TriggerNameColumn] = value;
                        }
                    }
            
            /// <summary>
            ///Gets a value indicating whether the column &apos;Id&apos; contains null values.
            ///</summary>
            public bool IsIdNull() {
                        return this.IsNull(this.tableTriggerDetail.IdColumn);
                    }
            
            /// <summary>
            ///Represents the column &apos;Id&apos; to null value.
            ///</summary>
            public void SetIdNull() {
                        this[this.tableTriggerDetail.IdColumn] = Convert.DBNull;
                    }
            
            /// <summary>
            ///Gets a value indicating whether the column &apos;ColId&apos; contains null values.
            ///</summary>
            public bool IsColIdNull() {
                        return this.IsNull(this.tableTriggerDetail.ColIdColumn);
                    }
            
            /// <summary>
            ///Represents the column &apos;ColId&apos; to null value.
            ///</summary>
            public void SetColIdNull() {
                        this[this.tableTriggerDetail.ColIdColumn] = Convert.DBNull;
                    }
            
            /// <summary>
            ///Gets a value indicating whether the column &apos;Text&apos; contains null values.
            ///</summary>
            public bool IsTextNull() {
                        return this.IsNull(this.tableTriggerDetail.TextColumn);
                    }
            
            /// <summary>
            ///Represents the column &apos;Text&apos; to null value.
            ///</summary>
            public void SetTextNull() {
                        this[this.tableTriggerDetail.TextColumn] = Convert.DBNull;
                    }
            
            /// <summary>
            ///Gets a value indicating whether the column &apos;TableName&apos; contains null values.
            ///</summary>
            public bool IsTableNameNull() {
                        return this.IsNull(this.tableTriggerDetail.TableNameColumn);
                    }
            
            /// <summary>
            ///Represents the column &apos;TableName&apos; to null value.
            ///</summary>
            public void SetTableNameNull() {
                        this[this.tableTriggerDetail.TableNameColumn] = Convert.DBNull;
                    }
            
            /// <summary>
            ///Gets a value indicating whether the column &apos;TriggerName&apos; contains null values.
            ///</summary>
            public bool IsTriggerNameNull() {
                        return this.IsNull(this.tableTriggerDetail.TriggerNameColumn);
                    }
            
            /// <summary>
            ///Represents the column &apos;TriggerName&apos; to null value.
            ///</summary>
            public void SetTriggerNameNull() {
                        this[this.tableTriggerDetail.TriggerNameColumn] = Convert.DBNull;
                    }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class TriggerDetailRowChangeEvent : EventArgs {
            
            private TriggerDetailRow eventRow;

            private DataRowAction eventAction;

            public TriggerDetailRowChangeEvent(TriggerDetailRow row, DataRowAction action) {
                        this.eventRow = row;
                        this.eventAction = action;
                    }
            
            public TriggerDetailRow Row {
                        get {
                            return this.eventRow;
                        }
                    }
            
            public DataRowAction Action {
                        get {
                            return this.eventAction;
                        }
                    }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class StoredProcedureDetailDataTable : DataTable, global::System.Collections.IEnumerable  {
            
            private DataColumn columnStoreProcedureName;
            
            private DataColumn columnText;

            private DataColumn columnIsEncrypted;

        internal StoredProcedureDetailDataTable() : 
                base("StoredProcedureDetail") {
                    InitClass();
                }
        
        internal StoredProcedureDetailDataTable(DataTable table) : 
                base(table.TableName) {
                    if ((table.CaseSensitive != table.DataSet.CaseSensitive))
                        this.CaseSensitive = table.CaseSensitive;
                    if ((table.Locale.ToString() != table.DataSet.Locale.ToString()))
                        this.Locale = table.Locale;
                    if ((table.Namespace != table.DataSet.Namespace))
                        this.Namespace = table.Namespace;
                    this.Prefix = table.Prefix;
                    this.MinimumCapacity = table.MinimumCapacity;
                    this.DisplayExpression = table.DisplayExpression;
                }
        
        /// <summary>
        ///Gets the count of the DataRows in this DataTable.
        ///</summary>
        [global::System.ComponentModel.Browsable(false)]
        public int Count {
                    get {
                        return this.Rows.Count;
                    }
                }
        
        internal DataColumn StoreProcedureNameColumn {
                    get {
                        return this.columnStoreProcedureName;
                    }
                }
        
        internal DataColumn TextColumn {
                    get {
                        return this.columnText;
                    }
                }
        
        internal DataColumn IsEncryptedColumn {
                    get {
                        return this.columnIsEncrypted;
                    }
                }
        
        /// <summary>
        ///Gets the StoredProcedureDetailRow at the specified index.
        ///</summary>
        public StoredProcedureDetailRow this[int index] {
                    get {
                        return ((StoredProcedureDetailRow)(this.Rows[index]));
                    }
                }

            /// <summary>
            ///Occurs when any DataRow is changed
            ///</summary>
            public event StoredProcedureDetailRowChangeEventHandler StoredProcedureDetailRowChanged;

            /// <summary>
            ///Occurs when DataRow is being changed
            ///</summary>
            public event StoredProcedureDetailRowChangeEventHandler StoredProcedureDetailRowChanging;

            /// <summary>
            ///Occurs when DataRow is deleted
            ///</summary>
            public event StoredProcedureDetailRowChangeEventHandler StoredProcedureDetailRowDeleted;

            /// <summary>
            ///Occurs when DataRow is being deleted
            ///</summary>
            public event StoredProcedureDetailRowChangeEventHandler StoredProcedureDetailRowDeleting;

        /// <summary>
        ///Add a StoredProcedureDetailRow to this DataTable.
        ///</summary>
        public void AddStoredProcedureDetailRow(StoredProcedureDetailRow row) {
                    this.Rows.Add(row);
                }
        
        /// <summary>
        ///Create a new StoredProcedureDetailRow row and return.
        ///</summary>
        public StoredProcedureDetailRow AddStoredProcedureDetailRow(string StoreProcedureName, string Text, bool IsEncrypted) {
                    StoredProcedureDetailRow rowStoredProcedureDetailRow = ((StoredProcedureDetailRow)(this.NewRow()));
                    rowStoredProcedureDetailRow.ItemArray = new object[] {
                            StoreProcedureName,
                            Text,
                            IsEncrypted};
                    this.Rows.Add(rowStoredProcedureDetailRow);
                    return rowStoredProcedureDetailRow;
                }
        
        /// <summary>
        ///Get the enumerator.
        ///</summary>
        public global::System.Collections.IEnumerator GetEnumerator() {
                    return this.Rows.GetEnumerator();
                }
        
        /// <summary>
        ///Clones the StoredProcedureDetailDataTable.
        ///</summary>
        public override DataTable Clone() {
                    StoredProcedureDetailDataTable cln = ((StoredProcedureDetailDataTable)(base.Clone()));
                    cln.InitVars();
                    return cln;
                }
        
        /// <summary>
        ///Create the instance of the table.
        ///</summary>
        protected override DataTable CreateInstance() {
                    return new StoredProcedureDetailDataTable();
                }
        
        /// <summary>
        ///Initialize the variables.
        ///</summary>
        internal void InitVars() {
                    this.columnStoreProcedureName = base.Columns["StoreProcedureName"];
                    this.columnText = base.Columns["Text"];
                    this.columnIsEncrypted = base.Columns["IsEncrypted"];
                }
        
        private void InitClass() {
                    this.columnStoreProcedureName = new DataColumn("StoreProcedureName", typeof(string), null, MappingType.Element);
                    base.Columns.Add(this.columnStoreProcedureName);
                    this.columnText = new DataColumn("Text", typeof(string), null, MappingType.Element);
                    base.Columns.Add(this.columnText);
                    this.columnIsEncrypted = new DataColumn("IsEncrypted", typeof(bool), null, MappingType.Element);
                    base.Columns.Add(this.columnIsEncrypted);
                }

        /// <summary>
        ///Create a new StoredProcedureDetailRow row from existing row.
        ///</summary>
        public StoredProcedureDetailRow NewStoredProcedureDetailRow() {
                    return ((StoredProcedureDetailRow)(this.NewRow()));
                }
        
        /// <summary>
        ///Create a new StoredProcedureDetailRow row from the builder.
        ///</summary>
        protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                    return new StoredProcedureDetailRow(builder);
                }
        
        /// <summary>
        ///Get the type of StoredProcedureDetailRow.
        ///</summary>
        protected override global::System.Type GetRowType() {
                    return typeof(StoredProcedureDetailRow);
                }
        
        /// <summary>
        ///Raise the RowChanged event.
        ///</summary>
        protected override void OnRowChanged(DataRowChangeEventArgs e) {
                    base.OnRowChanged(e);
                    if ((this.StoredProcedureDetailRowChanged != null)) {
                        this.StoredProcedureDetailRowChanged(this, new StoredProcedureDetailRowChangeEvent(((StoredProcedureDetailRow)(e.Row)), e.Action));
                    }
                }
        
        /// <summary>
        ///Raise the RowChanging event.
        ///</summary>
        protected override void OnRowChanging(DataRowChangeEventArgs e) {
                    base.OnRowChanging(e);
                    if ((this.StoredProcedureDetailRowChanging != null)) {
                        this.StoredProcedureDetailRowChanging(this, new StoredProcedureDetailRowChangeEvent(((StoredProcedureDetailRow)(e.Row)), e.Action));
                    }
                }
        
        /// <summary>
        ///Raise the RowDeleted event.
        ///</summary>
        protected override void OnRowDeleted(DataRowChangeEventArgs e) {
                    base.OnRowDeleted(e);
                    if ((this.StoredProcedureDetailRowDeleted != null)) {
                        this.StoredProcedureDetailRowDeleted(this, new StoredProcedureDetailRowChangeEvent(((StoredProcedureDetailRow)(e.Row)), e.Action));
                    }
                }
        
        /// <summary>
        ///Raise the RowDeleting event.
        ///</summary>
        protected override void OnRowDeleting(DataRowChangeEventArgs e) {
                    base.OnRowDeleting(e);
                    if ((this.StoredProcedureDetailRowDeleting != null)) {
                        this.StoredProcedureDetailRowDeleting(this, new StoredProcedureDetailRowChangeEvent(((StoredProcedureDetailRow)(e.Row)), e.Action));
                    }
                }
        
        /// <summary>
        ///Remove a StoredProcedureDetailRow from this DataTable.
        ///</summary>
        public void RemoveStoredProcedureDetailRow(StoredProcedureDetailRow row) {
                    this.Rows.Remove(row);
                }
    }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class StoredProcedureDetailRow : DataRow {
            
            private StoredProcedureDetailDataTable tableStoredProcedureDetail;
            
            internal StoredProcedureDetailRow(DataRowBuilder rb) : 
                    base(rb) {
                        this.tableStoredProcedureDetail = ((StoredProcedureDetailDataTable)(this.Table));
                    }
            
            /// <summary>
            ///Gets the value for the column StoreProcedureName.
            ///</summary>
            public string StoreProcedureName {
                        get {
                            try {
                                return ((string)(this[this.tableStoredProcedureDetail.StoreProcedureNameColumn]));
                            }
                            catch (InvalidCastException e) {
                                throw new StrongTypingException("Cannot get value because it is DBNull.", e);
                            }
                        }
                        set {
                            this[this.tableStoredProcedureDetail.StoreProcedureNameColumn] = value;
                        }
                    }
            
            /// <summary>
            ///Gets the value for the column Text.
            ///</summary>
            public string Text {
                        get {
                            try {
                                return ((string)(this[this.tableStoredProcedureDetail.TextColumn]));
                            }
                            catch (InvalidCastException e) {
                                throw new StrongTypingException("Cannot get value because it is DBNull.", e);
                            }
                        }
                        set {
                            this[this.tableStoredProcedureDetail.TextColumn] = value;
                        }
                    }
            
            /// <summary>
            ///Gets the value for the column IsEncrypted.
            ///</summary>
            public bool IsEncrypted {
                        get {
                            try {
                                return ((bool)(this[this.tableStoredProcedureDetail.IsEncryptedColumn]));
                            }
                            catch (InvalidCastException e) {
                                throw new StrongTypingException("Cannot get value because it is DBNull.", e);
                            }
                        }
                        set {
                            this[this.tableStoredProcedureDetail.IsEncryptedColumn] = value;
                        }
                    }
            
            /// <summary>
            ///Gets a value indicating whether the column &apos;StoreProcedureName&apos; contains null values.
            ///</summary>
            public bool IsStoreProcedureNameNull() {
                        return this.IsNull(this.tableStoredProcedureDetail.StoreProcedureNameColumn);
                    }
            
            /// <summary>
            ///Represents the column &apos;StoreProcedureName&apos; to null value.
            ///</summary>
            public void SetStoreProcedureNameNull() {
                        this[this.tableStoredProcedureDetail.StoreProcedureNameColumn] = Convert.DBNull;
                    }
            
            /// <summary>
            ///Gets a value indicating whether the column &apos;Text&apos; contains null values.
            ///</summary>
            public bool IsTextNull() {
                        return this.IsNull(this.tableStoredProcedureDetail.TextColumn);
                    }
            
            /// <summary>
            ///Represents the column &apos;Text&apos; to null value.
            ///</summary>
            public void SetTextNull() {
                        this[this.tableStoredProcedureDetail.TextColumn] = Convert.DBNull;
                    }
            
            /// <summary>
            ///Gets a value indicating whether the column &apos;IsEncrypted&apos; contains null values.
            ///</summary>
            public bool IsIsEncryptedNull() {
                        return this.IsNull(this.tableStoredProcedureDetail.IsEncryptedColumn);
                    }
            
            /// <summary>
            ///Represents the column &apos;IsEncrypted&apos; to null value.
            ///</summary>
            public void SetIsEncryptedNull() {
                        this[this.tableStoredProcedureDetail.IsEncryptedColumn] = Convert.DBNull;
                    }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class StoredProcedureDetailRowChangeEvent : EventArgs {
            
            private StoredProcedureDetailRow eventRow;
            
            private DataRowAction eventAction;
            
            public StoredProcedureDetailRowChangeEvent(StoredProcedureDetailRow row, DataRowAction action) {
                        this.eventRow = row;
                        this.eventAction = action;
                    }
            
            public StoredProcedureDetailRow Row {
                        get {
                            return this.eventRow;
                        }
                    }
            
            public DataRowAction Action {
                        get {
                            return this.eventAction;
                        }
                    }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class FunctionDetailDataTable : DataTable, global::System.Collections.IEnumerable {
            
            private DataColumn columnFunctionName;

            private DataColumn columnText;
            
            private DataColumn columnIsEncrypted;

        internal FunctionDetailDataTable() : 
                base("FunctionDetail") {
                    InitClass();
                }
        
        internal FunctionDetailDataTable(DataTable table) : 
                base(table.TableName) {
                    if ((table.CaseSensitive != table.DataSet.CaseSensitive))
                        this.CaseSensitive = table.CaseSensitive;
                    if ((table.Locale.ToString() != table.DataSet.Locale.ToString()))
                        this.Locale = table.Locale;
                    if ((table.Namespace != table.DataSet.Namespace))
                        this.Namespace = table.Namespace;
                    this.Prefix = table.Prefix;
                    this.MinimumCapacity = table.MinimumCapacity;
                    this.DisplayExpression = table.DisplayExpression;
                }
        
        /// <summary>
        ///Gets the count of the DataRows in this DataTable.
        ///</summary>
        [global::System.ComponentModel.Browsable(false)]
        public int Count {
                    get {
                        return this.Rows.Count;
                    }
                }
        
        internal DataColumn FunctionNameColumn {
                    get {
                        return this.columnFunctionName;
                    }
                }
        }
    }
}
#pragma warning restore 1591
