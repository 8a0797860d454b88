/*
 * An empty contract, fetched concurrently from DataManagerFactory in the tests.
 */
namespace GalleVan.Common.DataManager.Contracts.SmartQueue
{
    public interface ISmartQueueDataManager
    {
    }
}
