using System;
using System.IO;
using System.Net;
using System.Xml.Serialization;

namespace AnyUtilsLib
{
    /// <summary>
    /// The product information file on the update server.
    /// </summary>
    [XmlRoot("ProductInfo")]
    public class ProductInfo
    {
        private string version;
        private DateTime date;

        [XmlElement("version")]
        public string Version
        {
            get { return version; }
            set { version = value; }
        }

        [XmlElement("date", DataType = "date")]
        public DateTime Date
        {
            get { return date; }
            set { date = value; }
        }
    }

    public static class UpdateChecker
    {
        /// <summary>
        /// Reads the product information at url. Returns it when its version is newer than
        /// currentVersion, else null. An unreachable server throws WebException.
        /// </summary>
        public static ProductInfo Check(string currentVersion, string url)
        {
            WebClient client = new WebClient();
            string text = client.DownloadString(url);
            XmlSerializer x = new XmlSerializer(typeof(ProductInfo));
            ProductInfo info = (ProductInfo)x.Deserialize(new StringReader(text));
            if (new Version(info.Version) > new Version(currentVersion))
                return info;
            return null;
        }
    }
}
