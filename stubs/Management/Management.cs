// Stand-in for WMI (System.Management), which these machines lack: Mono's System.Management throws
// NotImplementedException from every constructor. It serves only what 005_RemoteServerInstallation
// calls: Win32_Share's Create and Delete methods and the "SELECT ... FROM win32_share" query, over a
// table of shares kept in this process. Create answers with Win32_Share's own return codes.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace System.Management
{
    public class ManagementException : SystemException
    {
        public ManagementException(string message) : base(message) { }
    }

    public class PropertyData
    {
        internal PropertyData(string name, object value) { Name = name; Value = value; }
        public string Name { get; private set; }
        public object Value { get; set; }
    }

    public class PropertyDataCollection : IEnumerable
    {
        private readonly Dictionary<string, PropertyData> m_Properties = new Dictionary<string, PropertyData>(StringComparer.OrdinalIgnoreCase);

        public PropertyData this[string propertyName]
        {
            get
            {
                PropertyData data;
                if (!m_Properties.TryGetValue(propertyName, out data))
                    throw new ManagementException("Not found");
                return data;
            }
        }

        internal void Set(string name, object value)
        {
            PropertyData data;
            if (m_Properties.TryGetValue(name, out data))
                data.Value = value;
            else
                m_Properties[name] = new PropertyData(name, value);
        }

        public IEnumerator GetEnumerator() { return m_Properties.Values.GetEnumerator(); }
    }

    public class ManagementBaseObject
    {
        private readonly PropertyDataCollection m_Properties = new PropertyDataCollection();

        public PropertyDataCollection Properties { get { return m_Properties; } }

        public object this[string propertyName]
        {
            get { return m_Properties[propertyName].Value; }
            set { m_Properties.Set(propertyName, value); }
        }
    }

    public class InvokeMethodOptions
    {
    }

    /// <summary>The shares of this machine as Win32_Share would list them.</summary>
    internal static class Win32Share
    {
        public const uint Success = 0, InvalidName = 9, InvalidParameter = 21, DuplicateShare = 22, UnknownDirectory = 24;
        internal static readonly Dictionary<string, string> Shares = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Only Name and Path are read, and no share is made on the machine. Type, Access,
        /// MaximumAllowed, Description and Password are ignored. Win32_Share.Create shares the
        /// folder and can also answer with codes this stub never gives, such as access denied.
        /// </summary>
        public static uint Create(ManagementBaseObject inParams)
        {
            string name = inParams.Properties["Name"].Value as string;
            string path = inParams.Properties["Path"].Value as string;
            if (string.IsNullOrEmpty(name))
                return InvalidName;
            if (string.IsNullOrEmpty(path))
                return InvalidParameter;
            lock (Shares)
            {
                if (Shares.ContainsKey(name))
                    return DuplicateShare;
                if (!Directory.Exists(path))
                    return UnknownDirectory;
                Shares[name] = path;
            }
            return Success;
        }

        public static ManagementBaseObject Result(uint code)
        {
            ManagementBaseObject outParams = new ManagementBaseObject();
            outParams["ReturnValue"] = code;
            return outParams;
        }

        public static ManagementObject Row(string name, string path)
        {
            ManagementObject row = new ManagementObject();
            row["Name"] = name;
            row["Path"] = path;
            return row;
        }
    }

    public class ManagementObject : ManagementBaseObject
    {
        private readonly string m_ShareName;

        internal ManagementObject() { }

        /// <summary>Binds an object path of the form Win32_Share='name' (WQL escapes undone).</summary>
        public ManagementObject(string path)
        {
            Match match = Regex.Match(path ?? "", @"^\s*Win32_Share\s*=\s*'((?:[^'\\]|\\.)*)'\s*$", RegexOptions.IgnoreCase);
            if (!match.Success)
                throw new ManagementException("Invalid object path");
            m_ShareName = Regex.Replace(match.Groups[1].Value, @"\\(.)", "$1");
        }

        public ManagementBaseObject InvokeMethod(string methodName, ManagementBaseObject inParameters, InvokeMethodOptions options)
        {
            if (!string.Equals(methodName, "Delete", StringComparison.OrdinalIgnoreCase))
                throw new ManagementException("Method not found");
            lock (Win32Share.Shares)
            {
                if (!Win32Share.Shares.Remove(m_ShareName))
                    throw new ManagementException("Not found");
            }
            return Win32Share.Result(Win32Share.Success);
        }
    }

    public class ManagementClass : ManagementObject
    {
        /// <summary>
        /// The scope and options are ignored, so a scope that names another machine still reaches
        /// the table of this process.
        /// </summary>
        public ManagementClass(string scope, string path, object options)
        {
            if (!string.Equals(path, "Win32_Share", StringComparison.OrdinalIgnoreCase))
                throw new ManagementException("Invalid class");
        }

        public ManagementBaseObject GetMethodParameters(string methodName)
        {
            if (!string.Equals(methodName, "Create", StringComparison.OrdinalIgnoreCase))
                throw new ManagementException("Method not found");
            ManagementBaseObject inParams = new ManagementBaseObject();
            foreach (string name in new[] { "Access", "Description", "MaximumAllowed", "Name", "Password", "Path", "Type" })
                inParams[name] = null;
            return inParams;
        }

        public new ManagementBaseObject InvokeMethod(string methodName, ManagementBaseObject inParameters, InvokeMethodOptions options)
        {
            if (!string.Equals(methodName, "Create", StringComparison.OrdinalIgnoreCase))
                throw new ManagementException("Method not found");
            return Win32Share.Result(Win32Share.Create(inParameters));
        }
    }

    public class ObjectQuery
    {
        public ObjectQuery(string queryString) { QueryString = queryString; }
        public string QueryString { get; private set; }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        private readonly List<ManagementObject> m_Objects;
        internal ManagementObjectCollection(List<ManagementObject> objects) { m_Objects = objects; }
        public int Count { get { return m_Objects.Count; } }
        public IEnumerator GetEnumerator() { return m_Objects.GetEnumerator(); }
    }

    public class ManagementObjectSearcher
    {
        private readonly ObjectQuery m_Query;

        public ManagementObjectSearcher(ObjectQuery query) { m_Query = query; }

        public ManagementObjectCollection Get()
        {
            // The query must end with FROM win32_share, so a WHERE clause throws here, where WQL
            // would filter on it. Each row carries only Name and Path, not the other properties of
            // Win32_Share.
            if (!Regex.IsMatch(m_Query.QueryString ?? "", @"\bFROM\s+win32_share\s*$", RegexOptions.IgnoreCase))
                throw new ManagementException("Invalid class");
            List<ManagementObject> rows = new List<ManagementObject>();
            lock (Win32Share.Shares)
                foreach (KeyValuePair<string, string> share in Win32Share.Shares)
                    rows.Add(Win32Share.Row(share.Key, share.Value));
            return new ManagementObjectCollection(rows);
        }
    }
}
