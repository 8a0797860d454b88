/*
 * Fixes one database file path at construction. It then reports whether that file exists and, on
 * request, recreates it as an empty SQLite database. Initialize leaves an existing file untouched
 * unless recreate is true. In every other case it deletes the file and recreates it.
 */
using Microsoft.Data.Sqlite;
using GalleVan.Common.DataManager.Contracts;
using GalleVan.Common.Domain.Contracts.Enums;
using System;
using System.IO;

namespace GalleVan.Common.DataManager.Implementation.DataSourceManager
{
    /// <summary>
    /// Keeps one data store as a SQLite database file in the folder named by DATA_SOURCE_FOLDER,
    /// else in the application's folder.
    /// </summary>
    public abstract class DataSourceManagerBase : IDataSourceManager
    {
        private readonly string _filePath;

        protected DataSourceManagerBase(string fileName)
        {
            // The variable is read only here, so changing it later does not move an existing
            // instance's file.
            var folder = Environment.GetEnvironmentVariable("DATA_SOURCE_FOLDER");
            if (string.IsNullOrEmpty(folder))
                folder = AppDomain.CurrentDomain.BaseDirectory;

            _filePath = Path.Combine(folder, fileName);
        }

        public DataSourceStatus CheckDataSourceStatus()
        {
            return File.Exists(_filePath) ? DataSourceStatus.Existing : DataSourceStatus.NotExisting;
        }

        public bool Initialize(DataSourceStatus dataSourceStatus, bool recreate)
        {
            if (dataSourceStatus == DataSourceStatus.Existing && recreate == false)
                return true;

            // Covers both the recreate case and the NotExisting case, so any stale file is removed
            // before creation.
            File.Delete(_filePath);
            var connectionString = new SqliteConnectionStringBuilder { DataSource = _filePath }.ToString();
            using (var connection = new SqliteConnection(connectionString))
            {
                // Opening the connection is what makes SQLite create the file; no tables are
                // written.
                connection.Open();
            }

            // Success is read back from disk, so true means the file really exists now.
            return CheckDataSourceStatus() == DataSourceStatus.Existing;
        }
    }
}
