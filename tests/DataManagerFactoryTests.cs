using GalleVan.Common.DataManager.Contracts.Project;
using GalleVan.Common.DataManager.Factory;
using GalleVan.Common.DataManager.Implementation.Project;
using System;
using System.IO;
using Xunit;

namespace GalleVan.Common.DataManager.Tests
{
    public class DataManagerFactoryTests
    {
        [Fact]
        public void InitializeStopsAtTheFirstFailingStoreAndRetriesOnTheNextCall()
        {
            var folder = Directory.CreateTempSubdirectory().FullName;
            Environment.SetEnvironmentVariable("DATA_SOURCE_FOLDER", folder);
            var queueStore = Directory.CreateDirectory(Path.Combine(folder, "QueueData.db"));

            Assert.False(DataManagerFactory.Initialize());
            Assert.True(File.Exists(Path.Combine(folder, "AppData.db")));
            Assert.False(File.Exists(Path.Combine(folder, "SecurityData.db")));

            queueStore.Delete();
            Assert.True(DataManagerFactory.Initialize());
            Assert.Equal(4, Directory.GetFiles(folder, "*.db").Length);
            Directory.Delete(folder, true);
        }

        [Fact]
        public void GetHandsOutOneSharedManagerPerRegisteredInterfaceAndThrowsForOthers()
        {
            Environment.SetEnvironmentVariable("DATA_SOURCE_FOLDER", Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString()));

            var manager = DataManagerFactory.Get<IProjectDataManager>();
            Assert.IsType<ProjectDataManager>(manager);
            Assert.Same(manager, DataManagerFactory.Get<IProjectDataManager>());

            var exception = Assert.Throws<Exception>(() => DataManagerFactory.Get<IDisposable>());
            Assert.Equal("Type 'IDisposable' can't be created!", exception.Message);
        }
    }
}
