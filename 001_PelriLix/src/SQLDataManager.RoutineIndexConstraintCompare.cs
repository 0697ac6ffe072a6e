using System;
using System.Data;
using System.Data.SqlClient;
using PelriLix.Storage;

namespace PelriLix
{
	public partial class SQLDataManager
	{
        #region Public functions

        /// <summary>
        /// Runs up_compare_stored_procedures on the shared connection and loads its three result
        /// sets into the caller's typed DataSet, returning that same instance. Connection details
        /// for both the base and the compared database travel as parameters, so the procedure
        /// itself reaches both databases. This method only supplies the values and maps the result
        /// columns.
        /// </summary>
        public static DBDSCompareStoredProcedure SPCompareStoredProcedures(
            string inStrBaseServerName,
            string inStrBaseDBName,
            string inStrBaseDBUserName,
            string inStrBasePassword,
            bool inBNTBaseAuthentication,
            int inIBaseDBVersion,
            string inStrCompareServerName,
            string inStrCompareDBName,
            string inStrCompareDBUserName,
            string inStrComparePassword,
            bool inBNTCompareAuthentication,
            int inICompareDBVersion,
            string inStrList,
            string inStrCollation,
            bool inBShowDeleteFromComparedDB,
            bool inBUseSingleCase,
            DBDSCompareStoredProcedure dataSet)
        {
            // m_IsConnect must be true before any call. Otherwise a plain Exception is thrown and
            // the connection is never touched.
            if (!m_IsConnect)
                throw new Exception("PelriLix not connect");
            // Open runs before the try block, so an exception from Open leaves the method without
            // the log call or the Close in finally. The connection is shared static state, and
            // SqlConnection.Open throws if it is already open, so two of these calls must not
            // overlap on it.
            m_Connection.Open();
            try
            {
                // Create the DataAdapter & DataSet.
                SqlCommand m_SqlCommand = new SqlCommand();
                
                // The bracketed name is sent as it stands. With CommandType.StoredProcedure set
                // below, SqlClient calls it as a procedure rather than running it as query text.
                m_SqlCommand.CommandText = "[up_compare_stored_procedures]";

                // Return-value parameter of type Int with precision 10 and scale 0. SqlClient
                // places the procedure's RETURN code in its Value after execution.
                SqlParameter p = new SqlParameter("@RETURN_VALUE", SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, 10, 0, "", DataRowVersion.Current, null);
                m_SqlCommand.Parameters.Add(p);

                // Base-side connection values, each an NVarChar with a fixed size of 128. The
                // names must match the procedure's parameter names, because SqlClient passes
                // stored procedure parameters by name, not in the order they are added.
                m_SqlCommand.Parameters.Add("@inBaseServer", System.Data.SqlDbType.NVarChar, 128).Value = inStrBaseServerName;
                m_SqlCommand.Parameters.Add("@inBaseDB", System.Data.SqlDbType.NVarChar, 128).Value = inStrBaseDBName;
                m_SqlCommand.Parameters.Add("@inBaseUser", System.Data.SqlDbType.NVarChar, 128).Value = inStrBaseDBUserName;
                m_SqlCommand.Parameters.Add("@inBasePassword", System.Data.SqlDbType.NVarChar, 128).Value = inStrBasePassword;
                // The bool becomes a Bit, so true is sent as 1 and false as 0.
                m_SqlCommand.Parameters.Add("@inBaseIsNTAuthentication", System.Data.SqlDbType.Bit).Value = inBNTBaseAuthentication;
                // The full SqlParameter constructor fixes the type as Int with precision 10 and
                // scale 0 and the direction as Input. The version number then goes in through
                // Value.
                m_SqlCommand.Parameters.Add(new SqlParameter("@inBaseDBVersion", System.Data.SqlDbType.Int, 4, ParameterDirection.Input, false, 10, 0, "", DataRowVersion.Current, null)).Value = inIBaseDBVersion;
                m_SqlCommand.Parameters.Add("@inComparedServer", System.Data.SqlDbType.NVarChar, 128).Value = inStrCompareServerName;
                m_SqlCommand.Parameters.Add("@inComparedDB", System.Data.SqlDbType.NVarChar, 128).Value = inStrCompareDBName;
                m_SqlCommand.Parameters.Add("@inComparedUser", System.Data.SqlDbType.NVarChar, 128).Value = inStrCompareDBUserName;
                m_SqlCommand.Parameters.Add("@inComparedPassword", System.Data.SqlDbType.NVarChar, 128).Value = inStrComparePassword;
                m_SqlCommand.Parameters.Add("@inComparedIsNTAuthentication", System.Data.SqlDbType.Bit).Value = inBNTCompareAuthentication;
                m_SqlCommand.Parameters.Add(new SqlParameter("@inComparedDBVersion", System.Data.SqlDbType.Int, 4, ParameterDirection.Input, false, 10, 0, "", DataRowVersion.Current, null)).Value = inICompareDBVersion;
                // NText carries the list with no declared size limit. How the text is split into
                // names is decided inside the procedure, not here.
                m_SqlCommand.Parameters.Add("@inList", System.Data.SqlDbType.NText).Value = inStrList;
                // The collation name goes as a VarChar of up to 255 characters, not as Unicode
                // like the other text values.
                m_SqlCommand.Parameters.Add("@inComparisonCollate", System.Data.SqlDbType.VarChar, 255).Value = inStrCollation;
                // Only the routine and function comparisons send this flag. The index and
                // constraint methods below do not have it.
                m_SqlCommand.Parameters.Add("@inShowDeleteFromComparedDB", System.Data.SqlDbType.Bit).Value = inBShowDeleteFromComparedDB;
                // The value sent here is the one passed in inBUseSingleCase.
                m_SqlCommand.Parameters.Add("@inUseSingleCase", System.Data.SqlDbType.Bit).Value = inBUseSingleCase;

                // Connection, timeout and command type must all be set before the adapter runs the
                // command in Fill.
                m_SqlCommand.Connection = m_Connection;
                // Seconds to wait for the procedure. By SqlCommand rules, 0 means no limit.
                m_SqlCommand.CommandTimeout = m_aTimeOut;
                // Without this, SqlClient would send the bracketed name as a text batch, and the
                // parameters added above would not bind as procedure arguments.
                m_SqlCommand.CommandType = CommandType.StoredProcedure;
                // The adapter uses this command as its SelectCommand. Because the connection is
                // already open, Fill leaves it open, and the finally block is what closes it.
                SqlDataAdapter l_SqlDataAdapter = new SqlDataAdapter(m_SqlCommand);
                // Fill reads a procedure's result sets as source tables named Table, Table1,
                // Table2 and so on, in the order returned. This mapping sends the first set into
                // the BaseStoredProcedure table.
                System.Data.Common.DataTableMapping l_DataTableMapping = l_SqlDataAdapter.TableMappings.Add("Table", "BaseStoredProcedure");
                // Column mappings rename source columns to DataSet columns, so ROUTINE_NAME lands
                // in RoutineName. Columns with no mapping keep their source names.
                l_DataTableMapping.ColumnMappings.Add("ROUTINE_NAME", "RoutineName");
                
                l_DataTableMapping = l_SqlDataAdapter.TableMappings.Add("Table1", "CompareStoredProcedure");
                l_DataTableMapping.ColumnMappings.Add("ROUTINE_NAME", "RoutineName");
                
                // The third result set goes to DifferentStoredProcedure. Mapping is by position
                // only, so a change in the order of the procedure's result sets would put rows in
                // the wrong tables.
                l_DataTableMapping = l_SqlDataAdapter.TableMappings.Add("Table2", "DifferentStoredProcedure");
                // Only this table also maps ROUTINE_ID, into RoutineId.
                l_DataTableMapping.ColumnMappings.Add("ROUTINE_ID", "RoutineId");
                l_DataTableMapping.ColumnMappings.Add("ROUTINE_NAME", "RoutineName");

                // Fill adds rows to the tables already in the caller's DataSet. Where a table has
                // a primary key, an incoming row with a matching key updates the existing row
                // instead of adding one. A DataSet that already holds rows therefore gets the new
                // results merged in, not replaced.
                l_SqlDataAdapter.Fill(dataSet);                 
            }
            catch (Exception aException)
            {
                // The exception is written through ApplicationLog.WriteInfo before it leaves the
                // method, and before finally closes the connection.
                ApplicationLog.WriteInfo(aException);
                // The same exception object is thrown again, so callers see the original exception
                // type and message.
                throw aException;
            }
            finally
            {
                // Runs on success and on any exception raised inside the try block, so a call that
                // got past Open leaves the shared connection closed.
                m_Connection.Close();
            }           
            // Returns the same DataSet instance that was passed in, now filled.
            return dataSet;
        }        
        /// <summary>
        /// Same flow as SPCompareStoredProcedures with the same sixteen input values, but runs
        /// up_compare_functions and fills the caller's DBDSCompareFunction. The three result sets
        /// map to BaseFunction, CompareFunction and DifferentFunction.
        /// </summary>
        public static DBDSCompareFunction SPCompareFunction(
            string inStrBaseServerName,
            string inStrBaseDBName,
            string inStrBaseDBUserName,
            string inStrBasePassword,
            bool inBNTBaseAuthentication,
            int inIBaseDBVersion,
            string inStrCompareServerName,
            string inStrCompareDBName,
            string inStrCompareDBUserName,
            string inStrComparePassword,
            bool inBNTCompareAuthentication,
            int inICompareDBVersion,
            string inStrList,
            string inStrCollation,
            bool inBShowDeleteFromComparedDB,
            bool inBUseSingleCase,
            DBDSCompareFunction dataSet)
        {
            if (!m_IsConnect)
                throw new Exception("PelriLix not connect");
            m_Connection.Open();
            try
            {
                // Create the DataAdapter & DataSet.
                SqlCommand m_SqlCommand = new SqlCommand();

                // Only the procedure name differs from the stored procedure comparison; the
                // parameters sent below are the same.
                m_SqlCommand.CommandText = "[up_compare_functions]";

                SqlParameter p = new SqlParameter("@RETURN_VALUE", SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, 10, 0, "", DataRowVersion.Current, null);
                m_SqlCommand.Parameters.Add(p);

                m_SqlCommand.Parameters.Add("@inBaseServer", System.Data.SqlDbType.NVarChar, 128).Value = inStrBaseServerName;
                m_SqlCommand.Parameters.Add("@inBaseDB", System.Data.SqlDbType.NVarChar, 128).Value = inStrBaseDBName;
                m_SqlCommand.Parameters.Add("@inBaseUser", System.Data.SqlDbType.NVarChar, 128).Value = inStrBaseDBUserName;
                m_SqlCommand.Parameters.Add("@inBasePassword", System.Data.SqlDbType.NVarChar, 128).Value = inStrBasePassword;
                m_SqlCommand.Parameters.Add("@inBaseIsNTAuthentication", System.Data.SqlDbType.Bit).Value = inBNTBaseAuthentication;
                m_SqlCommand.Parameters.Add(new SqlParameter("@inBaseDBVersion", System.Data.SqlDbType.Int, 4, ParameterDirection.Input, false, 10, 0, "", DataRowVersion.Current, null)).Value = inIBaseDBVersion;
                m_SqlCommand.Parameters.Add("@inComparedServer", System.Data.SqlDbType.NVarChar, 128).Value = inStrCompareServerName;
                m_SqlCommand.Parameters.Add("@inComparedDB", System.Data.SqlDbType.NVarChar, 128).Value = inStrCompareDBName;
                m_SqlCommand.Parameters.Add("@inComparedUser", System.Data.SqlDbType.NVarChar, 128).Value = inStrCompareDBUserName;
                m_SqlCommand.Parameters.Add("@inComparedPassword", System.Data.SqlDbType.NVarChar, 128).Value = inStrComparePassword;
                m_SqlCommand.Parameters.Add("@inComparedIsNTAuthentication", System.Data.SqlDbType.Bit).Value = inBNTCompareAuthentication;
                m_SqlCommand.Parameters.Add(new SqlParameter("@inComparedDBVersion", System.Data.SqlDbType.Int, 4, ParameterDirection.Input, false, 10, 0, "", DataRowVersion.Current, null)).Value = inICompareDBVersion;
                // As in the routine comparison, the list goes in @inList as NText.
                m_SqlCommand.Parameters.Add("@inList", System.Data.SqlDbType.NText).Value = inStrList;
                m_SqlCommand.Parameters.Add("@inComparisonCollate", System.Data.SqlDbType.VarChar, 255).Value = inStrCollation;
                m_SqlCommand.Parameters.Add("@inShowDeleteFromComparedDB", System.Data.SqlDbType.Bit).Value = inBShowDeleteFromComparedDB;
                m_SqlCommand.Parameters.Add("@inUseSingleCase", System.Data.SqlDbType.Bit).Value = inBUseSingleCase;

                m_SqlCommand.Connection = m_Connection;
                m_SqlCommand.CommandTimeout = m_aTimeOut;
                m_SqlCommand.CommandType = CommandType.StoredProcedure;
                SqlDataAdapter l_SqlDataAdapter = new SqlDataAdapter(m_SqlCommand);
                // Here the name column is FUNCTION_NAME, mapped to FunctionName in each of the
                // three tables.
                System.Data.Common.DataTableMapping l_DataTableMapping = l_SqlDataAdapter.TableMappings.Add("Table", "BaseFunction");
                l_DataTableMapping.ColumnMappings.Add("FUNCTION_NAME", "FunctionName");

                l_DataTableMapping = l_SqlDataAdapter.TableMappings.Add("Table1", "CompareFunction");
                l_DataTableMapping.ColumnMappings.Add("FUNCTION_NAME", "FunctionName");

                // Unlike DifferentStoredProcedure, DifferentFunction maps only the name column.
                // Any id column returned here keeps its source name.
                l_DataTableMapping = l_SqlDataAdapter.TableMappings.Add("Table2", "DifferentFunction");
                l_DataTableMapping.ColumnMappings.Add("FUNCTION_NAME", "FunctionName");

                // Rows are appended to, or merged by primary key into, whatever the caller's
                // DataSet already holds.
                l_SqlDataAdapter.Fill(dataSet);
            }
            catch (Exception aException)
            {
                ApplicationLog.WriteInfo(aException);
                throw aException;
            }
            finally
            {
                m_Connection.Close();
            }
            return dataSet;
        }
        /// <summary>
        /// Compares indexes through up_compare_index. Unlike the other methods it takes no DataSet
        /// argument: it builds a new DBDSCompareIndex on each call, so results never mix with those
        /// of earlier calls. It sends both a table list and a constraint list, and no flag for
        /// items deleted from the compared database.
        /// </summary>
        public static DBDSCompareIndex SPCompareIndex(
            string inStrBaseServerName,
            string inStrBaseDBName,
            string inStrBaseDBUserName,
            string inStrBasePassword,
            bool inBNTBaseAuthentication,
            int inIBaseDBVersion,
            string inStrCompareServerName,
            string inStrCompareDBName,
            string inStrCompareDBUserName,
            string inStrComparePassword,
            bool inBNTCompareAuthentication,
            int inICompareDBVersion,
            string inStrTableList,
            string inStrCollation,
            bool inBUseSingleCase,
            string inStrConstraintList)
        {
            // The DataSet is created before the connection check, so it is simply discarded when
            // that check throws.
            DBDSCompareIndex dataSet = new DBDSCompareIndex();
            if (!m_IsConnect)
                throw new Exception("PelriLix not connect");
            m_Connection.Open();
            try
            {
                // Create the DataAdapter & DataSet.
                SqlCommand m_SqlCommand = new SqlCommand();

                m_SqlCommand.CommandText = "[up_compare_index]";

                SqlParameter p = new SqlParameter("@RETURN_VALUE", SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, 10, 0, "", DataRowVersion.Current, null);
                m_SqlCommand.Parameters.Add(p);

                m_SqlCommand.Parameters.Add("@inBaseServer", System.Data.SqlDbType.NVarChar, 128).Value = inStrBaseServerName;
                m_SqlCommand.Parameters.Add("@inBaseDB", System.Data.SqlDbType.NVarChar, 128).Value = inStrBaseDBName;
                m_SqlCommand.Parameters.Add("@inBaseUser", System.Data.SqlDbType.NVarChar, 128).Value = inStrBaseDBUserName;
                m_SqlCommand.Parameters.Add("@inBasePassword", System.Data.SqlDbType.NVarChar, 128).Value = inStrBasePassword;
                m_SqlCommand.Parameters.Add("@inBaseIsNTAuthentication", System.Data.SqlDbType.Bit).Value = inBNTBaseAuthentication;
                m_SqlCommand.Parameters.Add(new SqlParameter("@inBaseDBVersion", System.Data.SqlDbType.Int, 4, ParameterDirection.Input, false, 10, 0, "", DataRowVersion.Current, null)).Value = inIBaseDBVersion;
                m_SqlCommand.Parameters.Add("@inComparedServer", System.Data.SqlDbType.NVarChar, 128).Value = inStrCompareServerName;
                m_SqlCommand.Parameters.Add("@inComparedDB", System.Data.SqlDbType.NVarChar, 128).Value = inStrCompareDBName;
                m_SqlCommand.Parameters.Add("@inComparedUser", System.Data.SqlDbType.NVarChar, 128).Value = inStrCompareDBUserName;
                m_SqlCommand.Parameters.Add("@inComparedPassword", System.Data.SqlDbType.NVarChar, 128).Value = inStrComparePassword;
                m_SqlCommand.Parameters.Add("@inComparedIsNTAuthentication", System.Data.SqlDbType.Bit).Value = inBNTCompareAuthentication;
                m_SqlCommand.Parameters.Add(new SqlParameter("@inComparedDBVersion", System.Data.SqlDbType.Int, 4, ParameterDirection.Input, false, 10, 0, "", DataRowVersion.Current, null)).Value = inICompareDBVersion;
                // The list goes in @inTableList here, not in @inList as in the routine and
                // function comparisons.
                m_SqlCommand.Parameters.Add("@inTableList", System.Data.SqlDbType.NText).Value = inStrTableList;
                m_SqlCommand.Parameters.Add("@inComparisonCollate", System.Data.SqlDbType.VarChar, 255).Value = inStrCollation;
                // A second NText value, the constraint list, is also passed to this procedure.
                m_SqlCommand.Parameters.Add("@inConstraintList", System.Data.SqlDbType.NText).Value = inStrConstraintList;
                m_SqlCommand.Parameters.Add("@inUseSingleCase", System.Data.SqlDbType.Bit).Value = inBUseSingleCase;

                m_SqlCommand.Connection = m_Connection;
                m_SqlCommand.CommandTimeout = m_aTimeOut;
                m_SqlCommand.CommandType = CommandType.StoredProcedure;
                SqlDataAdapter l_SqlDataAdapter = new SqlDataAdapter(m_SqlCommand);
                // Each index table maps both TABLE_NAME and INDEX_NAME, so a row pairs an index
                // with its table.
                System.Data.Common.DataTableMapping l_DataTableMapping = l_SqlDataAdapter.TableMappings.Add("Table", "BaseIndex");
                l_DataTableMapping.ColumnMappings.Add("TABLE_NAME", "TableName");
                l_DataTableMapping.ColumnMappings.Add("INDEX_NAME", "IndexName");

                l_DataTableMapping = l_SqlDataAdapter.TableMappings.Add("Table1", "CompareIndex");
                l_DataTableMapping.ColumnMappings.Add("TABLE_NAME", "TableName");
                l_DataTableMapping.ColumnMappings.Add("INDEX_NAME", "IndexName");

                // The third result set is mapped to a table named DiffirentIndex, spelled this
                // way. If DBDSCompareIndex has no table with this exact name, Fill's default
                // MissingSchemaAction.Add creates a new table under it.
                l_DataTableMapping = l_SqlDataAdapter.TableMappings.Add("Table2", "DiffirentIndex");
                l_DataTableMapping.ColumnMappings.Add("TABLE_NAME", "TableName");
                l_DataTableMapping.ColumnMappings.Add("INDEX_NAME", "IndexName");
                
                // Fill runs into the fresh DataSet, so it holds only rows from this call.
                l_SqlDataAdapter.Fill(dataSet);
            }
            catch (Exception aException)
            {
                ApplicationLog.WriteInfo(aException);
                throw aException;
            }
            finally
            {                
                m_Connection.Close();
            }
            // Returns the DataSet created inside this method.
            return dataSet;
        }

        /// <summary>
        /// Compares constraints through up_compare_constraint and fills the caller's
        /// DBDSCompareConstraint from eight result sets in base/compare pairs: default, check,
        /// primary key and foreign key constraints. It sends the table list but no constraint list
        /// and no flag for deleted items.
        /// </summary>
        public static DBDSCompareConstraint SPCompareConstraint(
            string inStrBaseServerName,
            string inStrBaseDBName,
            string inStrBaseDBUserName,
            string inStrBasePassword,
            bool inBNTBaseAuthentication,
            int inIBaseDBVersion,
            string inStrCompareServerName,
            string inStrCompareDBName,
            string inStrCompareDBUserName,
            string inStrComparePassword,
            bool inBNTCompareAuthentication,
            int inICompareDBVersion,
            string inStrTableList,
            string inStrCollation,
            bool inBUseSingleCase,
            DBDSCompareConstraint dataSet)
        {
            if (!m_IsConnect)
                throw new Exception("PelriLix not connect");
            m_Connection.Open();
            try
            {
                // Create the DataAdapter & DataSet.
                SqlCommand m_SqlCommand = new SqlCommand();

                // This procedure gets the same connection values as the others, then only the
                // table list, the collation and the case flag.
                m_SqlCommand.CommandText = "[up_compare_constraint]";

                SqlParameter p = new SqlParameter("@RETURN_VALUE", SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, 10, 0, "", DataRowVersion.Current, null);
                m_SqlCommand.Parameters.Add(p);

                m_SqlCommand.Parameters.Add("@inBaseServer", System.Data.SqlDbType.NVarChar, 128).Value = inStrBaseServerName;
                m_SqlCommand.Parameters.Add("@inBaseDB", System.Data.SqlDbType.NVarChar, 128).Value = inStrBaseDBName;
                m_SqlCommand.Parameters.Add("@inBaseUser", System.Data.SqlDbType.NVarChar, 128).Value = inStrBaseDBUserName;
                m_SqlCommand.Parameters.Add("@inBasePassword", System.Data.SqlDbType.NVarChar, 128).Value = inStrBasePassword;
                m_SqlCommand.Parameters.Add("@inBaseIsNTAuthentication", System.Data.SqlDbType.Bit).Value = inBNTBaseAuthentication;
                m_SqlCommand.Parameters.Add(new SqlParameter("@inBaseDBVersion", System.Data.SqlDbType.Int, 4, ParameterDirection.Input, false, 10, 0, "", DataRowVersion.Current, null)).Value = inIBaseDBVersion;
                m_SqlCommand.Parameters.Add("@inComparedServer", System.Data.SqlDbType.NVarChar, 128).Value = inStrCompareServerName;
                m_SqlCommand.Parameters.Add("@inComparedDB", System.Data.SqlDbType.NVarChar, 128).Value = inStrCompareDBName;
                m_SqlCommand.Parameters.Add("@inComparedUser", System.Data.SqlDbType.NVarChar, 128).Value = inStrCompareDBUserName;
                m_SqlCommand.Parameters.Add("@inComparedPassword", System.Data.SqlDbType.NVarChar, 128).Value = inStrComparePassword;
                m_SqlCommand.Parameters.Add("@inComparedIsNTAuthentication", System.Data.SqlDbType.Bit).Value = inBNTCompareAuthentication;
                m_SqlCommand.Parameters.Add(new SqlParameter("@inComparedDBVersion", System.Data.SqlDbType.Int, 4, ParameterDirection.Input, false, 10, 0, "", DataRowVersion.Current, null)).Value = inICompareDBVersion;
                // Only the table list is sent here. The constraint list goes only to
                // SPCompareIndex and SPCompareConstraintDifferent.
                m_SqlCommand.Parameters.Add("@inTableList", System.Data.SqlDbType.NText).Value = inStrTableList;
                m_SqlCommand.Parameters.Add("@inComparisonCollate", System.Data.SqlDbType.VarChar, 255).Value = inStrCollation;
                m_SqlCommand.Parameters.Add("@inUseSingleCase", System.Data.SqlDbType.Bit).Value = inBUseSingleCase;

                m_SqlCommand.Connection = m_Connection;
                m_SqlCommand.CommandTimeout = m_aTimeOut;
                m_SqlCommand.CommandType = CommandType.StoredProcedure;
                SqlDataAdapter l_SqlDataAdapter = new SqlDataAdapter(m_SqlCommand);
                // The first two result sets go to the default-constraint tables with no column
                // mapping. Their columns must already match names in the DataSet, or they are
                // added under their source names.
                System.Data.Common.DataTableMapping l_DataTableMapping = l_SqlDataAdapter.TableMappings.Add("Table", "BaseDefaultConstraint");
                
                // The mapping returned here is replaced by the next Add before any column is
                // mapped, so CompareDefaultConstraint keeps source column names too.
                l_DataTableMapping = l_SqlDataAdapter.TableMappings.Add("Table1", "CompareDefaultConstraint");

                // From the third result set on, each mapping renames TABLE_NAME to TableName and
                // CONSTRAINT_NAME to a column named for the kind of constraint, here
                // CheckConstraintName.
                l_DataTableMapping = l_SqlDataAdapter.TableMappings.Add("Table2", "BaseCheckConstraint");
                l_DataTableMapping.ColumnMappings.Add("TABLE_NAME", "TableName");
                l_DataTableMapping.ColumnMappings.Add("CONSTRAINT_NAME", "CheckConstraintName");

                l_DataTableMapping = l_SqlDataAdapter.TableMappings.Add("Table3", "CompareCheckConstraint");
                l_DataTableMapping.ColumnMappings.Add("TABLE_NAME", "TableName");
                l_DataTableMapping.ColumnMappings.Add("CONSTRAINT_NAME", "CheckConstraintName");

                // By the positional rule, the fifth result set, source table Table4, goes to
                // BasePrimeryKeyConstraint with CONSTRAINT_NAME as PrimeryKeyConstraintName. The
                // sixth, Table5, goes to the compare-side table with the same renaming.
                l_DataTableMapping = l_SqlDataAdapter.TableMappings.Add("Table4", "BasePrimeryKeyConstraint");
                l_DataTableMapping.ColumnMappings.Add("TABLE_NAME", "TableName");
                l_DataTableMapping.ColumnMappings.Add("CONSTRAINT_NAME", "PrimeryKeyConstraintName");

                l_DataTableMapping = l_SqlDataAdapter.TableMappings.Add("Table5", "ComparePrimeryKeyConstraint");
                l_DataTableMapping.ColumnMappings.Add("TABLE_NAME", "TableName");
                l_DataTableMapping.ColumnMappings.Add("CONSTRAINT_NAME", "PrimeryKeyConstraintName");

                // The seventh and eighth result sets, Table6 and Table7, hold the foreign key
                // constraints of the base and compared sides.
                l_DataTableMapping = l_SqlDataAdapter.TableMappings.Add("Table6", "BaseForeignKeyConstraint");
                l_DataTableMapping.ColumnMappings.Add("TABLE_NAME", "TableName");
                l_DataTableMapping.ColumnMappings.Add("CONSTRAINT_NAME", "ForeignKeyConstraintName");

                l_DataTableMapping = l_SqlDataAdapter.TableMappings.Add("Table7", "CompareForeignKeyConstraint");
                l_DataTableMapping.ColumnMappings.Add("TABLE_NAME", "TableName");
                l_DataTableMapping.ColumnMappings.Add("CONSTRAINT_NAME", "ForeignKeyConstraintName");

                // If the procedure returns fewer than eight result sets, the later tables get no
                // rows. Extra sets would arrive as Table8 and up and, having no mapping, pass
                // through under those names.
                l_SqlDataAdapter.Fill(dataSet);
            }
            catch (Exception aException)
            {
                ApplicationLog.WriteInfo(aException);
                throw aException;
            }
            finally
            {
                m_Connection.Close();
            }
            return dataSet;
        }

        /// <summary>
        /// Runs up_compare_constraints_diff and fills the caller's DBDSCompareConstraintDiff with
        /// three tables of differing check, primary key and foreign key constraints. Its inputs are
        /// those of SPCompareConstraint plus the constraint list, sent the same way as in
        /// SPCompareIndex.
        /// </summary>
        public static DBDSCompareConstraintDiff SPCompareConstraintDifferent(
            string inStrBaseServerName,
            string inStrBaseDBName,
            string inStrBaseDBUserName,
            string inStrBasePassword,
            bool inBNTBaseAuthentication,
            int inIBaseDBVersion,
            string inStrCompareServerName,
            string inStrCompareDBName,
            string inStrCompareDBUserName,
            string inStrComparePassword,
            bool inBNTCompareAuthentication,
            int inICompareDBVersion,
            string inStrTableList,
            string inStrCollation,
            bool inBUseSingleCase,
            string inStrConstraintList,
            DBDSCompareConstraintDiff dataSet)
        {
            if (!m_IsConnect)
                throw new Exception("PelriLix not connect");
            m_Connection.Open();
            try
            {
                // Create the DataAdapter & DataSet.
                SqlCommand m_SqlCommand = new SqlCommand();

                // Differs from SPCompareConstraint only in the procedure name and the extra
                // constraint list below.
                m_SqlCommand.CommandText = "[up_compare_constraints_diff]";

                SqlParameter p = new SqlParameter("@RETURN_VALUE", SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, 10, 0, "", DataRowVersion.Current, null);
                m_SqlCommand.Parameters.Add(p);

                m_SqlCommand.Parameters.Add("@inBaseServer", System.Data.SqlDbType.NVarChar, 128).Value = inStrBaseServerName;
                m_SqlCommand.Parameters.Add("@inBaseDB", System.Data.SqlDbType.NVarChar, 128).Value = inStrBaseDBName;
                m_SqlCommand.Parameters.Add("@inBaseUser", System.Data.SqlDbType.NVarChar, 128).Value = inStrBaseDBUserName;
                m_SqlCommand.Parameters.Add("@inBasePassword", System.Data.SqlDbType.NVarChar, 128).Value = inStrBasePassword;
                m_SqlCommand.Parameters.Add("@inBaseIsNTAuthentication", System.Data.SqlDbType.Bit).Value = inBNTBaseAuthentication;
                m_SqlCommand.Parameters.Add(new SqlParameter("@inBaseDBVersion", System.Data.SqlDbType.Int, 4, ParameterDirection.Input, false, 10, 0, "", DataRowVersion.Current, null)).Value = inIBaseDBVersion;
                m_SqlCommand.Parameters.Add("@inComparedServer", System.Data.SqlDbType.NVarChar, 128).Value = inStrCompareServerName;
                m_SqlCommand.Parameters.Add("@inComparedDB", System.Data.SqlDbType.NVarChar, 128).Value = inStrCompareDBName;
                m_SqlCommand.Parameters.Add("@inComparedUser", System.Data.SqlDbType.NVarChar, 128).Value = inStrCompareDBUserName;
                m_SqlCommand.Parameters.Add("@inComparedPassword", System.Data.SqlDbType.NVarChar, 128).Value = inStrComparePassword;
                m_SqlCommand.Parameters.Add("@inComparedIsNTAuthentication", System.Data.SqlDbType.Bit).Value = inBNTCompareAuthentication;
                m_SqlCommand.Parameters.Add(new SqlParameter("@inComparedDBVersion", System.Data.SqlDbType.Int, 4, ParameterDirection.Input, false, 10, 0, "", DataRowVersion.Current, null)).Value = inICompareDBVersion;
                m_SqlCommand.Parameters.Add("@inTableList", System.Data.SqlDbType.NText).Value = inStrTableList;
                m_SqlCommand.Parameters.Add("@inComparisonCollate", System.Data.SqlDbType.VarChar, 255).Value = inStrCollation;
                // Here the constraint list travels with the table list, as in SPCompareIndex.
                m_SqlCommand.Parameters.Add("@inConstraintList", System.Data.SqlDbType.NText).Value = inStrConstraintList;
                m_SqlCommand.Parameters.Add("@inUseSingleCase", System.Data.SqlDbType.Bit).Value = inBUseSingleCase;

                m_SqlCommand.Connection = m_Connection;
                m_SqlCommand.CommandTimeout = m_aTimeOut;
                m_SqlCommand.CommandType = CommandType.StoredProcedure;
                SqlDataAdapter l_SqlDataAdapter = new SqlDataAdapter(m_SqlCommand);
                
                // The first result set already holds differences: no base/compare pair comes
                // before it, and default constraints get no table here.
                System.Data.Common.DataTableMapping l_DataTableMapping = l_SqlDataAdapter.TableMappings.Add("Table", "DifferentCheckConstraint");
                l_DataTableMapping.ColumnMappings.Add("TABLE_NAME", "TableName");
                l_DataTableMapping.ColumnMappings.Add("CONSTRAINT_NAME", "CheckConstraintName");

                // The second set, Table1, holds primary key differences and gets the same column
                // renaming as in SPCompareConstraint.
                l_DataTableMapping = l_SqlDataAdapter.TableMappings.Add("Table1", "DifferentPrimeryKeyConstraint");
                l_DataTableMapping.ColumnMappings.Add("TABLE_NAME", "TableName");
                l_DataTableMapping.ColumnMappings.Add("CONSTRAINT_NAME", "PrimeryKeyConstraintName");

                l_DataTableMapping = l_SqlDataAdapter.TableMappings.Add("Table2", "DifferentForeignKeyConstraint");
                l_DataTableMapping.ColumnMappings.Add("TABLE_NAME", "TableName");
                l_DataTableMapping.ColumnMappings.Add("CONSTRAINT_NAME", "ForeignKeyConstraintName");

                // Rows merge into the caller's DataSet in the same way as in the other methods
                // that take one.
                l_SqlDataAdapter.Fill(dataSet);
            }
            catch (Exception aException)
            {
                ApplicationLog.WriteInfo(aException);
                throw aException;
            }
            finally
            {
                m_Connection.Close();
            }
            // Returns the caller's instance, now filled.
            return dataSet;
        }

		#endregion  
	}
}
