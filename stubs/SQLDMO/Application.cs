// Stand-in for SQL-DMO (sqldmo.dll, COM), which these machines lack: the Application object and its
// server registrations. On Windows they list the servers registered in Enterprise Manager; here
// there is no Enterprise Manager, so the one group "SQL Server Group" holds the server the program
// itself is set up with, the repository server (value ServerName under
// HKLM\SOFTWARE\Fabrikam Labs\garraNo\DB Setting, as SQLDataManager writes it), when one is set.
// Servers registered by hand stay in the program's own list (Util.m_strRegisteredServers).
using System.Collections;
using System.Collections.Generic;
using Microsoft.Win32;

namespace SQLDMO
{
	public class Application
	{
		public const string DefaultGroupName = "SQL Server Group";
		private const string RepositorySettingsKey = @"SOFTWARE\Fabrikam Labs\garraNo\DB Setting";

		private ServerGroups m_ServerGroups;

		public ServerGroups ServerGroups
		{
			get
			{
				if (m_ServerGroups == null)
					m_ServerGroups = new ServerGroups(ReadGroups);
				return m_ServerGroups;
			}
		}

		private static List<ServerGroup> ReadGroups()
		{
			List<RegisteredServer> servers = new List<RegisteredServer>();
			using (RegistryKey key = Registry.LocalMachine.OpenSubKey(RepositorySettingsKey))
			{
				string name = key == null ? null : key.GetValue("ServerName") as string;
				if (!string.IsNullOrEmpty(name))
					servers.Add(new RegisteredServer(name));
			}
			List<ServerGroup> groups = new List<ServerGroup>();
			groups.Add(new ServerGroup(DefaultGroupName, servers));
			return groups;
		}
	}

	public class ApplicationClass : Application
	{
	}

	public class ServerGroups : IEnumerable
	{
		private readonly System.Func<List<ServerGroup>> m_Read;
		private List<ServerGroup> m_Groups;

		internal ServerGroups(System.Func<List<ServerGroup>> read)
		{
			m_Read = read;
		}

		private List<ServerGroup> Groups
		{
			get
			{
				if (m_Groups == null)
					m_Groups = m_Read();
				return m_Groups;
			}
		}

		public int Count
		{
			get { return Groups.Count; }
		}

		/// <summary>Reads the registrations again on the next use.</summary>
		public void Refresh(bool ReleaseMemberObjects)
		{
			m_Groups = null;
		}

		public IEnumerator GetEnumerator()
		{
			return Groups.GetEnumerator();
		}
	}

	public class ServerGroup
	{
		private readonly RegisteredServers m_RegisteredServers;
		private readonly ServerGroups m_ServerGroups = new ServerGroups(() => new List<ServerGroup>());

		internal ServerGroup(string name, List<RegisteredServer> servers)
		{
			Name = name;
			m_RegisteredServers = new RegisteredServers(servers);
		}

		public string Name { get; private set; }

		/// <summary>The groups nested in this one: none here.</summary>
		public ServerGroups ServerGroups
		{
			get { return m_ServerGroups; }
		}

		public RegisteredServers RegisteredServers
		{
			get { return m_RegisteredServers; }
		}
	}

	public class RegisteredServers : IEnumerable
	{
		private readonly List<RegisteredServer> m_Servers;

		internal RegisteredServers(List<RegisteredServer> servers)
		{
			m_Servers = servers;
		}

		public IEnumerator GetEnumerator()
		{
			return m_Servers.GetEnumerator();
		}
	}

	public class RegisteredServer
	{
		internal RegisteredServer(string name)
		{
			Name = name;
		}

		public string Name { get; private set; }
	}
}
