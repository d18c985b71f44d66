using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace ZallaDex
{
    /// <summary>
    /// Reklam Bilgileri: sends an advertisement text to the selected scale through the SDK.
    /// </summary>
    public class AdsForm : Form
    {
        /// <summary>
        /// The SDK's DataType for advertisement text.
        /// </summary>
        public const uint AdsDataType = 11;

        private DevExpress.XtraEditors.GroupControl groupControl1;
        private TextBox txtAds;
        private DevExpress.XtraEditors.SimpleButton btnSend;

        public AdsForm()
        {
            InitializeComponent();
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            string filename = Path.GetDirectoryName(Application.ExecutablePath) + "\\Ads_" + FormMain.scaleIP + ".txt";
            File.WriteAllText(filename, txtAds.Text, Encoding.GetEncoding(1254));
            IPAddress address;
            FormMain.TASSDKDeviceInfo info = new FormMain.TASSDKDeviceInfo();
            if (IPAddress.TryParse(FormMain.scaleIP, out address) &&
                FormMain.QuanotraSDK_GetDevicesInfo(BitConverter.ToUInt32(Enumerable.Reverse(address.GetAddressBytes()).ToArray(), 0), 0, 0, ref info))
            {
                FormMain.TASSDKOnProgressEvent prog = new FormMain.TASSDKOnProgressEvent(FormMain.OnProgressEvent);
                FormMain.QuanotraSDK_WaitForTask(FormMain.QuanotraSDK_ExecTaskA(info.Addr, info.Port, info.ProtocolType, 0, AdsDataType, filename, prog, null));
                GC.KeepAlive(prog);
                MessageBox.Show("Reklam Bilgileri Başarıyla Yüklendi", "Başarılı", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("Cihaza Bağlanılamadı!", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void InitializeComponent()
        {
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.txtAds = new TextBox();
            this.btnSend = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl1.Controls.AddRange(new Control[] { txtAds, btnSend });
            this.groupControl1.Dock = DockStyle.Fill;
            this.groupControl1.Text = "Reklam Bilgileri";
            this.txtAds.Location = new Point(20, 30);
            this.txtAds.Multiline = true;
            this.txtAds.Name = "txtAds";
            this.txtAds.Size = new Size(400, 150);
            this.btnSend.Location = new Point(20, 190);
            this.btnSend.Size = new Size(103, 39);
            this.btnSend.Text = "Reklam Yükle";
            this.btnSend.Click += new EventHandler(this.btnSend_Click);
            this.ClientSize = new Size(440, 250);
            this.Controls.Add(this.groupControl1);
            this.Name = "AdsForm";
            this.Text = "Reklam Bilgileri";
        }
    }
}
