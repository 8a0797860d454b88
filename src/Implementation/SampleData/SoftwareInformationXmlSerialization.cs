/*
 * An empty class implementing ISoftwareInformationXmlSerialization; it adds no members or
 * behavior.
 */
using GalleVan.Common.DataManager.Contracts.XmlSerialization;

namespace GalleVan.Common.DataManager.Implementation.SampleData
{
    public class SoftwareInformationXmlSerialization : ISoftwareInformationXmlSerialization
    {
    }
}
