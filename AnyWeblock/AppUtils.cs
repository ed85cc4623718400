using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using AnyUtilsLib;

namespace AnyWeblock {
    static class AppUtils {
        public const string MUTEX_NAME = "AnyUtils.AnyWeblock.Mutex.Name";
        public const string HOME_URL = "http://www.vendor.example/";
        public const string UPDATE_URL = "http://www.vendor.example/update/anyweblock.xml";
        public const string PRODUCT_URL = "http://www.vendor.example/anyweblock.php";
        public const string EMAIL_URL = "http://www.vendor.example/contact.php";
        public const string MANUAL_URL = "http://www.vendor.example/emanual/anyweblock/index.htm";
        public const string TRANSLATE_URL = "http://www.vendor.example/translate.php";
        public const string DONATION_URL = "http://www.vendor.example/donate.php";
        public const string PREMADE_LISTS_URL = "http://www.vendor.example/anyweblock_premade_list.php";

        /// <summary>
        /// Every path field below is assigned exactly once in the static constructor, so the values
        /// are fixed for the whole run.
        /// </summary>
        public static readonly string BLOCK_LIST_FILE;
        public static readonly string SINGLE_APP_FILE;
        private const string EXT_CFG = ".cfg";
        private const string EXT_XML = ".xml";
        public static readonly string PASS_FILE;
        public static readonly string EXE_FILE;
        public static readonly string HOSTS_FILE;
        private static readonly string SETTINGS_FILE;
        private static readonly string LANG_DIR;
        private static readonly string BACKUP_DIR;

        static AppUtils() {
            EXE_FILE = Application.ExecutablePath;

            // Internal data paths.
            string appDataDir = Environment.GetFolderPath(
                Environment.SpecialFolder.LocalApplicationData );
            // The concatenations below add a folder name with no leading backslash, so they rely
            // on this call leaving the path ending in a backslash.
            appDataDir = CommUtils.ForceBackSlash( appDataDir );
            appDataDir = appDataDir + @"AnyUtils\AnyWeblock\";
            // The folder must exist before the block list, settings or backups inside it are read
            // or written.
            CommUtils.CreateDirIfNotExists( appDataDir );
            BLOCK_LIST_FILE = appDataDir + @"list.xml";
            SINGLE_APP_FILE = appDataDir + @"single.app";
            SETTINGS_FILE = appDataDir + @"settings.xml";
            // This path has no trailing backslash, which is why every backup path elsewhere
            // inserts @"\" before the key.
            BACKUP_DIR = appDataDir + @"Backups";
            CommUtils.CreateDirIfNotExists( BACKUP_DIR );

            // System paths.
            string systemDir = Environment.GetFolderPath(
                Environment.SpecialFolder.System );
            systemDir = CommUtils.ForceBackSlash( systemDir );
            PASS_FILE = systemDir + @"awb.cfg";
            // The hosts file is found relative to the system folder, so the result has the form
            // <system folder>\drivers\etc\hosts.
            HOSTS_FILE = systemDir + @"drivers\etc\hosts";

            // Application data paths.
            LANG_DIR = CommUtils.ForceBackSlash(
                Path.GetDirectoryName( EXE_FILE ) ) + @"Languages";
        }

        /// <summary>
        /// Checks one label of a host name: only letters, digits and '-', with '-' neither first
        /// nor last. For example "my-site" passes, while "-a", "a-" and "a_b" fail. An empty label
        /// passes because the loop has nothing to reject, so "a..com" gets through here and the
        /// empty part is dropped later by TrimSubdomain.
        /// </summary>
        private static bool IsValidName( string name ) {
            for( int i = 0; i < name.Length; i++ ) {
                if( !Char.IsLetterOrDigit( name[i] ) && name[i] != '-' )
                    return false; // contain unexpected symbols
                if( name[i] == '-' && i == 0 )
                    return false; // starts with '-'
                if( name[i] == '-' && i == name.Length - 1 )
                    return false; // ends with '-'
            }
            return true; // ok
        }

        /// <summary>
        /// website is domain + TLD + (			<- MANDATORY PART
        /// subdomain1 + (.subdomain2 + (.subdomain3 + ...)))
        /// </summary>
        public static bool IsValidWebsite( string website ) {
            // Every label is checked first, so spaces around a label are tolerated. The name is
            // then trimmed, which means a trailing dot does no harm: "example.com." trims to
            // "example.com" and passes.
            if( !IsValidSubdomain( website ) ) return false;
            website = TrimSubdomain( website );
            int separator = website.LastIndexOf( "." );
            // A single label such as "localhost" has no dot and is rejected.
            if( separator == -1 ) return false; // must have more than one level
            // The last label is the one tested: "example.co.uk" gives "uk", which passes, while
            // "example.c0m" fails on the digit.
            string TLD = website.Substring( separator + 1 );
            // suffix must be 2 to 4 letters
            if( TLD.Length < 2 || TLD.Length > 4 ) return false; // invalid length
            foreach( char ch in TLD ) {
                if( !Char.IsLetter( ch ) ) {
                    return false; // only letters allowed
                }
            }
            return true;
        }

        public static string TrimWebsite( string website ) {
            website = TrimSubdomain( website );
            if( website.ToLower().StartsWith( "www." ) ) {
                website = website.Substring( 4 );
            }
            return website;
        }

        /// <summary>
        /// Accepts any number of labels, so "mail.eu" is a valid subdomain. An empty string splits
        /// into one empty label and therefore passes, which is why callers test for blank input
        /// first.
        /// </summary>
        public static bool IsValidSubdomain( string domain ) {
            char[] dot = { '.' };
            string[] subdomains = domain.Split( dot );
            foreach( string subdomain in subdomains ) {
                if( !IsValidName( subdomain.Trim() ) ) return false;
            }
            return true;
        }

        /// <summary>
        /// Trims every label and rejoins only the non-empty ones with dots; for example " a . .b. "
        /// becomes "a.b".
        /// </summary>
        public static string TrimSubdomain( string domain ) {
            char[] dot = { '.' };
            List<string> subdomains = new List<string>( domain.Split( dot ) );
            // Runs backwards so that RemoveAt never shifts an entry that is still to be visited.
            for( int i = subdomains.Count - 1; i >= 0; i-- ) {
                if( subdomains[i].Trim() == "" ) {
                    subdomains.RemoveAt( i );
                }
            }
            string s = "";
            for( int i = 0; i < subdomains.Count; i++ ) {
                s += subdomains[i].Trim();
                if( i < subdomains.Count - 1 ) s += ".";
            }
            return s;
        }

        /// <summary>
        /// Reads the whole hosts file into memory, replaces or appends the marked block, then
        /// rewrites the file. The lines passed in are expected to carry their own start and end
        /// markers, as BlockList.ToHostsFileFormat produces them, so that the next call finds and
        /// replaces the same block.
        /// </summary>
        public static void WriteToHostsFile( List<string> hosts ) {
            // Read hosts file into memory
            List<string> lines = new List<string>();
            StreamReader sr = File.OpenText( HOSTS_FILE );
            try {
                string line;
                do {
                    line = sr.ReadLine();
                    if( line != null ) {
                        lines.Add( line );
                    }
                } while( line != null );
            } finally {
                sr.Close();
            }

            // Find AWB start and end markers
            int indexStart = lines.IndexOf( BlockList.HOSTS_FILE_START );
            int indexEnd = lines.IndexOf( BlockList.HOSTS_FILE_END );

            // A missing or reversed marker pair leaves any stray marker lines in place, and the
            // new block goes at the end after a blank line.
            if( indexStart == -1 || indexEnd == -1 || indexStart > indexEnd ) {
                // Does not exist, create it.
                lines.Add( "" );
                lines.AddRange( hosts );
            } else {
                // Clears the old data.
                lines.RemoveRange( indexStart, indexEnd - indexStart + 1 );

                // Add to indexStart OR the end if there weren't enough lines.
                if( indexStart > lines.Count ) {
                    lines.AddRange( hosts );
                } else {
                    lines.InsertRange( indexStart, hosts );
                }
            }

            // Write the new hosts file
            bool original_file_exists = File.Exists( HOSTS_FILE );
            // A read-only or system attribute is cleared so CreateText can overwrite the file. The
            // finally block puts back only an attribute whose removal call returned true, even
            // when the write throws.
            bool readOnlyRemoved = original_file_exists
                ? FileAttrOp.RemoveAttribute( HOSTS_FILE, FileAttributes.ReadOnly )
                : false;
            bool systemRemoved = original_file_exists
                ? FileAttrOp.RemoveAttribute( HOSTS_FILE, FileAttributes.System )
                : false;
            try {
                // CreateText truncates the file, so the whole list of lines, not just the block,
                // is written back.
                StreamWriter file = File.CreateText( HOSTS_FILE );
                try {
                    foreach( string line in lines ) {
                        file.WriteLine( line );
                    }
                } finally {
                    file.Close();
                }
            } finally {
                if( readOnlyRemoved ) FileAttrOp.AddAttribute( HOSTS_FILE, FileAttributes.ReadOnly );
                if( systemRemoved ) FileAttrOp.AddAttribute( HOSTS_FILE, FileAttributes.System );
            }
        }

        /// <summary>
        /// Starts "ipconfig /flushdns" in a hidden window and returns without waiting for it. A
        /// failure to start is reported in a message box, not thrown.
        /// </summary>
        public static void FlushDNS() {
            try {
                ProcessStartInfo info = new ProcessStartInfo();
                info.FileName = "ipconfig.exe";
                info.Arguments = "/flushdns";
                info.WindowStyle = ProcessWindowStyle.Hidden;
                Process.Start( info );
            } catch( Exception ex ) {
                MsgBox.Error( StringRes.S_ERR_UNEXPECTED, ex.GetType(), ex.Message );
            }
        }

        /// <summary>
        /// Any failure to load the settings file falls back to defaults. Settings must be loaded
        /// before the language is set up, because FirstRun and LanguageCode come from them. On
        /// first run the language chosen by MultiLang is stored in the settings; otherwise the
        /// stored code is passed in.
        /// </summary>
        public static void LoadSettings() {
            try {
                Settings.Load( SETTINGS_FILE );
            } catch( Exception ) {
                Settings.LoadDefault();
            }
            if( Settings.FirstRun ) {
                Settings.LanguageCode = MultiLang.Initialize( LANG_DIR );
            } else {
                MultiLang.Initialize( LANG_DIR, Settings.LanguageCode );
            }
        }

        /// <summary>
        /// A save failure is shown to the user and swallowed, so callers carry on.
        /// </summary>
        public static void SaveSettings() {
            try {
                Settings.Save( SETTINGS_FILE );
            } catch( Exception ex ) {
                MsgBox.Error( StringRes.S_ERR_UNEXPECTED, ex.GetType(), ex.Message );
            }
        }

        /// <summary>
        /// The key is a backup file name without its extension, as returned by GetBackups. The
        /// hosts file is overwritten first, so a failure on the second copy leaves the hosts file
        /// already replaced.
        /// </summary>
        public static void RestoreBackup( string key ) {
            File.Copy( BACKUP_DIR + @"\" + key + EXT_CFG, HOSTS_FILE, true );
            File.Copy( BACKUP_DIR + @"\" + key + EXT_XML, BLOCK_LIST_FILE, true );
        }

        public static void CreateBackup() {
            DateTime now = DateTime.Now;
            // Keys take the form year_month_day_hour_minute_counter, zero-padded to widths 4, 2,
            // 2, 2, 2 and 5. The fixed widths make string order match time order.
            string basefile = BACKUP_DIR + @"\" + String.Format( "{0:D4}_{1:D2}_{2:D2}_{3:D2}_{4:D2}",
                now.Year, now.Month, now.Day, now.Hour, now.Minute );
            int number = 1;
            string full = String.Format( "{0}_{1:D5}", basefile, number );
            // Two backups made in the same minute get counters 00001 and 00002. The counter is
            // chosen by probing for the .cfg file only.
            while( File.Exists( full + EXT_CFG ) ) {
                number++;
                full = String.Format( "{0}_{1:D5}", basefile, number );
            }
        
            // Remove excess files first to save disk space
            try {
                List<KeyValuePair<string, string>> currbackups = GetBackups();
                if( currbackups.Count >= Settings.MaxBackups ) {
                    // The list is newest first, and this loop keeps MaxBackups - 1 entries so that
                    // the new backup brings the total to MaxBackups. For example, with MaxBackups
                    // 5 and 7 existing, indexes 6, 5 and 4 are deleted, 4 remain, and 5 exist
                    // afterwards. Only keys that GetBackups accepts count toward the limit. Any
                    // error while pruning is ignored.
                    for( int i = currbackups.Count - 1; i >= Settings.MaxBackups - 1; i-- ) {
                        string key = currbackups[i].Key;
                        File.Delete( BACKUP_DIR + @"\" + key + EXT_CFG );
                        File.Delete( BACKUP_DIR + @"\" + key + EXT_XML );
                    }
                }
            } catch( Exception ) {
                
            }
            try {
                File.Copy( HOSTS_FILE, full + EXT_CFG );
                // Saving an empty list when none exists ensures every backup has both a .cfg and
                // an .xml half.
                if( !File.Exists( BLOCK_LIST_FILE ) ) {
                    // We need default file.
                    BlockList list = new BlockList();
                    list.Save( full + EXT_XML );
                } else {
                    File.Copy( BLOCK_LIST_FILE, full + EXT_XML );
                }
            } catch( Exception ) {
                // No backup is made: a .cfg without its .xml could not be restored, and the caller
                // must not go on as if the backup existed.
                File.Delete( full + EXT_CFG );
                throw;
            }
        }

        /// <summary>
        /// Turns a key into text for display, or returns null when it does not split into exactly
        /// six integers that form a valid date and time. The date and time follow the current
        /// culture's short formats, and a counter above 1 is appended, so counter 00003 adds "
        /// (3)".
        /// </summary>
        private static string GetBackupDisplayName( string key ) {
            char[] underscore = { '_' };
            string[] nums = key.Split( underscore );
            if( nums.Length != 6 ) return null;
            try {
                int year = int.Parse( nums[ 0 ] );
                int month = int.Parse( nums[ 1 ] );
                int day = int.Parse( nums[ 2 ] );
                int hour = int.Parse( nums[ 3 ] );
                int minute = int.Parse( nums[ 4 ] );
                int number = int.Parse( nums[ 5 ] );
                DateTime dt = new DateTime( year, month, day, hour, minute, 0 );
                string displayname = dt.ToShortDateString() + " " + dt.ToShortTimeString();
                if( number > 1 ) displayname += " (" + number + ")";
                return displayname;
            } catch( Exception ) {
                return null;
            }
        }

        public static List<KeyValuePair<string, string>> GetBackups() {
            List<KeyValuePair<string, string>> list = new List<KeyValuePair<string, string>>();
            // Only the .cfg files drive the list; a key whose display name cannot be built is left
            // out. The result pairs each key with its display name, newest first thanks to the
            // zero-padded keys.
            List<string> paths = new List<string>( Directory.GetFiles( BACKUP_DIR, "*.cfg" ) );
            for( int i = 0; i < paths.Count; i++ ) {
                paths[i] = Path.GetFileNameWithoutExtension( paths[i] );
            }
            paths.Sort();
            paths.Reverse();
            foreach( string key in paths ) {
                string displayname = GetBackupDisplayName( key );
                if( displayname != null ) {
                    list.Add( new KeyValuePair<string, string>( key, displayname ) );
                }
            }
            return list;
        }

        /// <summary>
        /// Brings a form to the front, first returning a minimised window to normal size.
        /// </summary>
        public static void RestoreForm( Form frm ) {
            if( frm.WindowState == FormWindowState.Minimized ) {
                frm.WindowState = FormWindowState.Normal;
            }
            frm.Activate();
            frm.BringToFront();
        }
    }
}
