/*
 * Edits the single Time row with TimeID 1. Loading fills the match list and shows the row's path,
 * match name and active flag. Saving writes these back, along with the folder taken from the path.
 * The file and match are checked only when the box is ticked, so an inactive setting can be saved
 * with an empty or missing file.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ZallaDex
{
    /// <summary>
    /// Otomatik Veri Gönderme: the Time row, that is the watched product file, its folder, the
    /// match that reads it and whether the main window's timer sends its changes.
    /// </summary>
    public class FormAuto : Form
    {
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit txtPath;
        private DevExpress.XtraEditors.SimpleButton btnChooseFile;
        private ComboBox cbMatch;
        private CheckBox chkActive;
        private DevExpress.XtraEditors.SimpleButton btnSave;

        SQLiteServices services = new SQLiteServices();

        public FormAuto()
        {
            InitializeComponent();
        }

        private void FormAuto_Load(object sender, EventArgs e)
        {
            foreach (string n in services.GetValues("SELECT MatchName FROM Match", "MatchName")) cbMatch.Items.Add(n);
            // Each setting comes from row 1 through its own query.
            txtPath.Text = services.returnValue("SELECT Path FROM Time WHERE TimeID=1", "Path");
            cbMatch.Text = services.returnValue("SELECT MatchName FROM Time WHERE TimeID=1", "MatchName");
            // The flag counts as on only when the stored value reads back as the text "1"; any
            // other value, or none, leaves the box clear.
            chkActive.Checked = services.returnValue("SELECT IsActive FROM Time WHERE TimeID=1", "IsActive") == "1";
        }

        private void btnChooseFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            if (dialog.ShowDialog() == DialogResult.OK) txtPath.Text = dialog.FileName;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Only an active setting must name an existing file and a match; File.Exists is false
            // for an empty path, so ticking Aktif with no file chosen is refused.
            if (chkActive.Checked && (!File.Exists(txtPath.Text) || cbMatch.Text == ""))
            {
                MessageBox.Show("Lütfen izlenecek dosyayı ve eşleştirmeyi seçiniz.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            services.execQuery("UPDATE Time SET IsActive=@IsActive,Path=@Path,Directory=@Directory,MatchName=@MatchName WHERE TimeID=1");
            services.addParameter("@IsActive", chkActive.Checked ? 1 : 0);
            services.addParameter("@Path", txtPath.Text);
            // This is the folder of the path, so C:\data\plu.txt gives C:\data; an empty path
            // stores an empty folder instead of calling GetDirectoryName.
            services.addParameter("@Directory", txtPath.Text == "" ? "" : Path.GetDirectoryName(txtPath.Text));
            services.addParameter("@MatchName", cbMatch.Text);
            services.execute();
            services.ConnectionClose();
            MessageBox.Show("Ayarlar kaydedildi. Otomatik gönderim programın bir sonraki açılışında başlar.", "Başarılı", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void InitializeComponent()
        {
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtPath = new DevExpress.XtraEditors.TextEdit();
            this.btnChooseFile = new DevExpress.XtraEditors.SimpleButton();
            this.cbMatch = new ComboBox();
            this.chkActive = new CheckBox();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl1.Controls.AddRange(new Control[] { labelControl1, txtPath, btnChooseFile, labelControl2, cbMatch, chkActive, btnSave });
            this.groupControl1.Dock = DockStyle.Fill;
            this.groupControl1.Text = "Otomatik Veri Gönderme";
            this.labelControl1.Location = new Point(20, 30);
            this.labelControl1.Text = "İzlenecek Dosya";
            this.txtPath.Location = new Point(20, 50);
            this.txtPath.Name = "txtPath";
            this.txtPath.Size = new Size(400, 20);
            this.btnChooseFile.Location = new Point(425, 47);
            this.btnChooseFile.Size = new Size(40, 26);
            this.btnChooseFile.Text = "...";
            this.btnChooseFile.Click += new EventHandler(this.btnChooseFile_Click);
            this.labelControl2.Location = new Point(20, 80);
            this.labelControl2.Text = "Eşleştirme";
            this.cbMatch.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbMatch.Location = new Point(20, 100);
            this.cbMatch.Name = "cbMatch";
            this.cbMatch.Size = new Size(215, 21);
            this.chkActive.Location = new Point(20, 130);
            this.chkActive.Name = "chkActive";
            this.chkActive.Text = "Aktif";
            this.btnSave.Location = new Point(20, 160);
            this.btnSave.Size = new Size(103, 39);
            this.btnSave.Text = "Kaydet";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.ClientSize = new Size(490, 220);
            this.Controls.Add(this.groupControl1);
            this.Name = "FormAuto";
            this.Text = "Otomatik Veri Gönderme";
            this.Load += new EventHandler(this.FormAuto_Load);
        }
    }
}
