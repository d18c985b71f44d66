/*
 * Shows the keys of the scale in FormMain.scaleID and assigns a PLU number to one of them.
 * Clicking a grid row copies its key and PLU numbers into the boxes, and saving updates that key
 * and reloads the grid. The key number box is read-only, so a key can only be chosen from the
 * grid.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ZallaDex
{
    /// <summary>
    /// Tuş Tanımlama: the selected scale's 224 keys; a clicked key gets a PLU number, and saving
    /// names it after that PLU's Name1.
    /// </summary>
    public class FormKeySettings : Form
    {
        /// <summary>
        /// Set by FormMain: 1 when opened for automatic key definition, 0 otherwise.
        /// </summary>
        public static int auto;

        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit txtKeyNo;
        private DevExpress.XtraEditors.TextEdit txtKeyID;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;

        SQLiteServices services = new SQLiteServices();

        public FormKeySettings()
        {
            InitializeComponent();
        }

        private void getList()
        {
            // Rows come ordered by KeyNo, so key 1 heads the grid, and the whole list is rebuilt
            // from the database on every call.
            services.execQuery("SELECT KeyNo,KeyID,KeyName FROM Keys WHERE ScaleID=@ScaleID ORDER BY KeyNo");
            services.addParameter("@ScaleID", FormMain.scaleID);
            DataTable table = new DataTable();
            table.Load(services.returnQuery());
            gridControl1.DataSource = table;
            services.ConnectionClose();
        }

        private void gridView1_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            // Both values are the display text of the focused row's cells: KeyNo becomes the key
            // the update targets, and KeyID is the PLU number to edit.
            txtKeyNo.Text = gridView1.GetRowCellDisplayText(gridView1.FocusedRowHandle, "KeyNo");
            txtKeyID.Text = gridView1.GetRowCellDisplayText(gridView1.FocusedRowHandle, "KeyID");
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            int keyID;
            // Any whole number passes, including 0; text that does not parse as one stops the
            // save.
            if (txtKeyNo.Text == "" || !int.TryParse(txtKeyID.Text.Trim(), out keyID))
            {
                MessageBox.Show("Lütfen bir tuş seçip PLU numarasını giriniz.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // KeyName copies Name1 of the same scale's PLU whose ID equals the new number. For
            // example, KeyID 15 with a Plu row of ID 15 takes that row's name, while a number with
            // no matching PLU sets the name to ''.
            services.execQuery("UPDATE Keys SET KeyID=@KeyID, KeyName=IFNULL((SELECT Name1 FROM Plu WHERE ScaleID=@ScaleID AND ID=@KeyID LIMIT 1),'') WHERE ScaleID=@ScaleID AND KeyNo=@KeyNo");
            services.addParameter("@KeyID", keyID);
            services.addParameter("@ScaleID", FormMain.scaleID);
            services.addParameter("@KeyNo", txtKeyNo.Text);
            services.execute();
            getList();
        }

        private void InitializeComponent()
        {
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtKeyNo = new DevExpress.XtraEditors.TextEdit();
            this.txtKeyID = new DevExpress.XtraEditors.TextEdit();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.groupControl1.Controls.AddRange(new Control[] { labelControl1, txtKeyNo, labelControl2, txtKeyID, btnSave, gridControl1 });
            this.groupControl1.Dock = DockStyle.Fill;
            this.groupControl1.Text = "Tuş Tanımlama";
            this.labelControl1.Location = new Point(20, 30);
            this.labelControl1.Text = "Tuş No";
            this.txtKeyNo.Location = new Point(20, 50);
            this.txtKeyNo.Name = "txtKeyNo";
            this.txtKeyNo.ReadOnly = true;
            this.txtKeyNo.Size = new Size(215, 20);
            this.labelControl2.Location = new Point(20, 80);
            this.labelControl2.Text = "PLU No";
            this.txtKeyID.Location = new Point(20, 100);
            this.txtKeyID.Name = "txtKeyID";
            this.txtKeyID.Size = new Size(215, 20);
            this.btnSave.Location = new Point(20, 130);
            this.btnSave.Size = new Size(103, 39);
            this.btnSave.Text = "Kaydet";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.gridControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gridControl1.Location = new Point(250, 30);
            this.gridControl1.Size = new Size(400, 360);
            this.gridControl1.MainView = this.gridView1;
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gridView1_RowClick);
            this.ClientSize = new Size(670, 410);
            this.Controls.Add(this.groupControl1);
            this.Name = "FormKeySettings";
            this.Text = "Tuş Tanımlama";
            this.Load += (s, e) => getList();
        }
    }
}
