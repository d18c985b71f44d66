/*
 * Shows a single label with the assembly's name and version, the database file path from
 * SQLiteServices.DatabaseFile and the startup folder, all built once in the constructor without a
 * designer method.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ZallaDex
{
    /// <summary>
    /// Program Bilgileri: the program's name and version, its database file and its folder.
    /// </summary>
    public class FormProgramInf : Form
    {
        private DevExpress.XtraEditors.LabelControl lblInfo;

        public FormProgramInf()
        {
            this.lblInfo = new DevExpress.XtraEditors.LabelControl();
            this.lblInfo.Location = new Point(20, 20);
            this.lblInfo.Name = "lblInfo";
            // The \n breaks put each item on its own line of the label.
            this.lblInfo.Text = "Program: " + typeof(FormProgramInf).Assembly.GetName().Name + " " + typeof(FormProgramInf).Assembly.GetName().Version +
                "\nVeritabanı: " + SQLiteServices.DatabaseFile + "\nÇalışma Klasörü: " + Application.StartupPath;
            this.ClientSize = new Size(600, 120);
            this.Controls.Add(this.lblInfo);
            this.Name = "FormProgramInf";
            this.Text = "Program Bilgileri";
        }
    }
}
