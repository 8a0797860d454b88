/*
 * A data source manager whose SQLite file is AppData.db, placed by the base class.
 */
namespace GalleVan.Common.DataManager.Implementation.DataSourceManager
{
    public class AppDataSourceManager : DataSourceManagerBase
    {
        public AppDataSourceManager()
            : base("AppData.db")
        {
        }
    }
}
