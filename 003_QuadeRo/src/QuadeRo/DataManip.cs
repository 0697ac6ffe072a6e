/*
 * Keeps license data in tblLicense, one row per LicType. The XML is encrypted by a Rijndael
 * SymmCrypto built from the given key and IV and is read back through DBUtil with SQL text built
 * in the SQLs region. Other calls read configuration values from a stored procedure, the server
 * clock and a network address string. With Rijndael's defaults, the key must be 16, 24 or 32 ASCII
 * characters and the IV 16, or the first encryption or decryption throws.
 */
using System;
using Extreme.Framework.Security;
using System.Data;
using System.Text;
namespace QuadeRo
{
internal class DataManip
	{
		#region Consts
		public const string TBL_NAME="tblLicense";
		public const string COL_TYPE="TypeID";
		public const string COL_LICNESE="LicenseXML";
		private const string SP_LICENCE="up_get_license";
		private const string SP_GET_SERVER_DETAIL="up_get_licensed_server_details";
		private const string PWD="<DB_PASSWORD>";
		private const string UID="garraNoUser";
		private const string IDPWD="<LICENSE_KEY>";
		#endregion Consts
		#region Memebers
		public DBUtil mDBUtil;
		public SymmCrypto mEncrypt;

		private string Key;
		private string IV;

		/// <summary>
		/// Set only by the four-argument constructor and passed to the stored procedure by the
		/// two-argument GetSqlParam, so it is null otherwise.
		/// </summary>
		private string servername;
		#endregion Memebers
		#region Constructors
		public DataManip(string connectionStr,string sKey,string sIV)
		{
			mDBUtil=new DBUtil(connectionStr);
			mEncrypt=new SymmCrypto(SymmProvEnum.Rijndael,sKey,sIV);
			Key=sKey;
			IV=sIV;
		}

		public DataManip(string connectionStr,string servername,string sKey,string sIV)
		{
			mDBUtil=new DBUtil(connectionStr,servername);
			mEncrypt=new SymmCrypto(SymmProvEnum.Rijndael,sKey,sIV);
			this.servername=servername;
			Key=sKey;
			IV=sIV;
		}


		#endregion Constructors
		#region Functions

		
		public int SetLicense(LicType iTypeID,string sLicenseXML)
		{
			string licenseXMLEncrypted=mEncrypt.Encrypting(sLicenseXML);
			// Returns the affected-row count, so 0 means no row exists for that type and
			// InsLicense is needed instead.
			int res=mDBUtil.ExecuteNonQuery(SQL_Update(iTypeID,licenseXMLEncrypted));
			return res;
		}
		public int InsLicense(LicType iTypeID,string sLicenseXML)
		{
			string licenseXMLEncrypted=mEncrypt.Encrypting(sLicenseXML);
			int res=mDBUtil.ExecuteNonQuery(SQL_Insert(iTypeID,licenseXMLEncrypted));
			return res;
		}
		public void AlterSPLicence(string sXML)
		{
			string _strsql=string.Empty;
			_strsql+="ALTER  PROCEDURE "+SP_LICENCE;
			_strsql+=" AS ";
			_strsql+="declare @a varchar(2000) ";
			// Quotes are doubled so the XML stays inside the literal; the procedure then returns
			// it as its one value, cut at 2000 characters by the varchar.
			_strsql+="set @a='"+(sXML==null?null:sXML.Replace("'","''"))+"' ";
			_strsql+="select @a ";
			bool res=mDBUtil.ExecuteNonQuery2(_strsql);
		}

		public string GetLicense(LicType iTypeID,bool Encrypted)
		{
			string licenseXML=null;
			try
			{
				DataTable licenseTable=mDBUtil.GetQuery(SQL_Select(iTypeID));
				if(licenseTable.Rows.Count>0)
				{
					DataRow row=licenseTable.Rows[0];
					licenseXML=row[COL_LICNESE].ToString();
					// True returns the stored Base64 ciphertext untouched; no row, a null table
					// from GetQuery or a failed decryption all end in null.
					if(Encrypted)
						return licenseXML;
					return mEncrypt.Decrypting(licenseXML);
				}
				else return null;
			}
			catch(Exception e)
			{
				ApplicationLog.WriteError(e.Message.ToString()+Environment.NewLine+"GetSPLicense");
				return null;
			}
		}
		public string GetSPLicense(bool inEncrypt)
		{
			byte[] bInRes=null;
			try
			{
				
				bInRes=mDBUtil.GetQueryBinary(SQL_Select(LicType.LicDetails));
				// Column 2 of the LicDetails row passes through RC4EncryptorDecryptor, keyed with
				// the bytes of IDPWD in code page 1255. The result is decoded with the same code
				// page, so each byte maps back to one character.
				RC4EncryptorDecryptor myRc=new RC4EncryptorDecryptor(Encoding.GetEncoding(1255).GetBytes(IDPWD));
				byte[] bR;
				bR=myRc.encryptDecryptString(bInRes);


				string strRes=Encoding.GetEncoding(1255).GetString(bR);
				if(inEncrypt)
					return mEncrypt.Encrypting(strRes);
				else 
					return strRes;
			}
			catch(Exception e)
			{
				ApplicationLog.WriteError(e.Message.ToString()+Environment.NewLine+"GetSPLicense");
				return null;
			}
		}
		public object GetSqlParam(enSQlparam param,bool inNTAuto)
		{
			string sParam=param.ToString();
			string strRetVal=string.Empty;
			int iRetVal=0;
			// Enum names are matched without underscores, so a member named A_B is looked up as
			// AB.
			sParam=sParam.Replace("_","");
			try
			{
				DBDSTableData _dbTableData=mDBUtil.SPCompareTableData(servername,DataManip.PWD,DataManip.UID,inNTAuto,ref iRetVal);
				DBDSTableData.SqlParamDataTable dtSqlParam=_dbTableData.SqlParam;
				DBDSTableData.SqlParamCustomDataTable dtSqlParamCustom=_dbTableData.SqlParamCustom;
				// SqlParam rows are searched before SqlParamCustom, so a name in both returns the
				// SqlParam value; no match or any error returns an empty string.
				foreach(DBDSTableData.SqlParamRow _dbDSParam in dtSqlParam.Rows)
				{
					if(_dbDSParam.Name.CompareTo(sParam)==0)
					{
						strRetVal=_dbDSParam.CharacterValue;
						return strRetVal;
					}
				}
				foreach(DBDSTableData.SqlParamCustomRow _dbDSParamCustom in dtSqlParamCustom.Rows)
				{
					if(_dbDSParamCustom.Name.CompareTo(sParam)==0)
					{
						strRetVal=_dbDSParamCustom.CharacterValue;
						return strRetVal;
					}
				}
			}
			catch(Exception ex)
			{
				ApplicationLog.WriteError(ex.Message.ToString()+Environment.NewLine+"GetSqlParam");
			}
			return strRetVal;
		}
		public object GetSqlParam(enSQlparam param,string inServername,string inUser,string inPassword,bool IsNtAuto)
		{
			string sParam=param.ToString();
			string strRetVal=string.Empty;
			int iRetVal=0;
			sParam=sParam.Replace("_","");
			try
			{
				// Unlike the overload above, the caller supplies the credentials, and only the
				// SqlParam table is searched.
				DBDSTableData _dbTableData=mDBUtil.SPCompareTableData(inServername,inPassword,inUser,IsNtAuto,ref iRetVal);
				DBDSTableData.SqlParamDataTable dtSqlParam=_dbTableData.SqlParam;
				foreach(DBDSTableData.SqlParamRow _dbDSParam in dtSqlParam.Rows)
				{
					if(_dbDSParam.Name.CompareTo(sParam)==0)
					{
						strRetVal=_dbDSParam.CharacterValue;
						return strRetVal;
					}
				}
				return strRetVal;
			}
			catch(Exception ex)
			{
				ApplicationLog.WriteError(ex.Message.ToString()+Environment.NewLine+"GetSqlParam");
				return strRetVal;
			}
		}
		public DateTime GetServerDate()
		{
			DataTable serverDate=mDBUtil.GetQuery(SQL_GetDate());
			// There is no error handling here: a failed query leaves serverDate null and this
			// throws. Milliseconds are dropped because only whole parts are selected.
			DataRow row =serverDate.Rows[0];
			DateTime dResult=
				new DateTime(Convert.ToInt32(row["YEAR"]),Convert.ToInt32(row["MONTH"]),Convert.ToInt32(row["DAY"]),
							Convert.ToInt32(row["HOUR"]),Convert.ToInt32(row["MINUTE"]),Convert.ToInt32(row["SECOND"]));
			return dResult;

		}

		public string getMacAddress()
		{

			string strRetVal;
				System.Data.SqlClient.SqlCommand _dbTableData=new System.Data.SqlClient.SqlCommand();
			
			_dbTableData.CommandType=System.Data.CommandType.StoredProcedure;

			try
			 {
				 _dbTableData.CommandText="up_get_licensed_server_netapi";
				 // Any failure here, including a null or empty result, falls through to the second
				 // procedure on the same command object, which needs only its CommandText changed.
				 strRetVal=mDBUtil.SPGetQuery(_dbTableData).Rows[0][0].ToString();
			 }
			catch(Exception ex)
				
			
			{
				ApplicationLog.WriteError(ex.Message);
				try
				{
					_dbTableData.CommandText="up_get_licensed_server_netconfig";
					string m_adr=mDBUtil.SPGetQuery(_dbTableData).Rows[0][0].ToString();
					strRetVal=m_adr.Replace("-"," ");
				}
				catch(Exception ex1)
				{
					ApplicationLog.WriteError(ex1.Message);
					
					// An empty string means neither procedure produced an address.
					strRetVal=string.Empty;
				}
			}
			
			return strRetVal;
		}
		#endregion Functions

		#region SQLs
		private string SQL_GetDate()
		{
			string sql=string.Empty;
			sql+="SELECT ";
			sql+="[YEAR] = DATEPART(yy,GetDate()), ";
			sql+="[MONTH] = DATEPART(mm,GetDate()), ";
			sql+="[DAY] = DATEPART(dd,GetDate()), ";
			sql+="[HOUR] = DATEPART(hh,GetDate()), ";
			sql+="[MINUTE] = DATEPART(mi,GetDate()), ";
			sql+="[SECOND] = DATEPART(s,GetDate()) ";
			return sql;
		}
		
		private string SQL_Update(LicType iType,string sLicenseXML)
		{
			string strSQL=null;
			strSQL+="UPDATE "+TBL_NAME+" ";
			// strSQL starts as null, and C# string concatenation treats null as empty, so the text
			// begins with UPDATE.
			strSQL+="SET "+COL_LICNESE+"='"+(sLicenseXML==null?null:sLicenseXML.Replace("'","''"))+"' ";
			strSQL+="WHERE "+DataManip.COL_TYPE+"="+((int)(iType)).ToString();
			return strSQL;
		}
		private string SQL_Insert(LicType iType,string sLicenseXML)
		{
			string strSQL=null;
			strSQL+="INSERT "+DataManip.TBL_NAME+"("+DataManip.COL_TYPE+", "+DataManip.COL_LICNESE+")";
			strSQL+=" values("+((int)(iType)).ToString()+",'"+(sLicenseXML==null?null:sLicenseXML.Replace("'","''"))+"')";

			return strSQL;
		}
		
		private string SQL_Delete(LicType iType)
		{
			return "DELETE FROM "+DataManip.TBL_NAME+" WHERE "+DataManip.COL_TYPE+"="+((int)(iType)).ToString();
		}
		private string SQL_Select(LicType iType)
		{
			return "SELECT * FROM "+DataManip.TBL_NAME+" WHERE "+DataManip.COL_TYPE+"="+((int)(iType)).ToString();
		}
		private string SQL_Select()
		{
			return "SELECT * FROM "+DataManip.TBL_NAME;
		}
		#endregion SQLs
	}
}
