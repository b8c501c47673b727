namespace AxFennoTro {
    /// <summary>
    /// Windows Forms wrapper of the PrineDex ActiveX control. AttachInterfaces takes the control's
    /// dispatch interface once the control is created; until then every forwarded call throws
    /// InvalidActiveXStateException.
    /// </summary>
    [System.Windows.Forms.AxHost.ClsidAttribute("{15ab9520-d6ef-499b-ab7f-906ab0ba04ad}")]
    [System.ComponentModel.DesignTimeVisibleAttribute(true)]
    public class AxPrineDex : System.Windows.Forms.AxHost {
        private FennoTro._DPrineDex ocx;

        public AxPrineDex() : base("15ab9520-d6ef-499b-ab7f-906ab0ba04ad") {
        }

        /// <summary>
        /// Held by the wrapper: _DPrineDex has no member for the active window.
        /// </summary>
        public int CurrentActiveWnd { get; set; }

        public virtual bool LoginServer(string szServerIP, int nSeverPort, string szUserName, string szPassWord) {
            if ((this.ocx == null)) {
                throw new InvalidActiveXStateException("LoginServer", ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.LoginServer(szServerIP, nSeverPort, szUserName, szPassWord);
        }

        public virtual void Logout() {
            if ((this.ocx == null)) {
                throw new InvalidActiveXStateException("Logout", ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Logout();
        }

        public virtual int PlayVideo(string szDeviceName, short nChnNum) {
            if ((this.ocx == null)) {
                throw new InvalidActiveXStateException("PlayVideo", ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.PlayVideo(szDeviceName, nChnNum);
        }

        public virtual void SetDeviceRecInfoNotify(short bOpen) {
            if ((this.ocx == null)) {
                throw new InvalidActiveXStateException("SetDeviceRecInfoNotify", ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetDeviceRecInfoNotify(bOpen);
        }

        protected override void AttachInterfaces() {
            this.ocx = ((FennoTro._DPrineDex)(this.GetOcx()));
        }
    }
}
