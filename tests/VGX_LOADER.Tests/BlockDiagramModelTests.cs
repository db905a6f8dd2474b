/*
 * Tests for the block diagram model, run against the setting and item files shipped beside the
 * exe. A setting (BlockSetInfo) holds tabs, and each tab holds block and condition rows that are
 * filled from items of the selected model. The tests check that a setting written to XML reads
 * back the same, and that the shipped default setting loads. They also cover the layout map's rule
 * on placing an item twice, the monitor interface that gathers function codes and colours
 * condition rows from the values read, threshold range checks, and the BoxString bracket search.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BlockDiagramDef;
using Xunit;

namespace VGX_LOADER.Tests
{
    public class BlockDiagramModelTests
    {
        // The shipped BlockMonitorInfo.ini and the item definitions of model 1, generation 3 (beside the exe).
        private static BlockMonitorInfo shippedInfo()
        {
            var info = new BlockMonitorInfo();
            // Pins the model and generation chosen by the shipped ini, so that the function codes
            // and bits used below come from the intended item file.
            Assert.Equal(1, info.SelectedKisyu);
            Assert.Equal(3, info.SelectedGeneration);
            return info;
        }

        private static BlockMonitorInfo infoWithDuplicateLayout()
        {
            // A randomly named temp copy of the shipped ini, so the shipped file itself is never
            // changed.
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".ini");
            // Only the exact text "DuplicateLayout=0" is replaced; if the shipped ini spells it
            // differently the copy is unchanged and the duplicate case of the layout test fails.
            File.WriteAllText(path, File.ReadAllText(BlockDiagramPath.combine(BlockMonitorInfo.FILENAME)).Replace("DuplicateLayout=0", "DuplicateLayout=1"));
            return new BlockMonitorInfo(path);
        }

        private static BlockMonitorItem item(BlockMonitorInfo info, string funcNo, int bit = -1)
        {
            // Flattens the groups of the selected item file and takes the first item with this
            // code and bit; the default -1 matches items whose Bit is -1. First throws if nothing
            // matches, so a missing code fails the test here.
            return info.SelectedIni.SelectMany(g => g).First(i => i.FuncNo == funcNo && i.Bit == bit);
        }

        [Fact]
        public void SettingWithBlocksAndConditionsReadsBackFromItsXmlFile()
        {
            var info = shippedInfo();
            var set = new BlockSetInfo(1, info);
            BlockSetTab tab = set[1];
            tab.TabName = "Drive";
            // Block 0 is registered and laid out; block 2 is registered only; block 1 is never
            // touched. The read-back asserts below check each of these three states.
            tab.BlockList[0].selectItem(item(info, "M09"));
            tab.BlockList[0].IsLayouted = true;
            tab.BlockList[0].Location = new Point(30, 40);
            tab.BlockList[0].Threshold = "50";
            tab.BlockList[2].selectItem(item(info, "M14", 2));
            tab.BlockList[2].DigitalLogic = DigitalLogic.Negative;
            tab.ConditionList[1].selectItem(item(info, "M13", 3));
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xml");
            Assert.True(set.writeToFile(path));

            // Reads into a set built on a fresh info, so that nothing in the written set can leak
            // into what is read.
            var read = new BlockSetInfo(1, shippedInfo());
            Assert.True(read.readFromFile(path));
            // Comparing the whole XML of both sets covers every saved field at once; the asserts
            // that follow pin the single values.
            Assert.Equal(set.writeXml().OuterXml, read.writeXml().OuterXml);
            BlockSetTab readTab = read[1];
            Assert.Equal("Drive", read.getDisplayTabName(1));
            Assert.Equal("M09", readTab.BlockList[0].FuncNo);
            Assert.Equal(new Point(30, 40), readTab.BlockList[0].Location);
            Assert.Equal("50", readTab.BlockList[0].Threshold);
            Assert.True(readTab.BlockList[0].IsLayouted);
            Assert.Equal(DigitalLogic.Negative, readTab.BlockList[2].DigitalLogic);
            // Block 2 stays unlaid-out after the round trip, while its Negative logic is kept.
            Assert.False(readTab.BlockList[2].IsLayouted);
            Assert.False(readTab.BlockList[1].IsRegisted);
            // The display name comes from the item definitions, not from the XML. The condition
            // reads back as laid out even though the test only called selectItem on it.
            Assert.Equal("X2", readTab.ConditionList[1].ItemName);
            Assert.True(readTab.ConditionList[1].IsLayouted);
            // The block list keeps its full MaxCount length after reading, not just the rows that
            // were used.
            Assert.Equal(info.BlockMonitor.MaxCount, readTab.BlockList.Count);
            Assert.False(read.IsDirty);
        }

        [Fact]
        public void ShippedDefaultSettingFileLoads()
        {
            var info = shippedInfo();
            var set = new BlockSetInfo(1, info);
            Assert.True(BlockSetInfoAcs.load(set, info.DefaultBlock1XmlFilePath, false));
            // Counts the non-null tabs among indexes 0 to 7; this must equal the NumOfTab of the
            // shipped ini.
            Assert.Equal(info.NumOfTab, Enumerable.Range(0, 8).Count(n => set[n] != null));
            Assert.Equal(6, set[0].MonitorFunctionCount);   // M09 (+F03), M11, F07, M14; conditions M14, M13
        }

        [Fact]
        public void LayoutMapRefusesSecondPlacementUnlessDuplicatesAllowed()
        {
            // Runs once with the shipped ini, where duplicates are refused, and once with the copy
            // that allows them.
            foreach (bool duplicate in new[] { false, true })
            {
                var info = duplicate ? infoWithDuplicateLayout() : shippedInfo();
                var tab = new BlockSetTab(info);
                tab.initialize();
                var map = new BlockLayoutBlockMap();
                map.initialize(tab.BlockList, true);
                BlockMonitorItem running = item(info, "M14", 0);

                Assert.True(map.isLayoutOK(running, DigitalLogic.Positive));
                // Placing the item returns the block row it went into, and that row is now both
                // registered and laid out.
                BlockSetBlockItem placed = map.setLayoutInfo(running, DigitalLogic.Positive);
                Assert.True(placed.IsRegisted && placed.IsLayouted);
                // A second Positive placement of the same item is allowed only when duplicates are
                // on. The same item with Negative logic is always accepted, so the logic is part
                // of what counts as a duplicate.
                Assert.Equal(duplicate, map.isLayoutOK(running, DigitalLogic.Positive));
                Assert.True(map.isLayoutOK(running, DigitalLogic.Negative));

                // Resetting unregisters the row and frees the item to be placed again.
                map.resetLayout(placed);
                Assert.False(placed.IsRegisted);
                Assert.True(map.isLayoutOK(running, DigitalLogic.Positive));
            }
        }

        [Fact]
        public void MonitorInterfacePicksUpCodesOfLaidOutItemsAndConditions()
        {
            var info = shippedInfo();
            var tab = new BlockSetTab(info);
            tab.initialize();
            tab.BlockList[0].selectItem(item(info, "M09"));
            tab.BlockList[0].IsLayouted = true;
            tab.BlockList[1].selectItem(item(info, "M11"));     // registered, not laid out: not read
            tab.ConditionList[0].selectItem(item(info, "M14", 3));
            tab.ConditionList[1].selectItem(item(info, "M13", 2));

            var monitor = new BlockMonitorInerface();
            // M11 is registered but not laid out, so it is left out. That leaves 4 codes: F03
            // (brought in with M09), M09, M13 and M14.
            Assert.Equal(4, monitor.pickupTargetFunction(tab));
            var functions = monitor.getSingleFunctionList();
            Assert.Equal(new[] { "F03", "M09", "M13", "M14" }, functions.Select(f => f.FuncNo).OrderBy(s => s).ToArray());

            // Read values reach the condition rows: M14 bit 3 on → active colours; M13 bit 2 off → inactive.
            DataGridViewRow alarm = tab.ConditionList[0].createControl();
            DataGridViewRow x1 = tab.ConditionList[1].createControl();
            // 0x0009 sets bits 0 and 3 and clears bit 2, so M14 bit 3 reads on and M13 bit 2 reads
            // off.
            foreach (var f in functions) { f.Value = 0x0009; f.IsReadFailed = false; }
            monitor.updateData();
            Assert.Equal(info.ConditionMonitor.BackColor[true], alarm.DefaultCellStyle.BackColor);
            Assert.Equal(Color.Red.ToArgb(), alarm.DefaultCellStyle.BackColor.ToArgb());
            Assert.Equal(Color.White.ToArgb(), x1.DefaultCellStyle.BackColor.ToArgb());
            // A failed read wins over the stored value: the row turns to ErrorColor even though
            // the value still has bit 3 on.
            functions.First(f => f.FuncNo == "M14").IsReadFailed = true;
            monitor.updateData();
            Assert.Equal(info.ConditionMonitor.BackColor.ErrorColor, alarm.DefaultCellStyle.BackColor);
        }

        [Fact]
        public void ThresholdCheckRefusesValuesOutsideTheItemLimits()
        {
            BlockMonitorItem frequency = item(shippedInfo(), "M09");   // 0..500
            // 500 passes, so the upper limit is inclusive. 500.5 and -1 both fail as RangeOver,
            // and text that is not a number fails as NotNumber.
            Assert.Equal(BlockDiagramInputChecker.CheckResult.NoError, new BlockDiagramInputChecker("500", frequency).Result);
            Assert.Equal(BlockDiagramInputChecker.CheckResult.RangeOver, new BlockDiagramInputChecker("500.5", frequency).Result);
            Assert.Equal(BlockDiagramInputChecker.CheckResult.RangeOver, new BlockDiagramInputChecker("-1", frequency).Result);
            Assert.Equal(BlockDiagramInputChecker.CheckResult.NotNumber, new BlockDiagramInputChecker("abc", frequency).Result);
        }

        [Fact]
        public void BoxStringKeepsSourceAndForgetsOldFindAfterMiss()
        {
            var box = new BoxString('(', ')');
            // Find is the text between the brackets, and Rest is the source with the brackets and
            // their contents removed.
            Assert.True(box.findString("ab(cd)ef", false));
            Assert.Equal("cd", box.Find);
            Assert.Equal("abef", box.Rest);
            Assert.Equal("ab(cd)ef", box.Source);
            // A miss clears Find but still replaces Source with the new string.
            Assert.False(box.findString("xyz", false));
            Assert.Equal("", box.Find);
            Assert.Equal("xyz", box.Source);
            // A closing bracket before the opening one counts as a miss, and Rest is then the
            // whole source.
            Assert.False(box.findString("a)b(c", false));      // 閉じが先
            Assert.Equal("a)b(c", box.Rest);
            // When the opening and closing characters are the same, a single occurrence of that
            // character gives no match.
            Assert.False(new BoxString('|', '|').findString("a|b", false));
        }
    }
}
