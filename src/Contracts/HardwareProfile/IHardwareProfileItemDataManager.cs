/*
 * A member-less interface; HardwareProfileItemDataManager is its only implementation shown here.
 */
namespace GalleVan.Common.DataManager.Contracts.HardwareProfile
{
    public interface IHardwareProfileItemDataManager
    {
    }
}
