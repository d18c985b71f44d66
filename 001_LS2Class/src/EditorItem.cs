using System;
using System.Drawing;
using ThoughtWorks.QRCode.Codec;

namespace LS2.Class
{
    /// <summary>
    /// The scale's font slots 0 to 19; LabelFontDef reads their sizes from [FontSize].
    /// </summary>
    public enum FontOption
    {
        fo0, fo1, fo2, fo3, fo4, fo5, fo6, fo7, fo8, fo9,
        fo10, fo11, fo12, fo13, fo14, fo15, fo16, fo17, fo18, fo19,
    }

    /// <summary>
    /// Rotation of a label item; at 90 and 270 degrees its width and height swap.
    /// </summary>
    public enum LabelEddy
    {
        Eddy0 = 0,
        Eddy90 = 1,
        Eddy180 = 2,
        Eddy270 = 3,
    }

    /// <summary>
    /// Draws a label item the way the editor shows it, so its size can be measured.
    /// </summary>
    public class EditorItem
    {
        /// <summary>
        /// The sample that DrawQRCode encodes.
        /// </summary>
        public const string QRCodeSample = "123456789012";

        /// <summary>
        /// The caption in black on white, in a font whose pixel height grows with the slot:
        /// 8 pixels for slot 0 and 2 more for each slot after it.
        /// </summary>
        public Bitmap DrawFont(FontOption mode, string caption)
        {
            string text = string.IsNullOrEmpty(caption) ? " " : caption;
            using (Font font = new Font(FontFamily.GenericSansSerif, 8 + 2 * (int)mode, GraphicsUnit.Pixel))
            {
                Size size;
                using (Bitmap probe = new Bitmap(1, 1))
                using (Graphics g = Graphics.FromImage(probe))
                    size = Size.Ceiling(g.MeasureString(text, font));
                Bitmap bmp = new Bitmap(Math.Max(size.Width, 1), Math.Max(size.Height, 1));
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                    g.DrawString(text, font, Brushes.Black, 0, 0);
                }
                return bmp;
            }
        }

        public Bitmap DrawQRCode()
        {
            QRCodeEncoder encoder = new QRCodeEncoder();
            return encoder.Encode(QRCodeSample);
        }
    }
}
