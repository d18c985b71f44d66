/*
 * Drives the ZallaDex main window through the Ui helpers, clicking menu items and buttons by their
 * Turkish captions. Each test checks what reaches a scale by reading the per-address,
 * per-data-type files under Ui.ScalesFolder, together with rows in the Plu and Keys tables. The
 * cases cover sending products and key assignments to one scale or a whole group, clearing them,
 * sending files and advertisements from the manage-scale form, importing a watched fixed-width
 * file on the timer, launching the label editor, refusing a scale at another address, and packing
 * a dotted host into a number. The last entry of Ui.Messages tells whether a step reported
 * Başarılı or Hata.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Xunit;
using ZallaDex;

namespace Tests
{
    public class ScaleTests
    {
        /// <summary>
        /// Path of what the scale at ip received for a data type. In these tests type 0 holds
        /// products and type 3 holds key assignments.
        /// </summary>
        private static string Received(string ip, int dataType)
        {
            return Path.Combine(Ui.ScalesFolder, ip, "type" + dataType + ".txt");
        }

        [Fact]
        public void ProductsAndKeysReachTheScaleAndKeysAreCleared()
        {
            // With no products, the upload reports Hata and writes nothing for the scale.
            FormMain main = Ui.WithScale("127.0.0.1");
            Ui.Click(main, "Seçili Teraziye PLU Yükle");
            Assert.Equal("Hata", Ui.Messages.Last());
            Assert.False(File.Exists(Received("127.0.0.1", 0)));

            Ui.AddProduct(main, "4", "2800444", "Şeftali", "18");
            Ui.Click(main, "Seçili Teraziye PLU Yükle");
            Assert.Equal("Başarılı", Ui.Messages.Last());
            // The product file is read in code page 1254 for the Turkish letters. It holds a
            // header line and then one line per product.
            string[] plu = File.ReadAllLines(Received("127.0.0.1", 0), System.Text.Encoding.GetEncoding(1254));
            Assert.Equal(2, plu.Length);
            Assert.StartsWith("4\t2800444\t28\t0\tŞeftali\t\t\t18\t4\t", plu[1]);

            Ui.Click(main, "Tuş Tanımlama");
            // Automatic assignment puts PLU 4 on key 1 and leaves key 2 at 0. The key file has a
            // header and 224 key lines, 225 in all.
            Ui.Click(main, "Otomatik PLU Tanımla");
            Ui.Click(main, "Tuş Bilgilerini Yükle");
            string[] keys = File.ReadAllLines(Received("127.0.0.1", 3));
            Assert.Equal(225, keys.Length);
            Assert.Equal("0\t1\t1\t4\t16777215\t0\t9\tSegoe UI\t0\t0\t0\t", keys[1]);
            Assert.Equal("0\t1\t2\t0\t16777215\t0\t9\tSegoe UI\t0\t0\t0\t", keys[2]);

            // Clearing shortcuts leaves only the header in the key file and resets all 224 Keys
            // rows of scale 1 to KeyID 0 with an empty name.
            Ui.Click(main, "Kısayol Atamalarını Sil");
            Assert.Single(File.ReadAllLines(Received("127.0.0.1", 3)));
            Assert.Equal("224", ZallaDexTests.Value("SELECT COUNT(*) FROM Keys WHERE ScaleID=1 AND KeyID=0 AND KeyName=''"));
        }

        [Fact]
        public void GroupJobsSendToEveryScaleOfTheGroup()
        {
            FormMain main = Ui.WithScale("127.0.0.1");
            Ui.Click(main, "Terazi Ekle");
            FormAddScale add = Ui.Open<FormAddScale>();
            Ui.Type(add, "txtScaleName", "Kasa2");
            Ui.Type(add, "txtScaleIP", "127.0.0.2");
            Ui.Get<ComboBox>(add, "cpGroups").SelectedIndex = 0;
            Ui.Press(add, "Kaydet");
            if (Directory.Exists(Path.Combine(Ui.ScalesFolder, "127.0.0.2"))) Directory.Delete(Path.Combine(Ui.ScalesFolder, "127.0.0.2"), true);
            Ui.AddProduct(main, "4", "2800444", "Şeftali", "18");

            // The group upload writes the same product file to both scales.
            Ui.Click(main, "Seçili Gruba PLU Yükle");
            Assert.Equal(2, File.ReadAllLines(Received("127.0.0.2", 0)).Length);
            Assert.Equal(File.ReadAllText(Received("127.0.0.1", 0)), File.ReadAllText(Received("127.0.0.2", 0)));

            Ui.Click(main, "Tuş Tanımlama");
            Ui.Click(main, "Otomatik PLU Tanımla");
            Ui.Click(main, "Tuş Bilgilerini Gruba Gönder");
            Assert.Equal("4", File.ReadAllLines(Received("127.0.0.1", 3))[1].Split('\t')[3]);
            Assert.Equal("0", File.ReadAllLines(Received("127.0.0.2", 3))[1].Split('\t')[3]);
            Assert.Equal(225, File.ReadAllLines(Received("127.0.0.2", 3)).Length);

            Ui.Click(main, "Terazi İşlemleri");
            FormManageScale manage = Application.OpenForms.OfType<FormManageScale>().Last();
            // Row 1 is the second scale, and PLU Sil removes only its product file.
            Ui.ClickRow(manage, 1);
            Ui.Press(manage, "PLU Sil");
            Assert.False(File.Exists(Received("127.0.0.2", 0)));
            Assert.True(File.Exists(Received("127.0.0.1", 0)));
        }

        [Fact]
        public void ManageScaleSendsChosenFilesAndAdvertisements()
        {
            FormMain main = Ui.WithScale("127.0.0.1");
            Ui.Click(main, "Terazi İşlemleri");
            FormManageScale manage = Application.OpenForms.OfType<FormManageScale>().Last();
            Ui.ClickRow(manage, 0);
            Ui.FileToChoose = Path.Combine(Path.GetTempPath(), "elden.txt");
            File.WriteAllText(Ui.FileToChoose, "ID\tItemCode\r\n9\t2800999\r\n");
            // A file chosen from disk reaches the scale unchanged, header included, for both
            // products and keys.
            Ui.Press(manage, "Dosyadan\r\nPLU Yükle");
            Assert.Equal("9\t2800999", File.ReadAllLines(Received("127.0.0.1", 0))[1]);
            Ui.Press(manage, "Dosyadan\r\nKısayol Yükle");
            Assert.Equal("9\t2800999", File.ReadAllLines(Received("127.0.0.1", 3))[1]);
            // Kısayol Sil cuts the key file back to its header and clears every Keys row of scale
            // 1.
            Ui.Press(manage, "Kısayol Sil");
            Assert.Single(File.ReadAllLines(Received("127.0.0.1", 3)));
            Assert.Equal("0", ZallaDexTests.Value("SELECT COUNT(*) FROM Keys WHERE ScaleID=1 AND (KeyID<>0 OR KeyName<>'')"));

            // The advertisement text is written in code page 1254 as the file for
            // AdsForm.AdsDataType.
            Ui.Press(manage, "Reklam Yükle");
            AdsForm ads = Ui.Open<AdsForm>();
            Ui.Type(ads, "txtAds", "Taze ekmek çıktı");
            Ui.Press(ads, "Reklam Yükle");
            Assert.Equal("Taze ekmek çıktı", File.ReadAllText(Received("127.0.0.1", (int)AdsForm.AdsDataType), Encoding.GetEncoding(1254)));
        }

        [Fact]
        public void AChangedWatchedFileIsImportedAndSentByTheTimer()
        {
            FormMain main = Ui.WithScale("127.0.0.1");
            Ui.DefineMatch(main);
            string folder = Path.Combine(Path.GetTempPath(), "izlenen");
            Directory.CreateDirectory(folder);
            string watched = Path.Combine(folder, "urun.txt");
            File.WriteAllText(watched, "");
            Ui.AutoSend(main, watched);
            // Scale 2 has a product with the same code, and its name must survive the import.
            ZallaDexTests.Run("INSERT INTO Plu(ScaleID,ID,ItemCode,Name1,Price) VALUES (2,1,'2800001','Başka','1')");

            // Ui.Start(false) opens a new main form. The first pump lets it run before the watched
            // file changes.
            main = Ui.Start(false);
            Ui.Pump(2500);
            // Each line starts with the seven-digit code, followed by fixed-width fields. The
            // field 01250 is expected to appear as the price 012.50.
            File.WriteAllText(watched, "2800001Elma      01250K\r\n2800003Kısa\r\n", Encoding.GetEncoding(1254));
            Ui.Pump(10000, () => File.Exists(Received("127.0.0.1", 0)));
            Assert.StartsWith("1\t2800001\t28\t1\tElma\t\t\t012.50\t4\t", File.ReadAllLines(Received("127.0.0.1", 0))[1]);
            Assert.NotNull(Ui.Item(main, "(127.0.0.1) Değişen ürünler teraziye aktarıldı."));

            // Rewriting the line with a new name and 01400 sends the change again, giving the
            // price 014.00.
            File.WriteAllText(watched, "2800001Elma Yeni 01400K\r\n", Encoding.GetEncoding(1254));
            Ui.Pump(10000, () => File.Exists(Received("127.0.0.1", 0)) && File.ReadAllText(Received("127.0.0.1", 0)).Contains("Elma Yeni"));
            Assert.StartsWith("1\t2800001\t28\t1\tElma Yeni\t\t\t014.00\t", File.ReadAllLines(Received("127.0.0.1", 0))[1]);
            Assert.Equal("Başka", ZallaDexTests.Value("SELECT Name1 FROM Plu WHERE ScaleID=2"));
        }

        /// <summary>
        /// libc dup and dup2 let the test point standard output, descriptor 1, at a file while the
        /// editor runs.
        /// </summary>
        [DllImport("libc")] private static extern int dup(int fd);
        [DllImport("libc")] private static extern int dup2(int fd, int to);

        [Fact]
        public void LabelDesignRunsTheLabelEditor()
        {
            FormMain main = Ui.Start();
            string output = Path.Combine(Path.GetTempPath(), "editor.txt");
            // Flushing first keeps earlier buffered output out of the file. Descriptor 1 is
            // restored afterwards from the saved copy.
            Console.Out.Flush();
            int saved = dup(1);
            using (FileStream fs = File.Create(output))
            {
                dup2(fs.SafeFileHandle.DangerousGetHandle().ToInt32(), 1);
                Ui.Click(main, "Etiket Tasarla");
                dup2(saved, 1);
            }
            // The editor is expected to print each item as its caption followed by its group and
            // label version.
            Assert.Contains("Barcode (eltBarcode, lvM3Label)", File.ReadAllText(output));
        }

        [Fact]
        public void AScaleAwayFromThisMachineIsRefused()
        {
            FormMain main = Ui.WithScale("192.0.2.10");
            Ui.Click(main, "Tuş Tanımlama");
            Ui.Click(main, "Tuş Bilgilerini Yükle");
            Assert.Equal("Hata", Ui.Messages.Last());
            Ui.Click(main, "Terazi İşlemleri");
            FormManageScale manage = Application.OpenForms.OfType<FormManageScale>().Last();
            Ui.ClickRow(manage, 0);
            Ui.FileToChoose = Path.Combine(Path.GetTempPath(), "elden.txt");
            File.WriteAllText(Ui.FileToChoose, "ID\r\n");
            // Messages is cleared so that the file upload can be shown to raise exactly one Hata.
            Ui.Messages.Clear();
            Ui.Press(manage, "Dosyadan\r\nPLU Yükle");
            Assert.Equal(new[] { "Hata" }, Ui.Messages);
            Ui.Press(manage, "Kısayol Sil");
            Assert.Equal("Hata", Ui.Messages.Last());
            Assert.False(Directory.Exists(Path.Combine(Ui.ScalesFolder, "192.0.2.10")));
        }

        [Fact]
        public void HostToDWordPacksTheFourOctets()
        {
            FormMain main = Ui.Start();
            Assert.Equal(0x7F000001u, main.MakeHostToDWord("127.0.0.1"));
            Assert.Equal(0u, main.MakeHostToDWord("127.0.1"));
            Assert.Equal(0u, main.MakeHostToDWord("127.0.0.x"));
            Assert.Equal(0u, main.MakeHostToDWord("127.0.0.300"));
            FormManageScale manage = new FormManageScale();
            Assert.Equal(0x7F000001u, manage.MakeHostToDWord("127.0.0.1"));
            Assert.Equal(0u, manage.MakeHostToDWord("127.0.0.300"));
            Assert.Equal(0u, manage.MakeHostToDWord("127.0.x.1"));
        }
    }
}
