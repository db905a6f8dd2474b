/*
 * Exercises the function-code data layer (WrapFuncCodeCollection and WrapFuncCode) and the API
 * model lists against the simulated inverter and the shipped definition CSVs. definePath asks the
 * API for the simulated model's definition file. created builds a collection from that file at the
 * first region, voltage and capacity. Most tests preset inverter words with
 * PrdAdaptor.WriteFuncCode, run a write, read, compare or initialise call, and read the words
 * back. Inverter words hold the value in the code's smallest unit, so F08's word 77 reads as 7.7.
 * Parameter files go to random temp paths.
 */
using System.IO;
using System.Linq;
using System.Text;
using Wrap;
using Xunit;

namespace VGX_LOADER.Tests
{
    public class FuncCodeDataTests
    {
        private const short SIM = SimInverter.SIM_ID;

        // The definition file of the simulated model (model code 6), found as Dialog_FuncCode_SettingSelect does.
        private static unsafe string definePath()
        {
            // The API writes the path into this 500-byte buffer through a char pointer. The bytes
            // are then decoded as code page 932 (Shift_JIS) and cut at the first NUL.
            byte[] buffer = new byte[500];
            fixed (byte* p = buffer)
            {
                // 0 is success; anything else fails the test before the path is used.
                Assert.Equal(0, API.Loader_Func_File_Search_Get(API.ToModelIndex(6), (char*)p));
            }
            return Encoding.GetEncoding(932).GetString(buffer).Split('\0')[0];
        }

        // A collection as the function-code window creates it from the new-data dialog (region 0, 200 V, 0.75 kW).
        private static WrapFuncCodeCollection created()
        {
            var collection = new WrapFuncCodeCollection();
            Assert.Equal(0, collection.init(definePath(), API.ToModelIndex(6), 0, 0, 0, 0));
            return collection;
        }

        private static string tempFile(string extension)
        {
            return Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + extension);
        }

        [Fact]
        public void CollectionFromShippedDefinitionHoldsCodesWithDefaultsAndLimits()
        {
            var collection = new WrapFuncCodeCollection();
            // The arguments are region 1, voltage index 1 and capacity index 2. With the lists
            // 200/400 V and 0.75/1.5/2.2/3.7 kW, that gives 400 V and 2.2 kW. Below, these are
            // checked together with the u97, u96, u98 and n01 codes that store them.
            Assert.Equal(0, collection.init(definePath(), API.ToModelIndex(6), 1, 2, 1, 2));

            Assert.Equal("VGX_FuncDef_1300_J.csv", Path.GetFileName(collection.getOpenDspFile()));
            Assert.Equal(6u, collection.getModelCode());
            Assert.Equal(62, collection.getSizeAllFuncCode());
            WrapFuncCode f07 = collection.getFuncCode("F07");
            // Zokusei is compared as a whole bit set: (1 << 8) | 3 = 259.
            Assert.Equal(new object[] { "F", 5.0, 5.0, 0.0, 3600.0, 0.1, "s", (1 << 8) | 3 },
                new object[] { f07.getInitial(), f07.getValue(), f07.getDefaltValue(), f07.getMinValue(), f07.getMaxValue(), f07.getStep(), f07.getUnit(), (int)f07.getZokusei() });
            // F44 starts at 32767 (0x7FFF). The inverter comparison test depends on this: it
            // writes 0x7FFF there and expects no difference.
            Assert.Equal(32767.0, collection.getFuncCode("F44").getValue());
            Assert.Equal("0: HD,1: MD,2: LD", collection.getFuncCode("F80").getListContents());
            // K37's factory value 0x1300 matches the 1300 in the definition file name and header.
            Assert.Equal(0x1300, collection.getFuncCode("K37").getDefaltValue());
            // Region, voltage and capacity come from the indexes given.
            Assert.Equal(new object[] { 1, 400, (ushort)3, 2.2, 1.0, 4.0, 3.0, 2.0 },
                new object[] { collection.getRegion(), collection.getVoltage(), collection.getCapacity(), collection.getCapacityValue(),
                    collection.getFuncCode("u97").getValue(), collection.getFuncCode("u96").getValue(), collection.getFuncCode("u98").getValue(), collection.getFuncCode("n01").getValue() });
            // A definition file that cannot be found returns 3, the same code readFromFile returns
            // for a missing parameter file.
            Assert.Equal(3, collection.init("missing.csv", 0, 0, 0, 0, 0));
        }

        [Fact]
        public void ModelListsComeFromTheDefinitionFiles()
        {
            // Model code 6 is mapped to the list index that every list call below takes.
            int model = API.ToModelIndex(6);
            Assert.Equal("SIM-VG", API.GetModelList()[model]);
            Assert.Equal(new object[] { "200", "400" }, API.GetVoltageList(0, model));
            Assert.Equal(new object[] { "0.75", "1.5", "2.2", "3.7" }, API.GetCapacityList(0, model, 1));
            // Voltage 4 maps to index 1, the "400" entry, and capacity 3 maps to index 2, the
            // "2.2" entry. Capacity 9 has no entry, so it throws.
            Assert.Equal(1, API.ToVoltageIndex(4, 0, model));
            Assert.Equal(2, API.ToCapacityIndex(3, 0, model, 1));
            Assert.Throws<System.ArgumentException>(() => API.ToCapacityIndex(9, 0, model, 1));
            Assert.Equal("VGX_FuncDef_1300", API.GetFileHeader(model));
            Assert.Equal(2, API.GetInitList(model).Split(',').Length);
            Assert.Equal("No.01[SIM] SIM", API.GetConnectionInverterList()[0]);
            // Only one connected inverter is listed, so index 1 is out of range.
            Assert.Throws<System.ArgumentOutOfRangeException>(() => API.ChangeTargetInverter(1));
        }

        [Fact]
        public void LanguageSwitchPicksTheEnglishDefinitionFile()
        {
            // The language switch is global. The finally block restores Japanese (country 0) even
            // when an assertion fails, so later tests see the _J file again.
            new WrapFuncCodeCollection().IniFileSwitchTargetCountry("en", 1);
            try
            {
                Assert.EndsWith("VGX_FuncDef_1300_E.csv", definePath());
                // Region names follow the language too.
                Assert.Equal("Japan", API.GetRegionList(API.ToModelIndex(6))[0]);
                Assert.Equal("Maximum speed", created().getFuncCode("F03").getName());
            }
            finally
            {
                new WrapFuncCodeCollection().IniFileSwitchTargetCountry("ja-JP", 0);
            }
            Assert.EndsWith("VGX_FuncDef_1300_J.csv", definePath());
        }

        [Fact]
        public void ChangedValueWrittenToInverterReadsBackAndOnlyChangedCodesAreWritten()
        {
            // F08 is preset to 77 so that any write to F08 would show.
            PrdAdaptor.WriteFuncCode(SIM, "F08", 77);
            var collection = created();
            collection.getFuncCode("F07").setValue("12.5");
            // setValue alone does not mark a code. Mode 0 writes only codes whose change flag is
            // 1, so F07 goes out and F08's 20.0 does not.
            collection.getFuncCode("F07").setChangeFlg(1);
            collection.getFuncCode("F08").setValue(20.0);

            Assert.Equal(0, collection.writeToInverter(collection.getOpenDspFile(), 0, 0, 0, 0));

            // A successful write clears the change flag.
            Assert.Equal(0, collection.getFuncCode("F07").getChangeFlg());
            Assert.Equal(77, PrdAdaptor.ReadFuncCode("F08"));
            var read = created();
            Assert.Equal(0, read.readFromInverter(read.getOpenDspFile(), 0, 0));
            Assert.Equal(12.5, read.getFuncCode("F07").getValue());
            // 7.7 is the untouched word 77.
            Assert.Equal(7.7, read.getFuncCode("F08").getValue());
        }

        [Theory]
        [InlineData(1, new[] { "F03", "F07", "C01" })]    // all
        [InlineData(2, new[] { "F07" })]                 // differing from factory
        [InlineData(3, new[] { "C01" })]                 // user set 2
        public void WriteModesChooseTheirCodesAndSkipReadOnlyOnes(int mode, string[] written)
        {
            // Every probe code starts at word 9, and a code counts as written once it no longer
            // reads 9. K37 is read-only and stays at 9 in every mode.
            string[] probe = { "F03", "F07", "C01", "K37" };
            foreach (string code in probe)
            {
                PrdAdaptor.WriteFuncCode(SIM, code, 9);
            }
            var collection = created();
            // F07 now differs from factory. C01 carries user-set bits 2 and F03 carries 1, so with
            // the last argument 2, mode 3 picks C01 alone.
            collection.getFuncCode("F07").setValue(30.0);
            collection.getFuncCode("C01").setUserDefineBitArray(2);
            collection.getFuncCode("F03").setUserDefineBitArray(1);

            Assert.Equal(0, collection.writeToInverter(collection.getOpenDspFile(), 0, 0, mode, 2));

            Assert.Equal(written, probe.Where(code => PrdAdaptor.ReadFuncCode(code) != 9).ToArray());
        }

        [Fact]
        public void SafetyCodesAreRefusedWhileTheInverterPasswordIsUnused()
        {
            // SF00 at 0 means the inverter password is unused. SF01 is then refused with error
            // flag 1 and error code 33. Its change flag stays 1, so a later write tries it again.
            PrdAdaptor.WriteFuncCode(SIM, "SF00", 0);
            var collection = created();
            WrapFuncCode sf01 = collection.getFuncCode("SF01");
            sf01.setValue(100.0);
            sf01.setChangeFlg(1);

            Assert.Equal(0, collection.writeToInverter(collection.getOpenDspFile(), 0, 0, 0, 0));
            Assert.Equal(new object[] { (byte)1, 33, 1 }, new object[] { sf01.getErrorFlg(), sf01.getErrorCode(), sf01.getChangeFlg() });

            // With SF00 set to 1 in the same write, SF01 goes through in that pass.
            collection.getFuncCode("SF00").setValue(1.0);
            collection.getFuncCode("SF00").setChangeFlg(1);
            Assert.Equal(0, collection.writeToInverter(collection.getOpenDspFile(), 0, 0, 0, 0));
            Assert.Equal(100, PrdAdaptor.ReadFuncCode("SF01"));
        }

        [Theory]
        [InlineData(".FN1")]
        [InlineData(".CSV")]
        public void ParameterFileWrittenAndReadBackGivesSameValuesNamesAndComment(string extension)
        {
            var collection = new WrapFuncCodeCollection();
            // Model index 0, region 3, voltage index 1 and capacity index 3; these read back below
            // as 3, 400 V and 3.7 kW.
            Assert.Equal(0, collection.init(definePath(), 0, 3, 1, 1, 3));
            collection.getFuncCode("F07").setValue(12.3);
            collection.getFuncCode("H98").setValue(0xA5);
            collection.getFuncCode("C05").setUserDefineBitArray(5);
            // A comma, quotes and a newline exercise the file's escaping. 300 characters exceed
            // the limit, so setComment returns false and the first comment stays.
            Assert.True(collection.setComment("line 1, \"quoted\"\nline 2"));
            Assert.False(collection.setComment(new string('x', 300)));
            collection.setUserDefineNames("Pump,Fan,C,D,E");
            string path = tempFile(extension);

            Assert.Equal(0, collection.writeToFile(path));
            var read = new WrapFuncCodeCollection();
            Assert.Equal(0, read.readFromFile(path, 0));

            // Every code's value must match, in collection order.
            Assert.Equal(collection.getFuncCodes().Cast<WrapFuncCode>().Select(c => c.getValue()),
                read.getFuncCodes().Cast<WrapFuncCode>().Select(c => c.getValue()));
            // 0xA5 reads back as 165.0. getFilePath gives the definition file, and getSaveFilePath
            // gives the file just read.
            Assert.Equal(new object[] { 12.3, 165.0, (byte)5, "line 1, \"quoted\"\nline 2", "Pump,Fan,C,D,E", 3, 400, 3.7, "VGX_FuncDef_1300_J.csv", path },
                new object[] { read.getFuncCode("F07").getValue(), read.getFuncCode("H98").getValue(), read.getFuncCode("C05").getUserDefineBitArray(),
                    read.getComment(), read.getUserDefineNames(), read.getRegion(), read.getVoltage(), read.getCapacityValue(), read.getFilePath(), read.getSaveFilePath() });
            Assert.Empty(read.getOriginNoExistFuncCode());
        }

        [Fact]
        public void ParameterFileCodesOutsideTheDefinitionOrRangeAreReadErrors()
        {
            var collection = created();
            string path = tempFile(".FN1");
            // The file comes from a created collection, so F03 holds 1500. The replace covers both
            // F03 names, because the definition language decides which name is written.
            collection.writeToFile(path);
            File.AppendAllText(path, "Z99,Unknown,5,0\r\n");
            File.WriteAllText(path, File.ReadAllText(path).Replace("F03,Maximum speed,1500", "F03,x,99999").Replace("F03,最高速度,1500", "F03,x,99999"));

            var read = new WrapFuncCodeCollection();
            Assert.Equal(0, read.readFromFile(path, 0));

            // 99999 is past F03's range, so the code is kept with error flag 1 and error code 31.
            Assert.Equal(new object[] { (byte)1, 31 }, new object[] { read.getFuncCode("F03").getErrorFlg(), read.getFuncCode("F03").getErrorCode() });
            // Z99 is not in the definition, so it is set aside with its value 5 and error code 29.
            WrapFuncCode unknown = Assert.Single(read.getOriginNoExistFuncCode());
            Assert.Equal(new object[] { "Z99", 5.0, 29 }, new object[] { unknown.getCode(), unknown.getValue(), unknown.getErrorCode() });
            // A file that does not exist returns 3.
            Assert.Equal(3, read.readFromFile(tempFile(".FN1"), 0));
        }

        [Fact]
        public void ComparisonWithInverterMarksExactlyTheDifferingCodes()
        {
            var collection = created();
            collection.getFuncCode("SF00").setValue(1.0);
            // Mode 1 writes every code, and SF00 = 1 opens the safety codes, so afterwards the
            // inverter holds the collection's values.
            Assert.Equal(0, collection.writeToInverter(collection.getOpenDspFile(), 0, 0, 1, 0));
            PrdAdaptor.WriteFuncCode(SIM, "F03", 1800);
            // F44 gets 0x7FFF = 32767, equal to its own value, so only F03 may differ. Read-only
            // codes are left out of the check.
            PrdAdaptor.WriteFuncCode(SIM, "F44", 0x7FFF);

            Assert.Equal(0, collection.compareToInverter(0, 0));

            var differing = collection.getFuncCodes().Cast<WrapFuncCode>().Where(c => c.getComparisonFlg() == 1 && c.getReadOnlyFlg() == 0).ToArray();
            Assert.Equal(new[] { "F03" }, differing.Select(c => c.getCode()));
            Assert.Equal(1800.0, differing[0].getComparisonValue());
            Assert.Equal("No.01[SIM] SIM", collection.getCmpInverterName());
        }

        [Fact]
        public void ComparisonWithFileMarksExactlyTheDifferingCodes()
        {
            var collection = created();
            string path = tempFile(".CSV");
            collection.writeToFile(path);
            // C05 is renamed X05 in the file; the leading newline keeps the replace on the code
            // column.
            File.WriteAllText(path, File.ReadAllText(path).Replace("\nC05,", "\nX05,"));
            // F07 changes in memory after the save, so the file's 5.0 becomes its comparison
            // value.
            collection.getFuncCode("F07").setValue(8.0);

            Assert.Equal(0, collection.compareToFile(path, 0));

            Assert.Equal(new[] { "F07" }, collection.getFuncCodes().Cast<WrapFuncCode>().Where(c => c.getComparisonFlg() == 1).Select(c => c.getCode()));
            Assert.Equal(5.0, collection.getFuncCode("F07").getComparisonValue());
            Assert.Equal("C05", Assert.Single(collection.getTargetNoExistFuncCode()).getCode());
            Assert.Equal("X05", Assert.Single(collection.getOriginNoExistFuncCode()).getCode());
            Assert.Equal(Path.GetFileName(path), collection.getCmpFileName());
        }

        [Fact]
        public void OpeningFromInverterPicksTheDefinitionOfItsModelCode()
        {
            // K37 0x1300 names the model. u97, u96 and u98 set region 2, 400 V and 3.7 kW, as
            // asserted below.
            PrdAdaptor.WriteFuncCode(SIM, "K37", 0x1300);
            PrdAdaptor.WriteFuncCode(SIM, "u97", 2);
            PrdAdaptor.WriteFuncCode(SIM, "u96", 4);
            PrdAdaptor.WriteFuncCode(SIM, "u98", 4);
            var collection = new WrapFuncCodeCollection();

            // SetModelFromInverter picks the definition file and model code first.
            // readFromInverter then loads with the model index derived from that code.
            collection.SetModelFromInverter(0);
            Assert.Equal(0, collection.readFromInverter(collection.getFilePath(), API.ToModelIndex(collection.getModelCode()), 0));

            Assert.True(collection.IsSameModelAsInverter());
            Assert.Equal(new object[] { 2, 400, 3.7 }, new object[] { collection.getRegion(), collection.getVoltage(), collection.getCapacityValue() });
            // Changing u98 on the inverter afterwards makes the capacities differ.
            // checkDifferenceVoltCapa still returns 0 and leaves copy mode 1.
            PrdAdaptor.WriteFuncCode(SIM, "u98", 1);
            Assert.Equal(0, collection.checkDifferenceVoltCapa(0, 0, 0));
            Assert.Equal(1, collection.getCopyMode());
        }

        [Fact]
        public void InitialisationWritesFactoryValuesAndSafetyInitWaitsForConfirmation()
        {
            var collection = created();
            PrdAdaptor.WriteFuncCode(SIM, "P01", 8);
            PrdAdaptor.WriteFuncCode(SIM, "F03", 3000);
            PrdAdaptor.WriteFuncCode(SIM, "SF01", 5);

            // Target 1 resets the motor 1 constants. P01 goes from 8 back to 4, while F03, outside
            // that group, stays at 3000.
            Assert.Equal(0, collection.FuncSafeInit(1, 0, 0, 0, "motor 1"));   // motor 1 constants (P)
            Assert.Equal(new[] { 4, 3000 }, new[] { (int)PrdAdaptor.ReadFuncCode("P01"), PrdAdaptor.ReadFuncCode("F03") });

            // For the safety target, the fourth argument is the confirmation. 0 returns 25 and
            // writes nothing; 2 returns 0 but leaves SF01 at 5; 1 writes its factory 1500.
            Assert.Equal(25, collection.FuncSafeInit(2, 0, 0, 0, "safety"));
            Assert.Equal(0, collection.FuncSafeInit(2, 0, 0, 2, "safety"));
            Assert.Equal(5, PrdAdaptor.ReadFuncCode("SF01"));
            Assert.Equal(0, collection.FuncSafeInit(2, 0, 0, 1, "safety"));
            Assert.Equal(1500, PrdAdaptor.ReadFuncCode("SF01"));
        }
    }
}
