/*
 * Bundles everything one migration run needs in a single object: four MigrationPackage results
 * (schema, data, server and database properties), the command, flags and files for an external SQL
 * editor and a deployment packager, and a SQL script path. It does no work itself; callers fill it
 * through the constructor or the setters and read the values back through the accessors.
 */
namespace PelriLix
{
	/// <summary>
	/// Summary description for MigrationContainer.
	/// </summary>
	/// 
	public class MigrationContainer
	{
		/// <summary>
		/// Each package slot may stay null; nothing here checks or creates them.
		/// </summary>
		private MigrationPackage m_SchemaMigration;
		private MigrationPackage m_DataMigration;
		private MigrationPackage m_ServerMigration;
		private MigrationPackage m_DBPropertiesMigration;
		private string m_DeploymentPackager;
		private string m_DeploymentPackagerFlags;
		private string m_DeploymentPackagerDataFile;
		private string m_DeploymentPackagerOutputFile;
		private string m_ExternalEditor;
		private string m_ExternalEditorFlags;
		private string m_ExternalEditorDataFile;
		private string m_SqlScriptFilePath;

		
		/// <summary>
		/// Leaves every field null, so callers must assign through the setters each value they
		/// later read.
		/// </summary>
		public MigrationContainer()
		{
		}

		/// <summary>
		/// Fills nine of the twelve fields; the deployment packager command, the
		/// database-properties package and the SQL script path stay null until their setters are
		/// called.
		/// </summary>
		public MigrationContainer( string in_ExternalEditor,
									string in_ExternalSQLEditorFlags,
									string in_ExternalSQLEditorDataFile,
									MigrationPackage in_SchemaMigration,
									MigrationPackage in_DataMigration,
									MigrationPackage in_ServerMigration,
									string in_DeploymentPackagerFlags,
									string in_DeploymentPackagerDataFile,
									string in_DeploymentPackagerOuputFile
									)
		{
			m_ExternalEditor			= in_ExternalEditor;
			// The SQL-editor flags and data file arguments go into the general external-editor
			// fields, exposed as ExternalEditorFlags and ExternalEditorDataFile.
			m_ExternalEditorFlags		= in_ExternalSQLEditorFlags;
			m_ExternalEditorDataFile	= in_ExternalSQLEditorDataFile;

			m_DeploymentPackagerFlags		= in_DeploymentPackagerFlags;	
			m_DeploymentPackagerDataFile	= in_DeploymentPackagerDataFile;	
			m_DeploymentPackagerOutputFile	= in_DeploymentPackagerOuputFile;

			// Packages are stored by reference, so later changes a caller makes to a package's
			// lists show through this container.
			m_SchemaMigration			= in_SchemaMigration;		
			m_DataMigration				= in_DataMigration;		
			m_ServerMigration			= in_ServerMigration;		
		}

		#region Accessors
		public string DeploymentPackager
		{
			set{m_DeploymentPackager = value;}
			get{return m_DeploymentPackager;}
		}
		public string DeploymentPackagerFlags
		{
			set{m_DeploymentPackagerFlags = value;}
			get{return m_DeploymentPackagerFlags;}
		}
		public string ExternalEditor
		{
			set{m_ExternalEditor = value;}
			get{return m_ExternalEditor;}
		}
		public string ExternalEditorFlags
		{
			set{m_ExternalEditorFlags = value;}
			get{return m_ExternalEditorFlags;}
		}
		public string ExternalEditorDataFile
		{
			set{m_ExternalEditorDataFile = value;}
			get{return m_ExternalEditorDataFile;}
		}
		public string SqlScriptFilePath
		{
			set{m_SqlScriptFilePath = value;}
			get{return m_SqlScriptFilePath;}
		}
		public MigrationPackage SchemaMigration
		{
			set{m_SchemaMigration = value;}
			get{return m_SchemaMigration;}
		}
		public MigrationPackage DataMigration
		{
			set{m_DataMigration = value;}
			get{return m_DataMigration;}
		}
		public MigrationPackage ServerMigration
		{
			set{m_ServerMigration = value;}
			get{return m_ServerMigration;}
		}
		public MigrationPackage DBPropertiesMigration
		{
			set{m_DBPropertiesMigration = value;}
			get{return m_DBPropertiesMigration;}
		}
		#endregion

	}
}
