/*
 * Wraps a QuadeRo.Licensing object in one shared instance that checks, registers and reports the
 * product licence against the SQL server named by SQLDataManager. Reconnect builds the licensing
 * object, and many members read m_Licensing, so it must have succeeded first. checkLicense and
 * updateLicense walk the licence result codes, may open the registration dialog, then check again;
 * both raise ChangeLicenseStatus on every exit, and checkLicense also tests version compatibility.
 * The last result code and message are kept in m_enLicense and m_strDescription. Most string and
 * count properties log a failed lookup and return empty text or -1, while ExpiredDate and
 * SupportExpirationDate rethrow.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using QuadeRo;

namespace PelriLix
{
	[Serializable]  
	public class PelriLixLicense
	{
		public delegate void ChangeLicenseStatusEventHandler ( object sender, EventArgs e ) ;
		/// <summary>
		/// Every licence check or update raises this with a null EventArgs once it finishes,
		/// whatever the outcome, so handlers must not rely on e.
		/// </summary>
		public event ChangeLicenseStatusEventHandler ChangeLicenseStatus ;
		
		/// <summary>
		/// The constructor is private, so this lazily created field holds the only instance.
		/// </summary>
		private static PelriLixLicense m_PelriLixLicense = null ;
		
		/// <summary>
		/// Creating the instance runs Reconnect; if that throws, the exception reaches the caller,
		/// the field stays null, and a later call tries again.
		/// </summary>
		public static PelriLixLicense InitSingelton ( )
		{
			try
			{
				if ( m_PelriLixLicense == null )
				{
					m_PelriLixLicense = new PelriLixLicense ( ) ;
				}
			}
			catch ( System.Exception Ex )
			{
				throw Ex ;
			}

			return ( m_PelriLixLicense ) ;
		}
		
		protected virtual void OnChangeLicenseStatus ( EventArgs e ) 
		{
			
			if ( ChangeLicenseStatus != null )
			{
				ChangeLicenseStatus ( this, e ) ;
			}


		}
		
		/*
		 * Get License return values...
		 */
		public QuadeRo.enLicRet LicenseReturnCode
		{
			get 
			{
				return ( m_enLicense ) ;
			}
		}
		
		public string LicenseReturnMessge
		{
			get
			{
				return ( m_strDescription ) ;
			}
		}

		/*
		 * Returns client-server version compatibility
		 */
		public VersionCompatibility EnumVersionCompatibility
		{
			// Starts as None and is overwritten by each checkCompatibility call, which tests it
			// with & against three Ok flags.
			get 
			{
				return ( m_enVersionCompatibility ) ;
			}
			set
			{
				m_enVersionCompatibility = value ;
			}
		}

		/// <summary>
		/// Returns 0 when the licence is anything other than Ok. It also returns 0 when
		/// the lookup throws, and in that case it shows a message box, so reading this property can
		/// block on UI.
		/// </summary>
		public int Features
		{
			get 
			{
				int iRes = 0 ;
				String strDescription = String.Empty ;

				try
				{
					QuadeRo.enLicRet enlRet ;
					// A local description is used, so reading Features leaves LicenseReturnMessge
					// unchanged.
					enlRet = m_Licensing.CheckLicense ( out strDescription );
					if ( enlRet != enLicRet.Ok )
					{
						return iRes ;
					}
					iRes = m_Licensing.GetFeatures () ;
				}
				catch ( System.Exception Ex )
				{
					ApplicationLog.WriteInfo( Ex );
					MessageBox.Show( "Cannot locate a valid license.\nUnable to load garraNo application.\nPlease contact sales@garraNo.example in order to obtain a license.", 
						Util.APPLICANION_NAME + " License Warning" );
				}
				return iRes ;

			}
		}
		//---------------------------------------------------------------------
		private PelriLixLicense ()
		{
			// The licensing object is built right away, so an instance never exists without a
			// connected m_Licensing.
			try
			{
				m_enVersionCompatibility = VersionCompatibility.None ;
				Reconnect () ;
			}
			catch ( System.Exception Ex )
			{
				throw Ex ;
			}
		}

		//---------------------------------------------------------------------
		/*
		 * This method updates the license object with the new licence data. 
		 * It must be called after obtaining new license data ,if we wish
		 * to re-display the license dialog box...
		 */
		public bool Update ( Form inFrm )
		{
			// Rebuilds the licensing object so newly stored licence data is read, then runs the
			// full checkLicense flow, which may show dialogs owned by inFrm; a Reconnect failure
			// is rethrown rather than turned into false.
			bool bRes = false ;
			try
			{
				/*
				 * Update the connection
				 */
				Reconnect  ();
				bRes = checkLicense ( inFrm ) ;


			}
			catch ( System.Exception Ex )
			{
				throw Ex ;
			}
			return bRes ;
		}
		//---------------------------------------------------------------------
		/*
		 * This method re-connects to the license object + re-creates the license object
		 * in the case we need to update data.
		 */
		public void Reconnect ()
		{
			// Server name and connection string are read on each call, so Reconnect uses whatever
			// SQLDataManager holds at that moment; the name is lower-cased first.
			string strServerName = SQLDataManager.ServerName.ToLower();
			string strConnectionString = SQLDataManager.ConnectionString;
			
			// Every connection is made with the Pro application type.
			enLicAppType enAppType = QuadeRo.enLicAppType.Pro ;
			try
			{
				// Replaces any previous licensing object, passing the product version and
				// error-level tracing.
				m_Licensing  = new QuadeRo.Licensing ( strServerName , 
													strConnectionString , 
													"aaaa1111wwwweeee" , 
													"aaaassssggggeeee" ,
													enAppType , 
													Application.ProductVersion.ToString()	,
													TraceLevel.Error		);

				m_strDescription = String.Empty ;


			}
			catch ( System.Exception Ex )
			{
				// On failure the Err code and a fixed message are stored before rethrowing, so
				// LicenseReturnCode and LicenseReturnMessge describe the failure.
				m_enLicense = QuadeRo.enLicRet.Err ;
				ApplicationLog.WriteInfo( Ex );
				m_strDescription = "Cannot locate a valid license.\nUnable to load garraNo application.\nPlease contact sales@garraNo.example in order to obtain a license.";
				throw Ex ;
	
			}
		}
		//---------------------------------------------------------------------
		/* Tmp license check...
		 * 
		 */
		public bool checkLicenseTmp ( frmSplesh frmSplh )
		{
			// Returns true only while a fixed cutoff has not passed by both the local clock and
			// the SQL server clock; an empty result from the server query counts as failure.
			System.Data.DataTable tableToday ;
			System.DateTime dtTtlTill = new DateTime ( 2003, 12, 21 ) ;
			System.DateTime dtToday ;
			bool bRes = false ;

			if ( dtTtlTill < DateTime.Now )
			{
				return bRes ;
			}

			tableToday = SQLDataManager.GetQuery ( "Select Getdate()") ;
			if ( tableToday.Rows.Count == 0 )
			{
				return bRes ;
			}

			// Row zero, column zero holds the server time returned by Getdate(); the cast expects
			// a DateTime.
			dtToday = ( System.DateTime )tableToday.Rows[0][0] ;

			if ( dtTtlTill < dtToday )
			{
				return bRes ;
			}
			bRes = true ;
			return bRes ;
		}
		//---------------------------------------------------------------------
		public bool checkCompatibility ()
		{
			// Succeeds only when all three pairwise Ok flags are set. Each missing flag appends a
			// new line and a message to m_strDescription, so earlier licence text is kept and
			// mismatches add up; with OkClientController set and both repository flags clear, two
			// lines are appended and false is returned.
			this.EnumVersionCompatibility = SQLDataManager.CheckVersionCompatibility( );

			if ( ( this.EnumVersionCompatibility & VersionCompatibility.OkClientController ) == 0 ||
				( this.EnumVersionCompatibility & VersionCompatibility.OkClientRepository ) == 0 ||
				( this.EnumVersionCompatibility & VersionCompatibility.OkControllerRepository ) == 0 )
			{
				if ( ( this.EnumVersionCompatibility & VersionCompatibility.OkClientController ) == 0 )
				{
					this.m_strDescription += System.Environment.NewLine ;
					this.m_strDescription += "The garraNo client version does not match the garraNo server components on the SQL server.";
				}
				if ( ( this.EnumVersionCompatibility & VersionCompatibility.OkClientRepository ) == 0 )
				{
					this.m_strDescription  += System.Environment.NewLine ;
					this.m_strDescription  +=	"The garraNo client version does not match the repository database components on the SQL server.";
				}
				if (  ( this.EnumVersionCompatibility & VersionCompatibility.OkControllerRepository ) == 0 )
				{
					this.m_strDescription  += System.Environment.NewLine ;
					this.m_strDescription  +=	"The garraNo server components do not match the repository database components on the SQL server.";
				}

				
				return false ;

			}

			return true ;
		}


		/// <summary>
		/// An Ok licence takes a client slot through IncreseClient, then shows any time-limit
		/// notice. Expired fails at once. Any other code opens the registration dialog on inFrm;
		/// once the user confirms, the licence is checked again and a client slot taken. Exceptions
		/// are logged, their message stored, and false returned. Paths that pass the licence end by
		/// returning checkCompatibility.
		/// </summary>
		public bool checkLicense ( Form inFrm )
		{
			/*
			 * Reset the description 
			 */
			m_strDescription = String.Empty ;
			try
			{
					m_strDescription = String.Empty ;
					// CheckLicense writes its description straight into m_strDescription, so each
					// licensing call replaces the message from the step before.
					m_enLicense = m_Licensing.CheckLicense ( out m_strDescription );

					if ( m_enLicense == QuadeRo.enLicRet.Ok )
					{
						// The IncreseClient code replaces the CheckLicense result, so
						// LicenseReturnCode afterwards reflects the client increment.
						m_enLicense = m_Licensing.IncreseClient ( out m_strDescription ) ;
						if ( m_enLicense != QuadeRo.enLicRet.Ok )
						{
							OnChangeLicenseStatus ( null ) ;
							return false ;
						}
						
						CheckXTimeLimit () ;
						
						// The event fires before checkCompatibility runs, so handlers that read
						// LicenseReturnMessge here see no version mismatch lines yet.
						OnChangeLicenseStatus ( null ) ;
						return ( checkCompatibility () ) ;
					}
					else
					{
						if ( enLicRet.Expired == m_enLicense )
						{
							OnChangeLicenseStatus ( null ) ;
							return false ;
						}
						// This is always true here, because the branch is only reached when the
						// licence is not Ok, so the else below never runs.
						if ( m_enLicense != QuadeRo.enLicRet.Ok )
						{
							frmLicenseRegistration frmLicReg = new frmLicenseRegistration( m_Licensing, inFrm ) ;
							// Modal dialog owned by inFrm; only Cancel counts as giving up, and
							// any other result goes on to check the licence again.
							DialogResult isLicenseValid  = frmLicReg.ShowDialog( inFrm ) ;

							if (  isLicenseValid == DialogResult.Cancel	)
							{
								/*
								 * We need to reload is license since the license window has
								 * closed
								 */
								m_strDescription = string.Empty ;
								OnChangeLicenseStatus ( null ) ;
								return false ;
								
							}

							// The dialog was given m_Licensing, so the licence is read again after
							// it closes.
							m_enLicense = m_Licensing.CheckLicense ( out m_strDescription );

							if ( m_enLicense != QuadeRo.enLicRet.Ok )
							{
								OnChangeLicenseStatus ( null ) ;
								return false ;
							}
							/*
							 * In case the license registration was valid, we need to 
							 * perfrom an increase client DB License so we will be able to cover a new server being added...
							 */
							m_enLicense = m_Licensing.IncreseClient ( out m_strDescription ) ;
							if ( m_enLicense != QuadeRo.enLicRet.Ok	)
							{
								OnChangeLicenseStatus ( null ) ;
								return false ;
							}
						
						
						}
						else
						{
							OnChangeLicenseStatus ( null ) ;
							return false ;
						}
					}
				
				/*
				 * If we are here we are after successful license approval
				 * we need to check if there is a X check time....
				 */
				CheckXTimeLimit () ;
			}
			catch ( System.Exception Ex )
			{
				ApplicationLog.WriteInfo( Ex ) ;
				m_strDescription = Ex.Message ;
				OnChangeLicenseStatus ( null ) ;
				return false ;

			}
			OnChangeLicenseStatus ( null ) ;
			// Can still be false even though the licence passed, when the version components do
			// not match.
			return ( checkCompatibility () ) ; 
		}

		private QuadeRo.enLicRet m_enLicense ;
		/// <summary>
		/// Last message from the licensing calls; several methods overwrite it through out
		/// parameters, and checkCompatibility appends to it.
		/// </summary>
		private string m_strDescription ;
		private QuadeRo.Licensing m_Licensing;
		private VersionCompatibility m_enVersionCompatibility;
		//---------------------------------------------------------------------
		public void CheckXTimeLimit ()
		{
			// Overwrites m_strDescription on every call, so after checkLicense the message is the
			// time-limit text rather than the IncreseClient text.
			QuadeRo.enLicRet enLicRet = m_Licensing.GetXTimeLimit ( out m_strDescription ) ;
			
			// The local enLicRet hides the enum type name in this method, so the enum values are
			// written with the QuadeRo prefix. The notice appears only for the two limit codes on
			// a licence whose holder text matches the literal below.
			if ( enLicRet.Equals ( QuadeRo.enLicRet.XDayTrailLimit ) || enLicRet == QuadeRo.enLicRet.XDayPurchesLimit ) 
			{
				if ( m_Licensing.GetLicenseto == "freeware via web service" )
				{
					// Modal expiration notice showing the time-limit message and the licence ID.
					frmExpirationMessage frmMsg = new frmExpirationMessage( m_strDescription, m_Licensing.GetENCLicenseID ) ;
					frmMsg.StartPosition	= FormStartPosition.CenterParent ;
					frmMsg.ShowInTaskbar	= true ;
					frmMsg.ShowDialog () ;
					
				}
			}
		}//---------------------------------------------------------------------
		public string getLicenseID ()
		{
			return ( m_Licensing.GetENCLicenseID ) ;
		}
		//---------------------------------------------------------------------
		public string getLicenseUsageData ()
		{
			// Builds a semicolon-separated string of used CPUs, clients and servers, each computed
			// as maximum minus remaining, followed by the number of servers found in the SQL-DMO
			// server groups. With 4 CPUs and 3 left, 5 clients and 3 left, 2 servers and 1 left,
			// and 2 DMO servers, the result is 1;2;1;2.
			string strCpu;
			string strClient ;
			string strServer ;

			int iLicVal ;
			
			iLicVal = (  this.m_Licensing.GetMaxCpu - this.m_Licensing.GetCpusLeft ) ;
			strCpu  = iLicVal.ToString () ;
			iLicVal = ( this.m_Licensing.GetMaxClient - this.m_Licensing.GetClientsLeft ) ;
			strClient = iLicVal.ToString () ;
			iLicVal = ( this.m_Licensing.GetMaxServer - this.m_Licensing.GetServersLeft  ) ;
			strServer = iLicVal.ToString () ;
			/*
			 * Verify actual servers count on machine agains the users usage
			 */
			int iServerCount = 0 ;
			SQLDMO.Application sqlApp  = new SQLDMO.ApplicationClass () ;
			Util.GetDMOServerNumber ( ref iServerCount , sqlApp.ServerGroups ) ;


			return ( string.Format ( "{0};{1};{2};{3}" , strCpu , strClient , strServer , iServerCount ) ) ;
			
		}
		//---------------------------------------------------------------------
		/*
		 * Updates license data after a license update...
		 */
		public bool updateLicense ( Form inFrm  )
		{
			// Runs without Reconnect: blocking codes fail at once, and otherwise current usage is
			// recorded, the registration dialog opened, and success needs an Ok licence on the
			// next check. Unlike checkLicense, it takes no client slot and runs no compatibility
			// check.
			try
			{
					m_strDescription = String.Empty ;
					m_enLicense = m_Licensing.CheckLicense ( out m_strDescription );

					// These results block updating. Any other code, including Ok, goes
					// on to the registration dialog.
					switch  ( m_enLicense )
					{
						case QuadeRo.enLicRet.Expired :
						case QuadeRo.enLicRet.XDayPurchesLimit :
						case QuadeRo.enLicRet.XDayTrailLimit :
						case QuadeRo.enLicRet.MaxClientLimit :
						case QuadeRo.enLicRet.BinaryFileExpired:
						case QuadeRo.enLicRet.NotExistLicenseKey:
						case QuadeRo.enLicRet.LicAppMismatch:
							OnChangeLicenseStatus ( null ) ;
							return false ;

						default:
							int iLicVal ;
							string strCpu;
							string strClient ;
							string strServer ;

							iLicVal = (  this.m_Licensing.GetMaxCpu - this.m_Licensing.GetCpusLeft ) ;
							strCpu  = iLicVal.ToString () ;
							iLicVal = ( this.m_Licensing.GetMaxClient - this.m_Licensing.GetClientsLeft ) ;
							strClient = iLicVal.ToString () ;
							iLicVal = ( this.m_Licensing.GetMaxServer - this.m_Licensing.GetServersLeft  ) ;
							strServer = iLicVal.ToString () ;

							// Usage is recorded on the licensing object before the dialog opens,
							// so the dialog works with current counts.
							m_Licensing.SetUsedLicenseProperties ( strCpu , strClient , strServer ) ;

			
							frmLicenseRegistration frmLicReg = new frmLicenseRegistration( m_Licensing, inFrm ) ;
							DialogResult isLicenseValid  = frmLicReg.ShowDialog( inFrm ) ;
	
			
							if (  isLicenseValid == DialogResult.Cancel	)
							{
								OnChangeLicenseStatus ( null ) ;
								return false ;
								
							}

							m_enLicense = m_Licensing.CheckLicense ( out m_strDescription );
							if ( m_enLicense != QuadeRo.enLicRet.Ok )
							{
								OnChangeLicenseStatus ( null ) ;
								return false ; 
							}

							break ;
					}

				
	
			}
			catch ( System.Exception Ex )
			{
				ApplicationLog.WriteInfo( Ex ) ;
				m_strDescription = Ex.Message ;
				OnChangeLicenseStatus ( null ) ;
				return false ;

			}
			OnChangeLicenseStatus ( null ) ;
			return true ;
		}

		public string ServerName
		{
			get
			{
				return ( SQLDataManager.ServerName ) ;
			}
		}
		
		/// <summary>
		/// A failed lookup is only logged and gives empty text; LicenseTo, SExpiredDate,
		/// SSupportExpirationDate, StatusType and LicenseType follow the same pattern.
		/// </summary>
		public string Guid
		{
			get 
			{
				string strGuid = string.Empty ;
				try
				{
					strGuid = m_Licensing.GetGUID ;
				}
				catch ( System.Exception Ex)
				{
					ApplicationLog.WriteInfo( Ex ) ;
				}
				return ( strGuid ) ;
							
			}
		}
		
		public string LicenseTo
		{
			get 
			{
				string strLicenceTo  = string.Empty ;
				try
				{
					strLicenceTo = m_Licensing.GetLicenseto ;
				}
				catch ( System.Exception Ex)
				{
					ApplicationLog.WriteInfo( Ex ) ;
				}
				return ( strLicenceTo ) ;
							
			}
		}
		
		/// <summary>
		/// Unlike SExpiredDate, this rethrows after logging, so callers must handle a failed
		/// lookup.
		/// </summary>
		public DateTime ExpiredDate
		{
			get 
			{
				try
				{
					return ( m_Licensing.GetExpiredDate ) ;
				}
				catch ( System.Exception Ex )
				{
					ApplicationLog.WriteInfo ( Ex ) ;
					throw Ex ;
				}
			}
		}
		public string SExpiredDate
		{
			get 
			{
				string strExpDate = string.Empty ;
				try
				{
					// ToShortDateString formats with the current culture.
					strExpDate = m_Licensing.GetExpiredDate.ToShortDateString() ;
				}
				catch ( System.Exception Ex)
				{
					ApplicationLog.WriteInfo( Ex ) ;
				}
				return ( strExpDate ) ;
							
			}
		}
		public DateTime SupportExpirationDate
		{
			get 
			{
				try
				{
					return ( m_Licensing.GetSupportExpirationDate ) ;
				}
				catch ( System.Exception Ex )
				{
					ApplicationLog.WriteInfo ( Ex ) ;
					throw Ex ;
				}
			}
		}

		//---------------------------------------------------------------------
		public string SSupportExpirationDate
		{
			get 
			{
				string strExpDate = string.Empty ;
				try
				{
					strExpDate = m_Licensing.GetSupportExpirationDate.ToShortDateString() ;
				}
				catch ( System.Exception Ex)
				{
					ApplicationLog.WriteInfo( Ex ) ;
				}
				return ( strExpDate ) ;
							
			}
		}
		//---------------------------------------------------------------------
		public int MaximumClient
		{
			// -1 is returned when the lookup throws.
			get 
			{
				int iMaximum = -1 ;
				try
				{
					iMaximum = m_Licensing.GetMaxClient ;
				}
				catch ( System.Exception Ex)
				{
					ApplicationLog.WriteInfo ( Ex ) ;
				}
				return ( iMaximum ) ;
							
			}
		}
		//---------------------------------------------------------------------
		public string SMaximumClient
		{
			// A -1 left by a failed lookup becomes empty text, and any other value, 0 included, is
			// shown as a number; the other S-prefixed count properties work the same way.
			get 
			{
				int iMaximum = -1 ;
				try
				{
					iMaximum = m_Licensing.GetMaxClient ;
				}
				catch ( System.Exception Ex)
				{
					ApplicationLog.WriteInfo ( Ex ) ;
				}

				string strMaximum = string.Empty ;
				if ( iMaximum != -1 )
				{
					strMaximum = iMaximum.ToString () ;
				}
				return ( strMaximum ) ;
							
			}
		}//---------------------------------------------------------------------
		public string SMaximumServer
		{
			get 
			{
				int iMaximum = -1 ;
				try
				{
					iMaximum = m_Licensing.GetMaxServer ;
				}
				catch ( System.Exception Ex)
				{
					ApplicationLog.WriteInfo ( Ex ) ;
				}

				string strMaximum = string.Empty ;
				if ( iMaximum != -1 )
				{
					strMaximum = iMaximum.ToString () ;
				}
				return ( strMaximum ) ;
							
			}
		}//---------------------------------------------------------------------
		public string SMaximumCPU
		{
			get 
			{
				int iMaximum = -1 ;
				try
				{
					iMaximum = m_Licensing.GetMaxCpu ;
				}
				catch ( System.Exception Ex)
				{
					ApplicationLog.WriteInfo ( Ex ) ;
				}

				string strMaximum = string.Empty ;
				if ( iMaximum != -1 )
				{
					strMaximum = iMaximum.ToString () ;
				}
				return ( strMaximum ) ;
							
			}
		}
		//---------------------------------------------------------------------
		public string StatusType 
		{
			get 
			{
				string strStatus = string.Empty ;
				try
				{	
					strStatus = m_Licensing.GetStatusType.ToString ()  ;	
				}
				catch ( System.Exception Ex )
				{
					ApplicationLog.WriteInfo ( Ex ) ;
				}
				return ( strStatus ) ;
			}
		}
		//---------------------------------------------------------------------
		public string LicenseType
		{
			get
			{
				string strLicType = string.Empty ;
				try
				{
					strLicType = m_Licensing.GetLicenseType.ToString ()  ;
				}
				catch ( System.Exception Ex )
				{
					ApplicationLog.WriteInfo ( Ex ) ;
				}
				return ( strLicType ) ;
			}
		}
		//---------------------------------------------------------------------
		public string SMaximumClientLeft
		{
			get 
			{
				int iMaximum = -1 ;
				try
				{
					iMaximum = m_Licensing.GetClientsLeft ;
				}
				catch ( System.Exception Ex)
				{
					ApplicationLog.WriteInfo ( Ex ) ;
				}

				string strMaximum = string.Empty ;
				if ( iMaximum != -1 )
				{
					strMaximum = iMaximum.ToString () ;
				}
				return ( strMaximum ) ;
							
			}
		}
		//---------------------------------------------------------------------
		public string SMaximumServerLeft
		{
			get 
			{
				int iMaximum = -1 ;
				try
				{
					iMaximum = m_Licensing.GetServersLeft ;
				}
				catch ( System.Exception Ex)
				{
					ApplicationLog.WriteInfo ( Ex ) ;
				}

				string strMaximum = string.Empty ;
				if ( iMaximum != -1 )
				{
					strMaximum = iMaximum.ToString () ;
				}
				return ( strMaximum ) ;
							
			}
		}//---------------------------------------------------------------------
		public string SMaximumCPULeft
		{
			get 
			{
				int iMaximum = -1 ;
				try
				{
					iMaximum = m_Licensing.GetCpusLeft ;
				}
				catch ( System.Exception Ex)
				{
					ApplicationLog.WriteInfo ( Ex ) ;
				}

				string strMaximum = string.Empty ;
				if ( iMaximum != -1 )
				{
					strMaximum = iMaximum.ToString () ;
				}
				return ( strMaximum ) ;
							
			}
		}

		//---------------------------------------------------------------------
		public QuadeRo.enLicRet IncreseServer ( string inStrServerName , string inStrUserName , 
			string inStrPassword , bool inIsNTAut )	
		{
			// If CheckLicense is not Ok, that code is returned with no message. The first
			// IncreseServer call passes true; when it answers AskAddServer or MaxServerLimit, the
			// user gets an OK/Cancel prompt, and on OK the call is repeated with false and its
			// code returned.
			QuadeRo.enLicRet enResult ;
			string strLicDes = string.Empty ;
			
			enResult	= m_Licensing.CheckLicense ( out strLicDes ) ;

			if ( enResult != QuadeRo.enLicRet.Ok )
			{
				return ( enResult ) ;
			}

			enResult	= m_Licensing.IncreseServer ( 
				inStrServerName , inStrUserName , inStrPassword , inIsNTAut , true ,  out strLicDes );

			switch ( enResult )
			{
				case enLicRet.AskAddServer:
				case enLicRet.MaxServerLimit:
					// The prompt shows the description returned by the first call.
					if ( DialogResult.OK == MessageBox.Show (strLicDes , Util.APPLICANION_NAME + " License Info" ,  MessageBoxButtons.OKCancel )	)
					{
						enResult = this.m_Licensing.IncreseServer ( 
							inStrServerName , inStrUserName , inStrPassword , inIsNTAut , false , out strLicDes ) ;
						// A newly registered server is only reported to the user. The ServerIncrease
						// code is still returned to the caller.
						if ( enResult == QuadeRo.enLicRet.ServerIncrease )
						{
							MessageBox.Show (strLicDes , Util.APPLICANION_NAME + " License Info" );
						}
						else
						{
							// Codes other than ServerIncrease and these three are returned without
							// a message.
							switch ( enResult )
							{
								case QuadeRo.enLicRet.Err:
								case QuadeRo.enLicRet.DbNotEffect:
								case QuadeRo.enLicRet.MaxCpuLimit:
									MessageBox.Show (strLicDes , Util.APPLICANION_NAME + " License Info" );
									break ;
							}
						}
					}
					else
					{
						// Declining the prompt is reported as Cancal, so callers can tell it
						// apart from a licence failure.
						enResult = QuadeRo.enLicRet.Cancal ;
					}
					break ;


				// Reached only when the first call did not ask for confirmation; other codes not
				// listed here return silently.
				case QuadeRo.enLicRet.Err:
				case QuadeRo.enLicRet.DbNotEffect:
				case QuadeRo.enLicRet.MaxCpuLimit:
				case QuadeRo.enLicRet.Cancal:
					MessageBox.Show (strLicDes , Util.APPLICANION_NAME + " License Info" );
					break ;
			}

			return ( enResult ) ;
		}
//---------------------------------------------------------------------
		public enLicRet GetXTimeLimit ( out string inStrDescription )
		{
			// Passes straight through, leaving m_strDescription untouched and showing no dialog,
			// unlike CheckXTimeLimit.
			return ( this.m_Licensing.GetXTimeLimit ( out inStrDescription ) );
		}
		//---------------------------------------------------------------------


	
	
	
	}

}
