namespace PelriLix
{
	/// <summary>
	/// 数据库结构分析基类
	/// </summary>
	public abstract class DBDataBaseGenerate
	{
		/// <summary>
		/// Base class for per-database script generators. Each abstract method returns the script
		/// text for one kind of schema object. The ScriptAction value selects which operation to
		/// script, and the owner argument qualifies the object name. Methods that take
		/// inBIfExistPart let the caller decide whether an IF EXIST guard is included in the text.
		/// GetFullTextCatalogScript, GetUserScript and GetDatabaseRoleScript take no owner
		/// argument. GetUniqueScript takes the constraint type before the owner, unlike the other
		/// table-level methods. Keep that order when overriding or calling it, because both are
		/// strings and a swap still compiles. Callers get instances from
		/// DBDataBaseHelper.GetDataBase, which picks the subclass from the connection's database
		/// type. A subclass may return an empty string, as DBDataBaseOracle always does. Code that
		/// joins or runs these scripts should therefore allow for empty text.
		/// </summary>
		protected DBDataBaseGenerate()
		{
		}

		#region 获取数据库结构描述的抽象方法
		/// <summary>
		/// 获取当前连接的Owner
		/// </summary>
		/// <returns>当前连接的Owner</returns>
		public abstract string GetDBOwner();

		/// <summary>
		/// 有关表的建立操作的脚本生成
		/// </summary>
		/// <param name="inEnScriptAction">操作类型</param>
		/// <param name="inStrTableName">表名</param>
		/// <param name="inStrDBOwner">拥有者</param>
		/// <returns>与表有关的建立操作语句</returns>
		public abstract string GetTableScript(ScriptAction inEnScriptAction, string inStrTableName, string inStrDBOwner);

		/// <summary>
		///  有关表的建立操作的脚本生成（同时包含外键脚本）
		/// </summary>
		/// <param name="inEnScriptAction">操作类型</param>
		/// <param name="inStrTableName">表名</param>
		/// <param name="inStrDBOwner">拥有者</param>
		/// <returns>与表有关的建立操作语句</returns>
		public abstract string GetTableScriptWithDRI(ScriptAction inEnScriptAction, string inStrTableName, string inStrDBOwner);

		/// <summary>
		/// 有关索引的建立操作的脚本生成
		/// </summary>
		/// <param name="inEnScriptAction">操作类型</param>
		/// <param name="inStrTableName">表名</param>
		/// <param name="inStrIndexName">索引名</param>
		/// <param name="inStrDBOwner">拥有者</param>
		/// <returns>与索引有关的建立操作语句</returns>
		public abstract string GetIndexScript(ScriptAction inEnScriptAction, string inStrTableName, string inStrIndexName, string inStrDBOwner);

		/// <summary>
		/// 有关主健的建立操作的脚本生成
		/// </summary>
		/// <param name="inEnScriptAction">操作类型</param>
		/// <param name="inStrTableName">表名</param>
		/// <param name="inStrPrimaryKeyName">主健名</param>
		/// <param name="inStrDBOwner">拥有者</param>
		/// <returns>与主健有关的建立操作语句</returns>
		public abstract string GetPrimaryKeyScript(ScriptAction inEnScriptAction, string inStrTableName, string inStrPrimaryKeyName, string inStrDBOwner);

		/// <summary>
		/// 有关唯一约束的建立操作的脚本生成
		/// </summary>
		/// <param name="inEnScriptAction">操作类型</param>
		/// <param name="inStrTableName">表名</param>
		/// <param name="inStrUniqueName">约束名</param>
		/// <param name="inStrDBOwner">拥有者</param>
		/// <param name="strUniqueType">约束类型</param>
		/// <returns>与约束有关的建立操作语句</returns>
		public abstract string GetUniqueScript(ScriptAction inEnScriptAction, string inStrTableName, string inStrUniqueName, string strUniqueType, string inStrDBOwner);

		/// <summary>
		/// 有关外键的建立操作的脚本生成
		/// </summary>
		/// <param name="inEnScriptAction">操作类型</param>
		/// <param name="inStrTableName">表名</param>
		/// <param name="inStrForeignKeyName">外键名</param>
		/// <param name="inBIfExistPart">是否包含IF EXIST</param>
		/// <param name="inStrDBOwner">拥有者</param>
		/// <returns>与外键有关的建立操作语句</returns>
		public abstract string GetForeignKeyScript(ScriptAction inEnScriptAction, string inStrTableName, string inStrForeignKeyName, bool inBIfExistPart, string inStrDBOwner);

		/// <summary>
		/// 有关触发器的建立操作的脚本生成
		/// </summary>
		/// <param name="inEnScriptAction">操作类型</param>
		/// <param name="inStrTableName">表名</param>
		/// <param name="inStrTriggerName">触发器名</param>
		/// <param name="inStrDBOwner">拥有者</param>
		/// <returns>与触发器有关的建立操作语句</returns>
		public abstract string GetTriggerScript(ScriptAction inEnScriptAction, string inStrTableName, string inStrTriggerName, string inStrDBOwner);

		/// <summary>
		/// 有关检查约束的建立操作的脚本生成
		/// </summary>
		/// <param name="inEnScriptAction">操作类型</param>
		/// <param name="inStrTableName">表名</param>
		/// <param name="inStrCheckName">约束名</param>
		/// <param name="inStrDBOwner">拥有者</param>
		/// <returns>与表约束有关的建立操作语句</returns>
		public abstract string GetCheckScript(ScriptAction inEnScriptAction, string inStrTableName, string inStrCheckName, string inStrDBOwner);

		/// <summary>
		/// 有关默认值的建立操作的脚本生成
		/// </summary>
		/// <param name="inEnScriptAction">操作类型</param>
		/// <param name="inStrTableName">表名</param>
		/// <param name="inStrColumnName">列名</param>
		/// <param name="inStrColumnDefault">默认值名</param>
		/// <param name="inStrDBOwner">拥有者</param>
		/// <returns>与默认值有关的建立操作语句</returns>
		public abstract string GetDefaultScript(ScriptAction inEnScriptAction, string inStrTableName, string inStrColumnName, string inStrColumnDefault, string inStrDBOwner);

		/// <summary>
		/// 有关存储过程的建立操作的脚本生成
		/// </summary>
		/// <param name="inEnScriptAction">操作类型</param>
		/// <param name="inStrStoredProcedureName">存储过程名</param>
		/// <param name="inBIfExistPart">是否包含IF EXIST</param>
		/// <param name="inStrDBOwner">拥有者</param>
		/// <returns>与存储过程有关的建立操作语句</returns>
		public abstract string GetStoredProcedureScript(ScriptAction inEnScriptAction, string inStrStoredProcedureName, bool inBIfExistPart, string inStrDBOwner);

		/// <summary>
		/// 有关视图的建立操作的脚本生成
		/// </summary>
		/// <param name="inEnScriptAction">操作类型</param>
		/// <param name="inStrViewName">视图名</param>
		/// <param name="inBIfExistPart">是否包含IF EXIST</param>
		/// <param name="inStrDBOwner">拥有者</param>
		/// <returns>与试图有关的建立操作语句</returns>
		public abstract string GetViewScript(ScriptAction inEnScriptAction, string inStrViewName, bool inBIfExistPart, string inStrDBOwner);

		/// <summary>
		/// 有关自定义函数的建立操作的脚本生成
		/// </summary>
		/// <param name="inEnScriptAction">操作类型</param>
		/// <param name="inStrFunctionName">函数名</param>
		/// <param name="inBIfExistPart">是否包含IF EXIST</param>
		/// <param name="inStrDBOwner">拥有者</param>
		/// <returns>与自定义函数有关的建立操作语句</returns>
		public abstract string GetFunctionScript(ScriptAction inEnScriptAction, string inStrFunctionName, bool inBIfExistPart, string inStrDBOwner);

		/// <summary>
		/// 有关规则的建立操作的脚本生成
		/// </summary>
		/// <param name="inEnScriptAction">操作类型</param>
		/// <param name="inStrRuleName">规则名</param>
		/// <param name="inBIfExistPart">是否包含IF EXIST</param>
		/// <param name="inStrDBOwner">拥有者</param>
		/// <returns>与规则有关的建立操作语句</returns>
		public abstract string GetRuleScript(ScriptAction inEnScriptAction, string inStrRuleName, bool inBIfExistPart, string inStrDBOwner);

		/// <summary>
		/// 有关全局默认值的建立操作的脚本生成
		/// </summary>
		/// <param name="inEnScriptAction">操作类型</param>
		/// <param name="inStrGlobalDefaultName">全局默认值名</param>
		/// <param name="inBIfExistPart">是否包含IF EXIST</param>
		/// <param name="inStrDBOwner">拥有者</param>
		/// <returns>与全局默认值有关的建立操作语句</returns>
		public abstract string GetGlobalDefaultScript(ScriptAction inEnScriptAction, string inStrGlobalDefaultName, bool inBIfExistPart, string inStrDBOwner);

		/// <summary>
		/// 有关全文目录的建立操作的脚本生成
		/// </summary>
		/// <param name="inEnScriptAction">操作类型</param>
		/// <param name="inStrFTCName">全文目录名</param>
		/// <param name="inBIfExistPart">是否包含IF EXIST</param>
		/// <returns>与全文目录有关的建立操作语句</returns>
		public abstract string GetFullTextCatalogScript(ScriptAction inEnScriptAction, string inStrFTCName, bool inBIfExistPart);

		/// <summary>
		/// 有关自定义类型的建立操作的脚本生成
		/// </summary>
		/// <param name="inEnScriptAction">操作类型</param>
		/// <param name="inStrUddtName">自定义类型名</param>
		/// <param name="inBIfExistPart">是否包含IF EXIST</param>
		/// <param name="inStrDBOwner">拥有者</param>
		/// <returns>与自定义类型有关的建立操作语句</returns>
		public abstract string GetUddtScript(ScriptAction inEnScriptAction, string inStrUddtName, bool inBIfExistPart, string inStrDBOwner);

		/// <summary>
		/// 有关用户的建立操作的脚本生成
		/// </summary>
		/// <param name="inEnScriptAction">操作类型</param>
		/// <param name="inStrUserName">用户名</param>
		/// <param name="inBIfExistPart">是否包含IF EXIST</param>
		/// <returns>与用户有关的建立操作语句</returns>
		public abstract string GetUserScript(ScriptAction inEnScriptAction, string inStrUserName, bool inBIfExistPart);

		/// <summary>
		/// 有关数据库角色的建立操作的脚本生成
		/// </summary>
		/// <param name="inEnScriptAction">操作类型</param>
		/// <param name="inStrDatabaseRoleName">数据库角色名</param>
		/// <param name="inBIfExistPart">是否包含IF EXIST</param>
		/// <returns>与数据库角色有关的建立操作语句</returns>
		public abstract string GetDatabaseRoleScript(ScriptAction inEnScriptAction, string inStrDatabaseRoleName, bool inBIfExistPart);
		#endregion
	}
}
