/*
 * An empty class implementing IProjectMsMethodDataManager; it declares no members at all.
 */
using GalleVan.Common.DataManager.Contracts.ProjectItem;

namespace GalleVan.Common.DataManager.Implementation.ProjectItem
{
    public class ProjectMsMethodDataManager : IProjectMsMethodDataManager
    {
    }
}
