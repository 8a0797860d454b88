/*
 * A data source manager whose SQLite file is SecurityData.db, placed in the folder the base class
 * picks.
 */
namespace GalleVan.Common.DataManager.Implementation.DataSourceManager
{
    public class SecurityDataSourceManager : DataSourceManagerBase
    {
        public SecurityDataSourceManager()
            : base("SecurityData.db")
        {
        }
    }
}
