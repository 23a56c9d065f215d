/*
 * Holds process-wide static settings that any code can read or change. ClassVarColumns keeps one
 * visibility flag per article column. ClassOptions keeps search, display, browsing, tray and
 * read/unread preferences.
 */
namespace i_Fetch
{
    //columns value
    public class ClassVarColumns
    {
        public static bool booRead = false;
        /// <summary>
        /// Published, flagged and author columns start visible. Read, source and category columns
        /// start hidden.
        /// </summary>
        public static bool booPublished = true;
        public static bool booFlagged = true;
        public static bool booSource = false;
        public static bool booAuthor = true;
        public static bool booCategory = false;
    }
    public class ClassOptions
    {
        //Search Preference Variable
        public static bool booConDelArticles;
        /// <summary>
        /// Flags without an initializer start false.
        /// </summary>
        public static bool booConDelAllArticles;
        public static bool booConDelAll;
        public static bool booMark;

        //Main Preference Variable
        public static short MaxArticles = 200;
        /// <summary>
        /// Interval is used together with the unit code in IntervalType.
        /// </summary>
        public static short Interval = 180;
        public static string IntervalType = "m";

        //Browsing Preference variable
        public static bool booGoDirectToLink;
        public static bool booAlwaysGoDirectToLink;
        public static bool booAutoAlert = true;

        //SystemTray preference variables
        public static string strSystemTrayApp;
        /// <summary>
        /// These strings stay null until something assigns them, and shtTimeRdUnrd starts at 0.
        /// </summary>
        public static string strSystemTrayPopUp;

        //readUnread preference variable
        public static short shtTimeRdUnrd;
    }
}
