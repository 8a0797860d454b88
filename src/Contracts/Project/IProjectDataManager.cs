/*
 * Declares no members; DataManagerFactory resolves it to ProjectDataManager, as the tests assert.
 */
namespace GalleVan.Common.DataManager.Contracts.Project
{
    public interface IProjectDataManager
    {
    }
}
