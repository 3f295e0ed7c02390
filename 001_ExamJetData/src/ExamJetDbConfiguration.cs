using System.Data.Entity;
using System.Data.Entity.SqlServerCompact;
using System.Data.SqlServerCe;

namespace ExamJet.Data
{
    /// <summary>
    /// Registers the SQL Server Compact 4.0 provider that LoadConnectionString and
    /// CreateLocalDatabase name; EF6 finds this class beside ExamJetDb.
    /// </summary>
    public class ExamJetDbConfiguration : DbConfiguration
    {
        public ExamJetDbConfiguration()
        {
            SetProviderFactory("System.Data.SqlServerCe.4.0", SqlCeProviderFactory.Instance);
            SetProviderServices("System.Data.SqlServerCe.4.0", SqlCeProviderServices.Instance);
        }
    }
}
