// Stand-in for SQL Server, keeping its databases in PostgreSQL: the procedures of the licence path:
// the named server's details (xp_msver's rows), the repository server's network address,
// and the support expiration date. They only report; none writes a licence record.
using System;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using Npgsql;

namespace SqlServerStandIn
{
	public static partial class Procedures
	{
		/// <summary>T0 xp_msver's rows of the named server (Index, Name, Internal_Value,
		/// Character_Value), T1 extra name/value pairs (ServerDate, MacAddress), T2 the MAC address in an
		/// unnamed column. The server is this stand-in's PostgreSQL host; the login is checked first.</summary>
		[Procedure("up_get_licensed_server_details")]
		static void GetLicensedServerDetails(ProcCall call)
		{
			DateTime serverDate;
			using (NpgsqlConnection c = call.OpenServer(call.Str("@inServerName", string.Empty), null,
				call.Str("@inUserName", string.Empty), call.Str("@inPassword", string.Empty), call.Bool("@inIsNTAuthentication")))
				serverDate = (DateTime)ProcCall.Scalar(c, "SELECT localtimestamp");

			string version = BatchTranslator.ProductVersion;
			string[] v = version.Split('.');
			int cpus = Environment.ProcessorCount;
			long memoryMB = PhysicalMemoryMB();
			var msver = new ResultSet("Index", SqlType.SmallInt, "Name", SqlType.NVarChar, "Internal_Value", SqlType.Int, "Character_Value", SqlType.NVarChar);
			msver.AddRow(1, "ProductName", null, "Microsoft SQL Server");
			msver.AddRow(2, "ProductVersion", (int.Parse(v[0]) << 16) | int.Parse(v[1]), version);
			msver.AddRow(3, "Language", 1033, "English (United States)");
			msver.AddRow(4, "Platform", null, Environment.Is64BitOperatingSystem ? "NT x64" : "NT INTEL X86");
			msver.AddRow(5, "Comments", null, "SQL Server stand-in; databases kept in PostgreSQL");
			msver.AddRow(6, "CompanyName", null, "Microsoft Corporation");
			msver.AddRow(7, "FileDescription", null, "SQL Server Windows NT - 64 Bit");
			msver.AddRow(8, "FileVersion", null, version);
			msver.AddRow(9, "InternalName", null, "SQLSERVR");
			msver.AddRow(10, "LegalCopyright", null, "Microsoft Corp. All rights reserved.");
			msver.AddRow(11, "LegalTrademarks", null, "Microsoft SQL Server is a registered trademark of Microsoft Corporation.");
			msver.AddRow(12, "OriginalFilename", null, "SQLSERVR.EXE");
			msver.AddRow(13, "PrivateBuild", null, null);
			msver.AddRow(14, "SpecialBuild", 137625600, null);
			msver.AddRow(15, "WindowsVersion", null, Environment.OSVersion.VersionString);
			msver.AddRow(16, "ProcessorCount", cpus, cpus.ToString());
			msver.AddRow(17, "ProcessorActiveMask", null, ((1L << Math.Min(cpus, 62)) - 1).ToString("x8"));
			msver.AddRow(18, "ProcessorType", 8664, "PROCESSOR_AMD_X8664");
			msver.AddRow(19, "PhysicalMemory", (int)memoryMB, memoryMB + " (" + memoryMB * 1024 * 1024 + ")");
			msver.AddRow(20, "Product ID", null, null);
			call.Results.Add(msver);

			string mac = MacAddress(' ');
			call.Results.Add(new ResultSet("Name", SqlType.NVarChar, "Character_Value", SqlType.NVarChar)
				.AddRow("ServerDate", serverDate.ToString("yyyy-MM-dd HH:mm:ss"))
				.AddRow("MacAddress", mac));
			call.Results.Add(new ResultSet(string.Empty, SqlType.NVarChar).AddRow(mac));
			call.ReturnValue = 0;
		}

		/// <summary>The MAC address of the repository server's network card, as
		/// "00 0C 29 AA BB CC".</summary>
		[Procedure("up_get_licensed_server_netapi")]
		static void GetLicensedServerNetApi(ProcCall call)
		{
			call.Results.Add(new ResultSet(string.Empty, SqlType.NVarChar).AddRow(MacAddress(' ')));
		}

		/// <summary>The same address as "00-0C-29-AA-BB-CC" (the client turns the dashes
		/// into blanks).</summary>
		[Procedure("up_get_licensed_server_netconfig")]
		static void GetLicensedServerNetConfig(ProcCall call)
		{
			call.Results.Add(new ResultSet(string.Empty, SqlType.NVarChar).AddRow(MacAddress('-')));
		}

		/// <summary>Keeps the support expiration date of the licence in the repository
		/// (tblSupport, one row).</summary>
		[Procedure("up_update_support_expiration_date")]
		static void UpdateSupportExpirationDate(ProcCall call)
		{
			DateTime? date = call.Date("@inSupportExpirationDate");
			ProcCall.Execute(call.Repository,
				"INSERT INTO tblSupport (ID, SupportExpirationDate) VALUES (1, @d) ON CONFLICT (ID) DO UPDATE SET SupportExpirationDate = EXCLUDED.SupportExpirationDate",
				"d", date.HasValue ? (object)date.Value : DBNull.Value);
		}

		/// <summary>The hardware address of this machine's first network card that has one.</summary>
		static string MacAddress(char separator)
		{
			byte[] address = null;
			try
			{
				address = NetworkInterface.GetAllNetworkInterfaces()
					.Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
					.Select(n => n.GetPhysicalAddress().GetAddressBytes())
					.FirstOrDefault(b => b.Length == 6 && b.Any(x => x != 0));
			}
			catch (Exception) { }
			if (address == null && Directory.Exists("/sys/class/net"))
				foreach (string dir in Directory.GetDirectories("/sys/class/net").OrderBy(d => d))
				{
					string file = Path.Combine(dir, "address");
					if (Path.GetFileName(dir) == "lo" || !File.Exists(file))
						continue;
					string text = File.ReadAllText(file).Trim();
					if (text.Length == 17 && text != "00:00:00:00:00:00")
					{
						address = text.Split(':').Select(h => Convert.ToByte(h, 16)).ToArray();
						break;
					}
				}
			if (address == null)
				return string.Empty;
			return BitConverter.ToString(address).Replace('-', separator);
		}

		static long PhysicalMemoryMB()
		{
			try
			{
				string line = File.ReadLines("/proc/meminfo").First(l => l.StartsWith("MemTotal:"));
				return long.Parse(line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)[1]) / 1024;
			}
			catch (Exception)
			{
				return 0;
			}
		}
	}
}
