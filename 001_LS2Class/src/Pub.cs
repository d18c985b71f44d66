/*
 * Static helpers for a WinForms client, sharing state through static fields. They save and restore
 * DataGridView column widths in a file under a Config folder next to the executable, and read and
 * write a language id in system.ini. They also reload the device list from the database, convert
 * between comma-, newline- and "#13"-separated text, and write grid rows or query results as
 * tab-separated text. Finally they enable or disable input controls recursively by an edit mode
 * and Tag markers. db1 serves both RefreshDevice and SaveTxt, while LngOption decides which name
 * CurrentlyLanguage returns.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.IO;

using System.Linq;

using ThoughtWorks.QRCode.Codec;
using System.Drawing.Imaging;

using System.Data.SqlClient;
using ICSharpCode.SharpZipLib.Zip;

namespace LS2.Class
{
    public class Pub
    {
        public const string DBDateTimeFormat = "yyyy-MM-dd HH:mm:ss";
        public static string PostErrorMsg = "Post data fail";

        /// <summary>
        /// Shared connection helper used for reads by RefreshDevice and SaveTxt.
        /// </summary>
        private static DbClass db1 = new DbClass();

        /// <summary>
        /// Starts as loLabel and changes only through SetLanguageOption; CurrentlyLanguage reads it
        /// to choose between the PLU and label name.
        /// </summary>
        private static LanguageOption LngOption = LanguageOption.loLabel;

        public static Languages language1 = new Languages();
        public static devices device1 = new devices();
        public static devices selectdevice = new devices();

        public static TranslateLanguage translate1 = new TranslateLanguage();
        public static SystemStringDefines systemstringdefine1 = new SystemStringDefines();

        public static UserInfo CurUserInfo = new UserInfo();

        /// <summary>
        /// Returns the input unchanged when it parses as an int, otherwise "0": "12" gives "12",
        /// while "1.5" or null gives "0".
        /// </summary>
        public static string GetDefIntVal(string s)
        {
            int i;
            return int.TryParse(s, out i) ? s : "0";
        }
        /// <summary>
        /// Same as GetDefIntVal but for float, parsed with the current culture, so "1.5" comes back
        /// as "1.5".
        /// </summary>
        public static string GetDefFloatVal(string s)
        {
            float i;
            return float.TryParse(s, out i) ? s : "0";
        }
        /// <summary>
        /// Overwrites Config\name with one "columnName,width" line per column, in column order;
        /// LoadGridConfig reads the same layout back.
        /// </summary>
        public static void SaveGridConfig(DataGridView g, string name)
        {
            string fn = engendertmpfile("Config", name);
            using (FileStream fs = new FileStream(fn, FileMode.Create, FileAccess.Write, FileShare.None))
            using (StreamWriter sw = new StreamWriter(fs, System.Text.Encoding.Default))
            {
                for (int i = 0; i < g.Columns.Count; i++)
                {
                    string s = g.Columns[i].Name.ToString() + "," + g.Columns[i].Width.ToString();
                    sw.WriteLine(s);
                }
            }
        }
        /// <summary>
        /// Applies widths by column name, so a saved column no longer in the grid is skipped. A
        /// line without a comma, or with a non-numeric width, throws.
        /// </summary>
        public static void LoadGridConfig(DataGridView g, string name)
        {
            string fn = engendertmpfile("Config", name);
            // With no saved file, the grid keeps its current widths.
            if (!File.Exists(fn)) return;
            using (FileStream fs = new FileStream(fn, FileMode.Open, FileAccess.Read, FileShare.None))
            using (StreamReader sr = new StreamReader(fs, System.Text.Encoding.Default))
            {
                string s = "";
                while ((s = sr.ReadLine()) != null)
                {
                    string[] arr = s.Split(new char[1] { ',' });
                    if (g.Columns.Contains(arr[0].ToString())) g.Columns[arr[0].ToString()].Width = Convert.ToInt32(arr[1].ToString());
                }
            }
        }
        /// <summary>
        /// The cache in systemstringdefine1 is cleared before LoadPLUorLab runs, so the reload
        /// happens after the new option is stored.
        /// </summary>
        public static void SetLanguageOption(LanguageOption option)
        {
            LngOption = option;
            systemstringdefine1.Clear();
            systemstringdefine1.LoadPLUorLab();
        }
        /// <summary>
        /// Each get or set opens system.ini anew, using key Languageid in section default; a
        /// missing key reads as 0, and a non-numeric value makes Convert.ToInt32 throw.
        /// </summary>
        public static int CurrentlyLanguageId
        {
            get
            {
                string iniFileName = Application.StartupPath + "\\system.ini";
                inifiles ff = new inifiles(iniFileName);

                int id = Convert.ToInt32(ff.IniReadValue("default", "Languageid", "0"));
                return id;
            }
            set
            {
                string iniFileName = Application.StartupPath + "\\system.ini";
                inifiles ff = new inifiles(iniFileName);

                ff.IniWriteValue("default", "Languageid",value.ToString());
            }
        }
        /// <summary>
        /// Looks up the stored id in language1. An unknown id gives "", otherwise LanguagePlu under
        /// loPLU and LanguageLabel for any other option.
        /// </summary>
        public static string CurrentlyLanguage
        {
            get
            {
                string iniFileName = Application.StartupPath + "\\system.ini";
                inifiles ff = new inifiles(iniFileName);
                
                int id=Convert.ToInt32(ff.IniReadValue("default","Languageid","0"));
          
                LanguageItem listitem = language1.IndexOf(id);
                if (listitem == null) return ""; else
                    if (LngOption == LanguageOption.loPLU) return listitem.LanguagePlu; else return listitem.LanguageLabel;
            }
        }

        /// <summary>
        /// Creates the folder under the startup path if needed and returns it with a trailing
        /// backslash, e.g. "Config" gives "&lt;startup&gt;\Config\".
        /// </summary>
        public static string engendertmpdir(string dir)
        {
            string tmpdir = Application.StartupPath + "\\" + dir + "\\";
            if (!Directory.Exists(tmpdir))
            {
                Directory.CreateDirectory(tmpdir);
            }
            return tmpdir;
        }
        /// <summary>
        /// Same folder handling as engendertmpdir, with name appended unchanged; the file itself is
        /// not created.
        /// </summary>
        public static string engendertmpfile(string dir, string name)
        {
   
            string tmpdir = Application.StartupPath + "\\" + dir + "\\";
            if (!Directory.Exists(tmpdir))
            {
                Directory.CreateDirectory(tmpdir);
            }
            return tmpdir + name;
           
        }
        /// <summary>
        /// Places the file in the Debug folder under the startup path.
        /// </summary>
        public static string engendertmpfile(string name)
        {
            return engendertmpfile("Debug", name);
        }
        /// <summary>
        /// Reads every MachineManger row and hands the DataSet to device1.loadDevice; selectdevice
        /// is not touched here.
        /// </summary>
        public static void RefreshDevice()
        {
            DataSet ds = new DataSet();
            ds = db1.ReadRows(ds, "select machineid,host,port,baudrate,comname,mode,Nickname,DeviceID,State,ProtocolType from MachineManger");
            device1.loadDevice(ds);
        }
        /// <summary>
        /// Embedded quotes are left as they are, so "a'b" gives "'a'b'".
        /// </summary>
        public static string QuotedStr(string s)
        {
            return "'" + s + "'";
        }
        /// <summary>
        /// Splits on commas, trims each piece and joins with CRLF: "a, b,c" gives "a\r\nb\r\nc". An
        /// empty input gives "".
        /// </summary>
        public static string converttostringrn(string txt)
        {
            string str = txt.ToString();
            string[] strarr = str.Split(new char[1] { ',' });
            string strout = "";
            for (int j = 0; j < strarr.Count(); j++)
            {
                strout += strarr[j].ToString().Trim();
                if (j < strarr.Count() - 1)
                {
                    strout += "\r\n";
                }
            }
            return strout;
        }
        /// <summary>
        /// Reverses converttostringenter. Every piece after the first loses its first two
        /// characters (the "13" after '#') before trimming, so "x#13y" gives "x\r\ny". A piece
        /// shorter than two characters makes Substring throw.
        /// </summary>
        public static string converttostringrntt(string txt)
        {
            string str = txt.ToString();
            string[] strarr = str.Split(new char[1] { '#' });
            string strout = "";
            for (int j = 0; j < strarr.Count(); j++)
            {
                if(j>0)
                  strout += strarr[j].Substring(2,strarr[j].Length-2).ToString().Trim();
                else
                  strout += strarr[j].ToString().Trim();
                if (j < strarr.Count() - 1)
                {
                    strout += "\r\n";
                }
            }
            return strout;
        }
        /// <summary>
        /// Splits on '\n', and the trim also drops the '\r' of CRLF, so "a\r\nb" gives "a,b", the
        /// reverse of converttostringrn.
        /// </summary>
        public static string converttostringdot(string txt)
        {
            string str = txt.ToString();
            string[] strarr = str.Split(new char[1] { '\n' });
            string strout = "";
            for (int j = 0; j < strarr.Count(); j++)
            {
                strout += strarr[j].ToString().Trim();
                if (j < strarr.Count() - 1)
                {
                    strout += ",";
                }
            }
            return strout;
        }
        /// <summary>
        /// Same split and trim as converttostringdot but joined with "#13": "a\r\nb" gives "a#13b".
        /// </summary>
        public static string converttostringenter(string txt)
        {
            string str = txt.ToString();
            string[] strarr = str.Split(new char[1] { '\n' });
            string strout = "";
            for (int j = 0; j < strarr.Count(); j++)
            {
                strout += strarr[j].ToString().Trim();
                if (j < strarr.Count() - 1)
                {
                    strout += "#13";
                }
            }
            return strout;
        }
        public static bool IsNum(string value)
        {
            double v = 0;
            try
            {
                v = Convert.ToDouble(value);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Only controls without children reach IsEanbled, so a container holding children keeps
        /// its own state. A child whose Tag is "99" is skipped together with everything inside it.
        /// </summary>
        public static void IsControlsEanbled(Control oCtr, ControlOption mode)
        {
            if (oCtr == null) return;
            if (oCtr.HasChildren == false)
            {
                IsEanbled(oCtr, mode);
            }
            else
            {
                for (int i = 0; i < oCtr.Controls.Count; i++)
                {
                    if (oCtr.Controls[i].Tag != null)
                        if (oCtr.Controls[i].Tag.ToString() == "99") continue;
                    IsControlsEanbled(oCtr.Controls[i], mode);
                }
            }
        }
        /// <summary>
        /// A ".xls" name, in any case, has its last three characters replaced, so "r.xls" is
        /// written as "r.txt" with a header of visible DataPropertyNames. Rows are tab-separated
        /// visible cells with the trailing tab removed. With no rows no file is written, yet true
        /// is still returned.
        /// </summary>
        public static bool SaveText(string filename, DataGridView grid)
        {
            bool isxls = false;
            string str = "";
            if (Path.GetExtension(filename).ToUpper() == ".XLS")
            {
                isxls = true;
                filename = filename.Substring(0, filename.Length - 3);
                filename += "txt";
            }
            if (grid.RowCount > 0)
            {
                using (StreamWriter sw = new StreamWriter(filename, false, System.Text.Encoding.Default))
                {
                    if (isxls)
                    {
                        for (int i = 0; i < grid.ColumnCount; i++)
                        {
                            if (grid.Columns[i].Visible)
                            {
                                str += grid.Columns[i].DataPropertyName.ToString() + '\t';
                            }
                        }
                        if (str.Length > 0) str = str.Substring(0, str.Length - 1);
                        sw.WriteLine(str);
                    }
                    for (int i = 0; i < grid.RowCount; i++)
                    {
                        // Skips the grid's blank new-row placeholder so it is not written as an
                        // empty line.
                        if (grid.Rows[i].IsNewRow) continue;
                        str = "";
                        for (int j = 0; j < grid.ColumnCount; j++)
                        {
                            if (grid.Columns[j].Visible) str += Convert.ToString(grid.Rows[i].Cells[j].Value) + '\t';
                        }
                        if (str.Length > 0) str = str.Substring(0, str.Length - 1);
                        sw.WriteLine(str);
                    }
                }
                // Called after the writer is disposed, so the text file is complete and closed
                // when its path is passed on.
                if (isxls) QuanotraLs2Dll._ExportFileToXls(filename);
            }

            return true;
        }
        /// <summary>
        /// Writes the query result without a header; Boolean columns become 1 or 0 and other values
        /// use ToString. Every line keeps a trailing tab. An empty result writes no file, and true
        /// is returned either way.
        /// </summary>
        public static bool SaveTxt(string filename, string sql)
        {
            DataTable tb = new DataTable();
            tb = db1.ReadRows(tb, sql);
            if (tb.Rows.Count > 0)
            {
                using (StreamWriter sw = new StreamWriter(filename, false, System.Text.Encoding.Default))
                {
                    for (int i = 0; i < tb.Rows.Count; i++)
                    {
                        DataRow r = tb.Rows[i];
                        string str = "";
                        for (int j = 0; j < tb.Columns.Count; j++)
                        {
                            // Maps Boolean columns to case 2 and all other types to the default
                            // branch.
                            switch((tb.Columns[j].DataType==System.Type.GetType("System.Boolean"))?2:0)
                            {
                                case 2:
                                    {
                                        if (r[j].ToString().ToUpper() == "TRUE")
                                        {
                                            str += "1" + '\t';
                                        }
                                        else
                                        {
                                            str += "0" + '\t';
                                        }
                                        break;
                                    }
                                default:
                                    {
                                        str += r[j].ToString() + '\t';
                                        break;
                                    }
                            }
                            
                        }
                        sw.WriteLine(str);
                    }
                    sw.Close();
                }
            }
            return true;
        }
        /// <summary>
        /// Only the listed control types change; bFlag is always true, so !bFlag means disabled.
        /// Browse, Save and Cancel disable, while Append enables. Edit enables unless Tag is "1".
        /// </summary>
        private static void IsEanbled(Control oCtr, ControlOption mode)
        {
            bool bFlag = true;
            if (oCtr is TextBox || oCtr is System.Windows.Forms.CheckBox || oCtr is ComboBox ||
                oCtr is DateTimePicker || oCtr is Button || oCtr is GroupBox || oCtr is RadioButton)
            {
                switch (mode)
                {
                    case ControlOption.coBrowse:
                        oCtr.Enabled = !bFlag;
                        break;
                    case ControlOption.coAppend:
                        oCtr.Enabled = bFlag;
                        break;
                    case ControlOption.coEdit:
                        if (oCtr.Tag != null)
                        {
                            if (oCtr.Tag.ToString() == "1")
                            {
                                oCtr.Enabled = !bFlag;
                            }
                            else
                            {
                                oCtr.Enabled = bFlag;
                            }
                        }
                        else
                        {
                            oCtr.Enabled = bFlag;
                        }
                        break;
                    case ControlOption.coSave:
                        oCtr.Enabled = !bFlag;
                        break;
                    case ControlOption.coCancel:
                        oCtr.Enabled = !bFlag;
                        break;
                }
                // Runs after the mode switch so these Tags win over any mode: "2" always disables
                // and "99" always enables.
                if (oCtr.Tag != null)
                {
                    switch (oCtr.Tag.ToString())
                    {
                        case "2":
                            oCtr.Enabled = !bFlag;
                            break;
                        case "99":
                            oCtr.Enabled = true;
                            break;
                    }
                }
                // Text and combo boxes get a background colour matching their new state: Window
                // when enabled, InactiveCaption when disabled.
                if (oCtr is TextBox || oCtr is ComboBox)
                {
                    if (oCtr.Enabled)
                    {
                        oCtr.BackColor = SystemColors.Window;
                    }
                    else
                    {
                        oCtr.BackColor = SystemColors.InactiveCaption;
                    }
                }
            }
        }
    }
}
