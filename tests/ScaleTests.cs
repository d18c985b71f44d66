using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZallaDex;

namespace Tests
{
    public class ScaleTests
    {
        private static string Received(string ip, int dataType)
        {
            return Path.Combine(Ui.ScalesFolder, ip, "type" + dataType + ".txt");
        }

        [Fact]
        public void ProductsAndKeysReachTheScaleAndKeysAreCleared()
        {
            FormMain main = Ui.WithScale("127.0.0.1");
            Ui.Click(main, "Seçili Teraziye PLU Yükle");
            Assert.Equal("Hata", Ui.Messages.Last());
            Assert.False(File.Exists(Received("127.0.0.1", 0)));

            Ui.AddProduct(main, "4", "2800444", "Şeftali", "18");
            Ui.Click(main, "Seçili Teraziye PLU Yükle");
            Assert.Equal("Başarılı", Ui.Messages.Last());
            string[] plu = File.ReadAllLines(Received("127.0.0.1", 0), System.Text.Encoding.GetEncoding(1254));
            Assert.Equal(2, plu.Length);
            Assert.StartsWith("4\t2800444\t28\t0\tŞeftali\t\t\t18\t4\t", plu[1]);

            Ui.Click(main, "Tuş Tanımlama");
            Ui.Click(main, "Otomatik PLU Tanımla");
            Ui.Click(main, "Tuş Bilgilerini Yükle");
            string[] keys = File.ReadAllLines(Received("127.0.0.1", 3));
            Assert.Equal(225, keys.Length);
            Assert.Equal("0\t1\t1\t4\t16777215\t0\t9\tSegoe UI\t0\t0\t0\t", keys[1]);
            Assert.Equal("0\t1\t2\t0\t16777215\t0\t9\tSegoe UI\t0\t0\t0\t", keys[2]);

            Ui.Click(main, "Kısayol Atamalarını Sil");
            Assert.Single(File.ReadAllLines(Received("127.0.0.1", 3)));

            Ui.Click(main, "Terazi İşlemleri");
            FormManageScale manage = Application.OpenForms.OfType<FormManageScale>().Last();
            Ui.ClickRow(manage, 0);
            Ui.Press(manage, "PLU Sil");
            Assert.False(File.Exists(Received("127.0.0.1", 0)));
        }

        [Fact]
        public void AScaleAwayFromThisMachineIsRefused()
        {
            FormMain main = Ui.WithScale("192.0.2.10");
            Ui.Click(main, "Tuş Tanımlama");
            Ui.Click(main, "Tuş Bilgilerini Yükle");
            Assert.Equal("Hata", Ui.Messages.Last());
            Assert.False(Directory.Exists(Path.Combine(Ui.ScalesFolder, "192.0.2.10")));
        }

        [Fact]
        public void HostToDWordPacksTheFourOctets()
        {
            FormMain main = Ui.Start();
            Assert.Equal(0x7F000001u, main.MakeHostToDWord("127.0.0.1"));
            Assert.Equal(0u, main.MakeHostToDWord("127.0.1"));
        }
    }
}
