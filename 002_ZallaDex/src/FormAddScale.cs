/*
 * Adds one scale and lays out its keys. The form loads group names into a drop-down. Saving
 * inserts a Scales row marked active, reads back the new row's id, and inserts 224 Keys rows for
 * it, numbered 1 to 224, each with KeyID 0 and an empty name. Every statement is staged with
 * execQuery, given its parameters with addParameter, and then run by execute or read by
 * returnValue, in that order.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZallaDex
{
    /// <summary>
    /// Terazi Ekle: saves a scale with its name, address and group, and its 224 empty keys.
    /// </summary>
    public class FormAddScale : Form
    {
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit txtScaleName;
        private DevExpress.XtraEditors.TextEdit txtScaleIP;
        private ComboBox cpGroups;
        private DevExpress.XtraEditors.SimpleButton btnSave;

        SQLiteServices services = new SQLiteServices();

        public FormAddScale()
        {
            InitializeComponent();
        }

        private void FormAddScale_Load(object sender, EventArgs e)
        {
            // The group list holds names only; the insert later maps the chosen name back to its
            // GroupID.
            foreach (string n in services.GetValues("SELECT GroupName FROM Groups", "GroupName"))
                cpGroups.Items.Add(n);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (txtScaleName.Text.Trim() == "" || txtScaleIP.Text.Trim() == "")
            {
                MessageBox.Show("Lütfen terazi adını ve IP adresini giriniz.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // With no group chosen, cpGroups.Text is empty, so the subquery finds no row and
            // GroupID is stored as NULL, unless some group has an empty name.
            services.execQuery("INSERT INTO Scales(ScaleName,ScaleIP,IsActive,GroupID) VALUES (@ScaleName,@ScaleIP,1,(SELECT GroupID FROM Groups WHERE GroupName=@GroupName))");
            services.addParameter("@ScaleName", txtScaleName.Text.Trim());
            services.addParameter("@ScaleIP", txtScaleIP.Text.Trim());
            services.addParameter("@GroupName", cpGroups.Text);
            services.execute();
            // This is read before the Keys insert, because that insert would change what
            // last_insert_rowid returns.
            string scaleID = services.returnValue("SELECT last_insert_rowid() AS ScaleID", "ScaleID");

            // The recursive k yields n = 1, 2, ... 224, giving one Keys row each; for example, n =
            // 7 gives KeyNo 7, KeyID 0 and KeyName ''.
            services.execQuery("WITH RECURSIVE k(n) AS (SELECT 1 UNION ALL SELECT n + 1 FROM k WHERE n < 224) INSERT INTO Keys(ScaleID,KeyNo,KeyID,KeyName) SELECT @ScaleID, n, 0, '' FROM k");
            services.addParameter("@ScaleID", scaleID);
            services.execute();
            services.ConnectionClose();
            MessageBox.Show("Terazi Başarıyla Kaydedildi", "Başarılı", MessageBoxButtons.OK, MessageBoxIcon.Information);
            Close();
        }

        private void InitializeComponent()
        {
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.txtScaleName = new DevExpress.XtraEditors.TextEdit();
            this.txtScaleIP = new DevExpress.XtraEditors.TextEdit();
            this.cpGroups = new ComboBox();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl1.Controls.AddRange(new Control[] { labelControl1, txtScaleName, labelControl2, txtScaleIP, labelControl3, cpGroups, btnSave });
            this.groupControl1.Dock = DockStyle.Fill;
            this.groupControl1.Text = "Terazi Ekle";
            this.labelControl1.Location = new Point(20, 30);
            this.labelControl1.Text = "Terazi Adı";
            this.txtScaleName.Location = new Point(20, 50);
            this.txtScaleName.Name = "txtScaleName";
            this.txtScaleName.Size = new Size(215, 20);
            this.labelControl2.Location = new Point(20, 80);
            this.labelControl2.Text = "Terazi IP Adresi";
            this.txtScaleIP.Location = new Point(20, 100);
            this.txtScaleIP.Name = "txtScaleIP";
            this.txtScaleIP.Size = new Size(215, 20);
            this.labelControl3.Location = new Point(20, 130);
            this.labelControl3.Text = "Grup";
            this.cpGroups.Location = new Point(20, 150);
            this.cpGroups.Name = "cpGroups";
            this.cpGroups.Size = new Size(215, 21);
            this.cpGroups.DropDownStyle = ComboBoxStyle.DropDownList;
            this.btnSave.Location = new Point(20, 185);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(103, 39);
            this.btnSave.Text = "Kaydet";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.ClientSize = new Size(260, 240);
            this.Controls.Add(this.groupControl1);
            this.Name = "FormAddScale";
            this.Text = "Terazi Ekle";
            this.Load += new EventHandler(this.FormAddScale_Load);
        }
    }
}
