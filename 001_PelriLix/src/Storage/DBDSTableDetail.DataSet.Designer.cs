namespace PelriLix.Storage {
    using System;
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class DBDSTableDetail : global::System.Data.DataSet {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class DataBasePropertiesRow : global::System.Data.DataRow {
            
            /// <summary>
            ///データベースのプロパティ取得
            ///</summary>
            /// <exception cref="global::System.Data.StrongTypingException">
            ///Thrown when Value is DBNull.
            ///</exception>
            public bool IsArithmeticAbortEnabled {
                get {
                    try {
                        return ((bool)(this[this.tableDataBaseProperties.IsArithmeticAbortEnabledColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataBaseProperties.IsArithmeticAbortEnabledColumn] = value;
                }
            }
            
            /// <summary>
            ///データベースのプロパティ取得
            ///</summary>
            /// <exception cref="global::System.Data.StrongTypingException">
            ///Thrown when Value is DBNull.
            ///</exception>
            public bool IsAutoClose {
                get {
                    try {
                        return ((bool)(this[this.tableDataBaseProperties.IsAutoCloseColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataBaseProperties.IsAutoCloseColumn] = value;
                }
            }
            
            /// <summary>
            ///データベースのプロパティ取得
            ///</summary>
            /// <exception cref="global::System.Data.StrongTypingException">
            ///Thrown when Value is DBNull.
            ///</exception>
            public bool IsAutoCreateStatistics {
                get {
                    try {
                        return ((bool)(this[this.tableDataBaseProperties.IsAutoCreateStatisticsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataBaseProperties.IsAutoCreateStatisticsColumn] = value;
                }
            }
            
            /// <summary>
            ///データベースのプロパティ取得
            ///</summary>
            /// <exception cref="global::System.Data.StrongTypingException">
            ///Thrown when Value is DBNull.
            ///</exception>
            public bool IsAutoShrink {
                get {
                    try {
                        return ((bool)(this[this.tableDataBaseProperties.IsAutoShrinkColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataBaseProperties.IsAutoShrinkColumn] = value;
                }
            }
            
            /// <summary>
            ///データベースのプロパティ取得
            ///</summary>
            /// <exception cref="global::System.Data.StrongTypingException">
            ///Thrown when Value is DBNull.
            ///</exception>
            public bool IsAutoUpdateStatistics {
                get {
                    try {
                        return ((bool)(this[this.tableDataBaseProperties.IsAutoUpdateStatisticsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataBaseProperties.IsAutoUpdateStatisticsColumn] = value;
                }
            }
            
            /// <summary>
            ///データベースのプロパティ取得
            ///</summary>
            /// <exception cref="global::System.Data.StrongTypingException">
            ///Thrown when Value is DBNull.
            ///</exception>
            public bool IsCloseCursorsOnCommitEnabled {
                get {
                    try {
                        return ((bool)(this[this.tableDataBaseProperties.IsCloseCursorsOnCommitEnabledColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataBaseProperties.IsCloseCursorsOnCommitEnabledColumn] = value;
                }
            }
            
            /// <summary>
            ///データベースのプロパティ取得
            ///</summary>
            /// <exception cref="global::System.Data.StrongTypingException">
            ///Thrown when Value is DBNull.
            ///</exception>
            public bool IsFulltextEnabled {
                get {
                    try {
                        return ((bool)(this[this.tableDataBaseProperties.IsFulltextEnabledColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataBaseProperties.IsFulltextEnabledColumn] = value;
                }
            }
            
            /// <summary>
            ///データベースのプロパティ取得
            ///</summary>
            /// <exception cref="global::System.Data.StrongTypingException">
            ///Thrown when Value is DBNull.
            ///</exception>
            public bool IsInStandBy {
                get {
                    try {
                        return ((bool)(this[this.tableDataBaseProperties.IsInStandByColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataBaseProperties.IsInStandByColumn] = value;
                }
            }
            
            /// <summary>
            ///データベースのプロパティ取得
            ///</summary>
            /// <exception cref="global::System.Data.StrongTypingException">
            ///Thrown when Value is DBNull.
            ///</exception>
            public bool IsLocalCursorsDefault {
                get {
                    try {
                        return ((bool)(this[this.tableDataBaseProperties.IsLocalCursorsDefaultColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataBaseProperties.IsLocalCursorsDefaultColumn] = value;
                }
            }
            
            /// <summary>
            ///データベースのプロパティ取得
            ///</summary>
            /// <exception cref="global::System.Data.StrongTypingException">
            ///Thrown when Value is DBNull.
            ///</exception>
            public bool IsMergePublished {
                get {
                    try {
                        return ((bool)(this[this.tableDataBaseProperties.IsMergePublishedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataBaseProperties.IsMergePublishedColumn] = value;
                }
            }
            
            /// <summary>
            ///データベースのプロパティ取得
            ///</summary>
            /// <exception cref="global::System.Data.StrongTypingException">
            ///Thrown when Value is DBNull.
            ///</exception>
            public bool IsNullConcat {
                get {
                    try {
                        return ((bool)(this[this.tableDataBaseProperties.IsNullConcatColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataBaseProperties.IsNullConcatColumn] = value;
                }
            }
            
            /// <summary>
            ///データベースのプロパティ取得
            ///</summary>
            /// <exception cref="global::System.Data.StrongTypingException">
            ///Thrown when Value is DBNull.
            ///</exception>
            public bool IsNumericRoundAbortEnabled {
                get {
                    try {
                        return ((bool)(this[this.tableDataBaseProperties.IsNumericRoundAbortEnabledColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataBaseProperties.IsNumericRoundAbortEnabledColumn] = value;
                }
            }
            
            /// <summary>
            ///データベースのプロパティ取得
            ///</summary>
            /// <exception cref="global::System.Data.StrongTypingException">
            ///Thrown when Value is DBNull.
            ///</exception>
            public bool IsQuotedIdentifiersEnabled {
                get {
                    try {
                        return ((bool)(this[this.tableDataBaseProperties.IsQuotedIdentifiersEnabledColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataBaseProperties.IsQuotedIdentifiersEnabledColumn] = value;
                }
            }
            
            /// <summary>
            ///データベースのプロパティ取得
            ///</summary>
            /// <exception cref="global::System.Data.StrongTypingException">
            ///Thrown when Value is DBNull.
            ///</exception>
            public bool IsRecursiveTriggersEnabled {
                get {
                    try {
                        return ((bool)(this[this.tableDataBaseProperties.IsRecursiveTriggersEnabledColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataBaseProperties.IsRecursiveTriggersEnabledColumn] = value;
                }
            }
            
            /// <summary>
            ///データベースのプロパティ取得
            ///</summary>
            /// <exception cref="global::System.Data.StrongTypingException">
            ///Thrown when Value is DBNull.
            ///</exception>
            public bool IsSubscribed {
                get {
                    try {
                        return ((bool)(this[this.tableDataBaseProperties.IsSubscribedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataBaseProperties.IsSubscribedColumn] = value;
                }
            }
            
            /// <summary>
            ///データベースのプロパティ取得
            ///</summary>
            /// <exception cref="global::System.Data.StrongTypingException">
            ///Thrown when Value is DBNull.
            ///</exception>
            public bool IsTornPageDetectionEnabled {
                get {
                    try {
                        return ((bool)(this[this.tableDataBaseProperties.IsTornPageDetectionEnabledColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataBaseProperties.IsTornPageDetectionEnabledColumn] = value;
                }
            }
            
            /// <summary>
            ///データベースのプロパティ取得
            ///</summary>
            /// <exception cref="global::System.Data.StrongTypingException">
            ///Thrown when Value is DBNull.
            ///</exception>
            public string Recovery {
                get {
                    try {
                        return ((string)(this[this.tableDataBaseProperties.RecoveryColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataBaseProperties.RecoveryColumn] = value;
                }
            }
            
            /// <summary>
            ///データベースのプロパティ取得
            ///</summary>
            /// <exception cref="global::System.Data.StrongTypingException">
            ///Thrown when Value is DBNull.
            ///</exception>
            public int SQLSortOrder {
                get {
                    try {
                        return ((int)(this[this.tableDataBaseProperties.SQLSortOrderColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataBaseProperties.SQLSortOrderColumn] = value;
                }
            }
            
            /// <summary>
            ///データベースのプロパティ取得
            ///</summary>
            /// <exception cref="global::System.Data.StrongTypingException">
            ///Thrown when Value is DBNull.
            ///</exception>
            public string Status {
                get {
                    try {
                        return ((string)(this[this.tableDataBaseProperties.StatusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataBaseProperties.StatusColumn] = value;
                }
            }
            
            /// <summary>
            ///データベースのプロパティ取得
            ///</summary>
            /// <exception cref="global::System.Data.StrongTypingException">
            ///Thrown when Value is DBNull.
            ///</exception>
            public string Updateability {
                get {
                    try {
                        return ((string)(this[this.tableDataBaseProperties.UpdateabilityColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataBaseProperties.UpdateabilityColumn] = value;
                }
            }
            
            /// <summary>
            ///データベースのプロパティ取得
            ///</summary>
            /// <exception cref="global::System.Data.StrongTypingException">
            ///Thrown when Value is DBNull.
            ///</exception>
            public string UserAccess {
                get {
                    try {
                        return ((string)(this[this.tableDataBaseProperties.UserAccessColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataBaseProperties.UserAccessColumn] = value;
                }
            }
            
            /// <summary>
            ///データベースのプロパティ取得
            ///</summary>
            /// <exception cref="global::System.Data.StrongTypingException">
            ///Thrown when Value is DBNull.
            ///</exception>
            public int Version {
                get {
                    try {
                        return ((int)(this[this.tableDataBaseProperties.VersionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataBaseProperties.VersionColumn] = value;
                }
            }
            
            /// <summary>
            ///データベースのプロパティ取得
            ///</summary>
            /// <exception cref="global::System.Data.StrongTypingException">
            ///Thrown when Value is DBNull.
            ///</exception>
            public bool IsMigration {
                get {
                    try {
                        return ((bool)(this[this.tableDataBaseProperties.IsMigrationColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataBaseProperties.IsMigrationColumn] = value;
                }
            }
            
            /// <summary>
            ///データベースのプロパティ取得
            ///</summary>
            /// <exception cref="global::System.Data.StrongTypingException">
            ///Thrown when Value is DBNull.
            ///</exception>
            public string ServerName {
                get {
                    try {
                        return ((string)(this[this.tableDataBaseProperties.ServerNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataBaseProperties.ServerNameColumn] = value;
                }
            }
            
            /// <summary>
            ///データベースのプロパティ取得
            ///</summary>
            /// <exception cref="global::System.Data.StrongTypingException">
            ///Thrown when Value is DBNull.
            ///</exception>
            public string DBName {
                get {
                    try {
                        return ((string)(this[this.tableDataBaseProperties.DBNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataBaseProperties.DBNameColumn] = value;
                }
            }
            
            /// <summary>
            ///データベースのプロパティ取得
            ///</summary>
            /// <exception cref="global::System.Data.StrongTypingException">
            ///Thrown when Value is DBNull.
            ///</exception>
            public string VersionName {
                get {
                    try {
                        return ((string)(this[this.tableDataBaseProperties.VersionNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataBaseProperties.VersionNameColumn] = value;
                }
            }
            
            public bool IsCollationNull() {
                return this.IsNull(this.tableDataBaseProperties.CollationColumn);
            }
            
            public void SetCollationNull() {
                this[this.tableDataBaseProperties.CollationColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsIsAnsiNullDefaultNull() {
                return this.IsNull(this.tableDataBaseProperties.IsAnsiNullDefaultColumn);
            }
            
            public void SetIsAnsiNullDefaultNull() {
                this[this.tableDataBaseProperties.IsAnsiNullDefaultColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsIsAnsiNullsEnabledNull() {
                return this.IsNull(this.tableDataBaseProperties.IsAnsiNullsEnabledColumn);
            }
            
            public void SetIsAnsiNullsEnabledNull() {
                this[this.tableDataBaseProperties.IsAnsiNullsEnabledColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsIsAnsiPaddingEnabledNull() {
                return this.IsNull(this.tableDataBaseProperties.IsAnsiPaddingEnabledColumn);
            }
            
            public void SetIsAnsiPaddingEnabledNull() {
                this[this.tableDataBaseProperties.IsAnsiPaddingEnabledColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsIsAnsiWarningsEnabledNull() {
                return this.IsNull(this.tableDataBaseProperties.IsAnsiWarningsEnabledColumn);
            }
            
            public void SetIsAnsiWarningsEnabledNull() {
                this[this.tableDataBaseProperties.IsAnsiWarningsEnabledColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsIsArithmeticAbortEnabledNull() {
                return this.IsNull(this.tableDataBaseProperties.IsArithmeticAbortEnabledColumn);
            }
            
            public void SetIsArithmeticAbortEnabledNull() {
                this[this.tableDataBaseProperties.IsArithmeticAbortEnabledColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsIsAutoCloseNull() {
                return this.IsNull(this.tableDataBaseProperties.IsAutoCloseColumn);
            }
            
            public void SetIsAutoCloseNull() {
                this[this.tableDataBaseProperties.IsAutoCloseColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsIsAutoCreateStatisticsNull() {
                return this.IsNull(this.tableDataBaseProperties.IsAutoCreateStatisticsColumn);
            }
            
            public void SetIsAutoCreateStatisticsNull() {
                this[this.tableDataBaseProperties.IsAutoCreateStatisticsColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsIsAutoShrinkNull() {
                return this.IsNull(this.tableDataBaseProperties.IsAutoShrinkColumn);
            }
            
            public void SetIsAutoShrinkNull() {
                this[this.tableDataBaseProperties.IsAutoShrinkColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsIsAutoUpdateStatisticsNull() {
                return this.IsNull(this.tableDataBaseProperties.IsAutoUpdateStatisticsColumn);
            }
            
            public void SetIsAutoUpdateStatisticsNull() {
                this[this.tableDataBaseProperties.IsAutoUpdateStatisticsColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsIsCloseCursorsOnCommitEnabledNull() {
                return this.IsNull(this.tableDataBaseProperties.IsCloseCursorsOnCommitEnabledColumn);
            }
            
            public void SetIsCloseCursorsOnCommitEnabledNull() {
                this[this.tableDataBaseProperties.IsCloseCursorsOnCommitEnabledColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsIsFulltextEnabledNull() {
                return this.IsNull(this.tableDataBaseProperties.IsFulltextEnabledColumn);
            }
            
            public void SetIsFulltextEnabledNull() {
                this[this.tableDataBaseProperties.IsFulltextEnabledColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsIsInStandByNull() {
                return this.IsNull(this.tableDataBaseProperties.IsInStandByColumn);
            }
            
            public void SetIsInStandByNull() {
                this[this.tableDataBaseProperties.IsInStandByColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsIsLocalCursorsDefaultNull() {
                return this.IsNull(this.tableDataBaseProperties.IsLocalCursorsDefaultColumn);
            }
            
            public void SetIsLocalCursorsDefaultNull() {
                this[this.tableDataBaseProperties.IsLocalCursorsDefaultColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsIsMergePublishedNull() {
                return this.IsNull(this.tableDataBaseProperties.IsMergePublishedColumn);
            }
            
            public void SetIsMergePublishedNull() {
                this[this.tableDataBaseProperties.IsMergePublishedColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsIsNullConcatNull() {
                return this.IsNull(this.tableDataBaseProperties.IsNullConcatColumn);
            }
            
            public void SetIsNullConcatNull() {
                this[this.tableDataBaseProperties.IsNullConcatColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsIsNumericRoundAbortEnabledNull() {
                return this.IsNull(this.tableDataBaseProperties.IsNumericRoundAbortEnabledColumn);
            }
            
            public void SetIsNumericRoundAbortEnabledNull() {
                this[this.tableDataBaseProperties.IsNumericRoundAbortEnabledColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsIsQuotedIdentifiersEnabledNull() {
                return this.IsNull(this.tableDataBaseProperties.IsQuotedIdentifiersEnabledColumn);
            }
            
            public void SetIsQuotedIdentifiersEnabledNull() {
                this[this.tableDataBaseProperties.IsQuotedIdentifiersEnabledColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsIsRecursiveTriggersEnabledNull() {
                return this.IsNull(this.tableDataBaseProperties.IsRecursiveTriggersEnabledColumn);
            }
            
            public void SetIsRecursiveTriggersEnabledNull() {
                this[this.tableDataBaseProperties.IsRecursiveTriggersEnabledColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsIsSubscribedNull() {
                return this.IsNull(this.tableDataBaseProperties.IsSubscribedColumn);
            }
            
            public void SetIsSubscribedNull() {
                this[this.tableDataBaseProperties.IsSubscribedColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsIsTornPageDetectionEnabledNull() {
                return this.IsNull(this.tableDataBaseProperties.IsTornPageDetectionEnabledColumn);
            }
            
            public void SetIsTornPageDetectionEnabledNull() {
                this[this.tableDataBaseProperties.IsTornPageDetectionEnabledColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsRecoveryNull() {
                return this.IsNull(this.tableDataBaseProperties.RecoveryColumn);
            }
            
            public void SetRecoveryNull() {
                this[this.tableDataBaseProperties.RecoveryColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsSQLSortOrderNull() {
                return this.IsNull(this.tableDataBaseProperties.SQLSortOrderColumn);
            }
            
            public void SetSQLSortOrderNull() {
                this[this.tableDataBaseProperties.SQLSortOrderColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsStatusNull() {
                return this.IsNull(this.tableDataBaseProperties.StatusColumn);
            }
            
            public void SetStatusNull() {
                this[this.tableDataBaseProperties.StatusColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsUpdateabilityNull() {
                return this.IsNull(this.tableDataBaseProperties.UpdateabilityColumn);
            }
            
            public void SetUpdateabilityNull() {
                this[this.tableDataBaseProperties.UpdateabilityColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsUserAccessNull() {
                return this.IsNull(this.tableDataBaseProperties.UserAccessColumn);
            }
            
            public void SetUserAccessNull() {
                this[this.tableDataBaseProperties.UserAccessColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsVersionNull() {
                return this.IsNull(this.tableDataBaseProperties.VersionColumn);
            }
            
            public void SetVersionNull() {
                this[this.tableDataBaseProperties.VersionColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsIsMigrationNull() {
                return this.IsNull(this.tableDataBaseProperties.IsMigrationColumn);
            }
            
            public void SetIsMigrationNull() {
                this[this.tableDataBaseProperties.IsMigrationColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsServerNameNull() {
                return this.IsNull(this.tableDataBaseProperties.ServerNameColumn);
            }
            
            public void SetServerNameNull() {
                this[this.tableDataBaseProperties.ServerNameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsDBNameNull() {
                return this.IsNull(this.tableDataBaseProperties.DBNameColumn);
            }
            
            public void SetDBNameNull() {
                this[this.tableDataBaseProperties.DBNameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsVersionNameNull() {
                return this.IsNull(this.tableDataBaseProperties.VersionNameColumn);
            }
            
            public void SetVersionNameNull() {
                this[this.tableDataBaseProperties.VersionNameColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        public class DataBasePropertiesRowChangeEvent : global::System.EventArgs {
            
            private DataBasePropertiesRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            public DataBasePropertiesRowChangeEvent(DataBasePropertiesRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public DataBasePropertiesRow Row {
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
        
        public delegate void CheckConstraintDetailRowChangeEventHandler(object sender, CheckConstraintDetailRowChangeEvent e);
        
        public delegate void DBDetailsRowChangeEventHandler(object sender, DBDetailsRowChangeEvent e);
        
        public delegate void DataBasePropertiesRowChangeEventHandler(object sender, DataBasePropertiesRowChangeEvent e);
        
        public delegate void ForeignKeyConstraintDetailRowChangeEventHandler(object sender, ForeignKeyConstraintDetailRowChangeEvent e);
        
        public delegate void FunctionDetailRowChangeEventHandler(object sender, FunctionDetailRowChangeEvent e);
        
        public delegate void IndexConstraintDetailRowChangeEventHandler(object sender, IndexConstraintDetailRowChangeEvent e);
        
        public delegate void PrimeryKeyDetailRowChangeEventHandler(object sender, PrimeryKeyDetailRowChangeEvent e);
        
        public delegate void StoredProcedureDetailRowChangeEventHandler(object sender, StoredProcedureDetailRowChangeEvent e);
        
        public delegate void TableDetailRowChangeEventHandler(object sender, TableDetailRowChangeEvent e);
        
        public delegate void TriggerDetailRowChangeEventHandler(object sender, TriggerDetailRowChangeEvent e);
        
        public delegate void UniqueConstraintDetailRowChangeEventHandler(object sender, UniqueConstraintDetailRowChangeEvent e);
        
        public delegate void ViewDetailRowChangeEventHandler(object sender, ViewDetailRowChangeEvent e);
        
        public delegate void ViewTextRowChangeEventHandler(object sender, ViewTextRowChangeEvent e);
    }
}
