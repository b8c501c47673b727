/*
 * Carries two strings, szDeviceID and szData, as public mutable fields set once by the
 * constructor.
 */
namespace AxFennoTro {
    public class _DPrineDexEvents_TransRS485MsgEvent {
        public string szDeviceID;
        public string szData;

        /// <summary>
        /// Stores both arguments as given, so null values pass through unchanged.
        /// </summary>
        public _DPrineDexEvents_TransRS485MsgEvent(string szDeviceID, string szData) {
            this.szDeviceID = szDeviceID;
            this.szData = szData;
        }
    }
}
