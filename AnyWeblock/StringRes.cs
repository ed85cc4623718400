/*
 * Holds the user-visible texts as static readonly fields. The static constructor first assigns
 * English defaults. If MultiLang is initialized, it then replaces every field with
 * MultiLang.GetResource, using the field's own name as the key. The constructor runs once, on
 * first access to any member, so the language is fixed for the rest of the process. Several
 * defaults embed VerInfo.Name, which is read at that moment. Texts with {0} or {1} are
 * composite-format templates that callers fill in.
 */
using System;

using AnyUtilsLib;


namespace AnyWeblock {
    internal static class StringRes {

        #region Languages

        /// <summary>
        /// Dialog titles; Program passes these to MsgBox.Translate and Balloon.Translate.
        /// </summary>
        public static readonly string S_TITLE_QRY;
        public static readonly string S_TITLE_INFO;
        public static readonly string S_TITLE_ERR;

        /// <summary>
        /// Confirmation prompts. In S_QRY_REMOVE_LIST, {0} is the number of selected entries.
        /// </summary>
        public static readonly string S_QRY_REMOVE_LIST;
        public static readonly string S_QRY_REMOVE_PASS;
        public static readonly string S_QRY_APPLY_ON_EXIT;
        public static readonly string S_QRY_CREATE_PASS;

        /// <summary>
        /// Success and notice texts. S_INFO_EXPORTED and S_INFO_IMPORTED take an entry count as
        /// {0}.
        /// </summary>
        public static readonly string S_INFO_APPLIED;
        public static readonly string S_INFO_EXPORTED;
        public static readonly string S_INFO_IMPORTED;
        public static readonly string S_INFO_PASS_CREATED;
        public static readonly string S_INFO_PASS_CHANGED;
        public static readonly string S_INFO_PASS_REMOVED;
        public static readonly string S_INFO_PASS_FORGOT;
        public static readonly string S_INFO_NO_NEW_VERSION;
        public static readonly string S_INFO_NEW_VERSION;
        public static readonly string S_INFO_ROLLED_BACK;
        public static readonly string S_INFO_LANGUAGE_CHANGED;

        /// <summary>
        /// Error texts. FormLogin shows S_ERR_PASSWORD, S_ERR_ANSWER and S_ERR_SECURITY before it
        /// closes.
        /// </summary>
        public static readonly string S_ERR_PASSWORD;
        public static readonly string S_ERR_ANSWER;
        public static readonly string S_ERR_SECURITY;
        public static readonly string S_ERR_UPDATE;
        public static readonly string S_ERR_NO_PERMISSION;
        public static readonly string S_ERR_UNEXPECTED;

        /// <summary>
        /// Texts for the website dialogs and sample entries.
        /// </summary>
        public static readonly string S_SAMPLE_REMARK;
        public static readonly string S_MODIFY_WEBSITE;
        public static readonly string S_ADD_WEBSITE;

        /// <summary>
        /// S_LOGIN becomes the FormLogin caption in RunTimeInit.
        /// </summary>
        public static readonly string S_LOGIN;
        public static readonly string S_CHANGE_PASS;
        public static readonly string S_CREATE_PASS;

        /// <summary>
        /// {0} in the backup name is filled with its creation time.
        /// </summary>
        public static readonly string S_BACKUP_NAME;

        /// <summary>
        /// Input validation messages. The "short" variants take the minimum length as {0}.
        /// </summary>
        public static readonly string S_BERR_PASS_SHORT;
        public static readonly string S_BERR_PASS_INCONSIST;
        public static readonly string S_BERR_QUESTION_SHORT;
        public static readonly string S_BERR_ANSWER_SHORT;
        public static readonly string S_BERR_NO_SUBDOMAIN;
        public static readonly string S_BERR_SUBDOMAIN;
        public static readonly string S_BERR_NO_WEBSITE;
        public static readonly string S_BERR_WEBSITE;

        /// <summary>
        /// Labels for the About window.
        /// </summary>
        public static readonly string S_ABOUT_TEXT;
        public static readonly string S_ABOUT_VERSION;
        public static readonly string S_ABOUT_DATE;
        public static readonly string S_ABOUT_COPYRIGHT;
        public static readonly string S_ABOUT_WEBSITE;
        public static readonly string S_ABOUT_WARNING;
        public static readonly string S_ABOUT_BUTTON_OK;

        /// <summary>
        /// Labels for the language window.
        /// </summary>
        public static readonly string S_LANG_TEXT;
        public static readonly string S_LANG_BUTTON_OK;
        public static readonly string S_LANG_BUTTON_LANG;
        public static readonly string S_LANG_BUTTON_CREDITS;
        public static readonly string S_LANG_LINKLABEL_TRANSLATE;

        public static readonly string S_YES;
        public static readonly string S_NO;

        #endregion Languages


        /// <summary>
        /// Assigning a readonly static field more than once is allowed inside the static
        /// constructor. This lets the translated values overwrite the defaults below.
        /// </summary>
        static StringRes () {
            //Language defaults
            S_TITLE_QRY = "Question";
            S_TITLE_INFO = "Information";
            S_TITLE_ERR = "Error";

            S_QRY_REMOVE_LIST = "Are you sure you want to remove the selected {0} entries from the block list?";
            S_QRY_REMOVE_PASS = "Are you sure you want to remove the password?";
            S_QRY_APPLY_ON_EXIT = "Do you want to apply the changes before exiting?";
            // VerInfo.Name is concatenated here, at construction time. Later changes to VerInfo do
            // not reach this text.
            S_QRY_CREATE_PASS = "This is your first time using " + VerInfo.Name + ".\nDo you want to create a password?";

            // "\n" line breaks are kept as real newlines in the message text.
            S_INFO_APPLIED = "Your changes are applied successfully.\nYou may need to restart your web browser and clear its cache for changes to take effect.";
            S_INFO_EXPORTED = "{0} entries are exported successfully.";
            S_INFO_IMPORTED = "{0} entries are imported successfully.";
            S_INFO_PASS_CREATED = "Your password is created successfully.";
            S_INFO_PASS_CHANGED = "Your password is changed successfully.";
            S_INFO_PASS_REMOVED = "Your password is removed successfully.";
            S_INFO_PASS_FORGOT = "You password is removed. Click the OK button to continue.\nYou are recommended to create a new password.";
            S_INFO_NO_NEW_VERSION = "No new version is available at the moment.";
            // {0} is the version and {1:d} is a date. The "d" specifier gives the short date
            // pattern for a DateTime.
            S_INFO_NEW_VERSION = "A new version {0} is available since {1:d}.\nWould you like to download it now?";
            S_INFO_ROLLED_BACK = "Successfully rolled back to the backup created at {0}.";
            // The restart is needed because these fields are filled only once per process.
            S_INFO_LANGUAGE_CHANGED = "You must restart " + VerInfo.Name + " to change to the new language.";

            // Both login errors ask for a restart, because FormLogin closes after a wrong entry.
            S_ERR_PASSWORD = "Wrong password. Restart the program and try again.";
            S_ERR_ANSWER = "Wrong answer. Restart the program and try again.";
            S_ERR_SECURITY = "An error occured when dealing with the security information.";
            S_ERR_UPDATE = "Unable to retrieve update information from the server.\nPlease try again later.";
            // "\n\n" leaves an empty line between the first sentence and the explanation.
            S_ERR_NO_PERMISSION = "Unable to update system configuration to reflect the changes.\n\nThis is probably caused by a security program, such as an anti-virus or anti-spyware program;\nor you don't have sufficient user level.";
            // {0} and {1} are the error's type and message, shown on separate lines.
            S_ERR_UNEXPECTED = "An unexpected error has occurred.\n\nError type: {0}\nError message: {1}";

            S_SAMPLE_REMARK = "This is only an example.";
            S_MODIFY_WEBSITE = "Modify blocked website";
            S_ADD_WEBSITE = "Block new website";

            // This is the only caption built from VerInfo.Name and a fixed suffix.
            S_LOGIN = VerInfo.Name + " login";
            S_CHANGE_PASS = "Change your password";
            S_CREATE_PASS = "Create a password";

            // {0} is the time the backup was created, as S_INFO_ROLLED_BACK also shows.
            S_BACKUP_NAME = "Backup created at {0}";

            // {0} is filled with the required minimum number of characters.
            S_BERR_PASS_SHORT = "Your password is too short.\nAt least {0} characters are required.";
            S_BERR_PASS_INCONSIST = "Your password cannot be confirmed.\nPlease check it again.";
            S_BERR_QUESTION_SHORT = "Your question is too short.\nAt least {0} characters are required.";
            S_BERR_ANSWER_SHORT = "Your answer is too short.\nAt least {0} characters are required.";
            S_BERR_NO_SUBDOMAIN = "Please enter a subdomain here.";
            // The example list after the blank line shows the accepted forms.
            S_BERR_SUBDOMAIN = "The subdomain is invalid.\n\nA valid subdomain is something like:\nwww, ads, image.ads";
            S_BERR_NO_WEBSITE = "Please enter a website here.";
            S_BERR_WEBSITE = "The website is invalid.\n\nA valid website is something like:\nExample.com, John.BlogsSite.com";

            S_ABOUT_TEXT = "About";
            S_ABOUT_VERSION = "Version:";
            S_ABOUT_DATE = "Date:";
            S_ABOUT_COPYRIGHT = "Copyright:";
            S_ABOUT_WEBSITE = "Website:";
            // This is a long single-line notice shown in the About window.
            S_ABOUT_WARNING = "Warning: This computer program is protected by copyright law and international treaties. Unauthorized reproduction or modification of this program, or any portion of it, may result in severe civil and criminal penalties, and will be prosecuted to the maximum extent possible under the law.";
            S_ABOUT_BUTTON_OK = "OK";

            S_LANG_TEXT = "Languages";
            S_LANG_BUTTON_OK = "OK";
            // S_LANG_LINKLABEL_TRANSLATE and S_LANG_TEXT are both the label texts for the language
            // window.
            S_LANG_LINKLABEL_TRANSLATE = "How can I help translate " + VerInfo.Name + "?";
            S_LANG_BUTTON_LANG = "Languages";
            S_LANG_BUTTON_CREDITS = "Credits";

            // Shared Yes and No captions.
            S_YES = "Yes";
            S_NO = "No";

            //Language themes

            if (!MultiLang.Initialized)
                return;

            // This is reached only when MultiLang is initialized; otherwise the English defaults
            // above remain. Every key below is the exact name of its field. A renamed field must
            // keep its resource key in step, or it loads a different entry.
            S_TITLE_QRY = MultiLang.GetResource("S_TITLE_QRY");
            S_TITLE_INFO = MultiLang.GetResource("S_TITLE_INFO");
            S_TITLE_ERR = MultiLang.GetResource("S_TITLE_ERR");

            // Query texts; a translated S_QRY_REMOVE_LIST must keep its {0} placeholder.
            S_QRY_REMOVE_LIST = MultiLang.GetResource("S_QRY_REMOVE_LIST");
            S_QRY_REMOVE_PASS = MultiLang.GetResource("S_QRY_REMOVE_PASS");
            S_QRY_APPLY_ON_EXIT = MultiLang.GetResource("S_QRY_APPLY_ON_EXIT");
            S_QRY_CREATE_PASS = MultiLang.GetResource("S_QRY_CREATE_PASS");

            // Translated info texts replace defaults that were built with VerInfo.Name, such as
            // S_INFO_LANGUAGE_CHANGED.
            S_INFO_APPLIED = MultiLang.GetResource("S_INFO_APPLIED");
            S_INFO_EXPORTED = MultiLang.GetResource("S_INFO_EXPORTED");
            S_INFO_IMPORTED = MultiLang.GetResource("S_INFO_IMPORTED");
            S_INFO_PASS_CREATED = MultiLang.GetResource("S_INFO_PASS_CREATED");
            S_INFO_PASS_CHANGED = MultiLang.GetResource("S_INFO_PASS_CHANGED");
            S_INFO_PASS_REMOVED = MultiLang.GetResource("S_INFO_PASS_REMOVED");
            S_INFO_PASS_FORGOT = MultiLang.GetResource("S_INFO_PASS_FORGOT");
            S_INFO_NO_NEW_VERSION = MultiLang.GetResource("S_INFO_NO_NEW_VERSION");
            S_INFO_NEW_VERSION = MultiLang.GetResource("S_INFO_NEW_VERSION");
            S_INFO_ROLLED_BACK = MultiLang.GetResource("S_INFO_ROLLED_BACK");
            S_INFO_LANGUAGE_CHANGED = MultiLang.GetResource("S_INFO_LANGUAGE_CHANGED");

            // Translated error texts; S_ERR_UNEXPECTED must still contain {0} and {1}.
            S_ERR_PASSWORD = MultiLang.GetResource("S_ERR_PASSWORD");
            S_ERR_ANSWER = MultiLang.GetResource("S_ERR_ANSWER");
            S_ERR_SECURITY = MultiLang.GetResource("S_ERR_SECURITY");
            S_ERR_UPDATE = MultiLang.GetResource("S_ERR_UPDATE");
            S_ERR_NO_PERMISSION = MultiLang.GetResource("S_ERR_NO_PERMISSION");
            S_ERR_UNEXPECTED = MultiLang.GetResource("S_ERR_UNEXPECTED");

            S_SAMPLE_REMARK = MultiLang.GetResource("S_SAMPLE_REMARK");
            S_MODIFY_WEBSITE = MultiLang.GetResource("S_MODIFY_WEBSITE");
            S_ADD_WEBSITE = MultiLang.GetResource("S_ADD_WEBSITE");

            // A translated S_LOGIN replaces the caption built from VerInfo.Name.
            S_LOGIN = MultiLang.GetResource("S_LOGIN");
            S_CHANGE_PASS = MultiLang.GetResource("S_CHANGE_PASS");
            S_CREATE_PASS = MultiLang.GetResource("S_CREATE_PASS");

            S_BACKUP_NAME = MultiLang.GetResource("S_BACKUP_NAME");

            // Translated validation messages must keep the {0} for the minimum length.
            S_BERR_PASS_SHORT = MultiLang.GetResource("S_BERR_PASS_SHORT");
            S_BERR_PASS_INCONSIST = MultiLang.GetResource("S_BERR_PASS_INCONSIST");
            S_BERR_QUESTION_SHORT = MultiLang.GetResource("S_BERR_QUESTION_SHORT");
            S_BERR_ANSWER_SHORT = MultiLang.GetResource("S_BERR_ANSWER_SHORT");
            S_BERR_NO_SUBDOMAIN = MultiLang.GetResource("S_BERR_NO_SUBDOMAIN");
            S_BERR_SUBDOMAIN = MultiLang.GetResource("S_BERR_SUBDOMAIN");
            S_BERR_NO_WEBSITE = MultiLang.GetResource("S_BERR_NO_WEBSITE");
            S_BERR_WEBSITE = MultiLang.GetResource("S_BERR_WEBSITE");

            // These About labels are also replaced, so the About window follows the chosen
            // language.
            S_ABOUT_TEXT = MultiLang.GetResource("S_ABOUT_TEXT");
            S_ABOUT_VERSION = MultiLang.GetResource("S_ABOUT_VERSION");
            S_ABOUT_DATE = MultiLang.GetResource("S_ABOUT_DATE");
            S_ABOUT_COPYRIGHT = MultiLang.GetResource("S_ABOUT_COPYRIGHT");
            S_ABOUT_WEBSITE = MultiLang.GetResource("S_ABOUT_WEBSITE");
            S_ABOUT_WARNING = MultiLang.GetResource("S_ABOUT_WARNING");
            S_ABOUT_BUTTON_OK = MultiLang.GetResource("S_ABOUT_BUTTON_OK");

            // These language window labels are replaced in the same way.
            S_LANG_TEXT = MultiLang.GetResource("S_LANG_TEXT");
            S_LANG_BUTTON_OK = MultiLang.GetResource("S_LANG_BUTTON_OK");
            S_LANG_LINKLABEL_TRANSLATE = MultiLang.GetResource("S_LANG_LINKLABEL_TRANSLATE");
            S_LANG_BUTTON_LANG = MultiLang.GetResource("S_LANG_BUTTON_LANG");
            S_LANG_BUTTON_CREDITS = MultiLang.GetResource("S_LANG_BUTTON_CREDITS");

            // These are the last two fields; each field declared above has its own translated
            // lookup here.
            S_YES = MultiLang.GetResource("S_YES");
            S_NO = MultiLang.GetResource("S_NO");
        }
    }

}
