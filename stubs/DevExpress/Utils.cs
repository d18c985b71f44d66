// Stand-in for DevExpress.Utils, DevExpress.Utils.Svg, DevExpress.Data and
// DevExpress.XtraSplashScreen: only what the project's files touch, on plain Windows Forms.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean
    {
        Default,
        True,
        False,
    }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseFont { get; set; }
    }

    /// <summary>
    /// Colours and font of a control; each value set takes effect on the control at once.
    /// </summary>
    public class AppearanceObject
    {
        private readonly Control owner;

        public AppearanceObject(Control owner)
        {
            this.owner = owner;
        }

        public AppearanceOptions Options { get; } = new AppearanceOptions();

        private Color backColor;
        public Color BackColor
        {
            get { return backColor; }
            set { backColor = value; if (owner != null) owner.BackColor = value; }
        }

        private Font font;
        public Font Font
        {
            get { return font; }
            set { font = value; if (owner != null) owner.Font = value; }
        }
    }
}

namespace DevExpress.Utils.Svg
{
    /// <summary>
    /// A vector image; the stand-in draws no images, so this holds nothing.
    /// </summary>
    public class SvgImage
    {
    }
}

namespace DevExpress.Data
{
    internal static class NamespaceOnly
    {
    }
}

namespace DevExpress.XtraSplashScreen
{
    internal static class NamespaceOnly
    {
    }
}
