using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace pelbetia.Tests
{
    /// <summary>
    /// The program keeps static state, so every test shares one set-up: /PelbeTiaDB/db.txt names
    /// a fresh temporary database folder and the server stand-in answers on 127.0.0.1:8787, the
    /// host of its sample parent.
    /// </summary>
    static class TestEnvironment
    {
        public const string Host = "127.0.0.1:8787";
        public const string User = "demo@pelbetia.test";
        public const string Password = "demo123";
        public static readonly string SettingsFile = "/PelbeTiaDB/db.txt";
        public static readonly string DatabaseFolder = Path.Combine(Path.GetTempPath(), "pelbetia-tests-" + Guid.NewGuid().ToString("N"));
        public static readonly string DatabaseFile = Path.Combine(DatabaseFolder, "xsdatabase.db");

        static TestEnvironment()
        {
            // Mono's System.Drawing opens the display and closes it again, and Xvfb resets when its
            // last client leaves, so on a busy machine Windows Forms could find no display. Windows
            // Forms connects first here and holds its connection for the whole run.
            Application.DoEvents();
            Directory.CreateDirectory(DatabaseFolder);
            Directory.CreateDirectory(Path.GetDirectoryName(SettingsFile));
            File.WriteAllText(SettingsFile, DatabaseFolder + "\n");
            new PelbetiaServer.Server(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.json")).Start(8787);
        }

        /// <summary>
        /// Gives globalClass the stand-in's sample account, as Program does with its arguments.
        /// </summary>
        public static void UseSampleAccount()
        {
            globalClass.hostName = Host;
            globalClass.userName = User;
            globalClass.password1 = Password;
        }

        /// <summary>
        /// Signs in and fetches the assets, as Program does with its three arguments.
        /// </summary>
        public static void SignInAndFetchAssets()
        {
            UseSampleAccount();
            Assert.Equal("success", getData.CreateProfileAccount());
            Assert.Equal("success", getData.Get_All_asset());
        }

        /// <summary>
        /// Reads the program's database on a connection of its own, so that a failing query
        /// throws here instead of showing the program's message box. The background workers
        /// write while the tests read: a read that finds the store locked is tried again after a
        /// short pause, for up to ten seconds.
        /// </summary>
        public static DataTable Query(string sql)
        {
            DataTable table = new DataTable();
            using (SQLiteConnection con = new SQLiteConnection("Data Source=" + DatabaseFile + ";BusyTimeout=10000"))
            {
                new SQLiteDataAdapter(sql, con).Fill(table);
            }
            return table;
        }
    }
}
