/*
 * Exercises the module side of the form against the I2533CSFD library. It covers listing and
 * connecting modules, showing firmware, rates and group ID, refusing a module that cannot be
 * opened, disconnecting, writing port settings, the configuration commands, remote-frame rejection
 * and re-initialising port 1. Settings tests write through the form, call ui.Reconnect, and then
 * check what the boxes show.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using I2533CSFD_Net;
using Xunit;

namespace I_2533CS_FD_Utility.Tests
{
    public class ModuleTests
    {
        [Fact]
        public void Refresh_ListsBothModulesAndEnablesConnect()
        {
            Ui.Run(ui =>
            {
                // Refresh fills the combo box with one entry per module and selects the first,
                // which enables Connect.
                ui.Click("btnRefresh");
                ComboBox modules = ui.Get<ComboBox>("cboModuleName");
                Assert.Equal(new[] { "I-2533CS-FD (101)", "I-2533CS-FD (102)" }, modules.Items.Cast<string>());
                Assert.Equal(0, modules.SelectedIndex);
                Assert.True(ui.Get<Button>("btnConnect").Enabled);
            });
        }

        [Fact]
        public void Connect_ReadsTheModuleIntoTheFormAndUnlocksTheTabs()
        {
            Ui.Run(ui =>
            {
                ui.Connect(0);
                Assert.Empty(ui.Messages);
                // Firmware 215 is shown as v2.15. With it, the rate source reads "by Utility" and
                // the current arbitration rate matches the setting box.
                Assert.Equal("v2.15", ui.Text("txtFWVer"));
                Assert.Equal("1", ui.Text("txtGroupID"));
                Assert.Equal("by Utility", ui.Text("txtCurrCANBaudrate"));
                Assert.Equal(ui.Text("txtP1Arbitration"), ui.Text("txtCurrArbitration_P1"));
                Assert.NotEmpty(ui.Text("txtIP"));
                Assert.True(ui.Get<TabControl>("tabControl1").Enabled);
                Assert.True(ui.Get<GroupBox>("grpOperationSetting").Enabled);
                Assert.Equal("Disconnect", ui.Text("btnConnect"));
                Assert.Empty(ui.Rows("dgvSTDCANID_P1"));
            });
        }

        [Fact]
        public void Connect_BelowV200_ShowsDipSwitchRatesAndLeavesOperationOff()
        {
            Ui.Run(ui =>
            {
                // Module 1 reports firmware v1.50, below v2.00. The rates are shown as set by dip
                // switch, 500 and 2000, the IP box stays empty and the operation group stays
                // disabled.
                ui.Connect(1);
                Assert.Equal("v1.50", ui.Text("txtFWVer"));
                Assert.Equal("by dip switch", ui.Text("txtCurrCANBaudrate"));
                Assert.Equal("500", ui.Text("txtCurrArbitration_P1"));
                Assert.Equal("2000", ui.Text("txtCurrDataPhase_P1"));
                Assert.Equal("2", ui.Text("txtGroupID"));
                Assert.Equal("", ui.Text("txtIP"));
                Assert.False(ui.Get<GroupBox>("grpOperationSetting").Enabled);
            });
        }

        [Fact]
        public void Connect_ToAModuleThatIsGone_ShowsTheErrorAndKeepsTheTabsLocked()
        {
            Ui.Run(ui =>
            {
                ui.Click("btnRefresh");
                // CANFD_BID is private, so reflection is used to reach the array. Changing board
                // ID 0 to 0x999 after the refresh makes the open fail.
                uint[] boardIds = (uint[])typeof(Form1).GetField("CANFD_BID", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ui.Form);
                boardIds[0] = 0x999;
                ui.Click("btnConnect");
                // The message names the failing call and gives its return code in hex, and the
                // tabs stay disabled.
                Assert.Equal(new[] { "Fail to open device.[CANFD_OpenDevice, iRet=0x11]" }, ui.Messages);
                Assert.False(ui.Get<TabControl>("tabControl1").Enabled);
            });
        }

        [Fact]
        public void Disconnect_ClosesTheModuleAndLocksTheTabs()
        {
            Ui.Run(ui =>
            {
                ui.Connect(0);
                // When connected, the same button disconnects. Its caption goes back to Connect
                // and the module combo is enabled again.
                ui.Click("btnConnect");
                Assert.False(ui.Get<TabControl>("tabControl1").Enabled);
                Assert.Equal("Connect", ui.Text("btnConnect"));
                Assert.True(ui.Get<ComboBox>("cboModuleName").Enabled);
            });
        }

        [Fact]
        public void SetCANPort_WritesModeRatesAndSamplePoints()
        {
            Ui.Run(ui =>
            {
                ui.Connect(0);
                ui.Get<CheckBox>("chkP1CANMode").Checked = false;
                ui.Get<CheckBox>("chkP1NonISO").Checked = true;
                ui.Get<TextBox>("txtP1Arbitration").Text = "250";
                ui.Get<TextBox>("txtP1DataPhase").Text = "1000";
                ui.Get<TextBox>("txtP1ArbitrationSP").Text = "80";
                ui.Get<TextBox>("txtP1DataPhaseSP").Text = "62.5";
                ui.Click("btnSetCANPort");
                ui.Reconnect();
                Assert.Empty(ui.Messages);
                Assert.False(ui.Get<CheckBox>("chkP1CANMode").Checked);
                Assert.True(ui.Get<CheckBox>("chkP1NonISO").Checked);
                // After reconnecting, rates come back with three decimals and sample points with
                // two, so 250 reads 250.000 and 62.5 reads 62.50.
                Assert.Equal("250.000", ui.Text("txtP1Arbitration"));
                Assert.Equal("1000.000", ui.Text("txtP1DataPhase"));
                Assert.Equal("80.00", ui.Text("txtP1ArbitrationSP"));
                Assert.Equal("62.50", ui.Text("txtP1DataPhaseSP"));
            });
        }

        [Fact]
        public void SetCANPort_OutOfRange_ShowsTheBaudrateErrorAndSendsNoRate()
        {
            Ui.Run(ui =>
            {
                ui.Connect(0);
                string arbitration = ui.Text("txtP1Arbitration");
                // 2001 is refused. The second click still has 2001 and now also an empty data
                // phase box. Both clicks give the same message and leave the button enabled.
                ui.Get<TextBox>("txtP1Arbitration").Text = "2001";
                ui.Click("btnSetCANPort");
                ui.Get<TextBox>("txtP1DataPhase").Text = "";
                ui.Click("btnSetCANPort");
                Assert.Equal(new[] { "Port1 arbitration or data phase baudrate error.", "Port1 arbitration or data phase baudrate error." }, ui.Messages);
                Assert.True(ui.Get<Button>("btnSetCANPort").Enabled);
                ui.Reconnect();
                // After reconnecting, the arbitration box shows the value from before the failed
                // clicks, so no rate was written.
                Assert.Equal(arbitration, ui.Text("txtP1Arbitration"));
            });
        }

        [Fact]
        public void ConfigurationCommands_ListStatusAndRxRateAndResetDisconnects()
        {
            Ui.Run(ui =>
            {
                ui.Connect(0);
                ListBox response = ui.Get<ListBox>("lstResponse");
                // With no option chosen in code, Send lists status, error counter and buffer
                // status. Each Send replaces the list contents, so option 1 shows only its Rx FPS
                // line.
                ui.Click("btnSend");
                Assert.Equal(new[] { "CAN1 Status = 0x00000000", "CAN1 Error Counter = 0x00000000", "CAN1 Buffer Status = 0x00000000" },
                    response.Items.Cast<string>());
                ui.Get<ComboBox>("cboConfigOption").SelectedIndex = 1;
                ui.Click("btnSend");
                Assert.Equal(new[] { "CAN1 Rx FPS = 0" }, response.Items.Cast<string>());
                ui.Get<ComboBox>("cboConfigOption").SelectedIndex = 2;
                // Option 2 ends with the form disconnected and the tabs locked.
                ui.Click("btnSend");
                Assert.Equal("Connect", ui.Text("btnConnect"));
                Assert.False(ui.Get<TabControl>("tabControl1").Enabled);
            });
        }

        [Fact]
        public void RejectRemoteFrames_SendsBothCheckBoxes()
        {
            Ui.Run(ui =>
            {
                ui.Connect(0);
                ui.Get<CheckBox>("chkRejectSTD_P1").Checked = true;
                ui.Get<CheckBox>("chkRejectEXT_P1").Checked = true;
                // Both check boxes go out in one click and both read back as set after
                // reconnecting.
                ui.Click("btnSetRejectRTR_P1");
                ui.Reconnect();
                Assert.True(ui.Get<CheckBox>("chkRejectSTD_P1").Checked);
                Assert.True(ui.Get<CheckBox>("chkRejectEXT_P1").Checked);
            });
        }

        [Fact]
        public void ReInitCAN_ReinitializesPort1AndReportsAFailureInHex()
        {
            Ui.Run(ui =>
            {
                ui.Connect(0);
                ui.Click("btnReInitCAN_P1");
                Assert.Empty(ui.Messages);
                ushort deviceId;
                // After the module is opened and closed through the library outside the form, the
                // next re-init fails, and the message gives the return code in hex.
                I2533CSFD.CANFD_OpenDevice(out deviceId, 525, 0x101);
                I2533CSFD.CANFD_CloseDevice(deviceId);
                ui.Click("btnReInitCAN_P1");
                Assert.Equal(new[] { "Re-Initialize CAN1 error. iRet=0x12" }, ui.Messages);
            });
        }
    }
}
