// Stand-in for the OLE standard font object (stdole.StdFont), which COM would create: a plain
// holder of the font's properties, read back by AxHost.GetFontFromIFont and the report stand-in.
using System.Drawing;
using System.Windows.Forms;

namespace StandIns
{
    public class OleFont : stdole.StdFont
    {
        public OleFont()
            : this(Control.DefaultFont)
        {
        }

        public OleFont(Font font)
        {
            Name = font.Name;
            Size = (decimal)font.SizeInPoints;
            Bold = font.Bold;
            Italic = font.Italic;
            Underline = font.Underline;
            Strikethrough = font.Strikeout;
            Weight = (short)(font.Bold ? 700 : 400);
        }

        public bool Bold { get; set; }
        public short Charset { get; set; }
        public bool Italic { get; set; }
        public string Name { get; set; }
        public decimal Size { get; set; }
        public bool Strikethrough { get; set; }
        public bool Underline { get; set; }
        public short Weight { get; set; }

        public event stdole.FontEvents_FontChangedEventHandler FontChanged;

        /// <summary>A System.Drawing font with these properties.</summary>
        public Font ToFont()
        {
            FontStyle style = (Bold ? FontStyle.Bold : 0) | (Italic ? FontStyle.Italic : 0)
                | (Underline ? FontStyle.Underline : 0) | (Strikethrough ? FontStyle.Strikeout : 0);
            return new Font(Name, (float)Size, style);
        }
    }
}
