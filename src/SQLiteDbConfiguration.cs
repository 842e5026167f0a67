using System.Data.Entity;
using System.Data.Entity.Core.Common;
using System.Data.SQLite.EF6;

namespace PribeZa
{
    /// <summary>
    /// Provider settings for the SQLite database that stands in for the original server. EF finds
    /// no DbConfiguration by itself for an ObjectContext, so a host activates this one at its start:
    /// DbConfiguration.SetConfiguration(new SQLiteDbConfiguration()).
    /// </summary>
    public class SQLiteDbConfiguration : DbConfiguration
    {
        public const string ProviderInvariantName = "System.Data.SQLite.EF6";

        public SQLiteDbConfiguration()
        {
            SetProviderFactory(ProviderInvariantName, SQLiteProviderFactory.Instance);
            SetProviderServices(ProviderInvariantName, (DbProviderServices)SQLiteProviderFactory.Instance.GetService(typeof(DbProviderServices)));
        }
    }
}
