/*
 * An empty interface with no members, implemented by SampleDataHeaderDataManager.
 */
namespace GalleVan.Common.DataManager.Contracts.SampleData
{
    public interface ISampleDataHeaderDataManager
    {
    }
}
