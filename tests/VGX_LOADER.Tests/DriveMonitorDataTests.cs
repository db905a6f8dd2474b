/*
 * Checks how the drive monitor's formatter turns a 16-bit register word into display text, and how
 * the alarm, system and I/O monitor collections load their INI files. DriveIni writes a throwaway
 * XLoader.INI that maps EPath and JPath to INI file names. It then resolves the chosen name
 * against the test run's base directory, so each collection test reads the shipped English or
 * Japanese file. The formatter tests name the format type either by number or by name. Some also
 * pass a second word or a name list taken from a loaded collection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using VGX_LOADER.Class;
using VGX_LOADER.FormSource.DriveMonitor;
using VGX_LOADER.Properties;
using Xunit;

namespace VGX_LOADER.Tests
{
    public class DriveMonitorDataTests
    {
        // The drive monitor INI as the form finds it: XLoader.INI [DriveMonitoerINF] names it beside the exe.
        private static string DriveIni(string key)
        {
            // Each call gets its own random folder, so repeated or parallel calls never share one
            // XLoader.INI.
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "XLoader.INI"),
                "[DriveMonitoerINF]\nJPath=DriveMonitor_J.ini\nEPath=DriveMonitor_E.ini\n");
            var ini = new CINIread.cIni(dir + "\\XLoader.INI");
            // Only the lookup file lives in the temp folder; the returned path points at the
            // shipped INI beside the test binaries.
            return AppDomain.CurrentDomain.BaseDirectory + "\\" + ini.GetIniString("DriveMonitoerINF", key);
        }

        /// <summary>
        /// Each row is word, format type and expected text. The signed types read the word as two's
        /// complement: 0xFFF6 is -10, shown in tenths as -1, and 0xFFFF is -1.
        /// </summary>
        [Theory]
        [InlineData(1234, "0", "1234")]          // plain
        [InlineData(1234, "3", "123.4")]         // UFract1
        [InlineData(0xFFF6, "7", "-1")]          // Fract1: signed tenths
        [InlineData(0xFFFF, "6", "-1")]          // Int1: signed
        [InlineData(0x1A2B, "10", "1A2B")]       // Hex
        [InlineData(0x1A2B, "Hex", "1A2B")]      // a type given by name
        [InlineData(1234, "NoSuchType", "1234")] // an unknown name prints the plain number
        [InlineData(0x0C05, "11", "50")]         // UFloat1: 5 x 10^(3-2)
        [InlineData(0x44D2, "12", "123.4")]      // UFloat2: 1234 x 10^(1-2)
        public void NumberFormatsTurnAWordIntoText(int word, string type, string text)
        {
            // The second argument and the name list are 0 and null, because none of these types
            // use them.
            Assert.Equal(text, DataFormater.Format((ushort)word, 0, null, type));
        }

        [Fact]
        public void SpeedScalesTheWordByTheMaximumSpeedOfTheSecondCode()
        {
            // Both cases fit word × maximum speed / 20000: 10000 × 1500 / 20000 = 750, and 3333 ×
            // 1800 / 20000 = 299.97, shown rounded as 300.
            Assert.Equal("750", DataFormater.Format(10000, 1500, null, "31"));
            Assert.Equal("300", DataFormater.Format(3333, 1800, null, "31")); // 299.97 rounds
        }

        [Fact]
        public void AlarmCodesAreNamedFromTheShippedAlarmFormatList()
        {
            var alarm = new AlarmMonitorDataCollection(DriveIni("EPath"));
            // The word 0x0302 is looked up by its low byte 2, so the high byte 3 leaves the name
            // unchanged.
            Assert.Equal("Overvoltage", DataFormater.Format(0x0302, 0, alarm.Format, "13")); // low byte only
            // The alarm list holds six names (FormatCount in the collection test), so 6 has no
            // entry. With a null list, even 1 cannot be named.
            Assert.Equal("[FormatErr]", DataFormater.Format(6, 0, alarm.Format, "14"));
            Assert.Equal("[FormatErr]", DataFormater.Format(1, 0, null, "13"));
        }

        [Fact]
        public void InverterTypeIsBuiltFromTheTypeWordAndTheCapacityWord()
        {
            // The capacity word 6 goes in the second argument. Only the tail of the built name is
            // fixed here. A type word with high byte 0x03 in place of 0x13 gives [FormatErr].
            Assert.EndsWith("11VG1S-4J", DataFormater.Format(0x1314, 6, null, "16"));
            Assert.Equal("[FormatErr]", DataFormater.Format(0x0314, 6, null, "16"));
        }

        // Needs Properties/Resources.resx (Str_DataFormat_*), shipped by another branch.
        [Fact]
        public void DateTimeWordsSplitIntoTwoBytes()
        {
            // 0x1805 splits into 0x18 = 24, shown as 2024, and 0x05 = 5; 0x0C17 into 12 and 23;
            // 0x3B00 into 59 and 0. Each byte goes through its own localized format string, so the
            // expected text is built from the same resources.
            Assert.Equal(string.Format(Resources.Str_DataFormat_Year, 2024) + string.Format(Resources.Str_DataFormat_Month, 5),
                DataFormater.Format(0x1805, 0, null, "35"));
            Assert.Equal(string.Format(Resources.Str_DataFormat_Day, 12) + string.Format(Resources.Str_DataFormat_Hour, 23),
                DataFormater.Format(0x0C17, 0, null, "36"));
            Assert.Equal(string.Format(Resources.Str_DataFormat_Miniute, 59) + string.Format(Resources.Str_DataFormat_Second, 0),
                DataFormater.Format(0x3B00, 0, null, "37"));
            // A low byte of 13 is no month, so the whole word is shown in hex brackets.
            Assert.Equal("[0x180D]", DataFormater.Format(0x180D, 0, null, "35")); // month 13
        }

        [Fact]
        public void DateTimeOutOfRangeFirstByteShowsTheWord()
        {
            // The first bytes here are 0x64 = 100, 0x00 = 0 as a day, and 0x3C = 60 as a minute.
            // Each lies outside its range, so the raw word is shown.
            Assert.Equal("[0x6405]", DataFormater.Format(0x6405, 0, null, "35"));
            Assert.Equal("[0x0017]", DataFormater.Format(0x0017, 0, null, "36"));
            Assert.Equal("[0x3C00]", DataFormater.Format(0x3C00, 0, null, "37"));
        }

        [Fact]
        public void TimerItemsPickTheirBitsFromTheShippedDisplayList()
        {
            var system = new SystemMonitorDataCollection(DriveIni("EPath"));
            // The format type of system item 1 is parsed as an index that picks the display list
            // the timer items use.
            List<string> list = system.DispList[int.Parse(system[1].FormatType)];
            // Bits are shifted down and masked per item: 0x0028 >> 3 = 5, 0x3C00 >> 10 = 15 and
            // 0x0180 >> 7 = 3. The second argument selects the item and with it the bit range.
            Assert.Equal("5", DataFormater.FormatEx1(0x0028, 1, list));  // start hour: bits 3-5
            Assert.Equal("15", DataFormater.FormatEx1(0x3C00, 3, list)); // end hour: bits 10-13
            Assert.Equal("3", DataFormater.FormatEx1(0x0180, 5, list));  // day of week: bits 7-8
            Assert.Equal("[FormatErr]", DataFormater.FormatEx1(60, 4, list));
            Assert.Equal("[FormatErr]", DataFormater.FormatEx1(0, 7, list));
        }

        [Theory]
        [InlineData("EPath", "Alarm (1 before)", "Overcurrent")]
        [InlineData("JPath", "アラーム(1回前)", "過電流")]
        public void AlarmMonitorReadsTheShippedIni(string key, string row1, string alarm1)
        {
            // Each theory row loads one language file; the counts and codes asserted are the same
            // for both, and only the texts differ.
            var alarm = new AlarmMonitorDataCollection(DriveIni(key));
            Assert.Equal(4, alarm.Count);
            Assert.Equal(35, alarm.DataCount);
            Assert.Equal(14, alarm.DisplayCount);
            Assert.Equal(7, alarm.HistoryCount);
            Assert.True(alarm.HistoryCount >= alarm.Count + 3); // each of the four history slots shows Count rows
            // Count 4 matches these four status codes.
            Assert.Equal(new[] { "M170", "M171", "M172", "M173" }, alarm.StatusCode);
            Assert.Equal("H97", alarm.ResetFunctionCode);
            Assert.Equal(1, alarm.InitializeValue);
            Assert.Equal(row1, alarm.GetItemName(1));
            Assert.Equal("M166", alarm.HistoryCode[6].FunctionCode);
            Assert.Equal("31", alarm[2, 4].FormatType);
            Assert.Equal("M244", alarm[2, 4].FunctionCode);
            // Index 34 is the last of the 35 entries that DataCount gives.
            Assert.Equal("F03", alarm.DataList[2][34].FunctionCode);
            Assert.Equal(6, alarm.FormatCount);
            Assert.Equal(alarm1, alarm.Format[1]);
        }

        [Theory]
        [InlineData("EPath", "Inverter type")]
        [InlineData("JPath", "インバータ形式")]
        public void SystemMonitorReadsTheShippedIni(string key, string name0)
        {
            // SystemItemCount 8 plus MaintenanceItemCount 4 gives Count 12, so system[11] is the
            // last maintenance item.
            var system = new SystemMonitorDataCollection(DriveIni(key));
            Assert.Equal(8, system.SystemItemCount);
            Assert.Equal(4, system.MaintenanceItemCount);
            Assert.Equal(12, system.Count);
            Assert.Equal("M23", system[0].Function);
            Assert.Equal(name0, system[0].DisplayName);
            Assert.Equal("16", system[0].FormatType);
            Assert.Equal("M84", system[11].Function);
            Assert.Single(system.DispList);
            // The single display list has 60 entries, and its last entry reads 59.
            Assert.Equal(60, system.DispList[0].Count);
            Assert.Equal("59", system.DispList[0][59]);
        }

        [Theory]
        [InlineData("EPath", "Run forward", "Running")]
        [InlineData("JPath", "正転運転", "運転中")]
        public void IOMonitorReadsTheShippedIni(string key, string funcNo0, string y0)
        {
            string path = DriveIni(key);
            // InputCount 6 plus OutputCount 3 gives Count 9, so io[8] is the last output.
            var io = new IOMonitorDataCollection(path);
            Assert.Equal(6, io.InputCount);
            Assert.Equal(3, io.OutputCount);
            Assert.Equal(9, io.Count);
            Assert.Equal("H30", io.LinkFunctionCode);
            Assert.Equal(funcNo0, io[0].FunctionNo);
            Assert.Equal("Close", io[2].NomalFunctionCode);
            Assert.Equal("E14", io[5].NomalFunctionCode);
            Assert.Equal(1, io[5].NormalReferenceBitPosition);
            Assert.Equal("M71", io[8].FunctionCode);
            Assert.Equal(4, io[8].ReferenceBitPositon);
            Assert.Equal("E27", io[8].FunctionNo);
            for (int i = 0; i < io.Count; i++)
            {
                Assert.NotEmpty(io[i].NomalFunctionCode); // the form upper-cases it
                Assert.NotEmpty(io[i].FunctionNo);        // the form reads the normal state only where it is set
            }
            // The Y value text is read straight from the INI through the collection's public
            // section name and key format, as the form reads it.
            var ini = new CINIread.cIni(path);
            Assert.Equal(y0, ini.GetIniString(IOMonitorDataCollection.SectionName, string.Format(IOMonitorDataCollection.YValueName, 0)));
        }

        [Fact]
        public void MissingIniGivesEmptyCollections()
        {
            // A random name that no file has; every collection must then load empty instead of
            // throwing.
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".ini");
            var system = new SystemMonitorDataCollection(path);
            var io = new IOMonitorDataCollection(path);
            var alarm = new AlarmMonitorDataCollection(path);
            Assert.Equal(0, system.Count + system.SystemItemCount + system.MaintenanceItemCount);
            Assert.Empty(system.DispList);
            Assert.Equal(0, io.Count + io.InputCount + io.OutputCount);
            Assert.Equal("", io.LinkFunctionCode);
            Assert.Equal(0, alarm.Count + alarm.DisplayCount);
        }
    }
}
