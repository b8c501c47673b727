/*
 * Runs two background workers that fetch live data and route-playback data from a remote API for
 * every asset. startProcess detaches the console, loads the already-synced dates into two tables,
 * and then starts both workers. The live worker pings a configured host and requests current data
 * for all device IDs in one call. Its completion handler starts it again after each clean pass.
 * The playback worker requests a full day of route data for each asset and each day the tables do
 * not list, and its handler does not restart it. Both workers share the credentials and asset
 * cache held in globalClass, log in when those are empty, and log their progress through
 * common.trackLogs.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.ComponentModel;

using System.Data;
using System.Collections;

namespace pelbetia
{
    public static class dataSync
    {

        /// <summary>
        /// Detaches the process from its console; startProcess calls it only on Windows NT
        /// platforms.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        static extern bool FreeConsole();
        /// <summary>
        /// Live-data worker. Its completion handler starts it again after each successful pass
        /// until EndProcess or CancelAsyncProcess cancels it.
        /// </summary>
        public static BackgroundWorker bw = new BackgroundWorker();
        /// <summary>
        /// Route-playback worker, started by startProcess. Its completion handler logs and collects
        /// garbage but never starts it again.
        /// </summary>
        public static BackgroundWorker bw_ro_pb = new System.ComponentModel.BackgroundWorker();
        static Hashtable data_from_api = new Hashtable();
       
        /// <summary>
        /// Last status text. Both workers and their completion handlers overwrite it before
        /// logging, so it holds whichever write came last.
        /// </summary>
        static string message = "";
        /// <summary>
        /// Passed as the argument of every live pass, from startProcess, the completion handler and
        /// StartAsyncProcess.
        /// </summary>
        internal static int default_time = 10000;
        /// <summary>
        /// Per-asset last log dates. The playback pass matches assetCode and startTime here to skip
        /// days that are already synced.
        /// </summary>
        static DataTable dt_arc = new DataTable();
        /// <summary>
        /// Dates read from the log table. When it has rows, row 0's startTime is the base date from
        /// which the playback pass fills in missing days.
        /// </summary>
        static DataTable dt_arctimes = new System.Data.DataTable();
        public static void startProcess()
        {

            

            if (Environment.OSVersion.Platform == PlatformID.Win32NT) FreeConsole();

            common cc = new common();
            // Both tables are loaded before either worker starts, because the playback pass reads
            // them and does not reload them.
            dt_arc = cc.lastLogDateByAssetCode("");
            dt_arctimes = cc.getDatesFromLogTable();
            bw.WorkerReportsProgress = true;
            bw.WorkerSupportsCancellation = true;
            bw.ProgressChanged += new ProgressChangedEventHandler(bw_ProgressChanged);
            bw.WorkerReportsProgress = true;
            bw.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);
            bw.DoWork += new DoWorkEventHandler(bw_DoWork);

            // The handlers are subscribed before this call so that the first pass's completion
            // reaches bw_RunWorkerCompleted and the loop begins.
            bw.RunWorkerAsync(default_time);

            bw_ro_pb.WorkerReportsProgress = true;
            bw_ro_pb.WorkerSupportsCancellation = true;
            bw_ro_pb.ProgressChanged += new ProgressChangedEventHandler(bw_ProgressChangedPlayBack);
            bw_ro_pb.WorkerReportsProgress = true;
            bw_ro_pb.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(bw_RunWorkerPlayBackCompleted);
            bw_ro_pb.DoWork += new DoWorkEventHandler(bw_DoWork_PlayBack);

            message = "Archived Data Service Started";
            bw_ro_pb.RunWorkerAsync(5000);
        }
        public static void EndProcess()
        {
            // This only sets CancellationPending. The current pass runs to its end, then bw_DoWork
            // marks it cancelled and the completion handler skips the restart. The playback worker
            // is not cancelled here.
            bw.CancelAsync();
        }
        public static void tray_MouseClick(object sender, MouseEventArgs e)
        {

        }


        public static void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            common cc = new common();
            // Rebinds the static field to the worker raising the event, which is the one started
            // from bw.
            bw = sender as BackgroundWorker;
            Application.DoEvents();

            // The unboxing cast needs an int. Any other type throws here, outside the pass's try
            // block, so the completion handler sees e.Error and does not restart.
            int arg = (int)e.Argument;
            e.Result = BackgroundProcessLogicMethod(bw, arg);
            
            if (bw.CancellationPending)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// One live pass: ensure credentials, check connectivity, then request data for every asset
        /// in a single call. Every path returns null and exceptions are caught and logged, so the
        /// completion handler normally sees a clean finish and restarts.
        /// </summary>
        private static Hashtable BackgroundProcessLogicMethod(BackgroundWorker bw, int a)
        {
            common cc = new common();
            try
            {
                DataTable dt = new DataTable();

                // Logs in only when all five credential fields still hold their defaults. Once
                // filled, the fields are reused by later passes and by the playback worker. If
                // loginUser1 returns no rows, the fields stay empty and the next pass tries again.
                // A non-numeric accountID or profileID makes Convert.ToInt32 throw, and the catch
                // below logs it.
                if (globalClass.apiKey == "" && globalClass.userName == "" && globalClass.password1 == "" && globalClass.hostName == "" && globalClass.userID == 0)
                {
                    dt = cc.loginUser1();
                    if (dt.Rows.Count > 0)
                    {
                        globalClass.apiKey = dt.Rows[0]["apiKey"].ToString();
                        globalClass.userName = dt.Rows[0]["userName"].ToString();
                        globalClass.password1 = dt.Rows[0]["password"].ToString();
                        globalClass.hostName = dt.Rows[0]["host_Name"].ToString();
                        globalClass.accountID = Convert.ToInt32(dt.Rows[0]["accountID"].ToString());
                        globalClass.userID = Convert.ToInt32(dt.Rows[0]["profileID"].ToString());
                    }
                }


                // Pinging pingHost (a public DNS server by default) serves as the internet
                // reachability check. The pass waits up to 40 s for a reply before giving up.
                System.Net.NetworkInformation.Ping ping = new System.Net.NetworkInformation.Ping();
                string host = System.Configuration.ConfigurationManager.AppSettings["pingHost"];
                byte[] buffer = new byte[32];
                int timeout = 40000;
                System.Net.NetworkInformation.PingOptions pingOptions = new System.Net.NetworkInformation.PingOptions();
                System.Net.NetworkInformation.PingReply reply = ping.Send(host, timeout, buffer, pingOptions);
                ping.Dispose();
                // Any status other than Success, such as TimedOut, skips the request and logs the
                // connection message.
                if (reply.Status == System.Net.NetworkInformation.IPStatus.Success)
                {
                    cc.trackLogs("Current Data Service Started");

                    DataTable dt_assets = new DataTable();
                    // The asset table is fetched once and cached in globalClass.allAssets. Later
                    // passes of both workers reuse it.
                    if (globalClass.allAssets == null)
                    {
                        globalClass.allAssets = cc.SelectAllAssets();
                    }
                    dt_assets = globalClass.allAssets;
                    
                    string assetIds = "";
                    if (dt_assets.Rows.Count > 0)
                    {
                        for (int i = 0; i < dt_assets.Rows.Count; i++)
                        {
                            // Builds a comma-separated list: deviceIDs 7 and 12 give "7,12,", and
                            // TrimEnd leaves "7,12". With no assets, no request is sent.
                            assetIds = assetIds + dt_assets.Rows[i]["deviceID"].ToString() + ",";
                        }
                        assetIds = assetIds.TrimEnd(',');

                        // The user name is URI-escaped so characters such as @ and + survive in
                        // the query string.
                        string hit_string = "accountID=" + globalClass.accountID + "&useremail=" +
                                                        Uri.EscapeDataString(globalClass.userName) + "&deviceID=" + assetIds;
                        string rest = getData.Get_asset_live_data(hit_string);
                        cc.trackLogs("Current Data Service End: " + rest);
                    }

                    return (null);

                }
                else
                {
                    message = "Check your internet connection\n";
                    cc.trackLogs(message);
                    return (null);
                }


            }
            catch (Exception ee)
            {

                // Null-coalesced so trackLogs always receives a string.
                message = ee.Message ?? "";
                cc.trackLogs(message);
                return (null);
            }


        }

        public static void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            common cc = new common();
            if (!(e.Cancelled) && e.Error == null)
            {
                message = "Data Sync Service Ended\n";
                cc.trackLogs(message);
                // RunWorkerAsync throws on a busy worker, so this check avoids a second start if
                // StartAsyncProcess has already begun a pass.
                if (!(bw.IsBusy))
                {
                    message = "[" + DateTime.Now.ToString("yyyy-MM-dd h:mm:ss") + "] : Service Started\n";
                    cc.trackLogs(message);
                    // Forces a full collection, then starts the next pass straight away with no
                    // pause in between.
                    GC.Collect(GC.MaxGeneration, GCCollectionMode.Forced);
                    bw.RunWorkerAsync(default_time);
                }
            }
            else if (e.Cancelled)
            {
                // Reached after EndProcess or CancelAsyncProcess. The loop stops here, and
                // StartAsyncProcess can start it again.
                message = "Data Sync Service Cancelled\n";
                cc.trackLogs(message);
            }
            else
            {
                // e.Error is set only by exceptions outside the pass's try block, such as the
                // argument cast. The loop stops here as well.
                message = "Data Sync Service Error Occurred\n";
                cc.trackLogs(message);
            }
        }




        /// <summary>
        /// Same pattern as bw_DoWork, for the playback worker. Cancellation is checked only after
        /// the whole pass over all assets.
        /// </summary>
        public static void bw_DoWork_PlayBack(object sender, DoWorkEventArgs e)
        {
            common cc = new common();
            bw_ro_pb = sender as BackgroundWorker;
            Application.DoEvents();

            int arg = (int)e.Argument;
            e.Result = BackgroundProcessLogicMethodPlayBack(bw_ro_pb, e, arg);

            if (bw_ro_pb.CancellationPending)
            {

                cc.trackLogs("Application Worker [Play Back Data Sync] Service Cancelled");
                e.Cancel = true;
            }
        }

        /// <summary>
        /// One playback pass: for each asset, request full-day route data for every missing day up
        /// to yesterday. Each asset's days are checked independently against dt_arc.
        /// </summary>
        private static Hashtable BackgroundProcessLogicMethodPlayBack(BackgroundWorker bw_ro_pb, DoWorkEventArgs e, int a)
        {
            common cc = new common();
            try
            {

                DataTable dt = new DataTable();
                // The same lazy login as the live pass. Whichever worker reaches it first fills
                // the shared fields.
                if (globalClass.apiKey == "" && globalClass.userName == "" && globalClass.password1 == "" && globalClass.hostName == "" && globalClass.userID == 0)
                {
                    dt = cc.loginUser1();
                    if (dt.Rows.Count > 0)
                    {
                        globalClass.apiKey = dt.Rows[0]["apiKey"].ToString();
                        globalClass.userName = dt.Rows[0]["userName"].ToString();
                        globalClass.password1 = dt.Rows[0]["password"].ToString();
                        globalClass.hostName = dt.Rows[0]["host_Name"].ToString();
                        globalClass.accountID = Convert.ToInt32(dt.Rows[0]["accountID"].ToString());
                        globalClass.userID = Convert.ToInt32(dt.Rows[0]["profileID"].ToString());
                    }
                }



                System.Net.NetworkInformation.Ping ping = new System.Net.NetworkInformation.Ping();
                string host = System.Configuration.ConfigurationManager.AppSettings["pingHost"];
                byte[] buffer = new byte[32];
                int timeout = 10000;
                System.Net.NetworkInformation.PingOptions pingOptions = new System.Net.NetworkInformation.PingOptions();
                System.Net.NetworkInformation.PingReply reply = ping.Send(host, timeout, buffer, pingOptions);
                ping.Dispose();
                if (reply.Status == System.Net.NetworkInformation.IPStatus.Success)
                {

                    // Yesterday at midnight. The date is formatted and parsed back, so if today is
                    // day 10, sDate is day 9 at 00:00:00.
                    DateTime sDate = Convert.ToDateTime(DateTime.Now.Date.AddDays(-1).ToString("yyyy-MM-dd"));
                    
                    DataTable dt_assets = new DataTable();
                    if (globalClass.allAssets == null)
                    {
                        globalClass.allAssets = cc.SelectAllAssets();
                    }
                    dt_assets = globalClass.allAssets;
                    if (dt_assets.Rows.Count > 0)
                    {
                        for (int i = 0; i < dt_assets.Rows.Count; i++)
                        {
                            string assetCode = dt_assets.Rows[i]["assetCode"].ToString();
                            string assetName = dt_assets.Rows[i]["assetName"].ToString();
                            // Doubles single quotes so the code can sit inside a quoted
                            // DataTable.Select literal: A'1 becomes A''1. The request parameters
                            // use the raw code.
                            string assetCodeFilter = assetCode.Replace("'", "''");

                            // With no log dates, only yesterday is checked for each asset, and it
                            // is skipped if dt_arc already has that asset and day.
                            if(dt_arctimes.Rows.Count==0){
                                var stime = sDate.ToString("yyyy-MM-dd");
                                DataRow[] filterRows1 = dt_arc.Select("startTime = '" + stime + "' AND assetCode='" + assetCodeFilter + "' ");
                                if (filterRows1.Length == 0)
                                {
                                    cc.trackLogs("Sync Data from server for Date: " + assetName + "::" + sDate.ToString("yyyy-MM-dd"));
                                    var start_time = sDate.ToString("yyyy-MM-dd") + " 00:00:00";
                                    var end_time = sDate.ToString("yyyy-MM-dd") + " 23:59:59";
                                    // A day spans 00:00:00 to 23:59:59 inclusive. The same window
                                    // is also passed separately, together with the date, code and
                                    // name.
                                    var params1 = "assetID=" + assetCode + "&sdateTime=" + start_time + "&edateTime=" + end_time;
                                    var gps_inserted = getData.Get_asset_routeplayback_data(params1,sDate,assetCode,start_time,end_time,assetName);
                                    cc.trackLogs(gps_inserted);
                                }
                            }else{
                                // Row 0 is the base date for every asset. diff.Days truncates, so
                                // a base of day 8 at 18:00 against sDate day 9 gives 0 and nothing
                                // is requested. A base on or after yesterday also gives no days.
                                var valid_timestamp = Convert.ToDateTime(dt_arctimes.Rows[0]["startTime"]);
                                var diff = sDate.Subtract(valid_timestamp);
                                if (diff.Days > 0)
                                {
                                    // j runs from 1 to diff.Days, so the last day requested is
                                    // yesterday. With diff.Days = 3 it requests base+1 to base+3,
                                    // and with diff.Days = 1 only yesterday.
                                    for (int j = 1; j <= diff.Days; j++)
                                    {
                                        DateTime st_date1 = valid_timestamp.AddDays(j);
                                        var log_fd = st_date1.ToString("yyyy-MM-dd");
                                        DataRow[] filterRows1 = dt_arc.Select("assetCode='" + assetCodeFilter + "' AND startTime = '" + log_fd + "'");
                                        if (filterRows1.Length == 0)
                                        {
                                            cc.trackLogs("Data fetched for Date: " + assetName + "::" + log_fd);
                                            var dd = Convert.ToDateTime(log_fd);
                                            var start_time = dd.ToString("yyyy-MM-dd") + " 00:00:00";
                                            var end_time = dd.ToString("yyyy-MM-dd") + " 23:59:59";
                                            var params1 = "assetID=" + assetCode + "&sdateTime=" + start_time + "&edateTime=" + end_time;
                                            var gps_inserted = getData.Get_asset_routeplayback_data(params1,dd,assetCode,start_time,end_time,assetName);
                                            cc.trackLogs(gps_inserted);
                                        }
                                    }
                                }
                            }
                        }
                        // Logged after all assets are processed. The branch below logs the same
                        // text when the asset table is empty.
                        cc.trackLogs("Application Worker [Play Back Data Sync]: Service Cancelled");
                        return (null);
                    }
                    cc.trackLogs("Application Worker [Play Back Data Sync]: Service Cancelled\n");
                    return (null);
                }
                else
                {
                    message = "Data sync archived [Play Back Data Sync]: Check your internet connection\n";
                    cc.trackLogs(message);
                    return (null);
                }


            }
            catch (Exception ee)
            {
                message = " Data sync archived [Play Back Data Sync]: " + ee.Message + "\n";
                cc.trackLogs(message);
                return (null);
            }
        }

        /// <summary>
        /// Logs the playback outcome and, on success, forces a collection. It never calls
        /// RunWorkerAsync.
        /// </summary>
        public static void bw_RunWorkerPlayBackCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            common cc = new common();

            if (!(e.Cancelled) && e.Error == null)
            {
                message = " Data sync archived data: Service Ended";
                cc.trackLogs(message);
                if (!(bw_ro_pb.IsBusy))
                {
                    GC.Collect(GC.MaxGeneration, GCCollectionMode.Forced);
                }
            }
            else if (e.Cancelled)
            {
                message = " Data sync archived data: Service cancelled";
                cc.trackLogs(message);
            }
            else
            {
                message = " Data sync archived data: Service error occurred";
                cc.trackLogs(message);
            }
        }


        /// <summary>
        /// Same cancellation as EndProcess, with any exception shown in a message box.
        /// </summary>
        public static void CancelAsyncProcess()
        {
            try
            {
                bw.CancelAsync();
            }
            catch (Exception ee)
            {
                MessageBox.Show("Application Error: " + ee.Message);
            }

        }

        public static void StartAsyncProcess()
        {

            try
            {
                // If the live worker is still busy, RunWorkerAsync throws
                // InvalidOperationException, and the message box shows that error instead of
                // starting a pass.
                bw.RunWorkerAsync(default_time);
            }
            catch (Exception ee)
            {
                MessageBox.Show("Application Error :" + ee.Message);
            }

        }


        /// <summary>
        /// Subscribed in startProcess, but neither work method calls ReportProgress, so these
        /// handlers receive no events from them.
        /// </summary>
        public static void bw_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {

        }

        public static void bw_ProgressChangedPlayBack(object sender, ProgressChangedEventArgs e)
        {

        }



        public static void LogFileWrite(string message)
        {


        }





    }
}
