/*
 * Keeps the Users table: the grid lists UserID and UserName, the add button inserts the trimmed
 * user name with the password exactly as typed, and the delete button removes the last clicked row
 * at once, with no confirmation. The grid is filled on Load, and each change refills it through
 * getList, which clears the chosen userID. The row-click handler that sets userID is a lambda
 * wired up in InitializeComponent rather than a named method.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ZallaDex
{
    /// <summary>
    /// Kullanıcı Ayarları: the program's users; list, add with a password, delete the clicked one.
    /// </summary>
    public class SetUsers : Form
    {
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit txtUserName;
        private DevExpress.XtraEditors.TextEdit txtPassword;
        private DevExpress.XtraEditors.SimpleButton btnAdd;
        private DevExpress.XtraEditors.SimpleButton btnRemove;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;

        SQLiteServices services = new SQLiteServices();
        /// <summary>
        /// UserID of the last clicked row, as display text; "" means none is chosen, and
        /// btnRemove_Click then does nothing.
        /// </summary>
        string userID = "";

        public SetUsers()
        {
            InitializeComponent();
        }

        private void getList()
        {
            DataTable table = new DataTable();
            table.Load(services.returnQuery("SELECT UserID,UserName FROM Users"));
            gridControl1.DataSource = table;
            services.ConnectionClose();
            userID = "";
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (txtUserName.Text.Trim() == "")
            {
                MessageBox.Show("Lütfen kullanıcı adını giriniz.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            services.execQuery("INSERT INTO Users(UserName,Password) VALUES (@UserName,@Password)");
            services.addParameter("@UserName", txtUserName.Text.Trim());
            // The password is neither trimmed nor checked, so an empty one is stored as given;
            // only the user name must be non-blank.
            services.addParameter("@Password", txtPassword.Text);
            services.execute();
            txtUserName.Text = txtPassword.Text = "";
            getList();
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (userID == "") return;
            services.execQuery("DELETE FROM Users WHERE UserID=@UserID");
            services.addParameter("@UserID", userID);
            services.execute();
            getList();
        }

        private void InitializeComponent()
        {
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtUserName = new DevExpress.XtraEditors.TextEdit();
            this.txtPassword = new DevExpress.XtraEditors.TextEdit();
            this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
            this.btnRemove = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.groupControl1.Controls.AddRange(new Control[] { labelControl1, txtUserName, labelControl2, txtPassword, btnAdd, btnRemove, gridControl1 });
            this.groupControl1.Dock = DockStyle.Fill;
            this.groupControl1.Text = "Kullanıcı Ayarları";
            this.labelControl1.Location = new Point(20, 30);
            this.labelControl1.Text = "Kullanıcı Adı";
            this.txtUserName.Location = new Point(20, 50);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new Size(215, 20);
            this.labelControl2.Location = new Point(20, 80);
            this.labelControl2.Text = "Şifre";
            this.txtPassword.Location = new Point(20, 100);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new Size(215, 20);
            this.btnAdd.Location = new Point(20, 130);
            this.btnAdd.Size = new Size(103, 39);
            this.btnAdd.Text = "Ekle";
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            this.btnRemove.Location = new Point(132, 130);
            this.btnRemove.Size = new Size(103, 39);
            this.btnRemove.Text = "Sil";
            this.btnRemove.Click += new EventHandler(this.btnRemove_Click);
            this.gridControl1.Location = new Point(250, 30);
            this.gridControl1.Size = new Size(300, 250);
            this.gridControl1.MainView = this.gridView1;
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.RowClick += (s, e) => userID = gridView1.GetRowCellDisplayText(gridView1.FocusedRowHandle, "UserID");
            this.ClientSize = new Size(570, 300);
            this.Controls.Add(this.groupControl1);
            this.Name = "SetUsers";
            this.Text = "Kullanıcı Ayarları";
            this.Load += (s, e) => getList();
        }
    }
}
