using System;
using System.Data;
using System.Linq;
using Xunit;

namespace pelbetia.Tests
{
    public class SignInAndAssetsTests
    {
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
            Assert.Equal(21, Convert.ToInt32(profile.Rows[0]["accountID"]));
        }

        [Fact]
        public void CreateProfileAccount_reports_an_unknown_host_and_a_wrong_password()
        {
            globalClass.hostName = "localhost:8787";
            Assert.Equal("Application [Account Creation] Host not registered", getData.CreateProfileAccount());

            globalClass.hostName = TestEnvironment.Host;
            globalClass.password1 = "wrong";
            Assert.StartsWith("Application [Profile Creation]", getData.CreateProfileAccount());
        }

        [Fact]
        public void Get_All_asset_stores_groups_assets_and_a_base_date_per_asset()
        {
            TestEnvironment.SignInAndFetchAssets();

            Assert.Equal(new[] { "Long Haul", "City" }.OrderBy(n => n), TestEnvironment.Query("select groupname from db_assetGroups").Rows.Cast<DataRow>().Select(r => (string)r[0]).OrderBy(n => n));
            Assert.Equal(new[] { "1001", "1002", "1003" }, TestEnvironment.Query("select assetCode from db_accountasset order by assetCode").Rows.Cast<DataRow>().Select(r => (string)r[0]));
            DataTable baseDates = TestEnvironment.Query("select assetCode, deviceTime, assetName from db_olddatalog where assetName = 'Truck 01'");
            Assert.Equal("1001", baseDates.Rows[0]["assetCode"]);
        }
    }
}
