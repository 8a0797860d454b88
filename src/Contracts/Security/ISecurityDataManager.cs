/*
 * Declares no members; the tests request it from the factory under concurrency.
 */
namespace GalleVan.Common.DataManager.Contracts.Security
{
    public interface ISecurityDataManager
    {
    }
}
