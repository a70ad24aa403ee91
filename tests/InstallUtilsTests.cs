/*
 * Points the shared Constants.ROOT_DIRECTORY at a fresh temp folder, then calls CopiazaSDFVechi
 * three times in order: with no database file, with a readable one, and with one held open
 * exclusively.
 */
using System;
using System.IO;
using Xunit;

namespace EduSalInstallUtils.Tests
{
    public class InstallUtilsTests
    {
        [Fact]
        public void CopiazaSDFVechi_CopiazaBazaVecheSauDaSirGol()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            InstallUtils.Constants.ROOT_DIRECTORY = dir;
            string tmp = null;

            // tmp starts as null, yet an empty folder must leave it as an empty string.
            InstallUtils.CopiazaSDFVechi(ref tmp);
            Assert.Equal(string.Empty, tmp);

            string sdf = Path.Combine(dir, InstallUtils.Constants.DATABASE_FILENAME);
            File.WriteAllText(sdf, "date vechi");
            InstallUtils.CopiazaSDFVechi(ref tmp);
            // The result must be a separate copy at another path, holding the same contents.
            Assert.NotEqual(sdf, tmp);
            Assert.Equal("date vechi", File.ReadAllText(tmp));
            File.Delete(tmp);

            // Opening with FileShare.None makes the copy fail, so the method must raise its own
            // message.
            using (new FileStream(sdf, FileMode.Open, FileAccess.Read, FileShare.None))
            {
                var e = Assert.Throws<Exception>(() => InstallUtils.CopiazaSDFVechi(ref tmp));
                Assert.Equal("Nu s-a putut recupera baza de date din versiunile anterioare", e.Message);
            }
            File.Delete(tmp);
            Directory.Delete(dir, true);
        }
    }
}
