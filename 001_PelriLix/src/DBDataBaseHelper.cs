/*
 * Holds one or two script generators, each chosen from a ServerDB's database type: SQL Server gets
 * DBDataBaseSql and Oracle gets DBDataBaseOracle. The single-argument constructor leaves the
 * compare generator null, and the properties can replace either generator later.
 */
namespace PelriLix
{
	internal class DBDataBaseHelper
	{
		private DBDataBaseGenerate m_DBBaseDataBase;

		private DBDataBaseGenerate m_DBCompareDataBase;
		public DBDataBaseHelper(ServerDB inServerBaseDB, ServerDB inServerCompareDB)
		{
			m_DBBaseDataBase = this.GetDataBase(inServerBaseDB);
			m_DBCompareDataBase = this.GetDataBase(inServerCompareDB);
		}

		public DBDataBaseHelper(ServerDB inServerDB)
		{
			m_DBBaseDataBase = this.GetDataBase(inServerDB);
			m_DBCompareDataBase = null;
		}

		/// <summary>
		/// Any database type other than these two matches no case, so the method returns null and
		/// that null is what gets stored in the field.
		/// </summary>
		public DBDataBaseGenerate GetDataBase(ServerDB inServerDB)
		{
			DBDataBaseGenerate dbDataBaseGenerate=null;
			
			switch(inServerDB.EnDataBaseType)
			{
				case DataBaseType.SqlServer:
					dbDataBaseGenerate = new DBDataBaseSql(inServerDB);
					break;
				case DataBaseType.Oracle:
					dbDataBaseGenerate = new DBDataBaseOracle(inServerDB);
					break;
			
			}
			return dbDataBaseGenerate;
		}

		#region

		public DBDataBaseGenerate BaseDBScript
		{
			set
			{
				m_DBBaseDataBase = value;
			}

			get
			{
				return m_DBBaseDataBase;
			}
		}

		public DBDataBaseGenerate CompareDBScript
		{
			set
			{
				m_DBCompareDataBase = value;
			}

			get
			{
				return m_DBCompareDataBase;
			}
		}

		
		#endregion
	}
}
