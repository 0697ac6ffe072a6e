using System.Collections;
using System.Data;

namespace PelriLix
{
	/// <summary>
	/// Result of one table data comparison: the result set, the two table names, the current
	/// position and the rows the user checked.
	/// </summary>
	public class DataComparisonEntity
	{
		private DataSet m_dsDataComparisonResult;
		private string m_strBaseTableName;
		private string m_strComparedTableName;
		private int m_iBookMark;
		private ArrayList m_alCheckedItems;

		public DataComparisonEntity()
		{
		}

		public DataSet DataComparisonResult
		{
			get { return m_dsDataComparisonResult; }
			set { m_dsDataComparisonResult = value; }
		}

		public string BaseTableName
		{
			get { return m_strBaseTableName; }
			set { m_strBaseTableName = value; }
		}

		public string ComparedTableName
		{
			get { return m_strComparedTableName; }
			set { m_strComparedTableName = value; }
		}

		public int BookMark
		{
			get { return m_iBookMark; }
			set { m_iBookMark = value; }
		}

		public ArrayList CheckedItems
		{
			get { return m_alCheckedItems; }
			set { m_alCheckedItems = value; }
		}
	}
}
