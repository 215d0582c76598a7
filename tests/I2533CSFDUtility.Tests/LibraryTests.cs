/*
 * Calls the I2533CSFD wrapper directly, without the form, checking the results of scan, list,
 * open, firmware read and close. It then has the runtime resolve every P/Invoke entry point of the
 * wrapper through Marshal.PrelinkAll.
 */
using I2533CSFD_Net;
using Xunit;

namespace I_2533CS_FD_Utility.Tests
{
    public class LibraryTests
    {
        [Fact]
        public void PublicCalls_ReachTheDll()
        {
            ushort[] pid = new ushort[8];
            uint[] bid = new uint[8];
            ushort deviceId, fwVer;

            Assert.Equal(I2533CSFD.SUCCESS, I2533CSFD.CANFD_ScanDevice());
            // Two devices are expected, and firmware 215 is what the form shows as v2.15.
            Assert.Equal(2, I2533CSFD.CANFD_ListDevice(pid, bid));
            Assert.Equal(I2533CSFD.SUCCESS, I2533CSFD.CANFD_OpenDevice(out deviceId, pid[0], bid[0]));
            Assert.Equal(I2533CSFD.SUCCESS, I2533CSFD.CANFD_GetFwVer(deviceId, out fwVer));
            Assert.Equal(215, fwVer);
            Assert.Equal(I2533CSFD.SUCCESS, I2533CSFD.CANFD_CloseDevice(deviceId));
            System.Runtime.InteropServices.Marshal.PrelinkAll(typeof(I2533CSFD));
        }
    }
}
