/*
 * Keeps a local SQLite store for a GPS asset-tracking client in step with remote HTTP services,
 * and serves report and status queries from it. Sync methods such as insert_updateProfile and
 * insert_updateAllAssets drop and rebuild tables, then fill them from Hashtables. insert_AssetLogs
 * and getAPIDATA write one archive table per day, named PelbeTia_archived plus yyyyMMdd, and most
 * report methods check that table with checkTableExist before querying it. Each database method
 * puts a new SQLiteCommand in the shared cmd field, runs it through the shared getconnection con
 * and closes the connection in finally, so calls on one instance must not overlap. Most writers
 * log exceptions to app_logs through trackLogs and return false, and most readers return the
 * shared dt field. The class also formats elapsed times, reverse-geocodes coordinates with a
 * db_latlng cache, and draws a battery gauge bitmap.
 */
using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SQLite;
using connection;
using System.Xml.Linq;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using GMap.NET.MapProviders;
using GMap.NET;
using System.Drawing;
using System.Drawing.Drawing2D;
using Newtonsoft.Json.Linq;

namespace pelbetia
{
    /// <summary>
    /// Instance methods need nothing beyond construction. The static TimeAgo, TimeFormat and
    /// TimeFullFormat can be called without an instance because they touch no field.
    /// </summary>
    class common
    {
        //get connection from Sqlite 
        getconnection con = new getconnection();
        /// <summary>
        /// Shared command slot. Every method assigns a new SQLiteCommand here before binding
        /// parameters, and nested calls such as trackLogs, insert_currentlog and insert_olddatalog
        /// do the same. A method that still needs its own command must finish with it before making
        /// such a call.
        /// </summary>
        SQLiteCommand cmd;
        /// <summary>
        /// Holds the last result of createTable or getDBBool. Many methods overwrite it and then
        /// return a fixed true, so its value after a call says nothing about earlier steps of that
        /// call.
        /// </summary>
        bool flag = false;
        /// <summary>
        /// Last DataTable fetched by any reader on this instance. Readers return this field, so
        /// when an exception hits before it is reassigned they return whatever an earlier call left
        /// here, or null if no call has set it yet. Reassigning it does not change a table already
        /// handed to a caller.
        /// </summary>
        DataTable dt = null;


        /// <summary>
        /// Posts postData, form-encoded, to the /API/pelbetia_xts/ path on hostName over plain HTTP
        /// and returns the raw response body. postData must already be URL-encoded, and
        /// ASCIIEncoding turns every non-ASCII character into '?'. Nothing here catches, so network
        /// failures and error status codes reach the caller as WebException.
        /// </summary>
        public string request_api(string hostName, string action, string postData)
        {
            ASCIIEncoding encoding = new ASCIIEncoding();
            byte[] data = encoding.GetBytes(postData);
            WebRequest request = WebRequest.Create("http://" + hostName + "/API/pelbetia_xts/" + action);
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";
            // ContentLength must match the bytes written below. ASCII gives one byte per
            // character, so it also equals postData.Length.
            request.ContentLength = data.Length;
            // The whole body is written and the request stream closed before GetResponse, which is
            // the order WebRequest needs before it sends the request.
            Stream stream = request.GetRequestStream();
            stream.Write(data, 0, data.Length);
            stream.Close();

            // GetResponse sends the request and blocks the calling thread until the server
            // answers.
            WebResponse response = request.GetResponse();
            stream = response.GetResponseStream();

            string jsonString = "";
            // Disposing the reader at the end of this block also closes the response stream it
            // wraps.
            using (StreamReader objReader = new StreamReader(stream))
            {
                jsonString = objReader.ReadToEnd();
            }
            
            stream.Dispose();
            stream.Close();
            return jsonString;
        }

        /// <summary>
        /// Rebuilds db_profileaccount and stores one profile row from hst. Every key read below
        /// must be present, because a missing key yields null and ToString throws. That exception
        /// is logged to app_logs and the method returns false. Once createTable succeeds, the
        /// method returns true after attempting the insert.
        /// </summary>
        public bool insert_updateProfile(Hashtable hst)
        {
            try
            {
                cmd = new SQLiteCommand();
                cmd.Parameters.Add(new SQLiteParameter("@userName") { Value = hst["userName"].ToString() });
                cmd.Parameters.Add(new SQLiteParameter("@password") { Value = hst["password"].ToString() });
                cmd.Parameters.Add(new SQLiteParameter("@parentID") { Value = hst["parentID"].ToString() });
                cmd.Parameters.Add(new SQLiteParameter("@parentName") { Value = hst["parentName"].ToString() });
                cmd.Parameters.Add(new SQLiteParameter("@parent_email") { Value = hst["parent_email"].ToString() });
                cmd.Parameters.Add(new SQLiteParameter("@address") { Value = hst["address"].ToString() });
                cmd.Parameters.Add(new SQLiteParameter("@salemobile") { Value = hst["salemobile"].ToString() });
                cmd.Parameters.Add(new SQLiteParameter("@salesEmailID") { Value = hst["salesEmailID"].ToString() });
                cmd.Parameters.Add(new SQLiteParameter("@webURL") { Value = hst["webURL"].ToString() });
                cmd.Parameters.Add(new SQLiteParameter("@website") { Value = hst["website"].ToString() });
                cmd.Parameters.Add(new SQLiteParameter("@showPoweredBy") { Value = hst["showPoweredBy"].ToString() });
                cmd.Parameters.Add(new SQLiteParameter("@textPoweredBy") { Value = hst["textPoweredBy"].ToString() });
                cmd.Parameters.Add(new SQLiteParameter("@firstName") { Value = hst["firstName"].ToString() });
                cmd.Parameters.Add(new SQLiteParameter("@lastName") { Value = hst["lastName"].ToString() });
                cmd.Parameters.Add(new SQLiteParameter("@accountName") { Value = hst["accountName"].ToString() });
                cmd.Parameters.Add(new SQLiteParameter("@accountID") { Value = hst["accountID"].ToString() });
                cmd.Parameters.Add(new SQLiteParameter("@mobile") { Value = hst["mobile"].ToString() });
                cmd.Parameters.Add(new SQLiteParameter("@email") { Value = hst["email"].ToString() });
                cmd.Parameters.Add(new SQLiteParameter("@apiKey") { Value = hst["apiKey"].ToString() });

                string sqliteQueryCreateTable = "";
                // Dropping first removes every earlier profile row, so after this call the table
                // holds at most the one row inserted here. lastlogindate, dataSync and gmapAPIKey
                // start empty, and default_map starts with its column default.
                sqliteQueryCreateTable += "DROP TABLE IF EXISTS db_profileaccount;";
                sqliteQueryCreateTable += "CREATE TABLE IF NOT EXISTS db_profileaccount (  `profileID` INTEGER PRIMARY KEY AUTOINCREMENT , `userName` varchar(45) DEFAULT NULL,  `password` varchar(45) DEFAULT NULL,  `host_Name` varchar(500) DEFAULT NULL,  `apiKey` varchar(45) DEFAULT NULL,  `lastlogindate` datetime,  `dataSync` varchar(45) DEFAULT NULL,  `gmapAPIKey` varchar(45) DEFAULT NULL,  `status` varchar(15) DEFAULT NULL,";
                sqliteQueryCreateTable += "`parentID` int,`parentName` varchar(245) DEFAULT NULL, `parentAddress` varchar(245) DEFAULT NULL,`parentMobile` varchar(245) DEFAULT NULL,`parentEmail` varchar(245) DEFAULT NULL,`parentWebURL` varchar(245) DEFAULT NULL,`parentWebsite` varchar(245) DEFAULT NULL,`showPoweredBy` int default 0,`textPoweredBy` varchar(500) DEFAULT NULL,`firstName` varchar(245) DEFAULT NULL,`lastName` varchar(245) DEFAULT NULL,`accountName` varchar(245) DEFAULT NULL,`accountID` int DEFAULT 0,`mobile` varchar(25) DEFAULT NULL,`email` varchar(245) DEFAULT NULL";
                // default_map is the only profile column with a text default.
                // insert_updateSettings overwrites it together with gmapAPIKey.
                sqliteQueryCreateTable += ",default_map varchar(245) DEFAULT 'GoogleMapProvider')";

        

                // createTable receives the drop and create as one script. The insert below only
                // runs when createTable reports success.
                flag = con.createTable(sqliteQueryCreateTable);

                if (flag)
                {
                    // status is written as 'ACTIVE', which loginUser, updateLogindetail and
                    // updateAPIkey filter on. A row with any other status cannot log in through
                    // loginUser.
                    string sqliteQuery = "insert into db_profileaccount(userName,password,host_Name,apiKey,status,parentName,parentAddress,parentMobile,parentEmail,parentWebURL,parentWebsite,showPoweredBy,textPoweredBy,firstName,lastName,accountName,accountID,mobile,email) values(";
                    // @webURL is bound once but fills two columns, host_Name and parentWebURL.
                    // @address, @salemobile and @salesEmailID go to the parent columns.
                    sqliteQuery += "@userName,@password,@webURL,@apiKey,'ACTIVE',@parentName,@address,@salemobile,@salesEmailID,@webURL,@website,@showPoweredBy,@textPoweredBy,@firstName,@lastName,@accountName,@accountID,@mobile,@email)";
                    // The insert's own result stays in flag. The method reports success from the
                    // next line whenever the table was created.
                    flag = con.getDBBool(sqliteQuery, cmd);


                    return true;
                }

            }
            catch (Exception ex)
            {
                trackLogs(ex.Message);
            }
            finally
            {
                // The finally block runs after the return value is fixed, so the connection is
                // closed on success, on failure and on the early return alike.
                con.closeConnection();
            }
            return false;
        }

        /// <summary>
        /// Rebuilds the local asset lists for the signed-in account from hst, which holds a
        /// 'groups' Hashtable and an 'assets' Hashtable, each mapping keys to one Hashtable per
        /// record. db_assetGroups and db_accountasset are dropped and recreated. The log and cache
        /// tables are only created when missing, so their history survives a resync. Each asset
        /// also gets seed rows in db_currentlog and db_olddatalog.
        /// </summary>
        public bool insert_updateAllAssets(Hashtable hst)
        {
            try
            {
                
                //initialize new command instance for transaction specific
                cmd = new SQLiteCommand();

                string sqliteQueryCreateTable = "";
                // Dropping these two tables makes every sync replace the full group and asset
                // lists instead of merging them. Any local asset edits are lost.
                sqliteQueryCreateTable = "DROP TABLE IF EXISTS db_assetGroups;CREATE TABLE IF NOT EXISTS db_assetGroups (`ID` INTEGER PRIMARY KEY AUTOINCREMENT, `accountID` int,  `groupID` int, `groupname` varchar(145) DEFAULT NULL,  `status` varchar(15) DEFAULT NULL,  `lastUpdateTime` datetime);";
                flag = con.createTable(sqliteQueryCreateTable);


                sqliteQueryCreateTable = "DROP TABLE IF EXISTS db_accountasset;CREATE TABLE IF NOT EXISTS db_accountasset (`assetID` INTEGER PRIMARY KEY AUTOINCREMENT, `accountID` int,  `groupID` int, `deviceID` int,`assetName` varchar(245) DEFAULT NULL,  `assetCode` varchar(25) DEFAULT NULL,acRelaySystem int default 0,assetSubType varchar(45),isAreaFence int default 0,isOBD int default 0,isGPSLock int default 0,isCamera int default 0,isAC int default 0,isACC int default 0,minStopageTime int default 0,`status` varchar(15) DEFAULT NULL);";
                flag = con.createTable(sqliteQueryCreateTable);

                // Both time columns of db_currentlog default to the text 'New'. The seed rows
                // below also pass 'New' explicitly.
                sqliteQueryCreateTable = "CREATE TABLE IF NOT EXISTS db_currentlog (  `logID` INTEGER PRIMARY KEY AUTOINCREMENT,  `assetCode` varchar(32) DEFAULT NULL,  `deviceTime` varchar(45) DEFAULT 'New',  `updatelogTime` varchar(45) DEFAULT 'New', `assetName` varchar(100) DEFAULT NULL);";
                flag = con.createTable(sqliteQueryCreateTable);

                sqliteQueryCreateTable = "CREATE TABLE IF NOT EXISTS db_olddatalog (  `logID` INTEGER PRIMARY KEY AUTOINCREMENT,  `assetCode` varchar(32) DEFAULT NULL,`deviceTime` datetime,`startTime` datetime,  `endTime` datetime,`fetchDate` datetime,`assetName` varchar(100) DEFAULT NULL ); ";
                flag = con.createTable(sqliteQueryCreateTable);

                sqliteQueryCreateTable = "CREATE TABLE IF NOT EXISTS db_latlng (`ID` INTEGER PRIMARY KEY AUTOINCREMENT,  `lat` varchar(32) DEFAULT NULL,`lng` varchar(32) DEFAULT NULL,`location` varchar(345) DEFAULT NULL) ;";
                flag = con.createTable(sqliteQueryCreateTable);

                // Rows of this table are matched by deviceID: insert_updateDeviceLogs looks them
                // up by it, and selectDeviceList joins it to db_accountasset.deviceID.
                sqliteQueryCreateTable = "CREATE TABLE IF NOT EXISTS log_devicecurrenteventlog (  `logID` INTEGER PRIMARY KEY AUTOINCREMENT,  `logTime` datetime NOT NULL,  `deviceID` int DEFAULT NULL,  `deviceTime` datetime NOT NULL,  `latitude` varchar(50) DEFAULT NULL, `longitude` varchar(50) DEFAULT NULL, `speedKPH` double DEFAULT NULL,  `power` varchar(4) DEFAULT NULL,  `batteryLevel` double DEFAULT NULL,  `mileAge` varchar(10) NOT NULL DEFAULT '0', `ignition` varchar(4) NOT NULL DEFAULT '0', `ac` varchar(4) NOT NULL DEFAULT '0', `deviceStatus` int NOT NULL DEFAULT '0', `lastUpdatedAt` datetime NOT NULL, `rawInputs` varchar(45) Default NULL, `location` varchar(500) Default NULL) ;";
                flag = con.createTable(sqliteQueryCreateTable);

                // The history table is keyed by assetCode and has no deviceID, unlike the
                // current-status table above.
                sqliteQueryCreateTable = "CREATE TABLE IF NOT EXISTS log_deviceeventlog (  `logID` INTEGER PRIMARY KEY AUTOINCREMENT,  `logTime` datetime NOT NULL,  `assetCode` varchar(32) NOT NULL,  `deviceTime` datetime NOT NULL,  `latitude` double DEFAULT NULL,  `latitudePole` char(1) DEFAULT 'N',  `longitude` double DEFAULT NULL,  `longitudePole` char(1) DEFAULT 'E',  `speedKPH` double DEFAULT NULL,  `heading` double DEFAULT NULL,  `batteryLevel` double DEFAULT NULL,  `mileAge` double NOT NULL DEFAULT '0',  `displayName` varchar(32) DEFAULT NULL,  `dataSourcePort` varchar(5) DEFAULT '0',  `serverIP` varchar(32) DEFAULT NULL,  `serverPort` varchar(5) DEFAULT '0',  `protocolID` int(10) DEFAULT '0',  `lastUpdatedAt` datetime NOT NULL, `rawInputs` varchar(45) Default NULL ); ";
                flag = con.createTable(sqliteQueryCreateTable);

                
                // app_logs is the table that trackLogs writes and that displayLogs, totalAppLogs
                // and removeLogs read or clear.
                sqliteQueryCreateTable = "CREATE TABLE IF NOT EXISTS app_logs (  `logID` INTEGER PRIMARY KEY AUTOINCREMENT,  `logTime` datetime NOT NULL,  `log_info` varchar(32) NOT NULL);";
                flag = con.createTable(sqliteQueryCreateTable);

                // Only the last createTable result decides whether rows are inserted, because each
                // earlier result in flag is overwritten.
                if (flag)
                {

                    //inserting all groups
                    Hashtable groups = (Hashtable)hst["groups"];
                    // Hashtable enumeration order is not defined, so groups are inserted in no
                    // fixed order and their AUTOINCREMENT IDs follow that order.
                    foreach (DictionaryEntry dept in groups)
                    {
                        // A new command for each group keeps one row's parameters from carrying
                        // into the next insert.
                        cmd = new SQLiteCommand();

                        Hashtable Grouphash = (Hashtable)dept.Value;
                        // accountID comes from globalClass, not from hst, so globalClass.accountID
                        // must be set before this runs.
                        cmd.Parameters.Add(new SQLiteParameter("@accountID", System.Data.SqlDbType.Int) { Value = globalClass.accountID });
                        // Convert.ToInt32 turns a null value into 0 but throws on text that is not
                        // a whole number. That exception ends the loop: groups already inserted
                        // stay and the method returns false.
                        cmd.Parameters.Add(new SQLiteParameter("@groupID", System.Data.SqlDbType.Int) { Value = Convert.ToInt32(Grouphash["assetGroupID"]) });
                        cmd.Parameters.Add(new SQLiteParameter("@groupname") { Value = Grouphash["groupname"].ToString() });
                        cmd.Parameters.Add(new SQLiteParameter("@status") { Value = Grouphash["status"].ToString() });
                        cmd.Parameters.Add(new SQLiteParameter("@lastUpdateTime", System.Data.DbType.DateTime) { Value = Grouphash["lastUpdateTime"].ToString() });

                        string sqliteQuery = "insert into db_assetGroups(accountID,groupID,groupname,status,lastUpdateTime) values(";
                        sqliteQuery += "@accountID,@groupID,@groupname,@status,@lastUpdateTime)";
                        flag = con.getDBBool(sqliteQuery, cmd);
                    }


                    //inserting all assets
                    Hashtable assets = (Hashtable)hst["assets"];
                    foreach (DictionaryEntry dept in assets)
                    {
                        cmd = new SQLiteCommand();

                        Hashtable assethash = (Hashtable)dept.Value;
                        cmd.Parameters.Add(new SQLiteParameter("@accountID", System.Data.SqlDbType.Int) { Value = globalClass.accountID });
                        // Assets name their group with key groupId, while group records use
                        // assetGroupID.
                        cmd.Parameters.Add(new SQLiteParameter("@groupID", System.Data.SqlDbType.Int) { Value = Convert.ToInt32(assethash["groupId"]) });
                        cmd.Parameters.Add(new SQLiteParameter("@deviceID", System.Data.SqlDbType.Int) { Value = Convert.ToInt32(assethash["deviceID"]) });
                        // The server's assetID value is stored as assetCode. db_accountasset's own
                        // assetID column is the local AUTOINCREMENT key and is unrelated to it.
                        cmd.Parameters.Add(new SQLiteParameter("@assetCode") { Value = assethash["assetID"].ToString() });
                        cmd.Parameters.Add(new SQLiteParameter("@assetName") { Value = assethash["assetName"].ToString() });
                        cmd.Parameters.Add(new SQLiteParameter("@acRelaySystem", System.Data.SqlDbType.Int) { Value = Convert.ToInt32(assethash["acRelaySystem"]) });
                        cmd.Parameters.Add(new SQLiteParameter("@assetSubType") { Value = assethash["assetSubType"].ToString() });
                        cmd.Parameters.Add(new SQLiteParameter("@isAreaFence", System.Data.SqlDbType.Int) { Value = Convert.ToInt32(assethash["isAreaFence"]) });
                        cmd.Parameters.Add(new SQLiteParameter("@isOBD", System.Data.SqlDbType.Int) { Value = Convert.ToInt32(assethash["isOBD"]) });
                        cmd.Parameters.Add(new SQLiteParameter("@isCamera", System.Data.SqlDbType.Int) { Value = Convert.ToInt32(assethash["isCamera"]) });
                        cmd.Parameters.Add(new SQLiteParameter("@isAC", System.Data.SqlDbType.Int) { Value = Convert.ToInt32(assethash["isAC"]) });
                        cmd.Parameters.Add(new SQLiteParameter("@isACC", System.Data.SqlDbType.Int) { Value = Convert.ToInt32(assethash["isACC"]) });
                        cmd.Parameters.Add(new SQLiteParameter("@isGPSLock", System.Data.SqlDbType.Int) { Value = Convert.ToInt32(assethash["isGPSLock"]) });
                        cmd.Parameters.Add(new SQLiteParameter("@minStopageTime", System.Data.SqlDbType.Int) { Value = Convert.ToInt32(assethash["minStopageTime"]) });

                        // Each asset is stored as 'ACTIVE'. updateStatusAllAssets can later mark
                        // every row 'DELETE', and insertUpdateAsset reactivates rows by assetCode.
                        string sqliteQuery = "insert into db_accountasset(accountID,groupID,deviceID,assetName,assetCode,acRelaySystem,assetSubType,isAreaFence,isOBD,isGPSLock,status,minStopageTime,isCamera,isAC,isACC) values(";
                        sqliteQuery += "@accountID,@groupID,@deviceID,@assetName,@assetCode,@acRelaySystem,@assetSubType,@isAreaFence,@isOBD,@isGPSLock,'ACTIVE',@minStopageTime,@isCamera,@isAC,@isACC)";
                        flag = con.getDBBool(sqliteQuery, cmd);

                        // insert_currentlog and insert_olddatalog replace cmd and close the
                        // connection, so they run only after this asset's insert has finished.
                        // db_currentlog is not dropped above, so each sync adds another row for
                        // the same assetCode.
                        bool flag1 = insert_currentlog(assethash["assetID"].ToString(), "New", "New", assethash["assetName"].ToString());
                        // The db_olddatalog seed uses a fixed early deviceTime literal and today's
                        // local date as yyyy-MM-dd for both startTime and endTime. That makes
                        // today's date appear in getDatesFromLogTable and getTablesWithRows.
                        bool flag2 = insert_olddatalog(assethash["assetID"].ToString(), "1000-01-01 00:00:00", DateTime.Now.ToString("yyyy-MM-dd"), DateTime.Now.ToString("yyyy-MM-dd"), assethash["assetName"].ToString());
                    }

                    // Reached after every group and asset was attempted, whatever the individual
                    // getDBBool results were. Only an exception gives false.
                    return true;
                }

            }
            catch (Exception ex)
            {
                trackLogs(ex.Message);
            }
            finally
            {
                con.closeConnection();
            }
            return false;
        }

        /// <summary>
        /// Upserts the live status row of one device in log_devicecurrenteventlog. It looks the row
        /// up by deviceID, then updates it or inserts a new one. hst must carry every key read
        /// below, or ToString throws and the method returns false. Each write sets location to '',
        /// so the address must be filled again through updateLocation.
        /// </summary>
        public bool insert_updateDeviceLogs(Hashtable hst)
        {
            try
            {
                cmd = new SQLiteCommand();
                cmd.Parameters.Add(new SQLiteParameter("@accountID", System.Data.SqlDbType.Int) { Value = globalClass.accountID });
                cmd.Parameters.Add(new SQLiteParameter("@speed") { Value = hst["speed"].ToString() });
                cmd.Parameters.Add(new SQLiteParameter("@power") { Value = hst["power"].ToString() });
                cmd.Parameters.Add(new SQLiteParameter("@ignition") { Value = hst["ignition"].ToString() });
                cmd.Parameters.Add(new SQLiteParameter("@ac") { Value = hst["ac"].ToString() });
                
                // deviceTime is bound as text tagged DbType.DateTime. It fills both logTime and
                // deviceTime in the row.
                cmd.Parameters.Add(new SQLiteParameter("@deviceTime", System.Data.DbType.DateTime) { Value = hst["deviceTime"].ToString() });
                cmd.Parameters.Add(new SQLiteParameter("@latitude") { Value = hst["latitude"].ToString() });
                cmd.Parameters.Add(new SQLiteParameter("@longitude") { Value = hst["longitude"].ToString() });
                cmd.Parameters.Add(new SQLiteParameter("@mileAge") { Value = hst["mileAge"].ToString() });
                cmd.Parameters.Add(new SQLiteParameter("@battery") { Value = hst["battery"].ToString() });
                cmd.Parameters.Add(new SQLiteParameter("@rawInput") { Value = hst["rawInputs"].ToString() });
                cmd.Parameters.Add(new SQLiteParameter("@deviceStatus") { Value = hst["deviceStatus"].ToString() });
                cmd.Parameters.Add(new SQLiteParameter("@deviceID") { Value = hst["deviceID"].ToString() });

                string sqliteQuery = "";
                // One command with all parameters bound serves both the lookup and the write that
                // follows, so nothing is bound twice.
                dt = con.getDBDatatable("SELECT * from log_devicecurrenteventlog  where deviceID=@deviceID", cmd);

                // Any matching row means an update. If several rows share this deviceID, the
                // UPDATE changes all of them.
                if (dt.Rows.Count > 0)
                {
                    // lastUpdatedAt is the local clock time of this write, not the device's
                    // reported time.
                    sqliteQuery = "UPDATE log_devicecurrenteventlog SET logTime = @deviceTime, deviceTime = @deviceTime,latitude = @latitude,longitude = @longitude,speedKPH = @speed,batteryLevel =@battery,mileAge = @mileAge,lastUpdatedAt = datetime(CURRENT_TIMESTAMP,'localtime'),rawInputs = @rawInput,location = '',power=@power,ignition=@ignition,ac=@ac,deviceStatus=@deviceStatus WHERE deviceID = @deviceID";
                }
                else
                {
                    sqliteQuery = "INSERT INTO log_devicecurrenteventlog (logTime,deviceTime,latitude,longitude,speedKPH,batteryLevel,mileAge,lastUpdatedAt,rawInputs,power,location,ignition,ac,deviceStatus,deviceID) values(@deviceTime,@deviceTime,@latitude,@longitude,@speed,@battery ,@mileAge,datetime(CURRENT_TIMESTAMP,'localtime'),@rawInput,@power,'' ,@ignition,@ac ,@deviceStatus,@deviceID);";
                }
                flag = con.getDBBool(sqliteQuery, cmd);
                // Writes the SQL text, not the values, into app_logs on every call. trackLogs
                // replaces cmd, so it runs after the write.
                trackLogs(sqliteQuery);


                // Reached whatever getDBBool reported. Only an exception gives false.
                return true;
            }
            catch (Exception ex)
            {
                trackLogs(ex.Message);
                return false;
            }
            finally
            {
                con.closeConnection();
            }
        }

        /// <summary>
        /// Sets default_map and gmapAPIKey on every row of db_profileaccount, because the UPDATE
        /// has no WHERE. After insert_updateProfile that is a single row. hst must contain 'map'
        /// and 'api_key'. The method returns true unless an exception is thrown.
        /// </summary>
        public bool insert_updateSettings(Hashtable hst)
        {
            try
            {
                cmd = new SQLiteCommand();
                cmd.Parameters.Add(new SQLiteParameter("@map") { Value = hst["map"].ToString() });
                cmd.Parameters.Add(new SQLiteParameter("@api_key") { Value = hst["api_key"].ToString() });

                string sqliteQuery = "";
                sqliteQuery = "UPDATE db_profileaccount SET default_map = @map, gmapAPIKey = @api_key";
                flag = con.getDBBool(sqliteQuery, cmd);


                return true;
            }
            catch (Exception ex)
            {
                trackLogs(ex.Message);
                return false;
            }
            finally
            {
                con.closeConnection();
            }
        }

        /// <summary>
        /// Batch form of insert_updateDeviceLogs: hst maps keys to one Hashtable per device, and
        /// each device is upserted by deviceID. The update here leaves power, ignition, ac and
        /// deviceStatus unchanged, and the insert leaves them at their column defaults. Those keys
        /// are still read from each entry, so they must exist. An exception stops the loop, keeps
        /// the devices already written and returns false.
        /// </summary>
        public bool insert_updateDeviceLogs_all(Hashtable hst)
        {
            try
            {
                //initialize new command instance for transaction specific
                
                    //inserting or updating the current log of every device
                    foreach (DictionaryEntry d in hst)
                    {
                        // A new command for each device, so the lookup and write below see only
                        // this device's values.
                        cmd = new SQLiteCommand();

                        Hashtable dhash = (Hashtable)d.Value;
                        cmd.Parameters.Add(new SQLiteParameter("@accountID", System.Data.SqlDbType.Int) { Value = globalClass.accountID });
                        cmd.Parameters.Add(new SQLiteParameter("@speed") { Value = dhash["speed"].ToString() });
                        cmd.Parameters.Add(new SQLiteParameter("@power") { Value = dhash["power"].ToString() });
                        cmd.Parameters.Add(new SQLiteParameter("@ignition") { Value = dhash["ignition"].ToString() });
                        cmd.Parameters.Add(new SQLiteParameter("@ac") { Value = dhash["ac"].ToString() });
                        
                        cmd.Parameters.Add(new SQLiteParameter("@deviceTime", System.Data.SqlDbType.DateTime) { Value = dhash["deviceTime"].ToString() });
                        cmd.Parameters.Add(new SQLiteParameter("@latitude") { Value = dhash["latitude"].ToString() });
                        cmd.Parameters.Add(new SQLiteParameter("@longitude") { Value = dhash["longitude"].ToString() });
                        cmd.Parameters.Add(new SQLiteParameter("@mileAge") { Value = dhash["mileAge"].ToString() });
                        cmd.Parameters.Add(new SQLiteParameter("@battery") { Value = dhash["battery"].ToString() });
                        cmd.Parameters.Add(new SQLiteParameter("@rawInput") { Value = dhash["rawInputs"].ToString() });
                        cmd.Parameters.Add(new SQLiteParameter("@deviceStatus") { Value = dhash["deviceStatus"].ToString() });
                        cmd.Parameters.Add(new SQLiteParameter("@deviceID") { Value = dhash["deviceID"].ToString() });

                    string sqliteQuery = "";
                    // The lookup and the write share this device's command.
                    dt = con.getDBDatatable("SELECT * from log_devicecurrenteventlog  where deviceID=@deviceID", cmd);
                    if (dt.Rows.Count > 0)
                    {
                        sqliteQuery = "UPDATE log_devicecurrenteventlog SET logTime = @deviceTime, deviceTime = @deviceTime,latitude = @latitude,longitude = @longitude,speedKPH = @speed,batteryLevel =@battery ,mileAge = @mileAge,lastUpdatedAt = datetime(CURRENT_TIMESTAMP,'localtime'),rawInputs = @rawInput,location = '' WHERE deviceID = @deviceID";
                        }
                        else
                        {
                            sqliteQuery = "INSERT INTO log_devicecurrenteventlog (logTime,deviceTime,latitude,longitude,speedKPH,batteryLevel,mileAge,lastUpdatedAt,rawInputs,location,deviceID)values(@deviceTime,@deviceTime,@latitude,@longitude,@speed,@battery ,@mileAge,datetime(CURRENT_TIMESTAMP,'localtime'),@rawInput, '' ,@deviceID)";
                        }

                        // With several rows for one deviceID, the UPDATE branch changes all of
                        // them.
                        flag = con.getDBBool(sqliteQuery, cmd);
                    
                }


                return true;
            }
            catch (Exception ex)
            {
                trackLogs(ex.Message);
            }
            finally
            {
                con.closeConnection();
            }
            return false;
        }

        /// <summary>
        /// Archives one asset's history for one day into a table per calendar day. The table name
        /// is PelbeTia_archived followed by the date as yyyyMMdd, so eight digits follow the prefix.
        /// hst holds one Hashtable per fix, each with every key listed in fields. Returns true only
        /// when at least one row was inserted.
        /// </summary>
        public bool insert_AssetLogs(Hashtable hst, DateTime date, string assetCode, string startdatetime, string enddatetime)
        {
            try
            {
                // Only the day of date picks the table, and its time of day is ignored. The same
                // date must be used later to find these rows in the report methods.
                string tablename = date.ToString("yyyyMMdd");
                
                cmd = new SQLiteCommand();

                string sqliteQueryCreateTable = "";
                // CREATE TABLE IF NOT EXISTS keeps the rows already archived for other assets on
                // the same day.
                sqliteQueryCreateTable += "CREATE TABLE IF NOT EXISTS PelbeTia_archived" + tablename + " (`ID` INTEGER PRIMARY KEY AUTOINCREMENT,`assetCode` varchar(50) DEFAULT NULL, `devicetime` datetime,`lat` varchar(50) DEFAULT NULL,`lng` varchar(50) DEFAULT NULL,`speed` INTEGER DEFAULT 0,`mileAge` varchar(10) DEFAULT NULL,`BatteryLevel` varchar(10) DEFAULT NULL,`RawInputs` varchar(10) DEFAULT NULL,";
                sqliteQueryCreateTable += "calculated_Value_Load varchar(150) DEFAULT NULL, ";
                sqliteQueryCreateTable += "coolent_Temp varchar(150) DEFAULT NULL, ";
                sqliteQueryCreateTable += "engine_Speed varchar(150) DEFAULT NULL, ";
                sqliteQueryCreateTable += "ign_Adva_Angle varchar(150) DEFAULT NULL, ";
                sqliteQueryCreateTable += "the_MFpressure_is varchar(150) DEFAULT NULL, ";
                sqliteQueryCreateTable += "control_ModuleVoltage varchar(150) DEFAULT NULL, ";
                sqliteQueryCreateTable += "intelTemp varchar(150) DEFAULT NULL, ";
                sqliteQueryCreateTable += "airMassFlow varchar(150) DEFAULT NULL, ";
                sqliteQueryCreateTable += "throttle varchar(150) DEFAULT NULL, ";
                sqliteQueryCreateTable += "longTermFuelConsumption varchar(150) DEFAULT NULL, ";
                sqliteQueryCreateTable += "afrCofficient varchar(150) DEFAULT NULL, ";
                sqliteQueryCreateTable += "throttleAP varchar(150) DEFAULT NULL, ";
                sqliteQueryCreateTable += "fuelPressure varchar(150) DEFAULT NULL, ";
                sqliteQueryCreateTable += "instant_Fue_Cunsup varchar(150) DEFAULT NULL, ";
                sqliteQueryCreateTable += "remainingFuel varchar(150) DEFAULT NULL, ";
                sqliteQueryCreateTable += "OBD_Speed varchar(150) DEFAULT NULL, ";
                sqliteQueryCreateTable += "left_Front_Door varchar(150) DEFAULT NULL, ";
                sqliteQueryCreateTable += "right_Front_Door varchar(150) DEFAULT NULL, ";
                sqliteQueryCreateTable += "left_Back_Door varchar(150) DEFAULT NULL, ";
                sqliteQueryCreateTable += "righ_Back_Door varchar(150) DEFAULT NULL, ";
                sqliteQueryCreateTable += "trunck_Status varchar(150) DEFAULT NULL, ";
                sqliteQueryCreateTable += "central_Locking varchar(150) DEFAULT NULL, ";
                sqliteQueryCreateTable += "battery_Low_Voltage varchar(150) DEFAULT NULL, ";
                sqliteQueryCreateTable += "location varchar(250) DEFAULT NULL, ";
                sqliteQueryCreateTable += "lastUpdateTime datetime DEFAULT NULL ";
                sqliteQueryCreateTable += ");";

                flag = con.createTable(sqliteQueryCreateTable);

                cmd = new SQLiteCommand();
                cmd.Parameters.Add(new SQLiteParameter("@assetCode") { Value = assetCode });
                // Deleting this asset's rows first means that fetching the same day again replaces
                // its history instead of duplicating it. Other assets in the table are untouched.
                flag = con.getDBBool("delete from PelbeTia_archived" + tablename + " where assetCode=@assetCode", cmd);

                //inserting all logs
                string[] fields = { "DeviceTime", "Latitude", "Longitude", "Speed", "mileAge", "BatteryLevel", "RawInputs", "calculated_Value_Load", "coolent_Temp", "engine_Speed", "ign_Adva_Angle", "the_MFpressure_is", "control_ModuleVoltage", "intelTemp", "airMassFlow", "throttle", "longTermFuelConsumption", "afrCofficient", "throttleAP", "fuelPressure", "instant_Fue_Cunsup", "remainingFuel", "OBD_Speed", "left_Front_Door", "right_Front_Door", "left_Back_Door", "righ_Back_Door", "trunck_Status", "central_Locking", "battery_Low_Voltage" };

                string query = "";
                // Each fields entry X is bound as @X, so the fields array, the column list and the
                // VALUES placeholders must stay in step. The keys DeviceTime, Latitude, Longitude
                // and Speed fill the columns devicetime, lat, lng and speed. Speed is bound as
                // text into an INTEGER column, and SQLite's type affinity stores numeric text as a
                // number.
                query = "insert into PelbeTia_archived" + tablename + "(assetCode,devicetime,lat,lng,speed,mileAge,BatteryLevel,RawInputs,lastUpdateTime,calculated_Value_Load,coolent_Temp,engine_Speed,ign_Adva_Angle,the_MFpressure_is,control_ModuleVoltage,intelTemp,airMassFlow,throttle,longTermFuelConsumption,afrCofficient,throttleAP,fuelPressure,instant_Fue_Cunsup,remainingFuel,OBD_Speed,left_Front_Door,right_Front_Door,left_Back_Door,righ_Back_Door,trunck_Status,central_Locking,battery_Low_Voltage) values ";
                query += "(@assetCode,@DeviceTime,@Latitude,@Longitude,@Speed,@mileAge,@BatteryLevel,@RawInputs,datetime(CURRENT_TIMESTAMP,'localtime'),@calculated_Value_Load,@coolent_Temp,@engine_Speed,@ign_Adva_Angle,@the_MFpressure_is,@control_ModuleVoltage,@intelTemp,@airMassFlow,@throttle,@longTermFuelConsumption,@afrCofficient,@throttleAP,@fuelPressure,@instant_Fue_Cunsup,@remainingFuel,@OBD_Speed,@left_Front_Door,@right_Front_Door,@left_Back_Door,@righ_Back_Door,@trunck_Status,@central_Locking,@battery_Low_Voltage)";

                // rowCount counts attempted inserts, not successful ones.
                int rowCount = 0;
                foreach (DictionaryEntry d in hst)
                {
                    // Each value in hst must itself be a Hashtable holding every key in fields. A
                    // missing key yields null and ToString throws, which ends the loop with the
                    // rows already written kept.
                    Hashtable st = (Hashtable)d.Value;
                    // A new command for each row, because the same parameter names are bound again
                    // for every fix.
                    cmd = new SQLiteCommand();
                    cmd.Parameters.Add(new SQLiteParameter("@assetCode") { Value = assetCode });
                    foreach (string field in fields)
                    {
                        cmd.Parameters.Add(new SQLiteParameter("@" + field) { Value = st[field].ToString() });
                    }
                    flag = con.getDBBool(query, cmd);
                    rowCount++;
                }

                // An empty hst skips the db_olddatalog record, so the day is not marked as
                // fetched.
                if (rowCount > 0)
                {

                    cmd = new SQLiteCommand();
                    cmd.Parameters.Add(new SQLiteParameter("@assetCode") { Value = assetCode });
                    cmd.Parameters.Add(new SQLiteParameter("@startTime") { Value = startdatetime });
                    cmd.Parameters.Add(new SQLiteParameter("@endTime") { Value = enddatetime });
                    // fetchDate is the local clock time of this write. deviceTime and assetName
                    // stay NULL in this record, unlike the seed rows from insert_olddatalog.
                    string sqliteQuery = "insert into db_olddatalog(assetCode,startTime,endTime,fetchDate)values(@assetCode,@startTime,@endTime,datetime(CURRENT_TIMESTAMP,'localtime'))";
                    flag = con.getDBBool(sqliteQuery, cmd);

                    return true;
                }

            }
            catch (Exception ex)
            {
                trackLogs(ex.Message);
            }
            finally
            {
                con.closeConnection();
            }
            return false;
        }

        /// <summary>
        /// Records one fetched range for assetCode in db_olddatalog, the same record
        /// insert_AssetLogs adds after archiving. There is no try or finally here, so errors from
        /// getDBBool reach the caller and no closeConnection call follows.
        /// </summary>
        public void addLogs(string assetCode, string startdatetime, string enddatetime)
        {
            cmd = new SQLiteCommand();
            cmd.Parameters.Add(new SQLiteParameter("@assetCode") { Value = assetCode });
            cmd.Parameters.Add(new SQLiteParameter("@startTime") { Value = startdatetime });
            cmd.Parameters.Add(new SQLiteParameter("@endTime") { Value = enddatetime });
            string sqliteQuery = "insert into db_olddatalog(assetCode,startTime,endTime,fetchDate)values(@assetCode,@startTime,@endTime,datetime(CURRENT_TIMESTAMP,'localtime'))";
            flag = con.getDBBool(sqliteQuery, cmd);

        }

        /// <summary>
        /// Returns every db_olddatalog row with startTime cut to its date part, ordered by
        /// startTime. The query has no WHERE clause, so rows for all assets come back, not just
        /// assetCode's.
        /// </summary>
        public DataTable lastLogDateByAssetCode(string assetCode)
        {
            // Starting from an empty table means an exception returns an empty table rather than
            // an earlier result.
            dt = new DataTable();
            try
            {
                cmd = new SQLiteCommand();
                cmd.Parameters.Add(new SQLiteParameter("@assetCode") { Value = assetCode });

                dt = con.getDBDatatable("select DATE(startTime) as startTime,assetCode,endTime,fetchDate from db_olddatalog order by startTime asc", cmd);
                return dt;
            }
            catch
            {
                return dt;
            }
            finally
            {
                con.closeConnection();
            }
        }

        /// <summary>
        /// Checks credentials against the joined db_AccountUser, db_clientaccount and
        /// db_accountparent tables. A row comes back only when the user and the client account are
        /// both ACTIVE and the parent's webURL equals webURL. An empty table means no match.
        /// </summary>
        public DataTable loginSuperUser(string emailid, string password,string webURL)
        {
            try
            {
                cmd = new SQLiteCommand();
                cmd.Parameters.Add(new SQLiteParameter("@email") { Value = emailid });
                cmd.Parameters.Add(new SQLiteParameter("@passCode") { Value = password });
                cmd.Parameters.Add(new SQLiteParameter("@webURL") { Value = webURL });

                dt = con.getDBDatatable("select db_AccountUser.userID,db_accountparent.parentID,db_accountparent.webURL,db_AccountUser.email,db_AccountUser.accountID,db_AccountUser.firstName,db_AccountUser.lastName,db_AccountUser.passCode from db_AccountUser  inner join db_clientaccount on db_clientaccount.accountID=db_AccountUser.accountID inner join db_accountparent on db_accountparent.parentID=db_clientaccount.parentID where db_AccountUser.email=@email and db_AccountUser.passCode=@passCode and db_accountparent.webURL=@webURL and db_AccountUser.status='ACTIVE' and db_clientaccount.status='ACTIVE';", cmd);
                return dt;
            }
            catch
            {
                return dt;
            }
            finally
            {
                con.closeConnection();
            }
        }

        /// <summary>
        /// Checks credentials against the local profile. The result is null when db_profileaccount
        /// does not exist or an exception occurs, and otherwise holds the ACTIVE rows whose
        /// userName and password match. Text '=' in SQLite is case-sensitive by default, so both
        /// values must match exactly.
        /// </summary>
        public DataTable loginUser(string emailid, string password)
        {
            try
            {
                // checkTableExist is given a command with no parameters. A new command is built
                // for the query afterwards.
                cmd = new SQLiteCommand();
                

                if (con.checkTableExist("db_profileaccount", cmd))
                {
                    cmd = new SQLiteCommand();
                    cmd.Parameters.Add(new SQLiteParameter("@email") { Value = emailid });
                    cmd.Parameters.Add(new SQLiteParameter("@passCode") { Value = password });

                    dt = con.getDBDatatable("SELECT db_profileaccount.accountID,db_profileaccount.profileID,db_profileaccount.userName,db_profileaccount.password,db_profileaccount.host_Name,db_profileaccount.apiKey,db_profileaccount.lastlogindate,db_profileaccount.dataSync,db_profileaccount.gmapAPIKey ,db_profileaccount.default_map FROM db_profileaccount where db_profileaccount.userName=@email and db_profileaccount.password=@passCode and db_profileaccount.status='ACTIVE';", cmd);
                    return dt;
                }
                else
                    return null;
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
        /// Returns every db_profileaccount row regardless of credentials or status. An exception
        /// returns the empty table created first.
        /// </summary>
        public DataTable loginUser1()
        {
            dt = new DataTable();
            try
            {
                cmd = new SQLiteCommand();
                dt = con.getDBDatatable("SELECT p.profileID,p.userName,p.password,p.host_Name,p.apiKey,p.lastlogindate,p.dataSync,p.accountID FROM db_profileaccount p;", cmd);
                return dt;
            }
            catch
            {
                return dt;
            }
            finally
            {
                con.closeConnection();
            }
        }

        /// <summary>
        /// Stamps lastlogindate on the ACTIVE profile rows whose userName and password match. The
        /// method returns getDBBool's result, or false on an exception.
        /// </summary>
        public bool updateLogindetail(DateTime lastlogindate, string userName, string password)
        {
            try
            {
                cmd = new SQLiteCommand();
                cmd.Parameters.Add(new SQLiteParameter("@lastlogindate") { Value = lastlogindate });
                cmd.Parameters.Add(new SQLiteParameter("@userName") { Value = userName });
                cmd.Parameters.Add(new SQLiteParameter("@passCode") { Value = password });

                flag = con.getDBBool("update db_profileaccount set lastlogindate=@lastlogindate where db_profileaccount.userName=@userName and db_profileaccount.password=@passCode and db_profileaccount.status='ACTIVE';", cmd);
                return flag;

            }
            catch (Exception ex)
            {
                trackLogs(ex.Message);
            }
            finally
            {
                con.closeConnection();
            }
            return false;
        }

        //selectParentAccount
        public DataTable selectParentAccount()
        {
            try
            {
                cmd = new SQLiteCommand();

                // Reads the ACTIVE rows of db_AccountParent. On an exception it returns the dt
                // field as it stands.
                dt = con.getDBDatatable("select parentID,parentName,parentCode,webURL,logoPath,email,maximumAccounts,httpSmsGatewayURL,httpSmsGatewayMethod,defaultLangID,lastUpdateTime,creationTime,status from db_AccountParent where status='ACTIVE';", cmd);
                return dt;
            }
            catch
            {
                return dt;
            }
            finally
            {
                con.closeConnection();
            }
        }

        //selectUserAccount
        public DataTable selectUserAccount()
        {
            try
            {
                cmd = new SQLiteCommand();

                dt = con.getDBDatatable("select userID,accountID,roleID,email,passCode,firstName,lastName,mobile,smsNotifyEnabled,emailNotifyEnabled,passwdChangePeriod,lastLoginTime,lastUpdateTime,creationTime,status where status='ACTIVE';", cmd);
                return dt;
            }
            catch
            {
                return dt;
            }
            finally
            {
                con.closeConnection();
            }
        }

        //select DeviceList
        public DataTable selectDeviceList(string search)
        {
            try
            {
                cmd = new SQLiteCommand();
                // A null or empty search lists every device that has both a current-status row and
                // an asset row with the same deviceID. Otherwise only assets whose name starts
                // with search are listed.
                if (String.IsNullOrEmpty(search))
                {
                    dt = con.getDBDatatable("SELECT log_devicecurrenteventlog.deviceID,db_accountasset.isAC,db_accountasset.isACC,db_accountasset.assetCode,db_accountasset.assetName,log_devicecurrenteventlog.deviceTime,log_devicecurrenteventlog.speedKPH,log_devicecurrenteventlog.longitude,log_devicecurrenteventlog.latitude,log_devicecurrenteventlog.batteryLevel,log_devicecurrenteventlog.mileAge,log_devicecurrenteventlog.logID,log_devicecurrenteventlog.rawInputs,log_devicecurrenteventlog.location,log_devicecurrenteventlog.ac,log_devicecurrenteventlog.power,log_devicecurrenteventlog.ignition,log_devicecurrenteventlog.rawInputs,log_devicecurrenteventlog.deviceStatus FROM db_accountasset , log_devicecurrenteventlog where log_devicecurrenteventlog.deviceID=db_accountasset.deviceID", cmd);
                }
                else
                {
                    // Appending % makes a prefix match: search "Tru" matches "Truck 7" but not "My
                    // Truck". A % or _ typed by the user also acts as a wildcard, and SQLite LIKE
                    // ignores ASCII case.
                    cmd.Parameters.Add(new SQLiteParameter("@search") { Value = search + "%" });
                    dt = con.getDBDatatable("SELECT log_devicecurrenteventlog.deviceID,db_accountasset.isAC,db_accountasset.isACC,db_accountasset.assetCode,db_accountasset.assetName,log_devicecurrenteventlog.deviceTime,log_devicecurrenteventlog.speedKPH,log_devicecurrenteventlog.longitude,log_devicecurrenteventlog.latitude,log_devicecurrenteventlog.batteryLevel,log_devicecurrenteventlog.mileAge,log_devicecurrenteventlog.logID,log_devicecurrenteventlog.rawInputs,log_devicecurrenteventlog.location,log_devicecurrenteventlog.ac,log_devicecurrenteventlog.power,log_devicecurrenteventlog.ignition,log_devicecurrenteventlog.rawInputs,log_devicecurrenteventlog.deviceStatus FROM db_accountasset , log_devicecurrenteventlog where log_devicecurrenteventlog.deviceID=db_accountasset.deviceID and db_accountasset.assetName like @search", cmd);
                }

                return dt;
            }
            catch
            {
                return dt;
            }
            finally
            {
                con.closeConnection();
            }
        }

        //update location of the current device log
        public bool updateLocation(string location, string assetCode)
        {
            // This local flag hides the field, so this method leaves the shared flag untouched.
            bool flag = false;
            try
            {
                cmd = new SQLiteCommand();
                cmd.Parameters.Add(new SQLiteParameter("@assetCode") { Value = assetCode });
                cmd.Parameters.Add(new SQLiteParameter("@location") { Value = location });
                // The current log is keyed by deviceID: the asset code finds it through the asset.
                flag = con.getDBBool("UPDATE log_devicecurrenteventlog set location=@location where deviceID in (select deviceID from db_accountasset where assetCode=@assetCode);", cmd);
                // Returns getDBBool's result. An exception is logged and gives false.
                return flag;
            }
            catch (Exception ex)
            {
                trackLogs(ex.Message);
            }
            finally
            {
                con.closeConnection();
            }
            return false;
        }

        //update location in the archived table
        public bool updateArchieveTableLocation(string date, string location, string assetCode)
        {
            // This local flag hides the field, so the shared flag is left untouched here as well.
            bool flag = false;
            try
            {
                cmd = new SQLiteCommand();
                cmd.Parameters.Add(new SQLiteParameter("@assetCode") { Value = assetCode });
                cmd.Parameters.Add(new SQLiteParameter("@location") { Value = location });
                // date is joined into the table name, so it must be the eight-digit yyyyMMdd
                // suffix used by insert_AssetLogs. Every archived row of the asset for that day
                // gets the same location, not just one fix.
                string qry = "UPDATE PelbeTia_archived" + date + " set location=@location where assetCode=@assetCode";
                flag = con.getDBBool(qry, cmd);
                return flag;
            }
            catch (Exception ex)
            {
                // Unlike the other writers, a failure here is shown in a message box instead of
                // being written to app_logs. MessageBox.Show blocks the calling thread until the
                // user closes it.
                MessageBox.Show("Application Error [Module Play Back]:" + ex.Message);
                return flag;
            }
            finally
            {
                con.closeConnection();
            }
        }

        //selectDeviceById
        public DataTable selectDeviceById(int deviceID)
        {
            try
            {
                cmd = new SQLiteCommand();
                cmd.Parameters.Add(new SQLiteParameter("@deviceID") { Value = deviceID });
                // Returns one device's current status with the name of its asset. The asset is
                // reached through db_assetdevicesassociation on accountID and assetID, and then
                // through deviceID.
                dt = con.getDBDatatable("SELECT log_devicecurrenteventlog.deviceID,db_accountasset.assetName,log_devicecurrenteventlog.deviceTime,log_devicecurrenteventlog.speedKPH,log_devicecurrenteventlog.longitude,log_devicecurrenteventlog.longitudePole,log_devicecurrenteventlog.latitude,log_devicecurrenteventlog.latitudePole,log_devicecurrenteventlog.batteryLevel,log_devicecurrenteventlog.heading,log_devicecurrenteventlog.mileAge,log_devicecurrenteventlog.logID FROM db_accountasset inner join db_assetdevicesassociation on db_assetdevicesassociation.accountID=db_accountasset.accountID and db_assetdevicesassociation.assetID=db_accountasset.assetID inner join log_devicecurrenteventlog on log_devicecurrenteventlog.deviceID=db_assetdevicesassociation.deviceID where log_devicecurrenteventlog.deviceID=@deviceID;", cmd);
                return dt;
            }
            catch
            {
                return dt;
            }
            finally
            {
                con.closeConnection();
            }
        }

        /// <summary>
        /// Reads one asset's raw fixes from the history table, oldest first, strictly between
        /// fromDate and toDate. SQLite table names ignore case, so log_DeviceEventLog names the
        /// log_deviceeventlog table created in insert_updateAllAssets. The bounds are compared with
        /// deviceTime as values, so they must be in the same format as the stored times.
        /// </summary>
        public DataTable selectDeviceByDate(string assetCode, string fromDate, string toDate)
        {
            try{ 
                cmd = new SQLiteCommand();
                cmd.Parameters.Add(new SQLiteParameter("@assetCode") { Value = assetCode });
                cmd.Parameters.Add(new SQLiteParameter("@fromDate") { Value = fromDate });
                cmd.Parameters.Add(new SQLiteParameter("@toDate") { Value = toDate });
                dt = con.getDBDatatable("SELECT l.logID, l.logTime, l.assetCode, l.deviceTime, l.latitude, l.latitudePole, l.longitude, l.longitudePole, l.speedKPH, l.heading, l.batteryLevel, aa.assetID, aa.assetName FROM log_DeviceEventLog as l, db_accountasset as aa WHERE l.assetCode=aa.assetCode and l.deviceTime > @fromDate and l.deviceTime < @toDate and l.assetCode=@assetCode ORDER BY l.deviceTime ASC;", cmd);
                return dt;
            }
            catch {
                return dt;
            }
            finally
            {
                con.closeConnection();
            }
        }

        //insertAsset
        public bool insertAsset(int assetGroupID, int accountID, string assetName, string assetCode, string description, string assetType)
        {
            // Adds an ACTIVE asset with lastUpdateTime and creationTime both set to the local
            // clock. The method returns getDBBool's result, or false on an exception.
            try { 
                cmd = new SQLiteCommand();
                cmd.Parameters.Add(new SQLiteParameter("@assetGroupID") { Value = assetGroupID });
                cmd.Parameters.Add(new SQLiteParameter("@accountID") { Value = accountID });
                cmd.Parameters.Add(new SQLiteParameter("@assetName") { Value = assetName });
                cmd.Parameters.Add(new SQLiteParameter("@assetCode") { Value = assetCode });
                cmd.Parameters.Add(new SQLiteParameter("@description") { Value = description });
                cmd.Parameters.Add(new SQLiteParameter("@assetType") { Value = assetType });

                flag = con.getDBBool("insert into db_accountasset(assetGroupID,accountID,assetName,assetCode,description,assetType,lastUpdateTime,creationTime,status) values(@assetGroupID,@accountID,@assetName,@assetCode,@description,@assetType,datetime(CURRENT_TIMESTAMP,'localtime'),datetime(CURRENT_TIMESTAMP,'localtime'),'ACTIVE');", cmd);
                return flag;
            }
            catch (Exception ex)
            {
                trackLogs(ex.Message);
            }
            finally
            {
                con.closeConnection();
            }
            return false;
        }

        //updateAsset
        public bool updateAsset(int assetID, int accountID, int assetGroupID, string assetName, string assetCode, string description, string assetType)
        {
             // The row changes only when both assetID and accountID match, so an asset of another
             // account with the same assetID is left unchanged.
             try{ 
                 cmd = new SQLiteCommand();
                cmd.Parameters.Add(new SQLiteParameter("@assetID") { Value = assetID });
                cmd.Parameters.Add(new SQLiteParameter("@accountID") { Value = accountID });
                cmd.Parameters.Add(new SQLiteParameter("@assetName") { Value = assetName });
                cmd.Parameters.Add(new SQLiteParameter("@assetCode") { Value = assetCode });
                cmd.Parameters.Add(new SQLiteParameter("@description") { Value = description });
                cmd.Parameters.Add(new SQLiteParameter("@assetType") { Value = assetType });
                cmd.Parameters.Add(new SQLiteParameter("@assetGroupID") { Value = assetGroupID });
                flag = con.getDBBool("update db_accountasset set assetName=@assetName,assetCode=@assetCode,description=@description,assetType=@assetType,assetGroupID=@assetGroupID where assetID=@assetID and accountID=@accountID;", cmd);
                return flag;
            }
            catch (Exception ex)
            {
                trackLogs(ex.Message);
            }
            finally
            {
                con.closeConnection();
            }
            return false;
        }

        //selectAsset
        public DataTable selectAsset(int assetID)
        {
            try
            {
                // Returns the asset only while its status is ACTIVE. An asset marked 'DELETE' by
                // updateStatusAllAssets gives an empty table.
                cmd = new SQLiteCommand();

                cmd.Parameters.Add(new SQLiteParameter("@assetID") { Value = assetID });

                dt = con.getDBDatatable("select a.assetID,a.assetName,a.description,a.assetCode,a.assetType,a.status from db_accountasset a where a.assetID=@assetID and a.status='ACTIVE';", cmd);
                return dt;
            }
            catch
            {
                return dt;
            }
            finally
            {
                con.closeConnection();
            }
        }

        //selectAssetByID
        public DataTable selectAssetByID(int assetID, int accountID)
        {
            try
            {
                // Both the asset and its group must be ACTIVE and belong to accountID, and the
                // group is matched on assetGroupID.
                cmd = new SQLiteCommand();
                cmd.Parameters.Add(new SQLiteParameter("@assetID") { Value = assetID });
                cmd.Parameters.Add(new SQLiteParameter("@accountID") { Value = accountID });

                dt = con.getDBDatatable("select a.accountID,ag.assetGroupID,a.assetID,a.assetName,a.description,a.assetCode,a.assetType,ag.groupName from db_accountasset a,db_accountassetgroup ag where a.accountID=ag.accountID and a.assetGroupID=ag.assetGroupID and a.accountID=@accountID and a.assetID=@assetID and a.status='ACTIVE' and ag.status='ACTIVE';", cmd);
                return dt;
            }
            catch
            {
                return dt;
            }
            finally
            {
                con.closeConnection();
            }
        }

        //deleteAsset
        public bool deleteAsset(int assetID, int accountID)
        {
            try{
                // Removes the row itself, unlike updateStatusAllAssets, which only sets status.
                cmd = new SQLiteCommand();
                cmd.Parameters.Add(new SQLiteParameter("@assetID") { Value = assetID });
                cmd.Parameters.Add(new SQLiteParameter("@accountID") { Value = accountID });
                flag = con.getDBBool("delete from db_accountasset where assetID=@assetID and accountID=@accountID", cmd);

                return flag;
            }
            catch (Exception ex)
            {
                trackLogs(ex.Message);
            }
            finally
            {
                con.closeConnection();
            }
            return false;
        }

         public DataTable selectGetCurrentStatus(int userID)
        {
            try {
                cmd = new SQLiteCommand();
                cmd.Parameters.Add(new SQLiteParameter("@userID") { Value = userID });
                // LIKE 'Active' ignores ASCII case in SQLite, so it also matches the 'ACTIVE' that
                // insert_updateAllAssets writes. Assets are joined to their current status by
                // deviceID, and assets without a status row are left out.
                dt = con.getDBDatatable("SELECT a.deviceID,a.assetID, a.assetName,a.assetCode ,a.assetSubType,a.status, dl.logTime, dl.deviceTime, dl.latitude, dl.longitude, dl.speedKPH, dl.batteryLevel FROM db_AccountAsset AS a, log_DeviceCurrentEventLog AS dl WHERE  a.status LIKE 'Active' and a.deviceID = dl.deviceID;", cmd);
                return dt;
            }
            catch
            {
                return dt;
            }
            finally
            {
                con.closeConnection();
            }
        }

         /// <summary>
         /// Returns one asset's archived fixes between fromdate and todate inclusive, ordered by
         /// time. Each row carries the asset's minStopageTime as minTimeToStoppage. date selects
         /// the PelbeTia_archived table by its yyyyMMdd suffix. If that table does not exist, the
         /// result is an empty table with no columns.
         /// </summary>
         public DataTable GetStoppageReport(string assetCode, string fromdate, string todate,string date)
        {

            try {
                cmd = new SQLiteCommand();
                string sqliteQuery = "";
                dt = new DataTable();
                // The existence check runs on its own command before any parameter is bound, and a
                // new command is built for the query.
                if (con.checkTableExist("PelbeTia_archived" + date, cmd))
                {
                    cmd = new SQLiteCommand();
                    cmd.Parameters.Add(new SQLiteParameter("@assetCode") { Value = assetCode });
                    cmd.Parameters.Add(new SQLiteParameter("@fromdate") { Value = fromdate });
                    cmd.Parameters.Add(new SQLiteParameter("@todate") { Value = todate });
                    sqliteQuery = "SELECT l.ID, l.devicetime as logTime,  l.devicetime as deviceTime, l.lat as latitude, l.lng as longitude, l.speed as speedKPH, l.BatteryLevel,l.mileAge, aa.minStopageTime as minTimeToStoppage, aa.assetName,aa.assetCode,aa.assetID,aa.assetName as displayName,aa.status,l.location FROM  PelbeTia_archived" + date + " l, db_accountasset aa WHERE aa.assetCode=l.assetCode and l.assetCode=@assetCode and l.deviceTime >= @fromdate and l.deviceTime <= @todate ORDER BY l.deviceTime ASC;";

                    dt = con.getDBDatatable(sqliteQuery, cmd);
                }
                return dt;
            }
            catch
            {
                return dt;
            }
            finally
            {
                con.closeConnection();
            }
        }

         /// <summary>
         /// Reads the per-asset settings row that insertAccountDevice or insertUpdateAccountDevice
         /// stores in accountdevice. An empty table means the asset has no settings yet.
         /// </summary>
         public DataTable getRowDeviceAccountByAssetCode(string assetCode)
         {
             try
             {
                 cmd = new SQLiteCommand();
                 cmd.Parameters.Add(new SQLiteParameter("@assetCode") { Value = assetCode });
                 string sqliteQuery = "";
                 sqliteQuery = "SELECT DeviceID,assetCode,timeCorrection,pollTime,minTimeToStoppage,minTimeToUnreachable,status,acinputPolarity,assetName FROM accountdevice WHERE assetCode=@assetCode";
                 dt = con.getDBDatatable(sqliteQuery, cmd);
                 return dt;
             }
             catch
             {
                 return dt;
             }
             finally
             {
                 con.closeConnection();
             }
         }

        /// <summary>
        /// Returns one asset's playback points for one day between fromdate and todate inclusive,
        /// ordered by time. assetName is returned as an empty string column. dt is not reset here,
        /// so when the day table is missing the method returns whatever dt already held.
        /// </summary>
        public DataTable GetRoutePlayBackReport(string date,string assetCode, string fromdate, string todate)
        {

            try{ 

                cmd = new SQLiteCommand();
                string sqliteQuery = "";
                if (con.checkTableExist("PelbeTia_archived" + date, cmd))
                {
                    cmd = new SQLiteCommand();
                    cmd.Parameters.Add(new SQLiteParameter("@date") { Value = date });
                    cmd.Parameters.Add(new SQLiteParameter("@assetCode") { Value = assetCode });
                    cmd.Parameters.Add(new SQLiteParameter("@fromdate") { Value = fromdate });
                    cmd.Parameters.Add(new SQLiteParameter("@todate") { Value = todate });
                    sqliteQuery = "SELECT ID, '' as assetName, assetCode,deviceTime,lat as latitude,lng as longitude,speed as speedKPH,batteryLevel,mileAge,rawInputs,location FROM PelbeTia_archived" + date + " WHERE assetCode=@assetCode AND deviceTime >= @fromdate AND deviceTime <= @todate ORDER BY deviceTime ASC;";
                    dt = con.getDBDatatable(sqliteQuery, cmd);
                }
                return dt;
            }
            catch
            {
                return dt;
            }
            finally
            {
                con.closeConnection();
            }
        }


        //API Data
        public void getAPIDATA(string assetcode, string device_log_startdate, string device_log_enddate)
        {
            //perform API call for other date
            bool flag1 = false;
            // The start is set to 00:00:00 of device_log_startdate's day. Convert.ToDateTime uses
            // the current culture, so the input must parse in it.
            string startdatetime = Convert.ToDateTime(device_log_startdate).ToString("yyyy-MM-dd") + " 00:00:00";


            // The end is 23:59:59 of that same day, also taken from device_log_startdate.
            // device_log_enddate does not enter the request.
            string enddatetime = Convert.ToDateTime(device_log_startdate).ToString("yyyy-MM-dd") + " 23:59:59";
            ASCIIEncoding encoding = new ASCIIEncoding();
            // The credentials are URL-encoded, so a '&', '=' or '+' inside them cannot change how
            // the server splits the form. They travel over HTTPS.
            string postData = "userName=" + Uri.EscapeDataString(globalClass.userName) + "&passCode=" + Uri.EscapeDataString(globalClass.password1) + "&apiKey=" + Uri.EscapeDataString(globalClass.apiKey) + "&assetCode=" + assetcode + "&startdatetime=" + startdatetime + "&enddatetime=" + enddatetime + "&action=routeplayback";

            byte[] data = encoding.GetBytes(postData);
            WebRequest request = WebRequest.Create("https://hapi.tracking-service.example/apiKeyfunctions.php");
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";
            request.ContentLength = data.Length;
            Stream stream = request.GetRequestStream();
            stream.Write(data, 0, data.Length);
            stream.Close();

            // There is no try or catch in this method, so a network error, an error status, a body
            // that is not JSON or a missing array throws to the caller.
            WebResponse response = request.GetResponse();
            stream = response.GetResponseStream();

            string resultString = "";
            using (System.IO.StreamReader objReader = new System.IO.StreamReader(stream))
            {
                resultString = objReader.ReadToEnd();
            }





            // The body must be a JSON object whose 'count' property is an array of fix objects.
            // The cast throws if 'count' is another type, and a missing property gives null, so
            // reading Count throws.
            JObject o1 = JObject.Parse(resultString);

            JArray jsnArray = (JArray)o1["count"];
            if (jsnArray.Count > 0)
            {
                for (int i = 0; i < jsnArray.Count; i++)
                {
                JObject cont = (JObject)jsnArray[i];
                cmd = new SQLiteCommand();
                cmd.Parameters.Add(new SQLiteParameter("@deviceTime") { Value = (string)cont["deviceTime"] });
                cmd.Parameters.Add(new SQLiteParameter("@assetCode") { Value = assetcode });
                cmd.Parameters.Add(new SQLiteParameter("@latitude") { Value = Convert.ToDouble((string)cont["latitude"]) });
                cmd.Parameters.Add(new SQLiteParameter("@longitude") { Value = Convert.ToDouble((string)cont["longitude"]) });
                cmd.Parameters.Add(new SQLiteParameter("@speedKPH") { Value = Convert.ToDouble((string)cont["speedKPH"]) });
                cmd.Parameters.Add(new SQLiteParameter("@heading") { Value = Convert.ToDouble((string)cont["heading"]) });
                cmd.Parameters.Add(new SQLiteParameter("@batteryLevel") { Value = Convert.ToDouble((string)cont["batteryLevel"]) });
                cmd.Parameters.Add(new SQLiteParameter("@mileAge") { Value = Convert.ToDouble((string)cont["mileAge"]) });
                cmd.Parameters.Add(new SQLiteParameter("@assetName") { Value = (string)cont["assetName"] });
                cmd.Parameters.Add(new SQLiteParameter("@displayName") { Value = (string)cont["displayName"] });
                cmd.Parameters.Add(new SQLiteParameter("@rawInputs") { Value = (string)cont["rawInputs"] });
                // The table suffix is the start date as yyyyMMdd, the same naming insert_AssetLogs
                // uses, and the columns are the ones it creates. The archive keeps no heading,
                // assetName or displayName.
                string sqliteQuery = "insert into  PelbeTia_archived" + Convert.ToDateTime(device_log_startdate).ToString("yyyyMMdd") + "(assetCode,devicetime,lat,lng,speed,BatteryLevel,mileAge,RawInputs,lastUpdateTime) values(@assetCode,@deviceTime,@latitude,@longitude,@speedKPH,@batteryLevel,@mileAge,@rawInputs,datetime(CURRENT_TIMESTAMP,'localtime'))";
                // The day table must already exist, as insert_AssetLogs creates it. Rows are
                // appended without first deleting this asset's earlier rows for the day, and no
                // db_olddatalog range is recorded.
                flag1 = con.getDBBool(sqliteQuery, cmd);
                }

            }

        }

        //GetSpeedAnalysisByAsset
        public DataTable GetSpeedAnalysisByAsset(int userID, int assetCode, string todate, string fromdate)
        {
            // Note the argument order: todate comes before fromdate. Rows are filtered on logTime,
            // with both bounds exclusive.
            try { 
                cmd = new SQLiteCommand();
                cmd.Parameters.Add(new SQLiteParameter("@userID") { Value = userID });
                cmd.Parameters.Add(new SQLiteParameter("@assetCode") { Value = assetCode });
                cmd.Parameters.Add(new SQLiteParameter("@todate") { Value = todate });
                cmd.Parameters.Add(new SQLiteParameter("@fromdate") { Value = fromdate });

                dt = con.getDBDatatable("SELECT l.logID, l.logTime, l.assetCode, l.deviceTime, l.latitude, l.latitudePole, l.longitude, l.longitudePole, l.speedKPH, l.heading, l.batteryLevel, ad.minTimeToStoppage, aa.assetID, aa.assetName,l.displayName,aa.status, l.assetCode FROM log_DeviceEventLog as l, db_AccountAsset as aa,  AccountDevice as ad   WHERE l.assetCode=ad.assetCode && aa.assetCode=ad.assetCode && l.assetCode=@assetCode &&  l.logTime < @todate &&  l.logTime > @fromdate;", cmd);
                return dt;
            }
            catch
            {
                return dt;
            }
            finally
            {
                con.closeConnection();
            }
        }
        //GetDailyReportsByDate
        public DataTable GetDailyReportsByDate(int userID, string todate, string fromdate)
        {
            try
            {
                cmd = new SQLiteCommand();
                cmd.Parameters.Add(new SQLiteParameter("@userID") { Value = userID });
                cmd.Parameters.Add(new SQLiteParameter("@todate") { Value = todate });
                cmd.Parameters.Add(new SQLiteParameter("@fromdate") { Value = fromdate });

                // Returns one row per assetCode for active assets in the window, with the largest
                // speed as speedKPH1 and the largest mileAge. With two max() calls, SQLite takes
                // the other columns from one row of each group, and which row is not defined.
                dt = con.getDBDatatable("SELECT l.logID, l.logTime, l.deviceTime, l.latitude, l.latitudePole, l.longitude, l.longitudePole, max(l.speedKPH) as speedKPH1, l.heading, l.batteryLevel, max(l.mileAge) as mileAge,ad.minTimeToStoppage,aa.assetCode, aa.assetName, aa.assetID,l.displayName,aa.status From log_DeviceEventLog as l, db_AccountAsset as aa,  accountdevice as ad  where l.assetCode=aa.assetCode  && aa.status='Active' &&   l.assetCode=ad.assetCode && l.deviceTime < @todate &&  l.deviceTime > @fromdate GROUP BY l.assetCode;", cmd);
                return dt;
            }
            catch
            {
                return dt;
            }
            finally
            {
                con.closeConnection();
            }
        }

        //checkDataInCurrentLogsExistsByAssetCode
        public DataTable checkDataInCurrentLogsExistsByAssetCode(string assetCode, string date)
        {
            // Returns the ranges recorded in db_olddatalog for this asset whose startTime falls on
            // the given day. insert_AssetLogs and addLogs write such ranges after a fetch.
            try
            {
                cmd = new SQLiteCommand();
                // The input is reduced to yyyy-MM-dd to compare with date(startTime), so any time
                // part is dropped. Text that does not parse throws, and the catch returns dt as it
                // stands.
                string date1 = Convert.ToDateTime(date).ToString("yyyy-MM-dd");
                cmd.Parameters.Add(new SQLiteParameter("@assetCode") { Value = assetCode });
                cmd.Parameters.Add(new SQLiteParameter("@date") { Value = date1 });

                string qry = "SELECT startTime,endTime FROM db_olddatalog where assetCode=@assetCode and date(startTime)=@date";
                dt = con.getDBDatatable(qry, cmd);
                return dt;
            }
            catch
            {
                return dt;
            }
            finally
            {
                con.closeConnection();
            }
        }

        //GetDailyReportsByDatebyDeviceID
        public DataTable GetDailyReportsByDatebyDeviceID(int deviceID, string todate, string fromdate)
        {
            try{ 
            cmd = new SQLiteCommand();
            // deviceID is bound as @deviceID but compared with l.assetCode in the query, so the
            // caller passes the asset code here. The rows come back in logID order, which is the
            // order they were inserted.
            cmd.Parameters.Add(new SQLiteParameter("@deviceID") { Value = deviceID });
            cmd.Parameters.Add(new SQLiteParameter("@todate") { Value = todate });
            cmd.Parameters.Add(new SQLiteParameter("@fromdate") { Value = fromdate });

            dt = con.getDBDatatable("SELECT l.logID, l.logTime,l.deviceTime, l.latitude, l.latitudePole, l.longitude, l.longitudePole, l.speedKPH , l.heading, l.batteryLevel, l.mileAge,ad.minTimeToStoppage,aa.assetCode, aa.assetName, aa.assetID,l.displayName,aa.status  FROM  log_DeviceEventLog as l, db_AccountAsset as aa,AccountDevice as ad WHERE l.assetCode=ad.assetCode   && aa.assetCode=ad.assetCode  && l.logTime < @todate &&  l.logTime > @fromdate && l.assetCode=@deviceID order by l.logID Asc;", cmd);
            return dt;
            }
        catch
        {
            return dt;
        }
            finally
        {
            con.closeConnection();
        }
        }

        // GetDistanceReportByAssetID
        public DataTable GetDistanceReportByAssetID(int userID, int assetCode, string todate, string fromdate)
        {
           
                try{ 
            cmd = new SQLiteCommand();
            // Rows are ordered by deviceTime, and both bounds on deviceTime are exclusive.
            cmd.Parameters.Add(new SQLiteParameter("@userID") { Value = userID });
            cmd.Parameters.Add(new SQLiteParameter("@assetCode") { Value = assetCode });
            cmd.Parameters.Add(new SQLiteParameter("@todate") { Value = todate });
            cmd.Parameters.Add(new SQLiteParameter("@fromdate") { Value = fromdate });

            dt = con.getDBDatatable("SELECT l.logID, l.logTime, l.assetCode, l.deviceTime, l.mileAge, l.latitude, l.latitudePole, l.longitude, l.longitudePole, l.speedKPH, l.heading, l.batteryLevel,ad.minTimeToStoppage, aa.assetID, aa.assetName,aa.assetID,l.displayName,aa.status FROM log_DeviceEventLog as l, db_AccountAsset as aa,accountdevice as ad WHERE l.assetCode=aa.assetCode && l.assetCode=ad.assetCode && l.assetCode=@assetCode && l.deviceTime < @todate && l.deviceTime > @fromdate order by l.deviceTime ASC;", cmd);
            return dt;

                    }
        catch
        {
            return dt;
        }
                finally
        {
            con.closeConnection();
        }
        }

        public DataTable GetMonthlyReportsByDatebyDeviceID(int userID,string assetCode, string todate, string fromdate)
        {
            try { 
                cmd = new SQLiteCommand();
                // Both bounds on deviceTime are inclusive here (<= and >=), and rows come back in
                // logID order, which is the order they were inserted.
                cmd.Parameters.Add(new SQLiteParameter("@userID") { Value = userID });
                cmd.Parameters.Add(new SQLiteParameter("@assetCode") { Value = assetCode });
                cmd.Parameters.Add(new SQLiteParameter("@todate") { Value = todate });
                cmd.Parameters.Add(new SQLiteParameter("@fromdate") { Value = fromdate });

                dt = con.getDBDatatable("SELECT l.logID, l.logTime,l.deviceTime, l.latitude, l.latitudePole, l.longitude, l.longitudePole, l.speedKPH , l.heading, l.batteryLevel, l.mileAge,ad.minTimeToStoppage,aa.assetID,aa.assetName,aa.assetCode,ad.status  FROM  log_DeviceEventLog as l, db_AccountAsset as aa,AccountDevice as ad WHERE l.assetCode=ad.assetCode   && aa.assetCode=ad.assetCode  && l.deviceTime <= @todate &&  l.deviceTime >= @fromdate && l.assetCode=@assetCode order by l.logID Asc;", cmd);
                return dt;
            }
            catch
            {
                return dt;
            }
            finally
            {
                con.closeConnection();
            }
        }

        public DataTable GetTripReportsByDate(int userID, string todate, string fromdate)
        {
            try { 
            cmd = new SQLiteCommand();
            cmd.Parameters.Add(new SQLiteParameter("@userID") { Value = userID });
            cmd.Parameters.Add(new SQLiteParameter("@todate") { Value = todate });
            cmd.Parameters.Add(new SQLiteParameter("@fromdate") { Value = fromdate });

            // max() without GROUP BY collapses the whole result to a single row covering all
            // active assets in the window.
            dt = con.getDBDatatable("SELECT l.logID, l.logTime, l.deviceTime, l.latitude, l.latitudePole, l.longitude, l.longitudePole, max(l.speedKPH) as speedKPH, l.heading, l.batteryLevel, max(l.mileAge) as mileAge,ad.minTimeToStoppage,aa.assetCode, aa.assetName, aa.assetID,l.displayName,aa.status From log_DeviceEventLog as l, db_AccountAsset as aa,  accountdevice as ad  where l.assetCode=aa.assetCode  && aa.status='Active' &&   l.assetCode=ad.assetCode  && l.deviceTime <= @todate &&  l.deviceTime >= @fromdate order by l.deviceTime Asc;", cmd);
            return dt;
                }
        catch
        {
            return dt;
        }
        finally
        {
            con.closeConnection();
        }
        }

        public DataTable GetTripReportsByDatebyDeviceID(int userID, string assetCode, string todate, string fromdate)
        {
            try
            {
                cmd = new SQLiteCommand();
                cmd.Parameters.Add(new SQLiteParameter("@userID") { Value = userID });
                // The asset code is bound under the name @deviceID, and the query compares it with
                // l.assetCode.
                cmd.Parameters.Add(new SQLiteParameter("@deviceID") { Value = assetCode });
                cmd.Parameters.Add(new SQLiteParameter("@todate") { Value = todate });
                cmd.Parameters.Add(new SQLiteParameter("@fromdate") { Value = fromdate });

                // Without GROUP BY, the max() calls give a single row for this asset over the
                // whole window.
                dt = con.getDBDatatable("SELECT l.logID, l.logTime, l.deviceTime, l.latitude, l.latitudePole, l.longitude, l.longitudePole, max(l.speedKPH) as speedKPH, l.heading, l.batteryLevel, max(l.mileAge) as mileAge,ad.minTimeToStoppage,aa.assetCode, aa.assetName, aa.assetID,l.displayName,aa.status From log_DeviceEventLog as l, db_AccountAsset as aa,  accountdevice as ad  where l.assetCode=aa.assetCode  and aa.status='Active' and   l.assetCode=ad.assetCode  and l.deviceTime <= @todate and  l.deviceTime >= @fromdate and l.assetCode=@deviceID order by l.deviceTime Asc;", cmd);
                return dt;
            }
            catch
            {
                return dt;
            }
            finally
            {
                con.closeConnection();
            }
        }
        public DataTable selectDeviceList1()
        {
            try
            {
                cmd = new SQLiteCommand();

                // Lists current fixes of active assets that also have an accountdevice row,
                // matching all three tables on assetCode.
                dt = con.getDBDatatable("SELECT l.logID, l.logTime, l.deviceTime, l.latitude, l.latitudePole, l.longitude, l.longitudePole,l.speedKPH, l.heading, l.batteryLevel, l.mileAge,l.rawInputs,aa.assetCode, aa.assetName, aa.assetID,aa.status From log_devicecurrenteventlog as l, db_AccountAsset as aa,  accountdevice as ad  where l.assetCode=aa.assetCode  and aa.status='Active' and  l.assetCode=ad.assetCode;", cmd);
                return dt;
            }
            catch
            {
                return dt;
            }
            finally
            {
                con.closeConnection();
            }
        }


        public DataTable GetBatteryReportbyDate(string assetCode, string fromdate)
        {
                try{
            cmd = new SQLiteCommand();
            cmd.Parameters.Add(new SQLiteParameter("@assetCode") { Value = assetCode });
            cmd.Parameters.Add(new SQLiteParameter("@fromdate") { Value = fromdate });

            // fromdate || '%' makes a prefix match, so a yyyy-MM-dd value matches every deviceTime
            // stored as text that starts with that day. Each _ matches exactly one character, so
            // rawInputs must be eight characters long and start with 0 or 1.
            dt = con.getDBDatatable("SELECT l.logID, l.logTime, l.deviceTime, l.latitude, l.latitudePole, l.longitude, l.longitudePole,l.speedKPH, l.heading, l.batteryLevel, l.mileAge,l.displayName,l.rawInputs,aa.assetCode, aa.assetName, aa.assetID,aa.status From log_DeviceEventLog as l, db_AccountAsset as aa,  accountdevice as ad  where l.assetCode=aa.assetCode  and aa.status='Active' and   l.assetCode=ad.assetCode  and l.deviceTime like @fromdate || '%' and l.assetCode=@assetCode and (l.rawInputs like '0_______' or l.rawInputs like '1_______');", cmd);
            return dt;
                }
        catch
        {
            return dt;
        }
        finally
        {
            con.closeConnection();
        }
        }

        public DataTable GetACReportbyDate(string assetCode, string fromdate)
        {

            try{ 
                // The archive table is chosen by fromdate's day. There is no existence check here,
                // so a missing table throws and the catch returns dt as it stands.
                string date = Convert.ToDateTime(fromdate).ToString("yyyyMMdd");
                cmd = new SQLiteCommand();
                cmd.Parameters.Add(new SQLiteParameter("@assetCode") { Value = assetCode });
                cmd.Parameters.Add(new SQLiteParameter("@fromdate") { Value = fromdate });
                // Here the second character of an eight-character RawInputs must be 0 or 1. The
                // battery report tests the first character and the ignition report the third.
                dt = con.getDBDatatable("SELECT l.ID, l.deviceTime, l.lat as latitude, l.lng as longitude,l.speed as speedKPH,l.BatteryLevel, l.mileAge,l.RawInputs,aa.assetCode, aa.assetName, aa.assetID,aa.status From PelbeTia_archived" + date + " as l, db_AccountAsset as aa,  accountdevice as ad  where l.assetCode=aa.assetCode  and aa.status='Active' and   l.assetCode=ad.assetCode  and l.assetCode=@assetCode and (l.RawInputs like '_0______' or l.RawInputs like '_1______');", cmd);
                        return dt;
            }
            catch
            {
                return dt;
            }
            finally
            {
                con.closeConnection();
            }
        }

        public DataTable GetSpeedAnalysisReportbyDate(string assetCode, string fromdate, int intervals)
        {

            try{ 
                string date = Convert.ToDateTime(fromdate).ToString("yyyyMMdd");
                cmd = new SQLiteCommand();

                if (con.checkTableExist("PelbeTia_archived" + date, cmd))
                {
                    cmd = new SQLiteCommand();
                    cmd.Parameters.Add(new SQLiteParameter("@assetCode") { Value = assetCode });
                    cmd.Parameters.Add(new SQLiteParameter("@fromdate") { Value = fromdate });
                    // intervals arrives in minutes and becomes seconds, so 5 becomes 300.
                    intervals = intervals * 60;
                    // Each deviceTime is floored to the start of its bucket: strftime('%s') gives
                    // Unix seconds, and dividing by 300 then multiplying by 300 drops the
                    // remainder, so 10:07:42 becomes 10:05:00. GROUP BY interval keeps one row per
                    // bucket, and which fix stands for the bucket is not defined. An interval of 0
                    // makes SQLite's division give NULL, so all rows fall into one group.
                    // date(deviceTime) = @fromdate needs fromdate in yyyy-MM-dd form.
                    string qry = "select s.assetName,l.deviceTime,datetime((strftime('%s', l.deviceTime) / " + intervals + ") * " + intervals + ", 'unixepoch') interval,l.speed,l.lat,l.lng from PelbeTia_archived" + date + " as l,db_accountasset s where l.assetCode=s.assetCode  and l.assetCode=@assetCode and date(deviceTime) = @fromdate group by interval order by interval";
                    
                    dt=con.getDBDatatable(qry, cmd);
                }
                return dt;
            }
            catch
            {
                // Unlike most readers here, an exception returns null.
                return null;
            }
            finally
            {
                con.closeConnection();
            }
        }

        public DataTable GetDistanceReportbyDate(string assetCode, string fromdate,string todate)
        {
            // This local dt hides the field. A missing day table therefore gives a new empty
            // table, and the shared dt is left alone.
            DataTable dt = new DataTable();
            try
            {
                string date = Convert.ToDateTime(fromdate).ToString("yyyyMMdd");
                cmd = new SQLiteCommand();

                if (con.checkTableExist("PelbeTia_archived" + date, cmd))
                {
                    cmd = new SQLiteCommand();
                    cmd.Parameters.Add(new SQLiteParameter("@assetCode") { Value = assetCode });
                    cmd.Parameters.Add(new SQLiteParameter("@fromdate") { Value = fromdate });
                    cmd.Parameters.Add(new SQLiteParameter("@todate") { Value = todate });
                    string qry = "SELECT s.assetName,s.minStopageTime,l.assetCode,l.ID, l.deviceTime, l.lat as latitude, l.lng as longitude,l.speed as speedKPH,l.BatteryLevel, l.mileAge,l.RawInputs From PelbeTia_archived" + date + " as l,db_accountasset s   where l.assetCode=s.assetCode  and l.assetCode=@assetCode and deviceTime >= @fromdate and deviceTime <= @todate order by deviceTime asc";
                    dt = con.getDBDatatable(qry, cmd);
                }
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

        public DataTable GetDailyReportbyDate(string fromdate, string assetCode)
        {

            try{ 

            string date = Convert.ToDateTime(fromdate).ToString("yyyyMMdd");
            cmd = new SQLiteCommand();

            if (con.checkTableExist("PelbeTia_archived" + date, cmd))
            {
                cmd = new SQLiteCommand();
                cmd.Parameters.Add(new SQLiteParameter("@assetCode") { Value = assetCode });
                cmd.Parameters.Add(new SQLiteParameter("@fromdate") { Value = fromdate });
                // DATE(deviceTime) = @fromdate needs fromdate as yyyy-MM-dd, while
                // Convert.ToDateTime above accepts any form it can parse. A value with a time part
                // still picks the right table but matches no rows.
                string qry = "SELECT s.assetName,l.assetCode,l.ID, l.deviceTime, l.lat as latitude, l.lng as longitude,l.speed as speedKPH,l.BatteryLevel, l.mileAge,l.RawInputs From PelbeTia_archived" + date + " as l,db_accountasset s  where l.assetCode=s.assetCode and s.assetCode=@assetCode and DATE(deviceTime) = @fromdate order by deviceTime asc";
                dt = con.getDBDatatable(qry, cmd);
            }
            return dt;
            }
        catch{
            return dt;
        }
        finally{
            con.closeConnection();
        }
        }

        public DataTable GetStartPointbyDateAssetbyMaxSpeed(string fromdate, string assetCode,string sort)
        {
            try {
                string date = Convert.ToDateTime(fromdate).ToString("yyyyMMdd");
                cmd = new SQLiteCommand();

                if (con.checkTableExist("PelbeTia_archived" + date, cmd))
                {
                    cmd = new SQLiteCommand();
                    cmd.Parameters.Add(new SQLiteParameter("@assetCode") { Value = assetCode });
                    cmd.Parameters.Add(new SQLiteParameter("@fromdate") { Value = fromdate });
                    // sort is reduced to exactly desc or asc, so only those two words reach the
                    // SQL. Any other value, including null, sorts ascending.
                    string order = String.Equals(sort, "desc", StringComparison.OrdinalIgnoreCase) ? "desc" : "asc";
                    // Returns the first fix (asc) or the last fix (desc) of the day whose speed is
                    // above 2, which is the first or last moving point.
                    string qry = "SELECT l.ID, l.deviceTime, l.lat as latitude, l.lng as longitude,l.speed as speedKPH,l.BatteryLevel, l.mileAge,l.RawInputs From PelbeTia_archived" + date + " as l  where l.assetCode=@assetCode and  l.speed > 2 and DATE(deviceTime) = @fromdate order by deviceTime " + order + " limit 1 offset 0";
                    dt = con.getDBDatatable(qry, cmd);
                }
                return dt;
            }
            catch
            {
                return dt;
            }
            finally
            {
                con.closeConnection();
            }
        }

        public DataTable GetEndPointbyDateAssetbyMaxSpeed(string fromdate, string assetCode, string sort)
        {
            try{ 
            string date = Convert.ToDateTime(fromdate).ToString("yyyyMMdd");
            cmd = new SQLiteCommand();

            if (con.checkTableExist("PelbeTia_archived" + date, cmd))
            {
                cmd = new SQLiteCommand();
                cmd.Parameters.Add(new SQLiteParameter("@assetCode") { Value = assetCode });
                cmd.Parameters.Add(new SQLiteParameter("@fromdate") { Value = fromdate });
                string order = String.Equals(sort, "desc", StringComparison.OrdinalIgnoreCase) ? "desc" : "asc";
                // Rows are ordered by speed, not time, so desc returns the day's fastest fix and
                // asc its slowest, which can be a stopped fix. Fixes with equal speed come back in
                // no defined order.
                string qry = "SELECT l.ID, l.deviceTime, l.lat as latitude, l.lng as longitude,l.speed as speedKPH,l.BatteryLevel, l.mileAge,l.RawInputs From PelbeTia_archived" + date + " as l  where l.assetCode=@assetCode and  DATE(deviceTime) = @fromdate order by l.speed " + order + " limit 1 offset 0";
                dt = con.getDBDatatable(qry, cmd);
            }
            return dt;
                }
        catch
        {
            return dt;
        }
        finally
        {
            con.closeConnection();
        }
        }

        public DataTable GetStartPointbyDateAsset(string fromdate, string assetCode, string sort)
        {
            try{ 
            string date = Convert.ToDateTime(fromdate).ToString("yyyyMMdd");
            cmd = new SQLiteCommand();

            if (con.checkTableExist("PelbeTia_archived" + date, cmd))
            {
                cmd = new SQLiteCommand();
                cmd.Parameters.Add(new SQLiteParameter("@assetCode") { Value = assetCode });
                cmd.Parameters.Add(new SQLiteParameter("@fromdate") { Value = fromdate });
                string order = String.Equals(sort, "desc", StringComparison.OrdinalIgnoreCase) ? "desc" : "asc";
                // Same selection as GetStartPointbyDateAssetbyMaxSpeed, with the conditions
                // written in another order.
                string qry = "SELECT l.ID, l.deviceTime, l.lat as latitude, l.lng as longitude,l.speed as speedKPH,l.BatteryLevel, l.mileAge,l.RawInputs From PelbeTia_archived" + date + " as l  where l.speed > 2 and l.assetCode=@assetCode and  DATE(deviceTime) = @fromdate order by deviceTime " + order + " limit 1 offset 0";
                dt = con.getDBDatatable(qry, cmd);
            }
            return dt;
                }
        catch
        {
            return dt;
        }
        finally
        {
            con.closeConnection();
        }
        }
        

        public string GetLastMilagebyDate(string fromdate, string assetCode)
        {

            try{ 
            string date = Convert.ToDateTime(fromdate).ToString("yyyyMMdd");
            string bckDate;
            // Steps back one day, so the result is the last mileage recorded on the day before
            // fromdate.
            DateTime dateVal = Convert.ToDateTime(fromdate);
            dateVal=dateVal.AddDays(-1);
            bckDate = dateVal.ToString("yyyy-MM-dd");
            // Formatting as yyyy-MM-dd and parsing again drops the time of day before the table
            // suffix is built.
            dateVal = Convert.ToDateTime(bckDate);
            date = dateVal.ToString("yyyyMMdd");
            cmd = new SQLiteCommand();

            if (con.checkTableExist("PelbeTia_archived" + date, cmd))
            {
                cmd = new SQLiteCommand();
                cmd.Parameters.Add(new SQLiteParameter("@assetCode") { Value = assetCode });
                // bckDate is formatted here from a parsed date, so only a yyyy-MM-dd value is
                // joined into the SQL. limit 0,1 means offset 0 and count 1, which gives the
                // latest fix of that day.
                string qry = "SELECT l.mileAge From PelbeTia_archived" + date + " as l,db_accountasset s  where l.assetCode=s.assetCode and s.assetCode=@assetCode and DATE(deviceTime) = '" + bckDate + "' order by deviceTime desc limit 0,1";
                dt = con.getDBDatatable(qry, cmd);
                if (dt.Rows.Count > 0)
                {
                    return dt.Rows[0]["mileAge"].ToString();
                }
            }
             // '0' is returned when the previous day has no table or no fix for this asset, and
             // also on any exception. The caller gets the same '0' for missing data as for a zero
             // reading.
             return "0";
            }
        catch
        {
            return "0";
        }
        finally
        {
            con.closeConnection();
        }
        }

        public DataTable GetIgnReportbyDate(string assetCode, string fromdate)
        {
            try{ 

            cmd = new SQLiteCommand();
            cmd.Parameters.Add(new SQLiteParameter("@assetCode") { Value = assetCode });
            cmd.Parameters.Add(new SQLiteParameter("@fromdate") { Value = fromdate });

            // The third character of an eight-character rawInputs must be 0 or 1, and deviceTime
            // must start with fromdate.
            dt = con.getDBDatatable("SELECT l.logID, l.logTime, l.deviceTime, l.latitude, l.latitudePole, l.longitude, l.longitudePole,l.speedKPH, l.heading, l.batteryLevel, l.mileAge,l.displayName,l.rawInputs,aa.assetCode, aa.assetName, aa.assetID,aa.status From log_DeviceEventLog as l, db_AccountAsset as aa,  accountdevice as ad  where l.assetCode=aa.assetCode  and aa.status='Active' and   l.assetCode=ad.assetCode  and l.deviceTime like @fromdate || '%' and l.assetCode=@assetCode and (l.rawInputs like '__0_____' or l.rawInputs like '__1_____');", cmd);
            return dt;
                }
        catch
        {
            return dt;
        }
        finally
        {
            con.closeConnection();
        }
        }

        #region getLocationByLatLng
        public string GetLocationByLatLng(string lat, string lng)
        {
            try
            {

                // The db_latlng cache is checked first, matching lat and lng as exact strings, so
                // "12.5" and "12.50" are different keys.
                cmd = new SQLiteCommand();
                cmd.Parameters.Add(new SQLiteParameter("@lat") { Value = lat });
                cmd.Parameters.Add(new SQLiteParameter("@lng") { Value = lng });
                dt = con.getDBDatatable("SELECT location from db_latlng  where lat=@lat and lng=@lng", cmd);

                // A cache hit returns here, and the finally block still closes the connection.
                if (dt.Rows.Count > 0)
                {
                    return dt.Rows[0]["location"].ToString();
                }


                cmd = new SQLiteCommand();

                // A null lat or lng skips the web call and returns the fallback text.
                if (lat != null && lng != null)
                {
                    // This built-in key string is used unless globalClass.gmapAPIKey holds a
                    // non-empty value.
                    string gMapAPIKey = "YOUR_GOOGLE_MAPS_API_KEY";


                    if (globalClass.gmapAPIKey != null && globalClass.gmapAPIKey != "")
                    {
                        gMapAPIKey = globalClass.gmapAPIKey;
                        
                    }

                    string strName = "";
                    // The base address comes from the geocodeURL appSettings entry. lat and lng
                    // are appended as given, so they must already be decimal text that is safe in
                    // a URL.
                    string url = System.Configuration.ConfigurationManager.AppSettings["geocodeURL"] + "?latlng=" + lat + "," + lng + "&key=" + gMapAPIKey + "&sensor=false";

                    // Calls the geocodeURL service with XML output. The call blocks until the service
                    // answers.
                    var xml = new WebClient().DownloadString(url);
                    XDocument xmlFile = XDocument.Parse(xml);
                    // Only the first formatted_address element in the reply is used.
                    foreach (XElement xe in xmlFile.Descendants("formatted_address"))
                    {
                        // Takes that element's first child node as a string. An element with no
                        // child node makes FirstNode null, and the call throws into the catch
                        // below.
                        strName = (xe.FirstNode.ToString()) ?? "";
                        break;
                    }
                    // Only a non-empty address is cached, so a coordinate whose lookup failed is
                    // looked up again on the next call.
                    if (strName != "")
                    {
                        cmd.Parameters.Add(new SQLiteParameter("@lat") { Value = lat });
                        cmd.Parameters.Add(new SQLiteParameter("@lng") { Value = lng });
                        cmd.Parameters.Add(new SQLiteParameter("@location") { Value = strName });
                        flag = con.getDBBool("insert into db_latlng(lat,lng,location) values(@lat,@lng,@location);", cmd);
                        return strName;
                    }
                    else
                        return "Address not available";

                }
                else
                    return "Address not available";
            }
            catch (Exception ex)
            {
                // Every failure, including a lost network or a reply that is not XML, is logged
                // and returns the same text as a missing address.
                trackLogs("Application [Fetch Address by Lat/Lng]" + ex.Message);
                return "Address not available";
            }
            finally
            {
                con.closeConnection();
            }
        }
        #endregion

        /// <summary>
        /// dt must be a local time, since it is compared with DateTime.Now. A time in the future
        /// gives "0 sec ago". Spans of 31 to 365 days are counted in months. Years and months round
        /// up when there is a remainder: 400 days gives 2 years, 60 days gives 2 months and 62 days
        /// gives 3 months.
        /// </summary>
        public static string TimeAgo(DateTime dt)
        {
            if (dt > DateTime.Now) return "0 sec ago";

            var span = DateTime.Now - dt;
            if (span.Days > 365)
            {
                int years = (span.Days / 365);
                if (span.Days % 365 != 0)
                    years += 1;
                return String.Format("{0} {1} ago", years, years == 1 ? "year" : "years");
            }
            // Exactly 365 days is not above 365, so it lands here: 365 / 30 is 12 with remainder
            // 5, which gives "13 months ago".
            if (span.Days > 30)
            {
                int months = (span.Days / 30);
                if (span.Days % 30 != 0)
                    months += 1;
                return String.Format("{0} {1} ago", months, months == 1 ? "month" : "months");
            }
            // From 1 to 30 days, the count of days is exact.
            if (span.Days > 0)
                return String.Format("{0} {1} ago", span.Days, span.Days == 1 ? "day" : "days");
            // Hours is the hour component from 0 to 23, not total hours. Days is 0 by this point,
            // so it equals the whole hours elapsed.
            if (span.Hours > 0)
                return String.Format("{0} {1} ago", span.Hours, span.Hours == 1 ? "hour" : "hours");
            if (span.Minutes > 0)
                return String.Format("{0} {1} ago", span.Minutes, span.Minutes == 1 ? "minute" : "minutes");
            // 6 to 59 seconds give "N seconds ago" with no singular form.
            if (span.Seconds > 5)
                return String.Format("{0} seconds ago", span.Seconds);
            // A span from 0 to 5 seconds, including a sub-second one, gives "just now".
            if (span.Seconds <= 5)
                return "just now";
            return string.Empty;
        }

        /// <summary>
        /// Formats a duration in seconds as "Xm Ys", or as "Xh Ym Zs" once minutes pass 60. Exactly
        /// 59 is special-cased as "59 sec", while any other value under 60 gives "0m Ns". 3600
        /// gives "60m 0s" because 60 minutes is not above 60, and 3660 gives "1h 1m 0s". C# integer
        /// division truncates toward zero, so -90 gives "-1m -30s".
        /// </summary>
        public static string TimeFormat(int seconds)
        {
            if (seconds == 59)
                return "59 sec";
            int minutes = seconds / 60;
            int secs = seconds % 60;
            if (minutes > 60)
            {
                int hours = minutes / 60;
                int new_minutes = minutes % 60;

                return String.Format("{0}h {1}m {2}s", hours, new_minutes, secs);
            }
            return String.Format("{0}m {1}s", minutes, secs);
        }

        /// <summary>
        /// Same thresholds as TimeFormat, with full words. Above 60 minutes the seconds are
        /// dropped: 3725 gives "1 Hours 2 Minutes", and 125 gives "2 Minutes 5 Seconds".
        /// </summary>
        public static string TimeFullFormat(int seconds)
        {
            if (seconds == 59)
                return "59 sec";
            int minutes = seconds / 60;
            int secs = seconds % 60;
            if (minutes > 60)
            {
                int hours = minutes / 60;
                int new_minutes = minutes % 60;

                return String.Format("{0} Hours {1} Minutes", hours, new_minutes);
            }
            return String.Format("{0} Minutes {1} Seconds", minutes, secs);
        }

        #region find address from lat lng
        /// <summary>
        /// Reverse-geocodes through GMap.NET's GoogleMap provider. The result is the placemark
        /// address, or an empty string unless the status is G_GEO_SUCCESS and a placemark came
        /// back. This method neither reads nor fills the db_latlng cache used by
        /// GetLocationByLatLng, and the provider call blocks until it answers.
        /// </summary>
        public string FindGeoLocationAddress(double lat, double lng)
        {
            string addr = "";
            GMap.NET.GeoCoderStatusCode status;
            Placemark placemark = GMap.NET.MapProviders.GMapProviders.GoogleMap.GetPlacemark(new PointLatLng(lat, lng), out status);

            if (status == GMap.NET.GeoCoderStatusCode.G_GEO_SUCCESS && placemark != null)
            {
                addr = placemark.Address;
            }
            return addr;
        }
        #endregion

        //updateStatusAllAssets
        public bool updateStatusAllAssets()
        {
            try
            {
                cmd = new SQLiteCommand();
                // Marks every asset 'DELETE', since there is no WHERE. insertUpdateAsset sets
                // ACTIVE again for each asset it is called with, so assets that are not sent again
                // stay 'DELETE'.
                flag = con.getDBBool("Update db_accountasset set status='DELETE'", cmd);
                return flag;
            }
            catch (Exception ex)
            {
                trackLogs(ex.Message);
            }
            finally
            {
                con.closeConnection();
            }
            return false;
        }
        //insertUpdateAsset
        public bool insertUpdateAsset(string assetName, string assetCode)
        {
            try
            {
                cmd = new SQLiteCommand();
                cmd.Parameters.Add(new SQLiteParameter("@assetName") { Value = assetName });
                cmd.Parameters.Add(new SQLiteParameter("@assetCode") { Value = assetCode });

                // Assets are looked up by assetCode. If several rows match, the update below
                // changes all of them.
                dt = con.getDBDatatable("SELECT * from db_accountasset  where assetCode=@assetCode", cmd);

                // The lookup's command is reused for the write, so @assetName and @assetCode stay
                // bound.
                if (dt.Rows.Count == 0)
                    flag = con.getDBBool("insert into db_accountasset(assetName,assetCode,status) values(@assetName,@assetCode,'ACTIVE');", cmd);
                else
                    flag = con.getDBBool("Update db_accountasset set assetName=@assetName,status='ACTIVE' where assetCode=@assetCode;", cmd);


                return flag;
            }
            catch (Exception ex)
            {
                trackLogs(ex.Message);
            }
            finally
            {
                con.closeConnection();
            }
            return false;
        }

        //insertAsset
        public bool insertAsset(string assetName, string assetCode)
        {
            try
            {
                cmd = new SQLiteCommand();
                cmd.Parameters.Add(new SQLiteParameter("@assetName") { Value = assetName });
                cmd.Parameters.Add(new SQLiteParameter("@assetCode") { Value = assetCode });
                // There is no check for an existing assetCode, so calling this twice with the same
                // code gives two rows.
                flag = con.getDBBool("insert into db_accountasset(assetName,assetCode,status) values(@assetName,@assetCode,'ACTIVE');", cmd);
                return flag;
            }
            catch (Exception ex)
            {
                trackLogs(ex.Message);
            }
            finally
            {
                con.closeConnection();
            }
            return false;
        }

        //select All Assets from local devcie
        public DataTable SelectAllAssets()
        {
            try
            {
                cmd = new SQLiteCommand();

                // Rows of every status are returned, including 'DELETE'.
                dt = con.getDBDatatable("SELECT assetID,assetName,assetCode,status,deviceID,minStopageTime FROM db_accountasset;", cmd);
                return dt;
            }
            catch
            {
                return dt;
            }
            finally
            {
                con.closeConnection();
            }
        }

        //select All Assets with their fetched log ranges
        public DataTable SelectAllAssetsLogs()
        {
            try
            {
                cmd = new SQLiteCommand();

                // This is an inner join, so assets without a db_olddatalog row are left out, and
                // an asset appears once for each recorded range.
                dt = con.getDBDatatable("SELECT a.assetID,a.assetName,a.assetCode,a.status,l.startTime,l.endTime,l.fetchDate FROM db_accountasset a ,db_olddatalog l where a.assetCode=l.assetCode;", cmd);
                return dt;
            }
            catch
            {
                return dt;
            }
            finally
            {
                con.closeConnection();
            }
        }

        //updateAsset
        public bool updateAsset(string assetName, string assetCode)
        {
            try
            {
                cmd = new SQLiteCommand();
                cmd.Parameters.Add(new SQLiteParameter("@assetName") { Value = assetName });

                cmd.Parameters.Add(new SQLiteParameter("@assetCode") { Value = assetCode });
                // assetCode is both the key and a value set to itself, so only assetName actually
                // changes.
                flag = con.getDBBool("update db_accountasset set assetName=@assetName,assetCode=@assetCode where assetCode=@assetCode;", cmd);
                return flag;
            }
            catch (Exception ex)
            {
                trackLogs(ex.Message);
            }
            finally
            {
                con.closeConnection();
            }
            return false;
        }

        public DataTable SelectAllAssetsForACReport(string date, string assetCode, string fromDate, string todate)
        {
            try
            {
                // Both bounds on deviceTime are exclusive. There is no existence check, so a
                // missing day table throws and the catch returns dt as it stands.
                cmd = new SQLiteCommand();
                cmd.Parameters.Add(new SQLiteParameter("@date") { Value = date });
                cmd.Parameters.Add(new SQLiteParameter("@assetCode") { Value = assetCode });
                cmd.Parameters.Add(new SQLiteParameter("@fromdate") { Value = fromDate });
                cmd.Parameters.Add(new SQLiteParameter("@todate") { Value = todate });
                // A table name cannot be a parameter, so date (yyyyMMdd) is joined into the SQL.
                // The day archive has the columns insert_AssetLogs creates: no latitudePole,
                // longitudePole, heading, assetName or displayName.
                dt = con.getDBDatatable("SELECT ID as logID, devicetime as logTime,assetCode,deviceTime,lat as latitude,lng as longitude,speed as speedKPH,BatteryLevel as batteryLevel,mileAge,RawInputs as rawInputs FROM PelbeTia_archived" + date + " WHERE assetCode=@assetCode and deviceTime >@fromdate and deviceTime <@todate Order by deviceTime ASC;", cmd);
                return dt;
            }
            catch
            {
                return dt;
            }
            finally
            {
                con.closeConnection();
            }
        }

        //insert Account profile
        public bool insertprofileAccount(string userName, string password, string host_Name, string apiKey, DateTime lastlogindate, DateTime currentdate)
        {
            try
            {
                cmd = new SQLiteCommand();
                cmd.Parameters.Add(new SQLiteParameter("@userName") { Value = userName });
                cmd.Parameters.Add(new SQLiteParameter("@password") { Value = password });
                cmd.Parameters.Add(new SQLiteParameter("@host_Name") { Value = host_Name });
                cmd.Parameters.Add(new SQLiteParameter("@apiKey") { Value = apiKey });

                cmd.Parameters.Add(new SQLiteParameter("@lastlogindate") { Value = lastlogindate });
                cmd.Parameters.Add(new SQLiteParameter("@currentdate") { Value = currentdate });
                // Adds a profile row with dataSync 'Enable' and status 'ACTIVE', without removing
                // existing rows, unlike insert_updateProfile.
                flag = con.getDBBool("insert into  db_profileaccount(userName,password,host_Name,apiKey,lastlogindate,currentdate,status,dataSync) values(@userName,@password,@host_Name,@apiKey,@lastlogindate,@currentdate,'ACTIVE','Enable');", cmd);
                return flag;
            }
            catch (Exception ex)
            {
                trackLogs(ex.Message);
            }
            finally
            {
                con.closeConnection();
            }
            return false;
        }

        //Update apiKey
        public bool updateAPIkey(string apiKey, string emailid, string password)
        {
            try
            {
                cmd = new SQLiteCommand();
                cmd.Parameters.Add(new SQLiteParameter("@email") { Value = emailid });
                cmd.Parameters.Add(new SQLiteParameter("@passCode") { Value = password });

                cmd.Parameters.Add(new SQLiteParameter("@apiKey") { Value = apiKey });


                // Replaces apiKey on the ACTIVE profile rows whose userName equals emailid and
                // whose password matches. The method returns getDBBool's result.
                flag = con.getDBBool("update db_profileaccount set apiKey=@apiKey where db_profileaccount.userName=@email and db_profileaccount.password=@passCode and db_profileaccount.status='ACTIVE';", cmd);
                return flag;

            }
            catch (Exception ex)
            {
                trackLogs(ex.Message);
            }
            finally
            {
                con.closeConnection();
            }
            return false;
        }

        //insert accountdevice
        public bool insertAccountDevice(string assetCode, int pollTime, int minTimeToStoppage, int minTimeToUnreachable, string assetName, int acinputPolarity)
        {
            try
            {
                cmd = new SQLiteCommand();
                cmd.Parameters.Add(new SQLiteParameter("@assetCode") { Value = assetCode });
                cmd.Parameters.Add(new SQLiteParameter("@pollTime") { Value = pollTime });
                cmd.Parameters.Add(new SQLiteParameter("@minTimeToUnreachable") { Value = minTimeToUnreachable });
                cmd.Parameters.Add(new SQLiteParameter("@minTimeToStoppage") { Value = minTimeToStoppage });
                cmd.Parameters.Add(new SQLiteParameter("@assetName") { Value = assetName });
                cmd.Parameters.Add(new SQLiteParameter("@acinputPolarity") { Value = acinputPolarity });

                // Adds a settings row with status 'Active' without checking for an existing row.
                // insertUpdateAccountDevice is the variant that checks first.
                flag = con.getDBBool("insert into  accountdevice(assetCode,pollTime,minTimeToStoppage,minTimeToUnreachable,status,assetName,acinputPolarity) values(@assetCode,@pollTime,@minTimeToStoppage,@minTimeToUnreachable,'Active',@assetName,@acinputPolarity);", cmd);
                return flag;
            }
            catch (Exception ex)
            {
                trackLogs(ex.Message);
            }
            finally
            {
                con.closeConnection();
            }
            return false;
        }

        //update accountdevice
        public bool updateAccountDevice(string assetCode, int pollTime, int minTimeToStoppage, int minTimeToUnreachable)
        {
            try
            {
                cmd = new SQLiteCommand();
                cmd.Parameters.Add(new SQLiteParameter("@assetCode") { Value = assetCode });
                cmd.Parameters.Add(new SQLiteParameter("@pollTime") { Value = pollTime });
                cmd.Parameters.Add(new SQLiteParameter("@minTimeToUnreachable") { Value = minTimeToUnreachable });
                cmd.Parameters.Add(new SQLiteParameter("@minTimeToStoppage") { Value = minTimeToStoppage });
                // assetName and acinputPolarity keep their stored values, and assetCode is set to
                // itself. All rows with this assetCode are changed.
                flag = con.getDBBool("update  accountdevice set assetCode=@assetCode,pollTime=@pollTime,minTimeToStoppage=@minTimeToStoppage,minTimeToUnreachable=@minTimeToUnreachable where assetCode=@assetCode;", cmd);
                return flag;
            }
            catch (Exception ex)
            {
                trackLogs(ex.Message);
            }
            finally
            {
                con.closeConnection();
            }
            return false;
        }

        public bool insertUpdateAccountDevice(string assetCode, int pollTime, int minTimeToStoppage, int minTimeToUnreachable, string assetName, int acinputPolarity)
        {
            try
            {
                cmd = new SQLiteCommand();
                cmd.Parameters.Add(new SQLiteParameter("@assetCode") { Value = assetCode });
                cmd.Parameters.Add(new SQLiteParameter("@pollTime") { Value = pollTime });
                cmd.Parameters.Add(new SQLiteParameter("@minTimeToUnreachable") { Value = minTimeToUnreachable });
                cmd.Parameters.Add(new SQLiteParameter("@minTimeToStoppage") { Value = minTimeToStoppage });
                cmd.Parameters.Add(new SQLiteParameter("@assetName") { Value = assetName });
                cmd.Parameters.Add(new SQLiteParameter("@acinputPolarity") { Value = acinputPolarity });

                // Upserts by assetCode with one command for both the lookup and the write. The
                // insert sets status 'Active', and the update leaves status as stored.
                dt = con.getDBDatatable("SELECT * from accountdevice  where assetCode=@assetCode", cmd);

                if (dt.Rows.Count == 0)
                    flag = con.getDBBool("insert into  accountdevice(assetCode,pollTime,minTimeToStoppage,minTimeToUnreachable,status,assetName,acinputPolarity) values(@assetCode,@pollTime,@minTimeToStoppage,@minTimeToUnreachable,'Active',@assetName,@acinputPolarity);", cmd);
                else
                    flag = con.getDBBool("Update accountdevice set pollTime=@pollTime,minTimeToStoppage=@minTimeToStoppage,minTimeToUnreachable=@minTimeToUnreachable,assetName=@assetName,acinputPolarity=@acinputPolarity where assetCode=@assetCode;", cmd);


                return flag;
            }
            catch (Exception ex)
            {
                trackLogs(ex.Message);
            }
            finally
            {
                con.closeConnection();
            }
            return false;
        }

        // insert log_devicecurrenteventlog
        public bool insertlog_devicecurrenteventlog(DateTime logTime, string assetCode, DateTime deviceTime, double latitude, double longitude, double speedKPH, double heading, double batteryLevel, double mileAge, DateTime lastUpdatedAt, string rawInputs)
        {
            try
            {
                cmd = new SQLiteCommand();
                cmd.Parameters.Add(new SQLiteParameter("@logTime") { Value = logTime });
                cmd.Parameters.Add(new SQLiteParameter("@assetCode") { Value = assetCode });
                cmd.Parameters.Add(new SQLiteParameter("@deviceTime") { Value = deviceTime });
                cmd.Parameters.Add(new SQLiteParameter("@latitude") { Value = latitude });
                cmd.Parameters.Add(new SQLiteParameter("@longitude") { Value = longitude });
                cmd.Parameters.Add(new SQLiteParameter("@speedKPH") { Value = speedKPH });
                cmd.Parameters.Add(new SQLiteParameter("@heading") { Value = heading });
                cmd.Parameters.Add(new SQLiteParameter("@batteryLevel") { Value = batteryLevel });
                cmd.Parameters.Add(new SQLiteParameter("@mileAge") { Value = mileAge });
                cmd.Parameters.Add(new SQLiteParameter("@lastUpdatedAt") { Value = lastUpdatedAt });
                cmd.Parameters.Add(new SQLiteParameter("@rawInputs") { Value = rawInputs });

                // A plain insert with no existence check. updatelog_devicecurrenteventlog is the
                // matching update, keyed by assetCode.
                flag = con.getDBBool("insert into  log_devicecurrenteventlog(logTime,assetCode,deviceTime,latitude,longitude,speedKPH,heading,batteryLevel,mileAge, lastUpdatedAt,rawInputs) values(@logTime,@assetCode,@deviceTime,@latitude,@longitude,@speedKPH,@heading,@batteryLevel,@mileAge, @lastUpdatedAt,@rawInputs);", cmd);
                return flag;
            }
            catch (Exception ex)
            {
                trackLogs(ex.Message);
            }
            finally
            {
                con.closeConnection();
            }
            return false;
        }

        //update log_devicecurrenteventlog
        public bool updatelog_devicecurrenteventlog(DateTime logTime, string assetCode, DateTime deviceTime, double latitude, double longitude, double speedKPH, double heading, double batteryLevel, double mileAge, DateTime lastUpdatedAt, string rawInputs)
        {
            try
            {
                cmd = new SQLiteCommand();
                cmd.Parameters.Add(new SQLiteParameter("@logTime") { Value = logTime });
                cmd.Parameters.Add(new SQLiteParameter("@assetCode") { Value = assetCode });
                cmd.Parameters.Add(new SQLiteParameter("@deviceTime") { Value = deviceTime });
                cmd.Parameters.Add(new SQLiteParameter("@latitude") { Value = latitude });
                cmd.Parameters.Add(new SQLiteParameter("@longitude") { Value = longitude });
                cmd.Parameters.Add(new SQLiteParameter("@speedKPH") { Value = speedKPH });
                cmd.Parameters.Add(new SQLiteParameter("@heading") { Value = heading });
                cmd.Parameters.Add(new SQLiteParameter("@batteryLevel") { Value = batteryLevel });
                cmd.Parameters.Add(new SQLiteParameter("@mileAge") { Value = mileAge });
                cmd.Parameters.Add(new SQLiteParameter("@lastUpdatedAt") { Value = lastUpdatedAt });
                cmd.Parameters.Add(new SQLiteParameter("@rawInputs") { Value = rawInputs });
                // Every row with this assetCode gets the same values.
                flag = con.getDBBool("update log_devicecurrenteventlog set logTime=@logTime,deviceTime=@deviceTime,latitude=@latitude,longitude=@longitude,speedKPH=@speedKPH,heading=@heading,batteryLevel=@batteryLevel,mileAge=@mileAge, lastUpdatedAt=@lastUpdatedAt ,rawInputs=@rawInputs where assetCode=@assetCode;", cmd);
                return flag;
            }
            catch (Exception ex)
            {
                trackLogs(ex.Message);
            }
            finally
            {
                con.closeConnection();
            }
            return false;
        }

        //insert log_deviceeventlog
        public bool insertlog_deviceeventlog(DateTime logTime, string assetCode, DateTime deviceTime, double latitude, double longitude, double speedKPH, double heading, double batteryLevel, double mileAge, string displayName, DateTime lastUpdatedAt, string rawInputs)
        {
            try
            {
                cmd = new SQLiteCommand();
                cmd.Parameters.Add(new SQLiteParameter("@logTime") { Value = logTime });
                cmd.Parameters.Add(new SQLiteParameter("@assetCode") { Value = assetCode });
                cmd.Parameters.Add(new SQLiteParameter("@deviceTime") { Value = deviceTime });
                cmd.Parameters.Add(new SQLiteParameter("@latitude") { Value = latitude });
                cmd.Parameters.Add(new SQLiteParameter("@longitude") { Value = longitude });
                cmd.Parameters.Add(new SQLiteParameter("@speedKPH") { Value = speedKPH });
                cmd.Parameters.Add(new SQLiteParameter("@heading") { Value = heading });
                cmd.Parameters.Add(new SQLiteParameter("@batteryLevel") { Value = batteryLevel });
                cmd.Parameters.Add(new SQLiteParameter("@mileAge") { Value = mileAge });
                cmd.Parameters.Add(new SQLiteParameter("@displayName") { Value = displayName });
                cmd.Parameters.Add(new SQLiteParameter("@lastUpdatedAt") { Value = lastUpdatedAt });
                cmd.Parameters.Add(new SQLiteParameter("@rawInputs") { Value = rawInputs });
                // Appends one fix to the history, so each call adds a row.
                flag = con.getDBBool("insert into  log_deviceeventlog(logTime,assetCode,deviceTime,latitude,longitude,speedKPH,heading,batteryLevel,mileAge,displayName ,lastUpdatedAt,rawInputs) values(@logTime,@assetCode,@deviceTime,@latitude,@longitude,@speedKPH,@heading,@batteryLevel,@mileAge,@displayName, @lastUpdatedAt,@rawInputs);", cmd);
                return flag;
            }
            catch (Exception ex)
            {
                trackLogs(ex.Message);
            }
            finally
            {
                con.closeConnection();
            }
            return false;
        }

        //select all device event logs of an asset
        public DataTable SelectAlldeviceeventlog(string assetCode)
        {
            try
            {
                cmd = new SQLiteCommand();
                cmd.Parameters.Add(new SQLiteParameter("@assetCode") { Value = assetCode });
                // Returns every column in table order, with no sorting.
                dt = con.getDBDatatable("SELECT * FROM log_deviceeventlog where assetCode=@assetCode;", cmd);
                return dt;
            }
            catch
            {
                return dt;
            }
            finally
            {
                con.closeConnection();
            }
        }

        //deletedevicetime
        public bool deletedevicetime(string assetCode)
        {
            try
            {
                cmd = new SQLiteCommand();
                cmd.Parameters.Add(new SQLiteParameter("@assetCode") { Value = assetCode });
                // Deletes the asset's whole history in log_deviceeventlog.
                flag = con.getDBBool("delete from log_deviceeventlog where assetCode=@assetCode", cmd);

                return flag;
            }
            catch (Exception ex)
            {
                trackLogs(ex.Message);
            }
            finally
            {
                con.closeConnection();
            }
            return false;
        }

        //update log_deviceeventlog
        public bool updatelog_deviceeventlog(DateTime logTime, string assetCode, DateTime deviceTime, double latitude, double longitude, double speedKPH, double heading, double batteryLevel, double mileAge, string displayName, DateTime lastUpdatedAt, string rawInputs)
        {
            try
            {
                cmd = new SQLiteCommand();
                cmd.Parameters.Add(new SQLiteParameter("@logTime") { Value = logTime });
                cmd.Parameters.Add(new SQLiteParameter("@assetCode") { Value = assetCode });
                cmd.Parameters.Add(new SQLiteParameter("@deviceTime") { Value = deviceTime });
                cmd.Parameters.Add(new SQLiteParameter("@latitude") { Value = latitude });
                cmd.Parameters.Add(new SQLiteParameter("@longitude") { Value = longitude });
                cmd.Parameters.Add(new SQLiteParameter("@speedKPH") { Value = speedKPH });
                cmd.Parameters.Add(new SQLiteParameter("@heading") { Value = heading });
                cmd.Parameters.Add(new SQLiteParameter("@batteryLevel") { Value = batteryLevel });
                cmd.Parameters.Add(new SQLiteParameter("@mileAge") { Value = mileAge });
                cmd.Parameters.Add(new SQLiteParameter("@lastUpdatedAt") { Value = lastUpdatedAt });

                cmd.Parameters.Add(new SQLiteParameter("@displayName") { Value = displayName });
                cmd.Parameters.Add(new SQLiteParameter("@rawInputs") { Value = rawInputs });
                // The WHERE matches on assetCode only, so every history row of the asset is
                // overwritten with these same values.
                flag = con.getDBBool("update log_deviceeventlog set logTime=@logTime,deviceTime=@deviceTime,latitude=@latitude,longitude=@longitude,speedKPH=@speedKPH,heading=@heading,batteryLevel=@batteryLevel,mileAge=@mileAge,displayName=@displayName,lastUpdatedAt=@lastUpdatedAt,rawInputs=@rawInputs where assetCode=@assetCode;", cmd);
                return flag;
            }
            catch (Exception ex)
            {
                trackLogs(ex.Message);
            }
            finally
            {
                con.closeConnection();
            }
            return false;
        }

        //insert currentlog
        public bool insert_currentlog(string assetCode, string deviceTime, string updatelogTime, string assetName)
        {
            try
            {
                cmd = new SQLiteCommand();
                cmd.Parameters.Add(new SQLiteParameter("@updatelogTime") { Value = updatelogTime });
                cmd.Parameters.Add(new SQLiteParameter("@assetCode") { Value = assetCode });
                cmd.Parameters.Add(new SQLiteParameter("@deviceTime") { Value = deviceTime });
                cmd.Parameters.Add(new SQLiteParameter("@assetName") { Value = assetName });
                // A plain insert. insert_updateAllAssets calls it once per asset with 'New' for
                // both times.
                flag = con.getDBBool("insert into db_currentlog(assetCode,deviceTime,updatelogTime,assetName)values(@assetCode,@deviceTime,@updatelogTime,@assetName);", cmd);
                return flag;
            }
            catch (Exception ex)
            {
                trackLogs(ex.Message);
            }
            finally
            {
                con.closeConnection();
            }
            return false;
        }

        //update currentlog
        public bool update_currentlog(string assetCode, string deviceTime, string updatelogTime, string assetName)
        {
            try
            {
                cmd = new SQLiteCommand();
                cmd.Parameters.Add(new SQLiteParameter("@updatelogTime") { Value = updatelogTime });
                cmd.Parameters.Add(new SQLiteParameter("@assetCode") { Value = assetCode });
                cmd.Parameters.Add(new SQLiteParameter("@deviceTime") { Value = deviceTime });
                cmd.Parameters.Add(new SQLiteParameter("@assetName") { Value = assetName });
                // Rows are matched by assetCode or by assetName. A row whose name equals assetName
                // is therefore overwritten, code included, even when its code differs.
                flag = con.getDBBool("update db_currentlog set assetCode=@assetCode, deviceTime=@deviceTime,updatelogTime=@updatelogTime,assetName=@assetName where assetCode=@assetCode or assetName=@assetName;", cmd);
                return flag;
            }
            catch (Exception ex)
            {
                trackLogs(ex.Message);
            }
            finally
            {
                con.closeConnection();
            }
            return false;
        }

        public bool insertupdate_currentlog(string assetCode, string deviceTime, string updatelogTime, string assetName)
        {
            try
            {
                cmd = new SQLiteCommand();
                cmd.Parameters.Add(new SQLiteParameter("@updatelogTime") { Value = updatelogTime });
                cmd.Parameters.Add(new SQLiteParameter("@assetCode") { Value = assetCode });
                cmd.Parameters.Add(new SQLiteParameter("@deviceTime") { Value = deviceTime });
                cmd.Parameters.Add(new SQLiteParameter("@assetName") { Value = assetName });
                // Keyed on assetCode only, unlike update_currentlog. The lookup and the write
                // share one command.
                dt = con.getDBDatatable("SELECT * from db_currentlog  where assetCode=@assetCode", cmd);

                if (dt.Rows.Count == 0)
                    flag = con.getDBBool("insert into db_currentlog(assetCode,deviceTime,updatelogTime,assetName)values(@assetCode,@deviceTime,@updatelogTime,@assetName);", cmd);
                else
                    flag = con.getDBBool("update db_currentlog set assetCode=@assetCode, deviceTime=@deviceTime,updatelogTime=@updatelogTime,assetName=@assetName where assetCode=@assetCode", cmd);

                return flag;
            }
            catch (Exception ex)
            {
                trackLogs(ex.Message);
            }
            finally
            {
                con.closeConnection();
            }
            return false;
        }

        public DataTable SelectAllcurrentAssets()
        {
            try
            {
                cmd = new SQLiteCommand();

                dt = con.getDBDatatable("SELECT assetCode,deviceTime,updatelogTime FROM db_currentlog;", cmd);
                return dt;
            }
            catch
            {
                return dt;
            }
            finally
            {
                con.closeConnection();
            }
        }

        //insert olddatalog
        public bool insert_olddatalog(string assetCode, string deviceTime, string startTime, string endTime, string assetName)
        {
            try
            {
                cmd = new SQLiteCommand();
                cmd.Parameters.Add(new SQLiteParameter("@startTime") { Value = startTime });
                cmd.Parameters.Add(new SQLiteParameter("@endTime") { Value = endTime });
                cmd.Parameters.Add(new SQLiteParameter("@assetCode") { Value = assetCode });
                cmd.Parameters.Add(new SQLiteParameter("@deviceTime") { Value = deviceTime });
                cmd.Parameters.Add(new SQLiteParameter("@assetName") { Value = assetName });
                // A plain insert that leaves fetchDate NULL.
                flag = con.getDBBool("insert into db_olddatalog(assetCode,deviceTime,startTime,endTime,assetName)values(@assetCode,@deviceTime,@startTime,@endTime,@assetName);", cmd);
                return flag;
            }
            catch (Exception ex)
            {
                trackLogs(ex.Message);
            }
            finally
            {
                con.closeConnection();
            }
            return false;
        }

        //update olddatalog
        public bool update_olddatalog(string assetCode, string deviceTime, string startTime, string endTime)
        {
            try
            {
                cmd = new SQLiteCommand();
                cmd.Parameters.Add(new SQLiteParameter("@startTime") { Value = startTime });
                cmd.Parameters.Add(new SQLiteParameter("@endTime") { Value = endTime });
                cmd.Parameters.Add(new SQLiteParameter("@assetCode") { Value = assetCode });
                cmd.Parameters.Add(new SQLiteParameter("@deviceTime") { Value = deviceTime });
                // Every range row of the asset gets the same start and end, and several such rows
                // can exist after insert_AssetLogs and addLogs.
                flag = con.getDBBool("update db_olddatalog set assetCode=@assetCode, deviceTime=@deviceTime,startTime=@startTime,endTime=@endTime where assetCode=@assetCode;", cmd);
                return flag;
            }
            catch (Exception ex)
            {
                trackLogs(ex.Message);
            }
            finally
            {
                con.closeConnection();
            }
            return false;
        }

        public bool insertUpdate_olddatalog(string assetCode, string deviceTime, string startTime, string endTime, string assetName)
        {
            try
            {
                cmd = new SQLiteCommand();
                cmd.Parameters.Add(new SQLiteParameter("@startTime") { Value = startTime });
                cmd.Parameters.Add(new SQLiteParameter("@endTime") { Value = endTime });
                cmd.Parameters.Add(new SQLiteParameter("@assetCode") { Value = assetCode });
                cmd.Parameters.Add(new SQLiteParameter("@deviceTime") { Value = deviceTime });
                cmd.Parameters.Add(new SQLiteParameter("@assetName") { Value = assetName });
                // Inserts when the asset has no range row. Otherwise it overwrites all the asset's
                // rows and leaves assetName as stored.
                dt = con.getDBDatatable("SELECT * from db_olddatalog  where assetCode=@assetCode", cmd);
                if (dt.Rows.Count == 0)
                    flag = con.getDBBool("insert into db_olddatalog(assetCode,deviceTime,startTime,endTime,assetName)values(@assetCode,@deviceTime,@startTime,@endTime,@assetName);", cmd);
                else
                    flag = con.getDBBool("update db_olddatalog set assetCode=@assetCode, deviceTime=@deviceTime,startTime=@startTime,endTime=@endTime where assetCode=@assetCode;", cmd);
                return flag;
            }
            catch (Exception ex)
            {
                trackLogs(ex.Message);
            }
            finally
            {
                con.closeConnection();
            }
            return false;
        }

        public DataTable SelectAlloldAssets()
        {
            try
            {
                cmd = new SQLiteCommand();

                dt = con.getDBDatatable("SELECT assetCode,deviceTime,startTime,endTime FROM db_olddatalog;", cmd);
                return dt;
            }
            catch
            {
                return dt;
            }
            finally
            {
                con.closeConnection();
            }
        }

        //draw battary lvel
        public Bitmap DrawBattery(float percent, int wid, int hgt, Color bg_color, Color outline_color, Color charged_color, Color uncharged_color, bool striped)
        {
            // Make the result Bitmap.
            Bitmap result = new Bitmap(wid, hgt);

            // Make the Graphics object.
            using (Graphics gr = Graphics.FromImage(result))
            {
                // A landscape size is drawn as a portrait battery turned on its side. The
                // transform rotates by 90 degrees and then shifts right by wid, so drawing in a
                // hgt-by-wid space fills the wid-by-hgt bitmap with the terminal at the right. The
                // swapped sizes are handed to DrawVerticalBattery. For example, 100x40 draws a
                // 40-wide, 100-tall battery lying sideways.
                if (wid > hgt)
                {
                    gr.RotateTransform(90, System.Drawing.Drawing2D.MatrixOrder.Append);
                    gr.TranslateTransform(wid, 0, System.Drawing.Drawing2D.MatrixOrder.Append);
                    int swap = wid;
                    wid = hgt;
                    hgt = swap;
                }

                // Draw the battery.
                DrawVerticalBattery(gr, percent, wid, hgt,
                    bg_color, outline_color, charged_color, uncharged_color, striped);
            }

            // Return the result.
            return result;
        }

        // Draw a vertical battery.
        private void DrawVerticalBattery(Graphics gr, float percent,
            int wid, int hgt, Color bg_color, Color outline_color,
            Color charged_color, Color uncharged_color, bool striped)
        {
            // Fill the entire area with the background color.
            gr.Clear(bg_color);

            // Smooth drawing.
            gr.SmoothingMode =
                System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            // Calculate the borders and total size.
            float xmargin = hgt / 20f;
            // xmargin is a twentieth of the height and serves as the outline width and the margin.
            // The body starts 1.5 margins down to leave room for the post. For 40x100, xmargin is
            // 5 and the body starts at (2.5, 7.5) with size 35 by 90.
            RectangleF battery_rect = new RectangleF(
                xmargin * 0.5f,
                xmargin * 1.5f,
                wid - xmargin,
                hgt - xmargin * 2);

            // Make a pen for drawing with.
            using (Pen pen = new Pen(outline_color, xmargin))
            {
                // Draw the uncharged part.
                Brush uncharged_brush = new SolidBrush(uncharged_color);
                // Each brush is disposed in finally, so it is released even if drawing throws.
                try { gr.FillRectangle(uncharged_brush, battery_rect); }
                finally { uncharged_brush.Dispose(); }

                // Draw the charge.
                float charge_height = battery_rect.Height * percent;
                RectangleF charge_rect = new RectangleF(
                    battery_rect.Left,
                    battery_rect.Bottom - charge_height,
                    battery_rect.Width,
                    charge_height);
                Brush charge_brush = new SolidBrush(charged_color);
                try { gr.FillRectangle(charge_brush, charge_rect); }
                finally { charge_brush.Dispose(); }

                // Draw the lines.
                if (striped)
                {
                    // Three lines at 25, 50 and 75 percent of the body height are drawn over the
                    // fill with the outline pen.
                    for (int i = 1; i <= 3; i++)
                    {
                        float y = battery_rect.Bottom -
                            i * 0.25f * battery_rect.Height;
                        gr.DrawLine(pen, battery_rect.Left, y,
                            battery_rect.Right, y);
                    }
                }

                // Draw the remaining outline.
                GraphicsPath battery_path = MakeRoundedRect(
                    battery_rect, xmargin, xmargin, true, true, true, true);
                // The outline is drawn after both fills so it covers their edges. Its corner
                // radius equals xmargin.
                gr.DrawPath(pen, battery_path);
                battery_path.Dispose();

                // The post is a box two margins wide and one margin high, centred at the top and
                // rounded only on its upper corners. For 40x100 it is at x 15, with width 10 and
                // height 5.
                RectangleF post_rect = new RectangleF(
                    wid / 2.0f - xmargin,
                    0,
                    2 * xmargin,
                    xmargin);
                GraphicsPath post_path = MakeRoundedRect(post_rect,
                    xmargin / 2, xmargin / 2, true, true, false, false);
                gr.DrawPath(pen, post_path);
                post_path.Dispose();
            }
        }

        // Return a GraphicsPath containing a rectangle with some corners rounded.
        // If round_ul is False, do not round the upper left corner. Similar
        // for the other corners.
        private GraphicsPath MakeRoundedRect(RectangleF rect,
            float xradius, float yradius,
            bool round_ul, bool round_ur, bool round_lr, bool round_ll)
        {
            PointF pt1, pt2;
            // The path is built clockwise from the upper left. Each rounded corner adds a quarter
            // arc inside a box 2*xradius by 2*yradius, and straight edges join the arc ends. GDI+
            // measures arc angles clockwise from the positive x axis, so the start angles 180,
            // 270, 0 and 90 begin at the left, top, right and bottom of each corner box.
            GraphicsPath path = new GraphicsPath();

            // Upper left corner.
            if (round_ul)
            {
                RectangleF corner = new RectangleF(
                    rect.X, rect.Y, 2 * xradius, 2 * yradius);
                path.AddArc(corner, 180, 90);
                pt1 = new PointF(rect.X + xradius, rect.Y);
            }
            else
                pt1 = new PointF(rect.X, rect.Y);

            if (round_ur)
                pt2 = new PointF(rect.Right - xradius, rect.Y);
            else
                pt2 = new PointF(rect.Right, rect.Y);
            path.AddLine(pt1, pt2);

            // Upper right corner.
            if (round_ur)
            {
                RectangleF corner = new RectangleF(
                    rect.Right - 2 * xradius, rect.Y, 2 * xradius, 2 * yradius);
                path.AddArc(corner, 270, 90);
                pt1 = new PointF(rect.Right, rect.Y + yradius);
            }
            else
                pt1 = new PointF(rect.Right, rect.Y);

            if (round_lr)
                pt2 = new PointF(rect.Right, rect.Bottom - yradius);
            else
                pt2 = new PointF(rect.Right, rect.Bottom);
            path.AddLine(pt1, pt2);

            // Lower right corner.
            if (round_lr)
            {
                RectangleF corner = new RectangleF(rect.Right - 2 * xradius,
                    rect.Bottom - 2 * yradius, 2 * xradius, 2 * yradius);
                path.AddArc(corner, 0, 90);
                pt1 = new PointF(rect.Right - xradius, rect.Bottom);
            }
            else
                pt1 = new PointF(rect.Right, rect.Bottom);

            if (round_ll)
                pt2 = new PointF(rect.X + xradius, rect.Bottom);
            else
                pt2 = new PointF(rect.X, rect.Bottom);
            path.AddLine(pt1, pt2);

            // Lower left corner.
            if (round_ll)
            {
                RectangleF corner = new RectangleF(
                    rect.X, rect.Bottom - 2 * yradius, 2 * xradius, 2 * yradius);
                path.AddArc(corner, 90, 90);
                pt1 = new PointF(rect.X, rect.Bottom - yradius);
            }
            else
                pt1 = new PointF(rect.X, rect.Bottom);

            if (round_ul)
                pt2 = new PointF(rect.X, rect.Y + yradius);
            else
                pt2 = new PointF(rect.X, rect.Y);
            path.AddLine(pt1, pt2);

            // CloseFigure joins the last point back to the first, so the outline is one closed
            // shape.
            path.CloseFigure();

            return path;
        }

        //insert app tracking logs

        public void trackLogs(string message)
        {
            // Errors inside the try are swallowed, so a logging failure inside a caller's catch
            // does not raise a second exception. Because this replaces cmd and closes the
            // connection, callers must not rely on either afterwards.
            try
            {
                cmd = new SQLiteCommand();
                cmd.Parameters.Add(new SQLiteParameter("@message") { Value = message });
                // SQLite does not enforce the varchar(32) length, so longer messages, such as the
                // full SQL text from insert_updateDeviceLogs, are stored whole.
                flag = con.getDBBool("insert into app_logs(logTime,log_info)values(datetime(CURRENT_TIMESTAMP,'localtime'),@message);", cmd);
            }
            catch
            {

            }
            finally
            {
                con.closeConnection();
            }
        }

        //totalAppLogs
        public DataTable totalAppLogs()
        {
            try
            {
                cmd = new SQLiteCommand();

                dt = con.getDBDatatable("select logID,logTime,log_info from app_logs", cmd);
                return dt;
            }
            catch
            {
                // An exception returns null, not an empty table.
                return null;
            }
            finally
            {
                con.closeConnection();
            }
        }

        //displayLogs
        public DataTable displayLogs(int lastline)
        {
            try
            {
                cmd = new SQLiteCommand();

                // A lastline of 0 returns the ten newest entries. Any other value returns only the
                // single next entry after that logID, so a caller polling with the last ID it saw
                // gets one new line per call.
                if (lastline == 0)
                    dt = con.getDBDatatable("select logID,logTime,log_info from app_logs order by logID desc limit 0,10", cmd);
                else
                    dt = con.getDBDatatable("select logID,logTime,log_info from app_logs where logID > " + lastline + " order by logID asc limit 0,1", cmd);
                // DefaultView.Sort orders only the view. In the lastline 0 case the rows of dt
                // itself stay newest first.
                dt.DefaultView.Sort = "logID ASC";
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

        //removeLogs
        public void removeLogs()
        {
            try
            {
                cmd = new SQLiteCommand();

                // Deletes every app_logs row, and errors are ignored.
                flag = con.getDBBool("delete from app_logs", cmd);
            }
            catch
            {

            }
            finally
            {
                con.closeConnection();
            }
        }

        /// <summary>
        /// Builds a (date, rows) table with one entry for each distinct day in db_olddatalog,
        /// giving the row count of that day's archive table, or 0 when the table is missing, sorted
        /// by date. With no db_olddatalog rows the result is an empty table with no columns, and
        /// any exception gives null.
        /// </summary>
        public DataTable getTablesWithRows()
        {
            try
            {
                dt = new DataTable();
                DataTable dt1 = new DataTable();
                DataTable dt2 = new DataTable();
                dt2.Columns.Add("date", typeof(System.DateTime));
                dt2.Columns.Add("rows", typeof(int));

                cmd = new SQLiteCommand();
                string sqliteqry = "";
                sqliteqry = "select distinct(DATE(startTime)) as dates from db_olddatalog";
                dt = con.getDBDatatable(sqliteqry, cmd);

                DataTable filter = new DataTable();
                DataTable sorted = new DataTable();
                int rowCount = 0;

                if (dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                       
                        rowCount = 0;
                        // DATE(startTime) comes back as yyyy-MM-dd text and is reformatted as the
                        // yyyyMMdd table suffix.
                        string date = Convert.ToDateTime(dt.Rows[i]["dates"]).ToString("yyyyMMdd");

                        cmd = new SQLiteCommand();
                        // The name comes from a parsed date, so only digits are joined into the
                        // SQL. The _ in the prefix is a LIKE wildcard for exactly one character,
                        // so this test matches the full table name, ignoring ASCII case.
                        sqliteqry = "SELECT replace(name,'PelbeTia_archived','') as tbl_date,name FROM sqlite_master WHERE type='table' and name like 'PelbeTia_archived" + date + "'";
                        dt1 = con.getDBDatatable(sqliteqry, cmd);

                        if (dt1.Rows.Count > 0)
                        {
                            cmd = new SQLiteCommand();
                           
                            // count(*) always returns exactly one row, so Rows[0] below exists.
                            sqliteqry = "SELECT count(*) as rows FROM PelbeTia_archived" + date;
                            filter = con.getDBDatatable(sqliteqry, cmd);

                            rowCount = Convert.ToInt32(filter.Rows[0]["rows"]);
                        }

                        string date1 = Convert.ToDateTime(dt.Rows[i]["dates"]).ToString("yyyy-MM-dd");
                        // Formatting as yyyy-MM-dd and parsing again drops any time part before
                        // the value is stored in the DateTime column.
                        dt2.Rows.Add(new Object[] { Convert.ToDateTime(date1), rowCount });



                    }

                    // Sorting on the date column puts the days in calendar order, whatever order
                    // DISTINCT returned them in.
                    var r = from row in dt2.AsEnumerable()
                            orderby row.Field<DateTime>("date")
                            select row;

                    // CopyToDataTable throws on an empty sequence. This branch runs only when dt
                    // has rows, and each of those added a row to dt2, so it is never empty here.
                    sorted = r.CopyToDataTable();
                }



                return sorted;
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

        public DataTable getDatesFromLogTable()
        {
            try
            {
                dt = new DataTable();
                cmd = new SQLiteCommand();
                string sqliteqry = "";
                // Returns the distinct days of db_olddatalog, oldest first. An exception gives
                // null.
                sqliteqry = "select distinct(DATE(startTime)) as startTime from db_olddatalog order by startTime asc";
                dt = con.getDBDatatable(sqliteqry, cmd);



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
    }
}
