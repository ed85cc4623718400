/*
 * Holds one blocked site as stored in the block list XML. Each entry carries a host name, an
 * in-use flag, a remark, a flag to skip the host itself and a list of extra subdomain labels.
 * Scalars are serialised as attributes and subdomains as repeated elements. Reading Subdomains
 * returns a copy, so changes go through AddSubdomain, ClearSubdomains or assigning a whole array.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace AnyWeblock {
    public class Entry {
        private string website;
        private bool inUse;
        private string remark;
        private bool dontBlockMain;
        private List<string> subdomains = new List<string>();

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to create entries while reading.
        /// </summary>
        public Entry() {}

        [XmlAttribute("website")]
        public string Website {
            get { return this.website; }
            set { this.website = value; }
        }

        [XmlAttribute("inUse")]
        public bool InUse {
            get { return inUse; }
            set { inUse = value; }
        }

        [XmlAttribute("remark")]
        public string Remark {
            get { return remark; }
            set { remark = value; }
        }

        [XmlAttribute("dontBlockMain")]
        public bool DontBlockMain {
            get { return dontBlockMain; }
            set { dontBlockMain = value; }
        }

        [XmlElement("subdomains")]
        public string[] Subdomains {
            get {
                string[] s = new string[ subdomains.Count ];
                subdomains.CopyTo( s );
                return s;
            }
            set {
                subdomains.Clear();
                // The list is already cleared here, so assigning null leaves the entry with no
                // subdomains.
                if( value == null ) return; // nulls not allowed
                subdomains.AddRange( value );
            }
        }

        public int Count {
            get { return subdomains.Count; }
        }

        public string this[int index] {
            get { return subdomains[index]; }
        }

        public void AddSubdomain( string subdomain ) {
            subdomains.Add( subdomain );
        }

        public void ClearSubdomains() {
            subdomains.Clear();
        }

        /// <summary>
        /// Joins the labels with ", ": ["www", "mail"] gives "www, mail", and no labels give "".
        /// </summary>
        public string SubdomainsToString() {
            string text = "";
            for( int i = 0; i < Count; i++ ) {
                text += this.subdomains[i];
                if( i < Count - 1 ) { text += ", "; }
            }
            return text;
        }
    }
}
