/*
 * SettingsData is the XML shape of the user settings, written under a UserSettings root. Settings
 * keeps a single static instance and forwards each property to it. Load or LoadDefault must run
 * before any property is used, because data starts out null. Save writes the current instance back
 * through ObjectPersist.
 */
using System.Xml.Serialization;

using AnyUtilsLib;


namespace AnyWeblock {
    [XmlRoot("UserSettings")]
    public class SettingsData {
        private bool append;
        private int maxBackups;
        private int[] colWidths;
        private string languageCode;
        private bool firstRun;
        private int[] windowBounds;

        [XmlElement("append")]
        public bool Append {
            get { return this.append; }
            set { this.append = value; }
        }

        [XmlElement("maxBackups")]
        public int MaxBackups {
            get { return this.maxBackups; }
            set { this.maxBackups = value; }
        }

        /// <summary>
        /// With XmlElement on an array, XmlSerializer writes each item as its own colWidth element,
        /// with no wrapping element around them.
        /// </summary>
        [XmlElement("colWidth")]
        public int[] ColWidths {
            get { return this.colWidths; }
            set { this.colWidths = value; }
        }

        [XmlElement("languageCode")]
        public string LanguageCode {
            get { return this.languageCode; }
            set { this.languageCode = value; }
        }

        [XmlElement("firstRun")]
        public bool FirstRun {
            get { return this.firstRun; }
            set { this.firstRun = value; }
        }

        /// <summary>
        /// As with ColWidths, each bound is written as a separate windowBound element.
        /// </summary>
        [XmlElement("windowBound")]
        public int[] WindowBounds {
            get { return this.windowBounds; }
            set { this.windowBounds = value; }
        }
    }

    internal static class Settings {

        /// <summary>
        /// Null until Load or LoadDefault assigns it, and it is replaced whole by each of them.
        /// </summary>
        private static SettingsData data;

        public static bool Append {
            get { return data.Append; }
            set { data.Append = value; }
        }

        public static int MaxBackups {
            get { return data.MaxBackups; }
            set { data.MaxBackups = value; }
        }

        public static int[] ColWidths {
            get { return data.ColWidths; }
            set { data.ColWidths = value; }
        }

        public static string LanguageCode {
            get { return data.LanguageCode; }
            set { data.LanguageCode = value; }
        }

        public static bool FirstRun {
            get { return data.FirstRun; }
            set { data.FirstRun = value; }
        }

        public static int[] WindowBounds {
            get { return data.WindowBounds; }
            set { data.WindowBounds = value; }
        }

        public static void Save (string filename) {
            ObjectPersist.WriteConfig(typeof(SettingsData), data, filename);
        }

        public static void Load (string filename) {
            // This replaces the whole instance with what ReadConfig returns, cast to SettingsData.
            data = (SettingsData) ObjectPersist.ReadConfig(typeof(SettingsData), filename);
        }

        /// <summary>
        /// ColWidths and WindowBounds stay null here, so code that reads them must handle null.
        /// LanguageCode starts empty.
        /// </summary>
        public static void LoadDefault () {
            data = new SettingsData();
            data.Append = true;
            data.LanguageCode = "";
            data.FirstRun = true;
            data.MaxBackups = 200;
        }
    }
}
