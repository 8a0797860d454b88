/*
 * An empty class implementing ISampleDataHeaderDataManager, with no state or behavior.
 */
using GalleVan.Common.DataManager.Contracts.SampleData;

namespace GalleVan.Common.DataManager.Implementation.SampleData
{
    public class SampleDataHeaderDataManager : ISampleDataHeaderDataManager
    {
    }
}
