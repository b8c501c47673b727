using System;
using System.Drawing;
using System.Windows.Forms;

namespace pelbetia
{
    static class Program
    {
        /// <summary>
        /// pelbetia.exe [hostName userName password]. With the three arguments the profile is
        /// signed in and the assets fetched first; without them the background sync works from the
        /// stored profile.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length == 3)
            {
                globalClass.hostName = args[0];
                globalClass.userName = args[1];
                globalClass.password1 = args[2];
                string result = getData.CreateProfileAccount();
                if (result == "success")
                    result = getData.Get_All_asset();
                if (result != "success")
                {
                    MessageBox.Show(result);
                    return;
                }
            }

            dataSync.startProcess();
            dataSyncServer.dataSyncServerStart();

            Form mainForm = new Form();
            mainForm.Text = "PelbeTia";
            mainForm.ClientSize = new Size(965, 525);
            Live_Streaming liveStreaming = new Live_Streaming();
            liveStreaming.Dock = DockStyle.Fill;
            mainForm.Controls.Add(liveStreaming);
            Application.Run(mainForm);
        }
    }
}
