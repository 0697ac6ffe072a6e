/*
 * Compares the schema of two SQL Server databases, a base side and a compared side, and keeps the
 * results for the rest of the program. The connection details of each side live in a ServerDB
 * object. CompareDB first resets the typed result datasets for the chosen case sensitivity. It
 * then runs the nine object comparisons on a pool thread and waits for them, filters the object
 * tree, and hands every result set to DBCompareHelper. The comparisons that work per table read
 * the table names produced by the table comparison, so that step has to run first. Other methods
 * fetch per-object detail or row data on demand, and SwapCompare exchanges the two sides in place,
 * keeping a flag so RestoreComparedStructures can undo it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using System.Text;
using System.Windows.Forms;
using PelriLix.Storage;

namespace PelriLix
{
	/// <summary>
	/// Holds the two server descriptions, the comparison options and every result dataset for one
	/// comparison session. Callers set Base and Compared, then the Selected* lists and exclusion
	/// flags, before calling CompareValidate or CompareDB.
	/// </summary>
	[Serializable()]
	internal class DBDiff
	{
        #region ExecuteDiffProcessDelegate
        /// <summary>
        /// Signature CompareDB uses to run CompareDBAs through BeginInvoke and EndInvoke;
        /// CompareDBAs does not read its object argument.
        /// </summary>
        private delegate void ExecuteDiffProcessDelegate(object ob);
        #endregion
		#region Private Fields

		/// <summary>
		/// Connection settings of the reference side; SwapCompare and SwapCompareTmp exchange this
		/// object with m_ComparedServer.
		/// </summary>
		private ServerDB m_BaseServer;
		private ServerDB m_ComparedServer;
		/// <summary>
		/// The constructor sets all five exclusion flags to true. Each compare step turns the
		/// global flag and its per-kind flag into one argument that is true when either exclusion
		/// is switched off.
		/// </summary>
		private bool m_ExcludeAllDeletedObject;
		private bool m_ExcludeDeletedTable;
		private bool m_ExcludeDeletedView;
		private bool m_ExcludeDeletedSP;
		private bool m_ExcludeDeletedFN;
		/// <summary>
		/// Comma-separated object name lists chosen by the user. The table, view, SP and function
		/// setters also update the matching *Compared flag.
		/// </summary>
		private string m_TableList;
		private string m_SPList;
		private string m_FNList;
		private string m_ViewList;
		private string m_IndexList;
		private string m_UniqueConstraintList;
		private string m_PKList;
		private string m_CheckList;
		private string m_ForeignKeyList;
		private string m_TriggerList;
		/// <summary>
		/// True when the matching selected list was non-empty at its last assignment; only the
		/// property setters change these.
		/// </summary>
		private bool m_TableCompared;
		private bool m_FNCompared;
		private bool m_SPCompared;
		private bool m_ViewCompared;
		/// <summary>
		/// Result tables exposed read-only through the Table_*, View_*, Constraint_*, SP_* and
		/// Trigger_* accessors; SwapCompareTmp exchanges the base/compare pairs.
		/// </summary>
		private DataTable m_BaseNewTable;
		private DataTable m_CompareNewTable;
		private DataTable m_NewColTable;
		private DataTable m_DiffTable;
		private DataTable m_BaseNewView;
		private DataTable m_CompareNewView;
		private DataTable m_NewColView;
		private DataTable m_DiffColView;
		private DataTable m_DiffDataView;
		private DataTable m_BaseNewChkDefault;
		private DataTable m_CompareNewChkDefault;
		private DataTable m_BaseNewChk;
		private DataTable m_CompareNewChk;
		private DataTable m_ChkDiff;
		private DataTable m_BaseNewPK;
		private DataTable m_CompareNewPK;
		private DataTable m_PKDiff;
		private DataTable m_BaseNewIndex;
		private DataTable m_CompareNewIndex;
		private DataTable m_IndexDiff;
		private DataTable m_BaseNewFK;
		private DataTable m_CompareNewFK;
		private DataTable m_FKDiff;
		private DataTable m_BaseNewUnique;
		private DataTable m_CompareNewUnique;
		private DataTable m_UniqueDiff;
		private DataTable m_BaseNewSP;
		private DataTable m_CompareNewSP;
		private DataTable m_DiffSP;
		private DataTable m_BaseNewTrigger;
		private DataTable m_CompareNewTrigger;
		private DataTable m_DiffTrigger;
		/// <summary>
		/// Flipped by each call to SwapCompare or SwapCompareTmp, so an even number of swaps leaves
		/// it false again; RestoreComparedStructures reads it.
		/// </summary>
		private bool m_isCompareSwaped;
		/// <summary>
		/// Progress counter, read and written through StepCount under a lock on this object because
		/// CompareDBAs updates it from a pool thread.
		/// </summary>
		private int m_StepCount;
		/// <summary>
		/// The full object tree, the copy rebuilt after a comparison, and a filtered view of it;
		/// SetCaseSensetivity recreates all three.
		/// </summary>
		private PelriLix.Storage.DBDSInitAllObjects				m_dsInitAllObjects;
		private PelriLix.Storage.DBDSInitAllObjects				m_dsInitAllObjectsForCompare;
		private PelriLix.Storage.DBDSInitAllObjects				m_dsInitAllObjectsFiltered;
		/// <summary>
		/// Typed datasets filled by the compare steps; SetCaseSensetivityForCompare replaces them
		/// with empty instances before each run.
		/// </summary>
		private PelriLix.Storage.DBDSCompareTable				m_dsCompareTable;
		private PelriLix.Storage.DBDSCompareView				m_dsCompareView;
		private PelriLix.Storage.DBDSCompareStoredProcedure		m_dsCompareStoredProcedure;
		private PelriLix.Storage.DBDSCompareFunction			m_dsCompareFunction;
		private PelriLix.Storage.DBDSCompareIndex				m_dsCompareIndex;
		private PelriLix.Storage.DBDSCompareConstraint			m_dsCompareConstraint;
		private PelriLix.Storage.DBDSCompareConstraintDiff		m_dsCompareConstraintDiff;
		private PelriLix.Storage.DBDSCompareUnique				m_dsCompareUnique;
		private PelriLix.Storage.DBDSCompareTrigger				m_dsCompareTrigger;
		/// <summary>
		/// Per-side detail datasets. Each Retrieve* method clears only the one detail table it is
		/// about to refill on the chosen side.
		/// </summary>
		private PelriLix.Storage.DBDSTableDetail				m_dsBaseTableDetail;
		private PelriLix.Storage.DBDSTableDetail				m_dsCompareTableDetail;
		private PelriLix.Storage.DBDSTableData					m_dsTableData;
		private DBCompareHelper dbCompareHelper;
		private PelriLixLicense m_PelriLixLicense;
		/// <summary>
		/// Starts as None in the constructor and is only stored and returned by this class.
		/// </summary>
		private DataBaseOperationDirection m_bOperationDirection;
		/// <summary>
		/// Defaults to true; either SetCaseSensetivityForCompare overload overwrites it.
		/// </summary>
		private bool											m_bCaseSensetivity;
		/// <summary>
		/// Table lists of the most recent GetTableData call, exposed as BaseDataTableList and
		/// CompareDataTableList.
		/// </summary>
		private string											m_StrBaseTableList;
		private string											m_StrCompareTableList;
		#endregion

		#region Public Properties
		/// <summary>
		/// GetTableData writes both lists after each fetch, so reading them gives the tables of the
		/// latest row comparison.
		/// </summary>
		public string BaseDataTableList
		{
			get { return m_StrBaseTableList; }
			set { m_StrBaseTableList = value; }
		}
		public string CompareDataTableList
		{
			get { return m_StrCompareTableList; }
			set { m_StrCompareTableList = value; }
		}
		public bool CaseSensetivity 
		{ 
			get { return m_bCaseSensetivity; }
			set { m_bCaseSensetivity = value; }
		}
		public DBDSInitAllObjects TreeAllObectsFiltered
		{ 
			get { return m_dsInitAllObjectsFiltered; }
			set { m_dsInitAllObjectsFiltered = value; }
		}
		public DBDSInitAllObjects TreeAllObectsForCompare
		{ 
			get { return m_dsInitAllObjectsForCompare; }
			set { m_dsInitAllObjectsForCompare = value; }
		}
		public DBDSInitAllObjects TreeAllObects 
		{ 
			get { return m_dsInitAllObjects; }
			set { m_dsInitAllObjects = value; }
		}
		public DBDSCompareTable CompareTable
		{ 
			get { return m_dsCompareTable; }
			set { m_dsCompareTable = value; }
		}
		public DBDSCompareView CompareView
		{ 
			get { return m_dsCompareView; }
			set { m_dsCompareView = value; }
		}
		public DBDSCompareStoredProcedure CompareStoredProcedure
		{ 
			get { return m_dsCompareStoredProcedure; }
			set { m_dsCompareStoredProcedure = value; }
		}
		public DBDSCompareFunction CompareFunction
		{ 
			get { return m_dsCompareFunction; }
			set { m_dsCompareFunction = value; }
		}
		public DBDSCompareIndex CompareIndex
		{ 
			get { return m_dsCompareIndex; }
			set { m_dsCompareIndex = value; }
		}
		public DBDSCompareConstraint CompareConstraint
		{ 
			get { return m_dsCompareConstraint; }
			set { m_dsCompareConstraint = value; }
		}
		public DBDSCompareConstraintDiff CompareConstraintDiff
		{ 
			get { return m_dsCompareConstraintDiff; }
			set { m_dsCompareConstraintDiff = value; }
		}
		public DBDSCompareUnique CompareUnique
		{ 
			get { return m_dsCompareUnique; }
			set { m_dsCompareUnique = value; }
		}
		public DBDSCompareTrigger CompareTrigger
		{ 
			get { return m_dsCompareTrigger; }
			set { m_dsCompareTrigger = value; }
		}
		public DBDSTableDetail BaseTableDetail
		{ 
			get { return m_dsBaseTableDetail; }
			set { m_dsBaseTableDetail = value; }
		}
		public DBDSTableDetail CompareTableDetail
		{ 
			get { return m_dsCompareTableDetail; }
			set { m_dsCompareTableDetail = value; }
		}
		//StepCount property get and set methods with locking
		public int StepCount
		{
			// The getter copies the value inside the lock and returns the copy. An increment
			// written as StepCount = StepCount + 1 takes the lock twice, once to read and once to
			// write.
			get 
			{ 
				int temp;
				lock(this) 
				{
					temp = m_StepCount; 
				}
				return temp; 
			}
			set 
			{
				lock(this) 
				{
					m_StepCount = value; 
				}
			}
		}

		/// <summary>
		/// Recreates the three object-tree datasets, so any loaded tree is dropped. It then applies
		/// the flag to them and to fresh result datasets through the bool overload of
		/// SetCaseSensetivityForCompare.
		/// </summary>
		public void SetCaseSensetivity(bool inBCaseSensetivity)
		{
			m_dsInitAllObjects = new DBDSInitAllObjects();
			m_dsInitAllObjectsForCompare = new DBDSInitAllObjects();
			m_dsInitAllObjectsFiltered = new DBDSInitAllObjects();
			SetCaseSensetivityForCompare(inBCaseSensetivity);
		}

		/// <summary>
		/// Derives case sensitivity from the two servers: true when either side reports it, false
		/// only when both are case-insensitive. The result datasets and both servers' ColumnDetail
		/// are replaced by empty ones. The three object-tree datasets keep their rows and only
		/// receive the new CaseSensitive value. Both servers must be non-null, since their
		/// properties are read first.
		/// </summary>
		public void SetCaseSensetivityForCompare()
		{
			bool bCaseSensetivity = false;
			if (m_BaseServer.CaseSensetivity == true || m_ComparedServer.CaseSensetivity == true)
			{ 
				bCaseSensetivity = true;
			}
			m_bCaseSensetivity =  bCaseSensetivity;
			// New instances are created before CaseSensitive is set, so the flag lands on the
			// objects the compare steps will fill. DataSet.CaseSensitive governs string comparison
			// in Select, sorting and filtering.
			m_dsCompareTable = new DBDSCompareTable();
			m_dsCompareView = new DBDSCompareView();
			m_dsCompareStoredProcedure = new DBDSCompareStoredProcedure();
			m_dsCompareFunction = new DBDSCompareFunction();
			m_dsCompareIndex = new DBDSCompareIndex();
			m_dsCompareConstraint = new DBDSCompareConstraint();
			m_dsCompareConstraintDiff = new DBDSCompareConstraintDiff();
			m_dsCompareUnique = new DBDSCompareUnique();
			m_dsCompareTrigger = new DBDSCompareTrigger();
			m_dsBaseTableDetail = new DBDSTableDetail();
			m_dsCompareTableDetail = new DBDSTableDetail();
			m_BaseServer.ColumnDetail = new DBDSColumnDetail();
			m_ComparedServer.ColumnDetail = new DBDSColumnDetail();

			m_dsInitAllObjects.CaseSensitive = bCaseSensetivity;
			m_dsInitAllObjectsForCompare.CaseSensitive = bCaseSensetivity;
			m_dsInitAllObjectsFiltered.CaseSensitive = bCaseSensetivity;
			m_dsCompareTable.CaseSensitive = bCaseSensetivity;
			m_dsCompareView.CaseSensitive = bCaseSensetivity;
			m_dsCompareStoredProcedure.CaseSensitive = bCaseSensetivity;
			m_dsCompareFunction.CaseSensitive = bCaseSensetivity;
			m_dsCompareIndex.CaseSensitive = bCaseSensetivity;
			m_dsCompareConstraint.CaseSensitive = bCaseSensetivity;
			m_dsCompareConstraintDiff.CaseSensitive = bCaseSensetivity;
			m_dsCompareUnique.CaseSensitive = bCaseSensetivity;
			m_dsCompareTrigger.CaseSensitive = bCaseSensetivity;
			m_dsBaseTableDetail.CaseSensitive = bCaseSensetivity;
			m_dsCompareTableDetail.CaseSensitive = bCaseSensetivity;
			m_BaseServer.ColumnDetail.CaseSensitive = bCaseSensetivity;
			m_ComparedServer.ColumnDetail.CaseSensitive = bCaseSensetivity;
			
		}

		/// <summary>
		/// Performs the same reset as the parameterless overload, but takes the flag from the
		/// caller, so the servers' own settings are not consulted.
		/// </summary>
		public void SetCaseSensetivityForCompare(bool inBCaseSensetivity)
		{
			m_bCaseSensetivity =  inBCaseSensetivity;
			m_dsCompareTable = new DBDSCompareTable();
			m_dsCompareView = new DBDSCompareView();
			m_dsCompareStoredProcedure = new DBDSCompareStoredProcedure();
			m_dsCompareFunction = new DBDSCompareFunction();
			m_dsCompareIndex = new DBDSCompareIndex();
			m_dsCompareConstraint = new DBDSCompareConstraint();
			m_dsCompareConstraintDiff = new DBDSCompareConstraintDiff();
			m_dsCompareUnique = new DBDSCompareUnique();
			m_dsCompareTrigger = new DBDSCompareTrigger();
			m_dsBaseTableDetail = new DBDSTableDetail();
			m_dsCompareTableDetail = new DBDSTableDetail();
			m_BaseServer.ColumnDetail = new DBDSColumnDetail();
			m_ComparedServer.ColumnDetail = new DBDSColumnDetail();

			m_dsInitAllObjects.CaseSensitive = inBCaseSensetivity;
			m_dsInitAllObjectsForCompare.CaseSensitive = inBCaseSensetivity;
			m_dsInitAllObjectsFiltered.CaseSensitive = inBCaseSensetivity;
			m_dsCompareTable.CaseSensitive = inBCaseSensetivity;
			m_dsCompareView.CaseSensitive = inBCaseSensetivity;
			m_dsCompareStoredProcedure.CaseSensitive = inBCaseSensetivity;
			m_dsCompareFunction.CaseSensitive = inBCaseSensetivity;
			m_dsCompareIndex.CaseSensitive = inBCaseSensetivity;
			m_dsCompareConstraint.CaseSensitive = inBCaseSensetivity;
			m_dsCompareConstraintDiff.CaseSensitive = inBCaseSensetivity;
			m_dsCompareUnique.CaseSensitive = inBCaseSensetivity;
			m_dsCompareTrigger.CaseSensitive = inBCaseSensetivity;
			m_dsBaseTableDetail.CaseSensitive = inBCaseSensetivity;
			m_dsCompareTableDetail.CaseSensitive = inBCaseSensetivity;
			m_BaseServer.ColumnDetail.CaseSensitive = inBCaseSensetivity;
			m_ComparedServer.ColumnDetail.CaseSensitive = inBCaseSensetivity;
			
		}

		/// <summary>
		/// Example: a case-insensitive base and a case-sensitive compared server give true, and
		/// every object-tree and result dataset is rebuilt as case-sensitive.
		/// </summary>
		public void SetCaseSensetivity()
		{
			bool bCaseSensetivity = false;
			if (m_BaseServer.CaseSensetivity == true || m_ComparedServer.CaseSensetivity == true)
			{ 
				bCaseSensetivity = true;
			}

			SetCaseSensetivity(bCaseSensetivity);
		}

		public DBDSTableData TableData
		{ 
			get { return m_dsTableData; }
			set { m_dsTableData = value; }
		}
		#endregion

		#region Constructor
		/// <summary>
		/// Starts with empty lists, all exclusion flags on, direction None, case sensitivity on,
		/// fresh empty datasets and two empty ServerDB objects. The license object is kept by
		/// reference, and Clone passes it on.
		/// </summary>
		public DBDiff(PelriLixLicense inPelriLixLicense)
		{
			m_NewColTable = null;
			m_DiffTable	  = null;
			m_NewColView	= null;
			m_DiffColView	= null;
			m_DiffDataView	= null;
			m_ChkDiff	= null;
			m_PKDiff	= null;
			m_IndexDiff	= null;
			m_FKDiff	= null;
			m_UniqueDiff	= null;
			m_DiffSP	= null;
			m_DiffTrigger	= null;
			m_BaseServer		= new ServerDB();
			m_ComparedServer	= new ServerDB();
			m_ExcludeAllDeletedObject	= true;
			m_ExcludeDeletedTable		= true;
			m_ExcludeDeletedView		= true;
			m_ExcludeDeletedSP			= true;
			m_ExcludeDeletedFN			= true;
			m_TableList			= "";
			m_SPList			= "";
			m_FNList			= "";
			m_ViewList			= "";
			m_IndexList			= "";
			m_CheckList			= "";
			m_ForeignKeyList	= "";
			m_TriggerList		= "";
			m_isCompareSwaped	= false;
			m_dsInitAllObjectsFiltered			= new DBDSInitAllObjects();
			m_dsInitAllObjectsForCompare		= new DBDSInitAllObjects();
			dbCompareHelper						= new DBCompareHelper();
			m_dsBaseTableDetail					= new DBDSTableDetail();
			m_dsCompareTableDetail				= new DBDSTableDetail();
			m_dsTableData						= new DBDSTableData();
			m_PelriLixLicense					= inPelriLixLicense;
			m_bOperationDirection				= DataBaseOperationDirection.None;
			m_bCaseSensetivity					= true;
			m_dsInitAllObjects					= new DBDSInitAllObjects();
			m_dsCompareTable					= new DBDSCompareTable();
			m_dsCompareView						= new DBDSCompareView();
			m_dsCompareStoredProcedure			= new DBDSCompareStoredProcedure();
			m_dsCompareFunction					= new DBDSCompareFunction();
			m_dsCompareIndex					= new DBDSCompareIndex();
			m_dsCompareConstraint				= new DBDSCompareConstraint();
			m_dsCompareConstraintDiff			= new DBDSCompareConstraintDiff();
			m_dsCompareUnique					= new DBDSCompareUnique();
			m_dsCompareTrigger					= new DBDSCompareTrigger();
			m_StrBaseTableList					= string.Empty;
			m_StrCompareTableList				= string.Empty;
		}
		#endregion

		#region Operation Direction
		public DataBaseOperationDirection OperationDirection
		{
			get { return m_bOperationDirection;  }
			set { m_bOperationDirection = value; }
		}
		#endregion

		#region Properties
		public ServerDB Base 
		{ 
			get { return m_BaseServer; } 
			set { m_BaseServer = value; }
		}
		public ServerDB Compared 
		{ 
			get { return m_ComparedServer; } 
			set { m_ComparedServer = value; }
		}
		public bool ExcludeAllDeletedObject 
		{ 
			get { return m_ExcludeAllDeletedObject; }
			set { m_ExcludeAllDeletedObject = value; }
		}
		public bool ExcludeDeletedTable 
		{ 
			get { return m_ExcludeDeletedTable; }
			set { m_ExcludeDeletedTable = value; }
		}
		public bool ExcludeDeletedView 
		{ 
			get { return m_ExcludeDeletedView; }
			set { m_ExcludeDeletedView = value; }
		}
		public bool ExcludeDeletedSP 
		{ 
			get { return m_ExcludeDeletedSP; }
			set { m_ExcludeDeletedSP = value; }
		}
		public bool ExcludeDeletedFN 
		{ 
			get { return m_ExcludeDeletedFN; }
			set { m_ExcludeDeletedFN = value; }
		}
		/// <summary>
		/// Assigning also sets TableCompared to whether the list has any characters; a null value
		/// throws because Length is read.
		/// </summary>
		public string SelectedTables 
		{ 
			get { return m_TableList; }
			set 
			{ 
				m_TableList = value; 
				m_TableCompared = ( m_TableList.Length > 0 );
			}
		}
		/// <summary>
		/// Computed on every read by joining the user's table list with the table names found by
		/// the last table comparison, as GetAllTableList does.
		/// </summary>
		public string AllSelectedTables
		{
			get { return GetAllTableList(); }
		}
		public string AllSelectedIndexes
		{
			get { return GetAllIndex(); }
		}
		public string AllSelectedUniqueConstraints
		{
			get { return GetAllUniqueConstraints(); }
		}		
		public string AllSelectedPKs
		{
			get { return GetAllPK(); }
		}
		public string AllSelectedTriggers
		{
			get { return GetAllTrigger(); }
		}
		public string AllSelectedCheckConstraints
		{
			get { return GetAllCheckConstraint(); }
		}		
		public string AllSelectedForeignKeys
		{
			get { return GetAllFK(); }
		}
		public string AllSelectedStoreProcedure
		{
			get { return GetAllStoredProcedure(); }
		}
		public string AllSelectedFunction
		{
			get { return GetAllFunction(); }
		}
		public string AllSelectedView
		{
			get { return GetAllView(); }
		}
		/// <summary>
		/// Follows the SelectedTables pattern: the setter refreshes SPCompared and throws on null.
		/// </summary>
		public string SelectedSPs
		{
			get { return m_SPList; }
			set 
			{ 
				m_SPList = value; 
				m_SPCompared = ( m_SPList.Length > 0 );
			}
		}
		public string SelectedFunctions
		{
			get { return m_FNList; }
			set 
			{ 
				m_FNList = value; 
				m_FNCompared = ( m_FNList.Length > 0 );
			}
		}
		public string SelectedViews 
		{ 
			get { return m_ViewList; }
			set 
			{ 
				m_ViewList = value; 
				m_ViewCompared = ( m_ViewList.Length > 0 );
			}
		}
		/// <summary>
		/// Unlike the table, view, SP and function lists, the index, PK, check, foreign key and
		/// trigger setters only store the value and set no compared flag.
		/// </summary>
		public string SelectedIndexs 
		{ 
			get { return m_IndexList; }
			set 
			{ 
				m_IndexList = value; 
			}
		}
		public string SelectedPKs 
		{ 
			get {return m_PKList; }
			set
			{
				m_PKList = value;
			}
		}
		public string SelectedChecks 
		{ 
			get {return m_CheckList; }
			set
			{
				m_CheckList = value;
			}
		}
		public string SelectedForeignKeys 
		{ 
			get {return m_ForeignKeyList; }
			set
			{
				m_ForeignKeyList = value;
			}
		}
		public string SelectedTriggers 
		{ 
			get {return m_TriggerList; }
			set
			{
				m_TriggerList = value;
			}
		}

		#endregion

		#region Properties - Accessors
		public bool TableCompared
		{
			get { return m_TableCompared; }
		}
		public bool FunctionCompared
		{
			get { return m_FNCompared; }
		}
		public bool SPCompared
		{
			get { return m_SPCompared; }
		}
		public bool ViewCompared
		{
			get { return m_ViewCompared; }
		}
		public DataTable Table_BaseNew
		{
			get { return m_BaseNewTable; }
		}
		public DataTable Table_CompareNew
		{
			get { return m_CompareNewTable; }
		}
		public DataTable Table_NewColmun
		{
			get { return m_NewColTable; }
		}
		public DataTable Table_DifferentColmun
		{
			get { return m_DiffTable; }
		}

		public DataTable View_BaseNew
		{
			get { return m_BaseNewView; }
		}
		public DataTable View_CompareNew
		{
			get { return m_CompareNewView; }
		}
		public DataTable View_NewColmun
		{
			get { return m_NewColView; }
		}
		public DataTable View_DifferentColmun
		{
			get { return m_DiffColView; }
		}
		public DataTable View_DifferentData
		{
			get { return m_DiffDataView; }
		}
		public DataTable Constraint_BaseNewDefault
		{
			get { return m_BaseNewChkDefault; }
		}
		public DataTable Constraint_CompareNewDefault
		{
			get { return m_CompareNewChkDefault; }
		}

		public DataTable Constraint_BaseNewCheck
		{
			get { return m_BaseNewChk; }
		}
		public DataTable Constraint_CompareNewCheck
		{
			get { return m_CompareNewChk; }
		}

		public DataTable Constraint_BaseNewPrimaryKey
		{
			get { return m_BaseNewPK; }
		}
		public DataTable Constraint_CompareNewPrimaryKey
		{
			get { return m_CompareNewPK; }
		}

		public DataTable Constraint_BaseNewIndex
		{
			get { return m_BaseNewIndex; }
		}
		public DataTable Constraint_CompareNewIndex
		{
			get { return m_CompareNewIndex; }
		}

		public DataTable Constraint_BaseNewForeignKey
		{
			get { return m_BaseNewFK; }
		}
		public DataTable Constraint_CompareNewForeignKey
		{
			get { return m_CompareNewFK; }
		}

		public DataTable Constraint_BaseNewUnique
		{
			get { return m_BaseNewUnique; }
		}
		public DataTable Constraint_CompareNewUnique
		{
			get { return m_CompareNewUnique; }
		}

		public DataTable Constraint_DifferentCheck
		{
			get { return m_ChkDiff; }
		}
		public DataTable Constraint_DifferentPrimaryKey
		{
			get { return m_PKDiff; }
		}
		public DataTable Constraint_DifferentIndex
		{
			get { return m_IndexDiff; }
		}
		public DataTable Constraint_DifferentForeignKey
		{
			get { return m_FKDiff; }
		}
		public DataTable Constraint_DifferentUnique
		{
			get { return m_UniqueDiff; }
		}

		public DataTable SP_BaseNew
		{
			get { return m_BaseNewSP; }
		}

		public DataTable SP_CompareNew
		{
			get { return m_CompareNewSP; }
		}

		public DataTable SP_Different
		{
			get { return m_DiffSP; }
		}

		public DataTable Trigger_BaseNew
		{
			get { return m_BaseNewTrigger; }
		}

		public DataTable Trigger_CompareNew
		{
			get { return m_CompareNewTrigger; }
		}

		public DataTable Trigger_Different
		{
			get { return m_DiffTrigger; }
		}

		/// <summary>
		/// Setting this directly changes what RestoreComparedStructures will do without moving any
		/// data.
		/// </summary>
		public bool CompareSwaped
		{
			get { return m_isCompareSwaped; }
			set { m_isCompareSwaped = value; }
		}
		#endregion
		#region Public Methods

		/// <summary>
		/// Runs the nine comparison steps in a fixed order, each through SQLDataManager against
		/// both servers. The collation comes from the base server when it is case-sensitive, else
		/// from the compared server when that one is, else from the base server. The flag passed on
		/// as bUseSingleCase is false when either server is case-sensitive and true only when both
		/// are insensitive. An exception in any step ends the run and reaches CompareDB through
		/// EndInvoke.
		/// </summary>
		public void CompareDBAs(object ob)
		{
			string in_DBCollation;
				if(m_BaseServer.CaseSensetivity == true)
				{
					in_DBCollation = SQLDataManager.SPGetDBCollation(m_BaseServer.ServerName ,
						m_BaseServer.DBName ,
						m_BaseServer.UserName ,
						m_BaseServer.Password,
						m_BaseServer.IsNTAuthentication,
						m_BaseServer.DBVersion);
				}
				else if(m_ComparedServer.CaseSensetivity == true)
				{
						in_DBCollation = SQLDataManager.SPGetDBCollation(m_ComparedServer.ServerName ,
						m_ComparedServer.DBName ,
						m_ComparedServer.UserName ,
						m_ComparedServer.Password,
						m_ComparedServer.IsNTAuthentication,
						m_ComparedServer.DBVersion);
				}
				else
				{
					in_DBCollation = SQLDataManager.SPGetDBCollation(m_BaseServer.ServerName ,
						m_BaseServer.DBName ,
						m_BaseServer.UserName ,
						m_BaseServer.Password,
						m_BaseServer.IsNTAuthentication,
						m_BaseServer.DBVersion);
				}
				bool dbCollationCaseSensetivity;
				if(m_BaseServer.CaseSensetivity == true || m_ComparedServer.CaseSensetivity == true)
				{
					dbCollationCaseSensetivity = false;
				}
				else
				{
					dbCollationCaseSensetivity = true;
				}
				// Example: Latin1_General_CI_AS becomes Latin1_General_CS_AS, while a collation
				// without _CI_ passes unchanged, so every step compares with the case-sensitive
				// variant.
				in_DBCollation = Regex.Replace(in_DBCollation,"_CI_","_CS_");

			// StepCount rises by one before each of the nine steps and once after the last, ten
			// times per run; DoEvents and a trace line come before each step.
			StepCount = StepCount + 1;			
			Application.DoEvents();
			ApplicationLog.WriteTrace("Compare tables entry.");
			// Tables run first because the index, constraint, unique and trigger steps build their
			// table list from the CompareTable rows this step fills.
			CompareTables(in_DBCollation, dbCollationCaseSensetivity);			
			StepCount = StepCount + 1;			
			Application.DoEvents();
			ApplicationLog.WriteTrace("Compare views entry.");
			CompareViews	(in_DBCollation, dbCollationCaseSensetivity);		
			StepCount = StepCount + 1;			
			Application.DoEvents();
			ApplicationLog.WriteTrace("Compare store procedure entry.");
			CompareStoredProcedures(in_DBCollation, dbCollationCaseSensetivity);
			StepCount = StepCount + 1;			
			Application.DoEvents();
			ApplicationLog.WriteTrace("Compare function entry.");
			CompareFunctions(in_DBCollation, dbCollationCaseSensetivity);
			StepCount = StepCount + 1;			
			Application.DoEvents();
			ApplicationLog.WriteTrace("Compare constraints entry.");
			CompareConstraints(in_DBCollation, dbCollationCaseSensetivity);
			StepCount = StepCount + 1;			
			Application.DoEvents();
			ApplicationLog.WriteTrace("Compare different constraints entry.");
			// An empty constraint list is passed here, the same value the swap methods pass.
			CompareConstraintDifferent(in_DBCollation, "", dbCollationCaseSensetivity);
			StepCount = StepCount + 1;			
			Application.DoEvents();
			ApplicationLog.WriteTrace("Compare index entry.");
			CompareIndexs(in_DBCollation, dbCollationCaseSensetivity);
			StepCount = StepCount + 1;	
			Application.DoEvents();
			ApplicationLog.WriteTrace("Compare uniques entry.");
			CompareUniques(in_DBCollation, dbCollationCaseSensetivity);
			StepCount = StepCount + 1;			
			Application.DoEvents();
			ApplicationLog.WriteTrace("Compare triggers entry.");
			CompareTriggers(in_DBCollation, dbCollationCaseSensetivity);
			StepCount = StepCount + 1;
			Application.DoEvents();
			
		}
		
		/// <summary>
		/// Resets the result datasets for the servers' case sensitivity, then runs CompareDBAs on a
		/// pool thread and blocks on EndInvoke until it returns, so the calling thread waits for
		/// the whole comparison. Exceptions from the compare steps surface here, outside the try
		/// block below. Afterwards the object tree is filtered and handed, with every result
		/// dataset, to DBCompareHelper.CompareAllResult. The filtered rows are then merged into
		/// m_dsInitAllObjectsForCompare.
		/// </summary>
		public void CompareDB(frmDBDiff in_frmDBDiff)
		{
			SetCaseSensetivityForCompare();
            ExecuteDiffProcessDelegate dbShowDBCompare = new ExecuteDiffProcessDelegate(CompareDBAs);
            // A one-element object array fills the required argument. EndInvoke on the next line
            // waits for completion and rethrows any exception raised inside CompareDBAs.
            IAsyncResult dbShowDBCompareAR = dbShowDBCompare.BeginInvoke(new object[1], null, null);
            dbShowDBCompare.EndInvoke(dbShowDBCompareAR);
			m_dsInitAllObjectsForCompare.Clear();
			// DataSet.Clone copies the schema without rows, so m_dsInitAllObjectsForCompare starts
			// as an empty dataset with the tree's structure before the filtered rows are merged
			// in.
			DBDSInitAllObjects filteredObjects = ( DBDSInitAllObjects ) m_dsInitAllObjects.Clone();
			m_dsInitAllObjectsForCompare = ( DBDSInitAllObjects ) m_dsInitAllObjects.Clone();
			ApplicationLog.WriteTrace("Filter part entry.");
			// Filtering reads the full tree m_dsInitAllObjects with status All; its result
			// replaces the schema clone made above.
			filteredObjects = Util.FilterAllDBObjectByComparedStatus(m_dsInitAllObjects, true, CompareStatus.All);
			try
			{
				ApplicationLog.WriteTrace("CompareAllResult part entry.");
				dbCompareHelper.CompareAllResult(this,
					                in_frmDBDiff,
									filteredObjects,
									m_dsCompareTable,
									m_dsCompareView,
									m_dsCompareStoredProcedure,
									m_dsCompareFunction,
									m_dsCompareIndex,
									m_dsCompareConstraint,
									m_dsCompareConstraintDiff,
									m_dsCompareUnique,
									m_dsCompareTrigger);
				ApplicationLog.WriteTrace("Merge part entry.");
				// Each object kind is merged separately with its rows sorted ascending by name.
				// preserveChanges is true, and MissingSchemaAction.Add adds any columns absent
				// from the target schema instead of failing.
				m_dsInitAllObjectsForCompare.Merge(filteredObjects.ITables.Select("", filteredObjects.ITables.TableNameColumn.ColumnName + " ASC"), true, MissingSchemaAction.Add);
				m_dsInitAllObjectsForCompare.Merge(filteredObjects.IView.Select("", filteredObjects.IView.ViewNameColumn.ColumnName + " ASC"), true, MissingSchemaAction.Add);
				m_dsInitAllObjectsForCompare.Merge(filteredObjects.IProcedure.Select("", filteredObjects.IProcedure.RoutineNameColumn.ColumnName + " ASC"), true, MissingSchemaAction.Add);
				m_dsInitAllObjectsForCompare.Merge(filteredObjects.IFunction.Select("", filteredObjects.IFunction.FunctionNameColumn.ColumnName + " ASC"), true, MissingSchemaAction.Add);
				m_dsInitAllObjectsForCompare.Merge(filteredObjects.ICheckConstraint.Select("", filteredObjects.ICheckConstraint.CheckConstraintNameColumn.ColumnName + " ASC"), true, MissingSchemaAction.Add);
				m_dsInitAllObjectsForCompare.Merge(filteredObjects.IForeignKeyConstraint.Select("", filteredObjects.IForeignKeyConstraint.ForeignKeyConstraintNameColumn.ColumnName + " ASC"), true, MissingSchemaAction.Add);
				m_dsInitAllObjectsForCompare.Merge(filteredObjects.IPrimeryKeyConstraint.Select("", filteredObjects.IPrimeryKeyConstraint.PrimeryKeyConstraintNameColumn.ColumnName + " ASC"), true, MissingSchemaAction.Add);
				m_dsInitAllObjectsForCompare.Merge(filteredObjects.ITriggerConstraint.Select("", filteredObjects.ITriggerConstraint.TriggerConstraintNameColumn.ColumnName + " ASC"), true, MissingSchemaAction.Add);
				m_dsInitAllObjectsForCompare.Merge(filteredObjects.IIndexConstraint.Select("", filteredObjects.IIndexConstraint.IndexConstraintNameColumn.ColumnName + " ASC"), true, MissingSchemaAction.Add);
				m_dsInitAllObjectsForCompare.Merge(filteredObjects.IUniqueConstraint.Select("", filteredObjects.IUniqueConstraint.UniqueConstraintNameColumn.ColumnName + " ASC"), true, MissingSchemaAction.Add);
			}
			catch(Exception ex)
			{
				// A failure in result processing or merging is logged and reported to the user as
				// a change in the base database with a request to reconnect. The exception is not
				// rethrown, so CompareDB returns normally and the merge may be partial.
				ApplicationLog.WriteInfo(ex);
				string sMessage = string.Format("{0}{1}{2}", 
					"garraNo has detected\nchanges in ",m_BaseServer.DBName,
					" database.\nPlease reconnect and reselect\n objects for comparison");
				MessageBox.Show(sMessage, Util.APPLICANION_NAME + " Information");

			}
		}		

		/// <summary>
		/// Runs the system procedure sp_serveroption with the server, option name and option value
		/// through SPExecuteNonQuery.
		/// </summary>
		void enableServerOption(string in_ServerName, string in_OptionName, string in_OptionValue)
		{
			SqlCommand cmd = new SqlCommand("sp_serveroption");
			cmd.Parameters.Add("@server", in_ServerName);
			cmd.Parameters.Add("@optname", in_OptionName);
			cmd.Parameters.Add("@optvalue", in_OptionValue);

			SQLDataManager.SPExecuteNonQuery(cmd);
		}

		/// <summary>
		/// Reads a database's collation through OPENQUERY on the named linked server and falls back
		/// to Hebrew_CI_AS when no row is returned. Double quotes in the server name are doubled
		/// for the quoted identifier. Each single quote in the database name becomes four, because
		/// the name sits in a literal inside the OPENQUERY query literal and each level doubles it.
		/// </summary>
		string getDBCollation(string in_ServerName, string in_DBName)
		{
			DataTable dtQuery;
			string strSQL = "";
			string DBCollation = "Hebrew_CI_AS";
			string safeServerName = (in_ServerName == null) ? null : in_ServerName.Replace("\"", "\"\"");
			string safeDBName = (in_DBName == null) ? null : in_DBName.Replace("'", "''''");

			strSQL = " SELECT * FROM OPENQUERY ";
			strSQL += "(\"" + safeServerName + "\",";
			strSQL += "'Select Convert(nvarchar(255),DATABASEPROPERTYEX(''" + safeDBName + "'' ,''Collation''))')";						
			dtQuery = SQLDataManager.GetQuery(strSQL);
			if (dtQuery.Rows.Count > 0)
			{
				DBCollation = dtQuery.Rows[0][0].ToString();
			}

			return DBCollation;
		}
		#region CompareValidate
		/// <summary>
		/// Asks SQLDataManager to check both connections. iRetVal starts at -1 and is passed by
		/// reference; if it is still -1 afterwards, the first cell of the first returned table
		/// becomes the exception message.
		/// </summary>
		public void CompareValidate()
		{
			int iRetVal = -1;
			
			DataSet ds = SQLDataManager.SPValidateConnections(
				m_BaseServer.ServerName, 
				m_BaseServer.DBName,
				m_BaseServer.UserName,
				m_BaseServer.Password,
				m_BaseServer.IsNTAuthentication,
				m_BaseServer.DBVersion,										 
				m_ComparedServer.ServerName,
				m_ComparedServer.DBName,
				m_ComparedServer.UserName,
				m_ComparedServer.Password,
				m_ComparedServer.IsNTAuthentication,
				m_ComparedServer.DBVersion,
				ref iRetVal);

			if (iRetVal == -1)
				throw new Exception(ds.Tables[0].Rows[0][0].ToString());			
		}		
		
		/// <summary>
		/// Fills m_dsCompareTable in place from both servers for the selected tables. The
		/// deleted-objects argument is true when either ExcludeAllDeletedObject or
		/// ExcludeDeletedTable is false; for example, ExcludeAll on with ExcludeDeletedTable off
		/// gives true. A result with fewer than four tables is treated as failure.
		/// </summary>
		private void CompareTables(string in_DBCollation, bool bUseSingleCase)
		{
			SQLDataManager.SPCompareTables( 
				m_BaseServer.ServerName, 
				m_BaseServer.DBName,
				m_BaseServer.UserName,
				m_BaseServer.Password,
				m_BaseServer.IsNTAuthentication,
				m_BaseServer.DBVersion,										 
				m_ComparedServer.ServerName,
				m_ComparedServer.DBName,
				m_ComparedServer.UserName,
				m_ComparedServer.Password,
				m_ComparedServer.IsNTAuthentication,
				m_ComparedServer.DBVersion,
				m_TableList, 
				in_DBCollation,
				(! m_ExcludeAllDeletedObject) || (! m_ExcludeDeletedTable),	
				bUseSingleCase,
				m_dsCompareTable);

			if (m_dsCompareTable.Tables.Count < 4) 
				throw new Exception("Compare Tables Failed");					
		}
		#endregion
		#region CompareViews
		/// <summary>
		/// Follows the CompareTables flow for views, with the view exclusion flag and a minimum of
		/// three result tables.
		/// </summary>
		private void CompareViews(string in_DBCollation, bool bUseSingleCase)
		{
			SQLDataManager.SPCompareViews( 
				m_BaseServer.ServerName, 
				m_BaseServer.DBName,
				m_BaseServer.UserName,
				m_BaseServer.Password,
				m_BaseServer.IsNTAuthentication,
				m_BaseServer.DBVersion,										 
				m_ComparedServer.ServerName,
				m_ComparedServer.DBName,
				m_ComparedServer.UserName,
				m_ComparedServer.Password,
				m_ComparedServer.IsNTAuthentication,
				m_ComparedServer.DBVersion,
				m_ViewList, 
				in_DBCollation,
				(! m_ExcludeAllDeletedObject) || (! m_ExcludeDeletedView),
				bUseSingleCase,
				m_dsCompareView);	

			if (m_dsCompareView.Tables.Count < 3) 
				throw new Exception("Compare View Failed");					
		}
		#endregion
		#region CompareStoredProcedures
		/// <summary>
		/// Follows the same flow for stored procedures, using SelectedSPs and ExcludeDeletedSP, and
		/// requires three result tables.
		/// </summary>
		private void CompareStoredProcedures(string in_DBCollation, bool bUseSingleCase)
		{
			SQLDataManager.SPCompareStoredProcedures( 
				m_BaseServer.ServerName, 
				m_BaseServer.DBName,
				m_BaseServer.UserName,
				m_BaseServer.Password,
				m_BaseServer.IsNTAuthentication,
				m_BaseServer.DBVersion,										 
				m_ComparedServer.ServerName,
				m_ComparedServer.DBName,
				m_ComparedServer.UserName,
				m_ComparedServer.Password,
				m_ComparedServer.IsNTAuthentication,
				m_ComparedServer.DBVersion,
				m_SPList, 
				in_DBCollation,
				(! m_ExcludeAllDeletedObject) || (! m_ExcludeDeletedSP),
				bUseSingleCase,
				m_dsCompareStoredProcedure);	

			if (m_dsCompareStoredProcedure.Tables.Count < 3) 
				throw new Exception("Compare Stored Procedures Fail");					
		}
		#endregion
		#region CompareFunctions
		/// <summary>
		/// Follows the same flow for functions with SelectedFunctions and ExcludeDeletedFN; below
		/// three tables it throws with the stored-procedure message text.
		/// </summary>
		private void CompareFunctions(string in_DBCollation, bool bUseSingleCase)
		{
			SQLDataManager.SPCompareFunction( 
				m_BaseServer.ServerName, 
				m_BaseServer.DBName,
				m_BaseServer.UserName,
				m_BaseServer.Password,
				m_BaseServer.IsNTAuthentication,
				m_BaseServer.DBVersion,										 
				m_ComparedServer.ServerName,
				m_ComparedServer.DBName,
				m_ComparedServer.UserName,
				m_ComparedServer.Password,
				m_ComparedServer.IsNTAuthentication,
				m_ComparedServer.DBVersion,
				m_FNList, 
				in_DBCollation,
				(! m_ExcludeAllDeletedObject) || (! m_ExcludeDeletedFN),
				bUseSingleCase,
				m_dsCompareFunction);	

			if (m_dsCompareFunction.Tables.Count < 3) 
				throw new Exception("Compare Stored Procedures Fail");					
		}
		#endregion
		#region GetAllTableList
		/// <summary>
		/// Joins the user's table list with the table names from the last comparison, adding a
		/// comma only when both parts are non-empty. Example: "A,B" and "C" give "A,B,C"; "" and
		/// "C" give "C"; "A" and "" give "A". The GetAll* methods below apply the same rule to
		/// their own object kinds.
		/// </summary>
		private string GetAllTableList()
		{
			string TableList = m_TableList;
			string ComparedList = GetComparedTableNames();
			if (TableList != string.Empty && ComparedList != string.Empty)
				TableList += ",";
			TableList += ComparedList;

			return TableList;
		}
		private string GetAllStoredProcedure()
		{
			string TableList = m_SPList;
			string ComparedList = GetComparedStoredProcedures();
			if (TableList != string.Empty && ComparedList != string.Empty)
				TableList += ",";
			TableList += ComparedList;

			return TableList;
		}
		private string GetAllFunction()
		{
			string TableList = m_FNList;
			string ComparedList = GetComparedFunction();
			if (TableList != string.Empty && ComparedList != string.Empty)
				TableList += ",";
			TableList += ComparedList;

			return TableList;
		}
		private string GetAllView()		
		{
			string TableList = m_ViewList;
			string ComparedList = GetComparedView();
			if (TableList != string.Empty && ComparedList != string.Empty)
				TableList += ",";
			TableList += ComparedList;

			return TableList;
		}
		private string GetAllIndex()		
		{
			string TableList = m_IndexList;
			string ComparedList = GetComparedIndex();
			if (TableList != string.Empty && ComparedList != string.Empty)
				TableList += ",";
			TableList += ComparedList;

			return TableList;
		}

		/// <summary>
		/// Takes the compared part from GetComparedUniqueConstraint, which reads the IndexName
		/// values of the CompareUnique rows.
		/// </summary>
		private string GetAllUniqueConstraints()		
		{
			string TableList = m_UniqueConstraintList;
			string ComparedList = GetComparedUniqueConstraint();
			if (TableList != string.Empty && ComparedList != string.Empty)
				TableList += ",";
			TableList += ComparedList;

			return TableList;
		}

		private string GetAllPK()		
		{
			string TableList = m_PKList;
			string ComparedList = GetComparedPK();
			if (TableList != string.Empty && ComparedList != string.Empty)
				TableList += ",";
			TableList += ComparedList;

			return TableList;
		}
		private string GetAllFK()		
		{
			string TableList = m_ForeignKeyList;
			string ComparedList = GetComparedFK();
			if (TableList != string.Empty && ComparedList != string.Empty)
				TableList += ",";
			TableList += ComparedList;

			return TableList;
		}
		private string GetAllTrigger()		
		{
			string TableList = m_TriggerList;
			string ComparedList = GetComparedTrigger();
			if (TableList != string.Empty && ComparedList != string.Empty)
				TableList += ",";
			TableList += ComparedList;

			return TableList;
		}		
		private string GetAllCheckConstraint()		
		{
			string TableList = m_CheckList;
			string ComparedList = GetComparedCheckConstraint();
			if (TableList != string.Empty && ComparedList != string.Empty)
				TableList += ",";
			TableList += ComparedList;

			return TableList;
		}
		#endregion
		#region CompareIndexs
		/// <summary>
		/// Replaces m_dsCompareIndex with the dataset SQLDataManager returns rather than filling
		/// the existing one, so the instance reset by SetCaseSensetivityForCompare is discarded
		/// here. The table list includes names found by CompareTables, which must have run first.
		/// An empty string goes in the last argument, and fewer than three tables throws.
		/// </summary>
		private void CompareIndexs(string in_DBCollation, bool bUseSingleCase)
		{
			 m_dsCompareIndex = SQLDataManager.SPCompareIndex( 
				m_BaseServer.ServerName, 
				m_BaseServer.DBName,
				m_BaseServer.UserName,
				m_BaseServer.Password,
				m_BaseServer.IsNTAuthentication,
				m_BaseServer.DBVersion,										 
				m_ComparedServer.ServerName,
				m_ComparedServer.DBName,
				m_ComparedServer.UserName,
				m_ComparedServer.Password,
				m_ComparedServer.IsNTAuthentication,
				m_ComparedServer.DBVersion,
				GetAllTableList(), 
				in_DBCollation,
				bUseSingleCase,
                "");

			 if (m_dsCompareIndex.Tables.Count < 3) 
				 throw new Exception("Compare Constraint - Index Different Fail");					
		}
		#endregion
		#region CompareConstraints
		/// <summary>
		/// Fills m_dsCompareConstraint for all selected and compared tables. It requires at least
		/// six result tables, more than any other step.
		/// </summary>
		private void CompareConstraints(string in_DBCollation, bool bUseSingleCase)
		{
			SQLDataManager.SPCompareConstraint( 
				m_BaseServer.ServerName, 
				m_BaseServer.DBName,
				m_BaseServer.UserName,
				m_BaseServer.Password,
				m_BaseServer.IsNTAuthentication,
				m_BaseServer.DBVersion,										 
				m_ComparedServer.ServerName,
				m_ComparedServer.DBName,
				m_ComparedServer.UserName,
				m_ComparedServer.Password,
				m_ComparedServer.IsNTAuthentication,
				m_ComparedServer.DBVersion,
				GetAllTableList(), 
				in_DBCollation,
				bUseSingleCase,
				m_dsCompareConstraint);	

			if (m_dsCompareConstraint.Tables.Count < 6) 
				throw new Exception("Compare Constraint Fail");					
		}
		#endregion
		#region CompareConstraintDifferent
		/// <summary>
		/// Fills m_dsCompareConstraintDiff in place. Besides CompareDBAs, both swap methods call it
		/// after exchanging the servers, so its server order and collation then follow the swapped
		/// sides.
		/// </summary>
		private void CompareConstraintDifferent(string in_DBCollation, string inStrConstraintList, bool bUseSingleCase)
		{
			SQLDataManager.SPCompareConstraintDifferent( 
				m_BaseServer.ServerName, 
				m_BaseServer.DBName,
				m_BaseServer.UserName,
				m_BaseServer.Password,
				m_BaseServer.IsNTAuthentication,
				m_BaseServer.DBVersion,										 
				m_ComparedServer.ServerName,
				m_ComparedServer.DBName,
				m_ComparedServer.UserName,
				m_ComparedServer.Password,
				m_ComparedServer.IsNTAuthentication,
				m_ComparedServer.DBVersion,
				GetAllTableList(), 
				in_DBCollation,
				bUseSingleCase,
				inStrConstraintList,
				m_dsCompareConstraintDiff);	

			if (m_dsCompareConstraintDiff.Tables.Count < 3) 
				throw new Exception("Compare Constraint Fail");					
		}
		#endregion

		/// <summary>
		/// Like CompareIndexs, it replaces the field with the returned dataset instead of filling
		/// the existing one, and requires three tables.
		/// </summary>
		private void CompareUniques(string in_DBCollation, bool bUseSingleCase)
		{
			m_dsCompareUnique = SQLDataManager.SPCompareConstraintUnique( 
				m_BaseServer.ServerName, 
				m_BaseServer.DBName,
				m_BaseServer.UserName,
				m_BaseServer.Password,
				m_BaseServer.IsNTAuthentication,
				m_BaseServer.DBVersion,										 
				m_ComparedServer.ServerName,
				m_ComparedServer.DBName,
				m_ComparedServer.UserName,
				m_ComparedServer.Password,
				m_ComparedServer.IsNTAuthentication,
				m_ComparedServer.DBVersion,
				GetAllTableList(), 
				in_DBCollation,
				bUseSingleCase,
                "");

			if (m_dsCompareUnique.Tables.Count < 3) 
				throw new Exception("Compare Constraint Fail");					
		}

		#region CompareTriggers
		/// <summary>
		/// Fills m_dsCompareTrigger for the combined table list, so triggers are compared only on
		/// those tables; three result tables are required.
		/// </summary>
		private void CompareTriggers(string in_DBCollation, bool bUseSingleCase)
		{
			SQLDataManager.SPCompareTrigger( 
				m_BaseServer.ServerName, 
				m_BaseServer.DBName,
				m_BaseServer.UserName,
				m_BaseServer.Password,
				m_BaseServer.IsNTAuthentication,
				m_BaseServer.DBVersion,										 
				m_ComparedServer.ServerName,
				m_ComparedServer.DBName,
				m_ComparedServer.UserName,
				m_ComparedServer.Password,
				m_ComparedServer.IsNTAuthentication,
				m_ComparedServer.DBVersion,
				GetAllTableList(), 
				in_DBCollation,
				bUseSingleCase,
				m_dsCompareTrigger);	

			if (m_dsCompareTrigger.Tables.Count < 3) 
				throw new Exception("Compare Stored Procedures Fail");					
		}
		#endregion
		#endregion

		#region CompareTableData
		/// <summary>
		/// Compares the rows of one table pair through up_CompareData, using the base database's
		/// collation from getDBCollation. When the return value is -1, the first result table holds
		/// the error and the method returns false. Otherwise the first cell of the first table is
		/// SQL text, which is run to obtain the differing rows, and the second table gives the key
		/// columns. Too few tables throws, and out parameters not set on a path stay null.
		/// </summary>
		public bool CompareTableData(string in_ServerBase,
									 string in_ServerCompare,
									 string in_DatabaseBase,
									 string in_DatabaseCompare,
									 string in_TableNameBase,
									 string in_TableNameCompare,
									 out DataTable out_DataDiff,
									 out DataTable out_TableKey,
									 out DataTable out_Error)
		{
			out_DataDiff = null;
			out_TableKey = null;
			out_Error    = null;

			string in_DBCollation =	getDBCollation(in_ServerBase, in_DatabaseBase);

			SqlCommand prc;
			SqlParameter prm;
			DataSet ds;

			#region Get Diff and Key Table
			prc = new SqlCommand("up_CompareData");
			prc.Parameters.Add("@SrvName1", in_ServerBase);
			prc.Parameters.Add("@SrvName2", in_ServerCompare);
			prc.Parameters.Add("@DBName1", in_DatabaseBase);
			prc.Parameters.Add("@DBName2", in_DatabaseCompare);
			prc.Parameters.Add("@Table1", in_TableNameBase);
			prc.Parameters.Add("@table2", in_TableNameCompare);
			prc.Parameters.Add("@comparisonCollate", in_DBCollation);
			// The ReturnValue parameter is only populated after execution, so it is read once
			// SPGetQueryDS has returned.
			prm = prc.Parameters.Add("RETURN_VALUE",SqlDbType.Int);
			prm.Direction = ParameterDirection.ReturnValue;
			ds = SQLDataManager.SPGetQueryDS(prc);

			if (Convert.ToInt32(prm.Value) == -1) 
			{
				if(ds.Tables.Count < 1)
					throw new Exception("Compare Table Data Fail");					

				out_Error = ds.Tables[0];
				return false;
			}
			else
			{
				if (ds.Tables.Count < 2) 
					throw new Exception("Compare Table Data Fail");					

				// The differing rows come from a second round trip: GetQuery runs the returned
				// text, and its result becomes out_DataDiff.
				string strQueryDiff = ds.Tables[0].Rows[0][0].ToString();
				out_DataDiff = SQLDataManager.GetQuery(strQueryDiff);
				out_TableKey = ds.Tables[1];

				return true;
			}
			#endregion
		}
		/// <summary>
		/// Uses the stored servers and databases, with the same table name on both sides.
		/// </summary>
		public bool CompareTableData(string in_TableName, out DataTable out_DataDiff, out DataTable out_TableKey, out DataTable out_Error)
		{
			return CompareTableData(m_BaseServer.ServerName,
									m_ComparedServer.ServerName,
									m_BaseServer.DBName,
									m_ComparedServer.DBName,
									in_TableName,
									in_TableName,
									out out_DataDiff,
									out out_TableKey,
									out out_Error);
		}
		#endregion


		/// <summary>
		/// Calls up_GetObjectDetail for one object on one server and returns its first result
		/// table, throwing when none comes back.
		/// </summary>
		public DataTable GetObjectDetail(string in_ServerName, string in_DBName, string in_ObjectName, string in_ObjectType)
		{
			SqlCommand prc;
			DataSet ds;

			prc = new SqlCommand("up_GetObjectDetail");
			prc.Parameters.Add("@SrvName1", in_ServerName);
			prc.Parameters.Add("@DBName1", in_DBName);
			prc.Parameters.Add("@ObjectName", in_ObjectName);
			prc.Parameters.Add("@Type", in_ObjectType);
			
			ds = SQLDataManager.SPGetQueryDS(prc);
			if (ds.Tables.Count < 1) 
				throw new Exception("GetObjectDetail Fail");					

			return ds.Tables[0];
		}

		#region RetrieveDBObjectsDetails
		/// <summary>
		/// Clears only the TableDetail table of the chosen side's dataset and lets SQLDataManager
		/// refill it with that server's credentials and DBCollation. The other detail tables in the
		/// dataset keep their rows. A side other than Base or Compare returns null without running
		/// a query. The Retrieve* methods below follow this pattern, each clearing its own detail
		/// table.
		/// </summary>
		public DBDSTableDetail RetrieveTableDetails(DataBaseSide dataBaseSide, string in_strTable)
		{
			if (dataBaseSide == DataBaseSide.Base)
			{	m_dsBaseTableDetail.TableDetail.Clear();
				return SQLDataManager.SPRetrieveTableDetails(Base.ServerName ,
					Base.DBName ,
					Base.UserName ,
					Base.Password,
					Base.IsNTAuthentication,
					Base.DBVersion,
					in_strTable,
					Base.DBCollation,
					m_dsBaseTableDetail);
			}
			else if (dataBaseSide == DataBaseSide.Compare)
			{	m_dsCompareTableDetail.TableDetail.Clear();
				return SQLDataManager.SPRetrieveTableDetails(Compared.ServerName ,
					Compared.DBName ,
					Compared.UserName ,
					Compared.Password,
					Compared.IsNTAuthentication,
					Compared.DBVersion,
					in_strTable,
					Compared.DBCollation,
					m_dsCompareTableDetail);
			}
			else
				return null;
		}

		public DBDSTableDetail RetrievePrimeryKeyDetails(DataBaseSide dataBaseSide, string in_strPrimeryKey)
		{
			if (dataBaseSide == DataBaseSide.Base)
			{
				m_dsBaseTableDetail.PrimeryKeyDetail.Clear();
				return SQLDataManager.SPRetrievePrimeryKeyDetails(Base.ServerName ,
					Base.DBName ,
					Base.UserName ,
					Base.Password,
					Base.IsNTAuthentication,
					Base.DBVersion,
					in_strPrimeryKey,
					Base.DBCollation,
					m_dsBaseTableDetail);
			}
			else if (dataBaseSide == DataBaseSide.Compare)
			{	m_dsCompareTableDetail.PrimeryKeyDetail.Clear();
				return SQLDataManager.SPRetrievePrimeryKeyDetails(Compared.ServerName ,
					Compared.DBName ,
					Compared.UserName ,
					Compared.Password,
					Compared.IsNTAuthentication,
					Compared.DBVersion,
					in_strPrimeryKey,
					Compared.DBCollation,
					m_dsCompareTableDetail);
			}
			else
				return null;
		}

		public DBDSTableDetail RetrieveCheckConstraintDetails(DataBaseSide dataBaseSide, string in_strCheckConstraint)
		{
			if (dataBaseSide == DataBaseSide.Base)
			{
				m_dsBaseTableDetail.CheckConstraintDetail.Clear();
				return SQLDataManager.SPRetrieveCheckConstraintDetails(Base.ServerName ,
					Base.DBName ,
					Base.UserName ,
					Base.Password,
					Base.IsNTAuthentication,
					Base.DBVersion,
					in_strCheckConstraint,
					Base.DBCollation,
					m_dsBaseTableDetail);
			}
			else if (dataBaseSide == DataBaseSide.Compare)
			{	m_dsCompareTableDetail.CheckConstraintDetail.Clear();
				return SQLDataManager.SPRetrieveCheckConstraintDetails(Compared.ServerName ,
					Compared.DBName ,
					Compared.UserName ,
					Compared.Password,
					Compared.IsNTAuthentication,
					Compared.DBVersion,
					in_strCheckConstraint,
					Compared.DBCollation,
					m_dsCompareTableDetail);
			}
			else
				return null;
		}


		/// <summary>
		/// Passes the table name as well as the index name to the detail query.
		/// </summary>
		public DBDSTableDetail RetrieveIndexConstraintDetails(DataBaseSide dataBaseSide, string in_strTableNameText, string in_strIndexConstraint)
		{
			if (dataBaseSide == DataBaseSide.Base)
			{	m_dsBaseTableDetail.IndexConstraintDetail.Clear();
				return SQLDataManager.SPRetrieveIndexConstraintDetails(Base.ServerName ,
					Base.DBName ,
					Base.UserName ,
					Base.Password,
					Base.IsNTAuthentication,
					Base.DBVersion,
					in_strTableNameText,
					in_strIndexConstraint,
					Base.DBCollation,
					m_dsBaseTableDetail);
			}
			else if (dataBaseSide == DataBaseSide.Compare)
			{	m_dsCompareTableDetail.IndexConstraintDetail.Clear();
				return SQLDataManager.SPRetrieveIndexConstraintDetails(Compared.ServerName ,
					Compared.DBName ,
					Compared.UserName ,
					Compared.Password,
					Compared.IsNTAuthentication,
					Compared.DBVersion,
					in_strTableNameText,
					in_strIndexConstraint,
					Compared.DBCollation,
					m_dsCompareTableDetail);

			}
			else
				return null;
		}

		public DBDSTableDetail RetrieveTriggerDetails(DataBaseSide dataBaseSide, string in_strTriggerConstraint)
		{
			if (dataBaseSide == DataBaseSide.Base)
			{	m_dsBaseTableDetail.TriggerDetail.Clear();
				return SQLDataManager.SPRetrieveTriggerDetails(Base.ServerName ,
					Base.DBName ,
					Base.UserName ,
					Base.Password,
					Base.IsNTAuthentication,
					Base.DBVersion,
					in_strTriggerConstraint,
					Base.DBCollation,
					m_dsBaseTableDetail);
			}
			else if (dataBaseSide == DataBaseSide.Compare)
			{	m_dsCompareTableDetail.TriggerDetail.Clear();
				return SQLDataManager.SPRetrieveTriggerDetails(Compared.ServerName ,
					Compared.DBName ,
					Compared.UserName ,
					Compared.Password,
					Compared.IsNTAuthentication,
					Compared.DBVersion,
					in_strTriggerConstraint,
					Compared.DBCollation,
					m_dsCompareTableDetail);

			}
			else
				return null;
		}
		public DBDSTableDetail RetrieveForeignKeyConstraintDetails(DataBaseSide dataBaseSide, string in_strForeignKeyConstraint)
		{
			if (dataBaseSide == DataBaseSide.Base)
			{	m_dsBaseTableDetail.ForeignKeyConstraintDetail.Clear();
				return SQLDataManager.SPRetrieveForeignKeyConstraintDetails(Base.ServerName ,
					Base.DBName ,
					Base.UserName ,
					Base.Password,
					Base.IsNTAuthentication,
					Base.DBVersion,
					in_strForeignKeyConstraint,
					Base.DBCollation,
					m_dsBaseTableDetail);
			}
			else if (dataBaseSide == DataBaseSide.Compare)
			{	m_dsCompareTableDetail.ForeignKeyConstraintDetail.Clear();
				return SQLDataManager.SPRetrieveForeignKeyConstraintDetails(Compared.ServerName ,
					Compared.DBName ,
					Compared.UserName ,
					Compared.Password,
					Compared.IsNTAuthentication,
					Compared.DBVersion,
					in_strForeignKeyConstraint,
					Compared.DBCollation,
					m_dsCompareTableDetail);

			}
			else
				return null;
		}


		/// <summary>
		/// Also forwards the unique type string as the final argument of the detail query.
		/// </summary>
		public DBDSTableDetail RetrieveUniqueConstraintDetails(DataBaseSide dataBaseSide, string in_strUniqueConstraint, string in_strUniqueType)
		{
			if (dataBaseSide == DataBaseSide.Base)
			{	m_dsBaseTableDetail.UniqueConstraintDetail.Clear();
				return SQLDataManager.SPRetrieveUniqueConstraintDetails(Base.ServerName ,
					Base.DBName ,
					Base.UserName ,
					Base.Password,
					Base.IsNTAuthentication,
					Base.DBVersion,
					in_strUniqueConstraint,
					Base.DBCollation,
					m_dsBaseTableDetail,
					in_strUniqueType);
			}
			else if (dataBaseSide == DataBaseSide.Compare)
			{m_dsCompareTableDetail.UniqueConstraintDetail.Clear();
				return SQLDataManager.SPRetrieveUniqueConstraintDetails(Compared.ServerName ,
					Compared.DBName ,
					Compared.UserName ,
					Compared.Password,
					Compared.IsNTAuthentication,
					Compared.DBVersion,
					in_strUniqueConstraint,
					Compared.DBCollation,
					m_dsCompareTableDetail,
					in_strUniqueType);

			}
			else
				return null;
		}

		public DBDSTableDetail RetrieveStoredProcedureDetails(DataBaseSide dataBaseSide, string in_strStoredProcedureName)
		{
			if (dataBaseSide == DataBaseSide.Base)
			{	
				m_dsBaseTableDetail.StoredProcedureDetail.Clear();
				return SQLDataManager.SPRetrieveStoredProcedureDetails(Base.ServerName ,
					Base.DBName ,
					Base.UserName ,
					Base.Password,
					Base.IsNTAuthentication,
					Base.DBVersion,
					in_strStoredProcedureName,
					Base.DBCollation,
					m_dsBaseTableDetail);
			}
			else if (dataBaseSide == DataBaseSide.Compare)
			{	m_dsCompareTableDetail.StoredProcedureDetail.Clear();
				return SQLDataManager.SPRetrieveStoredProcedureDetails(Compared.ServerName ,
					Compared.DBName ,
					Compared.UserName ,
					Compared.Password,
					Compared.IsNTAuthentication,
					Compared.DBVersion,
					in_strStoredProcedureName,
					Compared.DBCollation,
					m_dsCompareTableDetail);

			}
			else
				return null;
		}

		public DBDSTableDetail RetrieveFunctionConstraintDetails(DataBaseSide dataBaseSide, string in_strFunctionName)
		{
			if (dataBaseSide == DataBaseSide.Base)
			{	m_dsBaseTableDetail.FunctionDetail.Clear();
				return SQLDataManager.SPRetrieveFunctionDetails(Base.ServerName ,
					Base.DBName ,
					Base.UserName ,
					Base.Password,
					Base.IsNTAuthentication,
					Base.DBVersion,
					in_strFunctionName,
					Base.DBCollation,
					m_dsBaseTableDetail);
			}
			else if (dataBaseSide == DataBaseSide.Compare)
			{	m_dsCompareTableDetail.FunctionDetail.Clear();
				return SQLDataManager.SPRetrieveFunctionDetails(Compared.ServerName ,
					Compared.DBName ,
					Compared.UserName ,
					Compared.Password,
					Compared.IsNTAuthentication,
					Compared.DBVersion,
					in_strFunctionName,
					Compared.DBCollation,
					m_dsCompareTableDetail);

			}
			else
				return null;
		}

		public DBDSTableDetail RetrieveViewDetails(DataBaseSide dataBaseSide, string in_strViewName)
		{
			if (dataBaseSide == DataBaseSide.Base)
			{	m_dsBaseTableDetail.ViewDetail.Clear();
				return SQLDataManager.SPRetrieveViewDetails(Base.ServerName ,
					Base.DBName ,
					Base.UserName ,
					Base.Password,
					Base.IsNTAuthentication,
					Base.DBVersion,
					in_strViewName,
					Base.DBCollation,
					m_dsBaseTableDetail);
			}
			else if (dataBaseSide == DataBaseSide.Compare)
			{	m_dsCompareTableDetail.ViewDetail.Clear();
				return SQLDataManager.SPRetrieveViewDetails(Compared.ServerName ,
					Compared.DBName ,
					Compared.UserName ,
					Compared.Password,
					Compared.IsNTAuthentication,
					Compared.DBVersion,
					in_strViewName,
					Compared.DBCollation,
					m_dsCompareTableDetail);

			}
			else
				return null;
		}


		public DBDSTableDetail RetrieveViewText(DataBaseSide dataBaseSide, string in_strViewName)
		{
			if (dataBaseSide == DataBaseSide.Base)
			{	m_dsBaseTableDetail.ViewText.Clear();
				return SQLDataManager.SPRetrieveViewText(Base.ServerName ,
					Base.DBName ,
					Base.UserName ,
					Base.Password,
					Base.IsNTAuthentication,
					Base.DBVersion,
					in_strViewName,
					Base.DBCollation,
					m_dsBaseTableDetail);
			}
			else if (dataBaseSide == DataBaseSide.Compare)
			{	m_dsCompareTableDetail.ViewText.Clear();
				return SQLDataManager.SPRetrieveViewText(Compared.ServerName ,
					Compared.DBName ,
					Compared.UserName ,
					Compared.Password,
					Compared.IsNTAuthentication,
					Compared.DBVersion,
					in_strViewName,
					Compared.DBCollation,
					m_dsCompareTableDetail);
			}
			else
				return null;
		}
		#endregion
		
		#region GetTableData
		/// <summary>
		/// Overload taking explicit server names, databases and versions, with credentials and
		/// authentication mode from the stored servers. Every overload passes the base server's
		/// DBCollation.
		/// </summary>
		public DataSet GetTableData(string inStrBaseServerName, string inStrCompareServerName, string inStrBaseDBName, string inStrCompareDBName,
			int inIBaseDBVersion, int inICompareDBVersion, string inStrBaseTableList, string inStrCompareTableList,
			string inStrDisplayedBaseFields, string inStrDisplayedComparedFields, string inStrBaseIndex, string inStrComparedIndex,
			string inStrDifferenceFields, string inStrBaseDataFilter, string inStrComparedDataFilter, ref int iRetVal)
		{
			return GetTableData(
				inStrBaseServerName, inStrBaseDBName, inIBaseDBVersion, m_BaseServer.UserName, m_BaseServer.Password, m_BaseServer.IsNTAuthentication, 
				inStrCompareServerName, inStrCompareDBName, inICompareDBVersion, m_ComparedServer.UserName, m_ComparedServer.Password, m_ComparedServer.IsNTAuthentication, m_BaseServer.DBCollation,
				inStrBaseTableList, inStrCompareTableList, inStrDisplayedBaseFields, inStrDisplayedComparedFields,
				inStrBaseIndex, inStrComparedIndex, inStrDifferenceFields,
				inStrBaseDataFilter, inStrComparedDataFilter,ref iRetVal);
		}

		/// <summary>
		/// Uses the stored server names but databases and versions given by the caller.
		/// </summary>
		public DataSet GetTableData(string inStrBaseDBName, string inStrCompareDBName,
			int inIBaseDBVersion, int inICompareDBVersion, string inStrBaseTableList, string inStrCompareTableList,
			string inStrDisplayedBaseFields, string inStrDisplayedComparedFields, string inStrBaseIndex, string inStrComparedIndex,
			string inStrDifferenceFields, string inStrBaseDataFilter, string inStrComparedDataFilter, ref int iRetVal)
		{
			return GetTableData(
				m_BaseServer.ServerName, inStrBaseDBName, inIBaseDBVersion, m_BaseServer.UserName, m_BaseServer.Password, m_BaseServer.IsNTAuthentication, 
				m_ComparedServer.ServerName, inStrCompareDBName, inICompareDBVersion, m_ComparedServer.UserName, m_ComparedServer.Password, m_ComparedServer.IsNTAuthentication, m_BaseServer.DBCollation,
				inStrBaseTableList, inStrCompareTableList, inStrDisplayedBaseFields, inStrDisplayedComparedFields,
				inStrBaseIndex, inStrComparedIndex, inStrDifferenceFields,
				inStrBaseDataFilter, inStrComparedDataFilter,ref iRetVal);
		}

		/// <summary>
		/// Uses only stored server settings; the caller supplies the tables, displayed fields,
		/// index columns, difference fields and filters.
		/// </summary>
		public DataSet GetTableData(string inStrBaseTableList, string inStrCompareTableList, 
			string inStrDisplayedBaseFields, string inStrDisplayedComparedFields, string inStrBaseIndex, string inStrComparedIndex, 
			string inStrDifferenceFields, string inStrBaseDataFilter, string inStrComparedDataFilter, ref int iRetVal)
		{
			return GetTableData(
				m_BaseServer.ServerName, m_BaseServer.DBName, m_BaseServer.DBVersion, m_BaseServer.UserName, m_BaseServer.Password, m_BaseServer.IsNTAuthentication, 
				m_ComparedServer.ServerName, m_ComparedServer.DBName, m_ComparedServer.DBVersion, m_ComparedServer.UserName, m_ComparedServer.Password, m_ComparedServer.IsNTAuthentication, m_BaseServer.DBCollation,
				inStrBaseTableList, inStrCompareTableList, inStrDisplayedBaseFields, inStrDisplayedComparedFields,
				inStrBaseIndex, inStrComparedIndex, inStrDifferenceFields,
				inStrBaseDataFilter, inStrComparedDataFilter, ref iRetVal);
		}
		/// <summary>
		/// Fetches and compares row data for the given tables into a fresh m_dsTableData, then
		/// repacks it. Table 0 is copied as is. Table 1 is copied, and the rows of tables 2 up to
		/// Count-3 are appended to it. A seven-table result also brings in table 5, and the last
		/// table is merged at the end. The table lists are then stored for BaseDataTableList and
		/// CompareDataTableList.
		/// </summary>
		public DataSet GetTableData(string inStrBaseServerName, string inStrBaseDBName,
			int inIBaseDBVersion, string inStrBaseDBUserName, string inStrBasePassword, bool inBNTBaseAuthentication,
			string inStrCompareServerName, string inStrCompareDBName, int inICompareDBVersion,
			string inStrCompareDBUserName, string inStrComparePassword, bool inBNTCompareAuthentication, string inStrCollation,
			string inStrBaseTableList, string inStrCompareTableList, 
			string inStrDisplayedBaseFields, string inStrDisplayedComparedFields, string inStrBaseIndex, string inStrComparedIndex, 
			string inStrDifferenceFields, string inStrBaseDataFilter, string inStrComparedDataFilter, ref int iRetVal)
		{
			string strBaseDBUserName, strBasePassword, strCompareDBUserName, strComparePassword;
			// A positive database version selects the user name and password held in Util; zero or
			// below uses the stored server's credentials.
			strBaseDBUserName = (inIBaseDBVersion > 0)?Util.m_strDBUserName:m_BaseServer.UserName;
			strBasePassword = (inIBaseDBVersion > 0)?Util.m_strDBPASSWORD:m_BaseServer.Password;
			strCompareDBUserName = (inICompareDBVersion > 0)?Util.m_strDBUserName:m_ComparedServer.UserName;
			strComparePassword = (inICompareDBVersion > 0)?Util.m_strDBPASSWORD:m_ComparedServer.Password;

			m_dsTableData = new DBDSTableData();
			SQLDataManager.SPCompareTableData(
				inStrBaseServerName, inStrBaseDBName, inIBaseDBVersion, strBaseDBUserName, strBasePassword, inBNTBaseAuthentication, 
				inStrCompareServerName, inStrCompareDBName, inICompareDBVersion, strCompareDBUserName, strComparePassword, inBNTCompareAuthentication, inStrCollation, 
				inStrBaseTableList, inStrCompareTableList, m_dsTableData, 
				inStrDisplayedBaseFields, inStrDisplayedComparedFields, 
				inStrBaseIndex, inStrComparedIndex, inStrDifferenceFields, 
				inStrBaseDataFilter, inStrComparedDataFilter, ref iRetVal);

			DataSet dsOut = null; 
			if (m_dsTableData.Tables.Count > 0)
			{
				dsOut = new DataSet();
				dsOut.Merge(m_dsTableData.Tables[0]);
				if (m_dsTableData.Tables.Count > 1)
				{
					dsOut.Merge(m_dsTableData.Tables[1]);
					// Example with seven tables: ii runs 2, 3 and 4 into table 1, the error branch
					// adds table 5, and the final merge adds table 6. With six tables, ii covers 2
					// and 3, and table 5 is the one merged last.
					for(int ii=2;ii<m_dsTableData.Tables.Count-2;ii++)
					{
						if (m_dsTableData.Tables[ii] != null)
						{
							if (m_dsTableData.Tables[ii].Rows.Count != 0)
							{
								for(int jj=0;jj<m_dsTableData.Tables[ii].Rows.Count;jj++)
								{
									dsOut.Tables[1].ImportRow(m_dsTableData.Tables[ii].Rows[jj]);
								}
							}
						}
					}
				}
				// Only a result of exactly seven tables adds table 5 as a separate table.
				if(m_dsTableData.Tables.Count == 7)	//case of Error
				dsOut.Merge(m_dsTableData.Tables[5]);
			}
			dsOut.Merge(m_dsTableData.Tables[m_dsTableData.Tables.Count-1]);
			m_StrBaseTableList = inStrBaseTableList;
			m_StrCompareTableList = inStrCompareTableList;
			return dsOut;
		}
		#endregion

		#region Methods - Auxillary
		/// <summary>
		/// Makes the compared server the base and the base the compared. It then swaps each
		/// base/compare table pair in the table, constraint, index, unique, trigger, view,
		/// procedure and function datasets with Util.SwapTables. The constraint difference set is
		/// not swapped but queried again against the new base server's collation. The swap flag
		/// flips, so two calls return to the original orientation.
		/// </summary>
		public void SwapCompare()
		{
			string in_DBCollation;

			ServerDB TempServer	= m_BaseServer;
			m_BaseServer = m_ComparedServer;
			m_ComparedServer = TempServer;

			//
			// Swap Tables
			//
			Util.SwapTables(m_dsCompareTable.BaseTable,m_dsCompareTable.CompareTable);

			//
			// Swap Constraint
			//
			Util.SwapTables(m_dsCompareConstraint.BaseDefaultConstraint,m_dsCompareConstraint.CompareDefaultConstraint);
			Util.SwapTables(m_dsCompareConstraint.BaseCheckConstraint,m_dsCompareConstraint.CompareCheckConstraint);
			Util.SwapTables(m_dsCompareConstraint.BasePrimeryKeyConstraint,m_dsCompareConstraint.ComparePrimeryKeyConstraint);
			Util.SwapTables(m_dsCompareConstraint.BaseForeignKeyConstraint,m_dsCompareConstraint.CompareForeignKeyConstraint);

			//
			// Swap Index
			//
			Util.SwapTables(m_dsCompareIndex.BaseIndex,m_dsCompareIndex.CompareIndex);

			//
			// Swap Unique
			//
			Util.SwapTables(m_dsCompareUnique.BaseUnique,m_dsCompareUnique.CompareUnique);

			//
			// Reconstruc Constraint with swap Compare
			//
            in_DBCollation = SQLDataManager.SPGetDBCollation(m_BaseServer.ServerName ,
                m_BaseServer.DBName ,
                m_BaseServer.UserName ,
                m_BaseServer.Password,
                m_BaseServer.IsNTAuthentication,
                m_BaseServer.DBVersion);
			// Passes false for single case, unlike CompareDBAs, which derives that value from both
			// servers.
			CompareConstraintDifferent(in_DBCollation, "", false);

			//
			// Swap Trigger
			//
			Util.SwapTables(m_dsCompareTrigger.BaseTrigger,m_dsCompareTrigger.CompareTrigger);

			//
			// Swap View
			//
			Util.SwapTables(m_dsCompareView.BaseView,m_dsCompareView.CompareView);

			//
			// Swap - Stored Procedures
			//
			Util.SwapTables(m_dsCompareStoredProcedure.BaseStoredProcedure,m_dsCompareStoredProcedure.CompareStoredProcedure);
			
			//
			// Swap - Functions
			//
			Util.SwapTables(m_dsCompareFunction.BaseFunction,m_dsCompareFunction.CompareFunction);
			
			m_isCompareSwaped = !m_isCompareSwaped;
		}

		/// <summary>
		/// Swaps the server objects and the per-kind new-object DataTable references in pairs. It
		/// re-queries the constraint differences for the new base and flips the same swap flag as
		/// SwapCompare.
		/// </summary>
		public void SwapCompareTmp()
		{
			string in_DBCollation;
			DataTable dtTemp;

			ServerDB TempServer	= m_BaseServer;
			m_BaseServer = m_ComparedServer;
			m_ComparedServer = TempServer;

			//
			// Swap Tables
			//
			dtTemp				= m_BaseNewTable;				
			m_BaseNewTable	    = m_CompareNewTable;
			m_CompareNewTable   = dtTemp;
						
			//
			// Swap Views
			//
			dtTemp				= m_BaseNewView;				
			m_BaseNewView	    = m_CompareNewView;
			m_CompareNewView    = dtTemp;
			
			//
			// Swap Constraint
			//
			dtTemp					= m_BaseNewChkDefault;				
			m_BaseNewChkDefault		= m_CompareNewChkDefault;
			m_CompareNewChkDefault  = dtTemp;
			
			dtTemp				    = m_BaseNewChk;				
			m_BaseNewChk	        = m_CompareNewChk;
			m_CompareNewChk         = dtTemp;
			
			dtTemp					= m_BaseNewPK;				
			m_BaseNewPK		        = m_CompareNewPK;
			m_CompareNewPK          = dtTemp;
			
			dtTemp				    = m_BaseNewIndex;				
			m_BaseNewIndex	        = m_CompareNewIndex;
			m_CompareNewIndex       = dtTemp;
			
			dtTemp					= m_BaseNewFK;				
			m_BaseNewFK		        = m_CompareNewFK;
			m_CompareNewFK          = dtTemp;
					
			dtTemp				    = m_BaseNewUnique;				
			m_BaseNewUnique	        = m_CompareNewUnique;
			m_CompareNewUnique      = dtTemp;

			in_DBCollation = SQLDataManager.SPGetDBCollation(m_BaseServer.ServerName ,
				m_BaseServer.DBName ,
				m_BaseServer.UserName ,
				m_BaseServer.Password,
				m_BaseServer.IsNTAuthentication,
				m_BaseServer.DBVersion);
			CompareConstraintDifferent(in_DBCollation, "", false);
			//
			// Swap Stored procedure
			//
			dtTemp					= m_BaseNewSP;				
			m_BaseNewSP		        = m_CompareNewSP;
			m_CompareNewSP          = dtTemp;

			//
			// Swap Trigger
			//
			dtTemp					= m_BaseNewTrigger;				
			m_BaseNewTrigger		= m_CompareNewTrigger;
			m_CompareNewTrigger		= dtTemp;
						
			m_isCompareSwaped = !m_isCompareSwaped;
		}
		#endregion

		#region RestoreComparedStructures
		/// <summary>
		/// Calls SwapCompare only when the flag is set, which brings base and compared back to
		/// their orientation before swapping; with the flag clear, nothing changes.
		/// </summary>
		public void RestoreComparedStructures()
		{
			if (m_isCompareSwaped)
				SwapCompare();
		}
		#endregion

		#region GetComparedTables
		/// <summary>
		/// Lists the table names from the CompareTable rows of the last table comparison, joined by
		/// commas. Each name is appended with a trailing comma and the final comma is removed.
		/// Example: rows T1 and T2 give "T1,T2,", trimmed to "T1,T2"; a null or empty table gives
		/// "". The GetCompared* methods below repeat this for their own object kind and name
		/// column.
		/// </summary>
		public string GetComparedTableNames()
		{
			StringBuilder strTableNames = new StringBuilder();
			if (m_dsCompareTable.CompareTable != null)
				foreach (DBDSCompareTable.CompareTableRow rowTable in m_dsCompareTable.CompareTable.Rows)
					strTableNames.AppendFormat("{0}{1}", rowTable.TableName, ",");

			if (strTableNames.Length > 0)
				strTableNames.Remove(strTableNames.Length-1,1);
			
			return strTableNames.ToString();
		}
		#endregion

		#region GetComparedStoredProcedures
		public string GetComparedStoredProcedures()
		{
			StringBuilder strTableNames = new StringBuilder();
			if (m_dsCompareStoredProcedure.CompareStoredProcedure != null)
				foreach (DBDSCompareStoredProcedure.CompareStoredProcedureRow rowTable in m_dsCompareStoredProcedure.CompareStoredProcedure.Rows)
					strTableNames.AppendFormat("{0}{1}", rowTable.RoutineName, ",");

			if (strTableNames.Length > 0)
				strTableNames.Remove(strTableNames.Length-1,1);
			
			return strTableNames.ToString();
		}
		#endregion
		#region GetComparedFunction
		public string GetComparedFunction()
		{
			StringBuilder strTableNames = new StringBuilder();
			if (m_dsCompareFunction.CompareFunction != null)
				foreach (DBDSCompareFunction.CompareFunctionRow rowTable in m_dsCompareFunction.CompareFunction.Rows)
					strTableNames.AppendFormat("{0}{1}", rowTable.FunctionName, ",");

			if (strTableNames.Length > 0)
				strTableNames.Remove(strTableNames.Length-1,1);
			
			return strTableNames.ToString();
		}
		#endregion

		#region GetComparedViews
		public string GetComparedView()
		{
			StringBuilder strTableNames = new StringBuilder();
			if (m_dsCompareView.CompareView != null)
				foreach (DBDSCompareView.CompareViewRow rowTable in m_dsCompareView.CompareView.Rows)
					strTableNames.AppendFormat("{0}{1}", rowTable.ViewName, ",");

			if (strTableNames.Length > 0)
				strTableNames.Remove(strTableNames.Length-1,1);
			
			return strTableNames.ToString();
		}
		#endregion

		#region GetComparedIndex
		public string GetComparedIndex()
		{
			StringBuilder strTableNames = new StringBuilder();
			if (m_dsCompareIndex.CompareIndex != null)
				foreach (DBDSCompareIndex.CompareIndexRow rowTable in m_dsCompareIndex.CompareIndex.Rows)
					strTableNames.AppendFormat("{0}{1}", rowTable.IndexName, ",");

			if (strTableNames.Length > 0)
				strTableNames.Remove(strTableNames.Length-1,1);
			
			return strTableNames.ToString();
		}
		#endregion

		#region GetComparedUniqueConstraint
		/// <summary>
		/// Reads the IndexName column of the CompareUnique rows.
		/// </summary>
		public string GetComparedUniqueConstraint()
		{
			StringBuilder strTableNames = new StringBuilder();
			if (m_dsCompareUnique.CompareUnique != null)
				foreach (DBDSCompareUnique.CompareUniqueRow rowTable in m_dsCompareUnique.CompareUnique.Rows)
					strTableNames.AppendFormat("{0}{1}", rowTable.IndexName, ",");

			if (strTableNames.Length > 0)
				strTableNames.Remove(strTableNames.Length-1,1);
			
			return strTableNames.ToString();
		}
		#endregion

		#region GetComparedPK
		public string GetComparedPK()
		{
			StringBuilder strTableNames = new StringBuilder();
			if (m_dsCompareConstraint.ComparePrimeryKeyConstraint != null)
				foreach (DBDSCompareConstraint.ComparePrimeryKeyConstraintRow rowTable in m_dsCompareConstraint.ComparePrimeryKeyConstraint.Rows)
					strTableNames.AppendFormat("{0}{1}", rowTable.PrimeryKeyConstraintName, ",");

			if (strTableNames.Length > 0)
				strTableNames.Remove(strTableNames.Length-1,1);
			
			return strTableNames.ToString();
		}
		#endregion

		#region GetComparedFK
		public string GetComparedFK()
		{
			StringBuilder strTableNames = new StringBuilder();
			if (m_dsCompareConstraint.CompareForeignKeyConstraint != null)
				foreach (DBDSCompareConstraint.CompareForeignKeyConstraintRow rowTable in m_dsCompareConstraint.CompareForeignKeyConstraint.Rows)
					strTableNames.AppendFormat("{0}{1}", rowTable.ForeignKeyConstraintName, ",");

			if (strTableNames.Length > 0)
				strTableNames.Remove(strTableNames.Length-1,1);
			
			return strTableNames.ToString();
		}
		#endregion

		#region GetComparedTrigger
		public string GetComparedTrigger()
		{
			StringBuilder strTableNames = new StringBuilder();
			if (m_dsCompareTrigger.CompareTrigger != null)
				foreach (DBDSCompareTrigger.CompareTriggerRow rowTable in m_dsCompareTrigger.CompareTrigger.Rows)
					strTableNames.AppendFormat("{0}{1}", rowTable.TriggerName, ",");

			if (strTableNames.Length > 0)
				strTableNames.Remove(strTableNames.Length-1,1);
			
			return strTableNames.ToString();
		}
		#endregion

		#region GetComparedCheckConstraint
		public string GetComparedCheckConstraint()
		{
			StringBuilder strTableNames = new StringBuilder();
			if (m_dsCompareConstraint.CompareCheckConstraint != null)
				foreach (DBDSCompareConstraint.CompareCheckConstraintRow rowTable in m_dsCompareConstraint.CompareCheckConstraint.Rows)
					strTableNames.AppendFormat("{0}{1}", rowTable.CheckConstraintName, ",");

			if (strTableNames.Length > 0)
				strTableNames.Remove(strTableNames.Length-1,1);
			
			return strTableNames.ToString();
		}
		#endregion

		#region ManageLicense
		public PelriLixLicense ManageLicense
		{
			get {return m_PelriLixLicense;}
			set {m_PelriLixLicense = value;}
		}
		#endregion

		#region Clone
		/// <summary>
		/// Creates a new session with the same license object and clones of both servers. Options,
		/// selected lists and all comparison results start from the constructor defaults.
		/// </summary>
		public DBDiff Clone()
		{
			DBDiff newDBDiff = new DBDiff(m_PelriLixLicense);

			//
			// Clone Server
			//
			newDBDiff.Base = this.Base.Clone();
			newDBDiff.Compared	= this.Compared.Clone();

			return newDBDiff;
		}
		#endregion
	}
}
