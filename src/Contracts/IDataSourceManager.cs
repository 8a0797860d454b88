/*
 * A contract for checking whether a data store exists and for creating or recreating it on demand.
 */
using GalleVan.Common.Domain.Contracts.Enums;

namespace GalleVan.Common.DataManager.Contracts
{
    public interface IDataSourceManager
    {
        DataSourceStatus CheckDataSourceStatus();

        bool Initialize(DataSourceStatus dataSourceStatus, bool recreate);
    }
}
