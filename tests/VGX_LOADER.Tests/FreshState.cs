using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using VGX_LOADER.FormSource.MainForm.SettingFile;
using Xunit.Sdk;

[assembly: VGX_LOADER.Tests.FreshState]

namespace VGX_LOADER.Tests
{
    /// <summary>
    /// Test collections run in a random order, so each test leaves the process as a fresh start of the program finds it:
    /// the UI language of the thread and of the definition files, the stored settings, the block window's last file and
    /// the simulated inverter and trace (their static state) are put back after every test. The stored settings of a run
    /// go to a folder beside the tests, emptied at its start (not the user's one, which other test runs share).
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly)]
    public sealed class FreshState : BeforeAfterTestAttribute
    {
        private static readonly CultureInfo Culture = Thread.CurrentThread.CurrentUICulture;

        static FreshState()
        {
            string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UserSettings");
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", dir);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", dir);
        }

        public override void After(MethodInfo methodUnderTest)
        {
            Thread.CurrentThread.CurrentUICulture = Culture;
            MainSetting.Default.Reset();
            FormSource.EasyMenuForm.EasyMenuFormSettings.Default.Reset();
            FormSource.FuncCodeForm.SettingFile.DataGridViewSetting.Default.Reset();
            API.TargetCountry = 0;
            File.Delete(BlockDiagramPath.combine("BlockBeforeInfo.ini"));
            typeof(SimInverter).TypeInitializer.Invoke(null, null);
            typeof(SimTrace).TypeInitializer.Invoke(null, null);
        }
    }
}
