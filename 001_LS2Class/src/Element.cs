/*
 * Keeps the label designer's catalogue of elements as a list of groups, each an ElementItems
 * holding ElementItem entries that are found by numeric Id. Construction builds every group in a
 * fixed order and adds most items only when the matching switch in ini\label.ini reads 1. Some
 * groups and items also depend on Pub.CurrentlyLanguageId at that moment. Afterwards, captions can
 * be replaced from the current language's ini file. Each group's Row, Index, X and Y can be
 * written to a comma-separated file and read back, matched by the group's type name. All lookups
 * scan linearly and return the first match or null.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.OleDb;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace LS2.Class
{
    /// <summary>
    /// Derives from List&lt;ElementItems&gt;, so the groups are reached directly through this and
    /// Count. Every lookup below walks that list in insertion order, which is the order in which
    /// the constructor adds the groups.
    /// </summary>
    public class Element : List<ElementItems>
    {
        /// <summary>
        /// Creates a group with the given type, caption, row and index, stamps its label version
        /// and appends it to this list. It returns the group so the caller can fill it with items.
        /// Groups built without a version argument get lvM3Label; only the old-label groups at the
        /// end of the constructor pass lvOLDLabel.
        /// </summary>
        private ElementItems Add(ElementLabelType mode, string cap, int row, int idx, LabelVersion lversion = LabelVersion.lvM3Label)
        {
            ElementItems items = new ElementItems(mode, cap, row, idx);
            items.LVersion = lversion;

            base.Add(items);

            return items;
        }

        /// <summary>
        /// Finds a group by the text form of its Type, compared case-sensitively with ==. The
        /// string must match exactly what Type.ToString() produces, which is the text SaveToFile
        /// writes in the first column. Returns the first group that matches, or null when none
        /// does.
        /// </summary>
        public ElementItems IndexOfName(string id)
        {
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].Type.ToString() == id)
                {
                    return this[i];
                }
            }

            return null;
        }

        /// <summary>
        /// 獲取項目操作項目
        /// </summary>
        /// <param name="id">ITEM ID</param>
        /// <returns>ElementItem</returns>
        public ElementItem IndexOf(int id)
        {
            // Searches every group's items in list order and returns the first ElementItem whose
            // Id equals id, or null if no group holds it. The cost grows with the total number of
            // items. For example, IndexOf(2002) finds the Tare item only when the Weight1 switch
            // added it during construction.
            for (int i = 0; i < this.Count; i++)
            {
                for (int j = 0; j < this[i].Count; j++)
                {
                    if (this[i][j].Id == id)
                    {
                        return this[i][j];
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// 获取项目所在的项目组
        /// </summary>
        /// <param name="id">id</param>
        /// <returns>ElementItems</returns>
        public ElementItems IndexOfItems(int id)
        {
            // Uses the same scan as IndexOf but returns the containing group instead of the item.
            // For a found id, the result is the group that holds IndexOf(id). Returns null when
            // the id is absent, for instance for an optional item whose label.ini switch was not
            // 1.
            for (int i = 0; i < this.Count; i++)
            {
                for (int j = 0; j < this[i].Count; j++)
                {
                    if (this[i][j].Id == id)
                    {
                        return this[i];
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// 保存项目位置信息
        /// </summary>
        /// <param name="filename">保存路径</param>
        public void SaveToFile(string filename)
        {
            // FileMode.Create makes a new file or truncates an existing one, and FileShare.None
            // keeps other opens out while writing. The file is written in the platform default
            // encoding, and LoadFormFile reads with the same one, so the two match on one machine.
            using (FileStream fs = new FileStream(filename, FileMode.Create, FileAccess.Write, FileShare.None))
            {
                using (StreamWriter sw = new StreamWriter(fs, Encoding.Default))
                {
                    for (int i = 0; i < this.Count; i++)
                    {
                        // Only group-level placement is written, one line per group in list order;
                        // the items inside a group are not saved. Type is written through its
                        // ToString, so a group of type eltBarcode with Row 4, Index 0, X 10 and Y
                        // 20 gives the line eltBarcode,4,0,10,20.
                        string col = this[i].Type + "," + this[i].Row + "," + this[i].Index + "," + this[i].X + "," + this[i].Y;
                        sw.WriteLine(col);
                    }
                }
            }
        }

        /// <summary>
        /// 加载项目位置信息
        /// </summary>
        /// <param name="filename">加载文件名</param>
        public void LoadFormFile(string filename)
        {
            // Opens the file for reading with no sharing. If the file cannot be opened, the
            // FileStream constructor throws and no group is changed.
            using (FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.None))
            {
                using (StreamReader sr = new StreamReader(fs, Encoding.Default))
                {
                    string line = "";
                    // ReadLine returns null at end of stream, which ends the loop. Each line is
                    // applied on its own, so if the same type name appears on two lines, the later
                    // line's values win.
                    while ((line = sr.ReadLine()) != null)
                    {
                        // Each line is expected in the SaveToFile layout type,row,index,x,y.
                        // Fields are only indexed after the type is found, so a short line for an
                        // unknown type is silently skipped. A short line for a known type throws
                        // IndexOutOfRangeException, and values applied from earlier lines stay
                        // applied.
                        string[] c = line.Split(',');
                        ElementItems items = IndexOfName(c[0]);
                        // Lines whose first field names no group are skipped. An example is
                        // eltNutrition when the constructor did not create that group because the
                        // language id was not 1 or 2. Groups without a line keep their current
                        // values.
                        if (items != null)
                        {
                            // Convert.ToInt32 with base 10 accepts an optional leading minus sign.
                            // Text that is not a base-10 integer throws FormatException, and
                            // too-large values throw OverflowException. Fields of this group
                            // assigned before the failing one keep their new values.
                            items.Row = Convert.ToInt32(c[1], 10);
                            items.Index = Convert.ToInt32(c[2], 10);
                            items.X = Convert.ToInt32(c[3], 10);
                            items.Y = Convert.ToInt32(c[4], 10);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 加载自定义语言
        /// </summary>
        public void LoadLanguage()
        {
            // Captions are replaced in place on the existing groups and items. Calling this again
            // after the language changes reads the new file over whatever the previous call left,
            // and items missing from the file keep their earlier caption.
            inifiles ini = new inifiles(Pub.CurrentlyLanguage);
            for (int i = 0; i < this.Count; i++)
            {
                ElementItems items = this[i];
                // Group captions come from section Elements, keyed by the integer value of the
                // group Type, with the current caption as the default, so a missing key keeps it.
                // Unlike item captions below, the result is assigned without a blank check.
                items.Caption = ini.IniReadValue("Elements", ((int)items.Type).ToString(), items.Caption);

                for (int j = 0; j < items.Count; j++)
                {
                    ElementItem item = items[j];
                    // Item captions come from section Element, keyed by the item Id, so item 3002
                    // reads key 3002 there.
                    string cap = ini.IniReadValue("Element", item.Id.ToString(), item.Caption);
                    // A value that is empty or only whitespace is ignored and the item keeps its
                    // caption. When a value is accepted, it is stored untrimmed.
                    if (cap.Trim() != "")
                    {
                        item.Caption = cap;
                    }
                }
            }
        }

        /// <summary>
        /// Backing field for hide. Because it is static, one value is shared by every Element
        /// instance; it exists before any instance is constructed and starts as false.
        /// </summary>
        private static bool hidden;
        public static bool hide
        {
            get { return Element.hidden; }
            set { Element.hidden = value; }
        }


        /// <summary>
        /// Field initializers run before the constructor body, so ppbar1 is ready for every item
        /// added below. Each item takes its property argument from ppbar1.IndexOf with a label
        /// type.
        /// </summary>
        PropertyPeriodBars ppbar1 = new PropertyPeriodBars();
        /// <summary>
        /// Builds the groups in this order: barcode, weight, price, date, time, number, text, other
        /// text, image, nutrition (only for language ids 1 and 2), text code, hardware info, then
        /// six old-label groups. Because most items depend on label.ini switches and on the
        /// language id, the number of items varies between installations.
        /// </summary>
        public Element()
        {
            //条形码
            ElementItems items;
            ElementItem item;
            // label.ini is read from the ini folder under Application.StartupPath, so it does not
            // depend on the current directory. The later inifiles objects in this constructor
            // point at the same path.
            inifiles cfgini = new inifiles(Application.StartupPath + @"\ini\label.ini"); 
            // The row and index passed to Add are only starting values. LoadFormFile replaces
            // them, along with X and Y, for any group named in the positions file.
            items = Add(ElementLabelType.eltBarcode, "Code", 4, 0);
            // The barcode group always starts with item 1000, which has an empty caption and
            // sample and passes false as its last argument. The optional barcode items that follow
            // pass true.
            item = items.Add(1000, 0, 0, "", "", 0, ppbar1.IndexOf(ElementLabelType.eltBarcode), true, 233, 50, LabelDataOption.ldoNULL, false);
            // Each switch is read with the default "0", so a missing key leaves the field out. Text
            // that is not an integer throws, and the constructor fails.
            int  Myholdelement = Convert.ToInt32(cfgini.IniReadValue("Barcode","Barcode0","0"));
            // Switch names and item Ids do not run in step: Barcode5 adds 1010 while Barcode6 adds
            // 1009. Ids within a group therefore need not follow switch order.
            if (Myholdelement == 1)
            item = items.Add(1001, 1, 1, "Barcode(1)", "2010011000900000", 0, ppbar1.IndexOf(ElementLabelType.eltBarcode), true, 233, 50, LabelDataOption.ldoNULL, true);

            Myholdelement = Convert.ToInt32(cfgini.IniReadValue("Barcode", "Barcode1", "0"));
            if (Myholdelement == 1)
            item = items.Add(1002, 1, 2, "Barcode(2)", "2010011000900000", 0, ppbar1.IndexOf(ElementLabelType.eltBarcode), true, 233, 50, LabelDataOption.ldoNULL, true);

            Myholdelement = Convert.ToInt32(cfgini.IniReadValue("Barcode", "Barcode2", "0"));
            if (Myholdelement == 1)
            item = items.Add(1003, 1, 3, "PCode", "AS11332652", 0, ppbar1.IndexOf(ElementLabelType.eltBarcode), true, 233, 50, LabelDataOption.ldoNULL, true); 
            
            Myholdelement = Convert.ToInt32(cfgini.IniReadValue("Barcode", "Barcode3", "0"));
            if (Myholdelement == 1)
            item = items.Add(1004, 1, 4, "LFCode", "123456", 0, ppbar1.IndexOf(ElementLabelType.eltBarcode), true, 233, 50, LabelDataOption.ldoNULL, true);

            Myholdelement = Convert.ToInt32(cfgini.IniReadValue("Barcode", "Barcode4", "0"));
            if (Myholdelement == 1)
            item = items.Add(1005, 1, 5, "Code", "123456", 0, ppbar1.IndexOf(ElementLabelType.eltBarcode), true, 233, 50, LabelDataOption.ldoNULL, true);

            Myholdelement = Convert.ToInt32(cfgini.IniReadValue("Barcode", "Barcode5", "0"));
            if (Myholdelement == 1)
            item = items.Add(1010, 1, 10, "SaleMessage", "123456", 0, ppbar1.IndexOf(ElementLabelType.eltBarcode), true, 233, 50, LabelDataOption.ldoNULL, true);

            Myholdelement = Convert.ToInt32(cfgini.IniReadValue("Barcode", "Barcode6", "0"));
            if (Myholdelement == 1)
            item = items.Add(1009, 1, 9, "Ingredients", "123456", 0, ppbar1.IndexOf(ElementLabelType.eltBarcode), true, 233, 50, LabelDataOption.ldoNULL, true);

            Myholdelement = Convert.ToInt32(cfgini.IniReadValue("Barcode", "Barcode7", "0"));
            if (Myholdelement == 1)
            item = items.Add(1013, 1, 13, "NOTE3", "123456", 0, ppbar1.IndexOf(ElementLabelType.eltBarcode), true, 233, 50, LabelDataOption.ldoNULL, true);

            Myholdelement = Convert.ToInt32(cfgini.IniReadValue("Barcode", "Barcode8", "0"));
            if (Myholdelement == 1)
            item = items.Add(1014, 1, 14, "NOTE4", "123456", 0, ppbar1.IndexOf(ElementLabelType.eltBarcode), true, 233, 50, LabelDataOption.ldoNULL, true);

            // Barcode9 is consulted only for some language ids. When the id is 4 the key is never
            // read, so setting it in label.ini has no effect.
            if (Pub.CurrentlyLanguageId != 4)
            {
                Myholdelement = Convert.ToInt32(cfgini.IniReadValue("Barcode", "Barcode9", "0"));
                if (Myholdelement == 1)
                item = items.Add(1017, 1, 17, "Advertisement", "123456", 0, ppbar1.IndexOf(ElementLabelType.eltBarcode), true, 233, 50, LabelDataOption.ldoNULL, true);
            }

            //重量
            items = Add(ElementLabelType.eltWeight, "Weight", 4, 0);
            inifiles cfgiti = new inifiles(Application.StartupPath + @"\ini\label.ini"); 
            Myholdelement = Convert.ToInt32(cfgiti.IniReadValue("Weight", "Weight0", "0"));
            if (Myholdelement == 1)
            items.Add(2001, 2, 1, "Weight", "9999.99999kg", 0, ppbar1.IndexOf(ElementLabelType.eltWeight)); 
            Myholdelement = Convert.ToInt32(cfgiti.IniReadValue("Weight", "Weight1", "0"));
            if (Myholdelement == 1)
            items.Add(2002, 2, 2, "Tare", "9999999.99999kg", 0, ppbar1.IndexOf(ElementLabelType.eltWeight));
            Myholdelement = Convert.ToInt32(cfgiti.IniReadValue("Weight", "Weight2", "0"));
            if (Myholdelement == 1) 
            items.Add(2003, 2, 3, "Ice content", "9999999.99999kg", 0, ppbar1.IndexOf(ElementLabelType.eltWeight));
            Myholdelement = Convert.ToInt32(cfgiti.IniReadValue("Weight", "Weight3", "0"));
            if (Myholdelement == 1) 
            items.Add(2004, 2, 4, "Ice content Net weight", "9999999.99999kg", 0, ppbar1.IndexOf(ElementLabelType.eltWeight));
            Myholdelement = Convert.ToInt32(cfgiti.IniReadValue("Weight", "Weight4", "0"));
            if (Myholdelement == 1) 
            items.Add(2005, 2, 5, "Gross Weight", "9999999.99999kg", 0, ppbar1.IndexOf(ElementLabelType.eltWeight));

            // InitProperty is called after this group's items have been added. Weight, price, date
            // and time go through it; the number, text and later groups are never passed through
            // it in this constructor.
            items.InitProperty(true);

            //金额
            items = Add(ElementLabelType.eltPrice, "Price", 4, 0);
            inifiles cfgitii = new inifiles(Application.StartupPath + @"\ini\label.ini");
            Myholdelement = Convert.ToInt32(cfgitii.IniReadValue("Price", "Price0", "0"));
            if (Myholdelement == 1)
            items.Add(3001, 3, 1, "Price", "9999999.999999/kg", 0, ppbar1.IndexOf(ElementLabelType.eltPrice));
            Myholdelement = Convert.ToInt32(cfgitii.IniReadValue("Price", "Price1", "0"));
            if (Myholdelement == 1)
            items.Add(3002, 3, 2, "Total price", "9999999.9999", 0, ppbar1.IndexOf(ElementLabelType.eltPrice));
            Myholdelement = Convert.ToInt32(cfgitii.IniReadValue("Price", "Price2", "0"));
            if (Myholdelement == 1) 
	        items.Add(3003, 3, 3, "Non-discout price", "9999999.9999/kg", 0, ppbar1.IndexOf(ElementLabelType.eltPrice));
            Myholdelement = Convert.ToInt32(cfgitii.IniReadValue("Price", "Price3", "0"));
            if (Myholdelement == 1) 
            items.Add(3004, 3, 4, "Total non-discout price", "9999999.9999/kg", 0, ppbar1.IndexOf(ElementLabelType.eltPrice)); 
            // When the language id is not 4, the tax items 3005 to 3007 are added without any
            // label.ini switch. Item 3008 below is added for every language, so the price group
            // always holds at least one item.
            if (Pub.CurrentlyLanguageId != 4)
            {
                items.Add(3005, 3, 5, "Pre Tax Total price", "99999.999", 0, ppbar1.IndexOf(ElementLabelType.eltPrice));
                items.Add(3006, 3, 6, "Should Pay Tax", "99999.999", 0, ppbar1.IndexOf(ElementLabelType.eltPrice));
                items.Add(3007, 3, 7, "Tax Rate", "99999.999", 0, ppbar1.IndexOf(ElementLabelType.eltPrice));
            }
            items.Add(3008, 3, 8, "Packing price", "999.999", 0, ppbar1.IndexOf(ElementLabelType.eltPrice));

            items.InitProperty(true);

            //日期
            items = Add(ElementLabelType.eltDate, "Date", 5, 0);
            inifiles cfgitiii = new inifiles(Application.StartupPath + @"\ini\label.ini");
            // Items join the group in the order of these calls, not by Id: Date0, Date2, Date3,
            // Date4, then Date1 and Date5. With all switches on, the list order is 4001, 4003,
            // 4004, 4005, 4002, 4006. The time group repeats this pattern.
            Myholdelement = Convert.ToInt32(cfgitiii.IniReadValue("Date", "Date0", "0"));
            if (Myholdelement == 1)
            items.Add(4001, 4, 1, "Produce date", "YYYY-MM-DD", 0, ppbar1.IndexOf(ElementLabelType.eltDate));
            Myholdelement = Convert.ToInt32(cfgitiii.IniReadValue("Date", "Date2", "0"));
            if (Myholdelement == 1)
            items.Add(4003, 4, 3, "Package date", "YYYY-MM-DD", 0, ppbar1.IndexOf(ElementLabelType.eltDate));
            Myholdelement = Convert.ToInt32(cfgitiii.IniReadValue("Date", "Date3", "0"));
            if (Myholdelement == 1) 
	        items.Add(4004, 4, 4, "Antistaling agent date", "YYYY-MM-DD", 0, ppbar1.IndexOf(ElementLabelType.eltDate));
            Myholdelement = Convert.ToInt32(cfgitiii.IniReadValue("Date", "Date4", "0"));
            if (Myholdelement == 1) 
	        items.Add(4005, 4, 5, "Term of validity)", "YYYY-MM-DD", 0, ppbar1.IndexOf(ElementLabelType.eltDate));
            Myholdelement = Convert.ToInt32(cfgitiii.IniReadValue("Date", "Date1", "0"));
            if (Myholdelement == 1) 
	        items.Add(4002, 4, 2, "Sale date", "YYYY-MM-DD", 0, ppbar1.IndexOf(ElementLabelType.eltDate));
            Myholdelement = Convert.ToInt32(cfgitiii.IniReadValue("Date", "Date5", "0"));
            if (Myholdelement == 1) 
            items.Add(4006, 4, 6, "Current date", "YYYY-MM-DD", 0, ppbar1.IndexOf(ElementLabelType.eltDate));

            // Dates get DateFormatOption.YYYYMMDD with no time format. The time group below gets
            // the reverse: TimeFormatOption.hhmm with no date format.
            items.InitProperty(false, TimeFormatOption.NULL, DateFormatOption.YYYYMMDD);

            //时间
            items = Add(ElementLabelType.eltTime, "Time", 5, 0);
            inifiles cfgitv = new inifiles(Application.StartupPath + @"\ini\label.ini");
            Myholdelement = Convert.ToInt32(cfgitv.IniReadValue("Time", "Time0", "0"));
            if (Myholdelement == 1)
            items.Add(5001, 5, 1, "Produce time", "hh: mm: ss", 0, ppbar1.IndexOf(ElementLabelType.eltTime));
            Myholdelement = Convert.ToInt32(cfgitv.IniReadValue("Time", "Time2", "0"));
            if (Myholdelement == 1) 
	        items.Add(5003, 5, 3, "Package time", "hh: mm: ss", 0, ppbar1.IndexOf(ElementLabelType.eltTime));
            Myholdelement = Convert.ToInt32(cfgitv.IniReadValue("Time", "Time3", "0"));
            if (Myholdelement == 1) 
	        items.Add(5004, 5, 4, "Antistaling agent time", "hh: mm: ss", 0, ppbar1.IndexOf(ElementLabelType.eltTime));
            Myholdelement = Convert.ToInt32(cfgitv.IniReadValue("Time", "Time4", "0"));
            if (Myholdelement == 1) 
	        items.Add(5005, 5, 5, "Quality time", "hh: mm : ss", 0, ppbar1.IndexOf(ElementLabelType.eltTime));
            Myholdelement = Convert.ToInt32(cfgitv.IniReadValue("Time", "Time1", "0"));
            if (Myholdelement == 1)
            items.Add(5002, 5, 2, "Sale time", "hh: mm: ss", 0, ppbar1.IndexOf(ElementLabelType.eltTime));
            Myholdelement = Convert.ToInt32(cfgitv.IniReadValue("Time", "Time5", "0"));
            if (Myholdelement == 1)
            items.Add(5006, 5, 6, "Current time", "hh: mm: ss", 0, ppbar1.IndexOf(ElementLabelType.eltTime)); 

            items.InitProperty(false, TimeFormatOption.hhmm, DateFormatOption.NULL);

            //数字
            items = Add(ElementLabelType.eltNumber, "Number", 5, 0);
            inifiles cfgv = new inifiles(Application.StartupPath + @"\ini\label.ini");
            Myholdelement = Convert.ToInt32(cfgv.IniReadValue("Number", "Number0", "0"));
            if (Myholdelement == 1) 
	        items.Add(6001, 6, 1, "Antistaling agent day", "5/Day", 0, ppbar1.IndexOf(ElementLabelType.eltNumber));  
            Myholdelement = Convert.ToInt32(cfgv.IniReadValue("Number", "Number1", "0"));
            if (Myholdelement == 1) 
	        items.Add(6002, 6, 2, "Quality day", "5/Day", 0, ppbar1.IndexOf(ElementLabelType.eltNumber)); 
            Myholdelement = Convert.ToInt32(cfgv.IniReadValue("Number", "Number2", "0"));
            if (Myholdelement == 1) 
            items.Add(6003, 6, 3, "Label No.", "123456", 0, ppbar1.IndexOf(ElementLabelType.eltNumber));
            // Number3 is read only for language id 0, while Number4 and Number5 are read for any
            // id except 4. For id 0 all three can appear; for id 4 none of them can.
            if (Pub.CurrentlyLanguageId == 0)
            {
                Myholdelement = Convert.ToInt32(cfgv.IniReadValue("Number", "Number3", "0"));
                if (Myholdelement == 1) 
	            items.Add(6004, 6, 4, "Online sell status", "1", 0, ppbar1.IndexOf(ElementLabelType.eltNumber));
            }
            if (Pub.CurrentlyLanguageId != 4)
            {
                Myholdelement = Convert.ToInt32(cfgv.IniReadValue("Number", "Number4", "0"));
                if (Myholdelement == 1) 
                items.Add(6005, 6, 5, "Department", "12", 0, ppbar1.IndexOf(ElementLabelType.eltNumber));
                Myholdelement = Convert.ToInt32(cfgv.IniReadValue("Number", "Number5", "0"));
                if (Myholdelement == 1) 
                items.Add(6006, 6, 6, "Divide Group Number", "123", 0, ppbar1.IndexOf(ElementLabelType.eltNumber));
            }

            //文本
            items = Add(ElementLabelType.eltText, "Text", 6, 0);
            inifiles cfg = new inifiles(Application.StartupPath + @"\ini\label.ini");
            Myholdelement = Convert.ToInt32(cfg.IniReadValue("Text", "Text0", "0"));
            if (Myholdelement == 1) 
	        items.Add(7001, 7, 1, "Name(1)", "PLU Name1", 0, ppbar1.IndexOf(ElementLabelType.eltText)); 
            Myholdelement = Convert.ToInt32(cfg.IniReadValue("Text", "Text1", "0"));
            if (Myholdelement == 1)
	        items.Add(7002, 7, 2, "Name(2)", "PLU Name2", 0, ppbar1.IndexOf(ElementLabelType.eltText)); 
            Myholdelement = Convert.ToInt32(cfg.IniReadValue("Text", "Text2", "0"));
            if (Myholdelement == 1) 
	        items.Add(7003, 7, 3, "Name(3)", "PLU Name3", 0, ppbar1.IndexOf(ElementLabelType.eltText));
            Myholdelement = Convert.ToInt32(cfg.IniReadValue("Text", "Text3", "0"));
            if (Myholdelement == 1) 
	        items.Add(7004, 7, 4, "Sale message", "Note1", 0, ppbar1.IndexOf(ElementLabelType.eltText));
            Myholdelement = Convert.ToInt32(cfg.IniReadValue("Text", "Text4", "0"));
            if (Myholdelement == 1) 
	        items.Add(7005, 7, 5, "Material message", "Note2", 0, ppbar1.IndexOf(ElementLabelType.eltText));
            Myholdelement = Convert.ToInt32(cfg.IniReadValue("Text", "Text5", "0"));
            if (Myholdelement == 1) 
	        items.Add(7039, 7, 42, "Nutrition information", "Note3", 0, ppbar1.IndexOf(ElementLabelType.eltText));//营养信息
            Myholdelement = Convert.ToInt32(cfg.IniReadValue("Text", "Text6", "0"));
            if (Myholdelement == 1) 
	        items.Add(7043, 7, 46, "NOTE4", "Note4", 0, ppbar1.IndexOf(ElementLabelType.eltText));
            // Text7, Text8, Text9 and Text12 to Text14 are read only for language id 0. Text10 and
            // Text11 are read for every language.
            if (Pub.CurrentlyLanguageId == 0) 
            {
                Myholdelement = Convert.ToInt32(cfg.IniReadValue("Text", "Text7", "0"));
                if (Myholdelement == 1) 
	            items.Add(7006, 7, 4, "Sale message", "Text", 0, ppbar1.IndexOf(ElementLabelType.eltText));
                Myholdelement = Convert.ToInt32(cfg.IniReadValue("Text", "Text8", "0"));
                if (Myholdelement == 1) 
	            items.Add(7007, 7, 5, "Material message", "Text", 0, ppbar1.IndexOf(ElementLabelType.eltText));
            }
            if (Pub.CurrentlyLanguageId == 0) 
            {
                Myholdelement = Convert.ToInt32(cfg.IniReadValue("Text", "Text9", "0"));
                if (Myholdelement == 1) 
	            items.Add(7032, 7, 39, "Advertisement", "Text", 0, ppbar1.IndexOf(ElementLabelType.eltText));
            }
            Myholdelement = Convert.ToInt32(cfg.IniReadValue("Text", "Text10", "0"));
            if (Myholdelement == 1) 
	        items.Add(7022, 7, 22, "Head message", "Text", 0, ppbar1.IndexOf(ElementLabelType.eltText));
            Myholdelement = Convert.ToInt32(cfg.IniReadValue("Text", "Text11", "0"));
            if (Myholdelement == 1) 
	        items.Add(7023, 7, 23, "Tail message", "Text", 0, ppbar1.IndexOf(ElementLabelType.eltText));
            if (Pub.CurrentlyLanguageId == 0)
            {
                Myholdelement = Convert.ToInt32(cfg.IniReadValue("Text", "Text12", "0"));
                if (Myholdelement == 1)
                {
                    items.Add(7024, 7, 24, "Country of origin", "Text", 0, ppbar1.IndexOf(ElementLabelType.eltText));
                }

                Myholdelement = Convert.ToInt32(cfg.IniReadValue("Text", "Text13", "0"));//备注1
                if (Myholdelement == 1)
                {
                    items.Add(7041, 7, 44, "Message 1", "Text", 0, ppbar1.IndexOf(ElementLabelType.eltText));
                }

                Myholdelement = Convert.ToInt32(cfg.IniReadValue("Text", "Text14", "0"));//备注2
                if (Myholdelement == 1)
                {
                    items.Add(7042, 7, 45, "Message 2", "Text", 0, ppbar1.IndexOf(ElementLabelType.eltText));
                }

               // Item 7044 has no switch and is added whenever the language id is 0.
               items.Add(7044, 7, 47, "Departmentname", "Name", 0, ppbar1.IndexOf(ElementLabelType.eltText));
            }
           
            
            //项目选择
            items = Add(ElementLabelType.eltMltOther, "Other text", 6, 0); 
            // The Other text group always holds exactly one item, 7031, with the ldoText data
            // option; no label.ini key controls it.
            items.Add(7031, 7, 255, "Text", "Text", 0, ppbar1.IndexOf(ElementLabelType.eltMltOther), true, 50, 30, LabelDataOption.ldoText, true);
           

            //图片
            items = Add(ElementLabelType.eltImage, "Image", 6, 0);  
            // The image group always has item 8001. Its second argument comes from
            // OptionD.termsImage rather than a literal, and it uses the ldoImage data option.
            items.Add(8001, (int)OptionD.termsImage, 1, "backImage", "backImage", 0, ppbar1.IndexOf(ElementLabelType.eltImage), true, 50, 30, LabelDataOption.ldoImage, true);

            // The nutrition group exists only for language ids 1 and 2. For other ids this list
            // has one group fewer, and IndexOfName finds no entry for its type.
            if (Pub.CurrentlyLanguageId == 1 || Pub.CurrentlyLanguageId == 2)
            {
                items = Add(ElementLabelType.eltNutrition, "Nutrition", 7, 0);  
                inifiles cfgie = new inifiles(Application.StartupPath + @"\ini\label.ini");
                Myholdelement = Convert.ToInt32(cfgie.IniReadValue("Nutrition", "Nutrition0", "0"));
                if (Myholdelement == 1) 
	            items.Add(9001, 10, 1, "Nutritional", "ABC", 0, ppbar1.IndexOf(ElementLabelType.eltNutrition)); 
            }


            //文本码
            items = Add(ElementLabelType.eltTextCode, "TextCode", 6, 0);
            inifiles cfgie1 = new inifiles(Application.StartupPath + @"\ini\label.ini");
            Myholdelement = Convert.ToInt32(cfgie1.IniReadValue("TextCode", "TextCode0", "0"));
            if (Myholdelement == 1) 
	        items.Add(9101, 9, 1, "LFCode", "10010000", 0, ppbar1.IndexOf(ElementLabelType.eltTextCode));
            Myholdelement = Convert.ToInt32(cfgie1.IniReadValue("TextCode", "TextCode1", "0"));
            if (Myholdelement == 1)
	        items.Add(9102, 9, 2, "Code", "10010010", 0, ppbar1.IndexOf(ElementLabelType.eltTextCode));
            Myholdelement = Convert.ToInt32(cfgie1.IniReadValue("TextCode", "TextCode2", "0"));
            if (Myholdelement == 1) 
	        items.Add(9106, 9, 6, "BarCode1", "1001000000000", 0, ppbar1.IndexOf(ElementLabelType.eltTextCode));
            Myholdelement = Convert.ToInt32(cfgie1.IniReadValue("TextCode", "TextCode3", "0"));
            if (Myholdelement == 1) 
	        items.Add(9107, 9, 7, "BarCode2", "1001000000000", 0, ppbar1.IndexOf(ElementLabelType.eltTextCode));
            Myholdelement = Convert.ToInt32(cfgie1.IniReadValue("TextCode", "TextCode4", "0"));
            if (Myholdelement == 1) 
	        items.Add(9103, 9, 3, "PCode", "100100", 0, ppbar1.IndexOf(ElementLabelType.eltTextCode));

            
            // Items 9201 to 9206 are switch-controlled, while 9209 and 9210 are added
            // unconditionally, so this group is never empty.
            items = Add(ElementLabelType.eltHardwareInfo, "hardware info", 6, 0);
            inifiles cfgie2 = new inifiles(Application.StartupPath + @"\ini\label.ini");
            Myholdelement = Convert.ToInt32(cfgie2.IniReadValue("hardware info", "hardware info0", "0"));
            if (Myholdelement == 1) 
	        items.Add(9201, 11, 1, "以太网ip", "192.168.001.001", 0, ppbar1.IndexOf(ElementLabelType.eltHardwareInfo));
            Myholdelement = Convert.ToInt32(cfgie2.IniReadValue("hardware info", "hardware info1", "0"));
            if (Myholdelement == 1) 
	        items.Add(9203, 11, 3, "机器号", "1234567891234", 0, ppbar1.IndexOf(ElementLabelType.eltHardwareInfo));
            Myholdelement = Convert.ToInt32(cfgie2.IniReadValue("hardware info", "hardware info2", "0"));
            if (Myholdelement == 1) 
	        items.Add(9204, 11, 4, "店内机器号", "123", 0, ppbar1.IndexOf(ElementLabelType.eltHardwareInfo));
            Myholdelement = Convert.ToInt32(cfgie2.IniReadValue("hardware info", "hardware info3", "0"));
            if (Myholdelement == 1) 
	        items.Add(9206, 11, 6, "当前标签号", "12", 0, ppbar1.IndexOf(ElementLabelType.eltHardwareInfo));
            items.Add(9209, 11, 9, "zoneMachineNumber", "a12", 0, ppbar1.IndexOf(ElementLabelType.eltHardwareInfo));
            items.Add(9210, 11, 10, "以太网IP末尾", "123", 0, ppbar1.IndexOf(ElementLabelType.eltHardwareInfo));
            

            //老标签条形码部分
            items = Add(ElementLabelType.eltOLDLabel1, "Code", 8, 0, LabelVersion.lvOLDLabel);

            // The old-label groups have no label.ini switches. Every item from 90000 to 90031 is
            // added on each construction, and each of these groups is tagged lvOLDLabel through
            // the private Add.
            items.Add(90000, 0, 0, "", "", 0, ppbar1.IndexOf(ElementLabelType.eltOLDLabel1), false, 233, 50, LabelDataOption.ldoNULL, false);
            // Old-label items pass 0 as their third argument, whereas in the newer groups that
            // value rises within a group. The barcode entries 90000 and 90001 pass false where the
            // other old-label items pass true.
            items.Add(90001, 1, 0, "Barcode", "20365821000023532", 0, ppbar1.IndexOf(ElementLabelType.eltOLDLabel1), false, 233, 50);

            items.Add(90002, 10, 0, "LFCode", "123456", 0, ppbar1.IndexOf(ElementLabelType.eltOLDLabel1), true, 50, 30);
            items.Add(90003, 15, 0, "Number", "1234567890", 0, ppbar1.IndexOf(ElementLabelType.eltOLDLabel1), true, 50, 30);
            items.Add(90004, 16, 0, "Ascend", "Code:123456", 0, ppbar1.IndexOf(ElementLabelType.eltOLDLabel1), true, 50, 30);
            items.Add(90005, 17, 0, "Salenub", "1", 0, ppbar1.IndexOf(ElementLabelType.eltOLDLabel1), true, 50, 30);
            items.Add(90006, 27, 0, "Clerknum", "No.1", 0, ppbar1.IndexOf(ElementLabelType.eltOLDLabel1), true, 50, 30);

            //文本信息
            items = Add(ElementLabelType.eltOLDLabel2, "Name", 9, 0, LabelVersion.lvOLDLabel);

            items.Add(90007, 2, 0, "Name", "Apple", 0, ppbar1.IndexOf(ElementLabelType.eltOLDLabel2), true, 50, 30);
            items.Add(90008, 8, 0, "Message1", "ABC", 0, ppbar1.IndexOf(ElementLabelType.eltOLDLabel2), true, 50, 30);
            items.Add(90009, 9, 0, "Message2", "ABC", 0, ppbar1.IndexOf(ElementLabelType.eltOLDLabel2), true, 50, 30);
            items.Add(90010, 11, 0, "Head", "Head", 0, ppbar1.IndexOf(ElementLabelType.eltOLDLabel2), true, 50, 30);
            items.Add(90011, 12, 0, "Bottom", "Bottom", 0, ppbar1.IndexOf(ElementLabelType.eltOLDLabel2), true, 50, 30);


            // Item 90031 goes into the name group with the ldoText option and a true last
            // argument, the same shape as the newer Other text item 7031.
            items.Add(90031, 240, 0, "Other text", "Text", 0, ppbar1.IndexOf(ElementLabelType.eltOLDLabel2), true, 50, 30, LabelDataOption.ldoText, true);

            //金额信息
            items = Add(ElementLabelType.eltOLDLabel3, "Price", 10, 0, LabelVersion.lvOLDLabel);

            items.Add(90012, 3, 0, "Unit Price", "99.99", 0, ppbar1.IndexOf(ElementLabelType.eltOLDLabel3), true, 50, 30);
            items.Add(90013, 5, 0, "Price", "99.99", 0, ppbar1.IndexOf(ElementLabelType.eltOLDLabel3), true, 50, 30);
            items.Add(90014, 14, 0, "UnitPriceRebate", "99.99", 0, ppbar1.IndexOf(ElementLabelType.eltOLDLabel3), true, 50, 30);
            items.Add(90015, 13, 0, "Rebate", "10", 0, ppbar1.IndexOf(ElementLabelType.eltOLDLabel3), true, 50, 30);

            //重量信息
            items = Add(ElementLabelType.eltOLDLabel4, "Weight", 11, 0, LabelVersion.lvOLDLabel);

            items.Add(90016, 4, 0, "Weight", "1.000Kg", 0, ppbar1.IndexOf(ElementLabelType.eltOLDLabel4), true, 50, 30);
            items.Add(90017, 19, 0, "Tare", "1.000Kg", 0, ppbar1.IndexOf(ElementLabelType.eltOLDLabel4), true, 50, 30);
            items.Add(90018, 20, 0, "Gross", "1.000Kg", 0, ppbar1.IndexOf(ElementLabelType.eltOLDLabel4), true, 50, 30);
            // Besides 90000, items 90019 and 90029 are the only old-label items that pass ldoNULL
            // and false as their final arguments.
            items.Add(90019, 21, 0, "Infortep", "1.000Kg", 0, ppbar1.IndexOf(ElementLabelType.eltOLDLabel4), true, 50, 30, LabelDataOption.ldoNULL, false);
            items.Add(90020, 22, 0, "IceWeight", "1.000Kg", 0, ppbar1.IndexOf(ElementLabelType.eltOLDLabel4), true, 50, 30);
            items.Add(90021, 28, 0, "NetWeight", "1.000Kg", 0, ppbar1.IndexOf(ElementLabelType.eltOLDLabel4), true, 50, 30);

            //日期时间信息
            items = Add(ElementLabelType.eltOLDLabel5, "Date", 12, 0, LabelVersion.lvOLDLabel);
            items.Add(90022, 6, 0, "Valid Date", "2012-01-01", 0, ppbar1.IndexOf(ElementLabelType.eltOLDLabel5), true, 50, 30);
            items.Add(90023, 7, 0, "Package Date", "2012-01-01", 0, ppbar1.IndexOf(ElementLabelType.eltOLDLabel5), true, 50, 30);
            items.Add(90024, 18, 0, "Date", "2012-01-01", 0, ppbar1.IndexOf(ElementLabelType.eltOLDLabel5), true, 50, 30);
            items.Add(90025, 29, 0, "ProductionDate", "2012-01-01", 0, ppbar1.IndexOf(ElementLabelType.eltOLDLabel5), true, 50, 30);
            items.Add(90026, 23, 0, "AvaTime", "00:00", 0, ppbar1.IndexOf(ElementLabelType.eltOLDLabel5), true, 50, 30);
            items.Add(90027, 24, 0, "PackTime", "00:00", 0, ppbar1.IndexOf(ElementLabelType.eltOLDLabel5), true, 50, 30);

            items.Add(90028, 25, 0, "Shelflife", "5/Day", 0, ppbar1.IndexOf(ElementLabelType.eltOLDLabel5), true, 50, 30);
            items.Add(90029, 26, 0, "fabricateDate", "5/Day", 0, ppbar1.IndexOf(ElementLabelType.eltOLDLabel5), true, 50, 30, LabelDataOption.ldoNULL, false);


            //图片信息
            items = Add(ElementLabelType.eltOLDLabel6, "Image", 13, 0, LabelVersion.lvOLDLabel);

            // The trace image item 90030 is the only item of the last old-label group. It uses the
            // ldoImage option like the newer backImage item 8001.
            items.Add(90030, 30, 0, "traceImage", "", 0, ppbar1.IndexOf(ElementLabelType.eltOLDLabel5), true, 50, 30, LabelDataOption.ldoImage, true);

        }
    }
}
