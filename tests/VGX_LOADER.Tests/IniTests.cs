/*
 * Checks that cIni reads and writes an INI file reached through a backslash path with different
 * letter case from the file on disk.
 */
using System.IO;
using VGX_LOADER.Class;
using Xunit;

namespace VGX_LOADER.Tests
{
    public class IniTests
    {
        [Fact]
        public void CIniWritesAndReadsBackThroughWindowsStylePath()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "XLoader.ini"), "; comment\n[Mode]\nMode = 2 \n[Other]\nA=1\n");
            var ini = new CINIread.cIni(dir + "\\XLoader.INI");
            // Section and key names match regardless of case, and the trailing space after the
            // value is trimmed.
            Assert.Equal("2", ini.GetIniString("mode", "MODE"));
            // A missing key gives an empty string unless a default is passed.
            Assert.Equal("", ini.GetIniString("Mode", "Missing"));
            Assert.Equal("x", ini.GetIniString("Mode", "Missing", "x"));
            Assert.True(ini.SetIniString("Mode", "Mode", "5"));
            // Setting a key in a section that does not exist adds the section and still reports
            // success.
            Assert.True(ini.SetIniString("New", "Key", "v"));
            Assert.Equal("5", ini.GetIniString("Mode", "Mode"));
            Assert.Equal("1", ini.GetIniString("Other", "A"));
            Assert.Equal("v", ini.GetIniString("New", "Key"));
        }
    }
}
