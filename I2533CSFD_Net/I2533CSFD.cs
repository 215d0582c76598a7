using System;
using System.Runtime.InteropServices;

namespace I2533CSFD_Net
{
    /// <summary>
    /// Static P/Invoke declarations only; every call goes straight to I2533CSFD.dll, which must be
    /// loadable from the process's DLL search path or the first call throws DllNotFoundException.
    /// </summary>
    public class I2533CSFD
    {
        /// <summary>
        /// Return code of every call that succeeded.
        /// </summary>
        public const int SUCCESS = 0;

        /// <summary>
        /// Ethernet application flags: bit 0 static IP, bit 4 connection report with search.
        /// </summary>
        public const ushort ETH_FLAG_STAIP = 0x01;
        public const ushort ETH_FLAG_SRDEVICE = 0x10;

        /// <summary>
        /// Size of the standard ID filter list; the extended list holds MAX_CANFT/2.
        /// </summary>
        public const int MAX_CANFT = 128;

        /// <summary>
        /// Ethernet application mode.
        /// </summary>
        public enum CANFD_APP_MODE : ushort
        {
            APCI_UDP = 0,
            TCP_SERVER = 1,
            TCP_CLIENT = 2
        }

        /// <summary>
        /// Largest 11-bit standard CAN ID.
        /// </summary>
        public enum SID : uint
        {
            MAX = 0x7FF
        }

        /// <summary>
        /// Largest 29-bit extended CAN ID.
        /// </summary>
        public enum EID : uint
        {
            MAX = 0x1FFFFFFF
        }

        //Get DLL version
        [DllImport("I2533CSFD.dll")]
        public static extern UInt32 CANFD_GetDllVersion();

        //Scan device
        [DllImport("I2533CSFD.dll")]
        public static extern int CANFD_ScanDevice();

        //Get device list
        [DllImport("I2533CSFD.dll")]
        public static extern Byte CANFD_ListDevice([In, Out] UInt16[] o_wPID, [In, Out] UInt32[] o_dwBID);

        //Open device
        [DllImport("I2533CSFD.dll")]
        public static extern int CANFD_OpenDevice(out UInt16 o_wDevice_id, UInt16 i_wPID, UInt32 i_dwBID);

        //Close device
        [DllImport("I2533CSFD.dll")]
        public static extern int CANFD_CloseDevice(UInt16 i_wDevice_id);

        //Get firmware ver
        [DllImport("I2533CSFD.dll")]
        public static extern int CANFD_GetFwVer(UInt16 i_wDevice_id, out UInt16 o_wFwVer);

        //Get DIP SW
        [DllImport("I2533CSFD.dll")]
        public static extern int CANFD_GetDipSwStatus(UInt16 i_wDevice_id, out Byte o_bABR, out Byte o_bDBR, out Byte o_bUseSWSetting, out Byte o_bGRPID, out Byte o_bInitPinST);

        //Get DIP SW Value
        [DllImport("I2533CSFD.dll")]
        public static extern int CANFD_GetDipSwValue(UInt16 i_wDevice_id, out UInt16 o_wSwVal);

        //Get CAN operate mode
        [DllImport("I2533CSFD.dll")]
        public static extern int CANFD_GetCANOPMode(UInt16 i_wDevice_id, Byte i_byCANPort, out UInt16 o_wOPMode, out UInt16 o_wISOMode);

        //Get CAN module status
        [DllImport("I2533CSFD.dll")]
        public static extern int CANFD_GetCANStatus(UInt16 i_wDevice_id, Byte i_byCANPort, out UInt32 o_dwCANStatus, out UInt32 o_dwErrCnt, out UInt32 o_dwBufStatus);

        //Get CAN baud rate
        [DllImport("I2533CSFD.dll")]
        public static extern int CANFD_GetCANADBaudRate(UInt16 i_wDevice_id, Byte i_byCANPort, out UInt32 o_dwArbitrBR, out UInt32 o_dwDataBR, out UInt16 o_wArbitrBRSP, out UInt16 o_wDataBRSP);

        //Get CAN global filter
        [DllImport("I2533CSFD.dll")]
        public static extern int CANFD_GetCANGlobalFilter(UInt16 i_wDevice_id, Byte i_byCANPort, out Byte o_byRejectRFS, out Byte o_byRejectRFE, out UInt16 o_wSTDFIDListSize, out UInt16 o_wEXTFIDListSize);

        //Get CAN STDID filter
        [DllImport("I2533CSFD.dll")]
        public static extern int CANFD_GetCANSTDIDFilter(UInt16 i_wDevice_id, Byte i_byCANPort, [In, Out] UInt16[] o_wSTDFID1, [In, Out] UInt16[] o_wSTDFID2);

        //Get CAN EXTID filter
        [DllImport("I2533CSFD.dll")]
        public static extern int CANFD_GetCANEXTIDFilter(UInt16 i_wDevice_id, Byte i_byCANPort, [In, Out] UInt32[] o_dwEXTFID1, [In, Out] UInt32[] o_dwEXTFID2);

        //Get CAN receive frame counter per second
        [DllImport("I2533CSFD.dll")]
        public static extern int CANFD_GetCANRxFramePerSec(UInt16 i_wDevice_id, Byte i_byCANPort, out UInt16 o_wRxFPS);

        //Get Ethernet Application Mode
        [DllImport("I2533CSFD.dll")]
        public static extern int CANFD_GetETHAppMode(UInt16 i_wDevice_id, out UInt16 o_wAppMode, out UInt16 o_wAppFlags);

        //Get Ethernet IP Gateway Mask
        [DllImport("I2533CSFD.dll")]
        public static extern int CANFD_GetETHIPGWMask(UInt16 i_wDevice_id, out UInt32 o_dwIP, out UInt32 o_dwGW, out UInt32 o_dwMask);

        //Get Ethernet Alias Name
        [DllImport("I2533CSFD.dll")]
        public static extern int CANFD_GetETHAliasName(UInt16 i_wDevice_id, [In, Out] Byte[] o_byAliasName);

        //Get Ethernet MAC
        [DllImport("I2533CSFD.dll")]
        public static extern int CANFD_GetETHMAC(UInt16 i_wDevice_id, out UInt32 o_dwMACH, out UInt32 o_dwMACL);

        //Get Ethernet Remote IP and  UDP port number
        [DllImport("I2533CSFD.dll")]
        public static extern int CANFD_GetETHRIPPort(UInt16 i_wDevice_id, out UInt32 o_dwRIP, out UInt16 o_wRPort);

        //Get Ethernet local UDP port
        [DllImport("I2533CSFD.dll")]
        public static extern int CANFD_GetETHLocalPort(UInt16 i_wDevice_id, out UInt16 o_wLocalPort);

        //Get Ethernet command reply timeout
        [DllImport("I2533CSFD.dll")]
        public static extern int CANFD_GetETHCmdTimeout(UInt16 i_wDevice_id, out UInt16 o_wCmdTimeout);

        //Get Ethernet Wait For Command Transmission Period
        [DllImport("I2533CSFD.dll")]
        public static extern int CANFD_GetETHCmdTxPeriod(UInt16 i_wDevice_id, out UInt16 o_wCmdTxPeriod);


        //Set Module serial number
        [DllImport("I2533CSFD.dll")]
        public static extern int CANFD_SetSN(UInt16 i_wDevice_id, UInt32 i_dwSN);

        //Set LED mode flag
        [DllImport("I2533CSFD.dll")]
        public static extern int CANFD_SetLEDMode(UInt16 i_wDevice_id, Byte i_byLEDMode);

        //Set LED State
        [DllImport("I2533CSFD.dll")]
        public static extern int CANFD_SetLEDState(UInt16 i_wDevice_id, Byte i_byLEDState);

        //Set module default parameter
        [DllImport("I2533CSFD.dll")]
        public static extern int CANFD_SetDefaultParameter(UInt16 i_wDevice_id);

        //Set CAN device real time initialize
        [DllImport("I2533CSFD.dll")]
        public static extern int CANFD_SetCANReInitialize(UInt16 i_wDevice_id, Byte i_byCANPort);

        //Set CAN operate mode
        [DllImport("I2533CSFD.dll")]
        public static extern int CANFD_SetCANOPMode(UInt16 i_wDevice_id, Byte i_byCANPort, UInt16 i_wOPMode, UInt16 i_wISOMode);

        //Set CAN baud rate
        [DllImport("I2533CSFD.dll")]
        public static extern int CANFD_SetCANADBaudRate(UInt16 i_wDevice_id, Byte i_byCANPort, UInt32 i_dwArbitrBR, UInt32 i_dwDataBR, UInt16 i_wArbitrBRSP, UInt16 i_wDataBRSP);

        //Set CAN global filter
        [DllImport("I2533CSFD.dll")]
        public static extern int CANFD_SetCANGlobalFilter(UInt16 i_wDevice_id, Byte i_byCANPort, Byte i_byRejectRFS, Byte i_byRejectRFE);

        //Set CAN STDID filter
        [DllImport("I2533CSFD.dll")]
        public static extern int CANFD_SetCANSTDIDFilter(UInt16 i_wDevice_id, Byte i_byCANPort, UInt16 i_wSTDFIDListSize, [In, Out] UInt16[] i_wSTDFID1, [In, Out] UInt16[] i_wSTDFID2);

        //Set CAN EXTID filter
        [DllImport("I2533CSFD.dll")]
        public static extern int CANFD_SetCANEXTIDFilter(UInt16 i_wDevice_id, Byte i_byCANPort, UInt16 i_wEXTFIDListSize, [In, Out] UInt32[] i_dwEXTFID1, [In, Out] UInt32[] i_dwEXTFID2);

        //Rest module
        [DllImport("I2533CSFD.dll")]
        public static extern int CANFD_ResetModule(UInt16 i_wDevice_id);

        //Set module wait watchdog timer expire
        [DllImport("I2533CSFD.dll")]
        public static extern int CANFD_ResetModuleWDT(UInt16 i_wDevice_id);

        //Set Ethernet Application Mode
        [DllImport("I2533CSFD.dll")]
        public static extern int CANFD_SetETHAppMode(UInt16 i_wDevice_id, UInt16 i_wAppMode, UInt16 i_wAppFlags);



        //Set Ethernet IP Gateway Mask
        [DllImport("I2533CSFD.dll")]
        public static extern int CANFD_SetETHIPGWMask(UInt16 i_wDevice_id, UInt32 i_dwIP, UInt32 i_dwGW, UInt32 i_dwMask);

        //Set Ethernet Alias Name
        [DllImport("I2533CSFD.dll")]
        public static extern int CANFD_SetETHAliasName(UInt16 i_wDevice_id, [In, Out] Byte[] i_byAliasName);

        //Set Ethernet MAC
        [DllImport("I2533CSFD.dll")]
        public static extern int CANFD_SetETHMAC(UInt16 i_wDevice_id, UInt32 i_dwMACH, UInt32 i_dwMACL);

        //Set Ethernet Remote IP and  UDP port number
        [DllImport("I2533CSFD.dll")]
        public static extern int CANFD_SetETHRIPPort(UInt16 i_wDevice_id, UInt32 i_dwRIP, UInt16 i_wRPort);

        //Set Ethernet local UDP port
        [DllImport("I2533CSFD.dll")]
        public static extern int CANFD_SetETHLocalPort(UInt16 i_wDevice_id, UInt16 i_wLocalPort);

        //Set Ethernet command reply timeout
        [DllImport("I2533CSFD.dll")]
        public static extern int CANFD_SetETHCmdTimeout(UInt16 i_wDevice_id, UInt16 i_wCmdTimeout);

        //Set Ethernet Wait For Command Transmission Period
        [DllImport("I2533CSFD.dll")]
        public static extern int CANFD_SetETHCmdTxPeriod(UInt16 i_wDevice_id, UInt16 i_wCmdTxPeriod);
    }
}
