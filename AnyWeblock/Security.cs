/*
 * Keeps the login password, security question and answer in a three-line text file at StoreFile.
 * Line one is the Base64 SHA-512 hash of the prefixed, upper-cased password; lines two and three
 * are the Base64 of the prefixed question and answer, which are read back as text. Authentication
 * hashes its input the same way and compares the result with line one, and an empty password
 * counts as no password. StoreFile must be assigned before the other methods are used, since they
 * all read or write storeFile.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

using AnyUtilsLib;


namespace AnyWeblock {
    internal static class Security {

        #region Private stuff

        private const string PREFIX_PASSWORD = "PASSWORD";
        private const string PREFIX_QUESTION = "MY_SECRET_QUESTION";
        private const string PREFIX_ANSWER = "ANSWER_TO_YOUR_QUESTION";

        private static string storeFile;

        /// <summary>
        /// Written by the StoreFile setter, SaveSecurityInfo, AnonymousLogin and RemovePassword; it
        /// is not read from the file.
        /// </summary>
        private static bool hasPassword;

        #endregion Private stuff


        #region External members

        public static string StoreFile {
            set {
                storeFile = value;
                if (!File.Exists(storeFile)) {
                    // SaveSecurityInfo sets hasPassword to true, so the flag is reset afterwards
                    // for this empty store.
                    SaveSecurityInfo("", "", "");
                    hasPassword = false;
                }
            }
            get { return storeFile; }
        }

        public static bool HasPassword {
            get { return hasPassword; }
        }


        /// <summary>
        /// Returns false on any exception, such as a null argument or an unwritable file.
        /// Upper-casing makes the password match regardless of case; for example, "abc" and "ABC"
        /// are both hashed as "PASSWORDABC". The question and answer are only trimmed.
        /// </summary>
        public static bool SaveSecurityInfo (string password, string question, string answer) {
            try {
                password = PREFIX_PASSWORD + password.ToUpper();
                question = PREFIX_QUESTION + question.Trim();
                answer = PREFIX_ANSWER + answer.Trim();

                SHA512Managed sha = new SHA512Managed();
                byte[] data;

                data = sha.ComputeHash(Encoding.UTF8.GetBytes(password));
                string strPass = Convert.ToBase64String(data);

                string strQuestion = Convert.ToBase64String(Encoding.UTF8.GetBytes(question));
                string strAnswer = Convert.ToBase64String(Encoding.UTF8.GetBytes(answer));

                StreamWriter file = File.CreateText(storeFile);
                file.WriteLine(strPass);
                file.WriteLine(strQuestion);
                file.WriteLine(strAnswer);
                file.Close();

                // This is set even when empty values are saved. RemovePassword and the StoreFile
                // setter clear it again.
                hasPassword = true;
                return true;
            }
            catch (Exception) {
                return false;
            }
        }

        public static bool AnonymousLogin () {
            // The stored hash equals the hash of an empty password only when no real password was
            // saved.
            bool identical = Authenticate("");
            hasPassword = !identical;
            return identical;
        }

        public static bool Authenticate (string password) {
            try {
                password = PREFIX_PASSWORD + password.ToUpper();
                SHA512Managed sha = new SHA512Managed();
                byte[] data;

                data = sha.ComputeHash(Encoding.UTF8.GetBytes(password));
                string strPass = Convert.ToBase64String(data);

                // Only the first line, which holds the hash, is read.
                StreamReader file = File.OpenText(storeFile);
                string strStore = file.ReadLine();
                file.Close();

                // This compares the Base64 text of the two hashes. A missing or unreadable file
                // gives false.
                return strPass == strStore;
            }
            catch (Exception) {
                return false;
            }
        }

        public static bool RemovePassword () {
            if (SaveSecurityInfo("", "", "")) {
                hasPassword = false;
                return true;
            }
            else
                return false;
        }

        public static bool IsAnswerCorrect (string answer) {
            string storedAnswer = GetAnswer();
            // A null answer means the file could not be read, and that counts as wrong. Both sides
            // are upper-cased, so case is ignored. The input is trimmed, and the stored answer was
            // trimmed when it was saved.
            if (storedAnswer == null)
                return false;
            else
                return answer.Trim().ToUpper() == storedAnswer.ToUpper();
        }

        public static string GetQuestion () {
            try {
                StreamReader file = File.OpenText(storeFile);
                file.ReadLine();
                string strQuestion = file.ReadLine();
                file.Close();

                // This strips PREFIX_QUESTION. If the decoded text is shorter than the prefix,
                // Substring throws and the method returns null.
                return Encoding.UTF8.GetString(Convert.FromBase64String(strQuestion))
                    .Substring(PREFIX_QUESTION.Length);
            }
            catch (Exception) {
                return null;
            }
        }

        public static string GetAnswer () {
            try {
                StreamReader file = File.OpenText(storeFile);
                file.ReadLine();
                file.ReadLine();
                string strAnswer = file.ReadLine();
                file.Close();

                // This strips PREFIX_ANSWER. Bad Base64, a missing line or text shorter than the
                // prefix all end in null.
                return Encoding.UTF8.GetString(Convert.FromBase64String(strAnswer))
                    .Substring(PREFIX_ANSWER.Length);
            }
            catch (Exception) {
                return null;
            }
        }

        #endregion External members

    }
}
