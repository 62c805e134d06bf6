// Stand-in for DevExpress WinForms (not served by any registry here): DevExpress.Utils enums and
// the small option objects that grid columns carry.
using System.Drawing;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True }

    public enum FormatType { None, Numeric }

    public class FormatInfo
    {
        public string FormatString { get; set; }
        public FormatType FormatType { get; set; }
    }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
    }

    public class AppearanceObject
    {
        private readonly AppearanceOptions options = new AppearanceOptions();
        public Color BackColor { get; set; }
        public AppearanceOptions Options { get { return options; } }
    }
}
