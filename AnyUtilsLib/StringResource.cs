using System.Xml.Serialization;

namespace AnyUtilsLib
{
    /// <summary>
    /// One key/value pair of a language file.
    /// </summary>
    public class StringResource
    {
        private string key;
        private string value;

        /// <summary>
        /// Both properties are XML attributes. A null string is left out of the element instead of
        /// being written empty.
        /// </summary>
        [XmlAttribute("key")]
        public string Key
        {
            get { return key; }
            set { key = value; }
        }

        [XmlAttribute("value")]
        public string Value
        {
            get { return this.value; }
            set { this.value = value; }
        }
    }
}
