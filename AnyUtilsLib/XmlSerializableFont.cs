/*
 * Carries a font's name, size and style as plain public properties so that XmlSerializer can write
 * and read them, because Font itself is kept out of XML. FromFont copies those three values out of
 * a Font, and ToFont builds a new Font from them. Other attributes, such as the font's unit, are
 * not carried and take their defaults.
 */
using System.Drawing;

namespace AnyUtilsLib
{
    public class XmlSerializableFont
    {
        private string fontName;
        private float fontSize;
        private FontStyle fontStyle;

        public static XmlSerializableFont FromFont(Font font)
        {
            XmlSerializableFont mf = new XmlSerializableFont();
            mf.FontName = font.Name;
            mf.FontSize = font.Size;
            mf.FontStyle = font.Style;
            return mf;
        }

        public string FontName
        {
            get { return fontName; }
            set { fontName = value; }
        }

        public Font ToFont()
        {
            return ToFont(this);
        }

        public static Font ToFont(XmlSerializableFont xmlSerializableFont)
        {
            return new Font(xmlSerializableFont.FontName, xmlSerializableFont.FontSize,
                xmlSerializableFont.FontStyle);
        }

        public float FontSize
        {
            get { return fontSize; }
            set { fontSize = value; }
        }

        public FontStyle FontStyle
        {
            get { return fontStyle; }
            set { fontStyle = value; }
        }
    }
}
