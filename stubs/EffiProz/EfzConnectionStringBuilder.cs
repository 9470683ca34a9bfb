// Stand-in for the EffiProz ADO.NET provider's connection string builder, which no registry serves.
// It holds the keys that the Explorer's Connect dialog sets; each property is kept under its own key.
using System.Data.Common;

namespace System.Data.EffiProz
{
    public class EfzConnectionStringBuilder : DbConnectionStringBuilder
    {
        public string ConnectionType
        {
            get { return GetString("Connection Type"); }
            set { this["Connection Type"] = value; }
        }

        public string DataSource
        {
            get { return GetString("Data Source"); }
            set { this["Data Source"] = value; }
        }

        public string InitialCatalog
        {
            get { return GetString("Initial Catalog"); }
            set { this["Initial Catalog"] = value; }
        }

        public string User
        {
            get { return GetString("User"); }
            set { this["User"] = value; }
        }

        public string Password
        {
            get { return GetString("Password"); }
            set { this["Password"] = value; }
        }

        public bool Ssl
        {
            get { return GetString("SSL") == bool.TrueString; }
            set { this["SSL"] = value.ToString(); }
        }

        private string GetString(string keyword)
        {
            object value;
            return TryGetValue(keyword, out value) ? (string)value : string.Empty;
        }
    }
}
