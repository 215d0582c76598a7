/*
 * Manages the port-1 CAN ID filter lists and checks the form's network and timing text boxes. Each
 * list, one for standard and one for extended IDs, is held in three stores that must stay in step:
 * the CAN1STDFrame/CAN1EXTFrame arrays, whose first RowNo entries are the live ranges; a DataTable
 * with hex and decimal start/end columns; and the grid, which shows the index and the hex strings.
 * Get reads the device's list sizes and then the IDs for the visible tab, and Set writes the live
 * entries back. Add, Delete, Clear, Load and Save edit all three stores together. The remaining
 * handlers filter keystrokes, reset invalid text to a fixed default when focus leaves a box, and
 * run menu actions.
 */
using System;
using System.Data;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using I2533CSFD_Net;

namespace I_2533CS_FD_Utility
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Adds the start/end range from the two extended-ID boxes, keeps the list sorted by start
        /// ID, and leaves either the new row or the matching existing row selected.
        /// </summary>
        private void btnAddEXTID_P1_Click(object sender, EventArgs e)
        {
            uint canid_start, canid_stop;
            uint j;
            bool isExist;
            CANFilterListFrame newExtCanId = new CANFilterListFrame();

            // RowNo counts the live entries and the frame array has DGVListEXTSuppMaxRowCount
            // slots, so adding stops once that many ranges are present.
            if (CAN1EXTDGV_RowNo >= DGVListEXTSuppMaxRowCount)
            {
                MessageBox.Show(String.Format("Maximum support {0} CAN extended IDs.", DGVListEXTSuppMaxRowCount), "Info.", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                // Both text boxes are parsed as hexadecimal. Empty or non-hex text shows an error
                // and adds nothing.
                if (!TryReadIDRange(txtStartEXTID_P1, txtEndEXTID_P1, out canid_start, out canid_stop))
                {
                    MessageBox.Show("Invalid CAN ID", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // A range counts as present only when both its start and its end match exactly;
                // then nothing is added and j points at that row so it is just selected.
                isExist = false;
                j = 0;
                for (int i = 0; i < CAN1EXTDGV_RowNo; i++)
                {
                    if ((canid_start == CAN1EXTFrame[i].CANID_Start) && (canid_stop == CAN1EXTFrame[i].CANID_End))
                    {
                        isExist = true;
                        j = (uint)i;
                    }
                }

                if (isExist == false)
                {
                    // StartCANID
                    newExtCanId.CANID_Start = canid_start;
                    newExtCanId.CANID_End = canid_stop;
                    newExtCanId.str_canid_start = txtStartEXTID_P1.Text;
                    newExtCanId.str_canid_end = txtEndEXTID_P1.Text;

                    // The DataTable columns are hex start, hex end, decimal start and decimal end;
                    // the decimal start column is the sort key used next, and the rebuild below
                    // reads the columns back by position.
                    DataTable_CAN1EXTDGV.Rows.Add(new object[] { newExtCanId.str_canid_start, newExtCanId.str_canid_end, newExtCanId.CANID_Start, 
                            newExtCanId.CANID_End });
                    CAN1EXTDGV_RowNo++;

                    // Sorting by the decimal start and copying the view back into
                    // DataTable_CAN1EXTDGV puts the new row in order. For example, starts 0x100
                    // and 0x300 plus a new 0x200 leave the new row at index 1.
                    DataTable_CAN1EXTDGV.DefaultView.Sort = "From CAN ID(dec) ASC";
                    DataTable_CAN1EXTDGV = DataTable_CAN1EXTDGV.DefaultView.ToTable();
                    // The frame array and the grid are rebuilt from the sorted table, so all three
                    // stores share one order and the grid's index column is renumbered; j is
                    // searched for again because the new row has moved.
                    dgvEXTCANID_P1.Rows.Clear();
                    for (int i = 0; i < CAN1EXTDGV_RowNo; i++)
                    {
                        CAN1EXTFrame[i].str_canid_start = (string)DataTable_CAN1EXTDGV.Rows[i][0];
                        CAN1EXTFrame[i].str_canid_end = (string)DataTable_CAN1EXTDGV.Rows[i][1];
                        CAN1EXTFrame[i].CANID_Start = (uint)DataTable_CAN1EXTDGV.Rows[i][2];
                        CAN1EXTFrame[i].CANID_End = (uint)DataTable_CAN1EXTDGV.Rows[i][3];
                        if ((canid_start == CAN1EXTFrame[i].CANID_Start) && (canid_stop == CAN1EXTFrame[i].CANID_End))
                        {
                            j = (uint)i;
                        }

                        dgvEXTCANID_P1.Rows.Add(new object[] { i, CAN1EXTFrame[i].str_canid_start, CAN1EXTFrame[i].str_canid_end });
                    }
                }

                // Setting the current cell scrolls to the row, and the selected-row field is set
                // to match, so a following Delete acts on the added or matching range.
                dgvEXTCANID_P1.CurrentCell = dgvEXTCANID_P1.Rows[(int)j].Cells[0];
                CAN1EXTDGV_SelectedRowNo = (int)j;
                if (dgvEXTCANID_P1.RowCount == 1)
                {
                    CAN1EXTDGV_SelectedRowNo = 0;
                }
            }
        }
        /// <summary>
        /// A click on the header row gives RowIndex -1, which btnDelRow_P1_Click treats as no
        /// selection.
        /// </summary>
        private void dgvSTDCANID_P1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            CAN1STDDGV_SelectedRowNo = e.RowIndex;
        }

        private void dgvEXTCANID_P1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            CAN1EXTDGV_SelectedRowNo = e.RowIndex;
        }
        /// <summary>
        /// Relabels the shared Get and Set buttons; their handlers, like Clear and Delete, branch
        /// on this same selected tab.
        /// </summary>
        private void tabctlCANIDlist_P1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabctlCANIDlist_P1.SelectedTab == tabctlCANIDlist_P1.TabPages["tabPageSTD_P1"])
            {
                btnGetlistID_P1.Text = "Get CAN Standard IDs";
                btnSetlistID_P1.Text = "Set CAN Standard IDs";
            }
            else if (tabctlCANIDlist_P1.SelectedTab == tabctlCANIDlist_P1.TabPages["tabPageEXT_P1"])
            {
                btnGetlistID_P1.Text = "Get CAN Extended IDs";
                btnSetlistID_P1.Text = "Set CAN Extended IDs";
            }
        }
        /// <summary>
        /// Reads the port-1 filter from the device. The global call returns the list sizes, then
        /// only the selected tab's list is fetched, and it replaces that tab's three stores.
        /// </summary>
        private void btnGetlistID_P1_Click(object sender, EventArgs e)
        {
            int iRet = 0;
            ushort i;

            // Besides the two list sizes this fills CAN1RejectRFS and CAN1RejectRFE; if it fails,
            // neither list is read.
            iRet = I2533CSFD.CANFD_GetCANGlobalFilter(CANFD_DEVID, 1, out CAN1RejectRFS, out CAN1RejectRFE, out CAN1STDFIDListSize, out CAN1EXTFIDListSize);

            if (iRet == I2533CSFD.SUCCESS)
            {
                if (tabctlCANIDlist_P1.SelectedTab == tabctlCANIDlist_P1.TabPages["tabPageSTD_P1"])
                {
                    // The buffers are sized to the most rows the grid supports, and the count read
                    // above says how many entries are valid.
                    ushort[] stdCANIDStart = new ushort[DGVListSTDSuppMaxRowCount];
                    ushort[] stdCANIDStop = new ushort[DGVListSTDSuppMaxRowCount];

                    iRet = I2533CSFD.CANFD_GetCANSTDIDFilter(CANFD_DEVID, 1, stdCANIDStart, stdCANIDStop);

                    if (iRet == I2533CSFD.SUCCESS)
                    {
                        dgvSTDCANID_P1.Rows.Clear();
                        DataTable_CAN1STDDGV.Rows.Clear();
                        // Every slot gets a fresh frame so no value from an earlier list remains
                        // past the new count.
                        for (i = 0; i < DGVListSTDSuppMaxRowCount; i++)
                            CAN1STDFrame[i] = new CANFilterListFrame();

                        CAN1STDDGV_RowNo = 0;
                        CAN1STDDGV_SelectedRowNo = -1;

                        // The device count is clamped to the grid capacity, so a longer list is
                        // cut to DGVListSTDSuppMaxRowCount entries.
                        ushort fidSize = (CAN1STDFIDListSize <= DGVListSTDSuppMaxRowCount) ? CAN1STDFIDListSize : DGVListSTDSuppMaxRowCount;

                        for (i = 0; i < fidSize; i++)
                        {
                            CAN1STDFrame[i].CANID_Start = stdCANIDStart[i];
                            CAN1STDFrame[i].CANID_End = stdCANIDStop[i];
                            // The shown text is the ID masked with SID.MAX, written in upper-case
                            // hex and left-padded to 3 digits, so 0x7F becomes 07F. The unmasked
                            // value stays in CANID_Start.
                            CAN1STDFrame[i].str_canid_start = Convert.ToString(stdCANIDStart[i] & (uint)I2533CSFD.SID.MAX, 16).ToUpper().PadLeft(3, '0');
                            CAN1STDFrame[i].str_canid_end = Convert.ToString(stdCANIDStop[i] & (uint)I2533CSFD.SID.MAX, 16).ToUpper().PadLeft(3, '0');

                            // Rows are added in device order and are not sorted again here, unlike
                            // after Add.
                            DataTable_CAN1STDDGV.Rows.Add(new object[] { CAN1STDFrame[i].str_canid_start, CAN1STDFrame[i].str_canid_end, CAN1STDFrame[i].CANID_Start, CAN1STDFrame[i].CANID_End });
                            dgvSTDCANID_P1.Rows.Add(new object[] { i, CAN1STDFrame[i].str_canid_start, CAN1STDFrame[i].str_canid_end });
                        }

                        CAN1STDDGV_RowNo = fidSize;
                    }
                    else
                    {
                        MessageBox.Show(String.Format("Get CAN standard IDs error, iRet = {0}", iRet), "Info.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else if (tabctlCANIDlist_P1.SelectedTab == tabctlCANIDlist_P1.TabPages["tabPageEXT_P1"])
                {
                    // Extended IDs are handled as uint because a 29-bit CAN identifier does not
                    // fit in 16 bits.
                    uint[] extCANIDStart = new uint[DGVListEXTSuppMaxRowCount];
                    uint[] extCANIDStop = new uint[DGVListEXTSuppMaxRowCount];

                    iRet = I2533CSFD.CANFD_GetCANEXTIDFilter(CANFD_DEVID, 1, extCANIDStart, extCANIDStop);

                    if (iRet == I2533CSFD.SUCCESS)
                    {
                        dgvEXTCANID_P1.Rows.Clear();
                        DataTable_CAN1EXTDGV.Rows.Clear();
                        for (i = 0; i < DGVListEXTSuppMaxRowCount; i++)
                            CAN1EXTFrame[i] = new CANFilterListFrame();

                        CAN1EXTDGV_RowNo = 0;
                        CAN1EXTDGV_SelectedRowNo = -1;

                        ushort fidSize = (CAN1EXTFIDListSize <= DGVListEXTSuppMaxRowCount) ? CAN1EXTFIDListSize : DGVListEXTSuppMaxRowCount;

                        for (i = 0; i < fidSize; i++)
                        {
                            CAN1EXTFrame[i].CANID_Start = extCANIDStart[i];
                            CAN1EXTFrame[i].CANID_End = extCANIDStop[i];
                            // Extended IDs use the EID.MAX mask and 8 hex digits, so 0x1ABC
                            // becomes 00001ABC.
                            CAN1EXTFrame[i].str_canid_start = Convert.ToString(extCANIDStart[i] & (uint)I2533CSFD.EID.MAX, 16).ToUpper().PadLeft(8, '0');
                            CAN1EXTFrame[i].str_canid_end = Convert.ToString(extCANIDStop[i] & (uint)I2533CSFD.EID.MAX, 16).ToUpper().PadLeft(8, '0');

                            DataTable_CAN1EXTDGV.Rows.Add(new object[] { CAN1EXTFrame[i].str_canid_start, CAN1EXTFrame[i].str_canid_end, CAN1EXTFrame[i].CANID_Start, CAN1EXTFrame[i].CANID_End });
                            dgvEXTCANID_P1.Rows.Add(new object[] { i, CAN1EXTFrame[i].str_canid_start, CAN1EXTFrame[i].str_canid_end });
                        }

                        CAN1EXTDGV_RowNo = fidSize;
                    }
                    else
                    {
                        MessageBox.Show(String.Format("Get CAN extended IDs error, iRet = {0}", iRet), "Info.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            else
            {
                MessageBox.Show(String.Format("Get CAN ID filter parameters error, iRet = {0}", iRet), "Info.", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Sends the live entries of the selected tab's list to the device for port 1; no message
        /// is shown on success.
        /// </summary>
        private void btnSetlistID_P1_Click(object sender, EventArgs e)
        {
            int iRet = 0;
            ushort fidSize = 0;
            ushort i;

            if (tabctlCANIDlist_P1.SelectedTab == tabctlCANIDlist_P1.TabPages["tabPageSTD_P1"])
            {
                ushort[] stdStartCANID = new ushort[DGVListSTDSuppMaxRowCount];
                ushort[] stdStopCANID = new ushort[DGVListSTDSuppMaxRowCount];

                // Only the first RowNo entries are copied, so slots past the count are never sent.
                fidSize = (ushort)CAN1STDDGV_RowNo;
                for (i = 0; i < fidSize; i++)
                {
                    // The standard-ID call takes ushort arrays, so each stored uint is narrowed
                    // here.
                    stdStartCANID[i] = (ushort)CAN1STDFrame[i].CANID_Start;
                    stdStopCANID[i] = (ushort)CAN1STDFrame[i].CANID_End;
                }

                iRet = I2533CSFD.CANFD_SetCANSTDIDFilter(CANFD_DEVID, 1, fidSize, stdStartCANID, stdStopCANID);

                if (iRet != I2533CSFD.SUCCESS)
                {
                    MessageBox.Show(String.Format("Set CAN standard IDs error, iRet = {0}", iRet), "Info.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else if (tabctlCANIDlist_P1.SelectedTab == tabctlCANIDlist_P1.TabPages["tabPageEXT_P1"])
            {
                // The extended buffers keep the full uint values, with no narrowing as in the
                // standard case.
                uint[] extStartCANID = new uint[DGVListEXTSuppMaxRowCount];
                uint[] extStopCANID = new uint[DGVListEXTSuppMaxRowCount];

                fidSize = (ushort)CAN1EXTDGV_RowNo;
                for (i = 0; i < fidSize; i++)
                {
                    extStartCANID[i] = CAN1EXTFrame[i].CANID_Start;
                    extStopCANID[i] = CAN1EXTFrame[i].CANID_End;
                }

                iRet = I2533CSFD.CANFD_SetCANEXTIDFilter(CANFD_DEVID, 1, fidSize, extStartCANID, extStopCANID);

                if (iRet != I2533CSFD.SUCCESS)
                {
                    MessageBox.Show(String.Format("Set CAN extended IDs error, iRet = {0}", iRet), "Info.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Empties only the selected tab's list and resets its count and selection; the device
        /// filter stays unchanged until Set is pressed.
        /// </summary>
        private void btnClearTable_P1_Click(object sender, EventArgs e)
        {
            ushort i;

            if (tabctlCANIDlist_P1.SelectedTab == tabctlCANIDlist_P1.TabPages["tabPageSTD_P1"])
            {
                dgvSTDCANID_P1.Rows.Clear();
                DataTable_CAN1STDDGV.Rows.Clear();
                for (i = 0; i < DGVListSTDSuppMaxRowCount; i++)
                    CAN1STDFrame[i] = new CANFilterListFrame();

                CAN1STDDGV_RowNo = 0;
                CAN1STDDGV_SelectedRowNo = -1;
            }
            else if (tabctlCANIDlist_P1.SelectedTab == tabctlCANIDlist_P1.TabPages["tabPageEXT_P1"])
            {
                dgvEXTCANID_P1.Rows.Clear();
                DataTable_CAN1EXTDGV.Rows.Clear();
                for (i = 0; i < DGVListEXTSuppMaxRowCount; i++)
                    CAN1EXTFrame[i] = new CANFilterListFrame();

                CAN1EXTDGV_RowNo = 0;
                CAN1EXTDGV_SelectedRowNo = -1;
            }
        }
        /// <summary>
        /// Removes the selected row by shifting every later entry up one place in the frame array,
        /// the DataTable and the grid, then dropping the last row, which by then is a duplicate.
        /// </summary>
        private void btnDelRow_P1_Click(object sender, EventArgs e)
        {
            uint i;
            int max, selRow;

            if (tabctlCANIDlist_P1.SelectedTab == tabctlCANIDlist_P1.TabPages["tabPageSTD_P1"])
            {
                selRow = CAN1STDDGV_SelectedRowNo;
                max = (int)CAN1STDDGV_RowNo;
                // A selection of -1, left after Clear, Get, Load or a header click, makes this do
                // nothing.
                if (selRow >= 0)
                {
                    CAN1STDFrame[selRow] = null;
                    CAN1STDFrame[selRow] = new CANFilterListFrame();
                    for (i = (uint)(selRow + 1); i < max; i++)
                    {
                        // Each entry is cloned one slot down. vals[0] is its new grid index and
                        // vals[1..4] are the four DataTable columns. For example, deleting row 1
                        // of 4 copies rows 2 and 3 into rows 1 and 2, then removes row 3.
                        CAN1STDFrame[i - 1] = (CANFilterListFrame)CAN1STDFrame[i].Clone();
                        DataRow dr = DataTable_CAN1STDDGV.Rows[(int)(i - 1)];
                        DataGridViewRow dgvr = dgvSTDCANID_P1.Rows[(int)(i - 1)];
                        object[] vals = new object[] { (int)(i - 1), CAN1STDFrame[i].str_canid_start, CAN1STDFrame[i].str_canid_end, CAN1STDFrame[i].CANID_Start, CAN1STDFrame[i].CANID_End };
                        for (int j = 0; j < 4; j++)
                        {
                            dr[j] = vals[j + 1];
                        }
                        for (int j = 0; j < 3; j++)
                        {
                            dgvr.Cells[j].Value = vals[j];
                        }
                    }
                    // After the decrement, RowNo is the index of the last row, which now repeats
                    // its neighbour and is removed from the grid and the table.
                    CAN1STDDGV_RowNo--;
                    dgvSTDCANID_P1.Rows.RemoveAt((int)CAN1STDDGV_RowNo);
                    DataTable_CAN1STDDGV.Rows.RemoveAt((int)CAN1STDDGV_RowNo);
                    // The selection moves back one place only when the last row was deleted.
                    // Deleting the only row leaves -1, and deleting a middle row keeps the index,
                    // which now points at the next entry.
                    if (CAN1STDDGV_SelectedRowNo >= CAN1STDDGV_RowNo)
                    {
                        CAN1STDDGV_SelectedRowNo--;
                    }
                }
            }
            else if (tabctlCANIDlist_P1.SelectedTab == tabctlCANIDlist_P1.TabPages["tabPageEXT_P1"])
            {
                selRow = CAN1EXTDGV_SelectedRowNo;
                max = (int)CAN1EXTDGV_RowNo;
                if (selRow >= 0)
                {
                    // The extended list is shifted and trimmed exactly as the standard list above.
                    CAN1EXTFrame[selRow] = null;
                    CAN1EXTFrame[selRow] = new CANFilterListFrame();
                    for (i = (uint)(selRow + 1); i < max; i++)
                    {
                        CAN1EXTFrame[i - 1] = (CANFilterListFrame)CAN1EXTFrame[i].Clone();
                        DataRow dr = DataTable_CAN1EXTDGV.Rows[(int)(i - 1)];
                        DataGridViewRow dgvr = dgvEXTCANID_P1.Rows[(int)(i - 1)];
                        object[] vals = new object[] { (int)(i - 1), CAN1EXTFrame[i].str_canid_start, CAN1EXTFrame[i].str_canid_end, CAN1EXTFrame[i].CANID_Start, CAN1EXTFrame[i].CANID_End };
                        for (int j = 0; j < 4; j++)
                        {
                            dr[j] = vals[j + 1];
                        }
                        for (int j = 0; j < 3; j++)
                        {
                            dgvr.Cells[j].Value = vals[j];
                        }
                    }
                    CAN1EXTDGV_RowNo--;
                    dgvEXTCANID_P1.Rows.RemoveAt((int)CAN1EXTDGV_RowNo);
                    DataTable_CAN1EXTDGV.Rows.RemoveAt((int)CAN1EXTDGV_RowNo);
                    if (CAN1EXTDGV_SelectedRowNo >= CAN1EXTDGV_RowNo)
                    {
                        CAN1EXTDGV_SelectedRowNo--;
                    }
                }
            }
        }

        /// <summary>
        /// Loads both the standard and the extended list from an INI file in the layout
        /// btnSaveFile_P1_Click writes, replacing what each tab held whichever tab is shown.
        /// </summary>
        private void btnLoadFile_P1_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.OpenFileDialog fileThatOpen = new System.Windows.Forms.OpenFileDialog();

            fileThatOpen.InitialDirectory = App.app.Path;
            fileThatOpen.FileName = "can_id_filter";
            fileThatOpen.Filter = "CAN ID Filter Files (*.ini)|*.ini";

            if (fileThatOpen.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                //Get the path of specified file
                string filePath = fileThatOpen.FileName;

                if (System.IO.File.Exists(filePath))
                {
                    IniFiles customINI = new IniFiles(filePath);
                    string section, key;
                    UInt32 len;
                    string ret;
                    string stdStr1, stdStr2, extStr1, extStr2;

                    try
                    {
                        section = "FileName";
                        key = "Name";
                        ret = customINI.ReadString(section, key, null);
                        // The Name key must equal the device name followed by _CANID_Filter;
                        // otherwise the exception goes straight to the message below, before
                        // either list is cleared.
                        if ((ret == null) || (ret != Global.DeviceName + "_CANID_Filter"))
                        {
                            throw new Exception(String.Format("Illegal can id filter file"));
                        }

                        dgvSTDCANID_P1.Rows.Clear();
                        DataTable_CAN1STDDGV.Rows.Clear();
                        for (int i = 0; i < DGVListSTDSuppMaxRowCount; i++)
                            CAN1STDFrame[i] = new CANFilterListFrame();

                        CAN1STDDGV_RowNo = 0;
                        CAN1STDDGV_SelectedRowNo = -1;

                        // A missing count key leaves len at 0 and gives an empty list; a count
                        // that is not a number throws and is reported by the catch.
                        len = 0;
                        section = "STDListNum";
                        key = "STDListNum";
                        ret = customINI.ReadString(section, key, null);
                        if (ret != null)
                            len = Convert.ToUInt16(ret);

                        for (int i = 0; i < len; i++)
                        {
                            // Entries are in sections numbered from 0, with CID1 as the start and
                            // CID2 as the end, stored as decimal; only sections that have both
                            // keys are filled in.
                            section = "STDFilterCID_" + Convert.ToString(i);
                            key = "CID1";
                            stdStr1 = customINI.ReadString(section, key, null);
                            key = "CID2";
                            stdStr2 = customINI.ReadString(section, key, null);
                            if ((stdStr1 != null) && (stdStr2 != null))
                            {
                                CAN1STDFrame[i].CANID_Start = Convert.ToUInt32(stdStr1);
                                CAN1STDFrame[i].CANID_End = Convert.ToUInt32(stdStr2);
                                // The display text is rebuilt from the numbers in the same masked,
                                // padded hex form that Get uses.
                                CAN1STDFrame[i].str_canid_start = Convert.ToString((CAN1STDFrame[i].CANID_Start & (uint)I2533CSFD.SID.MAX), 16).ToUpper().PadLeft(3, '0');
                                CAN1STDFrame[i].str_canid_end = Convert.ToString((CAN1STDFrame[i].CANID_End & (uint)I2533CSFD.SID.MAX), 16).ToUpper().PadLeft(3, '0');

                                DataTable_CAN1STDDGV.Rows.Add(new object[] { CAN1STDFrame[i].str_canid_start, CAN1STDFrame[i].str_canid_end, CAN1STDFrame[i].CANID_Start, CAN1STDFrame[i].CANID_End });
                                dgvSTDCANID_P1.Rows.Add(new object[] { i, CAN1STDFrame[i].str_canid_start, CAN1STDFrame[i].str_canid_end });
                            }
                        }
                        // Entries keep the file's order; no sort is applied here as in Add.
                        CAN1STDDGV_RowNo = len;

                        // The extended list is replaced the same way, using the EXT sections, the
                        // EID.MAX mask and 8-digit padding.
                        dgvEXTCANID_P1.Rows.Clear();
                        DataTable_CAN1EXTDGV.Rows.Clear();
                        for (int i = 0; i < DGVListEXTSuppMaxRowCount; i++)
                            CAN1EXTFrame[i] = new CANFilterListFrame();

                        CAN1EXTDGV_RowNo = 0;
                        CAN1EXTDGV_SelectedRowNo = -1;

                        len = 0;
                        section = "EXTListNum";
                        key = "EXTListNum";
                        ret = customINI.ReadString(section, key, null);
                        if (ret != null)
                            len = Convert.ToUInt16(ret);

                        for (int i = 0; i < len; i++)
                        {
                            section = "EXTFilterCID_" + Convert.ToString(i);
                            key = "CID1";
                            extStr1 = customINI.ReadString(section, key, null);
                            key = "CID2";
                            extStr2 = customINI.ReadString(section, key, null);
                            if ((extStr1 != null) && (extStr2 != null))
                            {
                                CAN1EXTFrame[i].CANID_Start = Convert.ToUInt32(extStr1);
                                CAN1EXTFrame[i].CANID_End = Convert.ToUInt32(extStr2);
                                CAN1EXTFrame[i].str_canid_start = Convert.ToString((CAN1EXTFrame[i].CANID_Start & (uint)I2533CSFD.EID.MAX), 16).ToUpper().PadLeft(8, '0');
                                CAN1EXTFrame[i].str_canid_end = Convert.ToString((CAN1EXTFrame[i].CANID_End & (uint)I2533CSFD.EID.MAX), 16).ToUpper().PadLeft(8, '0');

                                DataTable_CAN1EXTDGV.Rows.Add(new object[] { CAN1EXTFrame[i].str_canid_start, CAN1EXTFrame[i].str_canid_end, CAN1EXTFrame[i].CANID_Start, CAN1EXTFrame[i].CANID_End });
                                dgvEXTCANID_P1.Rows.Add(new object[] { i, CAN1EXTFrame[i].str_canid_start, CAN1EXTFrame[i].str_canid_end });
                            }
                        }
                        CAN1EXTDGV_RowNo = len;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    customINI = null;
                }
            }
        }


        /// <summary>
        /// Writes both lists to an INI file in the layout btnLoadFile_P1_Click reads back: a name
        /// line to check, the two counts, then one section per entry with CID1 and CID2 in decimal.
        /// </summary>
        private void btnSaveFile_P1_Click(object sender, EventArgs e)
        {
            System.IO.TextWriter writeFileStream;

            // The button stays disabled while the dialog and the write run, and it is enabled
            // again after the catch, so it returns even when saving fails.
            btnSaveFile_P1.Enabled = false;
            try
            {
                System.Windows.Forms.SaveFileDialog fileThatSave = new System.Windows.Forms.SaveFileDialog();

                fileThatSave.InitialDirectory = App.app.Path;
                fileThatSave.FileName = "can_id_filter_port1";
                fileThatSave.Filter = "CAN ID Filter Files (*.ini)|*.ini";

                //Display the save file Dialog
                if (fileThatSave.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    //Get the path of specified file
                    String filePath = fileThatSave.FileName;

                    if (filePath != "")
                    {
                        // The extension test is exact and case-sensitive, so any path not ending
                        // in .ini, including one of four characters or fewer, gets .ini appended.
                        if (filePath.Length > 4)
                        {
                            if (filePath.Substring(filePath.Length - 4) != ".ini")
                            {
                                filePath += ".ini";
                            }
                        }
                        else
                        {
                            filePath += ".ini";
                        }

                        // StreamWriter created from a path overwrites a file already there.
                        writeFileStream = new System.IO.StreamWriter(filePath);

                        writeFileStream.WriteLine("[FileName]");
                        // Load compares this value with Global.DeviceName, so a file saved under
                        // another device name is refused.
                        writeFileStream.WriteLine("Name=" + Global.DeviceName + "_CANID_Filter");
                        writeFileStream.WriteLine("");
                        writeFileStream.WriteLine("[STDListNum]");
                        writeFileStream.WriteLine("STDListNum=" + Convert.ToString(CAN1STDDGV_RowNo));
                        writeFileStream.WriteLine("");
                        writeFileStream.WriteLine("[EXTListNum]");
                        writeFileStream.WriteLine("EXTListNum=" + Convert.ToString(CAN1EXTDGV_RowNo));
                        writeFileStream.WriteLine("");
                        // Only the first RowNo frames of each list are written, and the section
                        // index i becomes the entry's position when the file is loaded.
                        for (int i = 0; i < CAN1STDDGV_RowNo; i++)
                        {
                            writeFileStream.WriteLine("[STDFilterCID_" + Convert.ToString(i) + "]");
                            writeFileStream.WriteLine("CID1=" + Convert.ToString(CAN1STDFrame[i].CANID_Start));
                            writeFileStream.WriteLine("CID2=" + Convert.ToString(CAN1STDFrame[i].CANID_End));
                            writeFileStream.WriteLine("");
                        }
                        for (int i = 0; i < CAN1EXTDGV_RowNo; i++)
                        {
                            writeFileStream.WriteLine("[EXTFilterCID_" + Convert.ToString(i) + "]");
                            writeFileStream.WriteLine("CID1=" + Convert.ToString(CAN1EXTFrame[i].CANID_Start));
                            writeFileStream.WriteLine("CID2=" + Convert.ToString(CAN1EXTFrame[i].CANID_End));
                            writeFileStream.WriteLine("");
                        }

                        writeFileStream.Close();
                        MessageBox.Show(String.Format("Save data into {0} successfully.", filePath), "Info.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("Illegal file name.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            catch (Exception ex)
            {
                // ex.ToString() puts the exception type and stack trace into the message as well
                // as its text.
                MessageBox.Show(String.Format("Fail to save data, {0}", ex.ToString()));
            }
            btnSaveFile_P1.Enabled = true;
        }

        /// <summary>
        /// Lets through only backspace (0x08), digits and '.'; setting Handled drops any other key
        /// before it reaches the box.
        /// </summary>
        private void txtP1Arbitration_KeyPress(object sender, KeyPressEventArgs e)
        {
            char key = e.KeyChar;

            if ((key != 0x08) && (key < '0' || key > '9') && (key != '.'))
            {
                e.Handled = true;
                return;
            }
        }

        private void tspExit_Click(object sender, EventArgs e)
        {
            this.Dispose();
        }

        /// <summary>
        /// Shows the about box modally with this form as owner, then disposes it, because a form
        /// shown with ShowDialog is not disposed when it closes.
        /// </summary>
        private void tspAbout_Click(object sender, EventArgs e)
        {
            frmAboutBox = new AboutBox();
            frmAboutBox.Owner = this;
            frmAboutBox.ShowDialog();
            frmAboutBox.Dispose();
        }

        /// <summary>
        /// ChangeLanguage and then LanguageInit get the same code; the TC and SC handlers follow
        /// the same pattern.
        /// </summary>
        private void tspLanguage_EN_MouseUp(object sender, MouseEventArgs e)
        {
            ChangeLanguage("EN");
            LanguageInit("EN");
        }

        private void tspLanguage_TC_MouseUp(object sender, MouseEventArgs e)
        {
            ChangeLanguage("TC");
            LanguageInit("TC");
        }

        private void tspLanguage_SC_MouseUp(object sender, MouseEventArgs e)
        {
            ChangeLanguage("SC");
            LanguageInit("SC");
        }

        /// <summary>
        /// Asks the library to re-initialize port 1; an error code is shown in hex, so 31 appears
        /// as 0x1F.
        /// </summary>
        private void btnReInitCAN_P1_Click(object sender, EventArgs e)
        {
            int iRet = I2533CSFD.CANFD_SetCANReInitialize(CANFD_DEVID, 1);

            if (iRet != I2533CSFD.SUCCESS)
            {
                string msg = string.Format("Re-Initialize CAN1 error. iRet=0x{0:X}", iRet);
                MessageBox.Show(msg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Index 0 enables the IP, gateway and mask boxes, and any other choice disables all three.
        /// </summary>
        private void cboAddressType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboAddressType.SelectedIndex == 0)
            {
                txtIP.Enabled = true;
                txtGateway.Enabled = true;
                txtMask.Enabled = true;
            }
            else
            {
                txtIP.Enabled = false;
                txtGateway.Enabled = false;
                txtMask.Enabled = false;
            }
        }

        /// <summary>
        /// Allows the same keys as txtP1Arbitration_KeyPress; the whole address is checked on
        /// Leave.
        /// </summary>
        void txtIP_KeyPress(object sender, KeyPressEventArgs e)
        {
            char key = e.KeyChar;
            if ((key != 0x08) && (key < '0' || key > '9') && (key != '.'))
            {
                e.Handled = true;
                return;
            }
        }

        /// <summary>
        /// Text that fails IsValidIPAddress is replaced with a fixed default after the message, so
        /// the box never keeps an invalid value once focus leaves it.
        /// </summary>
        private void txtIP_Leave(object sender, EventArgs e)
        {
            if (!IsValidIPAddress(txtIP.Text))
            {
                string msg = string.Format("Invalid ip address");
                MessageBox.Show(msg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtIP.Text = "192.168.255.1";
            }
        }

        /// <summary>
        /// Same pattern as txtIP_Leave, with the gateway default.
        /// </summary>
        private void txtGateway_Leave(object sender, EventArgs e)
        {
            if (!IsValidIPAddress(txtGateway.Text))
            {
                string msg = string.Format("Invalid gateway address");
                MessageBox.Show(msg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtGateway.Text = "192.168.0.254";
            }
        }

        /// <summary>
        /// Uses IsValidSubnetMask in place of the address check, with a mask default.
        /// </summary>
        private void txtMask_Leave(object sender, EventArgs e)
        {
            if (!IsValidSubnetMask(txtMask.Text))
            {
                string msg = string.Format("Invalid subnet mask address");
                MessageBox.Show(msg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtMask.Text = "255.255.0.0";
            }
        }

        /// <summary>
        /// The whole text must match MACPattern; on a mismatch strDefaultMAC is put back.
        /// </summary>
        private void txtMAC_Leave(object sender, EventArgs e)
        {
            if (!Regex.IsMatch(txtMAC.Text, MACPattern))
            {
                string msg = string.Format("Invalid MAC address");
                MessageBox.Show(msg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtMAC.Text = strDefaultMAC;
            }
        }

        /// <summary>
        /// Allows backspace, hex digits of either case and '-'.
        /// </summary>
        private void txtMAC_KeyPress(object sender, KeyPressEventArgs e)
        {
            char key = e.KeyChar;

            if ((key != 0x08) && (key > 'f' || key < 'a') && (key > 'F' || key < 'A') && (key < '0' || key > '9') && (key != '-'))
            {
                e.Handled = true;
                return;
            }
        }

        /// <summary>
        /// Allows digits and backspace only; the range check happens in txtRemotePort_Leave.
        /// </summary>
        private void txtRemotePort_KeyPress(object sender, KeyPressEventArgs e)
        {
            char key = e.KeyChar;

            if ((key != 0x08) && (key < '0' || key > '9'))
            {
                e.Handled = true;
                return;
            }
        }

        private void txtRemotePort_Leave(object sender, EventArgs e)
        {
            // The key filter blocks non-digits but cannot prevent an empty field, so text that
            // can't be read as a number is rejected like an out-of-range one.
            UInt32 v;
            if (!UInt32.TryParse(txtRemotePort.Text, out v) || (v < 1) || (v > 65535))
            {
                string msg = string.Format("Invalid Remote Port number");
                MessageBox.Show(msg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtRemotePort.Text = "10001";
            }
        }

        /// <summary>
        /// Uses the same 1 to 65535 rule as the remote port; empty or unreadable text also resets
        /// to 10001.
        /// </summary>
        private void txtCommPort_Leave(object sender, EventArgs e)
        {
            UInt32 v;
            if (!UInt32.TryParse(txtCommPort.Text, out v) || (v < 1) || (v > 65535))
            {
                string msg = string.Format("Invalid command port number");
                MessageBox.Show(msg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtCommPort.Text = "10001";
            }
        }

        /// <summary>
        /// Accepts 1 to 65535, so 0 or 70000 resets the box to 180.
        /// </summary>
        private void txtCommTimeout_Leave(object sender, EventArgs e)
        {
            UInt32 v;
            if (!UInt32.TryParse(txtCommTimeout.Text, out v) || (v < 1) || (v > 65535))
            {
                string msg = string.Format("Invalid command timeout value");
                MessageBox.Show(msg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtCommTimeout.Text = "180";
            }
        }

        private void txtTxInterval_Leave(object sender, EventArgs e)
        {
            UInt32 v;
            // Zero is allowed for the interval. Only unreadable text and values above 65535 are
            // rejected.
            if (!UInt32.TryParse(txtTxInterval.Text, out v) || (v > 65535))
            {
                string msg = string.Format("Invalid transmission interval value");
                MessageBox.Show(msg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtTxInterval.Text = "10";
            }
        }
    }
}
