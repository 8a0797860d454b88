/*
 * A data source manager backed by the SQLite file QueueData.db, located by the base class.
 */
namespace GalleVan.Common.DataManager.Implementation.DataSourceManager
{
    public class QueueDataSourceManager : DataSourceManagerBase
    {
        public QueueDataSourceManager()
            : base("QueueData.db")
        {
        }
    }
}
