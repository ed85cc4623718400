/*
 * Holds one language's translation data as an XML-serializable object: a display font, descriptive
 * text fields and an array of key/value string resources. The Font property is excluded from XML
 * and instead round-trips through XmlFont, which converts to and from XmlSerializableFont.
 * GetResource finds a value by key, comparing upper-cased forms so case is ignored.
 */
using System;
using System.Drawing;
using System.Xml.Serialization;

namespace AnyUtilsLib
{
    [XmlRoot("LanguageResource")]
    public class LangRes
    {
        private string englishName;
        private Font font;
        private string author;
        private string date;
        private StringResource[] resources;

        [XmlElement("englishName")]
        public string EnglishName
        {
            get { return englishName; }
            set { englishName = value; }
        }

        [XmlIgnore]
        public Font Font
        {
            get { return font; }
            set { font = value; }
        }

        [XmlElement("font")]
        public XmlSerializableFont XmlFont
        {
            // Builds a fresh wrapper on every read; a null font throws here, since FromFont reads
            // its members.
            get { return XmlSerializableFont.FromFont(font); }
            set { font = value.ToFont(); }
        }

        [XmlElement("author")]
        public string Author
        {
            get { return author; }
            set { author = value; }
        }

        [XmlElement("date")]
        public string Date
        {
            get { return date; }
            set { date = value; }
        }

        [XmlElement("resources")]
        public StringResource[] Resources
        {
            get { return resources; }
            set { resources = value; }
        }

        public string GetResource(string resName)
        {
            resName = resName.ToUpper();
            // Linear scan returning the first matching key; a null resources array throws.
            for (int i = 0; i < resources.Length; i++)
                if (resName == resources[i].Key.ToUpper())
                    return resources[i].Value;
            // The message carries the upper-cased key, e.g. a lookup for "title" reports TITLE.
            throw new ResNotFoundException(resName);
        }
    }
}
