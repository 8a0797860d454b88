/*
 * Declares no members; ProjectTemplateSampleListDataManager implements it as an empty class.
 */
namespace GalleVan.Common.DataManager.Contracts.ProjectItem
{
    public interface IProjectTemplateSampleListDataManager
    {
    }
}
