/*
 * Lists the products of the scale in FormMain.scaleID and edits or deletes the clicked one. A grid
 * row click copies the row's ID, code, name and price into the boxes. Update or delete then acts
 * on that ID and reloads the list. Each reload clears the ID box, so a further update or delete
 * needs a fresh row click.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ZallaDex
{
    /// <summary>
    /// PLU Bilgileri / Ürün İşlemleri: the selected scale's products; the clicked one's code,
    /// name and price are edited or it is deleted.
    /// </summary>
    public class FormPLU : Form
    {
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TextEdit txtID;
        private DevExpress.XtraEditors.TextEdit txtItemCode;
        private DevExpress.XtraEditors.TextEdit txtName;
        private DevExpress.XtraEditors.TextEdit txtPrice;
        private DevExpress.XtraEditors.SimpleButton btnUpdate;
        private DevExpress.XtraEditors.SimpleButton btnRemove;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;

        SQLiteServices services = new SQLiteServices();

        public FormPLU()
        {
            InitializeComponent();
        }

        private void getList()
        {
            // UnitID is shown in the grid but is not edited here.
            services.execQuery("SELECT ID,ItemCode,Name1,Price,UnitID FROM Plu WHERE ScaleID=@ScaleID ORDER BY ID");
            services.addParameter("@ScaleID", FormMain.scaleID);
            DataTable table = new DataTable();
            table.Load(services.returnQuery());
            gridControl1.DataSource = table;
            services.ConnectionClose();
            // Clearing the ID makes both buttons do nothing until another row is clicked; the
            // other boxes keep their old text.
            txtID.Text = "";
        }

        private void gridView1_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            txtID.Text = gridView1.GetRowCellDisplayText(gridView1.FocusedRowHandle, "ID");
            txtItemCode.Text = gridView1.GetRowCellDisplayText(gridView1.FocusedRowHandle, "ItemCode");
            txtName.Text = gridView1.GetRowCellDisplayText(gridView1.FocusedRowHandle, "Name1");
            txtPrice.Text = gridView1.GetRowCellDisplayText(gridView1.FocusedRowHandle, "Price");
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            // An empty ID means no row has been chosen since the last reload, so nothing is
            // written.
            if (txtID.Text == "") return;
            services.execQuery("UPDATE Plu SET ItemCode=@ItemCode,Name1=@Name1,Price=@Price WHERE ScaleID=@ScaleID AND ID=@ID");
            services.addParameter("@ItemCode", txtItemCode.Text.Trim());
            services.addParameter("@Name1", txtName.Text.Trim());
            // A comma becomes a dot, so "12,50" is stored as "12.50"; any other text is passed as
            // typed.
            services.addParameter("@Price", txtPrice.Text.Trim().Replace(',', '.'));
            services.addParameter("@ScaleID", FormMain.scaleID);
            // ScaleID and ID together pick the row, so a product with the same ID on another scale
            // is left untouched.
            services.addParameter("@ID", txtID.Text);
            services.execute();
            MessageBox.Show("Ürün Başarıyla Güncellendi", "Başarılı", MessageBoxButtons.OK, MessageBoxIcon.Information);
            getList();
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (txtID.Text == "") return;
            // The delete runs only after Yes; No leaves the row and the boxes as they are.
            if (MessageBox.Show("Ürünü silmek istediğinize emin misiniz?", "Uyarı", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                services.execQuery("DELETE FROM Plu WHERE ScaleID=@ScaleID AND ID=@ID");
                services.addParameter("@ScaleID", FormMain.scaleID);
                services.addParameter("@ID", txtID.Text);
                services.execute();
                getList();
            }
        }

        /// <summary>
        /// The grid is anchored to all four sides, so it grows with the window, and the list loads
        /// on Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.txtID = new DevExpress.XtraEditors.TextEdit();
            this.txtItemCode = new DevExpress.XtraEditors.TextEdit();
            this.txtName = new DevExpress.XtraEditors.TextEdit();
            this.txtPrice = new DevExpress.XtraEditors.TextEdit();
            this.btnUpdate = new DevExpress.XtraEditors.SimpleButton();
            this.btnRemove = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.groupControl1.Controls.AddRange(new Control[] { labelControl1, txtID, labelControl2, txtItemCode, labelControl3, txtName, labelControl4, txtPrice, btnUpdate, btnRemove, gridControl1 });
            this.groupControl1.Dock = DockStyle.Fill;
            this.groupControl1.Text = "PLU Bilgileri";
            this.labelControl1.Location = new Point(20, 30);
            this.labelControl1.Text = "PLU No";
            this.txtID.Location = new Point(20, 50);
            this.txtID.Name = "txtID";
            this.txtID.ReadOnly = true;
            this.txtID.Size = new Size(215, 20);
            this.labelControl2.Location = new Point(20, 80);
            this.labelControl2.Text = "Ürün Kodu";
            this.txtItemCode.Location = new Point(20, 100);
            this.txtItemCode.Name = "txtItemCode";
            this.txtItemCode.Size = new Size(215, 20);
            this.labelControl3.Location = new Point(20, 130);
            this.labelControl3.Text = "Ürün Adı";
            this.txtName.Location = new Point(20, 150);
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(215, 20);
            this.labelControl4.Location = new Point(20, 180);
            this.labelControl4.Text = "Fiyat";
            this.txtPrice.Location = new Point(20, 200);
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.Size = new Size(215, 20);
            this.btnUpdate.Location = new Point(20, 235);
            this.btnUpdate.Size = new Size(103, 39);
            this.btnUpdate.Text = "Güncelle";
            this.btnUpdate.Click += new EventHandler(this.btnUpdate_Click);
            this.btnRemove.Location = new Point(132, 235);
            this.btnRemove.Size = new Size(103, 39);
            this.btnRemove.Text = "Sil";
            this.btnRemove.Click += new EventHandler(this.btnRemove_Click);
            this.gridControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gridControl1.Location = new Point(250, 30);
            this.gridControl1.Size = new Size(500, 360);
            this.gridControl1.MainView = this.gridView1;
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gridView1_RowClick);
            this.ClientSize = new Size(770, 410);
            this.Controls.Add(this.groupControl1);
            this.Name = "FormPLU";
            this.Text = "Ürün İşlemleri";
            this.Load += (s, e) => getList();
        }
    }
}
