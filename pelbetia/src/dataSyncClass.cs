#region class using reference
using System;
using connection;
using System.Data.SQLite;
using System.Data;
#endregion

namespace pelbetia
{
    /// <summary>
    ///  This class stores all methods has SQL queries for Login data Synchronisation
    /// </summary>
    public static class dataSyncClass
    {
        #region class variables

        /// <summary>
        /// One connection object serves every method, and each method closes it in its finally
        /// block, so no call leaves it open.
        /// </summary>
        static getconnection con = new getconnection(); //invoke the connection under the namespace connection  

        /// <summary>
        /// Replaced on every call; the command and table fields are static, so concurrent calls
        /// would overwrite each other.
        /// </summary>
        static SQLiteCommand cmd;

        /// <summary>
        /// Shared by all four select methods. If a query throws, the catch returns null, never the
        /// table an earlier call left here.
        /// </summary>
        static DataTable dt;

        static bool flag = false;

        #endregion

        #region class methods

        /// <summary>
        /// This method selects all the Login users from db_profileaccount table and assigns a datatable
        /// </summary>
        public static DataTable loginUser1()
        {
            try
            {
                cmd = new SQLiteCommand();

                // Only profiles whose status is exactly 'ACTIVE', as insert_updateProfile stores
                // it, are returned.
                dt = con.getDBDatatable("SELECT p.profileID,p.userName,p.password,p.host_Name,p.apiKey,p.lastlogindate,p.dataSync FROM db_profileaccount p where p.status='ACTIVE';", cmd);

                return dt;
            }
            catch
            {
                return null;
            }
            finally
            {
                con.closeConnection();
            }
        }

        /// <summary>
        /// This method selects all the assets from db_accountasset table and assigns a datatable to it
        /// </summary>
        public static DataTable SelectAllAssets()
        {
            try
            {
                cmd = new SQLiteCommand();

                dt = con.getDBDatatable("SELECT deviceID,assetID,assetName,assetCode,assetSubType,status FROM db_accountasset;",cmd);

                return dt;
            }
            catch
            {
                return null;
            }
            finally
            {
                con.closeConnection();
            }
        }

        /// <summary>
        /// This method selects all the old Asset details from db_olddatalog table and assignsa datatable to it
        /// </summary>
        public static DataTable SelectAlloldAssets()
        {
            try
            {
                cmd = new SQLiteCommand();

                dt = con.getDBDatatable("SELECT assetCode,deviceTime,startTime,endTime,assetName FROM db_olddatalog;", cmd);

                return dt;
            }
            catch
            {
                return null;
            }
            finally
            {
                con.closeConnection();
            }
        }

        /// <summary>
        /// This method check in log_devicecurrenteventlog table for the asset code and returns a datatable
        /// </summary>
        public static DataTable checkDatainEventRecord(string assetcode)
        {
            try
            {
                cmd = new SQLiteCommand();

                cmd.Parameters.Add(new SQLiteParameter("@assetCode") { Value = assetcode });

                // The current log is keyed by deviceID: the asset code finds it through the asset.
                dt = con.getDBDatatable("select * from log_devicecurrenteventlog where deviceID in (select deviceID from db_accountasset where assetCode=@assetCode)", cmd);

                return dt;
            }
            catch
            {
                return null;
            }
            finally
            {
                con.closeConnection();
            }
        }

        /// <summary>
        /// This method updates the db_olddatalog table wrt assetcode
        /// </summary>
        public static bool update_olddatalog(string assetCode, DateTime deviceTime, string startTime, string endTime)
        {
            try
            {
                cmd = new SQLiteCommand();

                cmd.Parameters.Add(new SQLiteParameter("@assetCode") { Value = assetCode });
                // Passed as a DateTime, so its stored text follows the connection's date format;
                // the string overload stores deviceTime exactly as the caller formatted it.
                cmd.Parameters.Add(new SQLiteParameter("@deviceTime") { Value = deviceTime });
                cmd.Parameters.Add(new SQLiteParameter("@startTime") { Value = startTime });
                cmd.Parameters.Add(new SQLiteParameter("@endTime") { Value = endTime });

                // assetCode is both set and matched, so it keeps its value; every row with that
                // code is updated, not just one.
                flag = con.getDBBool("update db_olddatalog set assetCode=@assetCode, deviceTime=@deviceTime,startTime=@startTime,endTime=@endTime where assetCode=@assetCode;",cmd);

                return flag;
            }
            catch (Exception ex)
            {
                // Unlike the select methods, update failures reach the caller; the finally block
                // still closes the connection first.
                throw ex;
            }
            finally
            {
                con.closeConnection();
            }
        }

        /// <summary>
        /// Changes only endTime and leaves deviceTime and startTime as stored.
        /// </summary>
        public static bool update_olddatalog1(string assetCode, string endTime)
        {
            try
            {
                cmd = new SQLiteCommand();

                cmd.Parameters.Add(new SQLiteParameter("@assetCode") { Value = assetCode });
                cmd.Parameters.Add(new SQLiteParameter("@endTime") { Value = endTime });

                flag = con.getDBBool("update db_olddatalog set endTime=@endTime where assetCode=@assetCode;", cmd);

                return flag;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                con.closeConnection();
            }
        }

        /// <summary>
        /// The command has no parameters, so the query must carry all its values in its text. The
        /// result of getDBBool is not returned.
        /// </summary>
        public static void ExecuteQuery(string query)
        {
            try
            {
                cmd = new SQLiteCommand();

                flag = con.getDBBool(query, cmd);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                con.closeConnection();
            }
        }

        /// <summary>
        /// Leaves deviceTime untouched; the overload below also sets it.
        /// </summary>
        public static bool update_olddatalog2(string assetCode, string startTime, string endTime)
        {
            try
            {
                cmd = new SQLiteCommand();

                cmd.Parameters.Add(new SQLiteParameter("@assetCode") { Value = assetCode });
                cmd.Parameters.Add(new SQLiteParameter("@startTime") { Value = startTime });
                cmd.Parameters.Add(new SQLiteParameter("@endTime") { Value = endTime });

                flag = con.getDBBool("update db_olddatalog set startTime=@startTime,endTime=@endTime where assetCode=@assetCode;", cmd);

                return flag;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                con.closeConnection();
            }
        }

        public static bool update_olddatalog2(string assetCode, string deviceTime, string startTime, string endTime)
        {
            try
            {
                cmd = new SQLiteCommand();

                cmd.Parameters.Add(new SQLiteParameter("@assetCode") { Value = assetCode });
                cmd.Parameters.Add(new SQLiteParameter("@startTime") { Value = startTime });
                cmd.Parameters.Add(new SQLiteParameter("@endTime") { Value = endTime });
                // Parameters bind by name, so adding deviceTime last still fills the deviceTime
                // slot in the query.
                cmd.Parameters.Add(new SQLiteParameter("@deviceTime") { Value = deviceTime });

                flag = con.getDBBool("update db_olddatalog set deviceTime=@deviceTime,startTime=@startTime,endTime=@endTime where assetCode=@assetCode;", cmd);

                return flag;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                con.closeConnection();
            }
        }

        #endregion
    }
}
