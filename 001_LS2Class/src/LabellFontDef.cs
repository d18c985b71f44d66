/*
 * Loads each font's minimum glyph size from the FontSize section of the language ini file named by
 * Pub.CurrentlyLanguage, and uses those sizes to size label text and QR code items. AdjustFont and
 * AdjustQRCode take the size of a bitmap drawn by EditorItem. AdjustFont then raises that size to
 * the font's minimum and swaps width and height for rotated labels. GetWidth and GetHeight turn a
 * pixel span into a count of font cells. The two attribute classes read property-grid names and
 * descriptions from the SR section of the same ini file.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;

namespace LS2.Class {
    public struct fontRecord {
        public FontOption option;
        public int height;
        public int width;

        public fontRecord(FontOption mode, int w, int h) {
            option = mode;
            height = h;
            width = w;
        }
    }

    public class LabelFontDef {
        /// <summary>
        /// Slot k holds the record for font option k. Slots with no FontSize entry keep default
        /// values: option 0, width 0 and height 0.
        /// </summary>
        fontRecord[] fonts = new fontRecord[20];

        private Bitmap bmpMeasure;
        private Graphics gMeasure;

        public LabelFontDef() {

            string sFile = Pub.CurrentlyLanguage;
            inifiles iniFile = new inifiles(sFile);
            string[] section = iniFile.GetIdents("FontSize");
            int j = section.Length;

            for (int i = 0; i < j; i++) {
                // Each ident is a slot number and its value is "width x height". For example,
                // ident 3 = "12x24" gives fonts[3] width 12 and height 24. An ident above 19 ends
                // loading, so the idents after it are not read.
                int k = Convert.ToInt32(section[i].ToString());
                if (k > 19) return;
                string val = iniFile.IniReadValue("FontSize", section[i].ToString(), "");

                string[] sizea = val.Split('x');
                fonts[k] = new fontRecord((FontOption)k,
                    Convert.ToInt32(sizea[0].Trim()), Convert.ToInt32(sizea[1].Trim()));
            }
        }

        public void AdjustFont(FontOption mode, string caption, LabelEddy shapeeddy, ref int w, ref int h) {
            fontRecord font = GetFont(mode);
            if (bmpMeasure == null) {
                bmpMeasure = new Bitmap(1024, 1024);
                gMeasure = Graphics.FromImage(bmpMeasure);
            }

            EditorItem editor = new EditorItem();
            Bitmap bmp = editor.DrawFont(mode, caption);

            // The Max-then-Min pair leaves w equal to the bitmap width and h one pixel more than
            // the bitmap height, whatever values were passed in.
            w = Math.Max(w, bmp.Width);
            h = Math.Max(h, bmp.Height + 1);
            w = Math.Min(w, bmp.Width);
            h = Math.Min(h, bmp.Height + 1);
            bmp.Dispose();

            // The ini minimum wins when it is larger: a caption 5 pixels wide with a font width of
            // 8 becomes 8.
            if (font.width > w) {
                w = font.width; // 最小字型
            }

            if (font.height > h) {
                h = font.height; // 最小字型
            }

            // For 90 and 270 degree rotation, width and height trade places after the minimums
            // have been applied.
            if (shapeeddy == LabelEddy.Eddy90 || shapeeddy == LabelEddy.Eddy270) {
                int temp = w;
                w = h;
                h = temp;
            }
        }

        public void AdjustQRCode(ref int w, ref int h) {
            EditorItem editor = new EditorItem();
            Bitmap bmp = editor.DrawQRCode();

            w = Math.Max(w, bmp.Width);
            h = Math.Max(h, bmp.Height + 1);
            w = Math.Min(w, bmp.Width);
            h = Math.Min(h, bmp.Height + 1);
            bmp.Dispose();
        }

        public fontRecord GetFont(FontOption mode) {
            for (int i = 0; i < fonts.Length; i++) {
                if (fonts[i].option == mode) {
                    return fonts[i];
                }
            }

            // When no slot matches, the slot 0 record is returned.
            return fonts[0];
        }

        public int GetWidth(FontOption mode, int width) {
            for (int i = 0; i < fonts.Length; i++) {
                if (fonts[i].option == mode) {
                    // Gives the number of whole cells that fit, never below 1: width 100 with a
                    // font width of 12 gives 8, and width 5 gives 1. Returns 0 when no slot has
                    // the option.
                    return Math.Max(width / fonts[i].width, 1);
                }
            }

            return 0;
        }

        public int GetHeight(FontOption mode, int height) {
            for (int i = 0; i < fonts.Length; i++) {
                if (fonts[i].option == mode) {
                    return Math.Max(height / fonts[i].height, 1);
                }
            }

            return 0;
        }
    }

    public class SRDisplayNameAttribute : System.ComponentModel.DisplayNameAttribute {
        private String DisplayKey = "";
        inifiles inifile1 = null;

        public SRDisplayNameAttribute(string displaykey) {
            DisplayKey = displaykey;
            inifile1 = new inifiles(Pub.CurrentlyLanguage);
        }

        public override string DisplayName {
            get {
                // Looks the key up on every read and falls back to the base display name when the
                // SR section lacks it.
                return inifile1.IniReadValue("SR", DisplayKey, base.DisplayName);
            }
        }
    }

    public class SRDescriptionAttribute : System.ComponentModel.DescriptionAttribute {
        private String DescriptionKey = "";
        inifiles inifile1 = null;

        public SRDescriptionAttribute(string descriptionKey) {
            DescriptionKey = descriptionKey;
            inifile1 = new inifiles(Pub.CurrentlyLanguage);
        }

        public override string Description {
            get {
                return inifile1.IniReadValue("SR", DescriptionKey, base.Description);
            }
        }
    }

    public class PropertyGridBoolItem : ComboboxItemTypeConvert {
        public override void GetConvertHash() {
            // Maps 0 and 1 to the positions of "No" and "Yes" in Pub.systemstringdefine1, so the
            // property grid can show a yes/no choice.
            _hash.Add(0,  Pub.systemstringdefine1.IndexOf("No"));
            _hash.Add(1, Pub.systemstringdefine1.IndexOf("Yes"));
        }
    }

}
