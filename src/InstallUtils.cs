/*
 * Holds the installer's constants (file names, passwords, connection string template, file
 * filters, locations) and a helper that copies an existing database from the root directory into a
 * new temp file, returning that file's path through a ref parameter.
 */
using System;
using System.IO;

namespace EduSalInstallUtils
{
    public static class InstallUtils
    {
        public struct Constants
        {
            public const string SETUP_DATABASE_FILENAME = "stat.tmp";
            public const string DATABASE_FILENAME = "stat.sdf";
            public const string DATABASE_PASSWORD = "<DATABASE_PASSWORD>";
            public const string DATABASE_PASSWORD_Old = "<DATABASE_PASSWORD_OLD>";
            /// <summary>
            /// Format with the data source path as {0} and the password as {1}.
            /// </summary>
            public const string CONNECTION_STRING_TEMPLATE = "Data Source='{0}';Password={1};Encrypt=TRUE;";

            // file filters
            public const string FILE_FILTER_STRING = "*.*.*.sqlce";
            public const string APPVER_FILTER_STRING = "appVer.sqlce";

            // locations
            public static string ROOT_DIRECTORY = @"C:\EduSal\";
            public static string RESOURCE_DIR_NAME = "Resources";
        }
        public static void CopiazaSDFVechi(ref string tmpSDFFilename)
        {
            string currentSDFFilename = Path.Combine(Constants.ROOT_DIRECTORY, "stat.sdf");
            // If no database exists, the caller gets an empty string rather than null.
            if (File.Exists(currentSDFFilename))
            {
                // GetTempFileName already creates an empty file, so the copy below must pass
                // overwrite true.
                tmpSDFFilename = Path.GetTempFileName();
                try
                {
                    File.Copy(currentSDFFilename, tmpSDFFilename, true);
                }
                catch
                {
                    // Any copy failure becomes a generic Exception, and the original error is not
                    // kept.
                    throw new Exception("Nu s-a putut recupera baza de date din versiunile anterioare");
                }

            }
            else
                tmpSDFFilename = string.Empty;
        }
    }
}
