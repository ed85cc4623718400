using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using AnyUtilsLib;

namespace AnyWeblock {
    [XmlRoot("BlockList")]
    public class BlockList {
        public const string HOSTS_FILE_START =
            "# Start of Any Weblock Added Entries - DO NOT EDIT";
        public const string HOSTS_FILE_END =
            "# End of Any Weblock Added Entries - DO NOT EDIT";

        private List<Entry> entries = new List<Entry>();

        public BlockList() {}

        [XmlElement("entry")]
        public Entry[] Entries {
            get {
                Entry[] a = new Entry[ entries.Count ];
                entries.CopyTo( a );
                return a;
            }
            set {
                if( value == null ) return;
                entries.Clear();
                entries.AddRange( value );
            }
        }

        public int Count {
            get { return entries.Count; }
        }

        public Entry this[int index] {
            get { return entries[index]; }
        }

        public void AddEntry( Entry entry ) { entries.Add( entry ); }
        public void RemoveEntry( int index ) { entries.RemoveAt( index ); }

        public List<string> ToHostsFileFormat() {
            List<string> hosts = new List<string>();
            hosts.Add( HOSTS_FILE_START );
            hosts.Add( "" );
            string MAIN_FORMAT = "127.0.0.1\t\t{0}";
            string SUB_FORMAT = "127.0.0.1\t\t{0}.{1}";
            foreach( Entry entry in entries ) {
                if( entry.InUse ) {
                    if( !entry.DontBlockMain ) {
                        hosts.Add( string.Format( MAIN_FORMAT, entry.Website ) );
                    }
                    foreach( string subdomain in entry.Subdomains ) {
                        hosts.Add( string.Format( SUB_FORMAT, subdomain, entry.Website ) );
                    }
                }
            }
            hosts.Add( "" );
            hosts.Add( HOSTS_FILE_END );
            return hosts;
        }

        public void Save( string filename ) {
            ObjectPersist.WriteConfig( typeof( BlockList ), this, filename );
        }

        /// <param name="filename">Entry file to load from.</param>
        /// <param name="append">Whether to append to this object</param>
        /// <returns>The number of items loaded.</returns>
        public int Load( string filename, bool append ) {
            BlockList loads;
            if( Path.GetExtension( filename ).ToLower() == ".xml" ) {
                loads = ( BlockList )ObjectPersist.ReadConfig(
                    typeof( BlockList ), filename );
            } else {
                // Read file into memory
                StreamReader sr = File.OpenText( filename );
                string text = sr.ReadToEnd();

                // Parse WHITEBOX format
                string[] wbentries = CommUtils.SplitIgnoresEmpty( text,
                    '_', '\t', ' ', ',', ';', '\r', '\n' );

                // done
                sr.Close();

                // put it in internal format
                loads = new BlockList();
                // convert to internal format while checking for invalid characters
                foreach( string entry in wbentries ) {
                    if( AppUtils.IsValidWebsite( entry ) ) {
                        Entry obj = new Entry();
                        obj.DontBlockMain = false;
                        obj.InUse = true;
                        obj.Website = AppUtils.TrimWebsite( entry );
                        if( !obj.Website.ToLower().StartsWith( "www." ) ) {
                            obj.AddSubdomain( "www" ); // make effective, if possible
                        }
                        loads.AddEntry( obj );
                    }
                }
            }
            // Cleared only now, so a file that fails to load leaves the list as it was.
            if( !append ) entries.Clear();
            entries.AddRange( loads.entries );
            return loads.Count;
        }
    }
}
