/*
 * Builds the Live_Streaming screen for the sample account and checks its asset panels before and
 * after a refresh from the server's live data. The address labels are filled asynchronously, so
 * the test pumps Windows messages until they change. The screen is then refreshed from a second
 * thread with cross-thread checks switched on. The test passes only if no error for the refresh
 * was logged.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace pelbetia.Tests
{
    public class LiveStreamingTests
    {
        [Fact]
        public void Screen_lists_recorder_assets_and_refreshes_them_from_the_live_data()
        {
            TestEnvironment.SignInAndFetchAssets();
            globalClass.liveStream = null;
            using (Live_Streaming screen = new Live_Streaming())
            {
                SplitContainer split = (SplitContainer)screen.Controls["splitContainer1"];
                Panel truck = (Panel)split.Panel1.Controls["panelAssets_5001"];
                Panel van = (Panel)split.Panel1.Controls["panelAssets_5002"];
                // Only assets with a recorder get a panel, here 5001 and 5002; 5003 has none.
                Assert.Equal(2, split.Panel1.Controls.OfType<Panel>().Count());
                Assert.Equal(4, truck.Controls.OfType<Button>().Count(b => b.Name.StartsWith("Assets_")));
                // The number of buttons for each asset follows its recorder; the van's recorder
                // reports two channels.
                Assert.Equal(2, van.Controls.OfType<Button>().Count(b => b.Name.StartsWith("Assets_")));

                // The live data must be loaded before updateAssetList, which fills the panels from
                // it.
                Assert.Equal("success", getData.Get_asset_live_data("accountID=21&useremail=" + TestEnvironment.User + "&deviceID=5001,5002,5003"));
                // Reading Handle creates the window handle, and BeginInvoke throws on a control
                // that has none.
                IntPtr handle = screen.Handle;
                screen.updateAssetList();
                // The address labels are set through BeginInvoke: pump messages until they land.
                Stopwatch watch = Stopwatch.StartNew();
                // The wait is bounded at 10 seconds, so a label that is never set makes the
                // assertions below fail instead of hanging the test.
                while (truck.Controls["address5001"].Text == "Not available" && watch.Elapsed < TimeSpan.FromSeconds(10))
                    Application.DoEvents();

                Assert.Equal("42 Km/h", truck.Controls["btn5001"].Text);
                // The server dates this fix three minutes before the request.
                Assert.Equal("3 minutes ago", truck.Controls["lbl_tm_sm5001"].Text);
                Assert.Equal("Harbour Road, Trade Centre District", truck.Controls["address5001"].Text);
                Assert.Equal("Creek Side Street, Old Town", van.Controls["address5002"].Text);

                // The screen's timer refreshes it from another thread, which may not touch the
                // controls directly.
                Control.CheckForIllegalCrossThreadCalls = true;
                Thread timerThread = new Thread(screen.updateAssetList);
                timerThread.Start();
                timerThread.Join();
                Control.CheckForIllegalCrossThreadCalls = false;
                // An error in the refresh from the other thread would be logged under this prefix,
                // so having no such entry shows the update went through.
                Assert.Empty(TestEnvironment.Query("select logID from app_logs where log_info like 'Live Streaming Module [Update Asset List]%'").Rows);
            }
        }
    }
}
