/*
 * Drives the main form through the Ui helper to check port 1's CAN ID filter lists. It covers the
 * hex ID boxes, adding, sorting, deleting and clearing ranges, sending lists to a connected module
 * and reading them back, and saving and loading both lists as an INI file. Expected rows are
 * written as "index start end" strings. That way every comparison also checks that indexes are
 * renumbered from 0 after inserts and deletes. Tests that need the extended page make it current
 * first, because Clear, Set and Get act on whichever list page is showing.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace I_2533CS_FD_Utility.Tests
{
    public class FilterListTests
    {
        /// <summary>
        /// Fills port 1's standard start and end boxes and clicks its add button. Whatever the add
        /// step checks still applies to the text set here.
        /// </summary>
        static void AddSTD(Ui ui, string from, string to)
        {
            ui.Get<TextBox>("txtStartSTDID_P1").Text = from;
            ui.Get<TextBox>("txtEndSTDID_P1").Text = to;
            ui.Click("btnAddSTDID_P1");
        }

        /// <summary>
        /// Extended counterpart of AddSTD, using the eight-digit boxes and the extended add button.
        /// </summary>
        static void AddEXT(Ui ui, string from, string to)
        {
            ui.Get<TextBox>("txtStartEXTID_P1").Text = from;
            ui.Get<TextBox>("txtEndEXTID_P1").Text = to;
            ui.Click("btnAddEXTID_P1");
        }

        /// <summary>
        /// Selects the second main tab, then lets Application.DoEvents process the messages queued
        /// by that change before picking a page of the ID list tab control by its name.
        /// </summary>
        static void ShowList(Ui ui, string page)
        {
            ui.Get<TabControl>("tabControl1").SelectedIndex = 1;
            Application.DoEvents();
            TabControl lists = ui.Get<TabControl>("tabctlCANIDlist_P1");
            lists.SelectedTab = lists.TabPages[page];
        }

        [Fact]
        public void IDBoxes_FilterKeysUpperCaseClampAndPad()
        {
            Ui.Run(ui =>
            {
                // Hex digits pass the key filter and other letters do not. Text set in code is
                // shown upper case, as the 7fe assignment below shows.
                Assert.True(ui.Accepts("txtStartSTDID_P1", 'a'));
                Assert.False(ui.Accepts("txtStartSTDID_P1", 'g'));
                ui.Get<TextBox>("txtEndSTDID_P1").Text = "7fe";
                Assert.Equal("7FE", ui.Text("txtEndSTDID_P1"));
                // Entering a short value pads it to three digits. A value past 7FF, the largest
                // 11-bit standard ID, is cut to 7FF.
                ui.Enter("txtStartSTDID_P1", "5");
                Assert.Equal("005", ui.Text("txtStartSTDID_P1"));
                ui.Enter("txtEndSTDID_P1", "FFF");
                Assert.Equal("7FF", ui.Text("txtEndSTDID_P1"));
                // A comma passes the key filter and "1,2" is left unpadded, so the box can hold
                // text that is not one hex number. The add step rejects such text later.
                Assert.True(ui.Accepts("txtStartSTDID_P1", ','));
                ui.Enter("txtStartSTDID_P1", "1,2");
                Assert.Equal("1,2", ui.Text("txtStartSTDID_P1"));
            });
        }

        [Fact]
        public void IDBoxes_KeepStartAtOrBelowEnd()
        {
            Ui.Run(ui =>
            {
                // With end at 100, entering start 200 does not lift end to 200 but to the maximum,
                // 7FF.
                ui.Get<TextBox>("txtEndSTDID_P1").Text = "100";
                ui.Enter("txtStartSTDID_P1", "200");
                Assert.Equal("7FF", ui.Text("txtEndSTDID_P1"));
                // Entering end 10 while start is 200 resets start to 000, so the pair becomes 000
                // to 010.
                ui.Enter("txtEndSTDID_P1", "10");
                Assert.Equal(new[] { "000", "010" }, new[] { ui.Text("txtStartSTDID_P1"), ui.Text("txtEndSTDID_P1") });

                // Extended IDs follow the same rules at eight digits, with 1FFFFFFF, the largest
                // 29-bit ID, as the ceiling. The same pair of rules holds: a low end pulls start
                // to zero, and a high start pushes end to the ceiling.
                ui.Enter("txtStartEXTID_P1", "FFFFFFFF");
                Assert.Equal("1FFFFFFF", ui.Text("txtStartEXTID_P1"));
                ui.Enter("txtEndEXTID_P1", "ABC");
                Assert.Equal(new[] { "00000000", "00000ABC" }, new[] { ui.Text("txtStartEXTID_P1"), ui.Text("txtEndEXTID_P1") });
                ui.Get<TextBox>("txtEndEXTID_P1").Text = "1000";
                ui.Enter("txtStartEXTID_P1", "2000");
                Assert.Equal("1FFFFFFF", ui.Text("txtEndEXTID_P1"));
            });
        }

        [Fact]
        public void AddStandardRange_KeepsTheListSortedByStart()
        {
            Ui.Run(ui =>
            {
                ui.Connect(0);
                AddSTD(ui, "100", "1FF");
                // The second range starts lower, so it is inserted before the first and both rows
                // are renumbered. The current cell moves to the new row at index 0.
                AddSTD(ui, "010", "020");
                Assert.Equal(new[] { "0 010 020", "1 100 1FF" }, ui.Rows("dgvSTDCANID_P1"));
                Assert.Equal(0, ui.Get<DataGridView>("dgvSTDCANID_P1").CurrentCell.RowIndex);
            });
        }

        [Fact]
        public void AddExtendedRange_KeepsTheListSortedByStart()
        {
            Ui.Run(ui =>
            {
                ui.Connect(0);
                AddEXT(ui, "10000000", "1FFFFFFF");
                // The lower extended range is inserted ahead of the one added first, just as in
                // the standard list.
                AddEXT(ui, "00000100", "00000200");
                Assert.Equal(new[] { "0 00000100 00000200", "1 10000000 1FFFFFFF" }, ui.Rows("dgvEXTCANID_P1"));
            });
        }

        [Fact]
        public void AddRange_WithTextThatIsNotHex_ShowsAnErrorAndAddsNothing()
        {
            Ui.Run(ui =>
            {
                ui.Connect(0);
                // "1,2" and an empty start both fail to parse. Each shows one "Invalid CAN ID"
                // message and leaves its list empty.
                AddSTD(ui, "1,2", "7FF");
                AddEXT(ui, "", "1FFFFFFF");
                Assert.Equal(new[] { "Invalid CAN ID", "Invalid CAN ID" }, ui.Messages);
                Assert.Empty(ui.Rows("dgvSTDCANID_P1"));
                Assert.Empty(ui.Rows("dgvEXTCANID_P1"));
            });
        }

        [Fact]
        public void AddRange_SelectsAnExactDuplicateAndStopsAtTheListSize()
        {
            Ui.Run(ui =>
            {
                ui.Connect(0);
                AddSTD(ui, "010", "020");
                AddSTD(ui, "100", "1FF");
                // An exact copy of the first range adds no row and shows no message. The existing
                // row 0 becomes the selected row instead.
                AddSTD(ui, "010", "020");
                Assert.Equal(2, ui.Rows("dgvSTDCANID_P1").Length);
                Assert.Equal(0, ui.Form.CAN1STDDGV_SelectedRowNo);

                // Ranges 202 to 27F add 126 rows and bring the standard list from 2 to 128 rows.
                // The 7FF add below is then the 129th and is refused with the limit message.
                for (int id = 2; id < 128; id++)
                {
                    AddSTD(ui, (0x200 + id).ToString("X3"), "7FF");
                }
                AddSTD(ui, "7FF", "7FF");
                // 65 extended adds, from 0 to 40 hex. The last one goes past the 64-row limit.
                for (int id = 0; id < 65; id++)
                {
                    AddEXT(ui, id.ToString("X8"), "1FFFFFFF");
                }
                Assert.Equal(128, ui.Rows("dgvSTDCANID_P1").Length);
                Assert.Equal(64, ui.Rows("dgvEXTCANID_P1").Length);
                // Exactly two messages are expected, which also confirms the duplicate add earlier
                // produced none.
                Assert.Equal(new[] { "Maximum support 128 CAN standard IDs.", "Maximum support 64 CAN extended IDs." }, ui.Messages);
            });
        }

        [Fact]
        public void DeleteRow_RemovesTheSelectedRowOfTheCurrentTab()
        {
            Ui.Run(ui =>
            {
                ui.Connect(0);
                AddSTD(ui, "001", "002");
                AddSTD(ui, "003", "004");
                AddSTD(ui, "005", "006");
                // A cell click at column 1, row 0 makes row 0 the selected row for the delete
                // button.
                ui.Raise(ui.Get<DataGridView>("dgvSTDCANID_P1"), "OnCellClick", new DataGridViewCellEventArgs(1, 0));
                ui.Click("btnDelRow_P1");
                // The rows after the deleted one move up and are renumbered. The form's standard
                // frame array shifts with them, so entry 0 now starts at 3.
                Assert.Equal(new[] { "0 003 004", "1 005 006" }, ui.Rows("dgvSTDCANID_P1"));
                Assert.Equal(3u, ui.Form.CAN1STDFrame[0].CANID_Start);
            });
        }

        [Fact]
        public void ClearTable_EmptiesOnlyTheCurrentTab()
        {
            Ui.Run(ui =>
            {
                ui.Connect(0);
                AddSTD(ui, "001", "002");
                AddEXT(ui, "00000001", "00000002");
                // With the extended page current, clear empties only that list. The standard row
                // stays.
                ShowList(ui, "tabPageEXT_P1");
                ui.Click("btnClearTable_P1");
                Assert.Empty(ui.Rows("dgvEXTCANID_P1"));
                Assert.Single(ui.Rows("dgvSTDCANID_P1"));
            });
        }

        [Fact]
        public void SetList_WritesTheCurrentTabsListToTheModule()
        {
            Ui.Run(ui =>
            {
                ui.Connect(0);
                AddSTD(ui, "123", "456");
                AddSTD(ui, "001", "00F");
                // Set is clicked on the default page, which sends the standard list. After
                // reconnecting, Get reads it back in start order with no error message.
                ui.Click("btnSetlistID_P1");
                ui.Reconnect();
                ui.Click("btnGetlistID_P1");
                Assert.Empty(ui.Messages);
                Assert.Equal(new[] { "0 001 00F", "1 123 456" }, ui.Rows("dgvSTDCANID_P1"));
            });
        }

        [Fact]
        public void GetList_ReplacesOnlyTheCurrentTabsList()
        {
            Ui.Run(ui =>
            {
                ui.Connect(0);
                ShowList(ui, "tabPageEXT_P1");
                // The Set button's caption follows the page that is showing.
                Assert.Equal("Set CAN Extended IDs", ui.Text("btnSetlistID_P1"));
                AddEXT(ui, "00ABCDEF", "01ABCDEF");
                // Only the first extended range is sent. The two ranges added next stay local to
                // the form.
                ui.Click("btnSetlistID_P1");
                AddEXT(ui, "00000001", "00000002");
                AddSTD(ui, "001", "002");
                ShowList(ui, "tabPageEXT_P1");
                // Get on the extended page replaces the local extended list with the single range
                // that was sent. The standard row added locally is untouched.
                ui.Click("btnGetlistID_P1");
                Assert.Equal(new[] { "0 00ABCDEF 01ABCDEF" }, ui.Rows("dgvEXTCANID_P1"));
                Assert.Equal(new[] { "0 001 002" }, ui.Rows("dgvSTDCANID_P1"));
            });
        }

        [Fact]
        public void SaveFile_WritesBothListsUnderTheDeviceHeader()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".ini");
            Ui.Run(ui =>
            {
                ui.Connect(0);
                AddSTD(ui, "010", "020");
                AddEXT(ui, "00000100", "00000200");
                // The path is queued in Replies before the click. The success message and the file
                // read afterwards show that the save used it.
                ui.Replies.Enqueue(path);
                ui.Click("btnSaveFile_P1");
                Assert.Equal(new[] { string.Format("Save data into {0} successfully.", path) }, ui.Messages);
            });
            string[] lines = File.ReadAllLines(path);
            // The name line is the device name plus _CANID_Filter, and the ID values are stored in
            // decimal, so 0x100 becomes 256 and 0x200 becomes 512.
            Assert.Equal(new[] { "[FileName]", "Name=I-2533CS-FD_CANID_Filter" }, lines.Take(2));
            Assert.Contains("STDListNum=1", lines);
            Assert.Equal(new[] { "[EXTFilterCID_0]", "CID1=256", "CID2=512" }, lines.SkipWhile(l => l != "[EXTFilterCID_0]").Take(3));
            File.Delete(path);
        }

        [Fact]
        public void LoadFile_ReadsBothListsBack()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".ini");
            Ui.Run(ui =>
            {
                ui.Connect(0);
                AddSTD(ui, "010", "020");
                AddSTD(ui, "7F0", "7FF");
                AddEXT(ui, "00000100", "00000200");
                ui.Replies.Enqueue(path);
                ui.Click("btnSaveFile_P1");
                ui.Reconnect();
                // The same path is queued again for the load. The load puts back both lists in
                // start order and sets the standard row count to 2.
                ui.Replies.Enqueue(path);
                ui.Click("btnLoadFile_P1");
                Assert.Equal(new[] { "0 010 020", "1 7F0 7FF" }, ui.Rows("dgvSTDCANID_P1"));
                Assert.Equal(new[] { "0 00000100 00000200" }, ui.Rows("dgvEXTCANID_P1"));
                Assert.Equal(2u, ui.Form.CAN1STDDGV_RowNo);
            });
            File.Delete(path);
        }

        [Fact]
        public void LoadFile_WithAnotherHeader_IsRefusedAndTheListsStay()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".ini");
            // A file whose name line differs from the device's header, with an otherwise plausible
            // list count.
            File.WriteAllLines(path, new[] { "[FileName]", "Name=Other_CANID_Filter", "[STDListNum]", "STDListNum=0" });
            Ui.Run(ui =>
            {
                ui.Connect(0);
                AddSTD(ui, "010", "020");
                ui.Replies.Enqueue(path);
                ui.Click("btnLoadFile_P1");
                // The load is refused with one message, and the row already in the list is kept.
                Assert.Equal(new[] { "Illegal can id filter file" }, ui.Messages);
                Assert.Equal(new[] { "0 010 020" }, ui.Rows("dgvSTDCANID_P1"));
            });
            File.Delete(path);
        }
    }
}
