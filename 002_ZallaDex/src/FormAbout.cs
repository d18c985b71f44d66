using System.Drawing;
using System.Windows.Forms;

namespace ZallaDex
{
    /// <summary>
    /// Hakkımızda: the program's name and version.
    /// </summary>
    public class FormAbout : Form
    {
        private DevExpress.XtraEditors.LabelControl lblInfo;

        public FormAbout()
        {
            this.lblInfo = new DevExpress.XtraEditors.LabelControl();
            this.lblInfo.Location = new Point(20, 20);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Text = typeof(FormAbout).Assembly.GetName().Name + "\nTerazi Yazılımı\nSürüm " + typeof(FormAbout).Assembly.GetName().Version;
            this.ClientSize = new Size(300, 120);
            this.Controls.Add(this.lblInfo);
            this.Name = "FormAbout";
            this.Text = "Hakkımızda";
        }
    }
}
