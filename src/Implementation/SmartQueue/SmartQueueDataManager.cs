/*
 * An empty class implementing ISmartQueueDataManager; it has no state or members.
 */
using GalleVan.Common.DataManager.Contracts.SmartQueue;

namespace GalleVan.Common.DataManager.Implementation.SmartQueue
{
    public class SmartQueueDataManager : ISmartQueueDataManager
    {
    }
}
