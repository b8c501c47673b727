/*
 * Defines the JSON shapes of a remote tracking API's replies and four fetch routines that use
 * them. Each routine calls common.request_api, reads the reply with Json.NET, and copies the
 * fields into Hashtables for common's storage methods or for globalClass. CreateProfileAccount
 * stores globalClass.parentID and globalClass.accountID, and Get_All_asset then sends that
 * accountID. Each routine compares a status value with "1001" and catches every exception, turning
 * it into a returned message or null, so callers learn of failure only from the return value.
 */
using System;
using System.Collections;
using Newtonsoft.Json;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace pelbetia
{
    /// <summary>
    /// The nested classes only carry data for Json.NET; the static methods hold all the behavior
    /// and pass their results out through globalClass, common's storage calls and their return
    /// values.
    /// </summary>
    public static class getData
    {
        /// <summary>
        /// userKey keeps every value in static fields, so one set of values is shared by all
        /// instances; JsonProperty maps each property to the JSON member name it gives.
        /// </summary>
        public class userKey
        {
            /// <summary>
            /// The backing fields are static as well, so each property below reads and writes a
            /// single copy.
            /// </summary>
            private static string _userName;
            private static string _passCode;
            private static string _apiKey;
            private static string _actions;
            private static string _hostName;
            private static string _assetCode;
            private static int _acInputPolarity;

            [JsonProperty(PropertyName = "userName")]
            public static string userName
            {
                get { return _userName; }
                set { _userName = value; }
            }
            [JsonProperty(PropertyName = "passCode")]
            public static string passCode
            {
                get { return _passCode; }
                set { _passCode = value; }
            }
            [JsonProperty(PropertyName = "apiKey")]
            public static string apiKey
            {
                get { return _apiKey; }
                set { _apiKey = value; }
            }
            /// <summary>
            /// Mapped to the JSON member "action" although its backing field is named _actions.
            /// </summary>
            [JsonProperty(PropertyName = "action")]
            public static string action
            {
                get { return _actions; }
                set { _actions = value; }
            }
            [JsonProperty(PropertyName = "hostName")]
            public static string hostName
            {
                get { return _hostName; }
                set { _hostName = value; }
            }
            [JsonProperty(PropertyName = "assetCode")]
            public static string assetCode
            {
                get { return _assetCode; }
                set { _assetCode = value; }
            }
            [JsonProperty(PropertyName = "acInputPolarity")]
            public static int acInputPolarity
            {
                get { return _acInputPolarity; }
                set { _acInputPolarity = value; }
            }
        }

        /// <summary>
        /// One user row of the user/login reply; CreateProfileAccount reads accountID, names,
        /// mobile and email from the first row only. Json.NET's default matching ignores letter
        /// case, so a member named "UserID" would also fill userID.
        /// </summary>
        public class Account_details
        {
            private int _UserID;
            private int _RoleID;
            private int _AccountID;
            private string _FirstName;
            private string _LastName;
            private string _AccountName;
            private string _Mobile;
            private string _Email;
            /// <summary>
            /// Part of the shape, but CreateProfileAccount stores globalClass.password1, not this
            /// value.
            /// </summary>
            private string _Password;

            public int userID
            {
                set { _UserID = value; }
                get { return this._UserID; }
            }
            public int roleID
            {
                set { _RoleID = value; }
                get { return this._RoleID; }
            }
            public int accountID
            {
                set { _AccountID = value; }
                get { return this._AccountID; }
            }
            public string firstName
            {
                set { _FirstName = value; }
                get { return this._FirstName; }
            }
            public string lastName
            {
                set { _LastName = value; }
                get { return this._LastName; }
            }
            public string accountName
            {
                set { _AccountName = value; }
                get { return this._AccountName; }
            }
            public string mobile
            {
                set { _Mobile = value; }
                get { return this._Mobile; }
            }
            public string email
            {
                set { _Email = value; }
                get { return this._Email; }
            }
            public string password
            {
                set { _Password = value; }
                get { return this._Password; }
            }
        }

        /// <summary>
        /// One row of the globalData/validateHost reply; CreateProfileAccount copies every field of
        /// the first row into the profile table.
        /// </summary>
        public class Parent_Account_details
        {
            private int _parentID;
            private string _parentName;
            private string _email;
            private string _address;
            private string _salemobile;
            private string _salesEmailID;
            private string _webURL;
            private string _website;
            /// <summary>
            /// An int, and it reaches the profile table as an int, unlike the string fields around
            /// it.
            /// </summary>
            private int _showPoweredBy;
            private string _textPoweredBy;

            public int parentID
            {
                set { _parentID = value; }
                get { return this._parentID; }
            }
            public string parentName
            {
                set { _parentName = value; }
                get { return this._parentName; }
            }
            public string email
            {
                set { _email = value; }
                get { return this._email; }
            }
            public string address
            {
                set { _address = value; }
                get { return this._address; }
            }
            public string salemobile
            {
                set { _salemobile = value; }
                get { return this._salemobile; }
            }
            public string salesEmailID
            {
                set { _salesEmailID = value; }
                get { return this._salesEmailID; }
            }
            public string webURL
            {
                set { _webURL = value; }
                get { return this._webURL; }
            }
            public string website
            {
                set { _website = value; }
                get { return this._website; }
            }
            public int showPoweredBy
            {
                set { _showPoweredBy = value; }
                get { return this._showPoweredBy; }
            }
            public string textPoweredBy
            {
                set { _textPoweredBy = value; }
                get { return this._textPoweredBy; }
            }
        }   

        /// <summary>
        /// Envelope of the validateHost reply; success is a string, so CreateProfileAccount
        /// compares it with the text "1001", and data is read only at index 0.
        /// </summary>
        public class result
        {
            private string _Success;
            private string _Message;
            private List<Parent_Account_details> _Data;
            public string success
            {
                set { _Success = value; }
                get { return this._Success; }
            }
            public string message
            {
                set { _Message = value; }
                get { return this._Message; }
            }
            public List<Parent_Account_details> data
            {
                set { _Data = value; }
                get { return this._Data; }
            }
        }

        /// <summary>
        /// Envelope of the user/login reply. Its user list is filled only from a JSON member named
        /// xsgts, in any letter case; with no such member xsgts stays null and CreateProfileAccount
        /// fails at xsgts[0] and ends in its catch.
        /// </summary>
        public class account_details
        {
            private string _Success;
            private string _Message;
            private List<Account_details> _UserDatas;
            public string success
            {
                set { _Success = value; }
                get { return this._Success; }
            }
            public string message
            {
                set { _Message = value; }
                get { return this._Message; }
            }
            public List<Account_details> xsgts
            {
                set { _UserDatas = value; }
                get { return this._UserDatas; }
            }
        }

        /// <summary>
        /// One asset from the second Assets/getAllAssetSubAsset request. The flag members are ints
        /// copied as they come into the asset table; relaySystem is the one member Get_All_asset
        /// does not copy.
        /// </summary>
        public class Account_Asset
        {
            private int _AssetID;
            private string _AssetName;
            private int _DeviceID;
            private int _acRelaySystem;
            private int _RelaySystem;
            private string _AssetSubType;
            private int _GroupId;
            private int _IsAreaFence;
            private int _IsOBD;
            private int _IsCamera;
            private int _IsAC;
            private int _IsACC;
            private int _IsGPSLock;
            /// <summary>
            /// Copied into the asset table under the key "minStopageTime", not under its own name.
            /// </summary>
            private int _MinTimeToStoppage;

            public int assetID
            {
                set { _AssetID = value; }
                get { return this._AssetID; }
            }
            public string assetName
            {
                set { _AssetName = value; }
                get { return this._AssetName; }
            }
            public int deviceID
            {
                set { _DeviceID = value; }
                get { return this._DeviceID; }
            }
            public int acRelaySystem
            {
                set { _acRelaySystem = value; }
                get { return this._acRelaySystem; }
            }
            public int relaySystem
            {
                set { _RelaySystem = value; }
                get { return this._RelaySystem; }
            }
            public string assetSubType
            {
                set { _AssetSubType = value; }
                get { return this._AssetSubType; }
            }
            public int groupId
            {
                set { _GroupId = value; }
                get { return this._GroupId; }
            }
            public int isAreaFence
            {
                set { _IsAreaFence = value; }
                get { return this._IsAreaFence; }
            }
            public int isOBD
            {
                set { _IsOBD = value; }
                get { return this._IsOBD; }
            }
            public int isCamera
            {
                set { _IsCamera = value; }
                get { return this._IsCamera; }
            }
            public int isAC
            {
                set { _IsAC = value; }
                get { return this._IsAC; }
            }
            public int isACC
            {
                set { _IsACC = value; }
                get { return this._IsACC; }
            }
            public int isGPSLock
            {
                set { _IsGPSLock = value; }
                get { return this._IsGPSLock; }
            }
            public int minTimeToStoppage
            {
                set { _MinTimeToStoppage = value; }
                get { return this._MinTimeToStoppage; }
            }
        }

        /// <summary>
        /// Envelope of the asset request; its list sits in the JSON member asset_group, the same
        /// member name total_groups uses, so the two replies differ only in their row type.
        /// </summary>
        public class total_Asset
        {
            private string _message;
            private string _success;
            private List<Account_Asset> _asset_Group;
            public string message
            {
                set { _message = value; }
                get { return this._message; }
            }    

            public string success
            {
                set { _success = value; }
                get { return this._success; }
            }

            public List<Account_Asset> asset_group
            {
                set { _asset_Group = value; }
                get { return this._asset_Group; }
            }
        }

        /// <summary>
        /// One group row. Every member is a string, including assetGroupID, which Get_All_asset
        /// uses both as a table key and as an item of its comma list.
        /// </summary>
        public class asset_group
        {
            private string _groupname;
            private string _status;
            private string _assetGroupID;
            private string _lastUpdateTime;
            public string groupname
            {
                set { _groupname = value; }
                get { return this._groupname; }
            }
            public string status
            {
                set { _status = value; }
                get { return this._status; }
            }
            public string assetGroupID
            {
                set { _assetGroupID = value; }
                get { return this._assetGroupID; }
            }
            public string lastUpdateTime
            {
                set { _lastUpdateTime = value; }
                get { return this._lastUpdateTime; }
            }
        }

        /// <summary>
        /// Envelope of the first Assets/getAllAssetSubAsset request, the one sent with
        /// assetGroupID=0.
        /// </summary>
        public class total_groups
        {
            private string _message;
            private string _success;
            private List<asset_group> _asset_Group;
            public string message
            {
                set { _message = value; }
                get { return this._message; }
            }

            public string success
            {
                set { _success = value; }
                get { return this._success; }
            }

            public List<asset_group> asset_group
            {
                set { _asset_Group = value; }
                get { return this._asset_Group; }
            }
        }

        /// <summary>
        /// One device's latest state; deviceID becomes the key of globalClass.gpsdata, speed is an
        /// int and batteryLevel a double, while every other member, coordinates included, stays a
        /// string.
        /// </summary>
        public class live_assets_data
        {
            private int _deviceID;
            private int _speed;
            private string _power;
            private string _ignition;
            private string _ac;
            private string _deviceTime;
            private string _latitude;
            private string _longitude;
            private string _mileAge;
            private string _deviceStatus;
            private string _rawInputs;
            private double _batteryLevel;

            public int deviceID
            {
                set { _deviceID = value; }
                get { return this._deviceID; }
            }
            public int speed
            {
                set { _speed = value; }
                get { return this._speed; }
            }
            public string power
            {
                set { _power = value; }
                get { return this._power; }
            }

            public string ignition
            {
                set { _ignition = value; }
                get { return this._ignition; }
            }

            public string ac
            {
                set { _ac = value; }
                get { return this._ac; }
            }

            public string deviceTime
            {
                set { _deviceTime = value; }
                get { return this._deviceTime; }
            }

            public string latitude
            {
                set { _latitude = value; }
                get { return this._latitude; }
            }

            public string longitude
            {
                set { _longitude = value; }
                get { return this._longitude; }
            }

            public string mileAge
            {
                set { _mileAge = value; }
                get { return this._mileAge; }
            }

            public string deviceStatus
            {
                set { _deviceStatus = value; }
                get { return this._deviceStatus; }
            }

            public string rawInputs
            {
                set { _rawInputs = value; }
                get { return this._rawInputs; }
            }

            public double batteryLevel
            {
                set { _batteryLevel = value; }
                get { return this._batteryLevel; }
            }
        }

        /// <summary>
        /// Envelope of the live-data reply; its status is in code rather than success, and
        /// Get_asset_live_data tests code.
        /// </summary>
        public class live_assets
        {
            private string _message;
            private string _code;
            private List<live_assets_data> _livedata;
            public string message
            {
                set { _message = value; }
                get { return this._message; }
            }

            public string code
            {
                set { _code = value; }
                get { return this._code; }
            }

            public List<live_assets_data> data
            {
                set { _livedata = value; }
                get { return this._livedata; }
            }
        }

        /// <summary>
        /// Every member is static, so there is one process-wide set of values; setting any property
        /// replaces the value that every other reader sees.
        /// </summary>
        public class Device_Log_data
        {
            private static string _assetcodesuccess;
            private static string _assetcodemessage;
            private static string _deviceTime;
            private static string _latitude;
            private static string _longitude;
            private static string _speedKPH;
            private static string _heading;
            private static string _batteryLevel;
            private static string _mileAge;
            private static string _displayName;
            private static string _rawInputs;

            public static string assetcodesuccess
            {
                set { _assetcodesuccess = value; }
                get { return _assetcodesuccess; }
            }

            public static string assetcodemessage
            {
                set { _assetcodemessage = value; }
                get { return _assetcodemessage; }
            }

            public static string deviceTime
            {
                set { _deviceTime = value; }
                get { return _deviceTime; }
            }

            public static string latitude
            {
                set { _latitude = value; }
                get { return _latitude; }
            }

            public static string longitude
            {
                set { _longitude = value; }
                get { return _longitude; }
            }

            public static string speedKPH
            {
                set { _speedKPH = value; }
                get { return _speedKPH; }
            }

            public static string heading
            {
                set { _heading = value; }
                get { return _heading; }
            }

            public static string batteryLevel
            {
                set { _batteryLevel = value; }
                get { return _batteryLevel; }
            }
            public static string mileAge
            {
                set { _mileAge = value; }
                get { return _mileAge; }
            }
            public static string displayName
            {
                set { _displayName = value; }
                get { return _displayName; }
            }
            public static string rawInputs
            {
                set { _rawInputs = value; }
                get { return _rawInputs; }
            }
        }

        /// <summary>
        /// Static like Device_Log_data, holding one shared success and message pair.
        /// </summary>
        public class Device_Log
        {
            private static string _Success;
            private static string _Message;
            public static string success
            {
                set { _Success = value; }
                get { return _Success; }
            }
            public static string message
            {
                set { _Message = value; }
                get { return _Message; }
            }
        }

        #region Play Back Data

        /// <summary>
        /// Vehicle readings packed inside each PlayBack.otherInfo string. All 23 members are
        /// strings, and Get_asset_routeplayback_data stores each under a key spelled exactly as its
        /// property name, such as coolent_Temp or righ_Back_Door, so lookups must use that
        /// spelling.
        /// </summary>
        public class playbackotherInfo
        {
            private string _calculated_Value_Load;
            private string _coolent_Temp;
            private string _engine_Speed;
            private string _ign_Adva_Angle;
            private string _the_MFpressure_is;
            private string _control_ModuleVoltage;
            private string _intelTemp;
            private string _airMassFlow;
            private string _throttle;
            private string _longTermFuelConsumption;
            private string _afrCofficient;
            private string _throttleAP;
            private string _fuelPressure;
            private string _instant_Fue_Cunsup;
            private string _remainingFuel;
            private string _OBD_Speed;
            private string _left_Front_Door;
            private string _right_Front_Door;
            private string _left_Back_Door;
            private string _righ_Back_Door;
            private string _trunck_Status;
            private string _central_Locking;
            private string _battery_Low_Voltage;

            public string calculated_Value_Load
            {
                set { _calculated_Value_Load = value; }
                get { return _calculated_Value_Load; }
            }
            public string coolent_Temp
            {
                set { _coolent_Temp = value; }
                get { return _coolent_Temp; }
            }
            public string engine_Speed
            {
                set { _engine_Speed = value; }
                get { return _engine_Speed; }
            }
            public string ign_Adva_Angle
            {
                set { _ign_Adva_Angle = value; }
                get { return _ign_Adva_Angle; }
            }

            public string the_MFpressure_is
            {
                set { _the_MFpressure_is = value; }
                get { return _the_MFpressure_is; }
            }

            public string control_ModuleVoltage
            {
                set { _control_ModuleVoltage = value; }
                get { return _control_ModuleVoltage; }
            }
            public string intelTemp
            {
                set { _intelTemp = value; }
                get { return _intelTemp; }
            }

            public string airMassFlow
            {
                set { _airMassFlow = value; }
                get { return _airMassFlow; }
            }

            public string throttle
            {
                set { _throttle = value; }
                get { return _throttle; }
            }

            public string longTermFuelConsumption
            {
                set { _longTermFuelConsumption = value; }
                get { return _longTermFuelConsumption; }
            }

            public string afrCofficient
            {
                set { _afrCofficient = value; }
                get { return _afrCofficient; }
            }

            public string throttleAP
            {
                set { _throttleAP = value; }
                get { return _throttleAP; }
            }

            public string fuelPressure
            {
                set { _fuelPressure = value; }
                get { return _fuelPressure; }
            }

            public string instant_Fue_Cunsup
            {
                set { _instant_Fue_Cunsup = value; }
                get { return _instant_Fue_Cunsup; }
            }

            public string remainingFuel
            {
                set { _remainingFuel = value; }
                get { return _remainingFuel; }
            }

            public string OBD_Speed
            {
                set { _OBD_Speed = value; }
                get { return _OBD_Speed; }
            }

            public string left_Front_Door
            {
                set { _left_Front_Door = value; }
                get { return _left_Front_Door; }
            }

            public string right_Front_Door
            {
                set { _right_Front_Door = value; }
                get { return _right_Front_Door; }
            }

            public string left_Back_Door
            {
                set { _left_Back_Door = value; }
                get { return _left_Back_Door; }
            }
            public string righ_Back_Door
            {
                set { _righ_Back_Door = value; }
                get { return _righ_Back_Door; }
            }

            public string trunck_Status
            {
                set { _trunck_Status = value; }
                get { return _trunck_Status; }
            }

            public string central_Locking
            {
                set { _central_Locking = value; }
                get { return _central_Locking; }
            }

            public string battery_Low_Voltage
            {
                set { _battery_Low_Voltage = value; }
                get { return _battery_Low_Voltage; }
            }
        }

        /// <summary>
        /// One point of a route. Every member is a string; otherInfo holds JSON text of its own
        /// that is parsed a second time into playbackotherInfo, and may be empty when a point has
        /// no readings.
        /// </summary>
        public class PlayBack
        {
            private string _DeviceTime;
            private string _Latitude;
            private string _Longitude;
            private string _Speed;
            private string _mileAge;
            private string _BatteryLevel;
            /// <summary>
            /// A point without raw inputs keeps null here, and that null goes into the stored table
            /// under RawInputs, since Hashtable accepts null values.
            /// </summary>
            private string _RawInputs = null;
            private string _otherInfo;

            public string DeviceTime
            {
                set { _DeviceTime = value; }
                get { return _DeviceTime; }
            }

            public string Latitude
            {
                set { _Latitude = value; }
                get { return _Latitude; }
            }

            public string Longitude
            {
                set { _Longitude = value; }
                get { return _Longitude; }
            }

            public string Speed
            {
                set { _Speed = value; }
                get { return _Speed; }
            }

            public string mileAge
            {
                set { _mileAge = value; }
                get { return this._mileAge; }
            }

            public string BatteryLevel
            {
                set { _BatteryLevel = value; }
                get { return _BatteryLevel; }
            }
            public string RawInputs
            {
                set { _RawInputs = value; }
                get { return _RawInputs; }
            }

            public string otherInfo
            {
                set { _otherInfo = value; }
                get { return _otherInfo; }
            }
        }

        /// <summary>
        /// Envelope of track/playBackRoute; Get_asset_routeplayback_data reads PlayBack, success
        /// and message, while AssociatedDevice, DeviceName and the two voltage members are read by
        /// no method in this class.
        /// </summary>
        public class playback_assets
        {
            private List<PlayBack> _PlayBack;
            private string _AssociatedDevice;
            private string _DeviceName;
            private string _MinVoltage;
            private string _MaxVoltage;
            private string _success;
            private string _message;
            public List<PlayBack> PlayBack
            {
                set { _PlayBack = value; }
                get { return _PlayBack; }
            }
            public string AssociatedDevice
            {
                set { _AssociatedDevice = value; }
                get { return _AssociatedDevice; }
            }

            public string DeviceName
            {
                set { _DeviceName = value; }
                get { return _DeviceName; }
            }

            public string MinVoltage
            {
                set { _MinVoltage = value; }
                get { return _MinVoltage; }
            }

            public string MaxVoltage
            {
                set { _MaxVoltage = value; }
                get { return _MaxVoltage; }
            }

            public string success
            {
                set { _success = value; }
                get { return _success; }
            }
            public string message
            {
                set { _message = value; }
                get { return _message; }
            }
        }
        #endregion
        #region enabledMethod
        /// <summary>
        /// Returns the constant text "true" on every call; it takes no input, so a caller comparing
        /// the result to "true" always gets a match.
        /// </summary>
        public static string check_valid_key()
        {
            string msgString = "true";
            return msgString;
        }
        #endregion
        /// <summary>
        /// Builds the local profile from two requests made in order: validateHost gives the parent
        /// record, whose parentID the user/login body needs, and login gives the account row. Both
        /// replies feed one Hashtable passed to insert_updateProfile. Returns "success" or a
        /// message naming the failed stage; any exception, an empty data or xsgts list included,
        /// becomes an "Application [Profile Creation]" message.
        /// </summary>
        public static string CreateProfileAccount()
        {
            try
            {
                // One common instance serves both requests and the final store.
                common XSProfile = new common();
                // hostName goes both as the first argument of request_api and, unescaped, inside
                // the body.
                string xsgtsKeyData = "hostName=" + globalClass.hostName;
                string action = "globalData/validateHost";
                string xsgtsResult = XSProfile.request_api(globalClass.hostName, action, xsgtsKeyData);
                // Text that is not valid JSON makes DeserializeObject throw, and the catch turns
                // that into a Profile Creation message.
                result resultObj = Newtonsoft.Json.JsonConvert.DeserializeObject<result>(xsgtsResult);
                // Hashtable.Add throws on a duplicate key, so every key below must be distinct;
                // that is why the parent's email goes in as parent_email and the user's as email.
                Hashtable itemHash = new Hashtable();

                // Only a success text equal to "1001" goes on; any other value, null included,
                // takes the else branch and returns the server's message.
                if (resultObj.success == "1001")
                {
                    // Saved to globalClass before the login body is built, because that body reads
                    // globalClass.parentID. An empty data list throws ArgumentOutOfRangeException
                    // here, caught below.
                    globalClass.parentID = resultObj.data[0].parentID;
                    itemHash.Add("parentID", globalClass.parentID);
                    itemHash.Add("parentName", resultObj.data[0].parentName);
                    itemHash.Add("parent_email", resultObj.data[0].email);
                    itemHash.Add("address", resultObj.data[0].address);
                    itemHash.Add("salemobile", resultObj.data[0].salemobile);
                    itemHash.Add("salesEmailID", resultObj.data[0].salesEmailID);
                    itemHash.Add("webURL", resultObj.data[0].webURL);
                    itemHash.Add("website", resultObj.data[0].website);
                    itemHash.Add("showPoweredBy", resultObj.data[0].showPoweredBy);
                    itemHash.Add("textPoweredBy", resultObj.data[0].textPoweredBy);
                    // apiKey comes from globalClass, not from the reply.
                    itemHash.Add("apiKey", globalClass.apiKey);

                    // The credentials are URL-encoded, so a '&', '=' or '+' in them reaches the
                    // server as typed.
                    xsgtsKeyData = "username="+Uri.EscapeDataString(globalClass.userName)+"&password="+Uri.EscapeDataString(globalClass.password1)+"&parentID="+globalClass.parentID;
                    // The second request uses the same host and the same common instance.
                    action = "user/login";
                    xsgtsResult = XSProfile.request_api(globalClass.hostName, action, xsgtsKeyData);
                    // Only the validateHost status is tested; the login reply is used whenever its
                    // first row can be read.
                    account_details accountObj = Newtonsoft.Json.JsonConvert.DeserializeObject<account_details>(xsgtsResult);
                    // Saved to globalClass here; Get_All_asset reads it when it builds both of its
                    // request bodies.
                    globalClass.accountID = accountObj.xsgts[0].accountID;

                    itemHash.Add("userName", globalClass.userName);
                    // Stored from globalClass.password1, the same text sent to user/login, not
                    // from the reply's password member.
                    itemHash.Add("password", globalClass.password1);
                    itemHash.Add("firstName", accountObj.xsgts[0].firstName);
                    itemHash.Add("lastName", accountObj.xsgts[0].lastName);
                    itemHash.Add("accountName", accountObj.xsgts[0].accountName);
                    itemHash.Add("accountID", globalClass.accountID);
                    itemHash.Add("mobile", accountObj.xsgts[0].mobile);
                    itemHash.Add("email", accountObj.xsgts[0].email);

                    // The table now holds 19 keys, 11 from the parent row and globalClass and 8
                    // from the login; the store runs once, with all of them.
                    bool checkResult = XSProfile.insert_updateProfile(itemHash);

                    if (checkResult == true)
                    {
                        return "success";
                    }

                    // A false result from insert_updateProfile yields this fixed message, with no
                    // server text.
                    return "Application Error [Account Creation]";
                }
                else
                {
                    // Carries the validateHost message, prefixed with the stage name.
                    return "Application [Account Creation] " + resultObj.message;
                }
            }
            catch (Exception e)
            {
                // Failures in either request, in parsing, on an empty list or in the store all
                // return here with the exception's message.
                return "Application [Profile Creation] " + e.Message;
            }
        }

        /// <summary>
        /// Fetches groups, then assets, with the same Assets/getAllAssetSubAsset action. The first
        /// call sends assetGroupID=0 and reads groups; the second sends the comma-joined group IDs
        /// and reads assets. Both sets go into one table passed to insert_updateAllAssets. Returns
        /// "success" once the group reply passes its check; the asset reply's status only decides
        /// whether the assets table gets filled.
        /// </summary>
        public static string Get_All_asset()
        {
            try
            {
                common cc = new common();
                // The user name passes through Uri.EscapeDataString, so a name such as a+b arrives
                // as a%2Bb; accountID is an int and is appended as is.
                string xsgtsKeyData = "accountID=" + globalClass.accountID + "&useremail=" + Uri.EscapeDataString(globalClass.userName) + "&assetGroupID=0";
                string action = "Assets/getAllAssetSubAsset";
                string xsgtsResult = cc.request_api(globalClass.hostName, action, xsgtsKeyData);
                total_groups resultObj = Newtonsoft.Json.JsonConvert.DeserializeObject<total_groups>(xsgtsResult);

                Hashtable itemHash = new Hashtable();
                // Keyed by assetGroupID text; two groups with the same ID make Add throw, which
                // the catch reports as a Fetch All Assets error.
                Hashtable Groups = new Hashtable();
                // Collects the group IDs for the second request.
                string assetgroup = "";
                if (resultObj.success == "1001")
                {
                    // With success "1001", a null asset_group list throws at Count and ends in the
                    // catch.
                    for (int i = 0; i < resultObj.asset_group.Count; i++)
                    {
                        Hashtable subHash = new Hashtable();
                        subHash.Add("groupname", resultObj.asset_group[i].groupname);
                        subHash.Add("status", resultObj.asset_group[i].status);
                        subHash.Add("assetGroupID", resultObj.asset_group[i].assetGroupID);
                        subHash.Add("lastUpdateTime", resultObj.asset_group[i].lastUpdateTime);
                        // A null assetGroupID throws at ToString and ends in the catch.
                        Groups.Add(resultObj.asset_group[i].assetGroupID.ToString(), subHash);
                        assetgroup = assetgroup + resultObj.asset_group[i].assetGroupID.ToString() + ",";
                    }

                    // With IDs 4, 7 and 9 the loop builds "4,7,9," and TrimEnd drops the trailing
                    // comma, giving "4,7,9". With no groups the text stays empty, and the next
                    // body ends in "assetGroupID=".
                    assetgroup = assetgroup.TrimEnd(',');

                    // Same action as the first call; only assetGroupID differs, now carrying the
                    // list built above.
                    xsgtsKeyData = "accountID=" + globalClass.accountID + "&useremail=" + Uri.EscapeDataString(globalClass.userName) + "&assetGroupID=" + assetgroup;
                    xsgtsResult = cc.request_api(globalClass.hostName, action, xsgtsKeyData);
                    total_Asset assetresult = Newtonsoft.Json.JsonConvert.DeserializeObject<total_Asset>(xsgtsResult);
                    // Created even when the reply fails its check, so the stored table always has
                    // an assets entry, empty in that case.
                    Hashtable Assets = new Hashtable();

                    if (assetresult.success == "1001")
                    {
                        for (int i = 0; i < assetresult.asset_group.Count; i++)
                        {
                            Hashtable subHash = new Hashtable();
                            subHash.Add("assetID", assetresult.asset_group[i].assetID);
                            subHash.Add("assetName", assetresult.asset_group[i].assetName);
                            subHash.Add("deviceID", assetresult.asset_group[i].deviceID);
                            subHash.Add("acRelaySystem", assetresult.asset_group[i].acRelaySystem);
                            subHash.Add("assetSubType", assetresult.asset_group[i].assetSubType);
                            subHash.Add("groupId", assetresult.asset_group[i].groupId);
                            subHash.Add("isAreaFence", assetresult.asset_group[i].isAreaFence);
                            subHash.Add("isOBD", assetresult.asset_group[i].isOBD);
                            subHash.Add("isCamera", assetresult.asset_group[i].isCamera);
                            subHash.Add("isAC", assetresult.asset_group[i].isAC);
                            subHash.Add("isACC", assetresult.asset_group[i].isACC);
                            subHash.Add("isGPSLock", assetresult.asset_group[i].isGPSLock);
                            subHash.Add("minStopageTime", assetresult.asset_group[i].minTimeToStoppage);
                            // Keyed by assetID text; a repeated assetID makes Add throw, and the
                            // method returns the Fetch All Assets error before anything is stored.
                            Assets.Add(assetresult.asset_group[i].assetID.ToString(), subHash);
                        }
                    }

                    itemHash.Add("groups", Groups);
                    itemHash.Add("assets", Assets);

                    // The store's bool lands in checkResult, which nothing reads; the method
                    // returns "success" whatever that value is.
                    bool checkResult = cc.insert_updateAllAssets(itemHash);
                    return "success";
                }
                else
                {
                    // Reached when the group reply fails its check; nothing is stored.
                    return "Application [Asset Groups Fetched] " + resultObj.message;
                }
            }
            catch (Exception e)
            {
                return "Application [Fetch All Assets] " + e.Message;
            }
        }

        /// <summary>
        /// Sends the caller's body to assets/getAllAssetsLiveData, saves each device's row through
        /// insert_updateDeviceLogs, and on success replaces globalClass.gpsdata with a table keyed
        /// by deviceID text. On failure gpsdata keeps its old value, and the reason is logged with
        /// trackLogs and returned.
        /// </summary>
        public static string Get_asset_live_data(string postData)
        {
            // Created outside the try so that the catch can log through it.
            common cc = new common();

            try
            {
                // postData goes to request_api exactly as the caller built it; nothing here
                // escapes or checks it.
                string action = "assets/getAllAssetsLiveData";
                string xsgtsResult = cc.request_api(globalClass.hostName, action, postData);
                live_assets resultObj = Newtonsoft.Json.JsonConvert.DeserializeObject<live_assets>(xsgtsResult);
                Hashtable itemHash = new Hashtable();

                // This reply carries its status in code rather than success.
                if (resultObj.code == "1001")
                {

                    // Rows are handled in reply order; with code "1001", a null data list throws
                    // at Count and returns the exception text.
                    for (int i = 0; i < resultObj.data.Count; i++)
                    {
                        Hashtable subHash = new Hashtable();
                        subHash.Add("deviceID", resultObj.data[i].deviceID);
                        subHash.Add("speed", resultObj.data[i].speed);
                        subHash.Add("power", resultObj.data[i].power);
                        subHash.Add("ignition", resultObj.data[i].ignition);
                        subHash.Add("ac", resultObj.data[i].ac);
                        subHash.Add("deviceTime", resultObj.data[i].deviceTime);
                        subHash.Add("latitude", resultObj.data[i].latitude);
                        subHash.Add("longitude", resultObj.data[i].longitude);
                        subHash.Add("mileAge", resultObj.data[i].mileAge);
                        subHash.Add("deviceStatus", resultObj.data[i].deviceStatus);
                        // Stored under "battery" although the member is batteryLevel; the value
                        // stays a double.
                        subHash.Add("battery", resultObj.data[i].batteryLevel);
                        subHash.Add("rawInputs", resultObj.data[i].rawInputs);
                        // Every entry gets the fixed text "Not Available" under location; nothing
                        // here looks the position up.
                        subHash.Add("location", "Not Available");
                        // Two rows with the same deviceID make Add throw; earlier rows have by
                        // then been written by insert_updateDeviceLogs, while gpsdata stays
                        // unchanged.
                        itemHash.Add(resultObj.data[i].deviceID.ToString(), subHash);

                        // Each row is stored as soon as it is built, one call per device, and the
                        // bool result does not affect the loop.
                        bool checkResult = cc.insert_updateDeviceLogs(subHash);
                    }

                    // Replaced only after the whole loop ends, so readers see either the old table
                    // or the complete new one; an empty data list gives an empty table.
                    globalClass.gpsdata = itemHash;
                    return "success";
                }
                else
                {
                    // The same text is logged and returned, so the caller's message matches the
                    // log entry.
                    cc.trackLogs("Application [Asset Live Data Fetched] " + resultObj.message);
                    return "Application [Asset Live Data Fetched] " + resultObj.message;
                }
            }
            catch (Exception e)
            {
                cc.trackLogs("Application Error [Asset Live Data Fetched]:" + e.Message);
                // Returns the bare exception message with no prefix; callers can recognize success
                // only by the exact text "success".
                return e.Message;
            }
        }

        /// <summary>
        /// Fetches one asset's camera recorder details from Asset/getAssetDvrDetail and returns
        /// them as a Hashtable, or null on any failure. The reply is read with JObject rather than
        /// a typed class; assetName and deviceID are not sent, only copied into the result.
        /// </summary>
        public static Hashtable Get_dvr_assets_data(string postData, string assetName, string deviceID)
        {
            common cc = new common();

            try
            {
                string action = "Asset/getAssetDvrDetail";
                string xsgtsResult = cc.request_api(globalClass.hostName, action, postData);
                // JObject.Parse throws on text that is not a JSON object; the catch logs that and
                // returns null.
                JObject globalObj = JObject.Parse(xsgtsResult);
                Hashtable itemHash = new Hashtable();

                // The explicit Int32 conversion throws when code is missing or cannot be
                // converted, which also ends in the catch.
                if ((Int32)globalObj["code"] == 1001)
                {
                    // If data is not a JSON object this cast throws, and the method returns null
                    // through the catch.
                    JObject resultObj = (JObject)globalObj["data"];
                    itemHash.Add("assetName", assetName);
                    itemHash.Add("deviceID", deviceID);
                    // The string conversions give null for a missing member, and Hashtable stores
                    // that null, so every key below is present even when its value is null.
                    itemHash.Add("assetID", (string)resultObj["assetID"]);
                    // The server member channelID is stored under the key "channels".
                    itemHash.Add("channels", (string)resultObj["channelID"]);
                    itemHash.Add("IP", (string)resultObj["IP"]);
                    itemHash.Add("userName", (string)resultObj["userName"]);
                    itemHash.Add("password", (string)resultObj["password"]);
                    itemHash.Add("portNo", (string)resultObj["portNo"]);
                    itemHash.Add("cameraDeviceCode", (string)resultObj["cameraDeviceCode"]);
                    itemHash.Add("isGPS", (string)resultObj["isGPS"]);
                    itemHash.Add("isShowGPS", (string)resultObj["isShowGPS"]);
                    
                    return itemHash;
                }
                else
                {
                   
                    // A code other than 1001 returns null without logging, the same result the
                    // exception path gives, so callers cannot tell the two apart.
                    return null;
                }
            }
            catch (Exception e)
            {
                // Logged with the exception text; the caller gets only null.
                cc.trackLogs("Application Error [DVR Asset Fetched]:" + e.Message);
                return null;
            }
        }

        /// <summary>
        /// Fetches one route from track/playBackRoute and stores every point in one
        /// insert_AssetLogs call, tagged with logDate, assetCode and the time window; the returned
        /// message is built from logDate and assetName. When the server reports that no data
        /// exists, addLogs records the assetCode and window instead.
        /// </summary>
        public static string Get_asset_routeplayback_data(string postData, DateTime logDate, string assetCode, string startdatetime, string enddatetime, string assetName)
        {
            common cc = new common();

            try
            {
                string action = "track/playBackRoute";
                string xsgtsResult = cc.request_api(globalClass.hostName, action, postData);
                playback_assets resultObj = Newtonsoft.Json.JsonConvert.DeserializeObject<playback_assets>(xsgtsResult);

                Hashtable itemHash = new Hashtable();

                // An empty PlayBack list takes the else branch, as any status other than "1001"
                // does; with status "1001", a null list throws at Count and ends in the catch.
                if (resultObj.success == "1001" && resultObj.PlayBack.Count > 0)
                {
                    for (int i = 0; i < resultObj.PlayBack.Count; i++)
                    {
                        Hashtable subHash = new Hashtable();

                        subHash.Add("DeviceTime", resultObj.PlayBack[i].DeviceTime);
                        subHash.Add("Latitude", resultObj.PlayBack[i].Latitude);
                        subHash.Add("Longitude", resultObj.PlayBack[i].Longitude);
                        subHash.Add("Speed", resultObj.PlayBack[i].Speed);
                        subHash.Add("mileAge", resultObj.PlayBack[i].mileAge);
                        subHash.Add("BatteryLevel", resultObj.PlayBack[i].BatteryLevel);
                        subHash.Add("RawInputs", resultObj.PlayBack[i].RawInputs);


                        // otherInfo is parsed only when it is non-empty; a null otherInfo throws
                        // at ToString, and the whole route ends in the catch.
                        if (resultObj.PlayBack[i].otherInfo.ToString() != "")
                        {
                            // A member missing from the nested JSON leaves its property null, and
                            // that null is stored as the value under its key.
                            playbackotherInfo otherInfo = Newtonsoft.Json.JsonConvert.DeserializeObject<playbackotherInfo>(resultObj.PlayBack[i].otherInfo.ToString());

                            subHash.Add("calculated_Value_Load", otherInfo.calculated_Value_Load);
                            subHash.Add("coolent_Temp", otherInfo.coolent_Temp);
                            subHash.Add("engine_Speed", otherInfo.engine_Speed);
                            subHash.Add("ign_Adva_Angle", otherInfo.ign_Adva_Angle);
                            subHash.Add("the_MFpressure_is", otherInfo.the_MFpressure_is);
                            subHash.Add("control_ModuleVoltage", otherInfo.control_ModuleVoltage);
                            subHash.Add("intelTemp", otherInfo.intelTemp);
                            subHash.Add("airMassFlow", otherInfo.airMassFlow);
                            subHash.Add("throttle", otherInfo.throttle);
                            subHash.Add("longTermFuelConsumption", otherInfo.longTermFuelConsumption);
                            subHash.Add("afrCofficient", otherInfo.afrCofficient);
                            subHash.Add("throttleAP", otherInfo.throttleAP);
                            subHash.Add("fuelPressure", otherInfo.fuelPressure);
                            subHash.Add("instant_Fue_Cunsup", otherInfo.instant_Fue_Cunsup);
                            subHash.Add("remainingFuel", otherInfo.remainingFuel);
                            subHash.Add("OBD_Speed", otherInfo.OBD_Speed);
                            subHash.Add("left_Front_Door", otherInfo.left_Front_Door);
                            subHash.Add("right_Front_Door", otherInfo.right_Front_Door);
                            subHash.Add("left_Back_Door", otherInfo.left_Back_Door);
                            subHash.Add("righ_Back_Door", otherInfo.righ_Back_Door);
                            subHash.Add("trunck_Status", otherInfo.trunck_Status);
                            subHash.Add("central_Locking", otherInfo.central_Locking);
                            subHash.Add("battery_Low_Voltage", otherInfo.battery_Low_Voltage);
                        }
                        else
                        {
                            // Empty strings under the same 23 keys give every entry one shape, 30
                            // keys in all, whether or not readings came with the point.
                            subHash.Add("calculated_Value_Load", "");
                            subHash.Add("coolent_Temp", "");
                            subHash.Add("engine_Speed", "");
                            subHash.Add("ign_Adva_Angle", "");
                            subHash.Add("the_MFpressure_is", "");
                            subHash.Add("control_ModuleVoltage", "");
                            subHash.Add("intelTemp", "");
                            subHash.Add("airMassFlow", "");
                            subHash.Add("throttle", "");
                            subHash.Add("longTermFuelConsumption", "");
                            subHash.Add("afrCofficient", "");
                            subHash.Add("throttleAP", "");
                            subHash.Add("fuelPressure", "");
                            subHash.Add("instant_Fue_Cunsup", "");
                            subHash.Add("remainingFuel", "");
                            subHash.Add("OBD_Speed", "");
                            subHash.Add("left_Front_Door", "");
                            subHash.Add("right_Front_Door", "");
                            subHash.Add("left_Back_Door", "");
                            subHash.Add("righ_Back_Door", "");
                            subHash.Add("trunck_Status", "");
                            subHash.Add("central_Locking", "");
                            subHash.Add("battery_Low_Voltage", "");
                        }

                        // Points are keyed by position, so the first is log_0 and the third log_2;
                        // the reply order survives in the keys, although a Hashtable does not keep
                        // insertion order.
                        itemHash.Add("log_" + i.ToString(), subHash);
                    }

                    // The bool result is not used; the success message below is returned whatever
                    // the store reports.
                    bool checkResult = cc.insert_AssetLogs(itemHash, logDate, assetCode, startdatetime, enddatetime);
                    // logDate is written as a four-digit year, month and day joined by hyphens,
                    // followed by the asset name and a fixed confirmation.
                    return "Application [Asset Play Back Data Fetched]" + logDate.ToString("yyyy-MM-dd") + "::" + assetName + ":: Successfully saved";
                }
                else
                {
                    // The server message is logged before the check below, so every failure leaves
                    // a log entry.
                    cc.trackLogs("Application [Asset Play Back Data Fetched] " + resultObj.message);
                    // Only a message containing the exact, case-sensitive text "Data not
                    // available" triggers addLogs; other failures are only logged.
                    if (resultObj.message.Contains("Data not available"))
                    {
                        cc.addLogs(assetCode, startdatetime, enddatetime);
                    }

                    return "Application [Asset Play Back Data Fetched]" + logDate.ToString("yyyy-MM-dd") + "::" + assetName + "::" + resultObj.message;
                }
            }
            catch (Exception e)
            {
                cc.trackLogs("Application Error [Asset Play Back Data Fetched]:" + e.Message);
                // Returns the bare exception message, as Get_asset_live_data does, with no stage
                // prefix.
                return e.Message;
            }
        }
    }
}
