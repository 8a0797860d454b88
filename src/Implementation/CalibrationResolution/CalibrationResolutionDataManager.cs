/*
 * An empty class implementing ICalibrationResolutionDataManager; it adds no members or behavior.
 */
using GalleVan.Common.DataManager.Contracts.CalibrationResolution;

namespace GalleVan.Common.DataManager.Implementation.CalibrationResolution
{
    public class CalibrationResolutionDataManager : ICalibrationResolutionDataManager
    {
    }
}
