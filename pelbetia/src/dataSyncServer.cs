/*
 * Polls on a timer: each tick pings a configured host and, only if it replies, sends every stored
 * asset's device ID with the account and user to a live-data request. dataSyncServerStart must be
 * called once to begin polling on the shared static timer.
 */
using System;
using System.Timers;
using System.Data;
using System.Net.NetworkInformation;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Threading;

namespace pelbetia
{
    class dataSyncServer
    {
        private static System.Timers.Timer time = new System.Timers.Timer();

        public static void dataSyncServerStart()
        {
            // The interval is in milliseconds, so a tick fires every 5 seconds; calling the start
            // method again subscribes the handler a second time.
            time.Interval = 5000;
            time.Elapsed += BackgroundProcessLogicMethod;
            time.Start();
        }
        private static void BackgroundProcessLogicMethod(object sender, ElapsedEventArgs e)
        {
            common cc = new common();

            try
            {
                Ping ping = new Ping();
                string ipAddress = System.Configuration.ConfigurationManager.AppSettings["pingHost"];
                byte[] data = new byte[32];
                // Elapsed runs on thread-pool threads, so a ping waiting up to 40 seconds can
                // overlap later ticks.
                int timeout = 40000;
                PingOptions options = new PingOptions();
                PingReply reply = ping.Send(ipAddress, timeout, data, options);
                ping.Dispose();

                if (reply.Status == IPStatus.Success)
                {
                    DataTable assetData = cc.SelectAllAssets();
                    string devicelist = "";
                    // With no asset rows, no request is sent.
                    if (assetData.Rows.Count > 0)
                    {
                        for (int i = 0; i < assetData.Rows.Count; i++)
                        {
                            devicelist = devicelist + assetData.Rows[i]["deviceID"].ToString() + ",";
                        }
                        // Drops the trailing comma, so IDs 101 and 102 give "101,102".
                        devicelist = devicelist.TrimEnd(',');
                        string param = "accountID=" + globalClass.accountID + "&useremail=" + Uri.EscapeDataString(globalClass.userName) + "&deviceID=" + devicelist;
                        string response = getData.Get_asset_live_data(param);
                    }
                }
                else
                {
                    return;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

    }
}
