/*
 * Checks and tidies a typed DataSet of database object names: tables, six kinds of constraint,
 * procedures, views and functions, each held in its own DataTable of DBDSInitAllObjectsTmp.
 * LogAllObjects only reads the DataSet and writes every non-empty table's names to the trace log.
 * ClearNullObject and ClearDoubleObject change the passed DataSet in place and return nothing, so
 * the caller sees the result through the same object. ClearNullObject drops rows whose name
 * columns are null, and ClearDoubleObject drops rows that repeat an earlier row's names.
 * ClearDoubleObject reads the name columns without the null checks used in the other two methods,
 * so calling ClearNullObject first means it only meets non-null names.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using PelriLix.Storage;

namespace PelriLix
{
	public partial class SQLDataManager
	{
		/// <summary>
		/// Writes a trace summary of the ten object lists in a fixed order. For each list that has
		/// at least one row, it writes a start marker with the row count, then name lines, then an
		/// end marker. An empty list produces no output at all, so a missing section in the log
		/// means zero rows rather than a skipped check.
		/// </summary>
		public static void LogAllObjects( PelriLix.Storage.DBDSInitAllObjectsTmp dsInitAllObjects )
		{
			if( dsInitAllObjects.ITables.Rows.Count > 0 )
			{
				// The count in the marker is taken before the loop and matches the number of rows
				// logged below, because nothing is removed here.
				ApplicationLog.WriteTrace( "********ITables log entry " + dsInitAllObjects.ITables.Rows.Count + " objects" ); 
				// Each row is cast to the typed row class. The typed TableName accessor is read
				// only after IsTableNameNull reports a value, so a null name appears in the log as
				// the text NULL.
				foreach( DBDSInitAllObjectsTmp.ITablesRow _currentTable in dsInitAllObjects.ITables.Rows )
				{
					ApplicationLog.WriteTrace( "The tables name is " +
						( !_currentTable.IsTableNameNull() ? _currentTable.TableName : "NULL" ) );
				}
				ApplicationLog.WriteTrace( "********ITables log end" );
			}
			if( dsInitAllObjects.ICheckConstraint.Rows.Count > 0 )
			{
				ApplicationLog.WriteTrace( "********IICheckConstraint entry " + dsInitAllObjects.ICheckConstraint.Rows.Count + " objects" ); 
				foreach( DBDSInitAllObjectsTmp.ICheckConstraintRow _currentCheckConstr in dsInitAllObjects.ICheckConstraint.Rows )
				{
					// TableName is checked for null here, like the other sections. A null name is
					// written as the literal text NULL.
					ApplicationLog.WriteTrace( "The tables name is " +
						( !_currentCheckConstr.IsTableNameNull() ? _currentCheckConstr.TableName : "NULL" ) );

					// The constraint's own name is checked for null separately from the table
					// name, so a row can log a real table name next to NULL, or the other way
					// round.
					ApplicationLog.WriteTrace( "The check constraint name is " +
						( !_currentCheckConstr.IsCheckConstraintNameNull() ? _currentCheckConstr.CheckConstraintName : "NULL" ) );
				}
				ApplicationLog.WriteTrace( "********IICheckConstraint log end" );
			}
			if( dsInitAllObjects.IForeignKeyConstraint.Rows.Count > 0 )
			{
				ApplicationLog.WriteTrace( "********IForeignKeyConstraint entry " + dsInitAllObjects.IForeignKeyConstraint.Rows.Count + " objects" ); 
				foreach( DBDSInitAllObjectsTmp.IForeignKeyConstraintRow _currentForeignKey in dsInitAllObjects.IForeignKeyConstraint.Rows )
				{
					// Same as the check constraint section above: both the table name and the
					// constraint name are checked for null.
					ApplicationLog.WriteTrace( "The tables name is " +
						( !_currentForeignKey.IsTableNameNull() ? _currentForeignKey.TableName : "NULL" ) );

					ApplicationLog.WriteTrace( "The foreign key constraint name is " +
						( !_currentForeignKey.IsForeignKeyConstraintNameNull() ? _currentForeignKey.ForeignKeyConstraintName : "NULL" ) );
				}
				ApplicationLog.WriteTrace( "********IForeignKeyConstraint log end" );
			}
			if( dsInitAllObjects.IIndexConstraint.Rows.Count > 0 )
			{
				ApplicationLog.WriteTrace( "********IIndexConstraint entry " + dsInitAllObjects.IIndexConstraint.Rows.Count + " objects" ); 
				// Index, primary key, unique and trigger sections follow the same
				// two-lines-per-row pattern. For example, 3 index rows write 3 × 2 = 6 name lines
				// between the markers.
				foreach( DBDSInitAllObjectsTmp.IIndexConstraintRow _currentIndex in dsInitAllObjects.IIndexConstraint.Rows )
				{
					ApplicationLog.WriteTrace( "The tables name is " +
						( !_currentIndex.IsTableNameNull() ? _currentIndex.TableName : "NULL" ) );

					ApplicationLog.WriteTrace( "The index name is " +
						( !_currentIndex.IsIndexConstraintNameNull() ? _currentIndex.IndexConstraintName : "NULL" ) );
				}
				ApplicationLog.WriteTrace( "********IIndexConstraint log end" );
			}
			if( dsInitAllObjects.IPrimeryKeyConstraint.Rows.Count > 0 )
			{
				ApplicationLog.WriteTrace( "********IPrimeryKeyConstraint entry " + dsInitAllObjects.IPrimeryKeyConstraint.Rows.Count + " objects" ); 
				foreach( DBDSInitAllObjectsTmp.IPrimeryKeyConstraintRow _currentPrimeryKey in dsInitAllObjects.IPrimeryKeyConstraint.Rows )
				{
					ApplicationLog.WriteTrace( "The tables name is " +
						( !_currentPrimeryKey.IsTableNameNull() ? _currentPrimeryKey.TableName : "NULL" ) );

					ApplicationLog.WriteTrace( "The primery key constraint name is " +
						( !_currentPrimeryKey.IsPrimeryKeyConstraintNameNull() ? _currentPrimeryKey.PrimeryKeyConstraintName : "NULL" ) );
				}
				ApplicationLog.WriteTrace( "********IPrimeryKeyConstraint log end" );
			}
			if( dsInitAllObjects.IUniqueConstraint.Rows.Count > 0 )
			{
				ApplicationLog.WriteTrace( "********IUniqueConstraint entry " + dsInitAllObjects.IUniqueConstraint.Rows.Count + " objects" ); 
				foreach( DBDSInitAllObjectsTmp.IUniqueConstraintRow _currentUnique in dsInitAllObjects.IUniqueConstraint.Rows )
				{
					ApplicationLog.WriteTrace( "The tables name is " +
						( !_currentUnique.IsTableNameNull() ? _currentUnique.TableName : "NULL" ) );

					ApplicationLog.WriteTrace( "The unique constraint name is " +
						( !_currentUnique.IsUniqueConstraintNameNull() ? _currentUnique.UniqueConstraintName : "NULL" ) );
				}
				ApplicationLog.WriteTrace( "********IUniqueConstraint log end" );
			}
			if( dsInitAllObjects.ITriggerConstraint.Rows.Count > 0 )
			{
				ApplicationLog.WriteTrace( "********ITriggerConstraint entry " + dsInitAllObjects.ITriggerConstraint.Rows.Count + " objects" ); 
				foreach( DBDSInitAllObjectsTmp.ITriggerConstraintRow _currentTrigger in dsInitAllObjects.ITriggerConstraint.Rows )
				{
					ApplicationLog.WriteTrace( "The tables name is " +
						( !_currentTrigger.IsTableNameNull() ? _currentTrigger.TableName : "NULL" ) );

					ApplicationLog.WriteTrace( "The trigger constraint name is " +
						( !_currentTrigger.IsTriggerConstraintNameNull() ? _currentTrigger.TriggerConstraintName : "NULL" ) );
				}
				ApplicationLog.WriteTrace( "********ITriggerConstraint log end" );
			}
			if( dsInitAllObjects.IProcedure.Rows.Count > 0 )
			{
				ApplicationLog.WriteTrace( "********IProcedure entry " + dsInitAllObjects.IProcedure.Rows.Count + " objects" ); 
				// Procedures, views and functions are logged with one line per row, taken from
				// RoutineName, ViewName or FunctionName. No table name is read for these rows.
				foreach( DBDSInitAllObjectsTmp.IProcedureRow _currentProcedure in dsInitAllObjects.IProcedure.Rows )
				{
					ApplicationLog.WriteTrace( "The procedure name is " +
						( !_currentProcedure.IsRoutineNameNull() ? _currentProcedure.RoutineName : "NULL" ) );
				}
				ApplicationLog.WriteTrace( "********IProcedure log end" );
			}
			if( dsInitAllObjects.IView.Rows.Count > 0 )
			{
				ApplicationLog.WriteTrace( "********IView entry " + dsInitAllObjects.IView.Rows.Count + " objects" ); 
				foreach( DBDSInitAllObjectsTmp.IViewRow _currentView in dsInitAllObjects.IView.Rows )
				{
					ApplicationLog.WriteTrace( "The view name is " +
						( !_currentView.IsViewNameNull() ? _currentView.ViewName : "NULL" ) );
				}
				ApplicationLog.WriteTrace( "********IView log end" );
			}
			if( dsInitAllObjects.IFunction.Rows.Count > 0 )
			{
				ApplicationLog.WriteTrace( "********IFunction entry " + dsInitAllObjects.IFunction.Rows.Count + " objects" ); 
				foreach( DBDSInitAllObjectsTmp.IFunctionRow _currentFunction in dsInitAllObjects.IFunction.Rows )
				{
					ApplicationLog.WriteTrace( "The function name is " +
						( !_currentFunction.IsFunctionNameNull() ? _currentFunction.FunctionName : "NULL" ) );
				}
				ApplicationLog.WriteTrace( "********IFunction log end" );
			}
		}

		/// <summary>
		/// Removes every row whose identifying name is null from each of the ten tables, tracing
		/// each removal. ITables, IProcedure, IView and IFunction are tested on their single name
		/// column. A row in one of the six constraint tables is removed when either its TableName
		/// or its constraint name is null. Rows are taken out with Rows.RemoveAt, so they leave the
		/// collection instead of being marked deleted.
		/// </summary>
		public static void ClearNullObject( PelriLix.Storage.DBDSInitAllObjectsTmp dsInitAllObjects )
		{
			try
			{
				// dsRowsCount is the loop bound. It is lowered by one on each removal, so it stays
				// equal to the live row count and the index never runs past the end of the table.
				int dsRowsCount = dsInitAllObjects.ITables.Rows.Count;
				// numberRows counts the removals made so far in the current table. The traced
				// "Number of row" is therefore 1, 2, 3 and so on, not the row's position in the
				// table.
				int numberRows = 0;
				// delete from dsInitAllObjects tables with null name:
				for( int i = 0; i < dsRowsCount; i ++ )
				{
					if( dsInitAllObjects.ITables[i].IsTableNameNull() )
					{
						ApplicationLog.WriteTrace( "ITables storage.The table name is invalid(NULL).Number of row " + ( ++ numberRows ) );
						dsInitAllObjects.ITables.Rows.RemoveAt(i);
						// Stepping i back makes the loop look at index i again, which now holds
						// the row that followed the removed one. Example with names [A, null,
						// null, B]: at i=1 the first null is removed and i returns to 1, where the
						// second null is removed. That leaves [A, B] with dsRowsCount 2, and B at
						// i=1 is kept. Without i-- the second null would be skipped.
						i --;
						dsRowsCount --;
					}
				}
				// The counter restarts for each table, so removal numbers in the trace begin again
				// at 1 for every section.
				numberRows = 0;
				// delete from dsInitAllObjects constraints with null names:
				dsRowsCount = dsInitAllObjects.ICheckConstraint.Rows.Count;
				for( int i = 0; i < dsRowsCount; i ++ )
				{
					// A null TableName is tested first, so a row where both names are null goes
					// down this branch. The constraint name is logged only when it has a value.
					if( dsInitAllObjects.ICheckConstraint[i].IsTableNameNull() )
					{
						ApplicationLog.WriteTrace( "ICheckConstraint storage.The table name is invalid(NULL).Number of row " + ( ++ numberRows ) );
						if( !dsInitAllObjects.ICheckConstraint[i].IsCheckConstraintNameNull() )
						{
							ApplicationLog.WriteTrace( "The check constraint name is " + dsInitAllObjects.ICheckConstraint[i].CheckConstraintName );
						}
						dsInitAllObjects.ICheckConstraint.Rows.RemoveAt(i);
						i --;
						dsRowsCount --;
					}
					else
						if( dsInitAllObjects.ICheckConstraint[i].IsCheckConstraintNameNull() )
					{
						// This branch is reached only when TableName has a value, so the TableName
						// read for the next trace line is covered by the first test.
						ApplicationLog.WriteTrace( "ICheckConstraint storage.The check constraint name is invalid(NULL).Number of row " + ( ++ numberRows ) );
						ApplicationLog.WriteTrace( "The table name for check constraint is " + dsInitAllObjects.ICheckConstraint[i].TableName );
						dsInitAllObjects.ICheckConstraint.Rows.RemoveAt(i);
						i --;
						dsRowsCount --;
					}
				}
				numberRows = 0;
				dsRowsCount = dsInitAllObjects.IForeignKeyConstraint.Rows.Count;
				// Foreign keys use the same two-branch rule as the check constraints, keyed on
				// ForeignKeyConstraintName.
				for( int i = 0; i < dsRowsCount; i ++ )
				{
					if( dsInitAllObjects.IForeignKeyConstraint[i].IsTableNameNull() )
					{
						ApplicationLog.WriteTrace( "IForeignKeyConstraint storage.The table name is invalid(NULL).Number of row " + ( ++ numberRows ) );
						if( !dsInitAllObjects.IForeignKeyConstraint[i].IsForeignKeyConstraintNameNull() )
						{
							ApplicationLog.WriteTrace( "The foreign key constraint name is " + dsInitAllObjects.IForeignKeyConstraint[i].ForeignKeyConstraintName );
						}
						dsInitAllObjects.IForeignKeyConstraint.Rows.RemoveAt(i);
						i --;
						dsRowsCount --;
					}
					else
						if( dsInitAllObjects.IForeignKeyConstraint[i].IsForeignKeyConstraintNameNull() )
					{
						ApplicationLog.WriteTrace( "IForeignKeyConstraint storage.The foreign key constraint name is invalid(NULL).Number of row " + ( ++ numberRows ) );
						ApplicationLog.WriteTrace( "The table name for foreign key constraint is " + dsInitAllObjects.IForeignKeyConstraint[i].TableName );
						dsInitAllObjects.IForeignKeyConstraint.Rows.RemoveAt(i);
						i --;
						dsRowsCount --;
					}
				}
				numberRows = 0;
				dsRowsCount = dsInitAllObjects.IIndexConstraint.Rows.Count;
				// Indexes use the same two-branch rule, testing the table name first and
				// IndexConstraintName second.
				for( int i = 0; i < dsRowsCount; i ++ )
				{
					if( dsInitAllObjects.IIndexConstraint[i].IsTableNameNull() )
					{
						ApplicationLog.WriteTrace( "IIndexConstraint storage.The table name is invalid(NULL).Number of row " + ( ++ numberRows ) );
						if( !dsInitAllObjects.IIndexConstraint[i].IsIndexConstraintNameNull() )
						{
							ApplicationLog.WriteTrace( "The index name is " + dsInitAllObjects.IIndexConstraint[i].IndexConstraintName );
						}
						dsInitAllObjects.IIndexConstraint.Rows.RemoveAt(i);
						i --;
						dsRowsCount --;
					}
					else
						if( dsInitAllObjects.IIndexConstraint[i].IsIndexConstraintNameNull() )
					{
						ApplicationLog.WriteTrace( "IIndexConstraint storage.The index constraint name is invalid(NULL).Number of row " + ( ++ numberRows ) );
						ApplicationLog.WriteTrace( "The table name for index is " + dsInitAllObjects.IIndexConstraint[i].TableName );
						dsInitAllObjects.IIndexConstraint.Rows.RemoveAt(i);
						i --;
						dsRowsCount --;
					}
				}
				numberRows = 0;
				dsRowsCount = dsInitAllObjects.IPrimeryKeyConstraint.Rows.Count;
				// Primary keys use the same rule again, with PrimeryKeyConstraintName as the
				// second test.
				for( int i = 0; i < dsRowsCount; i ++ )
				{
					if( dsInitAllObjects.IPrimeryKeyConstraint[i].IsTableNameNull() )
					{
						ApplicationLog.WriteTrace( "IPrimeryKeyConstraint storage.The table name is invalid(NULL).Number of row " + ( ++ numberRows ) );
						if( !dsInitAllObjects.IPrimeryKeyConstraint[i].IsPrimeryKeyConstraintNameNull() )
						{
							ApplicationLog.WriteTrace( "The primery key name is " + dsInitAllObjects.IPrimeryKeyConstraint[i].PrimeryKeyConstraintName );
						}
						dsInitAllObjects.IPrimeryKeyConstraint.Rows.RemoveAt(i);
						i --;
						dsRowsCount --;
					}
					else
						if( dsInitAllObjects.IPrimeryKeyConstraint[i].IsPrimeryKeyConstraintNameNull() )
					{
						ApplicationLog.WriteTrace( "IPrimeryKeyConstraint storage.The primery key constraint name is invalid(NULL).Number of row " + ( ++ numberRows ) );
						ApplicationLog.WriteTrace( "The table name for primery key is " + dsInitAllObjects.IPrimeryKeyConstraint[i].TableName );
						dsInitAllObjects.IPrimeryKeyConstraint.Rows.RemoveAt(i);
						i --;
						dsRowsCount --;
					}
				}
				numberRows = 0;
				dsRowsCount = dsInitAllObjects.IUniqueConstraint.Rows.Count;
				// Unique constraints use the same rule, with UniqueConstraintName as the second
				// test.
				for( int i = 0; i < dsRowsCount; i ++ )
				{
					if( dsInitAllObjects.IUniqueConstraint[i].IsTableNameNull() )
					{
						ApplicationLog.WriteTrace( "IUniqueConstraint storage.The table name is invalid(NULL).Number of row " + ( ++ numberRows ) );
						if( !dsInitAllObjects.IUniqueConstraint[i].IsUniqueConstraintNameNull() )
						{
							ApplicationLog.WriteTrace( "The unique constraint name is " + dsInitAllObjects.IUniqueConstraint[i].UniqueConstraintName );
						}
						dsInitAllObjects.IUniqueConstraint.Rows.RemoveAt(i);
						i --;
						dsRowsCount --;
					}
					else
						if( dsInitAllObjects.IUniqueConstraint[i].IsUniqueConstraintNameNull() )
					{
						ApplicationLog.WriteTrace( "IUniqueConstraint storage.The unique key constraint name is invalid(NULL).Number of row " + ( ++ numberRows ) );
						ApplicationLog.WriteTrace( "The table name for unique constraint is " + dsInitAllObjects.IUniqueConstraint[i].TableName );
						dsInitAllObjects.IUniqueConstraint.Rows.RemoveAt(i);
						i --;
						dsRowsCount --;
					}
				}
				numberRows = 0;
				dsRowsCount = dsInitAllObjects.ITriggerConstraint.Rows.Count;
				// Triggers use the same rule, with TriggerConstraintName as the second test, and
				// they are the last of the six constraint lists.
				for( int i = 0; i < dsRowsCount; i ++ )
				{
					if( dsInitAllObjects.ITriggerConstraint[i].IsTableNameNull() )
					{
						ApplicationLog.WriteTrace( "ITriggerConstraint storage.The table name is invalid(NULL).Number of row " + ( ++ numberRows ) );
						if( !dsInitAllObjects.ITriggerConstraint[i].IsTriggerConstraintNameNull() )
						{
							ApplicationLog.WriteTrace( "The trigger name is " + dsInitAllObjects.ITriggerConstraint[i].TriggerConstraintName );
						}
						dsInitAllObjects.ITriggerConstraint.Rows.RemoveAt(i);
						i --;
						dsRowsCount --;
					}
					else
						if( dsInitAllObjects.ITriggerConstraint[i].IsTriggerConstraintNameNull() )
					{
						ApplicationLog.WriteTrace( "ITriggerConstraint storage.The trigger constraint name is invalid(NULL).Number of row " + ( ++ numberRows ) );
						ApplicationLog.WriteTrace( "The table name for trigger is " + dsInitAllObjects.ITriggerConstraint[i].TableName );
						dsInitAllObjects.ITriggerConstraint.Rows.RemoveAt(i);
						i --;
						dsRowsCount --;
					}
				}
				numberRows = 0;
				dsRowsCount = dsInitAllObjects.IProcedure.Rows.Count;
				for( int i = 0; i < dsRowsCount; i ++ )
				{
					// Only RoutineName is tested for procedures. A removed row logs nothing beyond
					// its removal number, because its one name is the null value.
					if( dsInitAllObjects.IProcedure[i].IsRoutineNameNull() )
					{
						ApplicationLog.WriteTrace( "IProcedure storage.The store procedure name is invalid(NULL).Number of row " + ( ++ numberRows ) );
						dsInitAllObjects.IProcedure.Rows.RemoveAt(i);
						i --;
						dsRowsCount --;
					}
				}
				numberRows = 0;
				dsRowsCount = dsInitAllObjects.IView.Rows.Count;
				for( int i = 0; i < dsRowsCount; i ++ )
				{
					// Views are tested on ViewName alone, in the same single-column pattern as
					// ITables.
					if( dsInitAllObjects.IView[i].IsViewNameNull() )
					{
						ApplicationLog.WriteTrace( "IView storage.The view name is invalid(NULL).Number of row " + ( ++ numberRows ) );
						dsInitAllObjects.IView.Rows.RemoveAt(i);
						i --;
						dsRowsCount --;
					}
				}
				numberRows = 0;
				dsRowsCount = dsInitAllObjects.IFunction.Rows.Count;
				for( int i = 0; i < dsRowsCount; i ++ )
				{
					// Functions are tested on FunctionName alone, in the same single-column
					// pattern as ITables.
					if( dsInitAllObjects.IFunction[i].IsFunctionNameNull() )
					{
						ApplicationLog.WriteTrace( "IFunction storage.The function name is invalid(NULL).Number of row " + ( ++ numberRows ) );
						dsInitAllObjects.IFunction.Rows.RemoveAt(i);
						i --;
						dsRowsCount --;
					}
				}
			}
			catch( Exception ex )
			{
				// On any exception the error is logged through WriteInfo and thrown again to the
				// caller. Rows removed before the failure stay removed, since nothing here
				// restores them, and later tables are not processed.
				ApplicationLog.WriteInfo( ex );
				throw ex;
			}
		}

		/// <summary>
		/// Removes repeated entries from each of the ten tables, keeping the first row of every
		/// group and deleting the later ones. ITables, IProcedure, IView and IFunction are compared
		/// on their single name. The constraint lists count as duplicates only when both TableName
		/// and the constraint name match, so the same constraint name on two different tables is
		/// kept. Each table is scanned pairwise, so n rows take up to n(n−1)/2 comparisons.
		/// </summary>
		public static void ClearDoubleObject( PelriLix.Storage.DBDSInitAllObjectsTmp dsInitAllObjects )
		{
			// Name matching follows the DataSet's own CaseSensitive setting. When it is false,
			// "Orders" and "ORDERS" count as the same name and the later one is removed. When it
			// is true, both are kept.
			bool ignoreCase = !dsInitAllObjects.CaseSensitive;
			try
			{
				int dsRowsCount = dsInitAllObjects.ITables.Rows.Count;
				// delete from dsInitAllObjects tables with duplicate names:
				for( int i = 0; i < dsRowsCount; i ++ )
				{
					// Row i is compared only with the rows after it, so row i is never removed
					// during its own pass and the earliest occurrence survives.
					for(int j = i+1;j<dsRowsCount;j++)
					{
						if( string.Compare( dsInitAllObjects.ITables[i].TableName,
							dsInitAllObjects.ITables[j].TableName, ignoreCase ) == 0 )
						{
							ApplicationLog.WriteTrace( string.Format(
								"ITables storage.The table name - {0} is not unique.", dsInitAllObjects.ITables[i].TableName ) );
							dsInitAllObjects.ITables.Rows.RemoveAt( j );
							// j is stepped back so the row that moved into slot j is compared too,
							// and dsRowsCount shrinks with the table. Example, not case-sensitive,
							// [Orders, ORDERS, orders, Items]: at i=0, j=1 matches and is removed,
							// and j returns to 1. Slot 1 now holds "orders", which also matches
							// and is removed. Slot 1 then holds "Items", which does not match. The
							// result is [Orders, Items], with two trace lines that both name
							// "Orders".
							j --;
							dsRowsCount --;
						}
					}
				}
				// delete from dsInitAllObjects constraints with duplicate names:
				dsRowsCount = dsInitAllObjects.ICheckConstraint.Rows.Count;
				for( int i = 0; i < dsRowsCount; i ++ )
				{
					for(int j = i+1;j<dsRowsCount;j++)
					{
						// The outer test on TableName and the inner test on the constraint name
						// together form the duplicate key. The trace line reports the names of the
						// kept row i, not of the removed row j.
						if( string.Compare( dsInitAllObjects.ICheckConstraint[i].TableName,
							dsInitAllObjects.ICheckConstraint[j].TableName, ignoreCase ) == 0 )
						{
							if( string.Compare( dsInitAllObjects.ICheckConstraint[i].CheckConstraintName,
								dsInitAllObjects.ICheckConstraint[j].CheckConstraintName, ignoreCase ) == 0 )
							{
								ApplicationLog.WriteTrace( string.Format(
									"ICheckConstraint storage.The table name - {0} and check constraint name - {1} is not unique.", dsInitAllObjects.ICheckConstraint[i].TableName,
									dsInitAllObjects.ICheckConstraint[i].CheckConstraintName ) );
								dsInitAllObjects.ICheckConstraint.Rows.RemoveAt(j);
								j --;
								dsRowsCount --;
							}
						}
					}
				}
				dsRowsCount = dsInitAllObjects.IForeignKeyConstraint.Rows.Count;
				// Foreign keys are deduplicated on the pair of TableName and
				// ForeignKeyConstraintName, in the same nested scan as the check constraints.
				for( int i = 0; i < dsRowsCount; i ++ )
				{
					for(int j = i+1;j<dsRowsCount;j++)
					{
						if( string.Compare( dsInitAllObjects.IForeignKeyConstraint[i].TableName,
							dsInitAllObjects.IForeignKeyConstraint[j].TableName, ignoreCase ) == 0 )
						{
							if( string.Compare( dsInitAllObjects.IForeignKeyConstraint[i].ForeignKeyConstraintName,
								dsInitAllObjects.IForeignKeyConstraint[j].ForeignKeyConstraintName, ignoreCase ) == 0 )
							{
								ApplicationLog.WriteTrace( string.Format(
									"IForeignKeyConstraint storage.The table name - {0} and foreign key constraint name - {1} is not unique.", dsInitAllObjects.IForeignKeyConstraint[i].TableName,
									dsInitAllObjects.IForeignKeyConstraint[i].ForeignKeyConstraintName ) );
								dsInitAllObjects.IForeignKeyConstraint.Rows.RemoveAt(j);
								j --;
								dsRowsCount --;
							}
						}
					}
				}
				dsRowsCount = dsInitAllObjects.IIndexConstraint.Rows.Count;
				// Indexes are deduplicated on the pair of TableName and IndexConstraintName.
				for( int i = 0; i < dsRowsCount; i ++ )
				{
					for(int j = i+1;j<dsRowsCount;j++)
					{
						if( string.Compare( dsInitAllObjects.IIndexConstraint[i].TableName,
							dsInitAllObjects.IIndexConstraint[j].TableName, ignoreCase ) == 0 )
						{
							if( string.Compare( dsInitAllObjects.IIndexConstraint[i].IndexConstraintName,
								dsInitAllObjects.IIndexConstraint[j].IndexConstraintName, ignoreCase ) == 0 )
							{
								ApplicationLog.WriteTrace( string.Format(
									"IIndexConstraint storage.The table name - {0} and index constraint name - {1} is not unique.", dsInitAllObjects.IIndexConstraint[i].TableName,
									dsInitAllObjects.IIndexConstraint[i].IndexConstraintName ) );
								dsInitAllObjects.IIndexConstraint.Rows.RemoveAt(j);
								j --;
								dsRowsCount --;
							}
						}
					}
				}
				dsRowsCount = dsInitAllObjects.IPrimeryKeyConstraint.Rows.Count;
				// Primary keys are deduplicated on the pair of TableName and
				// PrimeryKeyConstraintName.
				for( int i = 0; i < dsRowsCount; i ++ )
				{
					for(int j = i+1;j<dsRowsCount;j++)
					{
						if( string.Compare( dsInitAllObjects.IPrimeryKeyConstraint[i].TableName,
							dsInitAllObjects.IPrimeryKeyConstraint[j].TableName, ignoreCase ) == 0 )
						{
							if( string.Compare( dsInitAllObjects.IPrimeryKeyConstraint[i].PrimeryKeyConstraintName,
								dsInitAllObjects.IPrimeryKeyConstraint[j].PrimeryKeyConstraintName, ignoreCase ) == 0 )
							{
								ApplicationLog.WriteTrace( string.Format(
									"IPrimeryKeyConstraint storage.The table name - {0} and primery key name - {1} is not unique.", dsInitAllObjects.IPrimeryKeyConstraint[i].TableName,
									dsInitAllObjects.IPrimeryKeyConstraint[i].PrimeryKeyConstraintName ) );
								dsInitAllObjects.IPrimeryKeyConstraint.Rows.RemoveAt(j);
								j --;
								dsRowsCount --;
							}
						}
					}
				}
				dsRowsCount = dsInitAllObjects.IUniqueConstraint.Rows.Count;
				// Unique constraints are deduplicated on the pair of TableName and
				// UniqueConstraintName.
				for( int i = 0; i < dsRowsCount; i ++ )
				{
					for(int j = i+1;j<dsRowsCount;j++)
					{
						if( string.Compare( dsInitAllObjects.IUniqueConstraint[i].TableName,
							dsInitAllObjects.IUniqueConstraint[j].TableName, ignoreCase ) == 0 )
						{
							if( string.Compare( dsInitAllObjects.IUniqueConstraint[i].UniqueConstraintName,
								dsInitAllObjects.IUniqueConstraint[j].UniqueConstraintName, ignoreCase ) == 0 )
							{
								ApplicationLog.WriteTrace( string.Format(
									"IUniqueConstraint storage.The table name - {0} and unique constraint name - {1} is not unique.", dsInitAllObjects.IUniqueConstraint[i].TableName,
									dsInitAllObjects.IUniqueConstraint[i].UniqueConstraintName ) );
								dsInitAllObjects.IUniqueConstraint.Rows.RemoveAt(j);
								j --;
								dsRowsCount --;
							}
						}
					}
				}
				dsRowsCount = dsInitAllObjects.ITriggerConstraint.Rows.Count;
				// Triggers are deduplicated on the pair of TableName and TriggerConstraintName,
				// the last of the two-name keys.
				for( int i = 0; i < dsRowsCount; i ++ )
				{
					for(int j = i+1;j<dsRowsCount;j++)
					{
						if( string.Compare( dsInitAllObjects.ITriggerConstraint[i].TableName,
							dsInitAllObjects.ITriggerConstraint[j].TableName, ignoreCase ) == 0 )
						{
							if( string.Compare( dsInitAllObjects.ITriggerConstraint[i].TriggerConstraintName,
								dsInitAllObjects.ITriggerConstraint[j].TriggerConstraintName, ignoreCase ) == 0 )
							{
								ApplicationLog.WriteTrace( string.Format(
									"ITriggerConstraint storage.The table name - {0} and trigger name - {1} is not unique.", dsInitAllObjects.ITriggerConstraint[i].TableName,
									dsInitAllObjects.ITriggerConstraint[i].TriggerConstraintName ) );
								dsInitAllObjects.ITriggerConstraint.Rows.RemoveAt(j);
								j --;
								dsRowsCount --;
							}
						}
					}
				}
				dsRowsCount = dsInitAllObjects.IProcedure.Rows.Count;
				// Procedures are keyed on RoutineName alone, like ITables above, so two rows with
				// the same routine name collapse to the first one.
				for( int i = 0; i < dsRowsCount; i ++ )
				{
					for(int j = i+1;j<dsRowsCount;j++)
					{
						if( string.Compare( dsInitAllObjects.IProcedure[i].RoutineName,
							dsInitAllObjects.IProcedure[j].RoutineName, ignoreCase ) == 0 )
						{
							ApplicationLog.WriteTrace( string.Format(
								"IProcedure storage.The stored procedure name - {0} is not unique.", dsInitAllObjects.IProcedure[i].RoutineName ) );
							dsInitAllObjects.IProcedure.Rows.RemoveAt( j );
							j --;
							dsRowsCount --;
						}
					}
				}
				dsRowsCount = dsInitAllObjects.IView.Rows.Count;
				// Views are keyed on ViewName alone, again keeping the earliest row and removing
				// later matches.
				for( int i = 0; i < dsRowsCount; i ++ )
				{
					for(int j = i+1;j<dsRowsCount;j++)
					{
						if( string.Compare( dsInitAllObjects.IView[i].ViewName,
							dsInitAllObjects.IView[j].ViewName, ignoreCase ) == 0 )
						{
							ApplicationLog.WriteTrace( string.Format(
								"IView storage.The view name - {0} is not unique.", dsInitAllObjects.IView[i].ViewName ) );
							dsInitAllObjects.IView.Rows.RemoveAt( j );
							j --;
							dsRowsCount --;
						}
					}
				}
				dsRowsCount = dsInitAllObjects.IFunction.Rows.Count;
				// Functions are keyed on FunctionName alone, and they are the last table
				// processed.
				for( int i = 0; i < dsRowsCount; i ++ )
				{
					for(int j = i+1;j<dsRowsCount;j++)
					{
						if( string.Compare( dsInitAllObjects.IFunction[i].FunctionName,
							dsInitAllObjects.IFunction[j].FunctionName, ignoreCase ) == 0 )
						{
							ApplicationLog.WriteTrace( string.Format(
								"IFunction storage.The function name - {0} is not unique.", dsInitAllObjects.IFunction[i].FunctionName ) );
							dsInitAllObjects.IFunction.Rows.RemoveAt( j );
							j --;
							dsRowsCount --;
						}
					}
				}
			}
			catch( Exception ex )
			{
				// This uses the same log-and-rethrow handling as ClearNullObject. Duplicates
				// removed before the failure are not put back, and tables after the failing one
				// are left unprocessed.
				ApplicationLog.WriteInfo( ex );
				throw ex;
			}
		}
	}
}
