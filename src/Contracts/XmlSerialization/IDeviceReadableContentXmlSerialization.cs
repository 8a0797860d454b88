/*
 * Declares no members; DeviceReadableContentXmlSerialization is the class that implements it.
 */
namespace GalleVan.Common.DataManager.Contracts.XmlSerialization
{
    public interface IDeviceReadableContentXmlSerialization
    {
    }
}
