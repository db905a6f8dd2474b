/*
 * Checks the core inverter layer against the simulator. It covers ConnectDoc's station list, and
 * PrdAdaptor's function code writes and reads by code name or by kind and number. It also checks
 * that PrdAdaptor throws ArgumentException for unknown codes and stations, and that
 * CommunicationAPI settings persist across instances.
 */
using System;
using Xunit;

namespace VGX_LOADER.Tests
{
    [Collection("SimInverter")]
    public class CoreInverterTests
    {
        [Fact]
        public void ConnectInfoReadsTheSimulatorStation()
        {
            using (var doc = new ConnectDoc())
            {
                // Only the simulator station is checked, so the list has a single entry.
                CONNECTINF[] list = doc.getConnectInfo().GetCheckedInvList();
                Assert.Single(list);
                // Stations are looked up by ID; 256 is the simulator's.
                CONNECTINF sim = doc.getConnectInfo().getConnectInfo(256);
                Assert.Equal(new object[] { 1, "SIM", 256, (byte)1, (byte)3, 2 },
                    new object[] { sim.index, sim.szName, sim.nID, sim.byKisyuCode, sim.byGenerationCode, sim.nState });
            }
        }

        [Fact]
        public void FunctionCodeWrittenThroughPrdAdaptorReadsBack()
        {
            PrdAdaptor.WriteFuncCode(256, "M104", 0x0180);
            PrdAdaptor.WriteFuncCode(256, "M04", 7);
            // The writes name station 256, and ReadKyoku reports 256; the one-argument reads below
            // name no station.
            Assert.Equal(256, PrdAdaptor.ReadKyoku());
            Assert.Equal(0x0180, PrdAdaptor.ReadFuncCode("M104"));
            // Kind 41 with number 4 gives the same value, showing that "M104" splits into kind M1
            // and number 04.
            Assert.Equal(0x0180, PrdAdaptor.ReadFuncCode(256, 41, 4)); // M1 = 41
            Assert.Equal(7, PrdAdaptor.ReadFuncCode("M04"));
        }

        [Fact]
        public void FunctionCodeAccessFailsForUnknownCodeOrStation()
        {
            // Station 5 is absent and "Q01" is not a known code; each case throws.
            Assert.Throws<ArgumentException>(() => PrdAdaptor.WriteFuncCode(5, "F00", 1));
            Assert.Throws<ArgumentException>(() => PrdAdaptor.ReadFuncCode(5, 0, 0));
            Assert.Throws<ArgumentException>(() => PrdAdaptor.ReadFuncCode("Q01"));
        }

        [Fact]
        public void CommunicationApiStoresAndReturnsSettings()
        {
            var api = new CommunicationAPI();
            var st = new SPrdSupData_View();
            st.init();
            st.nPort = 3;
            st.nBoo = 19200;
            st.aszPortNo = "COM3";
            // The current type is kept so the finally block can restore it.
            int type = api.getType();
            try
            {
            api.setSetting(2, new CommunicationViewData(st));
            api.setType(2);

            // A new instance sees the values, so the settings live outside the API object, in
            // SimInverter.Settings, which the finally block clears for type 2.
            var other = new CommunicationAPI();
            CommunicationViewData got = other.getSetting(other.getType());
            Assert.Equal(new object[] { 3, 19200, "COM3" }, new object[] { got.nPort, got.nBoo, got.aszPortNo });
            }
            finally
            {
                // Later tests open the communication dialog, which takes nBoo as a list index.
                api.setType(type);
                SimInverter.Settings.Remove(2);
            }
        }
    }
}
