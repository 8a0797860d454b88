/*
 * An empty class implementing ISecurityDataManager; it declares no members at all.
 */
using GalleVan.Common.DataManager.Contracts.Security;

namespace GalleVan.Common.DataManager.Implementation.Security
{
    public class SecurityDataManager : ISecurityDataManager
    {
    }
}
