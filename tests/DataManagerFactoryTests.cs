/*
 * Exercises DataManagerFactory only through Initialize and Get. Initialize is run against a
 * temporary folder in which one store's file name is blocked by a directory. Get is checked for
 * shared instances, for its error on unregistered interfaces, and for single creation when many
 * threads ask at once. Both tests first set DATA_SOURCE_FOLDER, which data source managers read in
 * their constructors.
 */
using GalleVan.Common.DataManager.Contracts.CalibrationResolution;
using GalleVan.Common.DataManager.Contracts.Project;
using GalleVan.Common.DataManager.Contracts.SampleData;
using GalleVan.Common.DataManager.Contracts.Security;
using GalleVan.Common.DataManager.Contracts.SmartQueue;
using GalleVan.Common.DataManager.Factory;
using GalleVan.Common.DataManager.Implementation.Project;
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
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
            // A directory that already holds the queue store's file name makes that store fail, so
            // Initialize must report false.
            var queueStore = Directory.CreateDirectory(Path.Combine(folder, "QueueData.db"));

            Assert.False(DataManagerFactory.Initialize());
            // AppData.db exists but SecurityData.db does not, so stores are handled in order and
            // the run stops at the queue store, before the security one.
            Assert.True(File.Exists(Path.Combine(folder, "AppData.db")));
            Assert.False(File.Exists(Path.Combine(folder, "SecurityData.db")));

            // With the blocking directory gone, a second call succeeds and every store file is
            // created, four in all.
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

            // Assert.Throws matches the exact type, so the factory must throw a plain Exception
            // naming the short type name.
            var exception = Assert.Throws<Exception>(() => DataManagerFactory.Get<IDisposable>());
            Assert.Equal("Type 'IDisposable' can't be created!", exception.Message);

            // Managers requested for the first time by many threads at once: each is created once.
            var gets = new Func<object>[]
            {
                DataManagerFactory.Get<ISmartQueueDataManager>, DataManagerFactory.Get<ISecurityDataManager>,
                DataManagerFactory.Get<ISampleDataDataManager>, DataManagerFactory.Get<ICalibrationResolutionDataManager>
            };
            foreach (var get in gets)
            {
                // Each interface gets a fresh barrier of 64, so the first-ever Get for it starts
                // on all threads together.
                var barrier = new Barrier(64);
                // LongRunning gives each task its own thread, so all 64 can block at the barrier
                // at once without starving the pool.
                var tasks = Enumerable.Range(0, 64).Select(index => Task.Factory.StartNew(() =>
                {
                    barrier.SignalAndWait();
                    return get();
                }, TaskCreationOptions.LongRunning)).ToArray();
                // Every task must get back the very instance the first task received.
                Assert.All(tasks, task => Assert.Same(tasks[0].Result, task.Result));
            }
        }
    }
}
