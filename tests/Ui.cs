using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ZallaDex;

namespace Tests
{
    /// <summary>
    /// Drives the program as a user does: clicks what the window shows and, from a timer,
    /// answers the message boxes and file dialogs it opens.
    /// </summary>
    public static class Ui
    {
        public static readonly List<string> Messages = new List<string>();
        public static DialogResult Answer = DialogResult.Yes;
        public static string FileToChoose;
        private static Timer timer;

        /// <summary>
        /// A new database and scale folder, and a main window shown on it.
        /// </summary>
        public static FormMain Start(bool newDatabase = true)
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
            if (newDatabase) File.Delete(SQLiteServices.DatabaseFile);
            Environment.SetEnvironmentVariable("QUANOTRA_SCALES", ScalesFolder);
            Messages.Clear();
            Answer = DialogResult.Yes;
            if (timer != null) timer.Dispose();
            timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) => AnswerDialogs();
            timer.Start();
            FormMain main = new FormMain();
            main.Show();
            Application.DoEvents();
            return main;
        }

        /// <summary>
        /// A group "Merkez" with the scale "Kasa1" at this address, chosen in the status bar,
        /// and nothing received yet at that address.
        /// </summary>
        public static FormMain WithScale(string ip)
        {
            FormMain main = Start();
            Click(main, "Terazi Grubu Ekle");
            FormScaleGroup groups = Open<FormScaleGroup>();
            Type(groups, "txtGroupName", "Merkez");
            Press(groups, "Grup Ekle");
            groups.Close();
            Click(main, "Terazi Ekle");
            FormAddScale add = Open<FormAddScale>();
            Type(add, "txtScaleName", "Kasa1");
            Type(add, "txtScaleIP", ip);
            Get<ComboBox>(add, "cpGroups").SelectedIndex = 0;
            Press(add, "Kaydet");
            main = Start(false);
            Choose(main, "Terazi Grubu", "Merkez");
            Choose(main, "Terazi Seçiniz", "Kasa1 - " + ip);
            if (Directory.Exists(Path.Combine(ScalesFolder, ip))) Directory.Delete(Path.Combine(ScalesFolder, ip), true);
            return main;
        }

        public static void AddProduct(FormMain main, string plu, string code, string name, string price)
        {
            Click(main, "Ürün Ekleme");
            FormAddProduct form = Open<FormAddProduct>();
            Type(form, "txtPLU", plu);
            Type(form, "txtItemCode", code);
            Type(form, "txtName", name);
            Type(form, "txtPrice", price);
            Press(form, "Kaydet");
            form.Close();
        }

        /// <summary>
        /// Saves the match "Kasa'lar" for lines like "2800001Elma      01250K": a 7-digit code, a
        /// 10-character name, a price of 5 digits with 3 before the point, and K (kg) or A (piece).
        /// </summary>
        public static void DefineMatch(FormMain main)
        {
            Click(main, "PLU Eşleştir");
            FormMatchPLU match = Open<FormMatchPLU>();
            Type(match, "txtMatchName", "Kasa'lar");
            Type(match, "txtBarcodeLength", "7");
            Type(match, "txtNameStart", "7");
            Type(match, "txtNameLength", "10");
            Type(match, "txtPriceStart", "17");
            Type(match, "txtPriceLength", "5");
            Type(match, "txtPriceComma", "3");
            Type(match, "txtIsComma", "1");
            Type(match, "txtWPStart", "22");
            Type(match, "txtWPLength", "1");
            Type(match, "txtWeight", "K");
            Type(match, "txtPieces", "A");
            Press(match, "Kaydet");
            match.Close();
        }

        /// <summary>
        /// Turns on the automatic send of this watched file with the first match.
        /// </summary>
        public static void AutoSend(FormMain main, string watched)
        {
            Click(main, "Otomatik Veri Gönderme");
            FormAuto auto = Open<FormAuto>();
            Type(auto, "txtPath", watched);
            Get<ComboBox>(auto, "cbMatch").SelectedIndex = 0;
            Get<CheckBox>(auto, "chkActive").Checked = true;
            Press(auto, "Kaydet");
        }

        /// <summary>
        /// Lets the window run, its timers included, until the condition holds or the time ends.
        /// </summary>
        public static void Pump(int milliseconds, Func<bool> until = null)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end && (until == null || !until()))
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        public static string ScalesFolder
        {
            get { return Path.Combine(Application.StartupPath, "scales"); }
        }

        private static void AnswerDialogs()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                string type = f.GetType().FullName;
                if (type.Contains("MessageBox"))
                {
                    Messages.Add(f.Text);
                    f.DialogResult = Answer;
                }
                else if (type.Contains("DialogForm"))
                {
                        Label name = All(f).OfType<Label>().First(l => l.Text.StartsWith("File name"));
                    All(f).OfType<ComboBox>().Where(c => c.GetType() == typeof(ComboBox)).OrderBy(c => Math.Abs(c.Top - name.Top)).First().Text = FileToChoose;
                    All(f).OfType<Button>().First(b => b.Text.Contains("Open") || b.Text.Contains("Save")).PerformClick();
                }
            }
        }

        public static IEnumerable<Control> All(Control root)
        {
            foreach (Control c in root.Controls)
            {
                yield return c;
                foreach (Control d in All(c)) yield return d;
            }
        }

        /// <summary>
        /// The ribbon or status-bar item with this text.
        /// </summary>
        public static ToolStripItem Item(Form form, string text)
        {
            return All(form).OfType<ToolStrip>().SelectMany(t => t.Items.Cast<ToolStripItem>()).First(i => i.Text == text);
        }

        public static void Click(Form form, string text)
        {
            Item(form, text).PerformClick();
            Application.DoEvents();
        }

        /// <summary>
        /// Opens a status-bar list and chooses the entry with this text.
        /// </summary>
        public static void Choose(Form form, string list, string entry)
        {
            ToolStripDropDownButton button = (ToolStripDropDownButton)All(form).OfType<ToolStrip>().SelectMany(t => t.Items.Cast<ToolStripItem>()).First(i => i.Text == list);
            button.ShowDropDown();
            button.DropDown.Items.Cast<ToolStripItem>().First(i => i.Text == entry).PerformClick();
            button.HideDropDown();
            Application.DoEvents();
        }

        public static T Open<T>() where T : Form
        {
            Application.DoEvents();
            return Application.OpenForms.OfType<T>().Last();
        }

        public static T Get<T>(Form form, string name) where T : Control
        {
            return All(form).OfType<T>().First(c => c.Name == name || c.Text == name);
        }

        /// <summary>
        /// Clicks a row of the form's grid, the way the mouse does.
        /// </summary>
        public static void ClickRow(Form form, int row)
        {
            DataGridView grid = All(form).OfType<DataGridView>().First();
            grid.CurrentCell = grid.Rows[row].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
            typeof(DataGridView).GetMethod("OnCellMouseClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(grid, new object[] { new DataGridViewCellMouseEventArgs(0, row, 1, 1, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0)) });
            Application.DoEvents();
        }

        public static int Rows(Form form)
        {
            return All(form).OfType<DataGridView>().First().Rows.Count;
        }

        public static void Press(Form form, string text)
        {
            All(form).OfType<Button>().First(b => b.Text == text).PerformClick();
            Application.DoEvents();
        }

        public static void Type(Form form, string name, string text)
        {
            Get<Control>(form, name).Text = text;
        }
    }
}
