/*
 * A WinForms user control that lists tracked assets on the left, with status, speed, time and
 * address, and opens live DVR video for a chosen channel in 300×300 tiles on the right. Asset
 * records come either from globalClass.liveStream or from one API call per asset, and are kept in
 * data_from_api keyed by assetID. A System.Timers.Timer then refreshes each asset panel from
 * globalClass.gpsdata. Clicking a channel button builds a tile with an ActiveX player and logs
 * that player in to the DVR once a BackgroundWorker completes; the tile's Play button then starts
 * the stream. Controls are found again only by name, so the prefixes used when creating them
 * ("panelAssets_", "btn", "Assets_", "play_", "zoom_", "close_", "panel_", "axTLAxDvr1") must stay
 * in step across methods.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.Win32;
using System.IO.Compression;
using System.Linq;

namespace pelbetia
{
    public class Live_Streaming : UserControl
    {
        public Live_Streaming()
        {
            InitializeComponent();
            // The asset panels are built before the timer starts, so the first tick already finds
            // panels named "panelAssets_" to update.
            getDvrEnabledAssestList();
            // The list is refreshed from the live data every 10 seconds, dataSync's default_time,
            // on a timer thread.
            time.Interval = dataSync.default_time;
            // No SynchronizingObject is set on this timer, so updateAssetList runs on a
            // thread-pool thread and has to marshal its control updates to the UI thread.
            time.Elapsed += (s, e) => updateAssetList();
            time.Start();
        }
        private Panel panel3;
        private Panel panel1;
        private Label labelHead;
        private SplitContainer splitContainer1;
        private Button btn_logoff;
        private FlowLayoutPanel flowLayoutPanel;
        private IContainer components = null;
        private common cls = new common();
        private PleaseWaitCls pw = new PleaseWaitCls();
        /// <summary>
        /// Counts update passes made after the handle exists; the reverse-geocoded address is
        /// looked up only while this is still 0.
        /// </summary>
        private Int32 onetimeflag = 0;
        System.Timers.Timer time = new System.Timers.Timer();
        /// <summary>
        /// One holder panel, reused for every zoom; Zoom Out takes back the first panel found in
        /// it.
        /// </summary>
        Panel zoom_panel = new Panel();
        /// <summary>
        /// Index the zoomed tile had in flowLayoutPanel, used to put it back in the same place.
        /// </summary>
        int zoom_position = 0;
        /// <summary>
        /// These counters are static, so every instance of the control shares them; AddAVControl
        /// advances them per tile and Log Out Devices resets them.
        /// </summary>
        private static int videopnl_X = 0;
        private static int videopnl_Y = 0;
        private static int videos_num = 2; //video panels in a single row
        /// <summary>
        /// Each player is keyed by "axTLAxDvr1" plus its channel button name, e.g.
        /// "axTLAxDvr1Assets_42_0", and stays here after its tile is removed until it is replaced
        /// or logged off.
        /// </summary>
        IDictionary<string, AxFennoTro.AxPrineDex> videoPluginsClassObj = new Dictionary<string, AxFennoTro.AxPrineDex>();
        /// <summary>
        /// Replaced on each channel click; its DoWork only hands the name on, so login runs in
        /// RunWorkerCompleted after the tile has been built.
        /// </summary>
        private BackgroundWorker worker = null;
        /// <summary>
        /// Used only to print a readable name for a nonzero PlayVideo result; a value not listed
        /// here prints as its number, e.g. -1.
        /// </summary>
        private enum _RETURN_CODE { success = 0, TLAXDVR_REC_STATUS_STARTED = 1, TLAXDVR_REC_STATUS_STOPPED = 2, TLAXDVR_ERROR = 2000, TLAXDVR_ERR_UNKNOWN = 2001, TLAXDVR_ERR_PARAM = 2002, TLAXDVR_ERR_RET_PARAM = 2003, TLAXDVR_ERR_NOINIT = 2004, TLAXDVR_ERR_COMMAND = 2005, TLAXDVR_ERR_NEW_CONNECTION = 2006, TLAXDVR_ERR_SEND = 2007, TLAXDVR_ERR_OUTOFMEMORY = 2008, TLAXDVR_ERR_RESOURCE = 2009, TLAXDVR_ERR_FILENOTEXIST = 2010, TLAXDVR_ERR_BAUDLIMIT = 2011, TLAXDVR_ERR_CREATESOCKET = 2012, TLAXDVR_ERR_SOCKET = 2013, TLAXDVR_ERR_CONNECT = 2014, TLAXDVR_ERR_BIND = 2015, TLAXDVR_ERR_LISTEN = 2016, TLAXDVR_ERR_NETSND = 2017, TLAXDVR_ERR_NETRCV = 2018, TLAXDVR_ERR_TIMEOUT = 2019, TLAXDVR_ERR_CHNERROR = 2020, TLAXDVR_ERR_DEVICEBUSY = 2021, TLAXDVR_ERR_WRITEFLASH = 2022, TLAXDVR_ERR_VERIFY = 2023, TLAXDVR_ERR_CONFLICT = 2024, TLAXDVR_ERR_BUSY = 2025, TLAXDVR_ERR_USER_SAME = 2026, TLAXDVR_ERR_LINKLIMIT = 2027, TLAXDVR_ERR_DATABASE = 2028, TLAXDVR_ERR_NOUSER = 2029, TLAXDVR_ERR_PASSWD = 2030, TLAXDVR_ERR_MACADDR = 2031, TLAXDVR_ERR_RELOGIN = 2032, TLAXDVR_ERR_NOLOGIN = 2033, TLAXDVR_ERR_NETDVR_PLAYER_FULL = 2034, TLAXDVR_ERR_UPDATING = 2035, TLAXDVR_ERR_DOWNLOAD = 2036, TLAXDVR_ERR_FILEOPEN = 2037, TLAXDVR_ERR_USERSTOPPED = 2038, TLAXDVR_ERR_SERIAL_REOPEN = 2039, TLAXDVR_ERR_GET_LOCALMACADDR = 2040, TLAXDVR_ERR_SDK_CHECKFAILED = 2041, TLAXDVR_ERR_RERECIVE = 2042, TLAXDVR_ERR_SENDUPDATEFILE = 2043, TLAXDVR_ERROR_VIDEO = 3000, TLAXDVR_ERROR_RECORD = 3001, TLAXDVR_ERROR_AUDIO = 3002, TLAXDVR_ERROR_UNLINE = 3003 };

        /// <summary>
        /// Asset records keyed by the assetID string; each value is a Hashtable read for deviceID,
        /// channels, assetName, cameraDeviceCode, IP, userName, password and portNo.
        /// </summary>
        Hashtable data_from_api = new Hashtable();
        Hashtable cobj = new Hashtable();

        /// <summary>
        /// Holds the exception message from the last LoginServer call; LoginDvr clears it first, so
        /// an empty message means the call returned false without throwing.
        /// </summary>
        string errorMsg = "";
        /// <summary>
        /// On key-down, Enter moves focus to the next control by sending Tab, unless that control's
        /// text is "login". True is returned in both cases, so Enter never reaches the focused
        /// control.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            const int WM_KEYDOWN = 0x100;
            const int WM_SYSKEYDOWN = 0x104;
            if ((msg.Msg == WM_KEYDOWN) || (msg.Msg == WM_SYSKEYDOWN))
            {
                switch (keyData)
                {
                    case Keys.Enter:
                        // With no next control the null-conditional yields null, which is not
                        // "login", so Tab is still sent.
                        if (this.GetNextControl(this.ActiveControl, true)?.Text != "login")
                            SendKeys.Send("{Tab}");
                        return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// If the ActiveX control could not be registered, a message is shown; the load handler
        /// does nothing else either way.
        /// </summary>
        private void Live_Streaming_Load(object sender, EventArgs e)
        {
            if (ControlRegistrationFailed())
            {
                MessageBox.Show("Component registration failed，Please re-open the program or manually register");
                return;
            }
        }

        /// <summary>
        /// Entry point from a channel button. A name such as "Assets_42_0" splits on '_' into
        /// assetID "42" and zero-based channel "0", provided the assetID itself holds no
        /// underscore.
        /// </summary>
        private void RunProgressBarSave(string name)
        {
            try
            {

                char[] delimiters = new[] { '_' };

                string[] parts = name.Split(delimiters);
                string assetID = parts[1];
                string channel = parts[2];

                // The wait dialog covers only the synchronous tile build; login happens later,
                // when the worker completes.
                pw.Show();
                AddAVControl(name, assetID, channel);
                pw.Close();
                // DoWork only returns the name, and RunWorkerCompleted calls LoginDvr. Login is
                // therefore deferred until this click handler has returned, and it runs on the UI
                // thread because the worker is started from it.
                worker = new BackgroundWorker();
                worker.WorkerReportsProgress = true;
                worker.WorkerSupportsCancellation = true;
                worker.DoWork += new DoWorkEventHandler(worker_DoWork_Save);
                worker.ProgressChanged += new ProgressChangedEventHandler(worker_ProgressChanged_Save);
                worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(worker_ProgressCompleted_Save);
                worker.RunWorkerAsync(name);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Application [Video Streaming][Initialization]" + ex.Message);
            }


        }

        /// <summary>
        /// Passes the channel button name through as the result; no work is done and no progress is
        /// reported here.
        /// </summary>
        void worker_DoWork_Save(object sender, DoWorkEventArgs e)
        {
            e.Result = e.Argument;
        }

        /// <summary>
        /// Builds one 300×300 tile, named "panel_" plus the channel button name, that holds the
        /// player and its Play, Zoom In and Remove buttons, and adds the tile to flowLayoutPanel.
        /// </summary>
        private void AddAVControl(string name, string assetID, string channel)
        {
            try
            {
                // The key is "axTLAxDvr1" plus the channel button name, and PlayStreamingVideo and
                // LoginDvr rebuild this exact key. A channel opened again replaces its earlier
                // control: that one is logged out and its tile disposed first.
                if (videoPluginsClassObj.ContainsKey("axTLAxDvr1" + name))
                {
                    videoPluginsClassObj["axTLAxDvr1" + name].Logout();
                    videoPluginsClassObj["axTLAxDvr1" + name].Parent.Dispose();
                }
                videoPluginsClassObj["axTLAxDvr1" + name] = new AxFennoTro.AxPrineDex();
                videoPluginsClassObj["axTLAxDvr1" + name].Enabled = true;
                videoPluginsClassObj["axTLAxDvr1" + name].Dock = DockStyle.Fill;
                videoPluginsClassObj["axTLAxDvr1" + name].Name = "axTLAxDvr1" + name;
                videoPluginsClassObj["axTLAxDvr1" + name].Location = new System.Drawing.Point(0, 0);
                videoPluginsClassObj["axTLAxDvr1" + name].Size = new System.Drawing.Size(300, 300);
                Panel pn = new Panel();
                pn.Size = new Size(300, 300);
                pn.Name = "panel_" + name;

                // The three buttons share the bottom strip at y 276: Play at x 1, Zoom In at x 54
                // and Remove at x 117. Each is named with its prefix plus the channel button name,
                // so the handlers can rebuild the tile and player keys from it.
                Button btn1 = new Button();
                btn1.Name = "play_" + name;
                btn1.Text = "Play";
                btn1.FlatStyle = FlatStyle.System;
                btn1.BackColor = Color.Green;
                btn1.Size = new Size(52, 24);
                btn1.Location = new Point(1, 276);
                btn1.Click += new EventHandler(PlayStreamingVideo);

                Button btn2 = new Button();
                btn2.Name = "zoom_" + name; ;
                btn2.Text = "Zoom In";
                btn2.FlatStyle = FlatStyle.System;
                btn2.BackColor = Color.Green;
                btn2.Size = new Size(62, 24);
                btn2.Location = new Point(54, 276);
                btn2.Click += new EventHandler(ZoomInOutStreamingVideo);

                Button btn3 = new Button();
                btn3.Name = "close_" + name; ;
                btn3.Text = "Remove";
                btn3.FlatStyle = FlatStyle.System;
                btn3.BackColor = Color.Green;
                btn3.Size = new Size(62, 24);
                btn3.Location = new Point(117, 276);
                btn3.Click += new EventHandler(RemoveStreamingVideo);

                // The buttons are added before the player, so they sit above it in z-order and
                // stay visible over the filled video area.
                pn.Controls.Add(btn1);
                pn.Controls.Add(btn2);
                pn.Controls.Add(btn3);
                pn.Controls.Add(videoPluginsClassObj["axTLAxDvr1" + name]);

                flowLayoutPanel.Controls.Add(pn);

                // Row bookkeeping for two tiles per row: starting from 2, the first tile leaves X
                // at 301, and the second resets X to 0, moves Y down by 301 and restores the count
                // to 2.
                videos_num -= 1;

                if (videos_num == 0)
                {
                    videopnl_X = 0;
                    videopnl_Y = videopnl_Y + 300 + 1;
                    videos_num = 2;
                }
                else
                {
                    videopnl_X = videopnl_X + 300 + 1;
                }


            }
            catch (Exception ex)
            {
                MessageBox.Show("Application [Video Streaming]" + ex.Message);
            }
        }
        private bool ControlRegistrationFailed()
        {
            // This returns true only when the control's CLSID is not registered, regsvr32 was
            // started, and it exited with a nonzero code. The process is waited on, so its exit
            // code is known.
            RegistryKey rk = Registry.ClassesRoot.OpenSubKey("CLSID\\{15AB9520-D6EF-499B-AB7F-906AB0BA04AD}\\");
            if (rk == null)
            {
                // The path is quoted so that a startup folder containing spaces stays one
                // argument; /s keeps regsvr32 from showing its own dialogs.
                string fileName = String.Format("\"{0}\"", Application.StartupPath + "\\ActiveX\\PrineDex.ocx");
                Process process = Process.Start("regsvr32", fileName + " /s");
                if (process != null) process.WaitForExit();
                if (process != null && process.HasExited)
                {
                    int exitCode = process.ExitCode;
                    process.Dispose();
                    if (exitCode != 0)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Left empty; the worker never reports progress.
        /// </summary>
        void worker_ProgressChanged_Save(object sender, ProgressChangedEventArgs e)
        {
        }

        /// <summary>
        /// Runs LoginDvr with the name DoWork returned; AddAVControl has already run for that name
        /// by this point.
        /// </summary>
        void worker_ProgressCompleted_Save(object sender, RunWorkerCompletedEventArgs e)
        {

            string name = (string)e.Result;

            LoginDvr(name);
        }

        /// <summary>
        /// Fills data_from_api, either by taking globalClass.liveStream or by calling the API once
        /// for each row of SelectAllAssets, and then builds the asset panels.
        /// </summary>
        public void getDvrEnabledAssestList()
        {
            if (globalClass.liveStream == null)
            {
                DataTable assets = dataSyncClass.SelectAllAssets();
                Hashtable result = null;

                if (assets.Rows.Count > 0)
                {
                    for (int i = 0; i < assets.Rows.Count; i++)
                    {
                        // Each request sends the row's assetCode with userType=ADMIN. Results are
                        // stored under the row's assetID, and a null result leaves that asset out
                        // of the list.
                        string apiParamData = "assetID=" + assets.Rows[i]["assetCode"].ToString();
                        apiParamData += "&userType=ADMIN";
                        result = getData.Get_dvr_assets_data(apiParamData, assets.Rows[i]["assetName"].ToString(), assets.Rows[i]["deviceID"].ToString());
                        if (result != null)
                            data_from_api.Add(assets.Rows[i]["assetID"].ToString(), result);
                    }
                }
            }
            else
            {
                // This assigns the global Hashtable itself rather than a copy of it.
                data_from_api = globalClass.liveStream;
            }
            RefreshAssetList();

        }


        /// <summary>
        /// Timer callback: for each asset panel it looks up globalClass.gpsdata by the deviceID
        /// taken from the panel name, then updates the status image, time-ago, device time and
        /// speed on that panel.
        /// </summary>
        public void updateAssetList()
        {
            try
            {

                if (this.IsHandleCreated)
                {

                    foreach (Control assetCtn in splitContainer1.Panel1.Controls.OfType<Panel>())
                    {
                        string key;
                        // Without GPS data the status stays 3, which maps to grey, and the time
                        // labels show "NA".
                        int deviceStatus = 3;

                        key = assetCtn.Name;
                        string deviceID = key.Replace("panelAssets_", "");
                        var time_ago = "NA";
                        var deviceTime = "NA";
                        var location = "Not available";
                        var speedKPH = "0 Km/h";

                        if (globalClass.gpsdata != null && globalClass.gpsdata.ContainsKey(deviceID))
                        {
                            Hashtable resultMain = (Hashtable)globalClass.gpsdata[deviceID];

                            string dt = resultMain["deviceTime"].ToString();

                            // Formatting to whole seconds and parsing again drops any fraction of
                            // a second before TimeAgo is computed.
                            DateTime createdOn = Convert.ToDateTime(Convert.ToDateTime(dt).ToString("yyyy-MM-dd HH:mm:ss"));
                            time_ago = common.TimeAgo(createdOn);
                            deviceTime = resultMain["deviceTime"].ToString();
                            location = resultMain["location"].ToString();
                            speedKPH = resultMain["speed"].ToString();
                            deviceStatus = Convert.ToInt32(resultMain["deviceStatus"].ToString());

                            // The address is reverse-geocoded from latitude and longitude and
                            // written to the "address" label only in the first counted pass; later
                            // passes leave that label unchanged.
                            if (onetimeflag == 0)
                            {
                                string latitude = resultMain["latitude"].ToString();
                                string longitude = resultMain["longitude"].ToString();

                                location = cls.GetLocationByLatLng(latitude, longitude);
                                Control ctnadd = assetCtn.Controls["address" + deviceID];
                                MethodInvoker inva = delegate { ctnadd.Text = location; };
                                ctnadd.BeginInvoke(inva);
                            }
                        }

                        Control ctn = assetCtn.Controls["btn" + deviceID];

                        // Status colours are 0 yellow, 1 green, 2 red and anything else grey.
                        // RefreshAssetList uses the same mapping. The image is set on the UI
                        // thread, as the address is.
                        Image statusImage;
                        if (deviceStatus == 0)
                            statusImage = pelbetia.Properties.Resources.yellow_r;
                        else if (deviceStatus == 1)
                            statusImage = pelbetia.Properties.Resources.green_r;
                        else if (deviceStatus == 2)
                            statusImage = pelbetia.Properties.Resources.red_r;
                        else
                            statusImage = pelbetia.Properties.Resources.grey_r;
                        Control ctnStatus = ctn;
                        MethodInvoker inStatus = delegate { ctnStatus.BackgroundImage = statusImage; };
                        ctnStatus.BeginInvoke(inStatus);

                        // From the timer thread InvokeRequired is true, so the labels are set
                        // through BeginInvoke; the direct branch serves calls already made on the
                        // UI thread.
                        if (this.InvokeRequired)
                        {
                            Control ctnTimeAgo = assetCtn.Controls["lbl_tm_sm" + deviceID];
                            MethodInvoker in1 = delegate { ctnTimeAgo.Text = time_ago; };
                            ctnTimeAgo.BeginInvoke(in1);

                            Control ctnTime = assetCtn.Controls["lbl_tm" + deviceID];
                            MethodInvoker in2 = delegate { ctnTime.Text = deviceTime; };
                            ctnTime.BeginInvoke(in2);

                            // The speed text goes onto the same "btn" status button whose image
                            // was set above.
                            Control ctnSpeed = assetCtn.Controls["btn" + deviceID];
                            MethodInvoker method = delegate { ctnSpeed.Text = speedKPH + " Km/h"; };
                            ctnSpeed.BeginInvoke(method);

                        }
                        else
                        {
                            ctn = assetCtn.Controls["lbl_tm_sm" + deviceID];
                            ctn.Text = time_ago;

                            ctn = assetCtn.Controls["lbl_tm" + deviceID];
                            ctn.Text = deviceTime;

                            ctn = assetCtn.Controls["btn" + deviceID];
                            ctn.Text = speedKPH + " Km/h";
                        }



                    }
                    // This is counted only on calls made once the handle exists, per screen, so
                    // the address lookup runs during the first such call of each screen.
                    onetimeflag++;
                }

            }
            catch (Exception ex)
            {
                // Errors are logged, not shown. A throw ends the pass for the remaining panels and
                // skips the increment, so the address lookup is tried again on the next tick.
                cls.trackLogs("Live Streaming Module [Update Asset List]:" + ex.Message);
            }
        }

        /// <summary>
        /// Creates one 250×93 panel per record in data_from_api, stacked down Panel1 from y 3 in
        /// steps of 94 (3, 97, 191, ...). Panel and label names use the record's deviceID, which
        /// updateAssetList matches against gpsdata, while channel button names use the assetID key,
        /// which playback uses to find the record.
        /// </summary>
        public void RefreshAssetList()
        {

            int j = 3;
            try
            {
                foreach (DictionaryEntry entry in data_from_api)
                {

                    Hashtable resultMain = (Hashtable)entry.Value;
                    string deviceID = resultMain["deviceID"].ToString();
                    var time_ago = "NA";
                    var deviceTime = "NA";
                    var location = "Not available";
                    var speedKPH = "0 Km/h";

                    int deviceStatus = 3;
                    if (globalClass.gpsdata != null && globalClass.gpsdata.ContainsKey(deviceID))
                    {
                        Hashtable resultMain1 = (Hashtable)globalClass.gpsdata[deviceID];

                        string dt = resultMain1["deviceTime"].ToString();

                        DateTime createdOn = Convert.ToDateTime(Convert.ToDateTime(dt).ToString("yyyy-MM-dd HH:mm:ss"));

                        time_ago = common.TimeAgo(createdOn);
                        deviceTime = resultMain1["deviceTime"].ToString();
                        speedKPH = resultMain1["speed"].ToString();
                        deviceStatus = Convert.ToInt32(resultMain1["deviceStatus"].ToString());
                    }

                    Panel ctnAsset = new Panel();
                    ctnAsset.Name = "panelAssets_" + deviceID;
                    ctnAsset.Location = new Point(3, j);
                    ctnAsset.Size = new Size(250, 93);

                    Button ctnImg = new Button();

                    if (deviceStatus == 0)
                        ctnImg.BackgroundImage = pelbetia.Properties.Resources.yellow_r;
                    else if (deviceStatus == 1)
                        ctnImg.BackgroundImage = pelbetia.Properties.Resources.green_r;
                    else if (deviceStatus == 2)
                        ctnImg.BackgroundImage = pelbetia.Properties.Resources.red_r;
                    else
                        ctnImg.BackgroundImage = pelbetia.Properties.Resources.grey_r;


                    ctnImg.FlatAppearance.BorderSize = 0;
                    ctnImg.FlatAppearance.MouseOverBackColor = Color.White;
                    ctnImg.FlatStyle = FlatStyle.Flat;
                    ctnImg.Name = "btn" + deviceID;
                    ctnImg.Text = speedKPH + " Km/h";
                    ctnImg.Location = new Point(0, 3);
                    ctnImg.Size = new Size(68, 69);
                    ctnImg.ForeColor = Color.White;
                    ctnAsset.Controls.Add(ctnImg);

                    Label lblChannels = new Label();
                    lblChannels.Text = "Channels";
                    lblChannels.Font = new Font("Arial", 8F, FontStyle.Bold);
                    lblChannels.Location = new System.Drawing.Point(2, 72);
                    lblChannels.Size = new Size(67, 13);
                    ctnAsset.Controls.Add(lblChannels);

                    // A missing channels value converts to 0 and gives no channel buttons. Buttons
                    // start at x 69 and step by 21, so three channels sit at 69, 90 and 111.
                    int cnt = Convert.ToInt32(resultMain["channels"]);
                    int x = 69;
                    for (var i = 0; i < cnt; i++)
                    {

                        Button btnDynamic = new Button();
                        // The name "Assets_" + assetID + "_" + i holds the zero-based index while
                        // the text shows i + 1, so button "2" of asset 42 is named "Assets_42_1".
                        btnDynamic.Name = "Assets_" + entry.Key + "_"+i.ToString();
                        btnDynamic.Text = (i + 1).ToString();
                        btnDynamic.AutoSize = true;
                        btnDynamic.BackgroundImage = pelbetia.Properties.Resources.ch_green;
                        btnDynamic.BackgroundImageLayout = ImageLayout.Center;
                        btnDynamic.FlatAppearance.BorderSize = 0;
                        btnDynamic.FlatStyle = FlatStyle.Flat;
                        btnDynamic.Font = new Font("Microsoft Sans Serif", 7F);
                        btnDynamic.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
                        btnDynamic.Location = new System.Drawing.Point(0, 0);
                        btnDynamic.Margin = new System.Windows.Forms.Padding(0);
                        btnDynamic.Size = new System.Drawing.Size(20, 20);
                        btnDynamic.Location = new Point(x, 70);
                        btnDynamic.TabIndex = 0;
                        btnDynamic.UseVisualStyleBackColor = true;
                        btnDynamic.Cursor = Cursors.Hand;
                        x += 20 + 1;
                        btnDynamic.Click += new EventHandler(PlayVideo);
                        ctnAsset.Controls.Add(btnDynamic);
                    }

                    Button btnplus = new Button();
                    btnplus.FlatAppearance.BorderSize = 0;
                    btnplus.FlatAppearance.MouseOverBackColor = Color.LightGray;
                    btnplus.Cursor = Cursors.Hand;
                    btnplus.FlatStyle = FlatStyle.Flat;
                    btnplus.Font = new Font("Arial", 9F, FontStyle.Bold);
                    btnplus.Name = "btn_asset" + deviceID;
                    btnplus.Text = resultMain["assetName"].ToString();
                    btnplus.Location = new Point(105, 3);
                    btnplus.Size = new Size(141, 23);

                    ctnAsset.Controls.Add(btnplus);

                    Label lblTime = new Label();
                    lblTime.Name = "lbl_tm_sm" + deviceID;
                    lblTime.Text = time_ago;
                    lblTime.Font = new Font("Arial", 7F, FontStyle.Regular);
                    lblTime.Location = new System.Drawing.Point(67, 24);
                    lblTime.Size = new Size(67, 13);
                    lblTime.ForeColor = Color.LightGray;
                    ctnAsset.Controls.Add(lblTime);

                    Label lblDTime = new Label();
                    lblDTime.Name = "lbl_tm" + deviceID;
                    lblDTime.Text = deviceTime;
                    lblDTime.Font = new Font("Arial", 7F, FontStyle.Regular);
                    lblDTime.Location = new System.Drawing.Point(130, 24);
                    lblDTime.Size = new Size(116, 13);
                    lblDTime.ForeColor = Color.Black;
                    ctnAsset.Controls.Add(lblDTime);

                    // The address label starts as "Not available"; only the first pass of
                    // updateAssetList fills it.
                    Label lblAddr = new Label();
                    lblAddr.Name = "address" + deviceID;
                    lblAddr.Text = location;
                    lblAddr.Location = new Point(67, 40);
                    lblAddr.Font = new Font("Arial", 8F, FontStyle.Regular);
                    lblAddr.Size = new Size(178, 31);
                    lblAddr.ForeColor = Color.Black;
                    ctnAsset.Controls.Add(lblAddr);

                    splitContainer1.Panel1.Controls.Add(ctnAsset);

                    j += (93 + 1);

                }

            }
            catch (Exception ex)
            {
                // A failure stops the loop; any panels added before it stay in Panel1.
                MessageBox.Show("Application [Update Asset List]: " + ex.Message);
            }
        }
        /// <summary>
        /// Forwards the clicked channel button's name, e.g. "Assets_42_1", to RunProgressBarSave.
        /// </summary>
        void PlayVideo(object sender, EventArgs e)
        {
            Button btn = (sender as Button);

            string name = btn.Name;
            RunProgressBarSave(name);

        }
        
        /// <summary>
        /// Handles a tile's Play button. It strips "play_" to get back the channel button name,
        /// finds the player under "axTLAxDvr1" plus that name, and plays the record's
        /// cameraDeviceCode on the channel index taken from the name.
        /// </summary>
        void PlayStreamingVideo(object sender, EventArgs e)
        {
            try
            {
                Button btn = (sender as Button);

                string name = btn.Name;
                name = name.Replace("play_", "");

                char[] delimiters = new[] { '_' };

                string[] parts = name.Split(delimiters);
                string assetID = parts[1];
                string channel = parts[2];
                Hashtable gp_result = (Hashtable)data_from_api[assetID];
                string cameraDeviceCode = gp_result["cameraDeviceCode"].ToString();

                string strErrMsg = "";
                Int16 CamLogicalChannel = 1;
                Int32 ReturnValue = -1;

                // A CurrentActiveWnd of 1 is raised to 2 before playing; any other value is left
                // as it is.
                if (videoPluginsClassObj["axTLAxDvr1" + name].CurrentActiveWnd == 1)
                    videoPluginsClassObj["axTLAxDvr1" + name].CurrentActiveWnd = videoPluginsClassObj["axTLAxDvr1" + name].CurrentActiveWnd + 1;
                // The zero-based index from the name is passed as the logical channel, so button
                // "2" plays channel 1.
                CamLogicalChannel = Convert.ToInt16(channel);
                try
                {
                    ReturnValue = videoPluginsClassObj["axTLAxDvr1" + name].PlayVideo(cameraDeviceCode, CamLogicalChannel);
                    // The button is disabled once PlayVideo returns success, so a failed start can
                    // be tried again.
                    btn.Enabled = ReturnValue != 0;
                }
                catch (Exception ep)
                {
                    strErrMsg = ep.Message;
                }
                // ReturnValue stays -1 when PlayVideo throws, and the message then shows -1 with
                // the exception text; a returned code such as 2019 shows as its enum name.
                if (ReturnValue != 0)
                    MessageBox.Show("Failed to open video " + (_RETURN_CODE)ReturnValue + " " + strErrMsg);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Application [Play Video Streaming]: " + ex.Message);
            }
        }

        /// <summary>
        /// Zoom In moves the tile into zoom_panel, docks it to fill and hides the split container;
        /// Zoom Out puts the tile back into flowLayoutPanel at its old index. The button's text
        /// decides which of the two runs.
        /// </summary>
        void ZoomInOutStreamingVideo(object sender, EventArgs e)
        {
            try
            {

                Button btn = (sender as Button);

                string name = btn.Name;
                string videoPanel = name.Replace("zoom_", "panel_");
                int picture_box_index = 0;

                if (btn.Text == "Zoom In")
                {
                    // picture_box_index counts every control ahead of the match, so the third tile
                    // records zoom_position 2.
                    foreach (Control x in flowLayoutPanel.Controls)
                    {
                        if (x.Name == videoPanel)
                        {
                            if (x.Dock == DockStyle.None)
                            {
                                // All of the tile's buttons are hidden, then the clicked zoom
                                // button alone is shown again.
                                foreach (Button temp in x.Controls.OfType<Button>())
                                {
                                    temp.Hide();
                                }
                                x.Dock = DockStyle.Fill;
                                btn.Show();
                                btn.Text = "Zoom Out";
                                x.Location = new Point(0, 0);
                                x.BringToFront();
                                zoom_position = picture_box_index;
                                zoom_panel.Location = new Point(0, 37);
                                zoom_panel.Dock = DockStyle.Fill;
                                // Adding the tile to zoom_panel takes it out of flowLayoutPanel,
                                // since a control has only one parent.
                                zoom_panel.Controls.Add(x);
                                this.Controls.Add(zoom_panel);
                                splitContainer1.Hide();
                            }
                            else
                            {
                                // A matching tile that is already docked is undocked and the
                                // normal view is restored without moving the tile.
                                x.Dock = DockStyle.None;
                                btn.Text = "Zoom In";
                                this.Controls.Remove(zoom_panel);
                                splitContainer1.Show();
                            }
                        }
                        picture_box_index++;
                    }

                }
                else
                {
                    // Zoom Out takes the first panel in zoom_panel, which is the tile that Zoom In
                    // moved there.
                    Panel getpnl = zoom_panel.Controls.OfType<Panel>().FirstOrDefault();
                    getpnl.Dock = DockStyle.None;
                    foreach (Button temp in getpnl.Controls.OfType<Button>())
                    {
                        temp.Show();
                    }
                    splitContainer1.Show();
                    flowLayoutPanel.Controls.Add(getpnl);
                    // SetChildIndex restores the flow order recorded in zoom_position.
                    flowLayoutPanel.Controls.SetChildIndex(getpnl, zoom_position);
                    this.Controls.Remove(zoom_panel);
                    btn.Text = "Zoom In";
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show("Application [Zoom Video Streaming]: " + ex.Message);
            }
        }

        /// <summary>
        /// The tile is only taken out of the layout. Its player stays in videoPluginsClassObj and
        /// is released when the same channel is opened again or on Log Out Devices.
        /// </summary>
        void RemoveStreamingVideo(object sender, EventArgs e)
        {
            try
            {
                Button btn = (sender as Button);

                string name = btn.Name;
                string videoPanel = name.Replace("close_", "panel_");
                foreach (Control x in flowLayoutPanel.Controls)
                {
                    if (x.Name == videoPanel)
                    {
                        flowLayoutPanel.Controls.Remove(x);
                    }
                }


            }
            catch (Exception ex)
            {
                MessageBox.Show("Application [Remove Video Streaming]: " + ex.Message);
            }
        }

        /// <summary>
        /// Logs the channel's player in to the DVR with the record's IP, portNo, userName and
        /// password, after parsing the assetID from the name as RunProgressBarSave does.
        /// </summary>
        private void LoginDvr(String name)
        {
            char[] delimiters = new[] { '_' };

            string[] parts = name.Split(delimiters);
            string assetID = parts[1];
            string channel = parts[2];

            Boolean ReturnValue = false;
            errorMsg = "";

            Hashtable gp_result = (Hashtable)data_from_api[assetID];

            string trackingServer = gp_result["IP"].ToString();
            string trackingUser = gp_result["userName"].ToString();
            string trackingPasswd = gp_result["password"].ToString();
            int trackingPort = Convert.ToInt32(gp_result["portNo"].ToString());

            try
            {
                // SetDeviceRecInfoNotify(0) is called before the login and again after a
                // successful one.
                videoPluginsClassObj["axTLAxDvr1" + name].SetDeviceRecInfoNotify(0);
                ReturnValue = videoPluginsClassObj["axTLAxDvr1" + name].LoginServer(trackingServer, trackingPort, trackingUser, trackingPasswd);
            }
            catch (Exception ex)
            {
                errorMsg = ex.Message;
            }

            // A false return and a thrown exception both lead to the same message, with errorMsg
            // empty in the first case.
            if (ReturnValue)
            {
                videoPluginsClassObj["axTLAxDvr1" + name].SetDeviceRecInfoNotify(0);
            }
            else
                MessageBox.Show("Unable to stream the videos " + errorMsg);
        }


        private void btn_logoff_Click(object sender, EventArgs e)
        {

            pw.Show();
            // This logs out every control held in videoPluginsClassObj, including the controls of
            // tiles already removed from the layout, and disposes each one.
            foreach (KeyValuePair<string, AxFennoTro.AxPrineDex> entry in videoPluginsClassObj)
            {
                videoPluginsClassObj[entry.Key].Logout();
                videoPluginsClassObj[entry.Key].Dispose();
            }
            // The dictionary is emptied after the loop, so it is not changed while being
            // enumerated; the static row counters then go back to their start values.
            videoPluginsClassObj.Clear();
            videopnl_X = 0;
            videopnl_Y = 0;
            videos_num = 2;
            // Clearing takes the tiles out of the layout; the players inside them were already
            // disposed above.
            flowLayoutPanel.Controls.Clear();
            pw.Close();
        }

        /// <summary>
        /// Releases the designer's components container, then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Designer layout: a 37-pixel header panel docked at the top holds the Log Out Devices
        /// button, and a split container fills the rest. Its Panel1, 256 wide, takes the asset
        /// panels, and its Panel2 hosts flowLayoutPanel for the video tiles.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel3 = new System.Windows.Forms.Panel();
            this.btn_logoff = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelHead = new System.Windows.Forms.Label();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.panel3.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.Controls.Add(this.btn_logoff);
            this.panel3.Controls.Add(this.panel1);
            this.panel3.Controls.Add(this.labelHead);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(965, 37);
            this.panel3.TabIndex = 10;
            // 
            // btn_logoff
            // 
            this.btn_logoff.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btn_logoff.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_logoff.FlatAppearance.BorderSize = 0;
            this.btn_logoff.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_logoff.ForeColor = System.Drawing.Color.Snow;
            this.btn_logoff.Location = new System.Drawing.Point(573, 4);
            this.btn_logoff.Name = "btn_logoff";
            this.btn_logoff.Size = new System.Drawing.Size(106, 30);
            this.btn_logoff.TabIndex = 3;
            this.btn_logoff.Text = "Log Out Devices";
            this.btn_logoff.UseVisualStyleBackColor = false;
            this.btn_logoff.Click += new System.EventHandler(btn_logoff_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Brown;
            this.panel1.Location = new System.Drawing.Point(1, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(5, 38);
            this.panel1.TabIndex = 2;
            // 
            // labelHead
            // 
            this.labelHead.AutoSize = true;
            this.labelHead.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelHead.Location = new System.Drawing.Point(14, 10);
            this.labelHead.Name = "labelHead";
            this.labelHead.Size = new System.Drawing.Size(128, 20);
            this.labelHead.TabIndex = 0;
            this.labelHead.Text = "Live Streaming";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 37);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.AutoScroll = true;
            this.splitContainer1.Panel1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.AutoScroll = true;
            this.splitContainer1.Panel2.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.splitContainer1.Panel2.Controls.Add(this.flowLayoutPanel);
            this.splitContainer1.Size = new System.Drawing.Size(965, 488);
            this.splitContainer1.SplitterDistance = 256;
            this.splitContainer1.TabIndex = 11;
            // 
            // flowLayoutPanel
            // 
            this.flowLayoutPanel.AutoScroll = true;
            this.flowLayoutPanel.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.flowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel.Name = "flowLayoutPanel";
            this.flowLayoutPanel.Size = new System.Drawing.Size(705, 488);
            this.flowLayoutPanel.TabIndex = 0;
            // 
            // Live_Streaming
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panel3);
            this.Name = "Live_Streaming";
            this.Size = new System.Drawing.Size(965, 525);
            this.Load += new System.EventHandler(Live_Streaming_Load);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
