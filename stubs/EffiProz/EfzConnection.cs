// Stand-in for the EffiProz ADO.NET provider's connection. The real provider is a database engine that
// no registry serves; this one keeps the connection string, opens without a database, and serves no data.
namespace System.Data.EffiProz
{
    public class EfzConnection
    {
        public EfzConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public string ConnectionString { get; private set; }

        public void Open()
        {
        }
    }
}
