/*
 * An empty class that the factory returns for IProjectDataManager, per the tests.
 */
using GalleVan.Common.DataManager.Contracts.Project;

namespace GalleVan.Common.DataManager.Implementation.Project
{
    public class ProjectDataManager : IProjectDataManager
    {
    }
}
