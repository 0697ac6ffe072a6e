namespace PelriLix
{
	/// <summary>
	/// Oracle generator. Every method returns string.Empty regardless of its arguments, so
	/// comparing or scripting against an Oracle connection yields no text.
	/// </summary>
	internal class DBDataBaseOracle : DBDataBaseGenerate
	{
		/// <summary>
		/// inServerDB is accepted to match the factory call in DBDataBaseHelper.GetDataBase, but it
		/// is not stored or read.
		/// </summary>
		public DBDataBaseOracle(ServerDB inServerDB)
			:base()
		{
		}

		#region 获取数据库结构描述的实际方法
		/// <summary>
		/// 获取当前连接的Owner
		/// </summary>
		/// <returns>当前连接的Owner</returns>
		public override string GetDBOwner()
		{
			// The owner is always empty, so any owner-qualified name built by a caller from this
			// value has an empty owner part.
			return string.Empty;
		}

		/// <summary>
		/// 有关表的建立操作的脚本生成
		/// </summary>
		/// <param name="inEnScriptAction">操作类型</param>
		/// <param name="inStrTableName">表名</param>
		/// <param name="inStrDBOwner">拥有者</param>
		/// <returns>与表有关的建立操作语句</returns>
		public override string GetTableScript(ScriptAction inEnScriptAction, string inStrTableName, string inStrDBOwner)
		{
			// Empty for every ScriptAction value and table name, including null or empty names.
			return string.Empty;
		}

		/// <summary>
		///  有关表的建立操作的脚本生成（同时包含外键脚本）
		/// </summary>
		/// <param name="inEnScriptAction">操作类型</param>
		/// <param name="inStrTableName">表名</param>
		/// <param name="inStrDBOwner">拥有者</param>
		/// <returns>与表有关的建立操作语句</returns>
		public override string GetTableScriptWithDRI(ScriptAction inEnScriptAction, string inStrTableName, string inStrDBOwner)
		{
			// Same as GetTableScript, with no foreign-key text added.
			return string.Empty;
		}

		/// <summary>
		/// 有关索引的建立操作的脚本生成
		/// </summary>
		/// <param name="inEnScriptAction">操作类型</param>
		/// <param name="inStrTableName">表名</param>
		/// <param name="inStrIndexName">索引名</param>
		/// <param name="inStrDBOwner">拥有者</param>
		/// <returns>与索引有关的建立操作语句</returns>
		public override string GetIndexScript(ScriptAction inEnScriptAction, string inStrTableName, string inStrIndexName, string inStrDBOwner)
		{
			// Index, table and owner arguments are all ignored.
			return string.Empty;
		}

		/// <summary>
		/// 有关主健的建立操作的脚本生成
		/// </summary>
		/// <param name="inEnScriptAction">操作类型</param>
		/// <param name="inStrTableName">表名</param>
		/// <param name="inStrPrimaryKeyName">主健名</param>
		/// <param name="inStrDBOwner">拥有者</param>
		/// <returns>与主健有关的建立操作语句</returns>
		public override string GetPrimaryKeyScript(ScriptAction inEnScriptAction, string inStrTableName, string inStrPrimaryKeyName, string inStrDBOwner)
		{
			// All arguments are ignored. No primary-key text is produced.
			return string.Empty;
		}

		/// <summary>
		/// 有关唯一约束的建立操作的脚本生成
		/// </summary>
		/// <param name="inEnScriptAction">操作类型</param>
		/// <param name="inStrTableName">表名</param>
		/// <param name="inStrUniqueName">约束名</param>
		/// <param name="inStrDBOwner">拥有者</param>
		/// <param name="strUniqueType">约束类型</param>
		/// <returns>与约束有关的建立操作语句</returns>
		public override string GetUniqueScript(ScriptAction inEnScriptAction, string inStrTableName, string inStrUniqueName, string strUniqueType, string inStrDBOwner)
		{
			// strUniqueType and the other arguments are ignored.
			return string.Empty;
		}

		/// <summary>
		/// 有关外键的建立操作的脚本生成
		/// </summary>
		/// <param name="inEnScriptAction">操作类型</param>
		/// <param name="inStrTableName">表名</param>
		/// <param name="inStrForeignKeyName">外键名</param>
		/// <param name="inBIfExistPart">是否包含IF EXIST</param>
		/// <param name="inStrDBOwner">拥有者</param>
		/// <returns>与外键有关的建立操作语句</returns>
		public override string GetForeignKeyScript(ScriptAction inEnScriptAction, string inStrTableName, string inStrForeignKeyName, bool inBIfExistPart, string inStrDBOwner)
		{
			// inBIfExistPart has no effect. The result is empty whether or not the guard is
			// requested.
			return string.Empty;
		}

		/// <summary>
		/// 有关触发器的建立操作的脚本生成
		/// </summary>
		/// <param name="inEnScriptAction">操作类型</param>
		/// <param name="inStrTableName">表名</param>
		/// <param name="inStrTriggerName">触发器名</param>
		/// <param name="inStrDBOwner">拥有者</param>
		/// <returns>与触发器有关的建立操作语句</returns>
		public override string GetTriggerScript(ScriptAction inEnScriptAction, string inStrTableName, string inStrTriggerName, string inStrDBOwner)
		{
			// Trigger scripts are empty for every table and trigger name.
			return string.Empty;
		}

		/// <summary>
		/// 有关检查约束的建立操作的脚本生成
		/// </summary>
		/// <param name="inEnScriptAction">操作类型</param>
		/// <param name="inStrTableName">表名</param>
		/// <param name="inStrCheckName">约束名</param>
		/// <param name="inStrDBOwner">拥有者</param>
		/// <returns>与表约束有关的建立操作语句</returns>
		public override string GetCheckScript(ScriptAction inEnScriptAction, string inStrTableName, string inStrCheckName, string inStrDBOwner)
		{
			// Check-constraint scripts are empty for every table and constraint name.
			return string.Empty;
		}

		/// <summary>
		/// 有关默认值的建立操作的脚本生成
		/// </summary>
		/// <param name="inEnScriptAction">操作类型</param>
		/// <param name="inStrTableName">表名</param>
		/// <param name="inStrColumnName">列名</param>
		/// <param name="inStrColumnDefault">默认值名</param>
		/// <param name="inStrDBOwner">拥有者</param>
		/// <returns>与默认值有关的建立操作语句</returns>
		public override string GetDefaultScript(ScriptAction inEnScriptAction, string inStrTableName, string inStrColumnName, string inStrColumnDefault, string inStrDBOwner)
		{
			// Both the column name and the default name are ignored.
			return string.Empty;
		}

		/// <summary>
		/// 有关存储过程的建立操作的脚本生成
		/// </summary>
		/// <param name="inEnScriptAction">操作类型</param>
		/// <param name="inStrStoredProcedureName">存储过程名</param>
		/// <param name="inBIfExistPart">是否包含IF EXIST</param>
		/// <param name="inStrDBOwner">拥有者</param>
		/// <returns>与存储过程有关的建立操作语句</returns>
		public override string GetStoredProcedureScript(ScriptAction inEnScriptAction, string inStrStoredProcedureName, bool inBIfExistPart, string inStrDBOwner)
		{
			// Returns empty for every procedure, whatever the value of inBIfExistPart.
			return string.Empty;
		}

		/// <summary>
		/// 有关视图的建立操作的脚本生成
		/// </summary>
		/// <param name="inEnScriptAction">操作类型</param>
		/// <param name="inStrViewName">视图名</param>
		/// <param name="inBIfExistPart">是否包含IF EXIST</param>
		/// <param name="inStrDBOwner">拥有者</param>
		/// <returns>与试图有关的建立操作语句</returns>
		public override string GetViewScript(ScriptAction inEnScriptAction, string inStrViewName, bool inBIfExistPart, string inStrDBOwner)
		{
			// Returns empty for every view, whatever the value of inBIfExistPart.
			return string.Empty;
		}

		/// <summary>
		/// 有关自定义函数的建立操作的脚本生成
		/// </summary>
		/// <param name="inEnScriptAction">操作类型</param>
		/// <param name="inStrFunctionName">函数名</param>
		/// <param name="inBIfExistPart">是否包含IF EXIST</param>
		/// <param name="inStrDBOwner">拥有者</param>
		/// <returns>与自定义函数有关的建立操作语句</returns>
		public override string GetFunctionScript(ScriptAction inEnScriptAction, string inStrFunctionName, bool inBIfExistPart, string inStrDBOwner)
		{
			// Returns empty for every function, whatever the value of inBIfExistPart.
			return string.Empty;
		}

		/// <summary>
		/// 有关规则的建立操作的脚本生成
		/// </summary>
		/// <param name="inEnScriptAction">操作类型</param>
		/// <param name="inStrRuleName">规则名</param>
		/// <param name="inBIfExistPart">是否包含IF EXIST</param>
		/// <param name="inStrDBOwner">拥有者</param>
		/// <returns>与规则有关的建立操作语句</returns>
		public override string GetRuleScript(ScriptAction inEnScriptAction, string inStrRuleName, bool inBIfExistPart, string inStrDBOwner)
		{
			// Returns empty for every rule, whatever the value of inBIfExistPart.
			return string.Empty;
		}

		/// <summary>
		/// 有关全局默认值的建立操作的脚本生成
		/// </summary>
		/// <param name="inEnScriptAction">操作类型</param>
		/// <param name="inStrGlobalDefaultName">全局默认值名</param>
		/// <param name="inBIfExistPart">是否包含IF EXIST</param>
		/// <param name="inStrDBOwner">拥有者</param>
		/// <returns>与全局默认值有关的建立操作语句</returns>
		public override string GetGlobalDefaultScript(ScriptAction inEnScriptAction, string inStrGlobalDefaultName, bool inBIfExistPart, string inStrDBOwner)
		{
			// Returns empty for every global default, whatever the value of inBIfExistPart.
			return string.Empty;
		}

		/// <summary>
		/// 有关全文目录的建立操作的脚本生成
		/// </summary>
		/// <param name="inEnScriptAction">操作类型</param>
		/// <param name="inStrFTCName">全文目录名</param>
		/// <param name="inBIfExistPart">是否包含IF EXIST</param>
		/// <returns>与全文目录有关的建立操作语句</returns>
		public override string GetFullTextCatalogScript(ScriptAction inEnScriptAction, string inStrFTCName, bool inBIfExistPart)
		{
			// The full-text catalog name is ignored, so every catalog yields an empty script.
			return string.Empty;
		}

		/// <summary>
		/// 有关自定义类型的建立操作的脚本生成
		/// </summary>
		/// <param name="inEnScriptAction">操作类型</param>
		/// <param name="inStrUddtName">自定义类型名</param>
		/// <param name="inBIfExistPart">是否包含IF EXIST</param>
		/// <param name="inStrDBOwner">拥有者</param>
		/// <returns>与自定义类型有关的建立操作语句</returns>
		public override string GetUddtScript(ScriptAction inEnScriptAction, string inStrUddtName, bool inBIfExistPart, string inStrDBOwner)
		{
			// The user-defined type name and owner are ignored.
			return string.Empty;
		}

		/// <summary>
		/// 有关用户的建立操作的脚本生成
		/// </summary>
		/// <param name="inEnScriptAction">操作类型</param>
		/// <param name="inStrUserName">用户名</param>
		/// <param name="inBIfExistPart">是否包含IF EXIST</param>
		/// <returns>与用户有关的建立操作语句</returns>
		public override string GetUserScript(ScriptAction inEnScriptAction, string inStrUserName, bool inBIfExistPart)
		{
			// User scripts are empty for every user name.
			return string.Empty;
		}

		/// <summary>
		/// 有关数据库角色的建立操作的脚本生成
		/// </summary>
		/// <param name="inEnScriptAction">操作类型</param>
		/// <param name="inStrDatabaseRoleName">数据库角色名</param>
		/// <param name="inBIfExistPart">是否包含IF EXIST</param>
		/// <returns>与数据库角色有关的建立操作语句</returns>
		public override string GetDatabaseRoleScript(ScriptAction inEnScriptAction, string inStrDatabaseRoleName, bool inBIfExistPart)
		{
			// Role scripts are empty for every role name.
			return string.Empty;
		}

		#endregion
	}
}
