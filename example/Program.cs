using System;

namespace EduSalInstallUtils.Example
{
    public static class Program
    {
        /// <summary>
        /// Takes the install folder as its first argument and prints the path of the temporary copy
        /// of its stat.sdf, or that there is no database from an earlier install.
        /// </summary>
        public static void Main(string[] args)
        {
            InstallUtils.Constants.ROOT_DIRECTORY = args[0];
            string tmpSDFFilename = string.Empty;
            InstallUtils.CopiazaSDFVechi(ref tmpSDFFilename);
            if (tmpSDFFilename.Length > 0)
                Console.WriteLine(tmpSDFFilename);
            else
                Console.WriteLine("Nu exista o baza de date din versiunile anterioare");
        }
    }
}
