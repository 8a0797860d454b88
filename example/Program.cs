/*
 * Shows the factory in use. It turns on basic log4net logging, prints whether all data stores
 * initialized, and shows that two requests for the same interface return one shared instance. It
 * then prints the message thrown when an unregistered interface is requested.
 */
using log4net.Config;
using GalleVan.Common.DataManager.Contracts.Project;
using GalleVan.Common.DataManager.Contracts.XmlSerialization;
using GalleVan.Common.DataManager.Factory;
using System;

namespace GalleVan.Common.DataManager.Example
{
    public static class Program
    {
        public static void Main()
        {
            // Sets log4net to its default console output before any factory call runs.
            BasicConfigurator.Configure();

            Console.WriteLine("Initialize: " + DataManagerFactory.Initialize());

            var projectDataManager = DataManagerFactory.Get<IProjectDataManager>();
            Console.WriteLine("IProjectDataManager: " + projectDataManager.GetType().FullName);
            Console.WriteLine("Same instance: " + ReferenceEquals(projectDataManager, DataManagerFactory.Get<IProjectDataManager>()));
            Console.WriteLine("ISampleItemXmlSerialization: " + DataManagerFactory.Get<ISampleItemXmlSerialization>().GetType().FullName);

            try
            {
                // IDisposable is not a manager contract, so Get throws and only the message is
                // printed.
                DataManagerFactory.Get<IDisposable>();
            }
            catch (Exception ex)
            {
                Console.WriteLine("IDisposable: " + ex.Message);
            }
        }
    }
}
