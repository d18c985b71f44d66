/*
 * Reads the scale's keys once on load into padded text lines, then lets the print document page
 * through them. BeginPrint resets the shared counter printed, and each PrintPage call draws the
 * header and as many lines as fit, carrying on from printed. Both the preview and a real print run
 * the document from BeginPrint, so each starts again at the first line.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace ZallaDex
{
    /// <summary>
    /// Kısayol Yazdır: the selected scale's key list in a print preview, ready to print.
    /// </summary>
    public class FormPrintKey : Form
    {
        private PrintPreviewControl printPreviewControl1;
        private PrintDocument printDocument1;
        private DevExpress.XtraEditors.SimpleButton btnPrint;

        SQLiteServices services = new SQLiteServices();
        List<string> lines = new List<string>();
        int printed;

        public FormPrintKey()
        {
            InitializeComponent();
        }

        private void FormPrintKey_Load(object sender, EventArgs e)
        {
            services.execQuery("SELECT KeyNo,KeyID,KeyName FROM Keys WHERE ScaleID=@ScaleID ORDER BY KeyNo");
            services.addParameter("@ScaleID", FormMain.scaleID);
            var dr = services.returnQuery();
            while (dr.Read())
                lines.Add(dr["KeyNo"].ToString().PadRight(8) + dr["KeyID"].ToString().PadRight(10) + dr["KeyName"].ToString());
            services.ConnectionClose();
            printPreviewControl1.Document = printDocument1;
        }

        private void printDocument1_BeginPrint(object sender, PrintEventArgs e)
        {
            printed = 0;
        }

        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            using (Font font = new Font(FontFamily.GenericMonospace, 10))
            {
                float y = e.MarginBounds.Top;
                e.Graphics.DrawString("Tuş No  PLU No    Ürün Adı  (" + FormMain.scaleIP + ")", font, Brushes.Black, e.MarginBounds.Left, y);
                y += font.GetHeight(e.Graphics) * 2;
                // A line is drawn only if it ends above the bottom margin; with no keys, the page
                // shows just the header.
                while (printed < lines.Count && y + font.GetHeight(e.Graphics) < e.MarginBounds.Bottom)
                {
                    e.Graphics.DrawString(lines[printed++], font, Brushes.Black, e.MarginBounds.Left, y);
                    y += font.GetHeight(e.Graphics);
                }
            }
            e.HasMorePages = printed < lines.Count;
        }

        private void InitializeComponent()
        {
            this.printPreviewControl1 = new PrintPreviewControl();
            this.printDocument1 = new PrintDocument();
            this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
            this.printDocument1.DocumentName = "Kısayollar";
            this.printDocument1.BeginPrint += new PrintEventHandler(this.printDocument1_BeginPrint);
            this.printDocument1.PrintPage += new PrintPageEventHandler(this.printDocument1_PrintPage);
            this.printPreviewControl1.Dock = DockStyle.Fill;
            this.printPreviewControl1.Name = "printPreviewControl1";
            this.btnPrint.Dock = DockStyle.Top;
            this.btnPrint.Size = new Size(103, 39);
            this.btnPrint.Text = "Yazdır";
            // Under Mono, Print() after the preview rendered the document sends nothing without this.
            this.btnPrint.Click += (s, e) => { printDocument1.PrintController = new StandardPrintController(); printDocument1.Print(); };
            this.ClientSize = new Size(600, 700);
            this.Controls.Add(this.printPreviewControl1);
            this.Controls.Add(this.btnPrint);
            this.Name = "FormPrintKey";
            this.Text = "Kısayol Yazdır";
            this.Load += new EventHandler(this.FormPrintKey_Load);
        }
    }
}
