/*
 * Drives the network settings of module 0 through Ui and checks what the form shows, which
 * messages it raises and what the module holds when read back. Entry tests type a value and leave
 * the box, so the form's leave check either keeps the value or restores a fallback and reports it.
 * Apply and restore tests set boxes directly, click a button and then use Reconnect, so expected
 * values come from the module, not from the edited boxes.
 */
using System.Windows.Forms;
using Xunit;

namespace I_2533CS_FD_Utility.Tests
{
    public class NetworkTests
    {
        [Fact]
        public void NetworkEntry_AddressTypeLocksTheAddressesAndABadIPFallsBack()
        {
            Ui.Run(ui =>
            {
                ui.Connect(0);
                ComboBox addressType = ui.Get<ComboBox>("cboAddressType");
                // Selecting index 1 must disable txtMask, and going back to index 0 must enable
                // txtIP again.
                addressType.SelectedIndex = 1;
                Assert.False(ui.Get<TextBox>("txtMask").Enabled);
                addressType.SelectedIndex = 0;
                Assert.True(ui.Get<TextBox>("txtIP").Enabled);
                // The key filter rejects a letter, so bad input can reach the box only as whole
                // text, as Enter does next.
                Assert.False(ui.Accepts("txtIP", 'x'));
                ui.Enter("txtIP", "192.168.1.256");
                Assert.Equal(new[] { "Invalid ip address" }, ui.Messages);
                Assert.Equal("192.168.255.1", ui.Text("txtIP"));
            });
        }

        [Fact]
        public void NetworkEntry_InvalidValuesFallBackToTheirDefaults()
        {
            Ui.Run(ui =>
            {
                ui.Connect(0);
                // The MAC shown on connect is kept because a rejected MAC is expected to restore
                // the previous value, not a fixed default.
                string mac = ui.Text("txtMAC");
                ui.Enter("txtGateway", "192.168.0");
                ui.Enter("txtMask", "255.0.255.0");
                ui.Enter("txtMAC", "00:11:22:33:44:55");
                // Each bad number is entered two ways (out of range and empty, or two sizes of
                // overflow), and both must give a message.
                ui.Enter("txtRemotePort", "0");
                ui.Enter("txtRemotePort", "");
                ui.Enter("txtCommPort", "65536");
                ui.Enter("txtCommPort", "99999999999");
                ui.Enter("txtCommTimeout", "0");
                ui.Enter("txtCommTimeout", "");
                ui.Enter("txtTxInterval", "70000");
                ui.Enter("txtTxInterval", "");
                // A zero interval is accepted without a message, so twelve entries give eleven
                // messages and the box ends at 0.
                ui.Enter("txtTxInterval", "0");
                Assert.Equal(new[] { "Invalid gateway address", "Invalid subnet mask address", "Invalid MAC address",
                    "Invalid Remote Port number", "Invalid Remote Port number", "Invalid command port number", "Invalid command port number",
                    "Invalid command timeout value", "Invalid command timeout value",
                    "Invalid transmission interval value", "Invalid transmission interval value" }, ui.Messages);
                Assert.Equal(new[] { "192.168.0.254", "255.255.0.0", mac, "10001", "10001", "180", "0" },
                    new[] { ui.Text("txtGateway"), ui.Text("txtMask"), ui.Text("txtMAC"), ui.Text("txtRemotePort"),
                        ui.Text("txtCommPort"), ui.Text("txtCommTimeout"), ui.Text("txtTxInterval") });
            });
        }

        [Fact]
        public void ApplyNetworkSettings_WritesEverySettingToTheModule()
        {
            Ui.Run(ui =>
            {
                ui.Connect(0);
                ui.Get<ComboBox>("cboAddressType").SelectedIndex = 1;
                ui.Get<ComboBox>("cboUDPSearch").SelectedIndex = 1;
                ui.Get<ComboBox>("cboCommMethod").SelectedIndex = 2;
                // Text is set without leaving the boxes, so no leave check runs; the values are
                // checked only when btnSetNetwork sends them.
                ui.Get<TextBox>("txtIP").Text = "192.168.10.20";
                ui.Get<TextBox>("txtGateway").Text = "192.168.10.1";
                ui.Get<TextBox>("txtMask").Text = "255.255.255.0";
                ui.Get<TextBox>("txtMAC").Text = "02-14-97-0F-1B-2C";
                ui.Get<TextBox>("txtAliasName").Text = "Line 3";
                ui.Get<TextBox>("txtRemoteIP").Text = "192.168.10.30";
                ui.Get<TextBox>("txtRemotePort").Text = "502";
                ui.Get<TextBox>("txtCommPort").Text = "10002";
                ui.Get<TextBox>("txtCommTimeout").Text = "90";
                ui.Get<TextBox>("txtTxInterval").Text = "5";
                ui.Click("btnSetNetwork");
                Assert.Equal(new[] { "All parameters have been set to the module." }, ui.Messages);
                // Reconnect reads every setting back from the module, so a match proves the write,
                // not just the unchanged boxes.
                ui.Reconnect();
                Assert.Equal(new[] { 1, 1, 2 }, new[] { ui.Get<ComboBox>("cboAddressType").SelectedIndex,
                    ui.Get<ComboBox>("cboUDPSearch").SelectedIndex, ui.Get<ComboBox>("cboCommMethod").SelectedIndex });
                // The alias read back may carry trailing NUL characters, which are trimmed before
                // comparing.
                Assert.Equal(new[] { "192.168.10.20", "192.168.10.1", "255.255.255.0", "02-14-97-0F-1B-2C", "Line 3",
                    "192.168.10.30", "502", "10002", "90", "5" },
                    new[] { ui.Text("txtIP"), ui.Text("txtGateway"), ui.Text("txtMask"), ui.Text("txtMAC"), ui.Text("txtAliasName").TrimEnd('\0'),
                        ui.Text("txtRemoteIP"), ui.Text("txtRemotePort"), ui.Text("txtCommPort"), ui.Text("txtCommTimeout"), ui.Text("txtTxInterval") });
            });
        }

        [Fact]
        public void ApplyNetworkSettings_WithAValueThatCantBeSent_SendsNothing()
        {
            Ui.Run(ui =>
            {
                ui.Connect(0);
                string ip = ui.Text("txtIP");
                ui.Get<TextBox>("txtIP").Text = "192.168.10.23";
                // An empty interval makes the whole apply fail before anything is sent, including
                // the already changed IP.
                ui.Get<TextBox>("txtTxInterval").Text = "";
                ui.Click("btnSetNetwork");
                ui.Get<TextBox>("txtTxInterval").Text = "10";
                ui.Get<TextBox>("txtMAC").Text = "02-14";
                ui.Click("btnSetNetwork");
                Assert.Equal(new[] { "Invalid network parameter. Nothing has been set to the module.",
                    "Invalid network parameter. Nothing has been set to the module." }, ui.Messages);
                Assert.True(ui.Get<Button>("btnSetNetwork").Enabled);
                ui.Reconnect();
                Assert.Equal(ip, ui.Text("txtIP"));
            });
        }

        [Fact]
        public void RestoreDefaults_AnsweredYes_RestoresTheModulesDefaults()
        {
            Ui.Run(ui =>
            {
                ui.Connect(0);
                ui.Get<TextBox>("txtIP").Text = "192.168.10.21";
                ui.Click("btnSetNetwork");
                // The reply is queued before the click because the click does not return until the
                // confirm box is answered, and the timer takes the answer from the queue.
                ui.Replies.Enqueue(DialogResult.Yes);
                ui.Click("btnSetDefault");
                Assert.Equal(new[] { "All parameters have been set to the module.", "Are you sure you want to restore all parameters to default values?",
                    "Already restore all parameters to default value.\nAll parameters will take effect after reboot." }, ui.Messages);
                ui.Reconnect();
                // After Yes the module holds the same IP that the entry test gets as its fallback.
                Assert.Equal("192.168.255.1", ui.Text("txtIP"));
            });
        }

        [Fact]
        public void RestoreDefaults_AnsweredNo_SendsNothing()
        {
            Ui.Run(ui =>
            {
                ui.Connect(0);
                ui.Get<TextBox>("txtIP").Text = "192.168.10.22";
                ui.Click("btnSetNetwork");
                ui.Replies.Enqueue(DialogResult.No);
                ui.Click("btnSetDefault");
                Assert.Equal(new[] { "All parameters have been set to the module.", "Are you sure you want to restore all parameters to default values?" }, ui.Messages);
                ui.Reconnect();
                // No leaves the module as set just before, so the IP written by btnSetNetwork is
                // read back.
                Assert.Equal("192.168.10.22", ui.Text("txtIP"));
            });
        }
    }
}
