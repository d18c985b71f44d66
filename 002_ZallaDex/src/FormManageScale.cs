/*
 * Manages saved scale records and sends files to a scale device through a native SDK. On load it
 * initializes the SDK, binds the Scales–Groups join to the grid and fills the group combo box. A
 * row click copies that row into the editors and stores its ScaleID in scaleID, which the update,
 * PLU-removal and key-removal actions require. After updates and scale deletions the grid is
 * rebound with the same join query. Device actions pack the IP text box into a uint, ask the SDK
 * for the device's info, then start a task with a file path and wait on its handle, reporting
 * through OnProgressEvent.
 */
using DevExpress.Utils;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using UtfUnknown;

namespace ZallaDex
{
    /// <summary>
    /// Screen for the saved scales. It lists rows from Scales joined to Groups, edits the clicked
    /// row, deletes rows, and sends Quanotra SDK tasks to the scale whose address is in the text box.
    /// </summary>
    public class FormManageScale : Form
    {
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.SimpleButton btnRemovePLU;
        private DevExpress.XtraEditors.SimpleButton btnRemoveAll;
        private DevExpress.XtraEditors.SimpleButton btnAddPLU;
        private DevExpress.XtraEditors.SimpleButton btnAddCommercial;
        private DevExpress.XtraEditors.SimpleButton btnAddKeys;
        private DevExpress.XtraEditors.SimpleButton btnRemove;
        private DevExpress.XtraEditors.SimpleButton btnUpdate;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit txtScaleIP;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit txtScaleName;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private CheckBox chkState;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.SimpleButton btnRemoveKey;
        private ComboBox cpGroups;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn ScaleName;
        private DevExpress.XtraGrid.Columns.GridColumn Port;
        private DevExpress.XtraGrid.Columns.GridColumn GroupN;
        private DevExpress.XtraGrid.Columns.GridColumn ScaleIPS;

        /// <summary>
        /// Shared by every handler. Grid reads go through returnQuery, then Close on the reader and
        /// ConnectionClose. Writes go through execQuery, then execute.
        /// </summary>
        SQLiteServices services = new SQLiteServices();
        /// <summary>
        /// This is concatenated unquoted into the UPDATE as IsActive, so it must stay a numeric
        /// literal. btnUpdate_Click sets it from chkState.
        /// </summary>
        string active = "1";
        string value = "";
        /// <summary>
        /// Set only by gridView1_RowClick and empty until then; the update, PLU and key actions
        /// refuse to run while it is empty. They put it into SQL unquoted, so it must hold the
        /// numeric ScaleID.
        /// </summary>
        string scaleID = "";
        private string scaleIP = "";
        private string groupName = "";
        /// <summary>
        /// Set in btnUpdate_Click to the GroupID found for the combo box's group name. It is
        /// concatenated unquoted into the UPDATE, so it must be numeric text.
        /// </summary>
        private string groupID = "";
        /// <summary>
        /// This column is bound to ScaleID but, unlike the other four, is never given Visible or a
        /// VisibleIndex, so it stays hidden. btnRemove reads the id through it by field name.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn ID;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Called with null in FormManageScale_Load, before any handler uses another SDK entry
        /// point.
        /// </summary>
        [DllImport("QuanotraSDK.dll")]
        public static extern bool QuanotraSDK_Initialize(Pointer Adjuct = null);

        [DllImport("QuanotraSDK.dll")]
        public static extern void QuanotraSDK_Finalize();

        /// <summary>
        /// Fills DeviceInfo for the device at Addr. Handlers pass port 0 and protocol 0, then start
        /// the task with the Addr, Port and ProtocolType written back. When this returns false, no
        /// task is started.
        /// </summary>
        [DllImport("QuanotraSDK.dll", CharSet = CharSet.Ansi)]
        public static extern bool QuanotraSDK_GetDevicesInfo(uint Addr, uint Port, uint ProtocolType, ref TASSDKDeviceInfo DeviceInfo);

        [DllImport("QuanotraSDK.dll", CharSet = CharSet.Ansi)]
        public static extern int QuanotraSDK_GetNetworkSectionDevicesInfo(uint Addr, uint Port, uint ProtocolType, IntPtr lpDeviceInfos, uint dwCount);

        /// <summary>
        /// This ANSI variant is the only task entry point the handlers call. With no CharSet given,
        /// FileName is marshaled as an ANSI string. The returned handle goes straight into
        /// QuanotraSDK_WaitForTask.
        /// </summary>
        [DllImport("QuanotraSDK.dll")]
        public static extern IntPtr QuanotraSDK_ExecTaskA(uint Addr, uint Port, uint ProtocolType, uint ProcType, uint DataType, string FileName, TASSDKOnProgressEvent OnProgress, Pointer lpUserData);

        [DllImport("QuanotraSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr QuanotraSDK_ExecTask(uint Addr, uint Port, uint ProtocolType, uint ProcType, uint DataType, string FileName, TASSDKOnProgressEvent OnProgress, Pointer lpUserData);

        [DllImport("QuanotraSDK.dll")]
        public static extern IntPtr QuanotraSDK_ExecTaskW(uint Addr, uint Port, uint ProtocolType, uint ProcType, uint DataType, string FileName, TASSDKOnProgressEvent OnProgress, Pointer lpUserData);

        [DllImport("QuanotraSDK.dll")]
        public static extern int QuanotraSDK_GetLastTaskError();

        [DllImport("QuanotraSDK.dll")]
        public static extern void QuanotraSDK_StopTask(IntPtr TaskHandle);

        [DllImport("QuanotraSDK.dll")]
        public static extern void QuanotraSDK_WaitForTask(IntPtr TaskHandle);

        /// <summary>
        /// Progress callback given to every task. Only nErrorCode is read: 0, 1 and 266 pass
        /// silently, 2 shows a stop message, and any other code shows a failure message. Index,
        /// Total and lpUserData are ignored, so no progress count is displayed.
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
                    MessageBox.Show("Proc Stop!", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    break;
                case 266:
                    break;
                default:
                    MessageBox.Show("Proc Failed!", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    break;
            }
        }

        /// <summary>
        /// Passed by ref to QuanotraSDK_GetDevicesInfo, so its sequential field order and the two
        /// fixed array sizes (16-byte Name, 177-byte Adjunct) must match the native layout. The
        /// handlers read back only Addr, Port and ProtocolType.
        /// </summary>
        public struct TASSDKDeviceInfo
        {
            public uint ProtocolType;
            public uint Addr;
            public uint Port;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] Name;
            public uint ID;
            public uint Version;
            public byte Country;
            public byte DepartmentID;
            public byte KeyType;
            public UInt64 PrinterDot;
            public Int64 PrnStartDate;
            public uint LabelPage;
            public uint PrinterNo;
            public UInt16 PLUStorage;
            public UInt16 HotKeyCount;
            public UInt16 NutritionStorage;
            public UInt16 DiscountStorage;
            public UInt16 Note1Storage;
            public UInt16 Note2Storage;
            public UInt16 Note3Storage;
            public UInt16 Note4Storage;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 177)]
            public byte[] Adjunct;
        }

        /// <summary>
        /// StdCall, so native code can call it. Each handler keeps its instance alive with
        /// GC.KeepAlive until the wait on the task returns.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void TASSDKOnProgressEvent(uint nErrorCode, uint Index, uint Total, IntPtr lpUserData);


        public FormManageScale()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initializes the SDK before any data work. DataTable.Load consumes the whole reader
        /// before Close is called. Each Groups row adds one combo item, in query order, after
        /// whatever items the box already holds.
        /// </summary>
        private void FormManageScale_Load(object sender, EventArgs e)
        {
            QuanotraSDK_Initialize(null);
            DataTable table = new DataTable();
            var scaleQuery = services.returnQuery("SELECT ScaleID,ScaleName,ScaleIP,IsActive,GroupName FROM Scales S INNER JOIN Groups G ON S.GroupID=G.GroupID");
            table.Load(scaleQuery);
            gridControl1.DataSource = table;
            scaleQuery.Close();
            services.ConnectionClose();

            var groupQuery = services.returnQuery("SELECT GroupName FROM Groups");
            while (groupQuery.Read())
            {
                cpGroups.Items.Add(groupQuery["GroupName"]);
            }
            groupQuery.Close();
            services.ConnectionClose();
        }

        /// <summary>
        /// Whether a row has been clicked; if not, the user is asked to choose one.
        /// </summary>
        private bool ScaleChosen()
        {
            if (scaleID == "")
                MessageBox.Show("Lütfen önce listeden bir terazi seçiniz.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return scaleID != "";
        }

        /// <summary>
        /// The confirmation comes before the selection check, so with no row chosen the user
        /// answers Yes and only then sees the warning. The row written is the one whose ScaleID the
        /// last row click stored, which is not necessarily the row focused now.
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {

            DialogResult result1 = MessageBox.Show("Kaydı güncellemek istediğinize emin misiniz?", "Uyarı", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (result1 == DialogResult.Yes)
            {
                if (!ScaleChosen())
                    return;
                // Stored as 1 or 0 to match gridView1_RowClick, which ticks the box only when the
                // value prints as "1".
                active = chkState.Checked ? "1" : "0";

                // Single quotes in the group name are doubled so it stays one SQL string literal;
                // for example, it's becomes 'it''s'.
                groupID = services.returnValue("SELECT * from Groups WHERE GroupName='" + cpGroups.Text.Replace("'", "''") + "'", "GroupID");
                // Name and IP are quote-escaped, while IsActive, GroupID and ScaleID go in bare
                // and must be numeric text for the statement to parse.
                services.execQuery("UPDATE Scales SET ScaleName='" + txtScaleName.Text.Replace("'", "''") + "',ScaleIP='" + txtScaleIP.Text.Replace("'", "''") + "',IsActive=" + active + ",GroupID=" + groupID + " where ScaleID=" + scaleID);
                services.execute();

                MessageBox.Show("Terazi Başarıyla Kaydedildi", "Başarılı", MessageBoxButtons.OK, MessageBoxIcon.Information);

                DataTable table = new DataTable();
                var query = services.returnQuery("SELECT ScaleID,ScaleName,ScaleIP,IsActive,GroupName FROM Scales S INNER JOIN Groups G ON S.GroupID=G.GroupID");
                table.Load(query);
                gridControl1.DataSource = table;
                query.Close();
                services.ConnectionClose();
                // Restarts the whole application after saving, so the rebound grid just above is
                // visible only until this form closes.
                Application.Restart();
            }
        }

        /// <summary>
        /// Works on every selected row (MultiSelect is on), not on scaleID. For each row it deletes
        /// the Scales row and then that scale's Keys rows, using the ScaleID display text from the
        /// hidden ID column.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            DialogResult result1 = MessageBox.Show("Kaydı silmek istediğinize emin misiniz?", "Uyarı", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (result1 == DialogResult.Yes)
            {
                int[] selectedRowHandles = gridView1.GetSelectedRows();
                // With no selection no SQL runs, but the grid is still rebound and the success
                // message is still shown.
                if (selectedRowHandles.Length != 0)
                {
                    // Moves focus to the first selected row and puts the selected rows on the
                    // clipboard before they are deleted.
                    gridView1.FocusedRowHandle = selectedRowHandles[0];
                    gridView1.CopyToClipboard();

                    for (int i = 0; i < selectedRowHandles.Length; i++)
                    {
                        // The grid is not rebound until after the loop. Each handle therefore
                        // still points at the same row while its id is read, even after earlier
                        // rows are deleted from the database.
                        services.execQuery("DELETE From Scales WHERE ScaleID=" + gridView1.GetRowCellDisplayText(selectedRowHandles[i], "ScaleID"));
                        services.execute();

                        services.execQuery("DELETE From Keys WHERE ScaleID=" + gridView1.GetRowCellDisplayText(selectedRowHandles[i], "ScaleID"));
                        services.execute();
                    }
                }



                DataTable table = new DataTable();
                var query = services.returnQuery("SELECT ScaleID,ScaleName,ScaleIP,IsActive,GroupName FROM Scales S INNER JOIN Groups G ON S.GroupID=G.GroupID");
                table.Load(query);
                gridControl1.DataSource = table;
                query.Close();
                services.ConnectionClose();

                MessageBox.Show("Terazi Bilgileri Başarıyla Silindi", "Başarılı", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Deletes every Scales row except the one with ScaleID 1. No confirmation beyond the
        /// Yes/No box is asked, and Keys rows are not touched here.
        /// </summary>
        private void btnRemoveAll_Click(object sender, EventArgs e)
        {
            DialogResult result1 = MessageBox.Show("Bütün Kayıtları silmek istediğinize emin misiniz?", "Uyarı", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (result1 == DialogResult.Yes)
            {
                services.execQuery("DELETE From Scales WHERE ScaleID!=1");
                services.execute();




                DataTable table = new DataTable();
                var query = services.returnQuery("SELECT ScaleID,ScaleName,ScaleIP,IsActive,GroupName FROM Scales S INNER JOIN Groups G ON S.GroupID=G.GroupID");
                table.Load(query);
                gridControl1.DataSource = table;
                query.Close();
                services.ConnectionClose();

                MessageBox.Show("Terazi Bilgileri Başarıyla Silindi", "Başarılı", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        public uint MakeHostToDWord(string sHost)
        {
            uint iIP = 0;
            // An empty string splits into one piece and yields 0, as does "1.2.3" or "1.2.3.4.5".
            string[] sBuf = sHost.Split('.');

            // Any input that does not split into exactly four numbers of 0 to 255 yields 0.
            if (sBuf.Length != 4)
                return iIP;

            for (int i = 0; i < sBuf.Length; i++)
            {
                uint octet;
                // uint.TryParse with default styles accepts surrounding spaces and a leading plus
                // sign, so "1. 2.3.+4" still packs. "abc" or "256" makes the whole result 0.
                if (!uint.TryParse(sBuf[i], out octet) || octet > 255)
                    return 0;
                // The shift is 24, 16, 8 and 0 for i = 0 to 3. Each octet is at most 255, so no
                // shifted value overflows and the sum equals a bitwise OR of the four bytes.
                iIP += (Convert.ToUInt32(octet << ((3 - i) * 8)));
            }
            return iIP;
        }

        /// <summary>
        /// Clears PLUs in three places. The local Plu_&lt;ip&gt;.txt is rewritten with only its
        /// tab-separated header, the Plu rows for the chosen ScaleID are deleted, then a task with
        /// ProcType 3 and file name "*" is sent to the device addressed by the IP text box.
        /// </summary>
        private void btnRemovePLU_Click(object sender, EventArgs e)
        {
            DialogResult result1 = MessageBox.Show("Cihazdaki ve programdaki PLU Bilgilerini silmek istediğinize emin misiniz?", "Uyarı", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (result1 == DialogResult.Yes)
            {
                if (!ScaleChosen())
                    return;
                string fileName = Path.GetDirectoryName(Application.ExecutablePath) + "\\Plu_" + txtScaleIP.Text.Trim() + ".txt";

                if (File.Exists(fileName))
                    File.Delete(fileName);

                // Written in the Windows-1254 code page. The false argument truncates any existing
                // file.
                StreamWriter sw = new StreamWriter(fileName, false, Encoding.GetEncoding(1254));
                // The header ends with a trailing tab, so the row has an empty last field.
                sw.WriteLine("ID" + "\t" + "ItemCode" + "\t" + "DepartmentID" + "\t" + "GroupID" + "\t" + "Name1" + "\t" + "Name2" + "\t" + "Name3" + "\t" + "Price" + "\t" + "UnitID" + "\t" + "BarcodeType1" + "\t" + "BarcodeType2" + "\t" + "Label1ID" + "\t" + "Label2ID" + "\t" + "ProducedDate" + "\t" + "FreshnessDate" + "\t" + "ValidDate" + "\t" + "PackageType" + "\t" + "PackageWeight" + "\t" + "PackagePrice" + "\t" + "PackageRange" + "\t" + "PackageDays" + "\t" + "PackageHours" + "\t" + "Text1ID" + "\t" + "Text2ID" + "\t" + "Text3ID" + "\t" + "Text4ID" + "\t" + "Text5ID" + "\t" + "Text6ID" + "\t" + "Text7ID" + "\t" + "Text8ID" + "\t" + "DiscountID" + "\t" + "DiscountRate" + "\t" + "HalfDiscount" + "\t" + "QuarterDiscount" + "\t" + "TareID" + "\t" + "TareValue" + "\t" + "IceID" + "\t" + "ICEValue" + "\t" + "OriginID" + "\t" + "TraceabilityID" + "\t" + "LimitPrice" + "\t" + "Tax1" + "\t" + "Tax2" + "\t" + "Tax3" + "\t" + "Tax4" + "\t" + "Flag1" + "\t" + "Flag2" + "\t" + "Flag3" + "\t" + "ProducedDateRule" + "\t" + "FreshnessDateFrom" + "\t" + "ValidDateFrom" + "\t" + "PackageDateFrom" + "\t" + "SpeedCode" + "\t" + "Position1" + "\t" + "SalesCategory" + "\t" + "DiscountBeginTime" + "\t" + "DiscountEndTime" + "\t" + "DiscountPrice" + "\t" + "DiscountFlag" + "\t" + "Message1" + "\t" + "UnitPrintName" + "\t");
                sw.Flush();
                sw.Close();

                // Database rows are gone before the device is contacted, so a connection failure
                // below does not restore them.
                services.execQuery("DELETE FROM Plu WHERE ScaleID=" + scaleID);
                services.execute();

                // Rebuilds the same path as fileName, just after that file was written.
                string fname = Path.GetDirectoryName(Application.ExecutablePath) + "\\Plu_" + txtScaleIP.Text.Trim() + ".txt";
                if (!File.Exists(fname))
                    return;

                // The address comes from the text box as it is now, which may have been edited
                // since the row click.
                uint IP = MakeHostToDWord(txtScaleIP.Text.Trim());
                TASSDKDeviceInfo DeviceInfo = new TASSDKDeviceInfo();


                if (QuanotraSDK_GetDevicesInfo(IP, 0, 0, ref DeviceInfo))
                {
                    TASSDKOnProgressEvent OnProgress = new TASSDKOnProgressEvent(OnProgressEvent);
                    // Lets pending window messages run before the blocking wait on the task.
                    Application.DoEvents();
                    QuanotraSDK_WaitForTask(QuanotraSDK_ExecTaskA(DeviceInfo.Addr, DeviceInfo.Port, DeviceInfo.ProtocolType, 3, 0, "*", OnProgress, null));
                    // Keeps the delegate from being collected while native code may still call it;
                    // the wait above has returned by this point.
                    GC.KeepAlive(OnProgress);
                    MessageBox.Show("PLU Bilgileri silindi", "Başarılı", MessageBoxButtons.OK, MessageBoxIcon.Information);

                }
                else
                {
                    MessageBox.Show("Cihaza Bağlanılamadı!");
                }
            }
        }

        /// <summary>
        /// Uploads the chosen text file with ProcType 0 and DataType 3 to the device at the IP text
        /// box. It needs no row click and writes nothing to the database.
        /// </summary>
        private void btnAddKeys_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog1 = new OpenFileDialog();
            // This local hides the form field of the same name.
            string value = "";

            dialog1.Filter = "Text|*.txt";
            if (dialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                System.IO.FileInfo fi = new System.IO.FileInfo(dialog1.FileName);

                // FullName gives the absolute path of the file chosen in the dialog.
                value = fi.FullName.ToString();

                string fname = value;
                // Returns quietly if the chosen file no longer exists.
                if (!File.Exists(fname))
                    return;

                uint IP = MakeHostToDWord(txtScaleIP.Text.Trim());
                TASSDKDeviceInfo DeviceInfo = new TASSDKDeviceInfo();


                if (QuanotraSDK_GetDevicesInfo(IP, 0, 0, ref DeviceInfo))
                {
                    TASSDKOnProgressEvent OnProgress = new TASSDKOnProgressEvent(OnProgressEvent);
                    Application.DoEvents();
                    QuanotraSDK_WaitForTask(QuanotraSDK_ExecTaskA(DeviceInfo.Addr, DeviceInfo.Port, DeviceInfo.ProtocolType, 0, 3, fname, OnProgress, null));
                    GC.KeepAlive(OnProgress);
                }
                else
                {
                    MessageBox.Show("Cihaza Bağlanılamadı!", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Resets key assignments for the chosen ScaleID in the database, writes a header-only
        /// Keys_ file, and uploads it with the same ProcType 0 and DataType 3 pair that btnAddKeys
        /// uses.
        /// </summary>
        private void btnRemoveKey_Click(object sender, EventArgs e)
        {
            DialogResult result1 = MessageBox.Show("Cihazdaki Kısayol Atamalarını silmek istediğinize emin misiniz?", "Uyarı", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (result1 == DialogResult.Yes)
            {
                if (!ScaleChosen())
                    return;
                // Keys rows are kept; only KeyID becomes 0 and KeyName becomes empty.
                services.execQuery("UPDATE Keys SET KeyID=0, KeyName='' WHERE ScaleID=" + scaleID);
                services.execute();

                // The file name comes from the static FormMain.scaleIP, while the device address
                // below comes from txtScaleIP, so the two can differ.
                string fileName1 = Path.GetDirectoryName(Application.ExecutablePath) + "\\Keys_" + FormMain.scaleIP + ".txt";

                if (File.Exists(fileName1))
                    File.Delete(fileName1);

                StreamWriter sw2 = new StreamWriter(fileName1, false, Encoding.GetEncoding(1254));

                // A single header row ending in a tab, written in the Windows-1254 code page like
                // the PLU file.
                sw2.WriteLine("DepartmentID" + "\t" + "KeyboardID" + "\t" + "ButtonIndex" + "\t" + "ButtonValue" + "\t" + "BackgroundColor" + "\t" + "FontColor" + "\t" + "FontSize" + "\t" + "FontName" + "\t" + "FontStyle" + "\t" + "IsFunKey" + "\t" + "IsShowPLUCode" + "\t");
                sw2.Flush();
                sw2.Close();

                string fname = Path.GetDirectoryName(Application.ExecutablePath) + "\\Keys_" + FormMain.scaleIP + ".txt";

                if (!File.Exists(fname))
                    return;

                uint IP = MakeHostToDWord(txtScaleIP.Text.Trim());
                TASSDKDeviceInfo DeviceInfo = new TASSDKDeviceInfo();


                if (QuanotraSDK_GetDevicesInfo(IP, 0, 0, ref DeviceInfo))
                {
                    TASSDKOnProgressEvent OnProgress = new TASSDKOnProgressEvent(OnProgressEvent);
                    Application.DoEvents();
                    QuanotraSDK_WaitForTask(QuanotraSDK_ExecTaskA(DeviceInfo.Addr, DeviceInfo.Port, DeviceInfo.ProtocolType, 0, 3, fname, OnProgress, null));
                    GC.KeepAlive(OnProgress);
                    MessageBox.Show("Cihazdaki Kısayol Atamaları Başarıyla Silindi", "Başarılı", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("Cihaza Bağlanılamadı!", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Uploads the chosen file with ProcType 0 and DataType 0 to the device at the IP text box.
        /// Like btnAddKeys, it needs no row click and makes no database change.
        /// </summary>
        private void btnAddPLU_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog1 = new OpenFileDialog();
            string value = "";

            dialog1.Filter = "Text|*.txt";
            if (dialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                System.IO.FileInfo fi = new System.IO.FileInfo(dialog1.FileName);

                value = fi.FullName.ToString();

                string fname = value;
                if (File.Exists(fname))
                {
                    uint IP = MakeHostToDWord(txtScaleIP.Text.Trim());
                    TASSDKDeviceInfo DeviceInfo = new TASSDKDeviceInfo();


                    // A false result shows the error box, and no task handle is created.
                    if (QuanotraSDK_GetDevicesInfo(IP, 0, 0, ref DeviceInfo))
                    {
                        Application.DoEvents();
                        TASSDKOnProgressEvent OnProgress = new TASSDKOnProgressEvent(OnProgressEvent);
                        QuanotraSDK_WaitForTask(QuanotraSDK_ExecTaskA(DeviceInfo.Addr, DeviceInfo.Port, DeviceInfo.ProtocolType, 0, 0, fname, OnProgress, null));
                        GC.KeepAlive(OnProgress);
                        MessageBox.Show("PLU Bilgileri Başarıyla Yüklendi", "Başarılı", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("Cihaza Bağlanılamadı!", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// Opens AdsForm without blocking (Show, not ShowDialog). Nothing from this form is passed
        /// to it.
        /// </summary>
        private void btnAddCommercial_Click(object sender, EventArgs e)
        {
            AdsForm addsForm = new AdsForm();
            addsForm.Show();
        }

        /// <summary>
        /// Fills the editors from the focused row and remembers its ScaleID. Fields are read by
        /// name, so the bound table must contain ScaleIP, ScaleName, GroupName, ScaleID and
        /// IsActive.
        /// </summary>
        private void gridView1_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            // MainView is gridView1, as set in InitializeComponent.
            DevExpress.XtraGrid.Views.Grid.GridView view = gridControl1.MainView as DevExpress.XtraGrid.Views.Grid.GridView;
            // Values come from the focused row by field name; the row handle carried in e is not
            // used.
            txtScaleIP.Text = view.GetRowCellValue(view.FocusedRowHandle, "ScaleIP").ToString();
            txtScaleName.Text = view.GetRowCellValue(view.FocusedRowHandle, "ScaleName").ToString();
            cpGroups.Text = view.GetRowCellValue(view.FocusedRowHandle, "GroupName").ToString();
            scaleID = view.GetRowCellValue(view.FocusedRowHandle, "ScaleID").ToString();
            // The text "1" ticks the box, and any other value, such as "0" or an empty cell,
            // clears it.
            chkState.Checked = view.GetRowCellValue(view.FocusedRowHandle, "IsActive").ToString() == "1";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It wires RowClick, every button's Click and the form's Load to the
        /// handlers above, and turns on MultiSelect, which lets btnRemove delete several rows at
        /// once.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormManageScale));
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.ScaleName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Port = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GroupN = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ScaleIPS = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cpGroups = new System.Windows.Forms.ComboBox();
            this.chkState = new System.Windows.Forms.CheckBox();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.btnRemovePLU = new DevExpress.XtraEditors.SimpleButton();
            this.btnRemoveAll = new DevExpress.XtraEditors.SimpleButton();
            this.btnAddPLU = new DevExpress.XtraEditors.SimpleButton();
            this.btnAddCommercial = new DevExpress.XtraEditors.SimpleButton();
            this.btnRemoveKey = new DevExpress.XtraEditors.SimpleButton();
            this.btnAddKeys = new DevExpress.XtraEditors.SimpleButton();
            this.btnRemove = new DevExpress.XtraEditors.SimpleButton();
            this.btnUpdate = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.txtScaleIP = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtScaleName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtScaleIP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtScaleName.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.Appearance.BackColor = System.Drawing.Color.DarkGray;
            this.groupControl1.Appearance.Options.UseBackColor = true;
            this.groupControl1.Controls.Add(this.gridControl1);
            this.groupControl1.Controls.Add(this.cpGroups);
            this.groupControl1.Controls.Add(this.chkState);
            this.groupControl1.Controls.Add(this.labelControl4);
            this.groupControl1.Controls.Add(this.btnRemovePLU);
            this.groupControl1.Controls.Add(this.btnRemoveAll);
            this.groupControl1.Controls.Add(this.btnAddPLU);
            this.groupControl1.Controls.Add(this.btnAddCommercial);
            this.groupControl1.Controls.Add(this.btnRemoveKey);
            this.groupControl1.Controls.Add(this.btnAddKeys);
            this.groupControl1.Controls.Add(this.btnRemove);
            this.groupControl1.Controls.Add(this.btnUpdate);
            this.groupControl1.Controls.Add(this.labelControl5);
            this.groupControl1.Controls.Add(this.txtScaleIP);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.txtScaleName);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl1.Location = new System.Drawing.Point(0, 0);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(856, 458);
            this.groupControl1.TabIndex = 1;
            this.groupControl1.Text = "Terazileri Yönet";
            // 
            // gridControl1
            // 
            this.gridControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            gridLevelNode1.RelationName = "Level1";
            this.gridControl1.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.gridControl1.Location = new System.Drawing.Point(261, 48);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(573, 383);
            this.gridControl1.TabIndex = 11;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Appearance.FocusedRow.BackColor = System.Drawing.Color.LightSteelBlue;
            this.gridView1.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.ScaleName,
            this.Port,
            this.GroupN,
            this.ScaleIPS,
            this.ID});
            this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFullFocus;
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsPrint.EnableAppearanceEvenRow = true;
            this.gridView1.OptionsPrint.PrintDetails = true;
            this.gridView1.OptionsPrint.PrintFilterInfo = true;
            this.gridView1.OptionsSelection.MultiSelect = true;
            this.gridView1.OptionsView.ShowAutoFilterRow = true;
            this.gridView1.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gridView1_RowClick);
            // 
            // ScaleName
            // 
            this.ScaleName.Caption = "Terazi Adı";
            this.ScaleName.FieldName = "ScaleName";
            this.ScaleName.Name = "ScaleName";
            this.ScaleName.Visible = true;
            this.ScaleName.VisibleIndex = 0;
            // 
            // Port
            // 
            this.Port.Caption = "Port";
            this.Port.FieldName = "Port";
            this.Port.Name = "Port";
            this.Port.Visible = true;
            this.Port.VisibleIndex = 1;
            // 
            // GroupN
            // 
            this.GroupN.Caption = "Grup";
            this.GroupN.FieldName = "GroupName";
            this.GroupN.Name = "GroupN";
            this.GroupN.Visible = true;
            this.GroupN.VisibleIndex = 2;
            // 
            // ScaleIPS
            // 
            this.ScaleIPS.Caption = "IP Adresi";
            this.ScaleIPS.FieldName = "ScaleIP";
            this.ScaleIPS.Name = "ScaleIPS";
            this.ScaleIPS.Visible = true;
            this.ScaleIPS.VisibleIndex = 3;
            // 
            // ID
            // 
            this.ID.Caption = "ID";
            this.ID.FieldName = "ScaleID";
            this.ID.Name = "ID";
            // 
            // cpGroups
            // 
            this.cpGroups.FormattingEnabled = true;
            this.cpGroups.Location = new System.Drawing.Point(20, 175);
            this.cpGroups.Name = "cpGroups";
            this.cpGroups.Size = new System.Drawing.Size(215, 21);
            this.cpGroups.TabIndex = 10;
            // 
            // chkState
            // 
            this.chkState.AutoSize = true;
            this.chkState.BackColor = System.Drawing.SystemColors.Control;
            this.chkState.Location = new System.Drawing.Point(21, 227);
            this.chkState.Name = "chkState";
            this.chkState.Size = new System.Drawing.Size(48, 17);
            this.chkState.TabIndex = 8;
            this.chkState.Text = "Aktif";
            this.chkState.UseVisualStyleBackColor = false;
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.labelControl4.Appearance.Options.UseFont = true;
            this.labelControl4.Location = new System.Drawing.Point(20, 202);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(94, 19);
            this.labelControl4.TabIndex = 7;
            this.labelControl4.Text = "Terazi Durumu";
            // 
            // btnRemovePLU
            // 
            this.btnRemovePLU.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnRemovePLU.ImageOptions.SvgImage")));
            this.btnRemovePLU.Location = new System.Drawing.Point(133, 304);
            this.btnRemovePLU.Margin = new System.Windows.Forms.Padding(2);
            this.btnRemovePLU.Name = "btnRemovePLU";
            this.btnRemovePLU.Size = new System.Drawing.Size(103, 39);
            this.btnRemovePLU.TabIndex = 4;
            this.btnRemovePLU.Text = "PLU Sil";
            this.btnRemovePLU.Click += new System.EventHandler(this.btnRemovePLU_Click);
            // 
            // btnRemoveAll
            // 
            this.btnRemoveAll.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnRemoveAll.ImageOptions.SvgImage")));
            this.btnRemoveAll.Location = new System.Drawing.Point(20, 304);
            this.btnRemoveAll.Margin = new System.Windows.Forms.Padding(2);
            this.btnRemoveAll.Name = "btnRemoveAll";
            this.btnRemoveAll.Size = new System.Drawing.Size(103, 39);
            this.btnRemoveAll.TabIndex = 4;
            this.btnRemoveAll.Text = "Tümünü Sil";
            this.btnRemoveAll.Click += new System.EventHandler(this.btnRemoveAll_Click);
            // 
            // btnAddPLU
            // 
            this.btnAddPLU.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnAddPLU.ImageOptions.SvgImage")));
            this.btnAddPLU.Location = new System.Drawing.Point(20, 392);
            this.btnAddPLU.Margin = new System.Windows.Forms.Padding(2);
            this.btnAddPLU.Name = "btnAddPLU";
            this.btnAddPLU.Size = new System.Drawing.Size(103, 39);
            this.btnAddPLU.TabIndex = 4;
            this.btnAddPLU.Text = "Dosyadan\r\nPLU Yükle";
            this.btnAddPLU.Click += new System.EventHandler(this.btnAddPLU_Click);
            // 
            // btnAddCommercial
            // 
            this.btnAddCommercial.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnAddCommercial.ImageOptions.SvgImage")));
            this.btnAddCommercial.Location = new System.Drawing.Point(133, 392);
            this.btnAddCommercial.Margin = new System.Windows.Forms.Padding(2);
            this.btnAddCommercial.Name = "btnAddCommercial";
            this.btnAddCommercial.Size = new System.Drawing.Size(103, 39);
            this.btnAddCommercial.TabIndex = 4;
            this.btnAddCommercial.Text = "Reklam Yükle";
            this.btnAddCommercial.Click += new System.EventHandler(this.btnAddCommercial_Click);
            // 
            // btnRemoveKey
            // 
            this.btnRemoveKey.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnRemoveKey.ImageOptions.SvgImage")));
            this.btnRemoveKey.Location = new System.Drawing.Point(133, 347);
            this.btnRemoveKey.Margin = new System.Windows.Forms.Padding(2);
            this.btnRemoveKey.Name = "btnRemoveKey";
            this.btnRemoveKey.Size = new System.Drawing.Size(103, 39);
            this.btnRemoveKey.TabIndex = 4;
            this.btnRemoveKey.Text = "Kısayol Sil";
            this.btnRemoveKey.Click += new System.EventHandler(this.btnRemoveKey_Click);
            // 
            // btnAddKeys
            // 
            this.btnAddKeys.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnAddKeys.ImageOptions.SvgImage")));
            this.btnAddKeys.Location = new System.Drawing.Point(20, 348);
            this.btnAddKeys.Margin = new System.Windows.Forms.Padding(2);
            this.btnAddKeys.Name = "btnAddKeys";
            this.btnAddKeys.Size = new System.Drawing.Size(103, 39);
            this.btnAddKeys.TabIndex = 4;
            this.btnAddKeys.Text = "Dosyadan\r\nKısayol Yükle";
            this.btnAddKeys.Click += new System.EventHandler(this.btnAddKeys_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnRemove.ImageOptions.SvgImage")));
            this.btnRemove.Location = new System.Drawing.Point(133, 260);
            this.btnRemove.Margin = new System.Windows.Forms.Padding(2);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(103, 39);
            this.btnRemove.TabIndex = 4;
            this.btnRemove.Text = "Sil";
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnUpdate.ImageOptions.SvgImage")));
            this.btnUpdate.Location = new System.Drawing.Point(20, 260);
            this.btnUpdate.Margin = new System.Windows.Forms.Padding(2);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(103, 39);
            this.btnUpdate.TabIndex = 4;
            this.btnUpdate.Text = "Güncelle";
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.labelControl5.Appearance.Options.UseFont = true;
            this.labelControl5.Location = new System.Drawing.Point(21, 151);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(31, 19);
            this.labelControl5.TabIndex = 0;
            this.labelControl5.Text = "Grup";
            // 
            // txtScaleIP
            // 
            this.txtScaleIP.Location = new System.Drawing.Point(21, 125);
            this.txtScaleIP.Name = "txtScaleIP";
            this.txtScaleIP.Size = new System.Drawing.Size(215, 20);
            this.txtScaleIP.TabIndex = 1;
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Location = new System.Drawing.Point(21, 102);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(100, 19);
            this.labelControl2.TabIndex = 0;
            this.labelControl2.Text = "Terazi IP Adresi";
            // 
            // txtScaleName
            // 
            this.txtScaleName.Location = new System.Drawing.Point(21, 72);
            this.txtScaleName.Name = "txtScaleName";
            this.txtScaleName.Size = new System.Drawing.Size(215, 20);
            this.txtScaleName.TabIndex = 0;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new System.Drawing.Point(21, 48);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(64, 19);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Terazi Adı";
            // 
            // FormManageScale
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(856, 458);
            this.Controls.Add(this.groupControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "FormManageScale";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Terazi İşlemleri";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FormManageScale_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtScaleIP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtScaleName.Properties)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
