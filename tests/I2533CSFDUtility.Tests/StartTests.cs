/*
 * Starts the program through its entry point and checks the window it opens: the title, which
 * parts are usable before a module is connected and the columns of both CAN ID grids.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace I_2533CS_FD_Utility.Tests
{
    public class StartTests
    {
        [Fact]
        public void Start_ShowsTitleLockedTabsAndBothGrids()
        {
            Ui.RunProgram(ui =>
            {
                Assert.Equal("I-2533CS-FD Utility v1.0.0.0", ui.Form.Text);
                Assert.True(ui.Get<GroupBox>("grpModuleName").Enabled);
                Assert.False(ui.Get<TabControl>("tabControl1").Enabled);
                foreach (string grid in new[] { "dgvSTDCANID_P1", "dgvEXTCANID_P1" })
                {
                    Assert.Equal(new[] { "No", "From-CAN ID(hex)", "To-CAN ID(hex)" },
                        ui.Get<DataGridView>(grid).Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
                }
                // Closing the window lets Program.Main return, which ends the run within its time
                // bound.
                ui.Form.Close();
            });
        }

        [Fact]
        public void Exit_ClosesTheProgram()
        {
            // Program.Main returns, and the run ends within its time bound, only if Exit closes the window.
            Ui.RunProgram(ui => ui.MenuItem("tspExit").PerformClick());
        }
    }
}
