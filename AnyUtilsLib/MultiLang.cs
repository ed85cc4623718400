/*
 * Keeps process-wide localization state: language codes taken from XML file names in a directory,
 * the index of the active one, and its loaded LangRes. Initialize has to run first, because
 * LanguageCount, GetDisplayName, GetResource and TranslateForm all read that state. GetResource
 * looks a key up and then applies each registered macro as plain text replacement. TranslateForm
 * sets the form's font and walks its controls, recursing into panels, assigning text from keys
 * built from form and control names.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Globalization;
using System.Drawing;

namespace AnyUtilsLib
{
    public static class MultiLang
    {
        private static LangRes langRes;
        /// <summary>
        /// -1 means no language is active; otherwise this is an index into codes.
        /// </summary>
        private static int curLanguage = -1;
        private static string[] codes;
        private static List<KeyValuePair<string, string>> macros = new List<KeyValuePair<string, string>>();

        public static int CurLanguage
        {
            get { return curLanguage; }
        }

        public static bool Initialized
        {
            get { return curLanguage != -1; }
        }

        public static void ClearMacros()
        {
            macros.Clear();
        }

        public static void AddMacro(string key, string value)
        {
            macros.Add(new KeyValuePair<string,string>(key, value));
        }

        public static int LanguageCount
        {
            get { return codes.Length; }
        }

        public static string GetDisplayName(int index)
        {
            // Compares with neutral cultures' three-letter Windows names; if none matches, the
            // upper-cased code itself is shown.
            string code = codes[index].ToUpper();
            foreach (CultureInfo ci in CultureInfo.GetCultures(CultureTypes.NeutralCultures))
                if (code == ci.ThreeLetterWindowsLanguageName.ToUpper())
                    return ci.NativeName + "  -  " + ci.EnglishName;
            return code; // not found
        }

        public static string GetLanguageCode(int index)
        {
            return codes[index].ToUpper();
        }

        public static void Initialize(string languageDir, string languageCode)
        {
            // Codes are the matching file names without extension, in the order the listing
            // returns them.
            codes = Directory.GetFiles(languageDir, "???.xml");
            for (int i = 0; i < codes.Length; i++)
                codes[i] = Path.GetFileNameWithoutExtension(codes[i]);

            // The separator only matters for the path built below; the listing above has already
            // run.
            if (!languageDir.EndsWith("\\")) languageDir += "\\";
            try
            {
                langRes = (LangRes)ObjectPersist.ReadConfig(typeof(LangRes),
                    languageDir + languageCode + ".xml");
                // Reset so that a file which loads but whose code is not among codes still leaves
                // the module uninitialized.
                curLanguage = -1;
                for (int i = 0; i < codes.Length; i++)
                    if (codes[i].ToUpper() == languageCode.ToUpper())
                    {
                        curLanguage = i;
                        break;
                    }
            }
            catch
            {
                // Any read failure leaves the previous langRes in place, because the assignment
                // never happened.
                curLanguage = -1; // not found
            }
        }

        public static string Initialize(string languageDir)
        {
            CultureInfo ci = Application.CurrentCulture;
            // A specific culture is reduced to its parent so its code can match a neutral file
            // name, e.g. a regional English culture falls back to neutral English.
            if (!ci.IsNeutralCulture) ci = ci.Parent;
            Initialize(languageDir, ci.ThreeLetterWindowsLanguageName);
            if (Initialized) return ci.ThreeLetterWindowsLanguageName.ToUpper();
            else return "";     
        }

        public static string GetResource(string resName)
        {
            string value = langRes.GetResource(resName);
            foreach (KeyValuePair<string, string> kvp in macros)
                value = value.Replace(kvp.Key, kvp.Value);
            return value;
        }

        private static void TranslateControl(Form frm, Control c, params Control[] exclude)
        {
            // An excluded control is skipped together with all of its children.
            foreach (Control exc in exclude)
                if (c == exc)
                    return;
            // Only Panel children are visited; the children of other containers keep their text.
            // Keys take the form FormName_ControlName, e.g. MainForm_btnOk.
            if (c is Panel)
            {
                foreach (Control ch in c.Controls)
                    TranslateControl(frm, ch, exclude);
            }
            else if (c is Label || c is Button || c is RadioButton || c is CheckBox || c is LinkLabel)
                c.Text = GetResource(frm.Name + "_" + c.Name);
        }

        public static void TranslateForm(Form frm, bool formText, params Control[] exclude)
        {
            // A missing key throws ResNotFoundException and stops translation partway, leaving
            // some controls already changed.
            frm.Font = langRes.Font;
            if (formText) frm.Text = GetResource(frm.Name);
            foreach (Control c in frm.Controls)
                TranslateControl(frm, c, exclude);
        }

        public static string ShowLanguagesDialog(string formText, string buttonText)
        {
            using (FormLang frm = new FormLang())
            {
                frm.Text = formText;
                frm.ButtonText = buttonText;
                for (int i = 0; i < codes.Length; i++)
                    frm.AddLanguage(GetDisplayName(i));
                // -1 is passed when no language is active.
                frm.SelectedIndex = CurLanguage;
                if (frm.ShowDialog() == DialogResult.OK)
                     return GetLanguageCode(frm.SelectedIndex);
                else return null;     
            }
        }       
    }
}
