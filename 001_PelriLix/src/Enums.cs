using System;
using System.ComponentModel;

namespace PelriLix
{
	/// <summary>
	/// Comparison status of an object; the value is kept as an int in the Status column of the
	/// object datasets. None (present and equal in both databases) is a bit of its own, so
	/// None | Base differs from Base. The Different* bits from Different to DifferentTrigger
	/// (8..512, together 1016) mark a difference in the object or in one of its children.
	/// All is a marker bit, not the union of the others.
	/// </summary>
	[Flags]
	public enum CompareStatus
	{
		None					= 1,
		Base					= 2,
		Compare					= 4,
		Different				= 8,
		DifferentColumn			= 16,
		DifferentCheck			= 32,
		DifferentFK				= 64,
		DifferentIndex			= 128,
		DifferentPK				= 256,
		DifferentTrigger		= 512,
		DifferentSPLength		= 1024,
		All						= 2048,

		/// <summary>
		/// A difference in the object or its children but not in its columns.
		/// </summary>
		DifferentWithoutColumn	= Different | DifferentCheck | DifferentFK | DifferentIndex | DifferentPK | DifferentTrigger,
		DifferentAll			= DifferentWithoutColumn | DifferentColumn,
		/// <summary>
		/// A table carrying any of these bits is shown as changed at the first tree level.
		/// </summary>
		FirstLevelVisble		= DifferentAll,
		Identical				= None,
		CompareDataBase			= Compare,
		BaseORCompare			= Base | Compare
	}

	/// <summary>
	/// The same Status bits as CompareStatus, as the object comparison sets them.
	/// </summary>
	public enum ObjectCompareResultStatus
	{
		OBJECT_IS_PRESENT_IN_BOTH_DB			= 1,
		ONLY_BASE_OBJECT						= 2,
		ONLY_COMPARE_OBJECT						= 4,
		OBJECTS_WITH_THE_SAME_NAMES_ARE_DIFFER	= 8,
		COLUMN_COMPARE_OBJECT					= 16
	}

	/// <summary>
	/// Status bits a table gets for a difference in one of its dependent objects (see
	/// CompareStatus); a unique constraint counts as an index.
	/// </summary>
	public enum CompareDependentObjectStatus
	{
		DIFFERENT_CHECK_STATUS			= 32,
		DIFFERENT_FORIEGNKEY			= 64,
		DIFFERENT_INDEX_STATUS			= 128,
		DIFFERENT_UNIQUE_STATUS			= 128,
		DIFFERENT_PRIMERY_KEY_STATUS	= 256,
		INCREMENTAL_CHANGES_STATUS		= 512
	}

	/// <summary>
	/// Difference bits of the Status column (see CompareStatus).
	/// </summary>
	[Flags]
	public enum DifferentType
	{
		Diff		= 8,
		DiffColumns	= 16
	}

	/// <summary>
	/// What a script does (Add/Create/Drop), and, as flags, which migration steps are scripted.
	/// </summary>
	[Flags]
	public enum ScriptAction
	{
		Add				= 0x1,
		Create			= 0x2,
		Drop			= 0x4,
		NewTable		= 0x8,
		DeleteTable		= 0x10,
		DiffTable		= 0x20,
		NewColumn		= 0x40,
		DeleteColumn	= 0x80,
		NewPK			= 0x100,
		DeletePK		= 0x200,
		DiffPK			= 0x400,
		NewIndex		= 0x800,
		DeleteIndex		= 0x1000,
		DiffIndex		= 0x2000,
		NewUnique		= 0x4000,
		DeleteUnique	= 0x8000,
		DiffUnique		= 0x10000,
		NewCheck		= 0x20000,
		DeleteCheck		= 0x40000,
		DiffCheck		= 0x80000,
		All				= 0xFFFF8
	}

	[Flags]
	public enum ScriptType
	{
		Index		= 1,
		Trigger		= 2,
		Foreign_Key	= 4,
		All			= Index | Trigger | Foreign_Key
	}

	/// <summary>
	/// Warning level passed to addScript; the numbers are those of DBMigrate.WarningLevel.
	/// </summary>
	public enum ScriptWarinigLevel
	{
		Severe	= 1,
		Warning	= 2
	}

	public enum DataBaseSide
	{
		None,
		Base,
		Compare
	}

	public enum CompareResultType
	{
		Base,
		Compared,
		Different,
		InBaseOnly
	}

	public enum CompareDataType
	{
		Base,
		Compare,
		DifferentBase,
		DifferentCompare
	}

	public enum ConnectionType
	{
		Live,
		// frmConnect sets Live; the toolbar reads a live side as Server, frmCompare as Database.
		Server = Live,
		Database = Live,
		Version
	}

	public enum ConnectionResultType
	{
		None,
		Ok,
		NotValidConnectionString
	}

	public enum DataBaseType
	{
		SqlServer,
		Oracle
	}

	public enum DataBaseOperationDirection
	{
		None,
		FromBaseToCompare,
		FromCompareToBase
	}

	public enum CompareType
	{
		None,
		All_Tables,
		Table,
		All_Index,
		Index,
		PrimaryKey,
		Unique,
		All_Check,
		Check,
		All_Foreign_Key,
		Foreign_Key,
		All_Trigger,
		Trigger,
		All_SP,
		SP,
		All_Views,
		View,
		All_Function,
		Function
	}

	public enum NotSupportedFunctionality
	{
		SaveDBVersion = 1,
		OpenDBVersionList,
		SaveProfile,
		OpenProfileList,
		OpenReportList,
		SchemaReport,
		DataReport
	}

	/// <summary>
	/// Licence feature bits, as PelriLixLicense.Features returns them (2 is the version and
	/// profile history).
	/// </summary>
	public enum Features
	{
		History_Support	= 2,
		OpenProfileList	= History_Support
	}

	[Flags]
	public enum VersionCompatibility
	{
		None					= 0,
		OkClientController		= 1,
		OkClientRepository		= 2,
		OkControllerRepository	= 4
	}

	/// <summary>
	/// Titles of the tree sections; the text is read with GetDescription.
	/// </summary>
	public enum TreeNodesTitles
	{
		[Description("Tables")]
		Tables,
		[Description("Views")]
		Views,
		[Description("Stored Procedures")]
		StoredProcedures,
		[Description("Functions")]
		Functions,
		[Description("Indexes")]
		Indexes,
		[Description("Check Constraints")]
		CheckConstraints,
		[Description("Foreign Keys")]
		ForeignKeys
	}

	/// <summary>
	/// Object types of a profile; the name is what the ObjectType column holds.
	/// </summary>
	public enum ProfileObjectsType
	{
		Table,
		View,
		StoredProcedure,
		Function
	}

	/// <summary>
	/// Forms that still have to apply the active profile.
	/// </summary>
	[Flags]
	public enum ProfileFormUsage
	{
		Connect			= 1,
		Confirmation	= 2,
		Refresh			= 4,
		MigrateSchema	= 8,
		All				= Connect | Confirmation | Refresh | MigrateSchema
	}

	public enum TreeViewNodeType
	{
		Root,
		ServerOptions,
		DefaultValues,
		FilterScriptObject,
		CompareTreeFilter,
		DataMigrationAlerts
	}

	/// <summary>
	/// Image positions in the migration tree's image list.
	/// </summary>
	public enum ImageKeys
	{
		Database,
		Table,
		CheckConst,
		ForeignKey,
		IndexCluster,
		PrimaryConst,
		UniqueConst,
		Trigger,
		StoredProcedure,
		View,
		FunctionProcedure
	}

	public enum TreeImages
	{
		Table
	}

	/// <summary>
	/// Image positions in the main tree's image list.
	/// </summary>
	public enum ImageIndex
	{
		DataBaseInstance,
		Tables,
		Views,
		StoreProcedurs,
		Function,
		Index,
		PrimerayKey,
		Unique,
		ForeignKey,
		Trigger,
		Error
	}

	/// <summary>
	/// SQL type names, parsed case-insensitively; the value is the row and column of
	/// Util.SqlConvertMatrix.
	/// </summary>
	public enum SqlTypeEnum
	{
		BIGINT = 1,
		BINARY,
		BIT,
		CHAR,
		DATETIME,
		DECIMAL,
		FLOAT,
		IMAGE,
		INT,
		MONEY,
		NCHAR,
		NTEXT,
		NUMERIC,
		NVARCHAR,
		REAL,
		SMALLDATETIME,
		SMALLINT,
		SMALLMONEY,
		SQL_VARIANT,
		TEXT,
		TINYINT,
		VARBINARY,
		VARCHAR
	}

	/// <summary>
	/// Holds the message type of a migration compare item.
	/// </summary>
	internal class DBDMigrateCompareItem
	{
		public enum ResultMessageTypeEnum
		{
			Warming = 2
		}
	}

	/// <summary>
	/// GetDescription as an extension of any enum value.
	/// </summary>
	internal static class EnumExtensions
	{
		public static string GetDescription(this Enum value)
		{
			return Util.GetDescription(value);
		}
	}
}
