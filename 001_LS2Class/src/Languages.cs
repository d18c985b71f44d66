using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace LS2.Class
{
    /// <summary>
    /// Which of a language's two files is current: the label editor's or the PLU editor's.
    /// </summary>
    public enum LanguageOption
    {
        loLabel = 0,
        loPLU = 1,
    }

    /// <summary>
    /// One language: its id and the full paths of its label and PLU language files.
    /// </summary>
    public class LanguageItem
    {
        public int Id;
        public string Name;
        public string LanguageLabel;
        public string LanguagePlu;
    }

    /// <summary>
    /// The languages listed in system.ini under [Language] as "id=Name". A language's files are
    /// Language\Name.lan (label) and Language\Name_PLU.lan (PLU) under the startup path.
    /// </summary>
    public class Languages : List<LanguageItem>
    {
        public Languages()
        {
            inifiles ini = new inifiles(Application.StartupPath + "\\system.ini");
            foreach (string id in ini.GetIdents("Language"))
            {
                string name = ini.IniReadValue("Language", id, "");
                LanguageItem item = new LanguageItem();
                item.Id = Convert.ToInt32(id);
                item.Name = name;
                item.LanguageLabel = Application.StartupPath + "\\Language\\" + name + ".lan";
                item.LanguagePlu = Application.StartupPath + "\\Language\\" + name + "_PLU.lan";
                Add(item);
            }
        }

        /// <summary>
        /// Returns null when no language has this id.
        /// </summary>
        public LanguageItem IndexOf(int id)
        {
            return Find(x => x.Id == id);
        }
    }

    /// <summary>
    /// A system string: its name and its text in the current language.
    /// </summary>
    public class SystemStringDefine
    {
        public string Name;
        public string Text;

        public override string ToString()
        {
            return Text;
        }
    }

    /// <summary>
    /// The system strings of the current language file, section [SystemString], in file order.
    /// </summary>
    public class SystemStringDefines : List<SystemStringDefine>
    {
        public void LoadPLUorLab()
        {
            inifiles ini = new inifiles(Pub.CurrentlyLanguage);
            foreach (string name in ini.GetIdents("SystemString"))
            {
                SystemStringDefine item = new SystemStringDefine();
                item.Name = name;
                item.Text = ini.IniReadValue("SystemString", name, name);
                Add(item);
            }
        }

        /// <summary>
        /// Position of the string with this name, or -1 when it is not loaded.
        /// </summary>
        public int IndexOf(string name)
        {
            return FindIndex(x => x.Name == name);
        }
    }

    public class TranslateLanguage
    {
    }

    public class UserInfo
    {
    }

    /// <summary>
    /// One scale of the MachineManger table.
    /// </summary>
    public class device
    {
        public int machineid;
        public string host;
        public int port;
        public int baudrate;
        public string comname;
        public deviceoption mode;
        public string Nickname;
        public int DeviceID;
        public devicestatusoption State;
        public int ProtocolType;
    }

    public class devices : List<device>
    {
        private static int Number(DataRow r, string column)
        {
            return r[column] is DBNull ? 0 : Convert.ToInt32(r[column]);
        }

        /// <summary>
        /// Replaces the list with the rows of the first table; a null column reads as 0 or "".
        /// </summary>
        public void loadDevice(DataSet ds)
        {
            Clear();
            foreach (DataRow r in ds.Tables[0].Rows)
            {
                device d = new device();
                d.machineid = Number(r, "machineid");
                d.host = r["host"].ToString();
                d.port = Number(r, "port");
                d.baudrate = Number(r, "baudrate");
                d.comname = r["comname"].ToString();
                d.mode = (deviceoption)Number(r, "mode");
                d.Nickname = r["Nickname"].ToString();
                d.DeviceID = Number(r, "DeviceID");
                d.State = (devicestatusoption)Number(r, "State");
                d.ProtocolType = Number(r, "ProtocolType");
                Add(d);
            }
        }
    }
}
