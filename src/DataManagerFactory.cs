/*
 * Keeps a static registry that maps data manager and XML serialization interfaces to their
 * concrete classes, and caches one instance of each once it has been requested. Get<T> first makes
 * sure the data sources are initialized by calling Initialize, which builds one manager per named
 * data source, checks its status and initializes it, stopping at the first failure. Get<T> then
 * finds the implementation type for T, creates it by reflection under the shared lock and returns
 * the cached instance on later calls. The success flag and the lock object are shared by both
 * public methods.
 */
using log4net;
using GalleVan.Common.DataManager.Contracts;
using GalleVan.Common.DataManager.Contracts.CalibrationResolution;
using GalleVan.Common.DataManager.Contracts.HardwareProfile;
using GalleVan.Common.DataManager.Contracts.Project;
using GalleVan.Common.DataManager.Contracts.ProjectItem;
using GalleVan.Common.DataManager.Contracts.SampleData;
using GalleVan.Common.DataManager.Contracts.Security;
using GalleVan.Common.DataManager.Contracts.SmartQueue;
using GalleVan.Common.DataManager.Contracts.XmlSerialization;
using GalleVan.Common.DataManager.Implementation.CalibrationResolution;
using GalleVan.Common.DataManager.Implementation.DataSourceManager;
using GalleVan.Common.DataManager.Implementation.HardwareProfile;
using GalleVan.Common.DataManager.Implementation.Project;
using GalleVan.Common.DataManager.Implementation.ProjectItem;
using GalleVan.Common.DataManager.Implementation.SampleData;
using GalleVan.Common.DataManager.Implementation.Security;
using GalleVan.Common.DataManager.Implementation.SmartQueue;
using GalleVan.Common.Domain.Contracts.Enums;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace GalleVan.Common.DataManager.Factory
{
    public static class DataManagerFactory
    {
        //Used dictionary because we have multiple Implementations we need multiple storages.
        private static readonly IDictionary<Type, Type> DataManagerTypeDictionary = new Dictionary<Type, Type>
        {
            {typeof(IProjectDataManager), typeof(ProjectDataManager)},
            {typeof(IProjectLcMethodDataManager), typeof(ProjectLcMethodDataManager)},
            {typeof(IProjectMsMethodDataManager), typeof(ProjectMsMethodDataManager)},
            {typeof(IProjectLegacyMsMethodDataManager), typeof(ProjectLegacyMsMethodDataManager)},
            {typeof(IProjectTemplateBatchDataManager), typeof(ProjectTemplateBatchDataManager)},
            {typeof(IProjectRunBatchDataManager), typeof(ProjectRunBatchDataManager)},
            {typeof(IProjectTemplateSampleListDataManager), typeof(ProjectTemplateSampleListDataManager)},
            {typeof(IProjectQuantitationMethodDataManager), typeof(ProjectQuantitationMethodDataManager)},
            {typeof(IProjectLegacyQuantitationMethodDataManager), typeof(ProjectLegacyQuantitationMethodDataManager) },
            {typeof(IProjectQuantitationResultDataManager), typeof(ProjectQuantitationResultDataManager)},
            {typeof(IProjectLegacyQuantitationResultDataManager), typeof(ProjectLegacyQuantitationResultDataManager) },
            {typeof(IHardwareProfileItemDataManager), typeof(HardwareProfileItemDataManager)},
            {typeof(ISampleDataDataManager), typeof(SampleDataDataManager)},
            {typeof(ISampleDataHeaderDataManager), typeof(SampleDataHeaderDataManager)},
            {typeof(IQuantitationSampleDataManager), typeof(QuantitationSampleDataManager)},
            {typeof(ISmartQueueDataManager), typeof(SmartQueueDataManager)},
            {typeof(ISecurityDataManager), typeof(SecurityDataManager)},
            {typeof(ICalibrationResolutionDataManager), typeof(CalibrationResolutionDataManager)},
            {typeof(ISampleItemXmlSerialization), typeof(SampleItemXmlSerialization) },
            {typeof(IBatchItemXmlSerialization), typeof(BatchItemXmlSerialization) },
            {typeof(ISoftwareInformationXmlSerialization), typeof(SoftwareInformationXmlSerialization) },
            {typeof(IDeviceReadableContentXmlSerialization), typeof(DeviceReadableContentXmlSerialization) },
            {typeof(IDeviceDataInformationXmlSerialization), typeof(DeviceDataInformationXmlSerialization) }
        };

        //Used dictionary for possible future instances of same Manager.
        private static readonly IDictionary<Type, object> DataManagerImplementations = new Dictionary<Type, object>();

        //Used dictionary for creating DataSourceManagers
        private static readonly IDictionary<string, Type> DataSourceManagerTypeDictionary = new Dictionary<string, Type>
        {
           { "Simplicity Application Data Source", typeof(AppDataSourceManager) },
           { "Simplicity Queue Data Source", typeof(QueueDataSourceManager) },
           {"Simplicity Hardware Profile Data Source", typeof(HardwareProfileDataSourceManager) },
           {"Simplicity Security Data Source", typeof(SecurityDataSourceManager) }
        };

        //locker for thread safety
        private static object _locker = new object();

        /// <summary>
        /// Set to true only after every data source has initialized. It is reset to false on a
        /// failed source or an exception, and it is read outside the lock.
        /// </summary>
        private static bool _isInitializedSuccessfully;

        //field for logging
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        #region public members

        /// <summary>
        /// Returns the instance, created on the first request and reused afterwards
        /// </summary>
        public static T Get<T>()
        {
            // Initialization is retried on each call until it succeeds. Its result is not checked
            // here, so the manager is still created and returned when the data sources fail to
            // initialize.
            if (_isInitializedSuccessfully == false)
                Initialize();

            // The key is the requested interface itself, so Get<ISecurityDataManager>() resolves
            // to SecurityDataManager, while asking for a concrete class that is not a key falls
            // into the error branch.
            var type = typeof(T);
            Type dataManagerType;
            if (DataManagerTypeDictionary.TryGetValue(type, out dataManagerType) == false)
            {
                // The invariant culture keeps the logged and thrown message independent of the
                // current thread culture.
                var errorMessage = string.Format(CultureInfo.InvariantCulture,
                    "Type '{0}' can't be created!", type.Name);
                Log.Error(errorMessage);
                throw new Exception(errorMessage);
            }

            object result;
            // The lock makes the lookup and the add one atomic step, so concurrent first requests
            // for the same interface create a single shared instance.
            lock (_locker)
            {
                if (DataManagerImplementations.TryGetValue(type, out result) == false)
                {
                    // Needs a public parameterless constructor. If the constructor throws, the
                    // exception propagates and nothing is cached, so the next call tries again.
                    result = Activator.CreateInstance(dataManagerType);
                    DataManagerImplementations.Add(type, result);
                }
            }

            return (T)result;
        }

        public static bool Initialize()
        {
            // This fast path takes no lock. Once the flag is true, the data sources are never
            // checked again for the life of the process.
            if (_isInitializedSuccessfully) return true;

            try
            {
                // The flag is not checked again inside the lock, so two threads that both passed
                // the check above will run the whole initialization one after the other.
                lock (_locker)
                {
                    // A new set of data source manager instances is built on every attempt, and
                    // they are kept only for the duration of this loop.
                    foreach (var databaseManagerKeyValuePair in CreateDataSourceManagers())
                    {
                        Log.Debug("Initializing " + databaseManagerKeyValuePair.Key);
                        var manager = databaseManagerKeyValuePair.Value;
                        var dataSourceStatus = manager.CheckDataSourceStatus();

                        // On the first source that reports failure, the loop returns false at once
                        // and leaves the remaining sources untouched. A later retry starts again
                        // from the first source with new instances.
                        if (manager.Initialize(dataSourceStatus, false) == false)
                        {
                            _isInitializedSuccessfully = false;
                            return _isInitializedSuccessfully;
                        }

                        Log.Debug("Initializing " + databaseManagerKeyValuePair.Key + " is done successfully!");
                    }

                    _isInitializedSuccessfully = true;
                }
            }
            catch (Exception ex)
            {
                // An exception from creating, checking or initializing any source is logged and
                // swallowed, so callers only see false.
                Log.Error("Can't initialize all the Data Sources.", ex);
                _isInitializedSuccessfully = false;
            }

            return _isInitializedSuccessfully;
        }
        #endregion public members

        #region private members

        #region Create the instance of the managers for the first load
        /// <summary>
        /// Create the instances of DataSourceManagers
        /// </summary>
        private static IDictionary<string, IDataSourceManager> CreateDataSourceManagers()
        {
            //storage for data source managers
            var dataSourceManagers = new Dictionary<string, IDataSourceManager>();

            // Builds one instance per entry in the static name-to-type table, which gives four
            // managers keyed by data source name.
            foreach (var kvp in DataSourceManagerTypeDictionary)
            {
                if (dataSourceManagers.ContainsKey(kvp.Key) == false)
                    dataSourceManagers[kvp.Key] = (IDataSourceManager)Activator.CreateInstance(kvp.Value);
            }

            // The result is a new dictionary each call, and Initialize is its only consumer.
            return dataSourceManagers;
        }
        #endregion Create the instance of the managers for the first load
        #endregion private members
    }
}
