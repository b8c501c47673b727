/*
 * Drives dataSync's two background workers against the sample account and checks their results in
 * the database and in globalClass. The fixture signs in, clears the cached assets and fixes,
 * records a base date and starts the workers once for the whole class. Each test then polls with
 * WaitFor until its expected rows or log entries appear, because the workers run on their own
 * threads. The restart test stops the live worker and starts it again, so it changes state that
 * the other tests share.
 */
using System;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using Xunit;

namespace pelbetia.Tests
{
    /// <summary>
    /// dataSync's two workers start once per process, so both jobs share one start: the profile
    /// and assets are stored, a base date eight days back is recorded, and startProcess runs.
    /// </summary>
    public class BackgroundSyncFixture : IDisposable
    {
        /// <summary>
        /// BaseDate is eight days back, so the days the playback worker covers run from base+1 to
        /// yesterday (base+7).
        /// </summary>
        public static readonly DateTime BaseDate = DateTime.Today.AddDays(-8);

        public BackgroundSyncFixture()
        {
            TestEnvironment.SignInAndFetchAssets();
            // Both values are cleared so that the live test can only pass on data that the workers
            // load after this point.
            globalClass.allAssets = null;
            globalClass.gpsdata = null;
            new common().addLogs("1001", BaseDate.ToString("yyyy-MM-dd") + " 00:00:00", BaseDate.ToString("yyyy-MM-dd") + " 23:59:59");
            dataSync.startProcess();
        }

        public void Dispose()
        {
            dataSync.EndProcess();
        }
    }

    public class BackgroundSyncTests : IClassFixture<BackgroundSyncFixture>
    {
        /// <summary>
        /// Polls every 200 ms and gives up after 60 seconds. It returns false instead of throwing,
        /// so Assert.True fails with a clear result and the run does not hang.
        /// </summary>
        private static bool WaitFor(Func<bool> condition)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.Elapsed > TimeSpan.FromSeconds(60))
                    return false;
                Thread.Sleep(200);
            }
            return true;
        }

        [Fact]
        public void Live_worker_keeps_gpsdata_and_the_current_positions_from_the_server()
        {
            // gpsdata must hold one entry per device of the account (5001 to 5003), and the
            // current-event table must hold one row per device.
            Assert.True(WaitFor(() => globalClass.gpsdata != null && globalClass.gpsdata.Count == 3
                && TestEnvironment.Query("select deviceID from log_devicecurrenteventlog").Rows.Count == 3));

            // gpsdata is keyed by the device ID as a string. The speed must be a boxed int,
            // because Assert.Equal compares it to 42 with Equals, and a long or a string would
            // fail.
            Hashtable truck = (Hashtable)globalClass.gpsdata["5001"];
            Assert.Equal(42, truck["speed"]);
            DataTable stored = TestEnvironment.Query("select latitude, speedKPH, deviceStatus from log_devicecurrenteventlog where deviceID = 5003");
            // The latitude is read back as text with four decimals, so the value must be stored in
            // exactly that form.
            Assert.Equal("25.0800", stored.Rows[0]["latitude"]);
            Assert.Equal(2, Convert.ToInt32(stored.Rows[0]["deviceStatus"]));
            Assert.NotEmpty(TestEnvironment.Query("select logID from app_logs where log_info = 'Current Data Service End: success'").Rows);
        }

        [Fact]
        public void Live_worker_stopped_and_started_again_runs_its_passes()
        {
            Assert.True(WaitFor(() =>
            {
                // EndProcess is called again on every poll. The wait ends only when a cancellation
                // has been logged and bw is no longer busy, because a BackgroundWorker that is
                // still busy throws on RunWorkerAsync.
                dataSync.EndProcess();
                return TestEnvironment.Query("select logID from app_logs where log_info like 'Data Sync Service Cancelled%'").Rows.Count > 0 && !dataSync.bw.IsBusy;
            }));
            // SQLite returns max() as an Int64, hence the cast. Every log entry after this ID was
            // written after the restart.
            long stopped = (long)TestEnvironment.Query("select max(logID) from app_logs").Rows[0][0];

            dataSync.StartAsyncProcess();

            Assert.True(WaitFor(() => TestEnvironment.Query("select logID from app_logs where log_info like 'Data Sync Service Ended%' and logID > " + stopped).Rows.Count > 0));
        }

        [Fact]
        public void Playback_worker_archives_the_days_after_the_base_date_and_records_days_without_data()
        {
            // The playback worker logs this entry when it stops, so it marks the point where every
            // day has been handled.
            Assert.True(WaitFor(() => TestEnvironment.Query("select logID from app_logs where log_info = 'Application Worker [Play Back Data Sync]: Service Cancelled'").Rows.Count > 0));

            // The server repeats each route on its last routeDays days: five for 1001, so base+1
            // and base+2 have no data, and base+3 to base+7 (yesterday) are stored.
            DateTime firstDay = BackgroundSyncFixture.BaseDate.AddDays(3);
            // Three fixes of 1001's route fall on each day, and engine_Speed comes from the
            // asset's engine data, which is sent as otherInfo.
            DataTable archived = TestEnvironment.Query("select assetCode, lat, engine_Speed from PelbeTia_archived" + firstDay.ToString("yyyyMMdd") + " where assetCode = '1001'");
            Assert.Equal(3, archived.Rows.Count);
            Assert.Equal("1800", archived.Rows[0]["engine_Speed"]);
            Assert.Single(TestEnvironment.Query("select ID from PelbeTia_archived" + BackgroundSyncFixture.BaseDate.AddDays(6).ToString("yyyyMMdd") + " where assetCode = '1003'").Rows);
            Assert.Equal(3, TestEnvironment.Query("select ID from PelbeTia_archived" + DateTime.Today.AddDays(-1).ToString("yyyyMMdd") + " where assetCode = '1001'").Rows.Count);
            // A day without data gets no archive table; it is recorded in db_olddatalog with a
            // start time of midnight, as the next line checks.
            Assert.Empty(TestEnvironment.Query("select name from sqlite_master where name = 'PelbeTia_archived" + BackgroundSyncFixture.BaseDate.AddDays(2).ToString("yyyyMMdd") + "'").Rows);
            Assert.Single(TestEnvironment.Query("select logID from db_olddatalog where assetCode = '1001' and startTime = '" + BackgroundSyncFixture.BaseDate.AddDays(2).ToString("yyyy-MM-dd") + " 00:00:00'").Rows);
        }
    }
}
