/*
 * Lists the rows of the Groups table in a grid, inserts a group named by the trimmed text box, and
 * deletes the last clicked row after a yes/no confirmation. The grid is filled on the form's Load
 * event. Each add or delete refills it through getList, which also clears the remembered groupID,
 * so a further delete needs a fresh click on the new list. All database work goes through the one
 * SQLiteServices instance the form owns.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ZallaDex
{
    /// <summary>
    /// Terazi Grubu Ekle: lists the scale groups, adds one by name and deletes the clicked one.
    /// </summary>
    public class FormScaleGroup : Form
    {
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txtGroupName;
        private DevExpress.XtraEditors.SimpleButton btnAdd;
        private DevExpress.XtraEditors.SimpleButton btnRemove;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;

        SQLiteServices services = new SQLiteServices();
        /// <summary>
        /// GroupID of the last clicked row, as display text; "" means no row is chosen, and
        /// btnRemove_Click then returns without asking anything.
        /// </summary>
        string groupID = "";

        public FormScaleGroup()
        {
            InitializeComponent();
        }

        private void getList()
        {
            DataTable table = new DataTable();
            table.Load(services.returnQuery("SELECT GroupID,GroupName FROM Groups"));
            gridControl1.DataSource = table;
            // Closing here releases the reader that returnQuery left open on the shared
            // connection; the table already holds every row, so the grid keeps showing them.
            services.ConnectionClose();
            groupID = "";
        }

        private void gridView1_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            groupID = gridView1.GetRowCellDisplayText(gridView1.FocusedRowHandle, "GroupID");
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Only an empty or whitespace-only name is refused; no check for an existing group of
            // the same name is made here.
            if (txtGroupName.Text.Trim() == "")
            {
                MessageBox.Show("Lütfen grup adını giriniz.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // execQuery must come first because it creates the command that addParameter writes
            // into and execute runs; adding the parameter before it would write to the previous
            // command.
            services.execQuery("INSERT INTO Groups(GroupName) VALUES (@GroupName)");
            services.addParameter("@GroupName", txtGroupName.Text.Trim());
            services.execute();
            txtGroupName.Text = "";
            getList();
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (groupID == "") return;
            if (MessageBox.Show("Seçili grubu silmek istediğinize emin misiniz?", "Uyarı", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                services.execQuery("DELETE FROM Groups WHERE GroupID=@GroupID");
                services.addParameter("@GroupID", groupID);
                services.execute();
                getList();
            }
        }

        private void InitializeComponent()
        {
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtGroupName = new DevExpress.XtraEditors.TextEdit();
            this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
            this.btnRemove = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.groupControl1.Controls.AddRange(new Control[] { labelControl1, txtGroupName, btnAdd, btnRemove, gridControl1 });
            this.groupControl1.Dock = DockStyle.Fill;
            this.groupControl1.Text = "Terazi Grupları";
            this.labelControl1.Location = new Point(20, 30);
            this.labelControl1.Text = "Grup Adı";
            this.txtGroupName.Location = new Point(20, 50);
            this.txtGroupName.Name = "txtGroupName";
            this.txtGroupName.Size = new Size(215, 20);
            this.btnAdd.Location = new Point(20, 80);
            this.btnAdd.Size = new Size(103, 39);
            this.btnAdd.Text = "Grup Ekle";
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            this.btnRemove.Location = new Point(132, 80);
            this.btnRemove.Size = new Size(103, 39);
            this.btnRemove.Text = "Seçili Grubu Sil";
            this.btnRemove.Click += new EventHandler(this.btnRemove_Click);
            this.gridControl1.Location = new Point(250, 30);
            this.gridControl1.Size = new Size(300, 250);
            this.gridControl1.MainView = this.gridView1;
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gridView1_RowClick);
            this.ClientSize = new Size(570, 300);
            this.Controls.Add(this.groupControl1);
            this.Name = "FormScaleGroup";
            this.Text = "Terazi Grubu Ekle";
            this.Load += (s, e) => getList();
        }
    }
}
