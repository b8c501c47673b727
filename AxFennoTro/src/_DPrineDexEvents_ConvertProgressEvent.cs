/*
 * Holds the three ConvertProgress arguments, szDesFileName, nErrCode and the float fProgress, in
 * public fields that the constructor copies without checks.
 */
namespace AxFennoTro {
    public class _DPrineDexEvents_ConvertProgressEvent {
        public string szDesFileName;
        public int nErrCode;
        public float fProgress;

        public _DPrineDexEvents_ConvertProgressEvent(string szDesFileName, int nErrCode, float fProgress) {
            this.szDesFileName = szDesFileName;
            this.nErrCode = nErrCode;
            this.fProgress = fProgress;
        }
    }
}
