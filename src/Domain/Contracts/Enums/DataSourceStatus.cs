/*
 * A two-valued result of a data store existence check, returned by IDataSourceManager.
 */
namespace GalleVan.Common.Domain.Contracts.Enums
{
    public enum DataSourceStatus
    {
        NotExisting,
        Existing
    }
}
