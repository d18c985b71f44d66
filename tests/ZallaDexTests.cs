/*
 * End-to-end tests that drive the program's windows through Ui and check the results in the SQLite
 * database at SQLiteServices.DatabaseFile. Each test begins with Ui.Start or Ui.WithScale, which
 * delete that file, so a test does not depend on rows another test left behind. The assembly-wide
 * collection set in TestFiles.cs puts every test in one xUnit collection, so they run one after
 * another and never share the open forms, the database or Ui's static state. Some tests also call
 * outside programs (openbox, xdotool, pdftotext), so these must be installed and a display must be
 * available.
 */
using System;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;
using ZallaDex;

namespace Tests
{
    public class ZallaDexTests
    {
        /// <summary>
        /// Opens a fresh connection for each query, so it sees what the program has committed.
        /// Convert.ToString turns a missing row (null) into "" and a number into its text, so the
        /// asserts compare strings such as "1" or a comma-joined group_concat result.
        /// </summary>
        internal static string Value(string sql)
        {
            using (SQLiteConnection c = new SQLiteConnection("Data Source=" + SQLiteServices.DatabaseFile))
            {
                c.Open();
                return Convert.ToString(new SQLiteCommand(sql, c).ExecuteScalar());
            }
        }

        /// <summary>
        /// Writes rows straight into the database to set up cases the forms do not offer; the using
        /// block closes the connection before the program reads again.
        /// </summary>
        internal static void Run(string sql)
        {
            using (SQLiteConnection c = new SQLiteConnection("Data Source=" + SQLiteServices.DatabaseFile))
            {
                c.Open();
                new SQLiteCommand(sql, c).ExecuteNonQuery();
            }
        }

        [Fact]
        public void StartsOnANewDatabaseAndKeepsTheChosenScale()
        {
            FormMain main = Ui.Start();
            // A new database is expected to hold a SetTable row with ScaleID 0 and no scale
            // chosen, which is why loading PLUs starts disabled.
            Assert.Equal("0", Value("SELECT ScaleID FROM SetTable WHERE SetID=1"));
            Assert.NotNull(Ui.Item(main, "Terazi Ekle"));
            Assert.False(Ui.Item(main, "PLU Bilgilerini Yükle").Enabled);

            Ui.WithScale("127.0.0.1");
            Assert.Equal("1", Value("SELECT ScaleID FROM SetTable WHERE SetID=1"));
            // The doubled quote stores a single apostrophe, so the status-bar list must cope with
            // a group name that contains one.
            Run("INSERT INTO Groups(GroupName) VALUES ('Ali''nin')");
            Run("INSERT INTO Scales(ScaleName,ScaleIP,IsActive,GroupID) VALUES ('Kasa-2','127.0.0.2',1,1)");
            // The main window builds its lists when it is created, so it is started again, without
            // deleting the database, to pick up the inserted rows and the saved choice.
            main = Ui.Start(false);
            Assert.NotNull(Ui.Item(main, "Kasa1 - 127.0.0.1"));
            Assert.Equal("127.0.0.1", FormMain.scaleIP);
            Assert.Equal("Merkez", Ui.Item(main, "Merkez").Text);

            // A drop-down button shows the entry chosen last, so the group list is found by
            // "Merkez" here and by the new group's name in the next call.
            Ui.Choose(main, "Merkez", "Ali'nin");
            Assert.Equal("2", FormMain.groupID);
            Ui.Choose(main, "Ali'nin", "Merkez");
            Ui.Choose(main, "Terazi Seçiniz", "Kasa-2 - 127.0.0.2");
            // The inserted scale is expected to get ScaleID 2, and choosing it updates both static
            // fields together.
            Assert.Equal("2|127.0.0.2", FormMain.scaleID + "|" + FormMain.scaleIP);
        }

        private static System.Drawing.Bitmap Shot(Control control)
        {
            // Clipping to the primary screen keeps CopyFromScreen inside the screen; a control
            // lying wholly off it would give a zero-sized Bitmap, which the constructor rejects.
            System.Drawing.Rectangle r = System.Drawing.Rectangle.Intersect(control.RectangleToScreen(control.ClientRectangle), Screen.PrimaryScreen.Bounds);
            System.Drawing.Bitmap shot = new System.Drawing.Bitmap(r.Width, r.Height);
            using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(shot)) g.CopyFromScreen(r.Location, System.Drawing.Point.Empty, r.Size);
            return shot;
        }

        /// <summary>
        /// Minimised, the window hides in the tray; the tray icon's double-click brings it back.
        /// Only under a window manager (openbox, started here) does minimising hide the window.
        /// </summary>
        [Fact]
        public void RestoredFromTheTrayTheRibbonIsShownAndAnswersTheMouse()
        {
            // The window manager is killed in finally, so it does not outlive a failing Restore.
            System.Diagnostics.Process wm = System.Diagnostics.Process.Start("openbox");
            try { Restore(); } finally { if (!wm.HasExited) wm.Kill(); }
        }

        private static void Restore()
        {
            FormMain main = Ui.Start();
            Ui.Pump(1000);
            Control ribbon = Ui.All(main).OfType<DevExpress.XtraBars.Ribbon.RibbonControl>().First();
            // Moving the window to the top-left keeps the ribbon on screen for both shots.
            main.Location = System.Drawing.Point.Empty;
            Ui.Pump(1000);
            System.Drawing.Bitmap before = Shot(ribbon);
            main.WindowState = FormWindowState.Minimized;
            Ui.Pump(1000);
            // The tray icon is a private field, and NotifyIcon has no public way to raise a
            // double-click, so the protected handler is invoked through reflection with a click
            // count of 2.
            NotifyIcon tray = (NotifyIcon)typeof(FormMain).GetField("notify_Icon", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(main);
            typeof(NotifyIcon).GetMethod("OnMouseDoubleClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(tray, new object[] { new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0) });
            Ui.Pump(1000);
            System.Drawing.Bitmap after = Shot(ribbon);
            // Every pixel of the ribbon is compared; any difference means it was not repainted as
            // it was before minimising.
            int differ = 0;
            for (int x = 0; x < before.Width; x++)
                for (int y = 0; y < before.Height; y++)
                    if (before.GetPixel(x, y) != after.GetPixel(x, y)) differ++;
            Assert.Equal(0, differ);

            ToolStripItem item = Ui.Item(main, "Terazi Grubu Ekle");
            // The point lies 10 pixels inside the item, changed from its ToolStrip's coordinates
            // to screen ones, so xdotool clicks through the window system and not by PerformClick.
            System.Drawing.Point at = item.Owner.PointToScreen(new System.Drawing.Point(item.Bounds.X + 10, item.Bounds.Y + 10));
            System.Diagnostics.Process.Start("xdotool", "mousemove " + at.X + " " + at.Y + " click 1").WaitForExit();
            // Returns as soon as the group window is visible, or after three seconds.
            Ui.Pump(3000, () => Application.OpenForms.OfType<FormScaleGroup>().Any(f => f.Visible));
            Assert.Contains(Application.OpenForms.OfType<FormScaleGroup>(), f => f.Visible);
        }

        [Fact]
        public void ScaleGroupsAndScalesAreAddedAndRefused()
        {
            FormMain main = Ui.WithScale("127.0.0.1");
            // Adding a scale is expected to create 224 key rows for it, all with KeyID 0.
            Assert.Equal("224", Value("SELECT COUNT(*) FROM Keys WHERE ScaleID=1 AND KeyID=0"));
            Assert.Equal("Merkez", Value("SELECT GroupName FROM Groups G JOIN Scales S ON S.GroupID=G.GroupID"));

            Ui.Click(main, "Terazi Ekle");
            FormAddScale add = Ui.Open<FormAddScale>();
            Ui.Type(add, "txtScaleName", "Kasa2");
            // Saving without an address is refused; Ui records the caption of each message box,
            // here "Hata", and no scale row is added.
            Ui.Press(add, "Kaydet");
            Assert.Equal("Hata", Ui.Messages.Last());
            Assert.Equal("1", Value("SELECT COUNT(*) FROM Scales"));

            Ui.Click(main, "Terazi Grubu Ekle");
            FormScaleGroup groups = Ui.Open<FormScaleGroup>();
            Ui.Type(groups, "txtGroupName", "Depo");
            Ui.Press(groups, "Grup Ekle");
            Assert.Equal(2, Ui.Rows(groups));
            // The new group is expected as the second row, so deleting it leaves only the first.
            Ui.ClickRow(groups, 1);
            Ui.Press(groups, "Seçili Grubu Sil");
            Assert.Equal("Merkez", Value("SELECT group_concat(GroupName) FROM Groups"));
        }

        [Fact]
        public void ManageScalesListsDeletesSelectedAndAllButTheFirst()
        {
            FormMain main = Ui.WithScale("127.0.0.1");
            // Two more scales, each with a key row, so deleting one can be seen to remove its keys
            // as well.
            Run("INSERT INTO Scales(ScaleName,ScaleIP,IsActive,GroupID) VALUES ('Kasa2','127.0.0.2',1,1),('Kasa3','127.0.0.3',1,1)");
            Run("INSERT INTO Keys(ScaleID,KeyNo,KeyID,KeyName) VALUES (2,1,0,''),(3,1,0,'')");
            Ui.Click(main, "Terazi İşlemleri");
            FormManageScale manage = Application.OpenForms.OfType<FormManageScale>().Last();
            Assert.Equal(3, Ui.Rows(manage));
            // Updating with no row clicked is refused with an error box.
            Ui.Press(manage, "Güncelle");
            Assert.Equal("Hata", Ui.Messages.Last());
            Ui.ClickRow(manage, 1);
            Assert.Equal("127.0.0.2", Ui.Get<Control>(manage, "txtScaleIP").Text);
            Assert.Equal("Merkez", Ui.Get<ComboBox>(manage, "cpGroups").Text);
            Ui.Press(manage, "Sil");
            Assert.Equal("1,3", Value("SELECT group_concat(ScaleID) FROM Scales"));
            Assert.Equal("0", Value("SELECT COUNT(*) FROM Keys WHERE ScaleID=2"));
            // After the delete the grid has shifted, so row 1 is now the third scale.
            Ui.ClickRow(manage, 1);
            Assert.Equal("127.0.0.3", Ui.Get<Control>(manage, "txtScaleIP").Text);
            Assert.Equal("Merkez", Ui.Get<ComboBox>(manage, "cpGroups").Text);
            // Deleting all is expected to keep the scale with ScaleID 1.
            Ui.Press(manage, "Tümünü Sil");
            Assert.Equal("1", Value("SELECT group_concat(ScaleID) FROM Scales"));
        }

        [Fact]
        public void ProductsAreAddedListedEditedAndDeleted()
        {
            FormMain main = Ui.WithScale("127.0.0.1");
            // The price is typed with a decimal comma; the row check below expects it stored as
            // "12.50".
            Ui.AddProduct(main, "5", "2800123", "Elma", "12,50");
            Assert.True(Ui.Item(main, "PLU Bilgilerini Yükle").Enabled);
            // These are the values the form is expected to store for a new product beside the ones
            // typed.
            Assert.Equal("Elma|12.50|28|4|48|127", Value("SELECT Name1||'|'||Price||'|'||DepartmentID||'|'||UnitID||'|'||Flag1||'|'||Flag2 FROM Plu WHERE ScaleID=1 AND ID=5"));
            Ui.Click(main, "Ürün Ekleme");
            FormAddProduct refused = Ui.Open<FormAddProduct>();
            // A non-numeric PLU is refused.
            Ui.Type(refused, "txtPLU", "x");
            Ui.Press(refused, "Kaydet");
            Assert.Equal("Hata", Ui.Messages.Last());

            Ui.Click(main, "Ürün İşlemleri");
            FormPLU plu = Ui.Open<FormPLU>();
            Ui.ClickRow(plu, 0);
            Assert.Equal("Elma", Ui.Get<Control>(plu, "txtName").Text);
            Ui.Type(plu, "txtName", "Armut");
            Ui.Type(plu, "txtPrice", "9.90");
            Ui.Press(plu, "Güncelle");
            Assert.Equal("Armut|9.90", Value("SELECT Name1||'|'||Price FROM Plu WHERE ID=5"));
            Ui.ClickRow(plu, 0);
            Ui.Press(plu, "Sil");
            Assert.Equal("0", Value("SELECT COUNT(*) FROM Plu"));
        }

        [Fact]
        public void KeysAreAssignedFilledFromProductsAndPrinted()
        {
            FormMain main = Ui.WithScale("127.0.0.1");
            Ui.AddProduct(main, "7", "2800777", "Kiraz", "30");
            Ui.AddProduct(main, "8", "2800888", "Erik", "20");
            Ui.Click(main, "Tuş Tanımlama");
            Assert.True(Ui.Item(main, "Otomatik PLU Tanımla").Visible);
            FormKeySettings keys = Ui.Open<FormKeySettings>();
            Assert.Equal(224, Ui.Rows(keys));
            // Grid rows start at 0, so row 9 holds KeyNo 10.
            Ui.ClickRow(keys, 9);
            // Entering product ID 8 is expected to copy that product's name into the key.
            Ui.Type(keys, "txtKeyID", "8");
            Ui.Press(keys, "Kaydet");
            Assert.Equal("8|Erik", Value("SELECT KeyID||'|'||KeyName FROM Keys WHERE ScaleID=1 AND KeyNo=10"));

            // Automatic assignment fills the first keys in product order: product 7 on KeyNo 1,
            // product 8 on KeyNo 2.
            Ui.Click(main, "Otomatik PLU Tanımla");
            Assert.Equal("7|Kiraz,8|Erik", Value("SELECT group_concat(KeyID||'|'||KeyName) FROM Keys WHERE ScaleID=1 AND KeyNo<=2"));
            Ui.Click(main, "Kısayol Yazdır");
            string pdfs = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
            // Files already in the PDF folder are noted so only the newly printed file is read.
            string[] before = Directory.Exists(pdfs) ? Directory.GetFiles(pdfs) : new string[0];
            Ui.Press(Ui.Open<FormPrintKey>(), "Yazdır");
            string text = "";
            // Polls for up to 30 seconds: the PDF may appear before it is complete, so the check
            // repeats until pdftotext's output contains the product name.
            Ui.Pump(30000, () =>
            {
                string pdf = Directory.Exists(pdfs) ? Directory.GetFiles(pdfs, "*.pdf").Except(before).FirstOrDefault() : null;
                if (pdf == null) return false;
                System.Diagnostics.Process p = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("pdftotext", "-layout \"" + pdf + "\" -") { UseShellExecute = false, RedirectStandardOutput = true });
                text = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return text.Contains("Kiraz");
            });
            // With -layout the columns stay on one line, so a line must show key 1, PLU 7 and the
            // name.
            Assert.Matches(@"\n\s*1\s+7\s+Kiraz", text);
        }

        [Fact]
        public void AMatchImportsAFixedColumnFileAndUpdatesOnTheSecondRun()
        {
            FormMain main = Ui.WithScale("127.0.0.1");
            Ui.DefineMatch(main);
            Ui.Click(main, "PLU Eşleştir");
            FormMatchPLU refused = Ui.Open<FormMatchPLU>();
            Ui.Type(refused, "txtMatchName", "Hatalı");
            // A word in a numeric field makes the save fail, and only the first match remains.
            Ui.Type(refused, "txtPluLength", "beş");
            Ui.Press(refused, "Kaydet");
            Assert.Equal("Hata", Ui.Messages.Last());
            Assert.Equal("Kasa'lar", Value("SELECT group_concat(MatchName) FROM Match"));

            string file = Path.Combine(Path.GetTempPath(), "urunler.txt");
            // Code page 1254 is the Turkish Windows encoding, which holds the letters in "Süt" and
            // "Kısa". The third line is too short to reach the price field and is expected to add
            // no product.
            File.WriteAllText(file, "2800001Elma      01250K\r\n2900002Süt       00990A\r\n2800003Kısa\r\n", Encoding.GetEncoding(1254));
            Ui.Click(main, "Ürünleri İçe Aktar");
            FormImport import = Ui.Open<FormImport>();
            Ui.Get<TextBox>(import, "txtFilePath").Text = file;
            Ui.ClickRow(import, 0);
            Ui.Press(import, "İçeri Aktarımı Başlat");
            Assert.Equal("Uyarı", Ui.Messages.Last());
            // Names keep their padding to 10 characters, and "01250" with 3 digits before the
            // point becomes "012.50"; K and A lead to different UnitID values.
            Assert.Equal("1|Elma      |012.50|4|7,2|Süt       |009.90|10|9", Value("SELECT group_concat(ID||'|'||Name1||'|'||Price||'|'||UnitID||'|'||BarcodeType1) FROM Plu WHERE ScaleID=1"));

            // The same item code under another scale shows that the import touches only the chosen
            // scale.
            Run("INSERT INTO Plu(ScaleID,ID,ItemCode,Name1,Price) VALUES (2,1,'2800001','Başka','1')");
            File.WriteAllText(file, "2800001Elma Yeni 01400K\r\n", Encoding.GetEncoding(1254));
            Ui.Press(import, "İçeri Aktarımı Başlat");
            // The second import updates the existing row for that code instead of adding one, so
            // the count stays 1.
            Assert.Equal("1|Elma Yeni |014.00", Value("SELECT COUNT(*)||'|'||Name1||'|'||Price FROM Plu WHERE ItemCode='2800001' AND ScaleID=1"));
            Assert.Equal("Başka", Value("SELECT Name1 FROM Plu WHERE ScaleID=2"));

            Ui.Press(import, "Seçili Eşleştirmeyi Sil");
            Assert.Equal("0", Value("SELECT COUNT(*) FROM Match"));
        }

        [Fact]
        public void ProductsAreExportedToTheChosenFile()
        {
            FormMain main = Ui.WithScale("127.0.0.1");
            Ui.AddProduct(main, "3", "2800333", "Ayva", "4.5");
            // Ui's timer types this name into the save dialog when it opens.
            Ui.FileToChoose = Path.Combine(Path.GetTempPath(), "disari.txt");
            // Deleting first keeps the read below from seeing an older file.
            File.Delete(Ui.FileToChoose);
            Ui.Click(main, "Ürünleri Dışa Aktar");
            // The dialog is modal and Ui's timer answers it while it runs, so the file is written
            // before Click returns.
            string[] lines = File.ReadAllLines(Ui.FileToChoose);
            Assert.StartsWith("ID\tItemCode\tDepartmentID", lines[0]);
            string[] row = lines[1].Split('\t');
            Assert.Equal(new[] { "3", "2800333", "28", "0", "Ayva" }, row.Take(5));
            // Only the first five columns are compared; the row must still have 62 tab-separated
            // fields.
            Assert.Equal(62, row.Length);
        }

        [Fact]
        public void AutoSendSettingsUsersAndInformation()
        {
            FormMain main = Ui.WithScale("127.0.0.1");
            // A match is inserted directly so the automatic-send form has an entry at index 0 to
            // pick.
            Run("INSERT INTO Match(MatchName) VALUES ('Kasa')");
            string watched = Path.Combine(Path.GetTempPath(), "izle.txt");
            File.WriteAllText(watched, "");
            Ui.AutoSend(main, watched);
            // The folder is stored as the watched file's directory, which has no trailing
            // separator.
            Assert.Equal("1|" + watched + "|" + Path.GetTempPath().TrimEnd('/') + "|Kasa", Value("SELECT IsActive||'|'||Path||'|'||Directory||'|'||MatchName FROM Time WHERE TimeID=1"));

            Ui.Click(main, "Kullanıcı Ayarları");
            SetUsers users = Ui.Open<SetUsers>();
            // Adding with empty fields is refused.
            Ui.Press(users, "Ekle");
            Assert.Equal("Hata", Ui.Messages.Last());
            Ui.Type(users, "txtUserName", "ayse");
            Ui.Type(users, "txtPassword", "gizli");
            Ui.Press(users, "Ekle");
            Assert.Equal(1, Ui.Rows(users));
            Ui.ClickRow(users, 0);
            Ui.Press(users, "Sil");
            Assert.Equal("0", Value("SELECT COUNT(*) FROM Users"));

            Ui.Click(main, "Hakkımızda");
            string about = Ui.Get<Control>(Ui.Open<FormAbout>(), "lblInfo").Text;
            Assert.Contains("1.0.0", about);
            Ui.Click(main, "Program Bilgileri");
            // The program information window is expected to show the database file path.
            Assert.Contains(SQLiteServices.DatabaseFile, Ui.Get<Control>(Ui.Open<FormProgramInf>(), "lblInfo").Text);
        }
    }
}
