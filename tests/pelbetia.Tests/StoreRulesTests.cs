/*
 * Checks rules of the local store. Fetching the same day twice must replace rows rather than add
 * to them. Recorder details map to a Hashtable, or give null. A write must wait out another
 * connection's exclusive lock. A missing, empty or new settings target must give no data. The last
 * test rewrites the shared settings file and restores it in a finally block.
 */
using System;
using System.Collections;
using System.Data.SQLite;
using System.IO;
using System.Threading;
using Xunit;

namespace pelbetia.Tests
{
    public class StoreRulesTests
    {
        [Fact]
        public void Fetching_a_day_again_replaces_the_assets_archived_rows()
        {
            TestEnvironment.SignInAndFetchAssets();
            DateTime day = DateTime.Today.AddDays(-1);
            string start = day.ToString("yyyy-MM-dd") + " 00:00:00";
            string end = day.ToString("yyyy-MM-dd") + " 23:59:59";
            // Yesterday always falls within the route's days, so both fetches get the same fixes.
            for (int i = 0; i < 2; i++)
                getData.Get_asset_routeplayback_data("assetID=1002&sdateTime=" + start + "&edateTime=" + end, day, "1002", start, end, "Van 02");

            // Two rows (one fetch's worth) shows that the second fetch replaced the first one's
            // rows instead of adding to them.
            Assert.Equal(2, TestEnvironment.Query("select ID from PelbeTia_archived" + day.ToString("yyyyMMdd") + " where assetCode = '1002'").Rows.Count);
        }

        [Fact]
        public void Recorder_details_map_the_answers_fields_and_an_asset_without_recorder_gives_null()
        {
            globalClass.hostName = TestEnvironment.Host;
            Hashtable dvr = getData.Get_dvr_assets_data("assetID=1002&userType=ADMIN", "Van 02", "5002");

            Assert.Equal("2", dvr["channels"]);
            Assert.Equal("viewer", dvr["userName"]);
            Assert.Equal("dvr-van-02", dvr["password"]);
            Assert.Equal("6606", dvr["portNo"]);
            Assert.Equal("CAM5002", dvr["cameraDeviceCode"]);
            // The server answers code 1002 for an asset without a recorder, and this must come
            // back as null.
            Assert.Null(getData.Get_dvr_assets_data("assetID=1003&userType=ADMIN", "Car 03", "5003"));
        }

        [Fact]
        public void A_write_waits_while_another_connection_holds_the_store_locked()
        {
            TestEnvironment.SignInAndFetchAssets();
            string message = "Written after the lock " + Guid.NewGuid().ToString("N");
            using (SQLiteConnection other = new SQLiteConnection("Data Source=" + TestEnvironment.DatabaseFile))
            {
                other.Open();
                // The exclusive transaction blocks every write from other connections until the
                // commit, which the other thread makes after two seconds.
                new SQLiteCommand("begin exclusive", other).ExecuteNonQuery();
                Thread release = new Thread(() => { Thread.Sleep(2000); new SQLiteCommand("commit", other).ExecuteNonQuery(); });
                release.Start();
                // trackLogs runs while the lock is still held, so its row can only appear if the
                // write waits instead of failing.
                new common().trackLogs(message);
                release.Join();
            }

            Assert.Single(TestEnvironment.Query("select logID from app_logs where log_info = '" + message + "'").Rows);
        }

        [Fact]
        public void A_missing_or_empty_db_txt_gives_defaults_and_a_new_store_has_no_profile()
        {
            string freshFolder = Path.Combine(Path.GetTempPath(), "pelbetia-fresh-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(freshFolder);
            try
            {
                // Each step leaves db.txt missing, empty or naming a folder without a database,
                // and each time the call must return null.
                File.Delete(TestEnvironment.SettingsFile);
                Assert.Null(new common().loginUser1());
                File.WriteAllText(TestEnvironment.SettingsFile, "");
                Assert.Null(new common().SelectAllAssets());

                File.WriteAllText(TestEnvironment.SettingsFile, freshFolder);
                Assert.Null(new common().loginUser(TestEnvironment.User, TestEnvironment.Password));
            }
            finally
            {
                // db.txt is shared by every test, so it is restored to the test database folder
                // even when an assertion fails.
                File.WriteAllText(TestEnvironment.SettingsFile, TestEnvironment.DatabaseFolder);
            }
        }
    }
}
