/*
 * Sets up the main window of a Windows Forms tool that finds I-2533CS-FD gateway modules and edits
 * their port-1 CAN filter lists and network settings. Scanning goes through the I2533CSFD_Net
 * wrapper. The results land in parallel product-ID and board-ID arrays, and only matching modules
 * reach the module combo box, whose index becomes SelectedDevice. The standard-ID and extended-ID
 * filter grids are each rebuilt by an initialize method. That method resets the row counter, the
 * backing DataTable and the fixed-size frame array, then applies column layout through the
 * data-source method. Any worker thread must be marshalled back to the UI thread. Helper methods
 * validate and convert IP, subnet mask and hyphenated MAC text, and the interface language is read
 * from and saved to Language.xml.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace I_2533CS_FD_Utility
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Product ID that btnRefresh_Click compares against each scanned CANFD_PID entry; devices
        /// with any other ID are left out of the combo box.
        /// </summary>
        private const ushort I_2533_CS_FD = 525;

        /// <summary>
        /// Row limits for the filter grids: these sizes fix the length of CAN1STDFrame and
        /// CAN1EXTFrame, and the initialize loops fill exactly that many entries to match.
        /// </summary>
        public const ushort DGVListSTDSuppMaxRowCount = 128;
        public const ushort DGVListEXTSuppMaxRowCount = 64;

        // API ---------------------------------------------------------------
        ushort CANFD_DEVID = 0;
        /// <summary>
        /// Number of devices reported by the last CANFD_ListDevice call; only the first CANFD_COUNT
        /// entries of the two arrays below are meaningful.
        /// </summary>
        byte CANFD_COUNT = 0;
        /// <summary>
        /// Parallel arrays of 8: CANFD_PID[i] and CANFD_BID[i] describe the same scanned device,
        /// and the board ID is shown in hex in the combo box.
        /// </summary>
        ushort[] CANFD_PID = new ushort[8] { 0, 0, 0, 0, 0, 0, 0, 0 };
        uint[] CANFD_BID = new uint[8] { 0, 0, 0, 0, 0, 0, 0, 0 };
        bool SelectedDeviceOpen = false;
        /// <summary>
        /// Combo-box index of the chosen module, or -1 when nothing is selected; a refresh resets
        /// it to -1 before rescanning.
        /// </summary>
        short SelectedDevice = -1;

        /// <summary>
        /// Receives the formatted return code when CANFD_ScanDevice reports a non-zero result.
        /// </summary>
        string OutputStr;

        AboutBox frmAboutBox;

        

        // CANPort 1 ---------------------------------------------------------
        public byte CAN1RejectRFS = 0;
        public byte CAN1RejectRFE = 0;

        //AccStdCANIDSetting
        public int CAN1STDDGV_SelectedRowNo = -1;
        /// <summary>
        /// Running row count for the standard-ID grid; SetCANSTDDGV_Initialize sets it back to 0
        /// whenever the grid is rebuilt.
        /// </summary>
        public uint CAN1STDDGV_RowNo = 0;
        //AccExtCANIDSetting
        public int CAN1EXTDGV_SelectedRowNo = -1;
        /// <summary>
        /// Running row count for the extended-ID grid, reset to 0 by SetCANEXTDGV_Initialize.
        /// </summary>
        public uint CAN1EXTDGV_RowNo = 0;

        /// <summary>
        /// Backing tables keep each range as hex text plus decimal values; the initialize methods
        /// replace them with empty tables but do not bind them to the grids.
        /// </summary>
        System.Data.DataTable DataTable_CAN1STDDGV;
        System.Data.DataTable DataTable_CAN1EXTDGV;
        /// <summary>
        /// Start/end ID pairs for each filter row, one array per ID type, refilled with zeroed
        /// frames every time the matching grid is initialized.
        /// </summary>
        public CANFilterListFrame[] CAN1STDFrame = new CANFilterListFrame[DGVListSTDSuppMaxRowCount];
        public CANFilterListFrame[] CAN1EXTFrame = new CANFilterListFrame[DGVListEXTSuppMaxRowCount];

        public ushort CAN1STDFIDListSize;
        public ushort CAN1EXTFIDListSize;

        /// <summary>
        /// The byte form and the text form hold the same MAC: ByteArrayToHexString(byDefaultMAC)
        /// produces exactly strDefaultMAC.
        /// </summary>
        byte[] byDefaultMAC = { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF };
        string strDefaultMAC = "FF-FF-FF-FF-FF-FF";
        /// <summary>Six hex pairs separated by '-', the only MAC form that the MAC box and the apply accept.</summary>
        const string MACPattern = "^([A-Fa-f0-9]{2})(-([A-Fa-f0-9]{2})){5}$";

        public Form1()
        {
            InitializeComponent();
        }

        bool IsValidIPAddress(string ipAddress)
        {
            // 正则表达式匹配 IPv4 格式
            string pattern = @"^((25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.){3}(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)$";
            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(pattern);
            return regex.IsMatch(ipAddress);
        }

        private static uint ConvertIpToUInt32(string ipAddress)
        {
            // 使用.NET库转换IP地址
            byte[] bytes = System.Net.IPAddress.Parse(ipAddress).GetAddressBytes();
            // GetAddressBytes yields network order; BitConverter reads in machine order, so on
            // little-endian hosts the bytes are reversed to keep octet 1 on top.
            if (BitConverter.IsLittleEndian)
            {
                Array.Reverse(bytes); // 转换为大端字节序
            }
            return BitConverter.ToUInt32(bytes, 0);
        }


        static bool IsValidSubnetMask(string mask)
        {
            string[] octets = mask.Split('.');
            if (octets.Length != 4)
            {
                return false;
            }
            byte[] maskOctets = new byte[4];
            for (int i = 0; i < octets.Length; i++)
            {
                if (!byte.TryParse(octets[i], out maskOctets[i]))
                {
                    return false;
                }
            }
            // Convert to a single integer for easier manipulation
            int maskValue = 0;
            foreach (var octet in maskOctets)
            {
                maskValue = (maskValue << 8) | octet;
            }
            // Check if the mask is contiguous
            bool encounteredZero = false;
            // Walks from bit 31 down; once a zero is seen, any later one rejects the mask, so
            // all-zero and all-one masks both pass.
            for (int i = 31; i >= 0; i--)
            {
                bool bitIsSet = (maskValue & (1 << i)) != 0;
                if (encounteredZero && bitIsSet)
                {
                    return false; // Found a 1 after a 0, which is invalid for a contiguous mask
                }
                if (!bitIsSet)
                {
                    encounteredZero = true; // Encountered the first 0
                }
            }
            return true; // All checks passed
        }

        /// <summary>
        /// Turns hyphenated hex such as "00-1A-2B-3C-4D-5E" into one byte per group; Convert.ToByte
        /// throws if a group is not valid hex or is larger than FF.
        /// </summary>
        static byte[] HexStringToByteArray(string hexString)
        {
            // 去除字符串中的 `-` 符号并拆分
            var hexArray = hexString.Split('-').Select(p => p.Trim()).ToArray();
            // 转换为 byte 数组
            return hexArray.Select(hex => Convert.ToByte(hex, 16)).ToArray();
        }

        /// <summary>
        /// Reads a start and an end CAN ID box as hex; false when either is empty or not hex.
        /// </summary>
        static bool TryReadIDRange(TextBox start, TextBox end, out uint nstart, out uint nend)
        {
            nend = 0;
            return UInt32.TryParse(start.Text, NumberStyles.HexNumber, null, out nstart) &&
                UInt32.TryParse(end.Text, NumberStyles.HexNumber, null, out nend);
        }

        /// <summary>
        /// Inverse of HexStringToByteArray: each byte becomes two upper-case hex digits joined by
        /// hyphens, e.g. {0x0A, 0xFF} gives "0A-FF"; null or empty input gives an empty string.
        /// </summary>
        static string ByteArrayToHexString(byte[] byteArray)
        {
            if (byteArray == null || byteArray.Length == 0)
                return string.Empty;
            // 使用 StringBuilder 来高效构造字符串
            StringBuilder hexString = new StringBuilder();
            for (int i = 0; i < byteArray.Length; i++)
            {
                hexString.Append(byteArray[i].ToString("X2")); // 添加两位十六进制字符
                if (i < byteArray.Length - 1)
                {
                    hexString.Append("-"); // 用 "-" 分隔每一对
                }
            }
            return hexString.ToString();
        }

        /// <summary>
        /// Decodes the bytes as ASCII; null or empty input returns an empty string rather than
        /// throwing.
        /// </summary>
        static string ByteArrayToString(byte[] byteArray)
        {
            if (byteArray == null || byteArray.Length == 0)
                return string.Empty;
            return System.Text.Encoding.ASCII.GetString(byteArray);
        }

        public string AssemblyVersion
        {
            // Used with AssemblyProduct to build the window title in Form1_Load.
            get { return System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString(); }
        }

        public string AssemblyProduct
        {
            get
            {
                // Returns an empty string when the assembly carries no product attribute, so the
                // title then starts with " v".
                object[] attributes = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(System.Reflection.AssemblyProductAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((System.Reflection.AssemblyProductAttribute)attributes[0]).Product;
            }
        }

        /// <summary>
        /// Looks up each listed control and menu item in Language.xml by its Name and then by the
        /// language code, and copies that element's text onto it. A control that is not in this
        /// list is never translated.
        /// </summary>
        private void ChangeLanguage(string strLanguage)
        {
            Control[] ctlObj = {tabPage1,tabPage2,tabPage3,grpModuleName,btnRefresh,btnConnect,grpCurrentSetting,
                                      lblFWVer,lblGrpID,lblCurrCANBaudrate,lblCurrArbitration_P1,lblCurrDataPhase_P1,
                                      grpCANPortSetting,lblCANMode,chkP1CANMode,chkP1NonISO,grpCAN1Baud,lblArbitration_P1,lblDataPhase_P1,btnSetCANPort,
                                      grpConfOption,lblCommand,lblResponse,btnSend,
                                      grpFilterSetting_P1,grpRejRF_P1,chkRejectSTD_P1,chkRejectEXT_P1,btnSetRejectRTR_P1,grpAccStdCANID_P1,grpAccExtCANID_P1,
                                      lblStdIDFrom_P1,lblStdIDTo_P1,lblExtIDFrom_P1,lblExtIDTo_P1,btnAddSTDID_P1,btnAddEXTID_P1,btnSaveFile_P1,btnLoadFile_P1,btnDelRow_P1,btnClearTable_P1,btnReInitCAN_P1,
							          grpNetworkSetting,grpOperationSetting,grpTransParam,
                                      lblAddressType,lblIP,lblGateway,lblMask,lblMAC,lblAliasName,lblUDPSearch,lblCommMethod,lblCommPort,lblCommTimeout,lblTxInterval,lblRemoteIP,lblRemotePort,btnSetNetwork,btnSetDefault};
            ToolStripMenuItem[] strip = { fileToolStripMenuItem, helpToolStripMenuItem, tspAbout, tspExit, tspLanguage };

            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
            // Clearing the resolver keeps the XML loader from fetching external DTDs or entities.
            xmlDoc.XmlResolver = null;
            string strXMLPath;
            strXMLPath = App.app.Path + "Language.xml";
            // The load sits outside the try, so a missing or malformed Language.xml throws to the
            // caller instead of being swallowed.
            xmlDoc.Load(strXMLPath);
            try
            {
                for (int i = 0; i < ctlObj.Length; i++)
                {
                    // An absent name or language element makes the indexer return null and throw;
                    // the empty catch then stops the loop, so earlier controls keep their new text
                    // and later ones keep their old text.
                    ctlObj[i].Text = xmlDoc.DocumentElement[ctlObj[i].Name][strLanguage].InnerText;
                }

                for (int i = 0; i < strip.Length; i++)
                {
                    strip[i].Text = xmlDoc.DocumentElement[strip[i].Name][strLanguage].InnerText;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Writes the chosen language code into the Language_Init element of Language.xml and saves
        /// the file, so the choice is stored on disk and not only applied to the running form.
        /// </summary>
        private void LanguageInit(string strLanguage)
        {
            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
            xmlDoc.XmlResolver = null;
            System.Xml.XmlElement element = null;
            string strXMLPath = App.app.Path + "Language.xml";
            xmlDoc.Load(strXMLPath);
            element = (System.Xml.XmlElement)xmlDoc.DocumentElement.SelectSingleNode("/Language");
            element.GetElementsByTagName("Language_Init").Item(0).InnerText = strLanguage;
            xmlDoc.Save(strXMLPath);
        }

        /// <summary>
        /// Rebuilds the port-1 standard-ID grid from scratch: three display columns, row counter
        /// set to 0, data source detached, a fresh four-column DataTable and 128 zeroed frames. Any
        /// port other than 1 does nothing.
        /// </summary>
        public void SetCANSTDDGV_Initialize(byte CANPort)
        {  
            switch (CANPort)
            {
                case 1:
                    // Called off the UI thread, the method re-enters itself through Invoke with
                    // the same port; the UI-thread call does the actual work.
                    if (dgvSTDCANID_P1.InvokeRequired)
                    {
                        SetCANSTDDGVInitializeCallback d = new SetCANSTDDGVInitializeCallback(SetCANSTDDGV_Initialize);
                        this.Invoke(d, new object[] { CANPort });  //invoke 線程
                    }
                    else
                    {
                        dgvSTDCANID_P1.Columns.Clear();
                        CAN1STDDGV_RowNo = 0;
                        dgvSTDCANID_P1.ColumnCount = 3; //總欄位數

                        //欄位名稱：
                        dgvSTDCANID_P1.Columns[0].Name = "No";
                        dgvSTDCANID_P1.Columns[0].HeaderText = "No";

                        dgvSTDCANID_P1.Columns[1].Name = "From-CAN ID(hex)";
                        dgvSTDCANID_P1.Columns[1].HeaderText = "From-CAN ID(hex)";

                        dgvSTDCANID_P1.Columns[2].Name = "To-CAN ID(hex)";
                        dgvSTDCANID_P1.Columns[2].HeaderText = "To-CAN ID(hex)";

                        //欄位大小自定義
                        for (int iCol = 0; iCol < 3; iCol++)
                        {
                            dgvSTDCANID_P1.Columns[iCol].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        }
                        dgvSTDCANID_P1.Refresh();

                        
                        // Detaching the source here also applies the sort, resize, read-only and
                        // width rules to the three columns just created, because they carry the
                        // names that method matches.
                        SetCANSTDGrid_DataSource(1, null);

                        DataTable_CAN1STDDGV = new System.Data.DataTable();
                        DataTable_CAN1STDDGV.Columns.Add("From CAN ID(hex)", typeof(string));
                        DataTable_CAN1STDDGV.Columns.Add("To CAN ID(hex)", typeof(string));
                        DataTable_CAN1STDDGV.Columns.Add("From CAN ID(dec)", typeof(UInt32));
                        DataTable_CAN1STDDGV.Columns.Add("To CAN ID(dec)", typeof(UInt32));

                        for (int iInit = 0; iInit < DGVListSTDSuppMaxRowCount; iInit++)
                        {
                            CAN1STDFrame[iInit] = new CANFilterListFrame();
                        }
                    }

                    break;

                default:
                    break;
            }
        }
        /// <summary>
        /// Same rebuild as the standard grid, but for the extended-ID grid with 64 frames; ports
        /// other than 1 are ignored.
        /// </summary>
        public void SetCANEXTDGV_Initialize(byte CANPort)
        {
            switch (CANPort)
            {
                case 1:
                    if (dgvEXTCANID_P1.InvokeRequired)
                    {
                        SetCANEXTDGVInitializeCallback d = new SetCANEXTDGVInitializeCallback(SetCANEXTDGV_Initialize);
                        this.Invoke(d, new object[] { CANPort });  //invoke 線程
                    }
                    else
                    {
                        dgvEXTCANID_P1.Columns.Clear();
                        CAN1EXTDGV_RowNo = 0;
                        dgvEXTCANID_P1.ColumnCount = 3; //總欄位數

                        //欄位名稱：
                        dgvEXTCANID_P1.Columns[0].Name = "No";
                        dgvEXTCANID_P1.Columns[0].HeaderText = "No";

                        dgvEXTCANID_P1.Columns[1].Name = "From-CAN ID(hex)";
                        dgvEXTCANID_P1.Columns[1].HeaderText = "From-CAN ID(hex)";

                        dgvEXTCANID_P1.Columns[2].Name = "To-CAN ID(hex)";
                        dgvEXTCANID_P1.Columns[2].HeaderText = "To-CAN ID(hex)";

                        //欄位大小自定義
                        for (int iCol = 0; iCol < 3; iCol++)
                        {
                            dgvEXTCANID_P1.Columns[iCol].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        }
                        dgvEXTCANID_P1.Refresh();


                        // Passing null keeps the manually created columns and gives them their
                        // fixed widths and read-only settings.
                        SetCANEXTGrid_DataSource(1, null);

                        DataTable_CAN1EXTDGV = new System.Data.DataTable();
                        DataTable_CAN1EXTDGV.Columns.Add("From CAN ID(hex)", typeof(string));
                        DataTable_CAN1EXTDGV.Columns.Add("To CAN ID(hex)", typeof(string));
                        DataTable_CAN1EXTDGV.Columns.Add("From CAN ID(dec)", typeof(uint));
                        DataTable_CAN1EXTDGV.Columns.Add("To CAN ID(dec)", typeof(uint));

                        for (int iInit = 0; iInit < DGVListEXTSuppMaxRowCount; iInit++)
                        {
                            CAN1EXTFrame[iInit] = new CANFilterListFrame();
                        }
                    }

                    break;

                default:
                    break;
            }
        }
        /// <summary>
        /// One filter range; new CANFilterListFrame() sets both IDs to 0, and Clone copies the
        /// values into a new frame, since assigning a frame only copies the reference.
        /// </summary>
        public class CANFilterListFrame
        {
            public uint CANID_Start;
            public uint CANID_End;
            public string str_canid_start;
            public string str_canid_end;

            public object Clone()
            {
                return MemberwiseClone();
            }
        }

        delegate void SetCANSTDDGVInitializeCallback(byte CANPort);
        delegate void SetCANEXTDGVInitializeCallback(byte CANPort);
        delegate void SetCANSTDDGVDataSourceCallback(byte CANPort, Object DataSource);
        delegate void SetCANEXTDGVDataSourceCallback(byte CANPort, Object DataSource);

        /// <summary>
        /// Binds DataSource to the port-1 standard grid, or detaches it with null, then locks every
        /// column against sorting, resizing and editing. Widths are set only for columns named
        /// "No", "From-CAN ID(hex)" and "To-CAN ID(hex)"; any other column keeps its default width.
        /// </summary>
        private void SetCANSTDGrid_DataSource(byte CANPort, Object DataSource)
        {
            switch (CANPort)
            {
                case 1:
                    // A worker-thread call is re-sent through Invoke so that the grid is changed
                    // only on the thread that owns it.
                    if (dgvSTDCANID_P1.InvokeRequired)
                    {
                        SetCANSTDDGVDataSourceCallback d = new SetCANSTDDGVDataSourceCallback(SetCANSTDGrid_DataSource);
                        this.Invoke(d, new object[] { CANPort, DataSource });  //invoke 線程
                    }
                    else
                    {
                        dgvSTDCANID_P1.DataSource = DataSource;
                        dgvSTDCANID_P1.AutoSize = false;
                        dgvSTDCANID_P1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
                        dgvSTDCANID_P1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;

                        //dgv設定
                        for (int iCol = 0; iCol < dgvSTDCANID_P1.Columns.Count; iCol++)
                        {
                            dgvSTDCANID_P1.Columns[iCol].SortMode = DataGridViewColumnSortMode.NotSortable;   //禁止點擊設定 
                            dgvSTDCANID_P1.Columns[iCol].Resizable = DataGridViewTriState.False;   //禁止變更欄位大小
                            dgvSTDCANID_P1.Columns[iCol].ReadOnly = true;   //禁止更改表格內容

                            switch (dgvSTDCANID_P1.Columns[iCol].Name)
                            {
                                case "No":
                                    dgvSTDCANID_P1.Columns[iCol].MinimumWidth = 45;
                                    // Minimum, fill weight and width are all set to the same
                                    // value, so the width stays put even if fill mode is switched
                                    // on later.
                                    dgvSTDCANID_P1.Columns[iCol].FillWeight = 45;
                                    dgvSTDCANID_P1.Columns[iCol].Width = 45;
                                    break;

                                case "From-CAN ID(hex)":
                                    dgvSTDCANID_P1.Columns[iCol].MinimumWidth = 145;
                                    dgvSTDCANID_P1.Columns[iCol].FillWeight = 145;
                                    dgvSTDCANID_P1.Columns[iCol].Width = 145;
                                    break;

                                case "To-CAN ID(hex)":
                                    dgvSTDCANID_P1.Columns[iCol].MinimumWidth = 145;
                                    dgvSTDCANID_P1.Columns[iCol].FillWeight = 145;
                                    dgvSTDCANID_P1.Columns[iCol].Width = 145;
                                    break;

                                default:
                                    break;
                            }
                        }

                        dgvSTDCANID_P1.Refresh();

                    }
                    break;
                default:
                    break;
            }

        }
        /// <summary>
        /// Extended-ID counterpart of SetCANSTDGrid_DataSource, with the same locking and fixed
        /// widths of 45 and 145 pixels.
        /// </summary>
        private void SetCANEXTGrid_DataSource(byte CANPort, Object DataSource)
        {
            switch (CANPort)
            {
                case 1:
                    if (dgvEXTCANID_P1.InvokeRequired)
                    {
                        SetCANEXTDGVDataSourceCallback d = new SetCANEXTDGVDataSourceCallback(SetCANEXTGrid_DataSource);
                        this.Invoke(d, new object[] { CANPort, DataSource });  //invoke 線程
                    }
                    else
                    {
                        dgvEXTCANID_P1.DataSource = DataSource;
                        dgvEXTCANID_P1.AutoSize = false;
                        dgvEXTCANID_P1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
                        dgvEXTCANID_P1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;

                        //dgv設定
                        for (int iCol = 0; iCol < dgvEXTCANID_P1.Columns.Count; iCol++)
                        {
                            dgvEXTCANID_P1.Columns[iCol].SortMode = DataGridViewColumnSortMode.NotSortable;   //禁止點擊設定 
                            dgvEXTCANID_P1.Columns[iCol].Resizable = DataGridViewTriState.False;   //禁止變更欄位大小
                            dgvEXTCANID_P1.Columns[iCol].ReadOnly = true;   //禁止更改表格內容

                            switch (dgvEXTCANID_P1.Columns[iCol].Name)
                            {
                                case "No":
                                    dgvEXTCANID_P1.Columns[iCol].MinimumWidth = 45;
                                    dgvEXTCANID_P1.Columns[iCol].FillWeight = 45;
                                    dgvEXTCANID_P1.Columns[iCol].Width = 45;
                                    break;

                                case "From-CAN ID(hex)":
                                    dgvEXTCANID_P1.Columns[iCol].MinimumWidth = 145;
                                    dgvEXTCANID_P1.Columns[iCol].FillWeight = 145;
                                    dgvEXTCANID_P1.Columns[iCol].Width = 145;
                                    break;

                                case "To-CAN ID(hex)":
                                    dgvEXTCANID_P1.Columns[iCol].MinimumWidth = 145;
                                    dgvEXTCANID_P1.Columns[iCol].FillWeight = 145;
                                    dgvEXTCANID_P1.Columns[iCol].Width = 145;
                                    break;

                                default:
                                    break;
                            }
                        }

                        dgvEXTCANID_P1.Refresh();

                    }
                    break;
                default:
                    break;
            }

        }

        /// <summary>
        /// Applies the language stored in Language_Init of Language.xml, sets the title to
        /// "Product vVersion", builds both filter grids, and then applies pixel-sized Arial fonts
        /// and centred cells to them.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(App.app.Path + "Language.xml");
            ChangeLanguage(xmlDoc.DocumentElement["Language_Init"].InnerText);

            this.Text = string.Format("{0} v{1}", AssemblyProduct, AssemblyVersion);

            // Grids are initialized before styling; the styles set below belong to the grid
            // itself, not to its columns, so clearing columns later does not remove them.
            SetCANSTDDGV_Initialize(1);
            SetCANEXTDGV_Initialize(1);

            dgvSTDCANID_P1.ColumnHeadersDefaultCellStyle.Font = new Font("Arial", 12, FontStyle.Bold, GraphicsUnit.Pixel);
            dgvSTDCANID_P1.RowHeadersDefaultCellStyle.Font = new Font("Arial", 12, GraphicsUnit.Pixel);
            dgvSTDCANID_P1.DefaultCellStyle.Font = new Font("Arial", 11, FontStyle.Regular, GraphicsUnit.Pixel);
            dgvSTDCANID_P1.DefaultCellStyle.ForeColor = Color.Black;
            //字型大小
            dgvSTDCANID_P1.AlternatingRowsDefaultCellStyle.Font = new Font("Arial", 11, FontStyle.Regular, GraphicsUnit.Pixel);
            dgvSTDCANID_P1.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            dgvSTDCANID_P1.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dgvSTDCANID_P1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;

            dgvEXTCANID_P1.ColumnHeadersDefaultCellStyle.Font = new Font("Arial", 12, FontStyle.Bold, GraphicsUnit.Pixel);
            dgvEXTCANID_P1.RowHeadersDefaultCellStyle.Font = new Font("Arial", 12, GraphicsUnit.Pixel);
            dgvEXTCANID_P1.DefaultCellStyle.Font = new Font("Arial", 11, FontStyle.Regular, GraphicsUnit.Pixel);
            dgvEXTCANID_P1.DefaultCellStyle.ForeColor = Color.Black;
            //字型大小
            dgvEXTCANID_P1.AlternatingRowsDefaultCellStyle.Font = new Font("Arial", 11, FontStyle.Regular, GraphicsUnit.Pixel);
            dgvEXTCANID_P1.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
          
            dgvEXTCANID_P1.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dgvEXTCANID_P1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
        }

        // ----------------------------------------------
        private void cboModuleName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the combo index as the current device; the combo index of -1 for "no
            // selection" passes through unchanged.
            SelectedDevice = (short)this.cboModuleName.SelectedIndex;
        }


        /// <summary>
        /// Rescans for modules and fills the combo box. Refresh is disabled while the scan runs,
        /// and Connect is enabled only when at least one I-2533CS-FD was listed.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            int ret = 0;

            btnRefresh.Enabled = false;
            // Get CANFD Device Count
            SelectedDevice = -1;
            // A non-zero scan result is only recorded in OutputStr; listing still goes ahead with
            // whatever the driver returns.
            ret = I2533CSFD_Net.I2533CSFD.CANFD_ScanDevice();
            if (ret != I2533CSFD_Net.I2533CSFD.SUCCESS)
                OutputStr = string.Format("CANFD_ScanDevice, Ret={0:X}", ret);

            // The fixed eight-entry arrays are passed for the driver to fill, and the return value
            // says how many entries are valid.
            CANFD_COUNT = I2533CSFD_Net.I2533CSFD.CANFD_ListDevice(CANFD_PID, CANFD_BID);
            this.cboModuleName.Items.Clear();
            for (int i = 0; i < CANFD_COUNT; i++)
            {
                switch (CANFD_PID[i])
                {
                    case I_2533_CS_FD:
                        // Board ID is printed in upper-case hex, so a BID of 0x1A2B shows as
                        // "I-2533CS-FD (1A2B)".
                        this.cboModuleName.Items.Add(string.Format("I-2533CS-FD ({0:X})", CANFD_BID[i]));
                        break;

                    default:
                        break;
                }
            }
            if (this.cboModuleName.Items.Count > 0)
            {
                // Selecting the first entry fills the combo so that the user can connect straight
                // away.
                this.cboModuleName.SelectedIndex = 0;
                btnConnect.Enabled = true;
            }
            else
            {
                btnConnect.Enabled = false;
            }
            btnRefresh.Enabled = true;
        }
    }
}
