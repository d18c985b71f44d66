/*
 * Main ribbon window for a scale-management program. It keeps the selected scale group, scale ID
 * and scale IP in static fields, opens child forms, and pushes product (PLU) and key-shortcut data
 * to scales through a native SDK. Rows are read from SQLite tables into tab-separated text files
 * named after a scale IP and kept next to the executable. Each file is handed to the SDK's
 * ExecTaskA, and the handler waits for that task before going on. A timer started at load watches
 * a directory for writes, parses a fixed-width product file, upserts Plu rows for every scale in
 * the group and resends them. Most handlers expect scaleID, scaleIP and groupID to be set first,
 * either by FormMain_Load or by the status-bar lists.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using System.Linq;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Pointer = System.Reflection.Pointer;
using System.Data.SQLite;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Data;
using UtfUnknown;
using System.Text;
using System.Diagnostics;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraEditors;
using System.IO.Ports;
using System.IO.MemoryMappedFiles;

namespace ZallaDex
{
    public partial class FormMain : RibbonForm
    {
        ///SDK yükle 
        [DllImport("QuanotraSDK.dll")] public static extern bool QuanotraSDK_Initialize(Pointer Adjuct = null);
        [DllImport("QuanotraSDK.dll")] public static extern void QuanotraSDK_Finalize();

        /// <summary>
        /// Sequential layout makes the marshaller place the fields in declaration order, matching
        /// the native device-info record. The two ByValArray sizes (16 and 177) make Name and
        /// Adjunct inline arrays, so changing either size or the order of fields shifts every field
        /// that follows.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct TASSDKDeviceInfo
        {
            /// <summary>
            /// ProtocolType, Addr and Port are filled in by QuanotraSDK_GetDevicesInfo, and every
            /// caller in this class passes them straight back to QuanotraSDK_ExecTaskA.
            /// </summary>
            public uint ProtocolType;
            public uint Addr;
            public uint Port;
            /// <summary>
            /// Name is a fixed 16-byte inline buffer, not a string, so any text in it has to be
            /// decoded by the reader.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] Name;
            public uint ID;
            public uint Version;
            public byte Country;
            public byte DepartmentID;
            public byte KeyType;
            public ulong PrinterDot;
            public long PrnStartDate;
            public uint LabelPage;
            public uint PrinterNo;
            public ushort PLUStorage;
            public ushort HotKeyCount;
            public ushort NutritionStorage;
            public ushort DiscountStorage;
            public ushort Note1Storage;
            public ushort Note2Storage;
            public ushort Note3Storage;
            public ushort Note4Storage;
            /// <summary>
            /// Adjunct fills out the rest of the native record; nothing in this class reads it.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 177)]
            public byte[] Adjunct;
        }

        /// <summary>
        /// Takes the IP as the packed uint produced by MakeHostToDWord and fills DeviceInfo by
        /// reference. Every caller here treats a false result as the scale being unreachable.
        /// </summary>
        [DllImport("QuanotraSDK.dll", CharSet = CharSet.Ansi)] public static extern bool QuanotraSDK_GetDevicesInfo(uint Addr, uint Port, uint ProtocolType, ref TASSDKDeviceInfo DeviceInfo);
        [DllImport("QuanotraSDK.dll", CharSet = CharSet.Ansi)] public static extern int QuanotraSDK_GetNetworkSectionDevicesInfo(uint Addr, uint Port, uint ProtocolType, IntPtr lpDeviceInfos, uint dwCount);
        /// <summary>
        /// The file name is marshalled as an ANSI string. The returned handle goes to
        /// QuanotraSDK_WaitForTask, and PLUYukle treats IntPtr.Zero as a failed upload.
        /// </summary>
        [DllImport("QuanotraSDK.dll", CharSet = CharSet.Ansi)] public static extern IntPtr QuanotraSDK_ExecTaskA(uint Addr, uint Port, uint ProtocolType, uint ProcType, uint DataType, [MarshalAs(UnmanagedType.LPStr)] string FileName, TASSDKOnProgressEvent OnProgress, Pointer lpUserData);
        /// <summary>
        /// StdCall callback type for task progress. Instances handed to the SDK must stay reachable
        /// until the task ends, which is why each caller calls GC.KeepAlive after the wait.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)] public delegate void TASSDKOnProgressEvent(uint nErrorCode, uint Index, uint Total, IntPtr lpUserData); // delegate type
        /// <summary>
        /// Same task call bound to the undecorated export name, with default string marshalling.
        /// </summary>
        [DllImport("QuanotraSDK.dll", EntryPoint = "QuanotraSDK_ExecTask", CallingConvention = CallingConvention.StdCall)] public static extern IntPtr QuanotraSDK_ExecTask(UInt32 Addr, UInt32 Port, UInt32 ProtocolType, UInt32 ProcType, UInt32 DataType, String FileName, TASSDKOnProgressEvent OnProgress, Pointer lpUserData);
        /// <summary>
        /// Variant whose file name is marshalled as a UTF-16 string.
        /// </summary>
        [DllImport("QuanotraSDK.dll")] public static extern IntPtr QuanotraSDK_ExecTaskW(uint Addr, uint Port, uint ProtocolType, uint ProcType, uint DataType, [MarshalAs(UnmanagedType.LPWStr)] string FileName, TASSDKOnProgressEvent OnProgress, Pointer lpUserData);
        [DllImport("QuanotraSDK.dll")] public static extern int QuanotraSDK_GetLastTaskError();
        [DllImport("QuanotraSDK.dll")] public static extern void QuanotraSDK_StopTask(IntPtr TaskHandle);
        /// <summary>
        /// Each caller invokes this directly on the handle from ExecTaskA and only then reports a
        /// result, so uploads run one after another on the UI thread.
        /// </summary>
        [DllImport("QuanotraSDK.dll")] public static extern void QuanotraSDK_WaitForTask(IntPtr TaskHandle);

        public FormMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shared static progress callback for every task started in this class. It ignores Index
        /// and Total and reacts only to the error code: 0, 1 and 266 are silent, 2 shows the stop
        /// box, and any other code shows the failure box. Because it can show a box per callback,
        /// one failing task may raise several dialogs.
        /// </summary>
        public static void OnProgressEvent(uint nErrorCode, uint Index, uint Total, IntPtr lpUserData)
        {
            switch (nErrorCode)
            {
                case 0:
                    break;
                case 1:
                    break;
                case 2:
                    MessageBox.Show(@"Proc Stop!", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                case 266:
                    break;
                default:
                    MessageBox.Show(@"Proc Failed!", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
            }
        }
        /// <summary>
        /// One SQLiteServices instance shared by all handlers. Several handlers call execQuery,
        /// then addParameter, then returnQuery or execute on it, so that order must be kept and two
        /// such sequences must not overlap.
        /// </summary>
        SQLiteServices services = new SQLiteServices();
        /// <summary>
        /// These are static, so one selection is shared by every FormMain instance. An empty string
        /// means nothing has been resolved yet; barScaleNames_ItemClick refuses to list scales
        /// while groupID is empty.
        /// </summary>
        public static string groupID = "", scaleID = "", scaleIP = "";

        /// <summary>
        /// Wired to both the AddScale and btnAddScale ribbon items, and opens the form inside this
        /// MDI container.
        /// </summary>
        private void AddScale_ItemClick(object sender, ItemClickEventArgs e)
        {
            FormAddScale form = new FormAddScale();
            form.MdiParent = this;
            form.Show();
        }
        /// <summary>
        /// Opens FormManageScale as a separate top-level window with no MdiParent, unlike
        /// btnScaleManager_ItemClick, which opens it as an MDI child.
        /// </summary>
        private void ManageScale_ItemClick(object sender, ItemClickEventArgs e)
        {
            FormManageScale form = new FormManageScale();
            form.Show();
        }
        private void btnAddProduct_ItemClick(object sender, ItemClickEventArgs e)
        {
            FormAddProduct form = new FormAddProduct();
            form.MdiParent = this;
            form.Show();
            // The designer creates btnPLULoadScale disabled; opening the add-product form is what
            // makes the "load to scale" group usable.
            groupPLULoad.Visible = true;
            btnPLULoadScale.Enabled = true;
        }
        /// <summary>
        /// Sets the static FormKeySettings.auto to 0 before showing the form; btnAutoKey_ItemClick
        /// sets it to 1 instead. It also reveals ribbonPageGroup8, which the designer hides, so the
        /// keyboard upload buttons appear only after this form has been opened.
        /// </summary>
        public void btnKeySettings_ItemClick(object sender, ItemClickEventArgs e)
        {
            FormKeySettings form = new FormKeySettings();
            FormKeySettings.auto = 0;
            form.MdiParent = this;
            form.Show();
            ribbonPageGroup8.Visible = true;
        }
        /// <summary>
        /// Tray icon used while the window is minimized. Its image is taken from the executable's
        /// associated icon at load.
        /// </summary>
        NotifyIcon notify_Icon = new NotifyIcon();
        private void FormMain_Load(object sender, EventArgs e)
        {
            // The SDK is initialized here once. The PLU upload handlers also call
            // QuanotraSDK_Initialize again before each send.
            QuanotraSDK_Initialize();
            notify_Icon.Icon = System.Drawing.Icon.ExtractAssociatedIcon(System.Reflection.Assembly.GetExecutingAssembly().Location);
            var icon = System.Drawing.Icon.ExtractAssociatedIcon(System.Reflection.Assembly.GetExecutingAssembly().Location);
            // Fills the status-bar group list with every GroupName; the selection is later
            // resolved back to an ID by name.
            List<string> gName = services.GetValues("SELECT GroupName FROM Groups", "GroupName");
            foreach (string n in gName)
            {
                barScaleGroup.Strings.Add(n);
            }
            // Restores the last selected scale from SetTable row SetID=1, which
            // barScaleNames_ListItemClick rewrites on every selection. IP and group are then
            // looked up from the Scales row with that ID.
            scaleID = services.returnValue("SELECT ScaleID FROM SetTable WHERE SetID=1", "ScaleID");
            scaleIP = services.returnValue("SELECT * FROM Scales WHERE ScaleID=" + scaleID, "ScaleIP");
            groupID = services.returnValue("SELECT * FROM Scales WHERE ScaleID=" + scaleID, "GroupID");
            // An empty IP means no saved scale or no matching Scales row. In that case the
            // captions keep their designer text and timer1 is never started.
            if (scaleIP == "")
            {
            }
            else
            {
                barScaleNames.Caption = services.returnValue("SELECT * FROM Scales WHERE ScaleID=" + scaleID, "ScaleName") + " - " + scaleIP;
                groupID = services.returnValue("SELECT * FROM Scales WHERE ScaleID=" + scaleID, "GroupID");
                barScaleGroup.Caption = services.returnValue("SELECT * FROM Groups WHERE GroupID=" + groupID, "GroupName");
                // Automatic sending runs only when the Time table's IsActive value is exactly "1".
                // timer1 then ticks every 2000 ms and drives the file watch in timer1_Tick.
                if (services.returnValue("SELECT IsActive FROM Time", "IsActive") == "1") { timer1.Start(); timer1.Interval = 2000; }

            }
        }
        public UInt32 MakeHostToDWord(string sHost)
        {
            UInt32 dwResult = 0;
            string[] arrOctaves = sHost.Split('.');
            if (arrOctaves.Length != 4)
            {
                return dwResult;
            }
            for (int j = 0; j < arrOctaves.Length; j++)
            {
                uint octet;
                if (!uint.TryParse(arrOctaves[j], out octet) || octet > 255)
                {
                    return 0;
                }
                // For j = 0 the shift is 24 bits, and for j = 3 it is 0, so octets fill the word
                // from most to least significant.
                dwResult += Convert.ToUInt32(octet << ((3 - j) * 8));
            }
            return dwResult;
        }
        /// <summary>
        /// pluCount is written by Db3toTxt and btnExportProducts and read by PLUYukle and
        /// PLUYukleGrup as a gate. time is only changed by timer2_Tick.
        /// </summary>
        int pluCount, time;
        string SKTValue;
        /// <summary>
        /// Sends Plu_&lt;TrzIP&gt;.txt to the scale at TrzIP. Db3toTxt must run first to write that
        /// file and set pluCount. The method does nothing, and shows nothing, when pluCount is 0 or
        /// the file is missing.
        /// </summary>
        private void PLUYukle(string TrzIP)
        {
            if (pluCount != 0)
            {
                string filename = Path.GetDirectoryName(Application.ExecutablePath) + "\\Plu_" + TrzIP + ".txt";
                if (File.Exists(filename))
                {
                    uint atIpInt = MakeHostToDWord(TrzIP);
                    TASSDKDeviceInfo info = new TASSDKDeviceInfo();
                    // Port and protocol are passed as 0. The filled-in info then supplies the
                    // actual address, port and protocol for the task.
                    if (QuanotraSDK_GetDevicesInfo(atIpInt, 0, 0, ref info))
                    {
                        // Lets pending window messages run before the blocking wait, so the UI
                        // repaints once before the upload.
                        Application.DoEvents();
                        TASSDKOnProgressEvent prog = new TASSDKOnProgressEvent(OnProgressEvent);
                        // Proc type 0 and data type 0 are the same arguments used everywhere a
                        // Plu_ file is sent in this class.
                        IntPtr task = QuanotraSDK_ExecTaskA(info.Addr, info.Port, info.ProtocolType, 0, 0, filename, prog, null);
                        QuanotraSDK_WaitForTask(task);
                        GC.KeepAlive(prog);
                        // Success is judged only by a non-zero task handle, checked after the
                        // wait. Errors raised during the task come out through OnProgressEvent
                        // instead.
                        if (task != IntPtr.Zero)
                            MessageBox.Show("PLU Bilgileri Başarıyla Yüklendi", "Başarılı", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        else
                            MessageBox.Show("PLU Bilgileri Yüklenemedi", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show("PLU Bilgileri Yüklenemedi", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }
        /// <summary>
        /// Group variant of PLUYukle. The file name is built from txtIP but the data is sent to ip,
        /// so one file written for the selected scale can be pushed to every scale in a group. It
        /// shows no message of its own.
        /// </summary>
        private void PLUYukleGrup(string txtIP, string ip)
        {
            if (pluCount != 0)
            {
                string filename = Path.GetDirectoryName(Application.ExecutablePath) + "\\Plu_" + txtIP + ".txt";
                if (File.Exists(filename))
                {
                    uint atIpInt = MakeHostToDWord(ip);
                    TASSDKDeviceInfo info = new TASSDKDeviceInfo();
                    if (QuanotraSDK_GetDevicesInfo(atIpInt, 0, 0, ref info))
                    {
                        Application.DoEvents();
                        TASSDKOnProgressEvent prog = new TASSDKOnProgressEvent(OnProgressEvent);
                        QuanotraSDK_WaitForTask(QuanotraSDK_ExecTaskA(info.Addr, info.Port, info.ProtocolType, 0, 0, filename, prog, null));
                        GC.KeepAlive(prog);
                    }
                }
            }
        }
        /// <summary>
        /// Rewrites Plu_&lt;GelTrzIp&gt;.txt in code page 1254. The file has a tab-separated header
        /// of 61 column names and one line per Plu row whose ScaleID is GelTrzId. It also sets
        /// pluCount from COUNT(*), which PLUYukle and PLUYukleGrup use to decide whether to send.
        /// </summary>
        private void Db3toTxt(string GelTrzIp, string GelTrzId)
        {
            string filename = Path.GetDirectoryName(Application.ExecutablePath) + "\\Plu_" + GelTrzIp + ".txt";
            if (File.Exists(filename))
            {
                File.Delete(filename);
            }
            StreamWriter sw = new StreamWriter(filename, false, Encoding.GetEncoding(1254));
            sw.WriteLine(
                "ID\t" +
                "ItemCode\t" +
                "DepartmentID\t" +
                "GroupID\t" +
                "Name1\t" +
                "Name2\t" +
                "Name3\t" +
                "Price\t" +
                "UnitID\t" +
                "BarcodeType1\t" +
                "BarcodeType2\t" +
                "Label1ID\t" +
                "Label2ID\t" +
                "ProducedDate\t" +
                "FreshnessDate\t" +
                "ValidDate\t" +
                "PackageType\t" +
                "PackageWeight\t" +
                "PackagePrice\t" +
                "PackageRange\t" +
                "PackageDays\t" +
                "PackageHours\t" +
                "Text1ID\t" +
                "Text2ID\t" +
                "Text3ID\t" +
                "Text4ID\t" +
                "Text5ID\t" +
                "Text6ID\t" +
                "Text7ID\t" +
                "Text8ID\t" +
                "DiscountID\t" +
                "DiscountRate\t" +
                "HalfDiscount\t" +
                "QuarterDiscount\t" +
                "TareID\t" +
                "TareValue\t" +
                "IceID\t" +
                "ICEValue\t" +
                "OriginID\t" +
                "TraceabilityID\t" +
                "LimitPrice\t" +
                "Tax1\t" +
                "Tax2\t" +
                "Tax3\t" +
                "Tax4\t" +
                "Flag1\t" +
                "Flag2\t" +
                "Flag3\t" +
                "ProducedDateRule\t" +
                "FreshnessDateFrom\t" +
                "ValidDateFrom\t" +
                "PackageDateFrom\t" +
                "SpeedCode\t" +
                "Position1\t" +
                "SalesCategory\t" +
                "DiscountBeginTime\t" +
                "DiscountEndTime\t" +
                "DiscountPrice\t" +
                "DiscountFlag\t" +
                "Message1\t" +
                "UnitPrintName\t");

            services.ConnectionOpen();
            // The reader is opened before the count query runs on the same services object, and it
            // is closed only at the end of this method.
            var dr = services.returnQuery("SELECT * FROM Plu Where ScaleID=" + GelTrzId);
            pluCount = services.GetCount("SELECT COUNT(*) FROM Plu WHERE ScaleID=" + GelTrzId);
            // With no rows the writer is closed, leaving a header-only file, and a warning is
            // shown. pluCount stays 0, so the following send is skipped.
            if (pluCount == 0)
            {
                sw.Close();
                MessageBox.Show("Bu cihaza ait PLU bilgisi bulunamadığından işlem gerçekleştirilememiştir. Lütfen Ürün Ekledikten sonra tekrar deneyiniz.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                while (dr.Read())
                {
                    string data = "";
                    // Reads ordinal columns 2 to 62 of each row, skipping the first two table
                    // columns. The Plu table's column order must therefore line up with the 61
                    // header names. Every value is trimmed and followed by a tab, including the
                    // last.
                    for (int i = 0; i < 61; i++)
                    {
                        string datanew = dr[i + 2].ToString().Trim();
                        data += datanew + "\t";
                    }
                    sw.WriteLine(data);
                    pluCount++;
                }
                sw.Flush();
                sw.Close();
            }
            dr.Close();
        }

        // KEY SETTING ++++++++++++
        private void KeytoTxt(string TrzID)
        {
            // The file name uses the static scaleIP, not TrzID. When btnGroupLoad loops over
            // scales, each scale's keys overwrite this same file before KeytoScale sends it.
            string filename = Path.GetDirectoryName(Application.ExecutablePath) + "\\Keys_" + scaleIP + ".txt";
            if (File.Exists(filename))
            {
                File.Delete(filename);
            }
            StreamWriter sw = new StreamWriter(filename, false, Encoding.GetEncoding(1254));
            sw.WriteLine(
                "DepartmentID\t" +
                "KeyboardID\t" +
                "ButtonIndex\t" +
                "ButtonValue\t" +
                "BackgroundColor\t" +
                "FontColor\t" +
                "FontSize\t" +
                "FontName\t" +
                "FontStyle\t" +
                "IsFunKey\t" +
                "IsShowPLUCode\t"
                );
            // ButtonIndex counts rows from 1 in KeyNo order, so it follows row position rather
            // than the KeyNo value. For example, KeyNo values 1, 2 and 5 become indexes 1, 2 and
            // 3.
            int i = 1;
            services.ConnectionOpen();
            var dr = services.returnQuery("SELECT * FROM Keys WHERE ScaleID = '" + TrzID + "' ORDER BY KeyNo");
            while (dr.Read())
            {
                string keyID = dr["KeyID"].ToString().Trim();
                // Every line has the same fixed department, keyboard, colour and font fields; only
                // ButtonIndex and ButtonValue (the row's KeyID) change.
                sw.WriteLine("0\t1\t" + i.ToString() + "\t" + keyID + "\t16777215\t0\t9\tSegoe UI\t0\t0\t0\t");
                i++;
            }
            services.ReaderClose();
            services.ConnectionClose();
            sw.Flush();
            sw.Close();
        }
        /// <summary>
        /// Sends the Keys_ file named from the static scaleIP to the scale at TrzIP, using data
        /// type 3 instead of the 0 used for PLU files. It returns silently when the file is
        /// missing. Unlike PLUYukle, it shows its success box after the wait without checking the
        /// task handle.
        /// </summary>
        private void KeytoScale(string TrzIP)
        {
            string filename = Path.GetDirectoryName(Application.ExecutablePath) + "\\Keys_" + scaleIP + ".txt";
            if (!File.Exists(filename)) { return; }
            // Convert.ToUInt32("0000") is 0, the same port value the PLU path passes directly.
            UInt32 dwPort = Convert.ToUInt32("0000");
            uint atIpInt = MakeHostToDWord(TrzIP);
            TASSDKDeviceInfo info = new TASSDKDeviceInfo();
            if (QuanotraSDK_GetDevicesInfo(atIpInt, dwPort, 0, ref info))
            {
                TASSDKOnProgressEvent prog = new TASSDKOnProgressEvent(OnProgressEvent);
                Application.DoEvents();
                QuanotraSDK_WaitForTask(QuanotraSDK_ExecTaskA(info.Addr, info.Port, info.ProtocolType, 0, 3, filename, prog, null));
                GC.KeepAlive(prog);
                MessageBox.Show("Kısayol Bilgileri Başarıyla Yüklendi", "Başarılı", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("Cihaza Bağlanılamadı!", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Re-initializes the SDK, rebuilds the PLU file from the database, then sends it to the
        /// selected scale. The order matters because PLUYukle reads both the file and the pluCount
        /// that Db3toTxt sets.
        /// </summary>
        private void btnPLULoadScale_ItemClick(object sender, ItemClickEventArgs e)
        {
            QuanotraSDK_Initialize();
            Db3toTxt(scaleIP, scaleID);
            PLUYukle(scaleIP);
        }
        /// <summary>
        /// The file must be written before sending, because KeytoScale silently does nothing when
        /// the file is missing.
        /// </summary>
        private void btnKeyLoad_ItemClick(object sender, ItemClickEventArgs e)
        {
            KeytoTxt(scaleID);
            KeytoScale(scaleIP);
        }
        private void btnScaleManager_ItemClick(object sender, ItemClickEventArgs e)
        {
            FormManageScale form = new FormManageScale();
            form.MdiParent = this;
            form.Show();
        }
        private void btnAds_ItemClick(object sender, ItemClickEventArgs e)
        {
            AdsForm adsForm = new AdsForm();
            adsForm.Show();
        }
        /// <summary>
        /// Default values for the many Plu columns that timer1_Tick fills into each INSERT.
        /// barcodeType1, barcodeType2 and validDate are overwritten from the Match row on each
        /// automatic run, and unitID on each parsed line.
        /// </summary>
        string matchNames = "";
        string name2 = "", name3 = "", price = "";
        string unitID = "4";
        string barcodeType1 = "07", barcodeType2 = "09";
        string label1ID = "1";
        string label2ID = "0";
        string validDate = "0";
        string packageDate = "0";
        string packagePrice = "0.0";
        string packageWeight = "0.0";
        string packageRange = "0";
        string packageDays = "0";
        string packageHours = "0";
        string txt1ID = "0";
        string txt2ID = "0";
        string txt3ID = "0";
        string txt4ID = "0";
        string txt5ID = "0";
        string txt6ID = "0";
        string txt7ID = "0";
        string txt8ID = "0";
        string discountID = "0";
        string discountRate = "0";
        string halfDiscount = "0";
        string quarterDiscount = "0";
        string freshnessDate = "1899-12-30 00:00:00";
        string tareID = "0";
        string tareValue = "0";
        string iceID = "0";
        string iceValue = "0";
        string originID = "0";
        string traceabilityCode = "";
        string limitPrice = "0.0";
        string tax1 = "0";
        string tax2 = "0";
        string tax3 = "0";
        string tax4 = "0";
        string flag1 = "48";
        string flag2 = "127";
        string flag3 = "0";
        string producedDateRule = "0";
        string freshnessDateFrom = "0";
        string validDateFrom = "0";
        string packageDateFrom = "0";
        string speedCode = "0";
        string position1 = "0";
        string salesCategory = "0";
        string discountBeginTime = "1899-12-30 00:00:00";
        string discountEndTime = "1899-12-30 00:00:00";
        string discountPrice = "0.0";
        string discountFlag = "0";
        string message1 = "0";
        string unitPrintName = "0";
        /// <summary>
        /// Parsing settings loaded from the Match table in timer1_Tick. isHeader and isComma act as
        /// flags when equal to 1, and Weight and Pieces hold comma-separated codes.
        /// </summary>
        int isHeader, priceComma, isComma, WPStart, WPLength;
        List<string> flags = new List<string>();
        string Weight = "", Pieces = "";
        private void btnGroup_ItemClick(object sender, ItemClickEventArgs e)
        {
            FormScaleGroup formScaleGroup = new FormScaleGroup();
            formScaleGroup.Show();
        }
        /// <summary>
        /// Resolves the picked group name to its GroupID and refills the scale list with "Name -
        /// IP" entries, which barScaleNames_ListItemClick later splits. If no group matches,
        /// groupID becomes empty and the scale query is run with an empty ID.
        /// </summary>
        private void barScaleGroup_ListItemClick(object sender, ListItemClickEventArgs e)
        {
            string selected = (e.Item as BarListItem).Strings[e.Index];
            barScaleGroup.Caption = selected;
            // The parameter is added after execQuery and before returnQuery; the shared services
            // object needs that order.
            services.execQuery("SELECT GroupID from Groups WHERE GroupName=@GroupName");
            services.addParameter("@GroupName", selected);
            var group = services.returnQuery();
            groupID = group.Read() ? group["GroupID"].ToString() : "";
            group.Close();
            barScaleNames.Strings.Clear();
            barScaleNames.Caption = "Terazi Seçiniz";
            var dr = services.returnQuery("SELECT * FROM Scales WHERE GroupID=" + groupID);
            while (dr.Read())
            {
                barScaleNames.Strings.Add(dr["ScaleName"].ToString() + " - " + dr["ScaleIP"].ToString());
            }
            dr.Close();
            services.ConnectionClose();
        }
        private void barScaleNames_ListItemClick(object sender, ListItemClickEventArgs e)
        {
            string selected = (e.Item as BarListItem).Strings[e.Index];
            barScaleNames.Caption = selected;
            int cut = selected.LastIndexOf(" - ");
            services.execQuery("SELECT ScaleID from Scales WHERE ScaleName=@ScaleName");
            services.addParameter("@ScaleName", selected.Substring(0, cut).Trim());
            var scale = services.returnQuery();
            scaleID = scale.Read() ? scale["ScaleID"].ToString() : "";
            scale.Close();
            // Saves the choice into SetTable row SetID=1, so FormMain_Load restores this scale on
            // the next start.
            services.execQuery("UPDATE SetTable SET ScaleID=" + scaleID + " WHERE SetID=1");
            services.execute();
            // The IP comes from the list text, not from the database; the text was built from
            // ScaleIP when the list was filled.
            scaleIP = selected.Substring(cut + 3).Trim();
        }
        /// <summary>
        /// Character offsets and lengths into each line of the watched product file, loaded from
        /// the Match table. When pluStart and pluLength are both 0, PLU numbers are generated
        /// instead of read from the line.
        /// </summary>
        int pluStart = 0, pluLength = 0, barcodeStart = 0, barcodeLength = 0, nameStart = 0, nameLength = 0, priceStart = 0, priceLength = 0, SKTStart = 0, SKTLength = 0;
        string plu = "";
        private void btnPLUInfo_ItemClick(object sender, ItemClickEventArgs e)
        {
            FormPLU formPLU = new FormPLU();
            formPLU.MdiParent = this;
            formPLU.Show();
        }

        private void btnRemoveKeys_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Every open MDI child is closed before the question is asked; a fresh FormKeySettings
            // is opened at the end when the user confirms.
            foreach (var childForm in this.MdiChildren)
                childForm.Close();
            var result = MessageBox.Show("Cihazdaki Kısayol Atamalarını silmek istediğinize emin misiniz?", "Uyarı", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                // The database rows are cleared before the scale is contacted, so they stay
                // cleared even when the device cannot be reached.
                services.execQuery("UPDATE Keys SET KeyID=0, KeyName='' WHERE ScaleID=" + scaleID);
                services.execute();
                string filename = Path.GetDirectoryName(Application.ExecutablePath) + "\\Keys_" + scaleIP + ".txt";
                if (File.Exists(filename))
                {
                    File.Delete(filename);
                }
                // Writes a header-only keys file; sending it with data type 3 loads an empty key
                // layout onto the scale.
                StreamWriter sw = new StreamWriter(filename, false, Encoding.GetEncoding(1254));
                sw.WriteLine(
                   "DepartmentID\t" +
                   "KeyboardID\t" +
                   "ButtonIndex\t" +
                   "ButtonValue\t" +
                   "BackgroundColor\t" +
                   "FontColor\t" +
                   "FontSize\t" +
                   "FontName\t" +
                   "FontStyle\t" +
                   "IsFunKey\t" +
                   "IsShowPLUCode\t"
                   );
                sw.Flush();
                sw.Close();
                string filenameEmpty = Path.GetDirectoryName(Application.ExecutablePath) + "\\Keys_" + scaleIP + ".txt";
                if (!File.Exists(filenameEmpty)) { return; }
                UInt32 dwPort = Convert.ToUInt32("0000");
                uint atIpInt = MakeHostToDWord(scaleIP.Trim());
                TASSDKDeviceInfo info = new TASSDKDeviceInfo();
                if (QuanotraSDK_GetDevicesInfo(atIpInt, dwPort, 0, ref info))
                {
                    TASSDKOnProgressEvent prog = new TASSDKOnProgressEvent(OnProgressEvent);
                    Application.DoEvents();
                    QuanotraSDK_WaitForTask(QuanotraSDK_ExecTaskA(info.Addr, info.Port, info.ProtocolType, 0, 3, filenameEmpty, prog, null));
                    GC.KeepAlive(prog);
                    MessageBox.Show("Cihazdaki Kısayol Atamaları Başarıyla Silindi", "Başarılı", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("Cihaza Bağlanılamadı!", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                FormKeySettings form = new FormKeySettings();
                form.MdiParent = this;
                form.Show();
            }
        }

        private void btnManageProduct_ItemClick(object sender, ItemClickEventArgs e)
        {
            FormPLU formPLU = new FormPLU();
            formPLU.MdiParent = this;
            formPLU.Show();
        }

        private void btnSetUsers_ItemClick(object sender, ItemClickEventArgs e)
        {
            SetUsers form = new SetUsers();
            form.MdiParent = this;
            form.Show();
        }

        private void btnInfo_ItemClick(object sender, ItemClickEventArgs e)
        {

            FormAbout form = new FormAbout();
            form.MdiParent = this;
            form.Show();
        }

        
        /// <summary>
        /// Builds the same 61-column header and row lines as Db3toTxt, but into an in-memory string
        /// with "\n" line ends. That string is written in UTF-8 to a file the user picks. The
        /// writer opened on Plu_&lt;scaleIP&gt;.txt never writes, so that file is left empty until
        /// Db3toTxt rewrites it. The save dialog still appears when no rows exist, giving a
        /// header-only export.
        /// </summary>
        private void btnExportProducts_ItemClick(object sender, ItemClickEventArgs e)
        {

            string saveFormat = "";
            string filename = Path.GetDirectoryName(Application.ExecutablePath) + "\\Plu_" + scaleIP + ".txt";
            if (File.Exists(filename))
            {
                File.Delete(filename);
            }
            StreamWriter sw = new StreamWriter(filename, false, Encoding.GetEncoding(1254));
            saveFormat += 
             "ID\t" +
             "ItemCode\t" +
             "DepartmentID\t" +
             "GroupID\t" +
             "Name1\t" +
             "Name2\t" +
             "Name3\t" +
             "Price\t" +
             "UnitID\t" +
             "BarcodeType1\t" +
             "BarcodeType2\t" +
             "Label1ID\t" +
             "Label2ID\t" +
             "ProducedDate\t" +
             "FreshnessDate\t" +
             "ValidDate\t" +
             "PackageType\t" +
             "PackageWeight\t" +
             "PackagePrice\t" +
             "PackageRange\t" +
             "PackageDays\t" +
             "PackageHours\t" +
             "Text1ID\t" +
             "Text2ID\t" +
             "Text3ID\t" +
             "Text4ID\t" +
             "Text5ID\t" +
             "Text6ID\t" +
             "Text7ID\t" +
             "Text8ID\t" +
             "DiscountID\t" +
             "DiscountRate\t" +
             "HalfDiscount\t" +
             "QuarterDiscount\t" +
             "TareID\t" +
             "TareValue\t" +
             "IceID\t" +
             "ICEValue\t" +
             "OriginID\t" +
             "TraceabilityID\t" +
             "LimitPrice\t" +
             "Tax1\t" +
             "Tax2\t" +
             "Tax3\t" +
             "Tax4\t" +
             "Flag1\t" +
             "Flag2\t" +
             "Flag3\t" +
             "ProducedDateRule\t" +
             "FreshnessDateFrom\t" +
             "ValidDateFrom\t" +
             "PackageDateFrom\t" +
             "SpeedCode\t" +
             "Position1\t" +
             "SalesCategory\t" +
             "DiscountBeginTime\t" +
             "DiscountEndTime\t" +
             "DiscountPrice\t" +
             "DiscountFlag\t" +
             "Message1\t" +
             "UnitPrintName\t" + "\n"; 
            services.ConnectionOpen();
            var dr = services.returnQuery("SELECT * FROM Plu Where ScaleID=" + scaleID);
            pluCount = services.GetCount("SELECT COUNT(*) FROM Plu WHERE ScaleID=" + scaleID);
            if (pluCount == 0)
            {
                sw.Close();
                MessageBox.Show("Bu cihaza ait PLU bilgisi bulunamadığından işlem gerçekleştirilememiştir. Lütfen PLU (Ürün) Ekledikten sonra tekrar deneyiniz.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                while (dr.Read())
                {
                    string data = "";
                    for (int i = 0; i < 61; i++)
                    {
                        string datanew = dr[i + 2].ToString().Trim();
                        data += datanew + "\t";
                    }
                    saveFormat += data + "\n";
                    pluCount++;
                }
                services.ReaderClose();
                services.ConnectionClose();
                sw.Flush();
                sw.Close();
            }
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "Txt Dosyası|*.txt";
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // Cancelling the dialog discards the built text; only the emptied Plu_ file
                // remains.
                File.WriteAllText(saveFileDialog.FileName, saveFormat, Encoding.UTF8);
            }
        }

        private void btnImportProducts_ItemClick(object sender, ItemClickEventArgs e)
        {
            FormImport form = new FormImport();
            form.MdiParent = this;
            form.Show();
        }

        /// <summary>
        /// Same steps as btnPLULoadScale_ItemClick, bound to the "load to selected scale" item in
        /// the Scales page.
        /// </summary>
        private void btnPLULoad2_ItemClick(object sender, ItemClickEventArgs e)
        {
            QuanotraSDK_Initialize();
            Db3toTxt(scaleIP, scaleID);
            PLUYukle(scaleIP);
        }

        /// <summary>
        /// Builds the PLU file once from the selected scale's rows, then sends that same file to
        /// every scale in the selected group, the selected scale included. An exception for one
        /// scale shows a warning and the loop goes on. The closing success box appears in every
        /// case, even when pluCount was 0 and nothing was sent.
        /// </summary>
        private void btnPLUGroups_ItemClick(object sender, ItemClickEventArgs e)
        {
            QuanotraSDK_Initialize();
            var dr = services.returnQuery("SELECT * From Scales WHERE GroupID=" + groupID);
            Db3toTxt(scaleIP, scaleID);
            while (dr.Read())
            {
                try
                {
                    string txtIP = dr["ScaleIP"].ToString();
                    PLUYukleGrup(scaleIP, txtIP);
                }
                catch (Exception)
                {
                    MessageBox.Show("Bu cihaza ulaşılamadığından yükleme gerçekleştirilemedi.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            MessageBox.Show("Grup yüklemesi başarıyla tamamlandı.", "Başarılı", MessageBoxButtons.OK,MessageBoxIcon.Information);
        }

        private void ribbon_Click(object sender, EventArgs e)
        {

        }

        private void btnMatchPLU_ItemClick(object sender, ItemClickEventArgs e)
        {
            FormMatchPLU form = new FormMatchPLU();
            form.MdiParent = this;
            form.Show();
        }

        private void btnAutoSend_ItemClick(object sender, ItemClickEventArgs e)
        {
            FormAuto form = new FormAuto();
            form.MdiParent = this;
            form.Show();
        }

        private void button1_Click(object sender, EventArgs e)
        {

        }

        private void barStaticItem3_ItemClick(object sender, ItemClickEventArgs e)
        {

        }

        /// <summary>
        /// Refills the scale list from the database each time the item is clicked, so scales added
        /// after the group was picked appear. Nothing happens until a group has been chosen.
        /// </summary>
        private void barScaleNames_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (string.IsNullOrEmpty(groupID))
            {
                MessageBox.Show("Lütfen önce terazi grubunu seçiniz.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            else
            {
                barScaleNames.Strings.Clear();
                var dr = services.returnQuery("SELECT * FROM Scales WHERE GroupID=" + groupID);
                while (dr.Read())
                {
                    barScaleNames.Strings.Add(dr["ScaleName"].ToString() + " - " + dr["ScaleIP"].ToString());
                }
                dr.Close();
                services.ConnectionClose();
            }
        }

        /// <summary>
        /// Collects every scale of the selected group first, then, for each one, writes its keys
        /// file and sends it. A failure only updates lblMessage, and the final success box is shown
        /// regardless. KeytoScale still shows its own box per scale.
        /// </summary>
        private void btnGroupLoad_ItemClick(object sender, ItemClickEventArgs e)
        {
            var dr = services.returnQuery("SELECT * From Scales WHERE GroupID=" + groupID);
            List<ScaleSettings> scalesettings = new List<ScaleSettings>();
            while (dr.Read())
            {
                scalesettings.Add(new ScaleSettings { ScaleID = dr["ScaleID"].ToString(), ScaleIP = dr["ScaleIP"].ToString() });
            }
            foreach (var item in scalesettings)
            {
                try
                {
                    KeytoTxt(item.ScaleID);
                    KeytoScale(item.ScaleIP);
                }
                catch (Exception)
                {
                    lblMessage.Caption = "Bu cihaza ulaşılamadığından yükleme gerçekleştirilemedi.";
                }
            }
            MessageBox.Show("Grup yüklemesi başarıyla tamamlandı.", "Başarılı", MessageBoxButtons.OK, MessageBoxIcon.Information);

        }
        /// <summary>
        /// Minimizing hides the window and shows the tray icon. The handler is removed before it is
        /// added, so repeated minimizing leaves exactly one double-click handler attached.
        /// </summary>
        private void FormMain_Resize(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Minimized)
            {
                this.Hide();
                notify_Icon.Visible = true;
                notify_Icon.Text = "Mirator Terazi Yazılımı";
                notify_Icon.MouseDoubleClick -= new MouseEventHandler(MainMouseDoubleClick);
                notify_Icon.MouseDoubleClick += new MouseEventHandler(MainMouseDoubleClick);
            }
        }
        /// <summary>
        /// Restores the hidden window to normal size from the tray and hides the icon again.
        /// </summary>
        private void MainMouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                this.Show();
                this.WindowState = FormWindowState.Normal;
                this.ShowInTaskbar = true;
                notify_Icon.Visible = false;
            }
            catch(Exception ex)
            {
                MessageBox.Show("Error: "+ex.Message);
            }
        }
        /// <summary>
        /// Created lazily by timer1_Tick and recreated whenever the Time table's Directory changes.
        /// Adding it to components means the form's Dispose also disposes it.
        /// </summary>
        FileSystemWatcher printWatcher;
        /// <summary>
        /// Runs every 2 s while automatic sending is active. It re-reads the watched directory and
        /// file from Time row 1 and acts only after the watcher has flagged a write. It then loads
        /// the scales of the selected group and re-reads the Match settings. Next it parses the
        /// product file into Plu rows for each of those scales, sends the data to every scale, and
        /// restarts itself.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            string tr_path = services.returnValue("SELECT*FROM Time where TimeID=1", "Path");
            string tr_directory = services.returnValue("SELECT*FROM Time where TimeID=1", "Directory");
            if (printWatcher == null || printWatcher.Path != tr_directory)
            {
                if (printWatcher != null) printWatcher.Dispose();
                printWatcher = new FileSystemWatcher();
                components.Add(printWatcher);
                printWatcher.Path = tr_directory;
                printWatcher.Filter = "*.*";
                printWatcher.NotifyFilter = NotifyFilters.LastWrite;
                // SynchronizingObject raises Changed on the UI thread, so change is read and
                // written on the same thread as this tick.
                printWatcher.SynchronizingObject = this;
                printWatcher.Changed += (s, evt) =>
                {
                    change = 1;
                };
                printWatcher.EnableRaisingEvents = true;
            }
            // Until a write is seen, a tick only refreshes the watcher settings.
            if (change == 1)
            {
                List<ScaleSettings> scalesettings = new List<ScaleSettings>();
                dr = services.returnQuery("SELECT * FROM Scales WHERE GroupID=" + groupID);
                while (dr.Read())
                {
                    scalesettings.Add(new ScaleSettings { ScaleID = dr["ScaleID"].ToString(), ScaleIP = dr["ScaleIP"].ToString() });
                }
                dr.Close();
                // When IsActive has been switched to "0", the timer is stopped and change stays 1;
                // in this class only FormMain_Load starts it again.
                if (services.returnValue("SELECT*FROM Time where TimeID=1", "IsActive") == "0")
                {
                    timer1.Stop();
                }
                else
                {
                    // Stopping first means the DoEvents calls inside SendScale cannot dispatch
                    // another tick in the middle of this run; Start at the end resumes polling.
                    timer1.Stop();
                    matchNames = services.returnValue("SELECT*FROM Time where TimeID=1", "MatchName");
                    services.execQuery("SELECT*FROM Match WHERE MatchName=@MatchName");
                    services.addParameter("@MatchName", matchNames);
                    dr = services.returnQuery();
                    // If several Match rows share the name, the last one read wins. If none match,
                    // the values from the previous run stay in place.
                    while (dr.Read())
                    {
                        pluStart = Convert.ToInt32(dr["PluStart"]);
                        pluLength = Convert.ToInt32(dr["PluLength"]);
                        barcodeStart = Convert.ToInt32(dr["BarcodeStart"]);
                        barcodeLength = Convert.ToInt32(dr["BarcodeLength"]);
                        nameStart = Convert.ToInt32(dr["NameStart"]);
                        nameLength = Convert.ToInt32(dr["NameLength"]);
                        priceStart = Convert.ToInt32(dr["PriceStart"]);
                        priceLength = Convert.ToInt32(dr["PriceLength"]);
                        SKTStart = Convert.ToInt32(dr["SKTStart"]);
                        SKTLength = Convert.ToInt32(dr["SKTLength"]);
                        WPStart = Convert.ToInt32(dr["WPStart"]);
                        WPLength = Convert.ToInt32(dr["WPLength"]);
                        isHeader = Convert.ToInt32(dr["IsHeader"]);
                        priceComma = Convert.ToInt32(dr["PriceComma"]);
                        isComma = Convert.ToInt32(dr["IsComma"]);
                        Weight = dr["Weight"].ToString();
                        Pieces = dr["Pieces"].ToString();
                        barcodeType1 = dr["BarcodeType"].ToString();
                        barcodeType2 = dr["BarcodeType2"].ToString();
                        validDate = dr["SKTValue"].ToString();
                    }
                    dr.Close();
                    services.ConnectionClose();
                    List<string> lines = new List<string>();
                    try
                    {
                        // The encoding is detected from the file's bytes rather than assumed,
                        // because the file comes from outside the program.
                        using (StreamReader sr = new StreamReader(tr_path, EncodingDetector.DetectOrGuessEncoding(tr_path)))
                        {
                            while (!sr.EndOfStream)
                            {
                                lines.Add(sr.ReadLine());
                            }
                        }
                        // With IsHeader 1 the first line is dropped. On an empty file RemoveAt
                        // throws, the outer catch swallows it, and the run goes straight to
                        // sending.
                        if (isHeader == 1)
                        {
                            lines.RemoveAt(0);
                        }
                        int pluNo;
                        // The next generated number is the highest ID for the selected scale plus
                        // one, for example 57 gives 58. With no rows it starts at 1.
                        if (string.IsNullOrEmpty(services.returnValue("SELECT ID FROM Plu WHERE ScaleID='" + scaleID + "' ORDER BY ID DESC LIMIT 1", "ID")))
                        {
                            pluNo = 1;
                        }
                        else
                        {
                            pluNo = Convert.ToInt32(services.returnValue("SELECT ID FROM Plu WHERE ScaleID='" + scaleID + "' ORDER BY ID DESC LIMIT 1", "ID"));
                            pluNo++;
                        }
                        string str = "", st = "", byt = "";
                        foreach (var line in lines)
                        {
                            try
                            {
                                if (!(string.IsNullOrEmpty(line)))
                                {
                                    // Each single quote is swapped for a backtick, one character
                                    // for another, so every offset stays valid and text pieced
                                    // into the SQL below has no stray quotes.
                                    str = line.Replace("'", "`").ToString();
                                    if (pluStart == 0 && pluLength == 0)
                                    {
                                        // Generated numbers advance per non-empty line. For
                                        // example, with pluNo 58, three lines get 58, 59 and 60.
                                        plu = pluNo.ToString();
                                        pluNo++;
                                    }
                                    else
                                    {
                                        plu = str.Substring(pluStart, pluLength).ToString();
                                    }
                                    // DepartmentID is taken from the first two characters of the
                                    // barcode field when that field is longer than 2 characters,
                                    // otherwise it is "0". Example: "2712345" gives "27".
                                    st = str.Substring(barcodeStart, barcodeLength).Length <= 2 ? "0" : str.Substring(barcodeStart, barcodeLength).Substring(0, 2);
                                    byt = "7";
                                    unitID = "4";
                                    int i = 0;
                                    string returnST = string.Empty;
                                    // Shortens the price field one character at a time when the
                                    // line is too short, putting a "0" in front for each shortened
                                    // step. Example: priceLength 6 with only 4 characters after
                                    // priceStart fails twice, then gives "00" plus those 4
                                    // characters. If even a zero-length read fails, the line is
                                    // rethrown to the per-line catch and skipped.
                                    while (true)
                                    {
                                        try
                                        {
                                            price = returnST + str.Substring(priceStart, priceLength - i); break;
                                        }
                                        catch (Exception)
                                        {
                                            if (i == priceLength) throw;
                                            i++; returnST += "0";
                                            returnST.Trim();
                                        }
                                    }
                                    // With IsComma 1 a dot is inserted at index priceComma.
                                    // Example: "001250" with priceComma 4 gives "0012.50".
                                    // Otherwise any commas become dots.
                                    if (isComma == 1)
                                    {
                                        price = price.Insert(priceComma, ".");
                                    }
                                    else
                                    {
                                        price = price.Replace(',', '.');
                                    }
                                    // Weight and Pieces are comma-separated codes compared with
                                    // the line's WP field. A Weight match keeps unitID 4 and uses
                                    // barcodeType1. Pieces is checked afterwards, so a code in
                                    // both lists ends with unitID 10 and barcodeType2. With no
                                    // match, unitID stays 4 and byt stays "7".
                                    flags = Weight.ToString().Split(',').ToList();
                                    foreach (var o in flags)
                                    {
                                        if (o == str.Substring(WPStart, WPLength))
                                        {
                                            unitID = "4";
                                            byt = barcodeType1;
                                            break;
                                        }
                                    }
                                    flags = Pieces.ToString().Split(',').ToList();
                                    foreach (var s in flags)
                                    {
                                        if (s == str.Substring(WPStart, WPLength))
                                        {
                                            unitID = "10";
                                            byt = barcodeType2;
                                            break;
                                        }
                                    }
                                }
                                // Applied to every scale in the group. A row with the same
                                // ItemCode gets only ItemCode, Name1 and Price updated; otherwise
                                // a new row is inserted under the PLU number, unless that number
                                // is "0".
                                foreach (ScaleSettings x in scalesettings)
                                {
                                    if (services.IsTrue("SELECT*FROM Plu WHERE ItemCode='" + str.Substring(barcodeStart, barcodeLength) + "' AND ScaleID='" + x.ScaleID + "'"))
                                    {
                                        services.execQuery("UPDATE Plu SET ItemCode='" + str.Substring(barcodeStart, barcodeLength) + "',Name1='" + str.Substring(nameStart, nameLength) + "',Price=@Price WHERE ItemCode='" + str.Substring(barcodeStart, barcodeLength) + "' AND ScaleID=@ScaleID");
                                        services.addParameter("@Price", price);
                                        services.addParameter("@ScaleID", x.ScaleID);
                                        services.execute();
                                    }
                                    else
                                    {
                                        if(plu != "0") {
                                            // Most columns come from the default fields.
                                            // FreshnessDate comes from the SKT field, DepartmentID
                                            // from the barcode prefix, and GroupID from the
                                            // selected group. Only Name1 is passed as a parameter.
                                            services.execQuery("INSERT INTO Plu(ScaleID,ID,ItemCode,DepartmentID ,GroupID,Name1 ,Name2 ,Name3 ,Price ,UnitID , BarcodeType1 , BarcodeType2 , Label1ID , Label2ID , ProducedDate , FreshnessDate , ValidDate , PackageType , PackageWeight , PackagePrice , PackageRange , PackageDays , PackageHours , Text1ID , Text2ID , Text3ID , Text4ID , Text5ID , Text6ID , Text7ID , Text8ID , DiscountID , DiscountRate , HalfDiscount , QuarterDiscount , TareID , TareValue , IceID , ICEValue , OriginID , TraceabilityCode , LimitPrice , Tax1 , Tax2 , Tax3 , Tax4 , Flag1 , Flag2 , Flag3 , ProducedDateRule , FreshnessDateFrom,ValidDateFrom , PackageDateFrom , SpeedCode , Position1 , SalesCategory , DiscountBeginTime , DiscountEndTime , DiscountPrice , DiscountFlag , Message1 , UnitPrintName) VALUES ('" + x.ScaleID + "','" + plu + "','" + str.Substring(barcodeStart, barcodeLength) + "','" + st + "','" + groupID + "',@PLUName,'" + name2 + "','" + name3 + "','" + price + "','" + unitID + "','" + byt.ToString() + "','" + barcodeType2 + "','" + label1ID + "','" + label2ID + "','1899-12-30 00:00:00','" + str.Substring(SKTStart, SKTLength) + "','" + validDate + "','" + packageDate + "','" + packageWeight + "','" + packagePrice + "','" + packageRange + "','" + packageDays + "','" + packageHours + "','" + txt1ID + "','" + txt2ID + "','" + txt3ID + "','" + txt4ID + "','" + txt5ID + "','" + txt6ID + "','" + txt7ID + "','" + txt8ID + "','" + discountID + "','" + discountRate + "','" + halfDiscount + "','" + quarterDiscount + "','" + tareID + "','" + tareValue + "','" + iceID + "','" + iceValue + "','" + originID + "','" + traceabilityCode + "','" + limitPrice + "','" + tax1 + "','" + tax2 + "','" + tax3 + "','" + tax4 + "','" + flag1 + "','" + flag2 + "','" + flag3 + "','" + producedDateRule + "','" + freshnessDateFrom + "','" + validDateFrom + "','" + packageDateFrom + "','" + speedCode + "','" + position1 + "','" + salesCategory + "','" + discountBeginTime + "','" + discountEndTime + "','" + discountPrice + "','" + discountFlag + "','" + message1 + "','" + unitPrintName + "')");
                                            services.addParameter("@PLUName", str.Substring(nameStart, nameLength));
                                            services.execute();
                                        }
                                        else { }
                                    }
                                }
                            }
                            catch(Exception)
                            {
                               
                            }
                        }
                    }
                    catch(Exception)
                    {
                    }
                    // lblState shows the loading notice until SendScale clears it after the first
                    // scale.
                    lblState.Text = "Otomatik PLU Yükleniyor\nLütfen Bekleyiniz";
                    // change is reset before sending, so a write noticed by the watcher during the
                    // sends sets it again and triggers another run.
                    change = 0;
                    foreach (ScaleSettings x in scalesettings)
                    {
                        SendScale(x.ScaleIP, x.ScaleID);
                    }
                    dr.Close();
                    timer1.Start();
                }
            }
        }
        /// <summary>
        /// Runs a task with proc type 3 and file name "*" first, then rebuilds this scale's PLU
        /// file and sends it with proc type 0 and data type 0. Each step is waited on in order.
        /// Results go to lblMessage instead of message boxes. The parameters hide the static
        /// scaleIP and scaleID, so the file is named after the scale being sent to.
        /// </summary>
        public void SendScale(string scaleIP,string scaleID)
        {
            uint atIpInt = MakeHostToDWord(scaleIP);
            TASSDKDeviceInfo info = new TASSDKDeviceInfo();
            if (QuanotraSDK_GetDevicesInfo(atIpInt, 0, 0, ref info))
            {
                TASSDKOnProgressEvent prog = new TASSDKOnProgressEvent(OnProgressEvent);
                Application.DoEvents();
                QuanotraSDK_WaitForTask(QuanotraSDK_ExecTaskA(info.Addr, info.Port, info.ProtocolType, 3, 0, "*", prog, null));
                Db3toTxt(scaleIP, scaleID);
                QuanotraSDK_WaitForTask(QuanotraSDK_ExecTaskA(info.Addr, info.Port, info.ProtocolType, 0, 0, Path.GetDirectoryName(Application.ExecutablePath) + "\\Plu_" + scaleIP + ".txt", prog, null));
                GC.KeepAlive(prog);
                lblMessage.Caption = "(" + scaleIP + ") Değişen ürünler teraziye aktarıldı.";
            }
            else
            {
                lblMessage.Caption = "(" + scaleIP + ") Otomatik Gönderim Hatası: Değişen ürünler algılandı fakat teraziye ulaşılamadığından ürünler gönderilemedi.";
            }
            lblState.Text = "";
        }
        /// <summary>
        /// Starts the label editor from the LabelEditor folder under the program directory.
        /// WaitForExit keeps this handler, and so the main window, busy until the editor closes.
        /// </summary>
        private void btnLabelDesign_ItemClick(object sender, ItemClickEventArgs e)
        {
            Process process = new Process();
            process.StartInfo.FileName = Path.Combine(Application.StartupPath, "LabelEditor", "labelApplication1.exe");
            process.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
            process.Start();
            process.WaitForExit();
        }

        /// <summary>
        /// Counts time down by one per tick and shows the value in the welcome label.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            time--;
            lblWelcomeMessage.Caption = time.ToString();
        }

        private void btnAutoKey_ItemClick(object sender, ItemClickEventArgs e)
        {
            FormKeySettings form = new FormKeySettings();
            // auto = 1 tells FormKeySettings it was opened from the automatic key item;
            // btnKeySettings_ItemClick sets 0.
            FormKeySettings.auto = 1;
            form.MdiParent = this;
            form.Show();
        }
        /// <summary>
        /// Reader field shared by timer1_Tick and btnKeyAuto_ItemClick instead of a local variable.
        /// </summary>
        SQLiteDataReader dr;
        private void btnPrint_ItemClick(object sender, ItemClickEventArgs e)
        {
            FormPrintKey form = new FormPrintKey();
            form.Show();
        }
        /// <summary>
        /// Set to 1 by the file watcher and reset to 0 by timer1_Tick once it has processed the
        /// file.
        /// </summary>
        int change = 0;
        /// <summary>
        /// Assigns the scale's PLUs, in read order, to keys 1 to 224. The first PLU read goes to
        /// KeyNo 1, the next to KeyNo 2, and so on. Example: PLU IDs 5, 9 and 12 set KeyNo 1, 2 and
        /// 3 to KeyID 5, 9 and 12. Keys beyond the number of PLUs keep their old values. PLUs past
        /// the 224th are ignored.
        /// </summary>
        private void btnKeyAuto_ItemClick(object sender, ItemClickEventArgs e)
        {
            int count = services.GetCount("SELECT COUNT(*) FROM Plu WHERE ScaleID=" + scaleID);
            if (count == 0)
            {
                MessageBox.Show("Bu cihaza ait PLU bilgisi bulunamadığından işlem gerçekleştirilememiştir. Lütfen PLU (Ürün) Ekledikten sonra tekrar deneyiniz.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                dr = services.returnQuery("SELECT*FROM Plu WHERE ScaleID=" + scaleID);
                string[] keyID = new string[224];
                string[] keyName = new string[224];
                int i = 0;
                while (dr.Read())
                {
                    keyID[i] = dr["ID"].ToString();
                    keyName[i] = dr["Name1"].ToString();
                    i++;
                    if (i == 224)
                    {
                        break;
                    }
                }
                dr.Close();
                i = 0;
                // Stops at the first empty slot, which comes right after the last row read, or at
                // 224.
                while (i < 224 && keyID[i] != null)
                {
                    services.execQuery("UPDATE Keys SET KeyID=" + keyID[i].ToString().Trim() + ", KeyName=@KeyName where KeyNo=" + (i + 1).ToString() + " AND ScaleID=" + scaleID);
                    services.addParameter("@KeyName", keyName[i].ToString().Trim());
                    services.execute();
                    i++;
                }
                MessageBox.Show("Kısayollar Başarıyla Oluşturuldu", "Başarılı", MessageBoxButtons.OK, MessageBoxIcon.Information);
                FormKeySettings form = new FormKeySettings();
                form.MdiParent = this;
                form.Show();
            }
        }

        /// <summary>
        /// Shows the window and hides the tray icon without changing WindowState.
        /// </summary>
        private void notify_Icon_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.Show();
            notify_Icon.Visible = false;
        }

        /// <summary>
        /// Closing the main window ends the whole application, including forms opened without an
        /// MDI parent.
        /// </summary>
        private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            Application.Exit();
        }

        private void btnProgramInfo_ItemClick(object sender, ItemClickEventArgs e)
        {
            FormProgramInf form = new FormProgramInf();
            form.MdiParent = this;
            form.Show();
        }
    }
}
