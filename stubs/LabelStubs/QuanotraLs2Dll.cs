// Stand-in for the scale maker's label-software DLL (QuanotraLs2Dll): only _ExportFileToXls,
// which Pub.SaveText calls to turn its tab-separated text file into a spreadsheet.
using System.IO;
using System.Security;
using System.Text;

namespace LS2.Class
{
    public static class QuanotraLs2Dll
    {
        /// <summary>
        /// Writes the tab-separated text file as an Excel 2003 XML spreadsheet of the same name
        /// with the extension .xls, one row per line and one text cell per field.
        /// </summary>
        public static void _ExportFileToXls(string filename)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<?xml version=\"1.0\"?>");
            sb.AppendLine("<Workbook xmlns=\"urn:schemas-microsoft-com:office:spreadsheet\" xmlns:ss=\"urn:schemas-microsoft-com:office:spreadsheet\">");
            sb.AppendLine("<Worksheet ss:Name=\"Sheet1\"><Table>");
            foreach (string line in File.ReadAllLines(filename, Encoding.Default))
            {
                sb.Append("<Row>");
                foreach (string cell in line.Split('\t'))
                    sb.Append("<Cell><Data ss:Type=\"String\">" + SecurityElement.Escape(cell) + "</Data></Cell>");
                sb.AppendLine("</Row>");
            }
            sb.AppendLine("</Table></Worksheet></Workbook>");
            File.WriteAllText(Path.ChangeExtension(filename, ".xls"), sb.ToString(), Encoding.UTF8);
        }
    }
}
