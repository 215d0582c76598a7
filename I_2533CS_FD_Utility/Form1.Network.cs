/*
 * Handles the main form's buttons that write a CAN FD module's Ethernet settings through the
 * I2533CSFD library and restore its defaults, and disposes the form. The apply handler first
 * checks every typed field. It then makes eight setter calls in a fixed order, all to CANFD_DEVID,
 * each guarded by one shared bOK flag, so the first failing call shows its return code and skips
 * the rest. Text is turned into numbers by ConvertIpToUInt32, HexStringToByteArray and
 * Convert.ToUInt16. Both handlers disable their own button while they run and enable it again at
 * the end.
 */
using System;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using I2533CSFD_Net;

namespace I_2533CS_FD_Utility
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is the form's designer container and can be null when the form holds
            // none, so only a non-null one is disposed; base.Dispose runs in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Writes the mode and flags, then IP/gateway/mask, MAC, alias, remote IP/port, local port,
        /// command timeout and tx interval, in that order. Calls that already succeeded are not
        /// undone when a later one fails, so the module can keep a mix of new and old values. Only
        /// a run where every step succeeds shows the success box.
        /// </summary>
        private void btnSetNetwork_Click(object sender, EventArgs e)
        {
            int iRet = 0;
            bool bOK = true;
            // 禁用更改按钮
            // Disable apply button
            btnSetNetwork.Enabled = false;

            // 检查输入
            // Check the typed values first, so that a value that can't be sent stops the apply
            // before anything is written to the module.
            if (bOK == true)
            {
                IPAddress ipValue;
                UInt16 u16Value;

                // The || chain stops at the first bad field. ipValue and u16Value are thrown away,
                // because later steps convert the text again. Port, timeout and interval must fit
                // 0..65535, so "70000" or "-1" is rejected here.
                if (!IPAddress.TryParse(txtIP.Text, out ipValue) || !IPAddress.TryParse(txtGateway.Text, out ipValue) ||
                    !IPAddress.TryParse(txtMask.Text, out ipValue) || !IPAddress.TryParse(txtRemoteIP.Text, out ipValue) ||
                    !Regex.IsMatch(txtMAC.Text, MACPattern) ||
                    !UInt16.TryParse(txtRemotePort.Text, out u16Value) || !UInt16.TryParse(txtCommPort.Text, out u16Value) ||
                    !UInt16.TryParse(txtCommTimeout.Text, out u16Value) || !UInt16.TryParse(txtTxInterval.Text, out u16Value))
                {
                    String iErrMsg = String.Format("Invalid network parameter. Nothing has been set to the module.");
                    MessageBox.Show(iErrMsg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    bOK = false;
                }
            }

            // 设置应用工作模式和选项
            // Set app mode & option
            if (bOK == true)
            {
                UInt16 u16EthCommMode = 0;
                // Flags start at zero, so every bit not set below is sent to the module as 0.
                UInt16 u16EthAppFlags = 0;

                // SelectedIndex is -1 when nothing is chosen. That value and any index above 2
                // fall to default, which gives APCI_UDP, the same as index 0.
                switch (this.cboCommMethod.SelectedIndex)
                {
                    case 0:
                        u16EthCommMode = (UInt16)I2533CSFD.CANFD_APP_MODE.APCI_UDP;
                        break;
                    case 1:
                        u16EthCommMode = (UInt16)I2533CSFD.CANFD_APP_MODE.TCP_SERVER;
                        break;
                    case 2:
                        u16EthCommMode = (UInt16)I2533CSFD.CANFD_APP_MODE.TCP_CLIENT;
                        break;
                    default:
                        u16EthCommMode = (UInt16)I2533CSFD.CANFD_APP_MODE.APCI_UDP;
                        break;
                }

                /* Bit0 {0 - MAC地址固定为当前设置；1 - MAC地址由IP地址决定} */
                if (cboAddressType.SelectedIndex == 0)
                {
                    // Only index 0 sets this bit; any other selection leaves it clear.
                    u16EthAppFlags |= I2533CSFD.ETH_FLAG_STAIP;
                }

                /* Bit4 {0 - 仅接受搜索模块指令; 1 - 本地设备连接上报和搜索模块指令} */
                if (cboUDPSearch.SelectedIndex == 1)
                {
                    // Only index 1 sets this bit; index 0 or no selection leaves it clear.
                    u16EthAppFlags |= I2533CSFD.ETH_FLAG_SRDEVICE;
                }

                iRet = I2533CSFD.CANFD_SetETHAppMode(CANFD_DEVID, u16EthCommMode, u16EthAppFlags);

                if (iRet != I2533CSFD.SUCCESS)
                {
                    // iRet is printed in hex, so 255 shows as "iRet=0xFF" and a negative code such
                    // as -1 shows as "iRet=0xFFFFFFFF".
                    String iErrMsg = String.Format("Set ETH appmode & appflags error. [CANFD_SetETHAppMode, iRet=0x{0:X}].", iRet);
                    MessageBox.Show(iErrMsg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    bOK = false;
                }
            }

            // 设置IP/GW/Mask
            // Set IP/GW/Mask value
            if (bOK == true)
            {
                UInt32 u32EthIP = 0;
                UInt32 u32EthGW = 0;
                UInt32 u32EthMask = 0;

                // Static IP address
                u32EthIP = ConvertIpToUInt32(txtIP.Text);

                // Gateway
                u32EthGW = ConvertIpToUInt32(txtGateway.Text);

                // Subnet Mask
                u32EthMask = ConvertIpToUInt32(txtMask.Text);

                // The three converted addresses go to the module in a single call, so one error
                // code covers all three.
                iRet = I2533CSFD.CANFD_SetETHIPGWMask(CANFD_DEVID, u32EthIP, u32EthGW, u32EthMask);

                if (iRet != I2533CSFD.SUCCESS)
                {
                    String iErrMsg = String.Format("Set ETH IP/GW/Mask error. [CANFD_SetETHIPGWMask, iRet=0x{0:X}].", iRet);
                    MessageBox.Show(iErrMsg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    bOK = false;
                }
            }

            // 设置MAC地址
            // Set MAC address
            if (bOK == true)
            {
                UInt32 u32EthMacH = 0;
                UInt32 u32EthMacL = 0;

                byte[] macAddress = HexStringToByteArray(txtMAC.Text);
                // Bytes 0-2 pack little-endian into the high word, so "00-14-97-0F-1B-2C" gives
                // 0x0F9700 here and 0x2C1B0F below; the check at the top makes sure that
                // macAddress holds six bytes.
                u32EthMacH = (UInt32)(macAddress[0] + (macAddress[1] << 8) + (macAddress[2] << 16));    // 前3字节表格厂家
                u32EthMacL = (UInt32)(macAddress[3] + (macAddress[4] << 8) + (macAddress[5] << 16) );   // 后3字节表示每一个模块的编号 

                // The two 24-bit halves are sent together, high word first in the argument list.
                iRet = I2533CSFD.CANFD_SetETHMAC(CANFD_DEVID, u32EthMacH, u32EthMacL);

                if (iRet != I2533CSFD.SUCCESS)
                {
                    String iErrMsg = String.Format("Set ETH MAC address error. [CANFD_SetETHMAC, iRet=0x{0:X}].", iRet);
                    MessageBox.Show(iErrMsg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    bOK = false;
                }
            }

            // 设置别名
            // Set alias name
            if (bOK == true)
            {
                // UTF-8 can use more bytes than there are characters, so "Ö1" gives 3 bytes. Empty
                // text gives an empty array.
                Byte[] EthAliasName = Encoding.UTF8.GetBytes(txtAliasName.Text);

                iRet = I2533CSFD.CANFD_SetETHAliasName(CANFD_DEVID, EthAliasName);

                if (iRet != I2533CSFD.SUCCESS)
                {
                    String iErrMsg = String.Format("Set ETH alias name error. [CANFD_SetETHAliasName, iRet=0x{0:X}].", iRet);
                    MessageBox.Show(iErrMsg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    bOK = false;
                }
            }

            // 设置目标设备IP地址和端口
            // Set remote device IP address and port
            if (bOK == true)
            {
                UInt32 u32EthRIP = 0;
                UInt16 u16EthRPort = 0;

                u32EthRIP = ConvertIpToUInt32(txtRemoteIP.Text);

                // The check at the top makes sure that the text is a whole number from 0 to 65535.
                u16EthRPort = Convert.ToUInt16(txtRemotePort.Text);

                // Remote address and port are sent in one call, so one error code covers both.
                iRet = I2533CSFD.CANFD_SetETHRIPPort(CANFD_DEVID, u32EthRIP, u16EthRPort);

                if (iRet != I2533CSFD.SUCCESS)
                {
                    String iErrMsg = String.Format("Set ETH Remote device IP/Port error. [CANFD_SetETHRIPPort, iRet=0x{0:X}].", iRet);
                    MessageBox.Show(iErrMsg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    bOK = false;
                }
            }

            // 设置本地端口
            // Set local port
            if (bOK == true)
            {
                UInt16 u16EthLPort = 0;

                // The top check parsed this text with UInt16.TryParse, so this conversion gets a
                // value already known to be in range.
                u16EthLPort = Convert.ToUInt16(txtCommPort.Text);

                iRet = I2533CSFD.CANFD_SetETHLocalPort(CANFD_DEVID, u16EthLPort);

                if (iRet != I2533CSFD.SUCCESS)
                {
                    String iErrMsg = String.Format("Set ETH local port error. [CANFD_SetETHLocalPort, iRet=0x{0:X}].", iRet);
                    MessageBox.Show(iErrMsg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    bOK = false;
                }
            }

            // 设置命令超时时间
            // Set cmd timeout
            if (bOK == true)
            {
                UInt16 u16EthCmdTimeout = 0;

                // Range is already checked at the top, so any value from 0 to 65535 is passed on
                // unchanged.
                u16EthCmdTimeout = Convert.ToUInt16(txtCommTimeout.Text);

                iRet = I2533CSFD.CANFD_SetETHCmdTimeout(CANFD_DEVID, u16EthCmdTimeout);

                if (iRet != I2533CSFD.SUCCESS)
                {
                    String iErrMsg = String.Format("Set ETH command timeout error. [CANFD_SetETHCmdTimeout, iRet=0x{0:X}].", iRet);
                    MessageBox.Show(iErrMsg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    bOK = false;
                }
            }

            // 设置命令发送间隔
            // Set cmd tx interval
            if (bOK == true)
            {
                UInt16 u16EthCmdInterval = 0;

                // Same range rule as the timeout: 0 to 65535, already checked at the top.
                u16EthCmdInterval = Convert.ToUInt16(txtTxInterval.Text);

                iRet = I2533CSFD.CANFD_SetETHCmdTxPeriod(CANFD_DEVID, u16EthCmdInterval);

                if (iRet != I2533CSFD.SUCCESS)
                {
                    String iErrMsg = String.Format("Set ETH command tx period error. [CANFD_SetETHCmdTxPeriod, iRet=0x{0:X}].", iRet);
                    MessageBox.Show(iErrMsg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    bOK = false;
                }
            }

            // bOK is still true here only when the check and all eight module calls passed.
            if (bOK == true)
            {
                String iErrMsg = String.Format("All parameters have been set to the module.");
                MessageBox.Show(iErrMsg, "OK", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            // 启用更改按钮
            // Enable apply button 
            btnSetNetwork.Enabled = true;
        }

        /// <summary>
        /// Asks for confirmation, then makes one library call that resets every module parameter.
        /// The button is re-enabled whether the user confirms, cancels or the call fails.
        /// </summary>
        private void btnSetDefault_Click(object sender, EventArgs e)
        {
            int iRet = 0;
            bool bOK = true;
            // 禁用按钮
            // Disable button
            btnSetDefault.Enabled = false;

            // 恢复所有默认参数.
            // Restore all paramters default value.
            DialogResult result = MessageBox.Show("Are you sure you want to restore all parameters to default values?", "Restore default", MessageBoxButtons.YesNo);
            // Only Yes sends the reset; No or closing the box skips straight to re-enabling the
            // button.
            if (result == DialogResult.Yes)
            {
                if(bOK == true)
                {
                     // A non-SUCCESS code shows the error box in hex and stops the success
                     // message.
                     iRet = I2533CSFD.CANFD_SetDefaultParameter(CANFD_DEVID);

                    if (iRet != I2533CSFD.SUCCESS)
                    {
                        String iErrMsg = String.Format("Restore default timeout error. [CANFD_SetDefaultParameter, iRet=0x{0:X}].", iRet);
                        MessageBox.Show(iErrMsg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        bOK = false;
                    }
                }

                if(bOK == true)
                {
                    String iErrMsg = String.Format("Already restore all parameters to default value.\nAll parameters will take effect after reboot.");
                    MessageBox.Show(iErrMsg, "OK", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }

            // 启用按钮
            // Enable button
            btnSetDefault.Enabled =  true;
        }
    }
}
