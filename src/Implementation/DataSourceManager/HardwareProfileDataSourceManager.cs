/*
 * A data source manager whose SQLite file is named HardwareProfileData.db, located by the base
 * class.
 */
namespace GalleVan.Common.DataManager.Implementation.DataSourceManager
{
    public class HardwareProfileDataSourceManager : DataSourceManagerBase
    {
        public HardwareProfileDataSourceManager()
            : base("HardwareProfileData.db")
        {
        }
    }
}
