/*
 * An empty class implementing IHardwareProfileItemDataManager; it has no state or members.
 */
using GalleVan.Common.DataManager.Contracts.HardwareProfile;

namespace GalleVan.Common.DataManager.Implementation.HardwareProfile
{
    public class HardwareProfileItemDataManager : IHardwareProfileItemDataManager
    {
    }
}
