/*
 * Runs SQL Server commands for the licensing code, opening a new SqlConnection from
 * connectionString for each call and closing it before returning. Most methods catch failures, log
 * them through ApplicationLog and return null, an empty dataset or false. ExecuteNonQuery has no
 * handler, so its exceptions reach the caller.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

namespace QuadeRo
{
	public class DBUtil
	{

		public string connectionString;
		public string servername;

		public DBUtil(string connectionStr,string servername)
		{
			connectionString=connectionStr;
			this.servername=servername;
			
		}
		public DBUtil(string connectionStr)
		{
			connectionString=connectionStr;
		}
		public DBDSTableData SPCompareTableData(string inStrBaseServerName,string inStrBasePassword,string inStrBaseUser,bool inBNTBaseAuthentication,ref int iRetVal)
		{

			DBDSTableData _DSdata=new DBDSTableData();
			SqlConnection cnn=new SqlConnection(connectionString);
			// Open sits outside the try, so a connection failure propagates to the caller instead
			// of being logged.
			cnn.Open();
			try
			{
				SqlCommand _dbcmd=new SqlCommand();
				_dbcmd.CommandText="[up_get_licensed_server_details]";

				_dbcmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((System.Byte)(10)), ((System.Byte)(0)), "", System.Data.DataRowVersion.Current, null));
				_dbcmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@inServerName", System.Data.SqlDbType.NVarChar, 128)).Value=inStrBaseServerName;
				_dbcmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@inUserName", System.Data.SqlDbType.NVarChar, 128)).Value=inStrBaseUser;
				_dbcmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@inPassword", System.Data.SqlDbType.NVarChar, 128)).Value=inStrBasePassword;
				_dbcmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@inIsNTAuthentication", System.Data.SqlDbType.Bit, 1)).Value=inBNTBaseAuthentication;
				_dbcmd.Connection=cnn;
				_dbcmd.CommandType=CommandType.StoredProcedure;
				SqlDataAdapter _da=new SqlDataAdapter(_dbcmd);
				// The adapter names successive result sets Table, Table1 and Table2; these
				// mappings send them, with renamed columns, into the SqlParam, SqlParamCustom and
				// SqlParamMac tables of the typed dataset.
				DataTableMapping dbmap=_da.TableMappings.Add("Table","SqlParam");
				
				dbmap.ColumnMappings.Add("Index","Index");
				dbmap.ColumnMappings.Add("Name","Name");
				dbmap.ColumnMappings.Add("Internal_Value","InternalValue");
				dbmap.ColumnMappings.Add("Character_Value","CharacterValue");
				dbmap=_da.TableMappings.Add("Table1","SqlParamCustom");
				dbmap.ColumnMappings.Add("Name","Name");
				dbmap.ColumnMappings.Add("Character_Value","CharacterValue");
				dbmap=_da.TableMappings.Add("Table2","SqlParamMac");
				dbmap.ColumnMappings.Add("Column1","CharacterValue");
				
				_da.Fill(_DSdata);
				// The return value is populated only after Fill has read all result sets; if
				// anything above throws, iRetVal keeps the caller's value and a partly filled
				// dataset is returned.
				iRetVal=(int)_dbcmd.Parameters["@RETURN_VALUE"].Value;
			}
		
			catch(Exception e1)
			{
				ApplicationLog.WriteError(e1.Message+Environment.NewLine+"SPCompareTableData");
			}
			finally
			{
				cnn.Close();
			}
			return _DSdata;
		}
        

		public int ExecuteNonQuery(string sql)
		{
			SqlConnection cnn=new SqlConnection(connectionString);
			cnn.Open();
			SqlCommand cmd=new SqlCommand(sql);
			cmd.Connection=cnn;
			cmd.CommandType=CommandType.Text;
			int res=cmd.ExecuteNonQuery();
			cnn.Close();
			return res;

		}

		public DataTable GetQuery(string sql)
		{
			SqlConnection cnn=null;
			SqlCommand cmd=null;

			DataSet ds=null;
			SqlDataAdapter da=null;
			DataTable result=null;
			
			try
			{
				cnn=new SqlConnection(connectionString);
				cnn.Open();
				cmd=new SqlCommand(sql);
				cmd.Connection=cnn;
				cmd.CommandType=CommandType.Text;
				ds=new DataSet();
				da=new SqlDataAdapter(cmd);
				da.Fill(ds);
				// Only the last result set is kept, so a batch of two SELECTs returns the second
				// one's rows; a batch with no result set makes the index -1, which throws and
				// yields null.
				result=ds.Tables[ds.Tables.Count-1];
			}
		
			catch(Exception e1)
			{
				ApplicationLog.WriteError(e1.Message+Environment.NewLine+"GetQuery");
			}

			finally
			{
				if(cnn.State.ToString()!="Closed")
				   cnn.Close();
			}
			return result;
			
		}
		public DataTable SPGetQuery(SqlCommand cmd)
		{
			SqlConnection cnn=null;
			
			DataSet ds=null;
			
			
			try
			{
				cnn=new SqlConnection(connectionString);
				cnn.Open();
				// The caller's command is changed in place: its connection and CommandType are
				// overwritten, so it need only carry CommandText and parameters.
				cmd.Connection=cnn;
				cmd.CommandType=CommandType.StoredProcedure;
				ds=new DataSet();
				SqlDataAdapter da=new SqlDataAdapter(cmd);
				da.Fill(ds);
			}
		
			catch(Exception e1)
			{
				ApplicationLog.WriteError(e1.Message+Environment.NewLine+"Proc:"+cmd.CommandText);
				ds=null;
			}

			finally
			{
				if(cnn.State.ToString()!="Closed")
					cnn.Close();
			}
			if(ds==null)
				return null;
			DataTable result=ds.Tables[ds.Tables.Count-1];
			return result;
			
		}


		public byte[] GetQueryBinary(string sql)
		{
			
			byte[] theData=null;
			SqlConnection cnn=null;
			
			try
			{
				cnn = new SqlConnection(connectionString);
				SqlCommand cmd = new SqlCommand (sql, cnn);
				
				cmd.Connection=cnn;
				cmd.CommandType=CommandType.Text;
				SqlDataReader rdr = null;
				
				
				
				cnn.Open();
				
				rdr = cmd.ExecuteReader();

				// Each row overwrites theData with its third column, so the last row wins and no
				// rows leave null; a DBNull there fails the cast, and the value from earlier rows,
				// if any, is returned.
				while (rdr.Read()) 
				{
					// Get BLOB Data On position 2
					
					theData = (byte[]) rdr.GetValue(2);
					
				} 
			}
		
			catch(Exception e1)
			{
				
				ApplicationLog.WriteError(e1.Message);
				
			}

			finally
			{
				if(cnn.State.ToString()!="Closed")
					cnn.Close();
			}
		

			return theData;

		}

		/// <summary>
		/// Like ExecuteNonQuery, but it logs a failure and returns false instead of throwing, and
		/// it discards the affected-row count.
		/// </summary>
		public bool ExecuteNonQuery2(string cmdtxt)
		{
			bool isDone=true;
			SqlConnection cnn=null;
			try
			{
				cnn=new SqlConnection(connectionString);
				cnn.Open();
				SqlCommand cmd=new SqlCommand(cmdtxt,cnn);
				cmd.ExecuteNonQuery();
			}
		
			catch(Exception e1)
			{
				ApplicationLog.WriteError(e1.Message);
				isDone=false;
			}

			finally
			{
				if(cnn.State.ToString()!="Closed")
					cnn.Close();
			}
			return isDone;
		}


	}
}
