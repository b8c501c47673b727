/*
 * Gives the program its SQLite store and a set of helpers that run SQL text against it. The
 * abstract base constructor reads a folder path from a settings file on the system drive, creates
 * the store file there if it is missing, and sets the connection string. If the settings file or
 * its first line is absent, the string stays empty and every helper's open step fails. Each query
 * helper in getconnection opens the shared connection with openConnection, runs the text on a
 * command it makes or one the caller passes in, and closes the connection again. Most errors come
 * back as default values such as false, 0, "" or null rather than as exceptions.
 */
using System;

using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data;
using System.IO;
using System.Drawing.Imaging;
using System.Data.SQLite;

namespace connection
{

        /// <summary>
        /// Holds the one connection that all helpers of a derived object share. It has no
        /// connection string until the constructor finds the settings file.
        /// </summary>
        public abstract class getDBconnection
        {
            protected SQLiteConnection con = new SQLiteConnection();
            /// <summary>
            /// Base name of the store file; the constructor appends ".db" to it.
            /// </summary>
            public string database = "xsdatabase";

            public getDBconnection()
            {
                try
                {
                    // db.txt lies at the root of the system drive. Mono names no system
                    // directory, so there the current directory's root stands in for it.
                    string rootpath = Path.GetPathRoot(System.Environment.SystemDirectory != "" ? System.Environment.SystemDirectory : System.Environment.CurrentDirectory);
                    // With a system directory under C:\, the settings file is
                    // C:\PelbeTiaDB\db.txt. The separator is a literal backslash, so the name is
                    // built for Windows paths.
                    string LocalDBSettingpath = "PelbeTiaDB" + @"\" + "db.txt";

                    string COMBINEDBsettingpath = Path.Combine(rootpath, LocalDBSettingpath);
                    if (File.Exists(COMBINEDBsettingpath))
                    {
                        StreamReader SR = new StreamReader(COMBINEDBsettingpath);
                        // Only the first line is read. It must name the folder that holds the
                        // store, not the store file itself.
                        string line = SR.ReadLine();
                        SR.Close();
                        if (!string.IsNullOrEmpty(line))
                        {
                            // A first line of D:\data gives D:\data/xsdatabase.db; Windows accepts
                            // the mixed separators.
                            string dbpath = line + @"/" + database + ".db";
                            if (!File.Exists(dbpath))
                            {
                                // CreateFile makes an empty store file, and tables are added later
                                // through createTable.
                                SQLiteConnection.CreateFile(dbpath);
                            }
                            // The background workers, the timer and the screen each open a
                            // connection of their own: a statement that finds the store locked
                            // waits up to 30 s for it instead of failing.
                            con.ConnectionString = "Data Source=" + dbpath + ";Version=3;BusyTimeout=30000;";
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Errors here do not leave the constructor, so the object is still built with
                    // whatever connection string was set before the error, possibly none.
                    MessageBox.Show("System DB Creation :" + ex.Message);
                }
            }
        }


        public class getconnection : getDBconnection
        {
            /// <summary>
            /// These fields are reused across calls, so one object should run one operation at a
            /// time.
            /// </summary>
            private DataTable dt;
            private DataSet ds;
            private string returnDBStringValue = string.Empty;
            private int returnDBIntValue = 0;
            private bool flag = false;

            /// <summary>
            /// Returns true only when this call opened the connection itself. An empty connection
            /// string, a connection that is already open, or an error in Open all give false, and
            /// every helper then skips its statement.
            /// </summary>
            public bool openConnection()
            {
                try
                {
                    if (con.ConnectionString != "")
                    {
                        if (con.State == ConnectionState.Closed)
                        {
                            con.Open();
                            return true;
                        }
                        else { return false; }
                    }
                    return false;
                }
                catch (Exception ex)
                {
                    return false;
                }
            }

            public bool closeConnection()
            {
                // The comparison reads as (State == Open) == true.
                if (con.State == ConnectionState.Open == true)
                {
                    con.Close();
                    return true;
                }
                else return false;
            }

            /// <summary>
            /// Runs any statement text through ExecuteNonQuery, not only CREATE TABLE. On error the
            /// message box shows the statement text followed by the error message.
            /// </summary>
            public bool createTable(string str)
            {
                try
                {
                    flag = openConnection();
                    if (flag == true)
                    { 
                        SQLiteCommand cmd = new SQLiteCommand(str, con);
                        cmd.ExecuteNonQuery();

                        cmd.Dispose();
                        con.Close();
                        return true;
                    }
                    else return false;
                }
                catch (Exception ex)
                {
                    MessageBox.Show("System DB Error :" + str + ex.Message);
                    return false;
                }
                finally
                {
                    con.Close();
                }
            }

            /// <summary>
            /// spName holds SQL text, run as CommandType.Text. The first cell of the first row goes
            /// through Convert.ToString, so a NULL cell or an empty result yields "". The command
            /// is disposed after use, so the caller should not reuse it.
            /// </summary>
            public string getDBString(string spName, SQLiteCommand cmd)
            {
                flag = openConnection();
                try
                {
                    if (flag == true)
                    {
                        cmd.CommandType = System.Data.CommandType.Text;
                        cmd.CommandText = spName;
                        cmd.Connection = con;
                        returnDBStringValue = Convert.ToString(cmd.ExecuteScalar());
                        cmd.Dispose();
                        return returnDBStringValue;
                    }
                    else return returnDBStringValue;
                }
                catch (Exception ex)
                {
                    return "";
                }
                finally
                {
                    // This close runs even when openConnection returned false, so a connection
                    // that another caller left open is closed here as well.
                    con.Close();
                }
            }

            /// <summary>
            /// A COUNT(*) of 7 comes back as 7, and an empty result gives 0 because
            /// Convert.ToInt32(null) is 0. A NULL cell, a value outside Int32 range, or any other
            /// error also returns 0, through the catch.
            /// </summary>
            public int getDBInteger(string spName, SQLiteCommand cmd)
            {
                flag = openConnection();
                try
                {
                    if (flag)
                    {
                        cmd.CommandType = System.Data.CommandType.Text;
                        cmd.CommandText = spName;
                        cmd.Connection = con;

                        // SQLite has no return values: the integer is the first cell of the
                        // first row, as getDBString reads it.
                        returnDBIntValue = Convert.ToInt32(cmd.ExecuteScalar());
                        cmd.Dispose();
                        return returnDBIntValue;
                    }
                    else return returnDBIntValue;
                }
                catch (Exception ex)
                {
                    return 0;
                }
                finally
                {
                    con.Close();
                }
            }

            /// <summary>
            /// The reader is closed without reading a row. The result says only whether the
            /// statement ran without error, not what it selected.
            /// </summary>
            public bool getDBBool(string spName, SQLiteCommand cmd)
            {
                bool tkn = openConnection();
                if (tkn == true)
                {
                    try
                    {
                        cmd.CommandType = System.Data.CommandType.Text;
                        cmd.Connection = con;
                        cmd.CommandText = spName;
                        SQLiteDataReader rd = cmd.ExecuteReader();
                        rd.Close();
                        cmd.Dispose();
                        return true;
                    }
                    catch (Exception ex)
                    {
                        return false;
                    }
                    finally
                    {
                        con.Close();
                    }
                }
                return false;
            }

            /// <summary>
            /// Reports through a string: "true" after success, "false" if the connection could not
            /// be opened, or the exception's message otherwise. Callers must therefore compare the
            /// result with "true".
            /// </summary>
            public string executeNonQuery(string query)
            {
                bool tkn = openConnection();
                try
                {
                    if (tkn == true)
                    {
                        SQLiteCommand cmd = new SQLiteCommand(query, con);
                        cmd.ExecuteNonQuery();
                        cmd.Dispose();
                        return "true";
                    }
                    else
                    {
                        return "false";
                    }
                }
                catch (Exception ex)
                {
                    return ex.Message;
                }
                finally
                {
                    con.Close();
                }
            }

            /// <summary>
            /// Returns the first cell plus one, as for a next key: a query that gives 41 returns
            /// 42. If the cell is NULL, as MAX gives on an empty table, or there are no rows, the
            /// conversion throws and the catch returns 0, because maxno is set only after a
            /// conversion succeeds. The DataSet is kept in the ds field, which getDBDataSet also
            /// uses.
            /// </summary>
            public int fatchdatavalue(string spName, SQLiteCommand cmd)
            {

                bool tkn = openConnection();
                int maxno = 0;
                if (tkn == true)
                {
                    try
                    {
                        cmd.CommandType = System.Data.CommandType.Text;
                        cmd.Connection = con;
                        cmd.CommandText = spName;
                        SQLiteDataAdapter da = new SQLiteDataAdapter(cmd);
                        ds = new DataSet();
                        da.Fill(ds);
                        maxno = Convert.ToInt32(ds.Tables[0].Rows[0][0]);
                        return maxno + 1;
                    }
                    catch (Exception ex)
                    {
                        return maxno;
                    }
                    finally
                    {
                        con.Close();
                    }
                }
                return maxno;
            }

            public bool checkTableExist(string tablename, SQLiteCommand cmd)
            {
                try
                {
                    bool tkn = openConnection();
                    if (tkn == true)
                    { 
                        // sqlite_master holds one row per schema object, and tbl_name names the
                        // table the object belongs to; only the table's own row is counted, not
                        // its indexes. The name is bound as a parameter, so quotes in it need no
                        // escaping.
                        string query = "SELECT COUNT(*) FROM sqlite_master WHERE type = 'table' AND tbl_name = @tablename";
                        cmd.CommandType = System.Data.CommandType.Text;
                        cmd.Connection = con;
                        cmd.CommandText = query;
                        cmd.Parameters.AddWithValue("@tablename", tablename);
                        using (SQLiteDataReader rd = cmd.ExecuteReader())
                        while (rd.Read())
                        {
                            int tableExist =rd.GetInt32(0);
                            // The count alone decides the answer. The comparison with tbl_name
                            // uses SQLite's default case-sensitive matching, so 'Items' does not
                            // match a table named 'items'.
                            if (tableExist == 0)
                            {
                                return false;
                            }
                            else if (tableExist == 1)
                            {
                                return true;
                            }
                        }
                        // Reached when the count is neither 0 nor 1, or when no row is read.
                        return false;
                    }
                    return false;
                }
                catch(Exception ex)
                {
                    return false;
                }
                finally
                {
                    // The using block has already disposed the reader before this close.
                    con.Close();
                }
            }

            /// <summary>
            /// On failure the message is shown and null is returned, never an earlier call's table.
            /// </summary>
            public DataTable getDBDatatable(string spName, SQLiteCommand cmd)
            {
                bool tkn = openConnection();
                if (tkn == true)
                {
                    try
                    {
                        cmd.CommandType = System.Data.CommandType.Text;
                        cmd.Connection = con;
                        cmd.CommandText = spName;
                        SQLiteDataAdapter da = new SQLiteDataAdapter(cmd);
                        // A new table is made on each call, so a table a caller got earlier is not
                        // refilled by later calls.
                        dt = new DataTable();
                        da.Fill(dt);
                        // Not disposed: an upsert reuses the command and its parameters for the write.
                        return dt;
                    }
                    catch (Exception ex)
                    {
                        // Unlike the other readers, this one shows the error to the user before
                        // returning null.
                        MessageBox.Show(ex.Message);
                        return null;
                    }
                    finally
                    {
                        con.Close();
                    }
                }
                return null;
            }

            /// <summary>
            /// Fills every result set of the text into a new DataSet, one table per SELECT, and
            /// shows no message on error. If Fill throws, ds has already been replaced, so the
            /// caller gets the new DataSet, either empty or holding the tables filled before the
            /// error.
            /// </summary>
            public DataSet getDBDataSet(string spName, SQLiteCommand cmd)
            {
                try
                {
                    bool tkn = openConnection();
                    if (tkn == true)
                    {
                        cmd.CommandType = System.Data.CommandType.Text;
                        cmd.Connection = con;
                        cmd.CommandText = spName;
                        SQLiteDataAdapter da = new SQLiteDataAdapter(cmd);
                        ds = new DataSet();
                        da.Fill(ds);
                        // The command is disposed here, unlike in getDBDatatable, so it cannot be
                        // reused for a later write.
                        cmd.Dispose();
                        return ds;
                    }
                    return ds;
                }
                catch (Exception ex)
                {
                    return ds;
                }
                finally
                {
                    con.Close();
                }
            }

        }
}
