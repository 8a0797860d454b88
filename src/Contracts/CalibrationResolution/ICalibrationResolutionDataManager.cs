/*
 * An empty contract with no members, implemented by CalibrationResolutionDataManager.
 */
namespace GalleVan.Common.DataManager.Contracts.CalibrationResolution
{
    public interface ICalibrationResolutionDataManager
    {
    }
}
