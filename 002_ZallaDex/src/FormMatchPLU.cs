/*
 * Builds one editor per entry of fields and saves the editors as a Match row named by the user.
 * The first fifteen entries must be non-negative whole numbers and are stored as integers; the
 * last five are stored as trimmed text. The editors sit in a dictionary keyed by column name,
 * which both the layout and the save read. As a result, the fields array alone decides the
 * columns, captions and parameters.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ZallaDex
{
    /// <summary>
    /// PLU Eşleştir: saves a Match, the fixed-column layout of a product text file that the
    /// import and the auto-send timer read. Positions are zero-based character offsets.
    /// </summary>
    public class FormMatchPLU : Form
    {
        /// <summary>
        /// The Match columns edited here, with their captions; the first ones are whole numbers,
        /// typed as text.
        /// </summary>
        static readonly string[][] fields =
        {
            new[] { "PluStart", "PLU Başlangıç" }, new[] { "PluLength", "PLU Uzunluk" },
            new[] { "BarcodeStart", "Barkod Başlangıç" }, new[] { "BarcodeLength", "Barkod Uzunluk" },
            new[] { "NameStart", "Ad Başlangıç" }, new[] { "NameLength", "Ad Uzunluk" },
            new[] { "PriceStart", "Fiyat Başlangıç" }, new[] { "PriceLength", "Fiyat Uzunluk" },
            new[] { "SKTStart", "SKT Başlangıç" }, new[] { "SKTLength", "SKT Uzunluk" },
            new[] { "WPStart", "Birim Başlangıç" }, new[] { "WPLength", "Birim Uzunluk" },
            new[] { "IsHeader", "Başlık Satırı (1/0)" }, new[] { "PriceComma", "Kuruş Hanesi" },
            new[] { "IsComma", "Virgül (0/1/2)" },
            new[] { "Weight", "Kg Birim Kodları" }, new[] { "Pieces", "Adet Birim Kodları" },
            new[] { "BarcodeType", "Kg Barkod Tipi" }, new[] { "BarcodeType2", "Adet Barkod Tipi" },
            new[] { "SKTValue", "SKT Değeri" },
        };
        /// <summary>
        /// Counts the leading fields entries parsed as numbers: PluStart through IsComma, leaving
        /// the five from Weight onward as text.
        /// </summary>
        const int numbers = 15;

        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.TextEdit txtMatchName;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private Dictionary<string, Control> editors = new Dictionary<string, Control>();

        SQLiteServices services = new SQLiteServices();

        public FormMatchPLU()
        {
            InitializeComponent();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (txtMatchName.Text.Trim() == "")
            {
                MessageBox.Show("Lütfen eşleştirme adını giriniz.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            int[] values = new int[numbers];
            for (int i = 0; i < numbers; i++)
            {
                uint n;
                // uint.TryParse refuses negatives, blanks and non-digits, and the message names
                // the field's caption, such as "PLU Uzunluk".
                if (!uint.TryParse(editors[fields[i][0]].Text.Trim(), out n))
                {
                    MessageBox.Show("Lütfen " + fields[i][1] + " için bir sayı giriniz.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                values[i] = (int)n;
            }
            List<string> names = new List<string>();
            foreach (string[] f in fields) names.Add(f[0]);
            // The column list and the parameter names both come from fields, giving
            // Match(MatchName,PluStart,...,SKTValue) VALUES (@MatchName,@PluStart,...,@SKTValue).
            // If the row clashes with a unique key of Match, OR REPLACE replaces the older row.
            services.execQuery("INSERT OR REPLACE INTO Match(MatchName," + string.Join(",", names) + ") VALUES (@MatchName,@" + string.Join(",@", names) + ")");
            services.addParameter("@MatchName", txtMatchName.Text.Trim());
            for (int i = 0; i < fields.Length; i++)
            {
                Control c = editors[fields[i][0]];
                services.addParameter("@" + fields[i][0], i < numbers ? (object)values[i] : c.Text.Trim());
            }
            services.execute();
            services.ConnectionClose();
            MessageBox.Show("Eşleştirme Başarıyla Kaydedildi", "Başarılı", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Lays fields out two per row: entry i goes to column i % 2 and row i / 2, so i = 19 sits
        /// at x 400, y 312, above the button at y 360. Numeric editors start at "0" and text ones
        /// start empty, and then three editors are given other defaults.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.txtMatchName = new DevExpress.XtraEditors.TextEdit();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl1.Dock = DockStyle.Fill;
            this.groupControl1.Text = "PLU Eşleştir";
            this.groupControl1.Controls.Add(new DevExpress.XtraEditors.LabelControl { Text = "Eşleştirme Adı", Location = new Point(20, 30) });
            this.txtMatchName.Location = new Point(170, 27);
            this.txtMatchName.Name = "txtMatchName";
            this.txtMatchName.Size = new Size(200, 20);
            this.groupControl1.Controls.Add(this.txtMatchName);
            for (int i = 0; i < fields.Length; i++)
            {
                int x = 20 + (i % 2) * 380, y = 60 + (i / 2) * 28;
                Control editor = new DevExpress.XtraEditors.TextEdit { Text = i < numbers ? "0" : "" };
                editor.Name = "txt" + fields[i][0];
                editor.Location = new Point(x + 150, y - 3);
                editor.Size = new Size(200, 20);
                editors[fields[i][0]] = editor;
                this.groupControl1.Controls.Add(new DevExpress.XtraEditors.LabelControl { Text = fields[i][1], Location = new Point(x, y) });
                this.groupControl1.Controls.Add(editor);
            }
            editors["BarcodeType"].Text = "7";
            editors["BarcodeType2"].Text = "9";
            editors["SKTValue"].Text = "0";
            this.btnSave.Location = new Point(20, 360);
            this.btnSave.Size = new Size(103, 39);
            this.btnSave.Text = "Kaydet";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.groupControl1.Controls.Add(this.btnSave);
            this.ClientSize = new Size(780, 420);
            this.Controls.Add(this.groupControl1);
            this.Name = "FormMatchPLU";
            this.Text = "PLU Eşleştir";
        }
    }
}
