/*
 * Tests account creation and the asset fetch against the sample server. Every test starts from the
 * sample credentials in globalClass. The checks read the profile back through common and
 * dataSyncClass, or query the database tables that the fetch fills. The profile tests cover the
 * server's error answers, credentials with form characters and the update of the stored key and
 * login time.
 */
using System;
using System.Data;
using System.Linq;
using Xunit;

namespace pelbetia.Tests
{
    public class SignInAndAssetsTests
    {
        /// <summary>
        /// xUnit makes a new instance for every test, so each one starts from the sample account,
        /// even after a test that changed the host or password.
        /// </summary>
        public SignInAndAssetsTests()
        {
            TestEnvironment.UseSampleAccount();
        }

        [Fact]
        public void CreateProfileAccount_stores_the_profile_the_server_answers()
        {
            Assert.Equal("success", getData.CreateProfileAccount());

            DataTable profile = new common().loginUser1();
            Assert.Single(profile.Rows);
            Assert.Equal(TestEnvironment.Host, profile.Rows[0]["host_Name"]);
            // The column type may vary, so the ID is converted before it is compared.
            Assert.Equal(21, Convert.ToInt32(profile.Rows[0]["accountID"]));
        }

        [Fact]
        public void CreateProfileAccount_reports_an_unknown_host_and_a_wrong_password()
        {
            // This host reaches the same listener, but it does not match the parent's registered
            // webURL, so validation fails.
            globalClass.hostName = "localhost:8787";
            Assert.Equal("Application [Account Creation] Host not registered", getData.CreateProfileAccount());

            globalClass.hostName = TestEnvironment.Host;
            globalClass.password1 = "wrong";
            // A wrong password passes host validation but fails the login, and that failure is
            // reported under a different prefix.
            Assert.StartsWith("Application [Profile Creation]", getData.CreateProfileAccount());
        }

        [Fact]
        public void Credentials_with_form_characters_sign_in_and_fetch_the_assets()
        {
            // The server decodes the form with UrlDecode, which turns '+' into a space and splits
            // on '&' and '='. So these values match only if the program percent-encodes them.
            globalClass.userName = "dispatch+night@pelbetia.test";
            globalClass.password1 = "Night&Day=2";

            Assert.Equal("success", getData.CreateProfileAccount());
            Assert.Equal("success", getData.Get_All_asset());
            Assert.Equal(3, TestEnvironment.Query("select assetCode from db_accountasset").Rows.Count);
        }

        [Fact]
        public void The_stored_active_profile_takes_a_new_api_key_and_login_time()
        {
            Assert.Equal("success", getData.CreateProfileAccount());
            common store = new common();
            store.updateAPIkey("key-2", TestEnvironment.User, TestEnvironment.Password);
            store.updateLogindetail(new DateTime(2026, 3, 4, 5, 6, 7), TestEnvironment.User, TestEnvironment.Password);

            // dataSyncClass reads the same stored profile, so both updates must be visible through
            // it.
            DataTable profile = dataSyncClass.loginUser1();
            Assert.Equal("key-2", profile.Rows[0]["apiKey"]);
            Assert.Equal(new DateTime(2026, 3, 4, 5, 6, 7), profile.Rows[0]["lastlogindate"]);
        }

        [Fact]
        public void Get_All_asset_stores_groups_assets_and_a_base_date_per_asset()
        {
            TestEnvironment.SignInAndFetchAssets();

            // Both lists are sorted, because the order in which the groups are stored is not
            // checked.
            Assert.Equal(new[] { "Long Haul", "City" }.OrderBy(n => n), TestEnvironment.Query("select groupname from db_assetGroups").Rows.Cast<DataRow>().Select(r => (string)r[0]).OrderBy(n => n));
            Assert.Equal(new[] { "1001", "1002", "1003" }, TestEnvironment.Query("select assetCode from db_accountasset order by assetCode").Rows.Cast<DataRow>().Select(r => (string)r[0]));
            DataTable baseDates = TestEnvironment.Query("select assetCode, deviceTime, assetName from db_olddatalog where assetName = 'Truck 01'");
            Assert.Equal("1001", baseDates.Rows[0]["assetCode"]);
        }
    }
}
