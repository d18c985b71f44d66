/*
 * Exercises the label library. Element is the catalogue of label items, built from ini/label.ini
 * switches, the language id and the language file. The tests also cover the font and resize-handle
 * drawing helpers, the byte packing QuanotraEncoding does for the scale, and the Pub helpers for
 * grid layouts, language files, control states, exports and the MachineManger table. Several tests
 * edit ini/label.ini, system.ini or Language/English.lan through a KeptFile opened in a using
 * block. They also set static Pub state such as CurrentlyLanguageId and the language option, which
 * other tests then read.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DALSQL;
using LS2.Class;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Element reads its catalogue when it is constructed, so every change to label.ini or to
    /// Pub.CurrentlyLanguageId below is followed by a fresh new Element() before it is checked.
    /// </summary>
    public class CatalogueTests
    {
        [Fact]
        public void CatalogueFollowsSwitchesAndLanguageId()
        {
            // label.ini is edited below through FullPath. system.ini is wrapped as well because
            // the language id is changed inside this block.
            using (KeptFile label = new KeptFile("ini/label.ini"))
            using (new KeptFile("system.ini"))
            {
                Element all = new Element();
                Assert.Equal("Barcode(1)", all.IndexOf(1001).Caption);
                Assert.Equal(ElementLabelType.eltBarcode, all.IndexOfItems(1001).Type);
                // IndexOfItems returns the group that holds an item id, so id 2001 yields the very
                // eltWeight group object that IndexOfName finds.
                Assert.Same(all.IndexOfName("eltWeight"), all.IndexOfItems(2001));
                Assert.Equal(LabelVersion.lvOLDLabel, all.IndexOfName("eltOLDLabel3").LVersion);
                // An unknown id gives null from both lookups rather than throwing.
                Assert.Null(all.IndexOf(424242));
                Assert.Null(all.IndexOfItems(424242));
                // eltNutrition is absent under the language id in effect here. Once the id is set
                // to 1 further down, it appears with item 9001.
                Assert.Null(all.IndexOfName("eltNutrition"));
                Assert.NotNull(all.IndexOf(7044));
                // Item 4001 carries a date format, YYYYMMDD as read here.
                Assert.Equal(DateFormatOption.YYYYMMDD, all.IndexOf(4001).DateFormat);

                // Switch keys pair with ids: Barcode0 governs 1001 and Weight1 governs 2002.
                // Writing 0 and 2 to them hides exactly those two, while 2001 stays.
                new inifiles(label.FullPath).IniWriteValue("Barcode", "Barcode0", "0");
                new inifiles(label.FullPath).IniWriteValue("Weight", "Weight1", "2");
                Element off = new Element();
                Assert.Null(off.IndexOf(1001));
                Assert.Null(off.IndexOf(2002));
                Assert.NotNull(off.IndexOf(2001));

                // Language id 4 drops some items by id, here 1017, 3005 and 7044, while 3008
                // stays. A new Element is needed to see the change.
                Pub.CurrentlyLanguageId = 4;
                Element four = new Element();
                Assert.Null(four.IndexOf(1017));
                Assert.Null(four.IndexOf(3005));
                Assert.NotNull(four.IndexOf(3008));
                Assert.Null(four.IndexOf(7044));

                Pub.CurrentlyLanguageId = 1;
                Assert.NotNull(new Element().IndexOfName("eltNutrition").Find(x => x.Id == 9001));

                // Removing the Barcode1= line altogether also hides id 1002, so a missing switch
                // counts as off.
                File.WriteAllLines(label.FullPath, Array.FindAll(File.ReadAllLines(label.FullPath), l => !l.StartsWith("Barcode1=")));
                Assert.Null(new Element().IndexOf(1002));

                // A switch value that is not a whole number makes the constructor throw
                // FormatException instead of being read as on or off.
                new inifiles(label.FullPath).IniWriteValue("Price", "Price0", "yes");
                Assert.Throws<FormatException>(() => new Element());
            }
        }

        [Fact]
        public void GroupPositionsRoundTripAndUnknownLinesAreSkipped()
        {
            string file = Path.GetTempFileName();
            Element saved = new Element();
            ElementItems weight = saved.IndexOfName("eltWeight");
            weight.Row = 7; weight.Index = 2; weight.X = 10; weight.Y = 20;
            saved.SaveToFile(file);
            // SaveToFile writes lines of a group name and four numbers. The appended line names a
            // group the catalogue does not have.
            File.AppendAllText(file, "eltNoSuchGroup,1,2,3,4\r\n");

            Element loaded = new Element();
            // LoadFormFile copies Row, Index, X and Y back onto the group of the same name and
            // skips a name it does not know, so the group count is unchanged.
            loaded.LoadFormFile(file);
            ElementItems back = loaded.IndexOfName("eltWeight");
            Assert.Equal(new[] { 7, 2, 10, 20 }, new[] { back.Row, back.Index, back.X, back.Y });
            Assert.Equal(saved.Count, loaded.Count);

            // A field that is not a number makes the load throw FormatException.
            File.WriteAllText(file, "eltWeight,1,x,3,4\r\n");
            Assert.Throws<FormatException>(() => loaded.LoadFormFile(file));
            File.Delete(file);
        }

        [Fact]
        public void LanguageCaptionsReplaceDefaultsButNotWithBlanks()
        {
            using (KeptFile lan = new KeptFile("Language/English.lan"))
            {
                // A caption made only of spaces does not replace the default, so item 2002 still
                // reads Tare.
                new inifiles(lan.FullPath).IniWriteValue("Element", "2002", "   ");
                Element element = new Element();
                // LoadLanguage runs after construction and sets captions both on single items and
                // on groups, which are looked up here by name.
                element.LoadLanguage();
                Assert.Equal("Net weight", element.IndexOf(2001).Caption);
                Assert.Equal("Tare", element.IndexOf(2002).Caption);
                Assert.Equal("Hardware info", element.IndexOfName("eltHardwareInfo").Caption);
                Assert.Equal("Code", element.IndexOfName("eltOLDLabel1").Caption);
            }
        }
    }

    /// <summary>
    /// Checks that font cells scale item sizes and that the eight resize handles draw and report
    /// hits.
    /// </summary>
    public class LabelDrawingTests
    {
        [Fact]
        public void FontSizesComeFromTheLanguageFile()
        {
            // fo1 is expected as a 12 by 24 cell. GetWidth and GetHeight turn a pixel size into a
            // count for a font: 100 pixels give 8 for fo1 but 0 for fo15, even though fo15 is 8
            // wide.
            LabelFontDef def = new LabelFontDef();
            Assert.Equal(12, def.GetFont(FontOption.fo1).width);
            Assert.Equal(24, def.GetFont(FontOption.fo1).height);
            Assert.Equal(8, def.GetWidth(FontOption.fo1, 100));
            Assert.Equal(1, def.GetHeight(FontOption.fo1, 5));
            Assert.Equal(8, def.GetFont(FontOption.fo15).width);
            Assert.Equal(0, def.GetWidth(FontOption.fo15, 100));
        }

        [Fact]
        public void ItemsAreSizedToTheirDrawingWithFontMinimumAndRotation()
        {
            LabelFontDef def = new LabelFontDef();
            int w = 0, h = 0;
            // A one-character text at fo1 with no rotation sizes the item to exactly one 12 by 24
            // cell.
            def.AdjustFont(FontOption.fo1, "A", LabelEddy.Eddy0, ref w, ref h);
            Assert.Equal(12, w);
            Assert.Equal(24, h);

            // Starting from 500 by 500, a long caption shrinks the width to fit the text but keeps
            // it wider than one cell.
            int lw = 500, lh = 500;
            def.AdjustFont(FontOption.fo1, "A much longer caption", LabelEddy.Eddy0, ref lw, ref lh);
            Assert.True(lw > 12 && lw < 500);
            int rw = 0, rh = 0;
            // Eddy270 gives the same size with width and height swapped.
            def.AdjustFont(FontOption.fo1, "A much longer caption", LabelEddy.Eddy270, ref rw, ref rh);
            Assert.Equal(new[] { lh, lw }, new[] { rw, rh });

            int qw = 0, qh = 0;
            // AdjustQRCode makes the width at least 21, the module count of the smallest QR
            // symbol, and the height one more than the width.
            def.AdjustQRCode(ref qw, ref qh);
            Assert.True(qw >= 21);
            Assert.Equal(qw + 1, qh);
        }

        [Fact]
        public void ResizeHandlesAreDrawnAndHitTested()
        {
            labelcorneritems handles = new labelcorneritems();
            // Before any handle has been drawn, no point reports a hit.
            Assert.Null(handles.InRect(new Point(0, 0)));
            using (Bitmap bmp = new Bitmap(40, 40))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                // execute draws a square of the given side with its corner at x, y. The handle
                // drawn with last argument 1 is expected in LightGray and the one drawn with 0 in
                // GreenYellow.
                handles.Items(0).execute(10, 10, 6, g, 1);
                handles.Items(7).execute(20, 20, 6, g, 0);
                handles.Items(1).execute(12, 12, 6, g, 0);
                Assert.Equal(Color.LightGray.ToArgb(), bmp.GetPixel(11, 11).ToArgb());
                Assert.Equal(Color.GreenYellow.ToArgb(), bmp.GetPixel(22, 22).ToArgb());
            }
            // Point 13,13 lies inside both the square at 10,10 and the one at 12,12 and reports
            // Index 1. Point 17,17, inside only the second square, reports Index 2.
            Assert.Equal(1, handles.InRect(new Point(13, 13)).Index);
            // Handle 7 at 20,20 carries the diagonal SizeNWSE cursor. Point 26,26, at 20 plus the
            // six-pixel side, falls outside it.
            Assert.Equal(Cursors.SizeNWSE, handles.InRect(new Point(25, 25)).Cr);
            Assert.Equal(2, handles.InRect(new Point(17, 17)).Index);
            Assert.Null(handles.InRect(new Point(26, 26)));
        }
    }

    /// <summary>
    /// Checks how values are packed into the byte layouts the scale uses and read back.
    /// </summary>
    public class ScaleEncodingTests
    {
        /// <summary>
        /// Pack and Unpack run ConvertData at offset 0 over the whole buffer, one filling buf from
        /// value and the other filling value from buf. idec is the number of decimals, and both
        /// helpers require a true result.
        /// </summary>
        private static byte[] Pack(DataType type, object value, int count, int idec)
        {
            byte[] buf = new byte[count];
            Assert.True(new QuanotraEncoding().ConvertData(ConvertType.ctDATATOBUFFER, type, ref value, ref buf, 0, count, idec));
            return buf;
        }

        private static object Unpack(DataType type, byte[] buf, int idec)
        {
            object value = null;
            Assert.True(new QuanotraEncoding().ConvertData(ConvertType.CTBUFFERTODATA, type, ref value, ref buf, 0, buf.Length, idec));
            return value;
        }

        [Fact]
        public void ValuesPackToScaleBytesAndBack()
        {
            // dtBIN is big-endian two's complement: 300 is 0x012C and -300 is 0xFED4. With two
            // decimals, 1.13 is scaled to 113, which is 0x71.
            Assert.Equal(new byte[] { 0x01, 0x2C }, Pack(DataType.dtBIN, 300, 2, 0));
            Assert.Equal(new byte[] { 0xFE, 0xD4 }, Pack(DataType.dtBIN, -300, 2, 0));
            Assert.Equal(new byte[] { 0x00, 0x71 }, Pack(DataType.dtBIN, 1.13, 2, 2));
            // 12.345 packed with two decimals comes back as 12.34.
            Assert.Equal(12.34, (double)Unpack(DataType.dtBIN, Pack(DataType.dtBIN, 12.345, 3, 2), 2), 6);
            // dtBCD puts two digits in each byte and pads on the left with zero bytes. Unpacking
            // returns every digit, leading zeros included, so 00 12 34 reads as 001234.
            Assert.Equal(new byte[] { 0x00, 0x12, 0x34 }, Pack(DataType.dtBCD, "1234", 3, 0));
            Assert.Equal("001234", Unpack(DataType.dtBCD, new byte[] { 0x00, 0x12, 0x34 }, 0));
            // dtBCDE is expected to pack 0012 as 00 FF 12 and to read 00 01 23 back as 123,
            // without leading zeros.
            Assert.Equal(new byte[] { 0x00, 0xFF, 0x12 }, Pack(DataType.dtBCDE, "0012", 3, 0));
            Assert.Equal("123", Unpack(DataType.dtBCDE, new byte[] { 0x00, 0x01, 0x23 }, 0));
            // dtASC drops the surrounding spaces and fills the rest with zero bytes. On reading, a
            // 0xFF byte comes back as a NUL character.
            Assert.Equal(new byte[] { 0x41, 0x42, 0, 0 }, Pack(DataType.dtASC, " AB ", 4, 0));
            Assert.Equal("A\0\0", Unpack(DataType.dtASC, new byte[] { 0x41, 0xFF, 0 }, 0));
            DateTime day = new DateTime(2024, 12, 13, 14, 5, 0);
            // Dates pack as BCD, so 13 December 2024 becomes 24 12 13 and the time 14:05 becomes
            // 14 05. Unpacking a date gives midnight of that day.
            Assert.Equal(new byte[] { 0x24, 0x12, 0x13 }, Pack(DataType.dtDATE, day, 3, 0));
            Assert.Equal(day.Date, Unpack(DataType.dtDATE, new byte[] { 0x24, 0x12, 0x13 }, 0));
            Assert.Equal(new byte[] { 0x14, 0x05 }, Pack(DataType.dtTIME, day, 2, 0));
            // A six-byte dtDATETIME also holds the century, as in 20 24 12 13 14 05, while five
            // bytes drop it. Both forms unpack to the same minute.
            Assert.Equal(new byte[] { 0x20, 0x24, 0x12, 0x13, 0x14, 0x05 }, Pack(DataType.dtDATETIME, day, 6, 0));
            DateTime stamp = new DateTime(2031, 7, 9, 21, 47, 0);
            Assert.Equal(new byte[] { 0x31, 0x07, 0x09, 0x21, 0x47 }, Pack(DataType.dtDATETIME, stamp, 5, 0));
            Assert.Equal(stamp, Unpack(DataType.dtDATETIME, Pack(DataType.dtDATETIME, stamp, 5, 0), 0));
            Assert.Equal(stamp, Unpack(DataType.dtDATETIME, Pack(DataType.dtDATETIME, stamp, 6, 0), 0));
            // Unpacking dtTIME yields the hour and minute with seconds at 0.
            DateTime time = (DateTime)Unpack(DataType.dtTIME, new byte[] { 0x14, 0x05 }, 0);
            Assert.Equal(new[] { 14, 5, 0 }, new[] { time.Hour, time.Minute, time.Second });
        }

        [Fact]
        public void BadInputIsRefusedOrThrows()
        {
            object value = "1";
            byte[] buf = new byte[2];
            // An unknown ConvertType value, 9 here, makes ConvertData return false rather than
            // throw.
            Assert.False(new QuanotraEncoding().ConvertData((ConvertType)9, DataType.dtBCD, ref value, ref buf, 0, 2, 0));
            // 0x1A is not a valid BCD byte, so unpacking it as a date throws FormatException.
            // Packing a date from a string throws InvalidCastException.
            Assert.Throws<FormatException>(() => Unpack(DataType.dtDATE, new byte[] { 0x1A, 0x01, 0x01 }, 0));
            Assert.Throws<InvalidCastException>(() => Pack(DataType.dtDATE, "2024-01-01", 3, 0));
        }

        [Fact]
        public void HiAndLoSplitSixteenBits()
        {
            QuanotraEncoding enc = new QuanotraEncoding();
            Assert.Equal(0x12, enc.Hi((ushort)0x1234));
            Assert.Equal(0x34, enc.Lo((ushort)0x1234));
            // Hi and Lo take bits 8 to 15 and bits 0 to 7. For 0x12345 the 1 above sixteen bits is
            // dropped, so Hi is 0x23 and Lo is 0x45.
            Assert.Equal(0x23, enc.Hi(0x12345));
            Assert.Equal(0x45, enc.Lo(0x12345));
        }
    }

    public class PubTests
    {
        /// <summary>
        /// A grid with two bound columns, one hidden column and no new-row placeholder, shared by
        /// the layout and export tests.
        /// </summary>
        private static DataGridView Grid()
        {
            DataGridView grid = new DataGridView();
            grid.AllowUserToAddRows = false;
            grid.Columns.Add("code", "Code");
            grid.Columns.Add("name", "Name");
            grid.Columns.Add("hidden", "Hidden");
            grid.Columns[0].DataPropertyName = "ItemCode";
            grid.Columns[1].DataPropertyName = "Name1";
            grid.Columns[2].Visible = false;
            return grid;
        }

        [Fact]
        public void GridColumnWidthsAreSavedAndRestored()
        {
            DataGridView grid = Grid();
            grid.Columns[0].Width = 77;
            grid.Columns[1].Width = 55;
            // The widths go to test.grid in the Config folder, found again through
            // engendertmpfile. The appended line names a column the grid lacks.
            Pub.SaveGridConfig(grid, "test.grid");
            File.AppendAllText(Pub.engendertmpfile("Config", "test.grid"), "gone,40\r\n");
            grid.Columns[0].Width = 10;
            // Loading restores 77 and 55 and ignores the unknown column.
            Pub.LoadGridConfig(grid, "test.grid");
            Assert.Equal(77, grid.Columns[0].Width);
            Assert.Equal(55, grid.Columns[1].Width);

            // With no saved file, the widths are left as they were.
            Pub.LoadGridConfig(grid, "never.saved");
            Assert.Equal(77, grid.Columns[0].Width);
            File.Delete(Pub.engendertmpfile("Config", "test.grid"));
        }

        [Fact]
        public void LanguageIdAndCurrentFileFollowSystemIniAndOption()
        {
            using (new KeptFile("system.ini"))
            {
                // With system.ini as it stands, the id is 0 and the file is English.lan. loPLU
                // switches to English_PLU.lan.
                Assert.Equal(0, Pub.CurrentlyLanguageId);
                Assert.EndsWith("English.lan", Pub.CurrentlyLanguage);
                Pub.SetLanguageOption(LanguageOption.loPLU);
                Assert.EndsWith("English_PLU.lan", Pub.CurrentlyLanguage);
                Pub.SetLanguageOption(LanguageOption.loLabel);
                // Id 7 is expected to give no language file name at all.
                Pub.CurrentlyLanguageId = 7;
                Assert.Equal(7, Pub.CurrentlyLanguageId);
                Assert.Equal("", Pub.CurrentlyLanguage);
            }
        }

        [Fact]
        public void TextConversionsDefaultsAndNumbers()
        {
            // converttostringrn turns a comma and a space into CR LF. converttostringenter turns
            // CR LF into #13 and converttostringrntt turns it back. converttostringdot turns CR LF
            // into a comma.
            Assert.Equal("a\r\nb", Pub.converttostringrn("a, b"));
            Assert.Equal("a#13b", Pub.converttostringenter("a\r\nb"));
            Assert.Equal("a\r\nb", Pub.converttostringrntt("a#13b"));
            Assert.Equal("a,b", Pub.converttostringdot("a\r\nb"));
            Assert.Equal("'x'", Pub.QuotedStr("x"));
            // GetDefIntVal and GetDefFloatVal return the text when it parses and "0" otherwise.
            Assert.Equal("12", Pub.GetDefIntVal("12"));
            Assert.Equal("0", Pub.GetDefIntVal("1x"));
            Assert.Equal("0", Pub.GetDefFloatVal("x"));
            Assert.True(Pub.IsNum("12"));
            Assert.False(Pub.IsNum("abc"));
        }

        [Fact]
        public void ControlsAreEnabledByModeAndTags()
        {
            Panel panel = new Panel();
            TextBox plain = new TextBox();
            TextBox key = new TextBox { Tag = "1" };
            Button never = new Button { Tag = "2" };
            CheckBox always = new CheckBox { Tag = "99" };
            Label label = new Label { Enabled = false };
            GroupBox skipped = new GroupBox { Tag = "99" };
            TextBox inside = new TextBox { Enabled = false };
            skipped.Controls.Add(inside);
            // Tag 1 is enabled only in append mode and is greyed with InactiveCaption otherwise.
            // Tag 2 stays disabled in edit and append. Tag 99 stays enabled in every mode tried.
            panel.Controls.AddRange(new Control[] { plain, key, never, always, label, skipped });

            // In edit mode an untagged input is enabled. The label stays disabled, and the text
            // box inside the GroupBox tagged 99 is not turned on the way plain is.
            Pub.IsControlsEanbled(panel, ControlOption.coEdit);
            Assert.Equal(new[] { true, false, false, true, false, false },
                new[] { plain.Enabled, key.Enabled, never.Enabled, always.Enabled, label.Enabled, inside.Enabled });
            Assert.Equal(SystemColors.InactiveCaption, key.BackColor);

            Pub.IsControlsEanbled(panel, ControlOption.coAppend);
            Assert.True(key.Enabled);
            Assert.Equal(SystemColors.Window, key.BackColor);
            Assert.False(never.Enabled);

            // Browse disables untagged inputs and Tag 1 alike but leaves Tag 99 enabled.
            Pub.IsControlsEanbled(panel, ControlOption.coBrowse);
            Assert.Equal(new[] { false, false, true }, new[] { plain.Enabled, key.Enabled, always.Enabled });
        }

        [Fact]
        public void GridIsExportedToTextAndSpreadsheet()
        {
            string dir = Path.Combine(Path.GetTempPath(), "ls2export");
            Directory.CreateDirectory(dir);
            DataGridView grid = Grid();
            // An empty grid returns true yet writes no file.
            Assert.True(Pub.SaveText(Path.Combine(dir, "empty.txt"), grid));
            Assert.False(File.Exists(Path.Combine(dir, "empty.txt")));

            grid.Rows.Add("A1", "Elma", "x");
            grid.Rows.Add("B2", "Armut & co", "y");
            // The null cell becomes an empty field and the hidden column is left out. Turning on
            // AllowUserToAddRows adds a placeholder row that is not exported.
            grid.Rows.Add("C3", null, "z");
            grid.AllowUserToAddRows = true;
            Pub.SaveText(Path.Combine(dir, "rows.txt"), grid);
            Assert.Equal(new[] { "A1\tElma", "B2\tArmut & co", "C3\t" }, File.ReadAllLines(Path.Combine(dir, "rows.txt")));

            // A .xls name makes SaveText first write a .txt of the same name, headed by the
            // DataPropertyName values, then turn it into the spreadsheet through _ExportFileToXls,
            // which escapes the &.
            Pub.SaveText(Path.Combine(dir, "sheet.xls"), grid);
            Assert.Equal("ItemCode\tName1", File.ReadAllLines(Path.Combine(dir, "sheet.txt"))[0]);
            string xls = File.ReadAllText(Path.Combine(dir, "sheet.xls"));
            Assert.Contains("<Row><Cell><Data ss:Type=\"String\">B2</Data></Cell><Cell><Data ss:Type=\"String\">Armut &amp; co</Data></Cell></Row>", xls);
            Directory.Delete(dir, true);
        }

        [Fact]
        public void DevicesAndQueryTextComeFromMachineManger()
        {
            // With the database file deleted, RefreshDevice finds no device. The MachineManger
            // table exists by the time of the insert below.
            File.Delete(DbClass.DatabaseFile);
            Pub.RefreshDevice();
            Assert.Empty(Pub.device1);
            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + DbClass.DatabaseFile))
            {
                conn.Open();
                new SQLiteCommand("INSERT INTO MachineManger(machineid,host,port,mode,Nickname,State) VALUES (3,'127.0.0.1',5001,1,'Kasa',2)", conn).ExecuteNonQuery();
            }
            Pub.RefreshDevice();
            // mode 1 maps to doCOM and State 2 to dtoOK. baudrate is not set by the insert and
            // reads 0.
            device d = Assert.Single(Pub.device1);
            Assert.Equal("127.0.0.1", d.host);
            Assert.Equal(deviceoption.doCOM, d.mode);
            Assert.Equal(devicestatusoption.dtoOK, d.State);
            Assert.Equal(0, d.baudrate);

            string file = Path.GetTempFileName();
            // SaveTxt writes each row of the query with every field followed by a tab and no
            // header line.
            Pub.SaveTxt(file, "select machineid,host,Nickname from MachineManger");
            Assert.Equal(new[] { "3\t127.0.0.1\tKasa\t" }, File.ReadAllLines(file));
            File.Delete(file);
            File.Delete(DbClass.DatabaseFile);
        }
    }

    public class PropertyGridTests
    {
        /// <summary>
        /// Printed names keys for its caption and description and uses the yes/no converter. Other
        /// names a key the language file does not have.
        /// </summary>
        private class Sample
        {
            [SRDisplayName("Visible"), SRDescription("VisibleDesc"), TypeConverter(typeof(PropertyGridBoolItem))]
            public int Printed { get; set; }

            [SRDisplayName("NoSuchKey")]
            public int Other { get; set; }
        }

        [Fact]
        public void NamesDescriptionsAndYesNoComeFromTheLanguageFile()
        {
            using (KeptFile lan = new KeptFile("Language/English.lan"))
            {
                new inifiles(lan.FullPath).IniWriteValue("SystemString", "Yes", "Evet");
                new inifiles(lan.FullPath).IniWriteValue("SR", "Visible", "Yazdırılır");
                // SetLanguageOption runs after the file is edited, so the new Yes and Visible
                // strings are in effect when the descriptors are built.
                Pub.SetLanguageOption(LanguageOption.loLabel);
                PropertyDescriptorCollection props = TypeDescriptor.GetProperties(typeof(Sample));
                Assert.Equal("Yazdırılır", props["Printed"].DisplayName);
                Assert.Equal("Whether the item is printed", props["Printed"].Description);
                // A missing key falls back to the property name.
                Assert.Equal("Other", props["Other"].DisplayName);

                // The converter shows 1 with the localized Yes and 0 as No, parses No back to 0
                // and offers two standard values.
                TypeConverter conv = props["Printed"].Converter;
                Assert.Equal("Evet", conv.ConvertToString(1));
                Assert.Equal("No", conv.ConvertToString(0));
                Assert.Equal(0, conv.ConvertFromString("No"));
                Assert.Equal(2, conv.GetStandardValues().Count);
            }
            // Setting the option again after the block reads the language strings once more from
            // the file as it then stands.
            Pub.SetLanguageOption(LanguageOption.loLabel);
        }
    }
}
