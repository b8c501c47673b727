/*
 * Holds process-wide settings and caches as static fields. Any thread reads and writes them
 * without locking, and the sync workers fill the credentials and asset cache here.
 */
using System;
using System.Data;
using System.Collections;

namespace pelbetia
{
    class globalClass
    {
        public globalClass()
        {
        }

        public static int parentID = 0;
        public static string email = "";
        public static string password = "";
        public static Int32 accountID = 0;
        public static Int32 userID = 0;
        public static double speedKPH = 0;
        public static int assetGroupID = 0;
        public static int assetID = 0;
        /// <summary>
        /// apiKey, userName, password1, hostName and userID are tested together. A sync pass logs
        /// in only while all of them still hold these defaults.
        /// </summary>
        public static string apiKey = "";
        public static string userName = "";
        public static string password1 = "";
        public static string hostName = ""; 
        public static string mySqlpassword = "";
        public static string path = "";
        public static string startdatetime = "";
        public static string enddatetime = "";
        public static string file = "notepad.EXE";

        public static Hashtable gpsdata = null;
        public static bool changeGPS = false;
        public static string gmapAPIKey = "";
        public static string map = "";
        public static Hashtable liveStream = null;
        /// <summary>
        /// Null until a sync pass first loads the assets. dataSync assigns it only while it is
        /// null, so it is then kept for the rest of the run.
        /// </summary>
        public static DataTable allAssets = null;
    }
}
