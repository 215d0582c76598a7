/*
 * Drives the connect, query and configuration actions of a Windows Forms utility for a CAN FD
 * device reached through the I2533CSFD library. All device calls share one handle, CANFD_DEVID,
 * which btnConnect_Click gets from CANFD_OpenDevice and later handlers pass back. Connecting reads
 * the firmware version, CAN mode, baud rates, DIP switches, global filter and, from firmware 200
 * on, the Ethernet settings into the form's controls. Only when every read succeeds does it unlock
 * the tab control and reset the standard and extended ID filter lists. The set handlers go the
 * other way, turning checkbox and text-box contents into values for the matching CANFD_Set calls.
 * The ID text-box handlers keep hex range entries upper-case, padded and within the 11-bit or
 * 29-bit limits, and the add handler keeps checked ranges in a DataTable sorted by start ID.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Net;

using I2533CSFD_Net;

namespace I_2533CS_FD_Utility
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Toggles the connection. With the device open it closes it and returns the form to the
        /// selection state. Otherwise it opens the device chosen by SelectedDevice, reads its
        /// settings into the controls in a fixed order, and unlocks the configuration tabs only if
        /// every read succeeded. The button is disabled while this runs and re-enabled at the end
        /// on every path.
        /// </summary>
        private void btnConnect_Click(object sender, EventArgs e)
        {
            int iRet = 0;
            ushort FWVer = 0;

            btnConnect.Enabled = false;

            if (SelectedDeviceOpen)
            {
                // The close call's return code is not checked; the form goes back to the
                // disconnected state whatever it reports.
                iRet = I2533CSFD.CANFD_CloseDevice(CANFD_DEVID);
                SelectedDeviceOpen = false;

                cboModuleName.Enabled = true;
                btnRefresh.Enabled = true;
                btnConnect.Text = "Connect";
                // Blocks the UI thread for 200 ms before disabling the tab control.
                System.Threading.Thread.Sleep(200);
                tabControl1.Enabled = false;                
            }
            else
            {
                // Product and board IDs come from parallel arrays indexed by SelectedDevice, so
                // both arrays need an entry at that index.
                ushort PID = CANFD_PID[SelectedDevice];
                uint BID = CANFD_BID[SelectedDevice];

                ushort module_opmode;
                ushort module_isomode;

                uint can_adb_arbi = 0;
                uint can_adb_data = 0;
                ushort can_adb_sp_arbi;
                ushort can_adb_sp_data;

                bool IsConnectOK = false;
                ushort DevFWVer = 0;

                byte dip_arbitration, dip_dataphase, dip_useswsetting, dip_groupid, dip_initpin;

                ushort AppMode;
                ushort ETHFlags;
                uint iIP;
                uint iGateway;
                uint iMask;
                uint MACADDR1;
                uint MACADDR2;
                byte[] din_ip_addr;
                IPAddress tx_ip_net;

                byte[] aAliasName = new byte[20];

                uint iRIP;
                ushort iRPORT;
                byte[] din_rip_addr;
                IPAddress tx_rip_net;

                ushort iLPORT;
                ushort iCTO;
                ushort iCTPRD;

                // CANFD_DEVID is written here through the out parameter and is the handle every
                // later call in this form passes to the library.
                iRet = I2533CSFD.CANFD_OpenDevice(out CANFD_DEVID, PID, BID);
                if (iRet == I2533CSFD.SUCCESS)
                {
                    // The flag is set as soon as the open succeeds, before any read. If a later
                    // read fails, the flag stays true while the form stays locked, so the next
                    // click of this button takes the close path.
                    SelectedDeviceOpen = true;
                    IsConnectOK = true;
                    // Waits 500 ms after opening before the first query.
                    System.Threading.Thread.Sleep(500);                    
                    iRet = I2533CSFD.CANFD_GetFwVer(CANFD_DEVID, out FWVer);
                    if (iRet == I2533CSFD.SUCCESS)
                    {
                        DevFWVer = FWVer;
                        // The version is an integer with two decimal places: 205 gives "v2.05" and
                        // 210 gives "v2.10", the {1:00} format padding the remainder to two
                        // digits.
                        txtFWVer.Text = string.Format("v{0}.{1:00}", FWVer / 100, FWVer % 100);
                    }
                    else
                    {
                        string FailedRes = string.Format("Fail to get firmware version.[CANFD_GetFwVer, iRet=0x{0:X}]", iRet);
                        MessageBox.Show(FailedRes, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        IsConnectOK = false;
                    }

                    // From here each CAN read runs only while IsConnectOK is still true, so the
                    // first failure shows one message box and skips the remaining CAN reads.
                    if (IsConnectOK)
                    {
                        // Port 1 is queried; for each flag, a value of 1 checks the box and any
                        // other value clears it.
                        iRet = I2533CSFD.CANFD_GetCANOPMode(CANFD_DEVID, 1, out module_opmode, out module_isomode);
                        if (iRet == I2533CSFD.SUCCESS)
                        {
                            if (module_opmode == 1)
                            {
                                chkP1CANMode.Checked = true;
                            }
                            else
                            {
                                chkP1CANMode.Checked = false;
                            }

                            if (module_isomode == 1)
                            {
                                chkP1NonISO.Checked = true;
                            }
                            else
                            {
                                chkP1NonISO.Checked = false;
                            }
                        }
                        else
                        {
                            string FailedRes = string.Format("Fail to get operation mode.[CANFD_GetCANOPMode, iRet=0x{0:X}]", iRet);
                            MessageBox.Show(FailedRes, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            IsConnectOK = false;
                        }
                    }

                    if (IsConnectOK)
                    {
                        // Rates come back as integers shown divided by 1000 with three decimals,
                        // and sample points divided by 100 with two: 500000 shows "500.000" and
                        // 8750 shows "87.50". btnSetCANPort_Click multiplies back by the same
                        // factors.
                        iRet = I2533CSFD.CANFD_GetCANADBaudRate(CANFD_DEVID, 1, out can_adb_arbi, out can_adb_data, out can_adb_sp_arbi, out can_adb_sp_data);
                        if (iRet == I2533CSFD.SUCCESS)
                        {
                            txtP1Arbitration.Text = string.Format("{0:F3}", can_adb_arbi/1000.0);
                            txtP1DataPhase.Text = string.Format("{0:F3}", can_adb_data/1000.0);

                            txtP1ArbitrationSP.Text = string.Format("{0:F2}", can_adb_sp_arbi/100.0);
                            txtP1DataPhaseSP.Text = string.Format("{0:F2}", can_adb_sp_data/100.0);
                        }
                        else
                        {
                            string FailedRes = string.Format("Fail to get A/D baudrate.[CANFD_GetCANADBaudRate, iRet=0x{0:X}]", iRet);
                            MessageBox.Show(FailedRes, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            IsConnectOK = false;
                        }
                    }

                    if (IsConnectOK)
                    {
                        iRet = I2533CSFD.CANFD_GetDipSwStatus(CANFD_DEVID, out dip_arbitration, out dip_dataphase, out dip_useswsetting, out dip_groupid, out dip_initpin);
                        if (iRet == I2533CSFD.SUCCESS)
                        {
                            // With the software setting selected, the current-rate boxes repeat
                            // the values from CANFD_GetCANADBaudRate above, which is why that read
                            // must come first.
                            if (dip_useswsetting == 1)
                            {
                                txtCurrCANBaudrate.Text = "by Utility";
                                txtCurrArbitration_P1.Text = string.Format("{0:F3}", can_adb_arbi / 1000.0);
                                txtCurrDataPhase_P1.Text = string.Format("{0:F3}", can_adb_data / 1000.0);
                            }
                            else
                            {
                                txtCurrCANBaudrate.Text = "by dip switch";
                                // Otherwise the switch codes map to fixed text. Arbitration codes
                                // 0x00 to 0x07 give "10" through "1000", and any code outside that
                                // range shows "N/A".
                                switch(dip_arbitration)
                                {
                                    case 0x00: txtCurrArbitration_P1.Text = "10"; break;
                                    case 0x01: txtCurrArbitration_P1.Text = "20"; break;
                                    case 0x02: txtCurrArbitration_P1.Text = "50"; break;
                                    case 0x03: txtCurrArbitration_P1.Text = "125"; break;
                                    case 0x04: txtCurrArbitration_P1.Text = "250"; break;
                                    case 0x05: txtCurrArbitration_P1.Text = "500"; break;
                                    case 0x06: txtCurrArbitration_P1.Text = "800"; break;
                                    case 0x07: txtCurrArbitration_P1.Text = "1000"; break;
                                    default: txtCurrArbitration_P1.Text = "N/A"; break;
                                }                            

                                // The data-phase table is separate and differs from the
                                // arbitration one: code 0x03 shows "500" here but "125" above.
                                // Codes above 0x07 show "N/A".
                                switch (dip_dataphase)
                                {
                                    case 0x00: txtCurrDataPhase_P1.Text = "100"; break;
                                    case 0x01: txtCurrDataPhase_P1.Text = "125"; break;
                                    case 0x02: txtCurrDataPhase_P1.Text = "250"; break;
                                    case 0x03: txtCurrDataPhase_P1.Text = "500"; break;
                                    case 0x04: txtCurrDataPhase_P1.Text = "800"; break;
                                    case 0x05: txtCurrDataPhase_P1.Text = "1000"; break;
                                    case 0x06: txtCurrDataPhase_P1.Text = "2000"; break;
                                    case 0x07: txtCurrDataPhase_P1.Text = "3000"; break;
                                    default: txtCurrDataPhase_P1.Text = "N/A"; break;
                                }
                            }

                            // The group ID is shown in decimal.
                            txtGroupID.Text = string.Format("{0}", dip_groupid);
                        }
                        else
                        {
                            string FailedRes = string.Format("Fail to get dip switch value.[CANFD_GetDipSwStatus, iRet=0x{0:X}]", iRet);
                            MessageBox.Show(FailedRes, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            IsConnectOK = false;
                        }
                    }

                    if (IsConnectOK)
                    {
                        // The out arguments are form fields, not locals. CAN1RejectRFS and
                        // CAN1RejectRFE keep the device's reject flags for
                        // btnSetRejectRTR_P1_Click, and the two list sizes are stored alongside
                        // them.
                        iRet = I2533CSFD.CANFD_GetCANGlobalFilter(CANFD_DEVID, 1, out CAN1RejectRFS, out CAN1RejectRFE, out CAN1STDFIDListSize, out CAN1EXTFIDListSize);
                        if (iRet == I2533CSFD.SUCCESS)
                        {
                            if (CAN1RejectRFS == 1)
                            {
                                chkRejectSTD_P1.Checked = true;
                            }
                            else
                            {
                                chkRejectSTD_P1.Checked = false;
                            }

                            if (CAN1RejectRFE == 1)
                            {
                                chkRejectEXT_P1.Checked = true;
                            }
                            else
                            {
                                chkRejectEXT_P1.Checked = false;
                            }
                        }
                        else
                        {
                            string FailedRes = string.Format("Fail to get CAN global settings.[CANFD_GetCANGlobalFilter, iRet=0x{0:X}]", iRet);
                            MessageBox.Show(FailedRes, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            IsConnectOK = false;
                        }
                    }

                    // Ethernet settings and the operation-setting group are available only from
                    // firmware v2.00 (200) on, and like the reads above they are skipped after
                    // any earlier failure.
                    if (IsConnectOK && (DevFWVer >= 200))
                    {
                        // Unlike the CAN reads, the Ethernet reads below are not chained on
                        // IsConnectOK. Each one runs even if the one before it failed, so several
                        // message boxes can appear in a row; any failure still leaves the
                        // connection unconfirmed.
                        iRet = I2533CSFD.CANFD_GetETHAppMode(CANFD_DEVID, out AppMode, out ETHFlags);
                        if (iRet == I2533CSFD.SUCCESS)
                        {
                            // Combo index 0 means the static-IP bit is set and index 1 means it
                            // is clear.
                            if ((ETHFlags & I2533CSFD.ETH_FLAG_STAIP) == I2533CSFD.ETH_FLAG_STAIP)
                            {
                                cboAddressType.SelectedIndex = 0;
                            }
                            else
                            {
                                cboAddressType.SelectedIndex = 1;
                            }

                            // Index 1 when the search flag is set, index 0 when it is clear.
                            if ((ETHFlags & I2533CSFD.ETH_FLAG_SRDEVICE) == I2533CSFD.ETH_FLAG_SRDEVICE)
                            {
                                cboUDPSearch.SelectedIndex = 1;
                            }
                            else
                            {
                                cboUDPSearch.SelectedIndex = 0;
                            }

                            // An unrecognised application mode falls back to combo index 0, the
                            // same index as APCI_UDP.
                            switch(AppMode)
                            {
                                case (ushort)I2533CSFD.CANFD_APP_MODE.APCI_UDP: 
                                    cboCommMethod.SelectedIndex = 0; 
                                    break;
                                case (ushort)I2533CSFD.CANFD_APP_MODE.TCP_SERVER:
                                    cboCommMethod.SelectedIndex = 1;
                                    break;
                                case (ushort)I2533CSFD.CANFD_APP_MODE.TCP_CLIENT:
                                    cboCommMethod.SelectedIndex = 2;
                                    break;
                                default:
                                    cboCommMethod.SelectedIndex = 0; 
                                    break;
                            } 
                        }
                        else
                        {
                            string FailedRes = string.Format("Fail to get ETH application mode & flags.[CANFD_GetETHAppMode, iRet=0x{0:X}]", iRet);
                            MessageBox.Show(FailedRes, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            IsConnectOK = false;
                        }

                        // IP, gateway and mask arrive as 32-bit integers whose most significant
                        // byte is the first octet.
                        iRet = I2533CSFD.CANFD_GetETHIPGWMask(CANFD_DEVID, out iIP, out iGateway, out iMask);
                        if (iRet == I2533CSFD.SUCCESS)
                        {
                            din_ip_addr = BitConverter.GetBytes(iIP);
                            if (BitConverter.IsLittleEndian)
                            {
                                Array.Reverse(din_ip_addr);
                            }
                            tx_ip_net = new IPAddress(din_ip_addr);
                            txtIP.Text = tx_ip_net.ToString();

                            // The gateway and then the mask get the same conversion, reusing
                            // din_ip_addr and tx_ip_net.
                            din_ip_addr = BitConverter.GetBytes(iGateway);
                            if (BitConverter.IsLittleEndian)
                            {
                                Array.Reverse(din_ip_addr);
                            }
                            tx_ip_net = new IPAddress(din_ip_addr);
                            txtGateway.Text = tx_ip_net.ToString();

                            din_ip_addr = BitConverter.GetBytes(iMask);
                            if (BitConverter.IsLittleEndian)
                            {
                                Array.Reverse(din_ip_addr);
                            }
                            tx_ip_net = new IPAddress(din_ip_addr);
                            txtMask.Text = tx_ip_net.ToString();
                        }
                        else
                        {
                            string FailedRes = string.Format("Fail to get ETH IP, Gateway, Mask.[CANFD_GetETHIPGWMask, iRet=0x{0:X}]", iRet);
                            MessageBox.Show(FailedRes, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            IsConnectOK = false;
                        }

                        // The MAC address is split over two words, each carrying three bytes in
                        // its low 24 bits.
                        iRet = I2533CSFD.CANFD_GetETHMAC(CANFD_DEVID, out MACADDR1, out MACADDR2);
                        if (iRet == I2533CSFD.SUCCESS)
                        {
                            // Bytes are taken least significant first: MACADDR1 = 0x00332211 fills
                            // entries 0 to 2 with 11, 22, 33, and MACADDR2 fills entries 3 to 5
                            // the same way. byDefaultMAC and strDefaultMAC are form fields, so the
                            // value read here stays available after this method returns.
                            byDefaultMAC[0] = (byte)((MACADDR1 >> 0) & 0xFF);
                            byDefaultMAC[1] = (byte)((MACADDR1 >> 8) & 0xFF);
                            byDefaultMAC[2] = (byte)((MACADDR1 >> 16) & 0xFF);
                            byDefaultMAC[3] = (byte)((MACADDR2 >> 0) & 0xFF);
                            byDefaultMAC[4] = (byte)((MACADDR2 >> 8) & 0xFF);
                            byDefaultMAC[5] = (byte)((MACADDR2 >> 16) & 0xFF);
                            strDefaultMAC = ByteArrayToHexString(byDefaultMAC);
                            txtMAC.Text = strDefaultMAC;
                        }
                        else
                        {
                            string FailedRes = string.Format("Fail to get ETH MAC address.[CANFD_GetETHMAC, iRet=0x{0:X}]", iRet);
                            MessageBox.Show(FailedRes, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            IsConnectOK = false;
                        }

                        // aAliasName is a 20-byte buffer that the call fills in place, not through
                        // an out parameter.
                        iRet = I2533CSFD.CANFD_GetETHAliasName(CANFD_DEVID, aAliasName);
                        if (iRet == I2533CSFD.SUCCESS)
                        {
                            txtAliasName.Text = ByteArrayToString(aAliasName);
                        }
                        else
                        {
                            string FailedRes = string.Format("Fail to get ETH Alias Name.[CANFD_GetETHAliasName, iRet=0x{0:X}]", iRet);
                            MessageBox.Show(FailedRes, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            IsConnectOK = false;
                        }

                        iRet = I2533CSFD.CANFD_GetETHRIPPort(CANFD_DEVID, out iRIP, out iRPORT);
                        if (iRet == I2533CSFD.SUCCESS)
                        {
                            // The remote IP uses the same byte-order conversion as the local
                            // address; the port is shown in decimal.
                            din_rip_addr = BitConverter.GetBytes(iRIP);
                            if (BitConverter.IsLittleEndian)
                            {
                                Array.Reverse(din_rip_addr);
                            }
                            tx_rip_net = new IPAddress(din_rip_addr);
                            txtRemoteIP.Text = tx_rip_net.ToString();
                            txtRemotePort.Text = iRPORT.ToString();
                        }
                        else
                        {
                            string FailedRes = string.Format("Fail to get ETH Remote IP and port.[CANFD_GetETHRIPPort, iRet=0x{0:X}]", iRet);
                            MessageBox.Show(FailedRes, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            IsConnectOK = false;
                        }

                        iRet = I2533CSFD.CANFD_GetETHLocalPort(CANFD_DEVID, out iLPORT);
                        if (iRet == I2533CSFD.SUCCESS)
                        {
                            txtCommPort.Text = iLPORT.ToString();
                        }
                        else
                        {
                            string FailedRes = string.Format("Fail to get ETH local port.[CANFD_GetETHLocalPort, iRet=0x{0:X}]", iRet);
                            MessageBox.Show(FailedRes, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            IsConnectOK = false;
                        }

                        // The timeout and, below, the tx interval are shown as read, with no
                        // scaling.
                        iRet = I2533CSFD.CANFD_GetETHCmdTimeout(CANFD_DEVID, out iCTO);
                        if (iRet == I2533CSFD.SUCCESS)
                        {
                            txtCommTimeout.Text = iCTO.ToString();
                        }
                        else
                        {
                            string FailedRes = string.Format("Fail to get ETH command timeout value.[CANFD_GetETHCmdTimeout, iRet=0x{0:X}]", iRet);
                            MessageBox.Show(FailedRes, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            IsConnectOK = false;
                        }

                        iRet = I2533CSFD.CANFD_GetETHCmdTxPeriod(CANFD_DEVID, out iCTPRD);
                        if (iRet == I2533CSFD.SUCCESS)
                        {
                            txtTxInterval.Text = iCTPRD.ToString();
                        }
                        else
                        {
                            string FailedRes = string.Format("Fail to get ETH command tx interval.[CANFD_GetETHCmdTxPeriod, iRet=0x{0:X}]", iRet);
                            MessageBox.Show(FailedRes, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            IsConnectOK = false;
                        }
                    }
                }
                else
                {
                    // When the open itself fails, SelectedDeviceOpen and IsConnectOK both stay
                    // false and the form stays in the selection state.
                    string FailedRes = string.Format("Fail to open device.[CANFD_OpenDevice, iRet=0x{0:X}]", iRet);
                    MessageBox.Show(FailedRes, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }               

                // Reached with IsConnectOK true only when the open and every read that ran
                // succeeded. On firmware below 200 the Ethernet reads never ran, so they don't
                // count.
                if (IsConnectOK)
                {
                    tabControl1.Enabled = true;

                    cboModuleName.Enabled = false;
                    btnRefresh.Enabled = false;
                    btnConnect.Text = "Disconnect";
                    btnConnect.Enabled = true;
                    // Resets the query combo to index 0, the CAN status query in btnSend_Click.
                    cboConfigOption.SelectedIndex = 0;
                    lstResponse.Items.Clear();

                    tabControl1.SelectedIndex = 0;
                    tabctlCANIDlist_P1.SelectedIndex = 0;

                    // Both filter lists start empty on each connect: the grid, its backing
                    // DataTable and the frame array are cleared, and the row counters are reset. A
                    // selected row number of -1 means no row is selected.
                    dgvSTDCANID_P1.Rows.Clear();
                    DataTable_CAN1STDDGV.Rows.Clear();
                    // CAN1STDFrame must hold at least MAX_CANFT entries and CAN1EXTFrame at least
                    // MAX_CANFT/2, the counts these two loops fill.
                    for (int row = 0; row < I2533CSFD.MAX_CANFT; row++)
                    {
                        CAN1STDFrame[row] = new CANFilterListFrame();
                    }
                    CAN1STDDGV_RowNo = 0;
                    CAN1STDDGV_SelectedRowNo = -1;

                    dgvEXTCANID_P1.Rows.Clear();
                    DataTable_CAN1EXTDGV.Rows.Clear();
                    for (int row = 0; row < I2533CSFD.MAX_CANFT/2; row++)
                    {
                        CAN1EXTFrame[row] = new CANFilterListFrame();
                    }
                    CAN1EXTDGV_RowNo = 0;
                    CAN1EXTDGV_SelectedRowNo = -1;

                    // The operation-setting group uses the same firmware-200 threshold as the
                    // Ethernet reads, so on older firmware it stays disabled and its boxes were
                    // never loaded.
                    if (DevFWVer >= 200)
                    {
                        grpOperationSetting.Enabled = true;
                    }
                    else
                    {
                        grpOperationSetting.Enabled = false;
                    }
                }
            }
            // Re-enabled on every path, including a failed open, where the button text still reads
            // "Connect".
            btnConnect.Enabled = true;
        }

        /// <summary>
        /// Runs the query chosen in cboConfigOption and writes the result lines to lstResponse,
        /// which is cleared first. Errors go into the list as text, not into a message box.
        /// </summary>
        private void btnSend_Click(object sender, EventArgs e)
        {
            int iRet = 0;
            int cmd_idx = 0;

            ushort can1_fps = 0;

            uint can1_status = 0;
            uint can1_serr = 0;
            uint can1_bufst = 0;
            string strTemp = "";

            btnSend.Enabled = false;

            lstResponse.Items.Clear();
            cmd_idx = cboConfigOption.SelectedIndex;
            switch (cmd_idx)
            {
                case 0: /* get can status */
                    // Status, error counter and buffer status are each printed as eight hex
                    // digits.
                    iRet = I2533CSFD.CANFD_GetCANStatus(CANFD_DEVID, 1, out can1_status, out can1_serr, out can1_bufst);
                    if (iRet == I2533CSFD.SUCCESS)
                    {
                        strTemp = string.Format("CAN1 Status = 0x{0:X8}", can1_status);
                        lstResponse.Items.Add(strTemp);
                        strTemp = string.Format("CAN1 Error Counter = 0x{0:X8}", can1_serr);
                        lstResponse.Items.Add(strTemp);
                        strTemp = string.Format("CAN1 Buffer Status = 0x{0:X8}", can1_bufst);
                        lstResponse.Items.Add(strTemp);
                    }
                    else
                    {
                        strTemp = string.Format("Get CAN1 Status error, iRet=0x{0:X}", iRet);
                        lstResponse.Items.Add(strTemp);
                    }
                    break;
                case 1: /* get can rx frame per sec */
                    iRet = I2533CSFD.CANFD_GetCANRxFramePerSec(CANFD_DEVID, 1, out can1_fps);
                    if (iRet == I2533CSFD.SUCCESS)
                    {
                        strTemp = string.Format("CAN1 Rx FPS = {0}", can1_fps);
                        lstResponse.Items.Add(strTemp);
                    }
                    else
                    {
                        strTemp = string.Format("Get CAN1 Rx FPS error, iRet=0x{0:X}", iRet);
                        lstResponse.Items.Add(strTemp);
                    }
                    break;
                case 2:
                    // After a successful reset the method waits 500 ms and calls btnConnect_Click.
                    // The device is still marked open, so that call takes the close path and the
                    // form ends up disconnected, needing a new connect. A failed reset adds
                    // nothing to lstResponse.
                    iRet = I2533CSFD.CANFD_ResetModule(CANFD_DEVID);
                    if(iRet == I2533CSFD.SUCCESS)
                    {
                        System.Threading.Thread.Sleep(500);
                        btnConnect_Click(null, null);
                    }
                    break;
                // Indices above 2 do nothing.
                default :
                    break;
            }
            
            btnSend.Enabled = true;
        }

        /// <summary>
        /// Writes port 1's mode flags and then its baud rates and sample points from the form's
        /// controls. CAN_OP_SET starts true, so the mode write always runs; the rate write runs
        /// only if the mode write succeeded.
        /// </summary>
        private void btnSetCANPort_Click(object sender, EventArgs e)
        {
            int iRet = 0;
            bool CAN_OP_SET = true;

            ushort can1_mode = 0;
            ushort can1_iso = 0;
            uint can1_adb_arbi = 0;
            uint can1_adb_data = 0;
            ushort can1_adb_sp_arbi = 0;
            ushort can1_adb_sp_data = 0;

            btnSetCANPort.Enabled = false;

            if (CAN_OP_SET == true)
            {
                // Checkbox states become 1 or 0, the same encoding the connect handler reads back.
                if (chkP1CANMode.Checked == true)
                {
                    can1_mode = 1;
                }
                else
                {
                    can1_mode = 0;
                }
                if (chkP1NonISO.Checked == true)
                {
                    can1_iso = 1;
                }
                else
                {
                    can1_iso = 0;
                }

                iRet = I2533CSFD.CANFD_SetCANOPMode(CANFD_DEVID, 1, can1_mode, can1_iso);
                if (iRet != I2533CSFD.SUCCESS)
                {
                    string strTemp = string.Format("Set CAN Port1 operation mode and non-iso mode error. [CANFD_SetCANOPMode, iRet=0x{0:X}].", iRet);
                    MessageBox.Show(strTemp, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    CAN_OP_SET = false;
                }
            }

            if (CAN_OP_SET == true)
            {
                // Reverses the read-side scaling: "500" becomes 500000 and "87.5" becomes 8750.
                // Text that is not a number, or that is negative or too large to convert, sets the
                // arbitration rate to 0, which the range check below rejects.
                try
                {
                    // Convert.ToUInt32 and Convert.ToUInt16 round the scaled value to the nearest
                    // integer instead of truncating it.
                    can1_adb_arbi = Convert.ToUInt32(Convert.ToSingle(txtP1Arbitration.Text) * 1000.0);
                    can1_adb_data = Convert.ToUInt32(Convert.ToSingle(txtP1DataPhase.Text) * 1000.0);
                    can1_adb_sp_arbi = Convert.ToUInt16(Convert.ToSingle(txtP1ArbitrationSP.Text) * 100.0);
                    can1_adb_sp_data = Convert.ToUInt16(Convert.ToSingle(txtP1DataPhaseSP.Text) * 100.0);
                }
                catch (Exception ex) when (ex is FormatException || ex is OverflowException)
                {
                    can1_adb_arbi = 0;
                }
                // Accepted ranges in device units: arbitration above 5000 and up to 2000000 (text
                // above 5 up to 2000), and data phase above 100000 and up to 12000000 (text above
                // 100 up to 12000). Each sample point must be 1 to 10000 (text 0.01 to 100.00).
                // For example, "500", "2000" and "87.5" pass.
                if ((can1_adb_arbi > 5000) && (can1_adb_arbi <= 2000000) &&
                    (can1_adb_data > 100000) && (can1_adb_data <= 12000000) &&
                    (can1_adb_sp_arbi > 0) && (can1_adb_sp_arbi <= 10000) &&
                    (can1_adb_sp_data > 0) && (can1_adb_sp_data <= 10000))
                {
                    iRet = I2533CSFD.CANFD_SetCANADBaudRate(CANFD_DEVID, 1, can1_adb_arbi, can1_adb_data, can1_adb_sp_arbi, can1_adb_sp_data);
                    if (iRet != I2533CSFD.SUCCESS)
                    {
                        string strTemp = string.Format("Set CAN Port1 baudrate error. [CANFD_SetCANADBaudRate, iRet=0x{0:X}].", iRet);
                        MessageBox.Show(strTemp, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        CAN_OP_SET = false;
                    }
                }
                else
                {
                    // One message covers every out-of-range case, sample points included, without
                    // naming the box at fault.
                    string strTemp = string.Format("Port1 arbitration or data phase baudrate error.");
                    MessageBox.Show(strTemp, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    CAN_OP_SET = false;
                }                    
            }            
            
            btnSetCANPort.Enabled = true;
        }

        /// <summary>
        /// Copies the two reject checkboxes into the shared CAN1RejectRFS and CAN1RejectRFE fields
        /// and writes them to port 1. The fields change before the call, so after a failure they
        /// hold the requested values, not the device's. A failure is shown as an information box.
        /// </summary>
        private void btnSetRejectRTR_P1_Click(object sender, EventArgs e)
        {
            int iRet = 0;

            btnSetRejectRTR_P1.Enabled = false;

            if (chkRejectSTD_P1.Checked)
            {
                CAN1RejectRFS = 1;
            }
            else
            {
                CAN1RejectRFS = 0;
            }

            if (chkRejectEXT_P1.Checked)
            {
                CAN1RejectRFE = 1;
            }
            else
            {
                CAN1RejectRFE = 0;
            }

            iRet = I2533CSFD.CANFD_SetCANGlobalFilter(CANFD_DEVID, 1, CAN1RejectRFS, CAN1RejectRFE);
            if (iRet != I2533CSFD.SUCCESS)
            {
                MessageBox.Show(string.Format("CANFD_SetCANGolbalFilter Port1 error, iRet=0x{0:X}", iRet), "Info.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            btnSetRejectRTR_P1.Enabled = true;
        }

        /// <summary>
        /// Swallows every key except backspace (character 8), a hex digit in either case, or a
        /// comma, by marking the event handled so the character never reaches the box.
        /// </summary>
        private void txtStartSTDID_P1_KeyPress(object sender, KeyPressEventArgs e)
        {
            char ch = e.KeyChar;

            if (ch != 8 && (ch < 'a' || ch > 'f') && (ch < 'A' || ch > 'F') && (ch < '0' || ch > '9') && ch != ',')
            {
                e.Handled = true;
            } 
        }

        private void txtStartSTDID_P1_TextChanged(object sender, EventArgs e)
        {
            // Upper-cases the hex text as it is typed. Assigning Text moves the caret, so it is
            // put back at the end to let typing continue.
            txtStartSTDID_P1.Text = txtStartSTDID_P1.Text.ToUpper();
            txtStartSTDID_P1.SelectionStart = txtStartSTDID_P1.Text.Length;          
        }

        private void txtEndSTDID_P1_TextChanged(object sender, EventArgs e)
        {
            // Same upper-casing and caret handling for the end box.
            txtEndSTDID_P1.Text = txtEndSTDID_P1.Text.ToUpper();
            txtEndSTDID_P1.SelectionStart = txtEndSTDID_P1.Text.Length;
        }

        /// <summary>
        /// On leaving the start box, a start above the 11-bit maximum is clamped to 7FF. A start
        /// that is greater than the end pushes the end to 7FF, so start never ends up above end.
        /// When either box is empty or not hex, both are left as they are for the add button to
        /// report.
        /// </summary>
        private void txtStartSTDID_P1_Leave(object sender, EventArgs e)
        {
            uint nstart, nend;
            if (!TryReadIDRange(txtStartSTDID_P1, txtEndSTDID_P1, out nstart, out nend))
            {
                return;
            }
            // Both checks compare the values read on entry, before either box is rewritten. For
            // example, start 900 with end 100 sets both boxes to 7FF.
            if(nstart > (uint)I2533CSFD.SID.MAX)
            {
                txtStartSTDID_P1.Text = "7FF";
            }
            if(nstart >nend)
            {               
                txtEndSTDID_P1.Text = "7FF";
            }
            // Pads to three digits, so "5" becomes "005"; a box already set to "7FF" is unchanged.
            txtStartSTDID_P1.Text = txtStartSTDID_P1.Text.PadLeft(3, '0');            
        }

        /// <summary>
        /// Mirror of the start handler: an end above the 11-bit maximum is clamped to 7FF, and an
        /// end below the start pulls the start down to 000. Both checks use the values read before
        /// any rewrite, so start 500 with end 100 sets the start to 000. The end text is then
        /// padded to three digits.
        /// </summary>
        private void txtEndSTDID_P1_Leave(object sender, EventArgs e)
        {
            uint nstart, nend;
            if (!TryReadIDRange(txtStartSTDID_P1, txtEndSTDID_P1, out nstart, out nend))
            {
                return;
            }
            if (nend > (uint)I2533CSFD.SID.MAX)
            {
                txtEndSTDID_P1.Text = "7FF";
            }
            if (nstart > nend)
            {
                txtStartSTDID_P1.Text = "000";
            }
            txtEndSTDID_P1.Text = txtEndSTDID_P1.Text.PadLeft(3, '0');
        }

        private void txtStartEXTID_P1_TextChanged(object sender, EventArgs e)
        {
            txtStartEXTID_P1.Text = txtStartEXTID_P1.Text.ToUpper();
            txtStartEXTID_P1.SelectionStart = txtStartEXTID_P1.Text.Length; 
        }

        private void txtEndEXTID_P1_TextChanged(object sender, EventArgs e)
        {
            txtEndEXTID_P1.Text = txtEndEXTID_P1.Text.ToUpper();
            txtEndEXTID_P1.SelectionStart = txtEndEXTID_P1.Text.Length; 
        }

        /// <summary>
        /// Extended-ID counterpart of the standard start handler, using 1FFFFFFF as the clamp and
        /// padding to eight digits. Start 20000000 with end 100 sets both boxes to 1FFFFFFF.
        /// </summary>
        private void txtStartEXTID_P1_Leave(object sender, EventArgs e)
        {
            uint nstart, nend;
            if (!TryReadIDRange(txtStartEXTID_P1, txtEndEXTID_P1, out nstart, out nend))
            {
                return;
            }
            if (nstart > (uint)I2533CSFD.EID.MAX)
            {
                txtStartEXTID_P1.Text = "1FFFFFFF";
            }
            if (nstart > nend)
            {
                txtEndEXTID_P1.Text = "1FFFFFFF";
            }
            txtStartEXTID_P1.Text = txtStartEXTID_P1.Text.PadLeft(8, '0'); 
        }

        /// <summary>
        /// Extended-ID counterpart of the standard end handler: it clamps to 1FFFFFFF, resets the
        /// start to 00000000 when it exceeds the end, and pads to eight digits.
        /// </summary>
        private void txtEndEXTID_P1_Leave(object sender, EventArgs e)
        {
            uint nstart, nend;
            if (!TryReadIDRange(txtStartEXTID_P1, txtEndEXTID_P1, out nstart, out nend))
            {
                return;
            }
            if (nend > (uint)I2533CSFD.EID.MAX)
            {
                txtEndEXTID_P1.Text = "1FFFFFFF";
            }
            if (nstart > nend)
            {
                txtStartEXTID_P1.Text = "00000000";
            }
            txtEndEXTID_P1.Text = txtEndEXTID_P1.Text.PadLeft(8, '0'); 
        }

        /// <summary>
        /// Adds the standard-ID range in the two text boxes to the port 1 list, or selects the
        /// existing row if the same range is already there. The list stays sorted by start ID: the
        /// DataTable is sorted and copied, then CAN1STDFrame and the grid are rebuilt from it row
        /// by row. Nothing is sent to the device here.
        /// </summary>
        private void btnAddSTDID_P1_Click(object sender, EventArgs e)
        {
            uint nstart, nend;
            uint nmatch = 0;
            bool IsRowDup;
            CANFilterListFrame addstdid = new CANFilterListFrame();
            // CAN1STDDGV_RowNo counts stored rows; once it reaches MAX_CANFT no more ranges are
            // accepted.
            if (CAN1STDDGV_RowNo < I2533CSFD.MAX_CANFT)
            {
                 if (!TryReadIDRange(txtStartSTDID_P1, txtEndSTDID_P1, out nstart, out nend))
                 {
                     MessageBox.Show("Invalid CAN ID", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                     return;
                 }
                 IsRowDup = false;
                 // A duplicate has the same numeric start and end, so "7F" and "07F" match.
                 // Overlapping but different ranges are added as separate rows.
                 for (uint i = 0; i < CAN1STDDGV_RowNo; i++)
                 {
                     if((nstart==CAN1STDFrame[i].CANID_Start)&&(nend==CAN1STDFrame[i].CANID_End))
                     {
                         IsRowDup = true;
                         nmatch = i;
                     }
                 }
                 if (IsRowDup == false)
                 {
                     addstdid.CANID_Start = nstart;
                     addstdid.CANID_End = nend;
                     addstdid.str_canid_start = txtStartSTDID_P1.Text;
                     addstdid.str_canid_end = txtEndSTDID_P1.Text;

                     // The columns are hex start, hex end, decimal start and decimal end. The last
                     // two are unboxed with (uint) further down, so they must hold uint values.
                     DataTable_CAN1STDDGV.Rows.Add(addstdid.str_canid_start, addstdid.str_canid_end, addstdid.CANID_Start, addstdid.CANID_End);

                     CAN1STDDGV_RowNo++;

                     // DefaultView.ToTable returns a new table in sorted order, which replaces the
                     // field; later adds and the rebuild loop read that sorted copy.
                     DataTable_CAN1STDDGV.DefaultView.Sort = "From CAN ID(dec) ASC";
                     DataTable_CAN1STDDGV = DataTable_CAN1STDDGV.DefaultView.ToTable();

                     dgvSTDCANID_P1.Rows.Clear();
                     for (int i = 0; i < CAN1STDDGV_RowNo; i++)
                     {
                         // CAN1STDFrame is overwritten in sorted order, so its indices match the
                         // grid rows.
                         CAN1STDFrame[i].str_canid_start = (string)DataTable_CAN1STDDGV.Rows[i][0];
                         CAN1STDFrame[i].str_canid_end = (string)DataTable_CAN1STDDGV.Rows[i][1];
                         CAN1STDFrame[i].CANID_Start = (uint)DataTable_CAN1STDDGV.Rows[i][2];
                         CAN1STDFrame[i].CANID_End = (uint)DataTable_CAN1STDDGV.Rows[i][3];

                         // The new range is looked up again because sorting moves it, so nmatch
                         // ends as its sorted index. For example, adding 100-1FF to a list holding
                         // 000-0FF and 200-2FF places it at index 1.
                         if ((nstart == CAN1STDFrame[i].CANID_Start) && (nend == CAN1STDFrame[i].CANID_End))
                         {
                             nmatch = (uint)i;
                         }

                         // The first grid column shows the row index.
                         dgvSTDCANID_P1.Rows.Add(i, CAN1STDFrame[i].str_canid_start, CAN1STDFrame[i].str_canid_end);
                     }
                 }
                 // Selects the newly added row, or the existing matching row for a duplicate, and
                 // records its index in CAN1STDDGV_SelectedRowNo.
                 dgvSTDCANID_P1.CurrentCell = dgvSTDCANID_P1.Rows[(int)nmatch].Cells[0];
                 CAN1STDDGV_SelectedRowNo = (int)nmatch;
                 if (dgvSTDCANID_P1.RowCount == 1)
                 {
                     CAN1STDDGV_SelectedRowNo = 0;
                 }                
                              
            }
            else
            {
                // Reached when the list is full; the text boxes keep what was entered.
                MessageBox.Show(string.Format("Maximum support {0} CAN standard IDs.", I2533CSFD.MAX_CANFT), "Info.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);                
            }
        }
    }
}
