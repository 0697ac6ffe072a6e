/*
 * Pairs a string key with a string value so that the pairs can be sorted by the value read as an
 * integer.
 */
using System;

namespace PelriLix
{
	//用于将HashTable中的KEY与VALUE组成一组对象，以便用于排序
	public class ComparablePair:IComparable
	{
		private string strKey;
		private string strVal;
		public ComparablePair(string strKey,string strVal)
		{
			this.strKey=strKey;
			this.strVal=strVal;
		}
		public string Key
		{
			get
			{
				return strKey;
			}
			set
			{
				strKey=value;
			}
		}
		public string Value
		{
			get
			{
				return strVal;
			}
			set
			{
				strVal=value;
			}
		}
		//实现IComparable接囗中的CompareTo方法
		int IComparable.CompareTo(object obj)
		{
			ComparablePair objPair=(ComparablePair)obj;
			// Values compare as numbers, so "9" sorts before "10"; a null value converts to 0, and
			// text that is not a number throws FormatException.
			if (Convert.ToInt32(strVal)>Convert.ToInt32(objPair.strVal))
			{
				return 1;
			}
			else if (Convert.ToInt32(strVal)<Convert.ToInt32(objPair.strVal))
			{
				return -1;
			}
			else
			{
				return 0;
			}
		}
	}
}
