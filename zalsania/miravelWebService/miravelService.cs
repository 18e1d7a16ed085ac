namespace zalsania.miravelWebService {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="miravelServiceSoap", Namespace="http://backup-service.example/")]
    public class miravelService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback WSVC_USER_CHECKOperationCompleted;
        
        private System.Threading.SendOrPostCallback WSVC_USER_CHANGEPWDOperationCompleted;
        
        private System.Threading.SendOrPostCallback WSVC_USER_REGISTOperationCompleted;
        
        private System.Threading.SendOrPostCallback WSVC_SOFTWARE_VERSIONOperationCompleted;
        
        private System.Threading.SendOrPostCallback WSVC_SOFTWARE_DOWNLOADOperationCompleted;
        
        private System.Threading.SendOrPostCallback WSVC_SOFTWARE_DOWNLOAD_COMPOperationCompleted;
        
        private System.Threading.SendOrPostCallback WSVC_FILELISTOperationCompleted;
        
        private System.Threading.SendOrPostCallback WSVC_FILELIST_COMPOperationCompleted;
        
        private System.Threading.SendOrPostCallback WSVC_FILES_UPLOADOperationCompleted;
        
        private System.Threading.SendOrPostCallback WSVC_FILES_UPLOAD_COMPOperationCompleted;
        
        private System.Threading.SendOrPostCallback WSVC_FILES_DOWNLOADOperationCompleted;
        
        private System.Threading.SendOrPostCallback WSVC_FILES_DOWNLOAD_COMPOperationCompleted;
        
        private System.Threading.SendOrPostCallback WSVC_FILES_ATTROperationCompleted;
        
        private System.Threading.SendOrPostCallback WSVC_FILES_ATTR_FTYPEOperationCompleted;
        
        private System.Threading.SendOrPostCallback WSVC_FILES_ATTR_FTYPE_BATCHOperationCompleted;
        
        private System.Threading.SendOrPostCallback WSVC_FILES_DELEOperationCompleted;
        
        private System.Threading.SendOrPostCallback WSVC_FILES_DELE_BATCHOperationCompleted;
        
        private System.Threading.SendOrPostCallback WSVC_SHAREFILE_CHECKOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        public miravelService() {
            this.Url = global::zalsania.Properties.Settings.Default.update_miravelWebService_miravelService;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public event WSVC_USER_CHECKCompletedEventHandler WSVC_USER_CHECKCompleted;
        
        public event WSVC_USER_CHANGEPWDCompletedEventHandler WSVC_USER_CHANGEPWDCompleted;
        
        public event WSVC_USER_REGISTCompletedEventHandler WSVC_USER_REGISTCompleted;
        
        public event WSVC_SOFTWARE_VERSIONCompletedEventHandler WSVC_SOFTWARE_VERSIONCompleted;
        
        public event WSVC_SOFTWARE_DOWNLOADCompletedEventHandler WSVC_SOFTWARE_DOWNLOADCompleted;
        
        public event WSVC_SOFTWARE_DOWNLOAD_COMPCompletedEventHandler WSVC_SOFTWARE_DOWNLOAD_COMPCompleted;
        
        public event WSVC_FILELISTCompletedEventHandler WSVC_FILELISTCompleted;
        
        public event WSVC_FILELIST_COMPCompletedEventHandler WSVC_FILELIST_COMPCompleted;
        
        public event WSVC_FILES_UPLOADCompletedEventHandler WSVC_FILES_UPLOADCompleted;
        
        public event WSVC_FILES_UPLOAD_COMPCompletedEventHandler WSVC_FILES_UPLOAD_COMPCompleted;
        
        public event WSVC_FILES_DOWNLOADCompletedEventHandler WSVC_FILES_DOWNLOADCompleted;
        
        public event WSVC_FILES_DOWNLOAD_COMPCompletedEventHandler WSVC_FILES_DOWNLOAD_COMPCompleted;
        
        public event WSVC_FILES_ATTRCompletedEventHandler WSVC_FILES_ATTRCompleted;
        
        public event WSVC_FILES_ATTR_FTYPECompletedEventHandler WSVC_FILES_ATTR_FTYPECompleted;
        
        public event WSVC_FILES_ATTR_FTYPE_BATCHCompletedEventHandler WSVC_FILES_ATTR_FTYPE_BATCHCompleted;
        
        public event WSVC_FILES_DELECompletedEventHandler WSVC_FILES_DELECompleted;
        
        public event WSVC_FILES_DELE_BATCHCompletedEventHandler WSVC_FILES_DELE_BATCHCompleted;
        
        public event WSVC_SHAREFILE_CHECKCompletedEventHandler WSVC_SHAREFILE_CHECKCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://backup-service.example/WSVC_USER_CHECK", RequestNamespace="http://backup-service.example/", ResponseNamespace="http://backup-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool WSVC_USER_CHECK(string wsvc_name, string wsvc_key, string user_acc, string wsvc_vcode, string user_pwd, out r_user_info wsvc_return) {
            object[] results = this.Invoke("WSVC_USER_CHECK", new object[] {
                        wsvc_name,
                        wsvc_key,
                        user_acc,
                        wsvc_vcode,
                        user_pwd});
            wsvc_return = ((r_user_info)(results[1]));
            return ((bool)(results[0]));
        }
        
        public void WSVC_USER_CHECKAsync(string wsvc_name, string wsvc_key, string user_acc, string wsvc_vcode, string user_pwd) {
            this.WSVC_USER_CHECKAsync(wsvc_name, wsvc_key, user_acc, wsvc_vcode, user_pwd, null);
        }
        
        public void WSVC_USER_CHECKAsync(string wsvc_name, string wsvc_key, string user_acc, string wsvc_vcode, string user_pwd, object userState) {
            if ((this.WSVC_USER_CHECKOperationCompleted == null)) {
                this.WSVC_USER_CHECKOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWSVC_USER_CHECKOperationCompleted);
            }
            this.InvokeAsync("WSVC_USER_CHECK", new object[] {
                        wsvc_name,
                        wsvc_key,
                        user_acc,
                        wsvc_vcode,
                        user_pwd}, this.WSVC_USER_CHECKOperationCompleted, userState);
        }
        
        private void OnWSVC_USER_CHECKOperationCompleted(object arg) {
            if ((this.WSVC_USER_CHECKCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.WSVC_USER_CHECKCompleted(this, new WSVC_USER_CHECKCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://backup-service.example/WSVC_USER_CHANGEPWD", RequestNamespace="http://backup-service.example/", ResponseNamespace="http://backup-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool WSVC_USER_CHANGEPWD(string wsvc_name, string wsvc_key, string user_acc, string wsvc_vcode, string user_pwd, string new_pwd, out r_user_info wsvc_return) {
            object[] results = this.Invoke("WSVC_USER_CHANGEPWD", new object[] {
                        wsvc_name,
                        wsvc_key,
                        user_acc,
                        wsvc_vcode,
                        user_pwd,
                        new_pwd});
            wsvc_return = ((r_user_info)(results[1]));
            return ((bool)(results[0]));
        }
        
        public void WSVC_USER_CHANGEPWDAsync(string wsvc_name, string wsvc_key, string user_acc, string wsvc_vcode, string user_pwd, string new_pwd) {
            this.WSVC_USER_CHANGEPWDAsync(wsvc_name, wsvc_key, user_acc, wsvc_vcode, user_pwd, new_pwd, null);
        }
        
        public void WSVC_USER_CHANGEPWDAsync(string wsvc_name, string wsvc_key, string user_acc, string wsvc_vcode, string user_pwd, string new_pwd, object userState) {
            if ((this.WSVC_USER_CHANGEPWDOperationCompleted == null)) {
                this.WSVC_USER_CHANGEPWDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWSVC_USER_CHANGEPWDOperationCompleted);
            }
            this.InvokeAsync("WSVC_USER_CHANGEPWD", new object[] {
                        wsvc_name,
                        wsvc_key,
                        user_acc,
                        wsvc_vcode,
                        user_pwd,
                        new_pwd}, this.WSVC_USER_CHANGEPWDOperationCompleted, userState);
        }
        
        private void OnWSVC_USER_CHANGEPWDOperationCompleted(object arg) {
            if ((this.WSVC_USER_CHANGEPWDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.WSVC_USER_CHANGEPWDCompleted(this, new WSVC_USER_CHANGEPWDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://backup-service.example/WSVC_USER_REGIST", RequestNamespace="http://backup-service.example/", ResponseNamespace="http://backup-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool WSVC_USER_REGIST(string wsvc_name, string wsvc_key, string user_acc, string wsvc_vcode, string acc, string pwd, string name, string mob, string email, int sex, System.DateTime bday, int net_type, out r_user_info wsvc_return) {
            object[] results = this.Invoke("WSVC_USER_REGIST", new object[] {
                        wsvc_name,
                        wsvc_key,
                        user_acc,
                        wsvc_vcode,
                        acc,
                        pwd,
                        name,
                        mob,
                        email,
                        sex,
                        bday,
                        net_type});
            wsvc_return = ((r_user_info)(results[1]));
            return ((bool)(results[0]));
        }
        
        public void WSVC_USER_REGISTAsync(string wsvc_name, string wsvc_key, string user_acc, string wsvc_vcode, string acc, string pwd, string name, string mob, string email, int sex, System.DateTime bday, int net_type) {
            this.WSVC_USER_REGISTAsync(wsvc_name, wsvc_key, user_acc, wsvc_vcode, acc, pwd, name, mob, email, sex, bday, net_type, null);
        }
        
        public void WSVC_USER_REGISTAsync(string wsvc_name, string wsvc_key, string user_acc, string wsvc_vcode, string acc, string pwd, string name, string mob, string email, int sex, System.DateTime bday, int net_type, object userState) {
            if ((this.WSVC_USER_REGISTOperationCompleted == null)) {
                this.WSVC_USER_REGISTOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWSVC_USER_REGISTOperationCompleted);
            }
            this.InvokeAsync("WSVC_USER_REGIST", new object[] {
                        wsvc_name,
                        wsvc_key,
                        user_acc,
                        wsvc_vcode,
                        acc,
                        pwd,
                        name,
                        mob,
                        email,
                        sex,
                        bday,
                        net_type}, this.WSVC_USER_REGISTOperationCompleted, userState);
        }
        
        private void OnWSVC_USER_REGISTOperationCompleted(object arg) {
            if ((this.WSVC_USER_REGISTCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.WSVC_USER_REGISTCompleted(this, new WSVC_USER_REGISTCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://backup-service.example/WSVC_SOFTWARE_VERSION", RequestNamespace="http://backup-service.example/", ResponseNamespace="http://backup-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool WSVC_SOFTWARE_VERSION(string wsvc_name, string wsvc_key, string user_acc, string wsvc_vcode, out r_software_version wsvc_return) {
            object[] results = this.Invoke("WSVC_SOFTWARE_VERSION", new object[] {
                        wsvc_name,
                        wsvc_key,
                        user_acc,
                        wsvc_vcode});
            wsvc_return = ((r_software_version)(results[1]));
            return ((bool)(results[0]));
        }
        
        public void WSVC_SOFTWARE_VERSIONAsync(string wsvc_name, string wsvc_key, string user_acc, string wsvc_vcode) {
            this.WSVC_SOFTWARE_VERSIONAsync(wsvc_name, wsvc_key, user_acc, wsvc_vcode, null);
        }
        
        public void WSVC_SOFTWARE_VERSIONAsync(string wsvc_name, string wsvc_key, string user_acc, string wsvc_vcode, object userState) {
            if ((this.WSVC_SOFTWARE_VERSIONOperationCompleted == null)) {
                this.WSVC_SOFTWARE_VERSIONOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWSVC_SOFTWARE_VERSIONOperationCompleted);
            }
            this.InvokeAsync("WSVC_SOFTWARE_VERSION", new object[] {
                        wsvc_name,
                        wsvc_key,
                        user_acc,
                        wsvc_vcode}, this.WSVC_SOFTWARE_VERSIONOperationCompleted, userState);
        }
        
        private void OnWSVC_SOFTWARE_VERSIONOperationCompleted(object arg) {
            if ((this.WSVC_SOFTWARE_VERSIONCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.WSVC_SOFTWARE_VERSIONCompleted(this, new WSVC_SOFTWARE_VERSIONCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://backup-service.example/WSVC_SOFTWARE_DOWNLOAD", RequestNamespace="http://backup-service.example/", ResponseNamespace="http://backup-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool WSVC_SOFTWARE_DOWNLOAD(string wsvc_name, string wsvc_key, string user_acc, string wsvc_vcode, string filepath, int c_filepart, out r_download_file wsvc_return) {
            object[] results = this.Invoke("WSVC_SOFTWARE_DOWNLOAD", new object[] {
                        wsvc_name,
                        wsvc_key,
                        user_acc,
                        wsvc_vcode,
                        filepath,
                        c_filepart});
            wsvc_return = ((r_download_file)(results[1]));
            return ((bool)(results[0]));
        }
        
        public void WSVC_SOFTWARE_DOWNLOADAsync(string wsvc_name, string wsvc_key, string user_acc, string wsvc_vcode, string filepath, int c_filepart) {
            this.WSVC_SOFTWARE_DOWNLOADAsync(wsvc_name, wsvc_key, user_acc, wsvc_vcode, filepath, c_filepart, null);
        }
        
        public void WSVC_SOFTWARE_DOWNLOADAsync(string wsvc_name, string wsvc_key, string user_acc, string wsvc_vcode, string filepath, int c_filepart, object userState) {
            if ((this.WSVC_SOFTWARE_DOWNLOADOperationCompleted == null)) {
                this.WSVC_SOFTWARE_DOWNLOADOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWSVC_SOFTWARE_DOWNLOADOperationCompleted);
            }
            this.InvokeAsync("WSVC_SOFTWARE_DOWNLOAD", new object[] {
                        wsvc_name,
                        wsvc_key,
                        user_acc,
                        wsvc_vcode,
                        filepath,
                        c_filepart}, this.WSVC_SOFTWARE_DOWNLOADOperationCompleted, userState);
        }
        
        private void OnWSVC_SOFTWARE_DOWNLOADOperationCompleted(object arg) {
            if ((this.WSVC_SOFTWARE_DOWNLOADCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.WSVC_SOFTWARE_DOWNLOADCompleted(this, new WSVC_SOFTWARE_DOWNLOADCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://backup-service.example/WSVC_SOFTWARE_DOWNLOAD_COMP", RequestNamespace="http://backup-service.example/", ResponseNamespace="http://backup-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool WSVC_SOFTWARE_DOWNLOAD_COMP(string wsvc_name, string wsvc_key, string user_acc, string wsvc_vcode, string filepath, int c_filepart, out r_download_file_comp wsvc_return) {
            object[] results = this.Invoke("WSVC_SOFTWARE_DOWNLOAD_COMP", new object[] {
                        wsvc_name,
                        wsvc_key,
                        user_acc,
                        wsvc_vcode,
                        filepath,
                        c_filepart});
            wsvc_return = ((r_download_file_comp)(results[1]));
            return ((bool)(results[0]));
        }
        
        public void WSVC_SOFTWARE_DOWNLOAD_COMPAsync(string wsvc_name, string wsvc_key, string user_acc, string wsvc_vcode, string filepath, int c_filepart) {
            this.WSVC_SOFTWARE_DOWNLOAD_COMPAsync(wsvc_name, wsvc_key, user_acc, wsvc_vcode, filepath, c_filepart, null);
        }
        
        public void WSVC_SOFTWARE_DOWNLOAD_COMPAsync(string wsvc_name, string wsvc_key, string user_acc, string wsvc_vcode, string filepath, int c_filepart, object userState) {
            if ((this.WSVC_SOFTWARE_DOWNLOAD_COMPOperationCompleted == null)) {
                this.WSVC_SOFTWARE_DOWNLOAD_COMPOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWSVC_SOFTWARE_DOWNLOAD_COMPOperationCompleted);
            }
            this.InvokeAsync("WSVC_SOFTWARE_DOWNLOAD_COMP", new object[] {
                        wsvc_name,
                        wsvc_key,
                        user_acc,
                        wsvc_vcode,
                        filepath,
                        c_filepart}, this.WSVC_SOFTWARE_DOWNLOAD_COMPOperationCompleted, userState);
        }
        
        private void OnWSVC_SOFTWARE_DOWNLOAD_COMPOperationCompleted(object arg) {
            if ((this.WSVC_SOFTWARE_DOWNLOAD_COMPCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.WSVC_SOFTWARE_DOWNLOAD_COMPCompleted(this, new WSVC_SOFTWARE_DOWNLOAD_COMPCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://backup-service.example/WSVC_FILELIST", RequestNamespace="http://backup-service.example/", ResponseNamespace="http://backup-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool WSVC_FILELIST(string wsvc_name, string wsvc_key, string user_acc, string wsvc_vcode, string user_pwd, out r_filelist wsvc_return) {
            object[] results = this.Invoke("WSVC_FILELIST", new object[] {
                        wsvc_name,
                        wsvc_key,
                        user_acc,
                        wsvc_vcode,
                        user_pwd});
            wsvc_return = ((r_filelist)(results[1]));
            return ((bool)(results[0]));
        }
        
        public void WSVC_FILELISTAsync(string wsvc_name, string wsvc_key, string user_acc, string wsvc_vcode, string user_pwd) {
            this.WSVC_FILELISTAsync(wsvc_name, wsvc_key, user_acc, wsvc_vcode, user_pwd, null);
        }
        
        public void WSVC_FILELISTAsync(string wsvc_name, string wsvc_key, string user_acc, string wsvc_vcode, string user_pwd, object userState) {
            if ((this.WSVC_FILELISTOperationCompleted == null)) {
                this.WSVC_FILELISTOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWSVC_FILELISTOperationCompleted);
            }
            this.InvokeAsync("WSVC_FILELIST", new object[] {
                        wsvc_name,
                        wsvc_key,
                        user_acc,
                        wsvc_vcode,
                        user_pwd}, this.WSVC_FILELISTOperationCompleted, userState);
        }
        
        private void OnWSVC_FILELISTOperationCompleted(object arg) {
            if ((this.WSVC_FILELISTCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.WSVC_FILELISTCompleted(this, new WSVC_FILELISTCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://backup-service.example/WSVC_FILELIST_COMP", RequestNamespace="http://backup-service.example/", ResponseNamespace="http://backup-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool WSVC_FILELIST_COMP(string wsvc_name, string wsvc_key, string user_acc, string wsvc_vcode, string user_pwd, out r_filelist_comp wsvc_return) {
            object[] results = this.Invoke("WSVC_FILELIST_COMP", new object[] {
                        wsvc_name,
                        wsvc_key,
                        user_acc,
                        wsvc_vcode,
                        user_pwd});
            wsvc_return = ((r_filelist_comp)(results[1]));
            return ((bool)(results[0]));
        }
        
        public void WSVC_FILELIST_COMPAsync(string wsvc_name, string wsvc_key, string user_acc, string wsvc_vcode, string user_pwd) {
            this.WSVC_FILELIST_COMPAsync(wsvc_name, wsvc_key, user_acc, wsvc_vcode, user_pwd, null);
        }
        
        public void WSVC_FILELIST_COMPAsync(string wsvc_name, string wsvc_key, string user_acc, string wsvc_vcode, string user_pwd, object userState) {
            if ((this.WSVC_FILELIST_COMPOperationCompleted == null)) {
                this.WSVC_FILELIST_COMPOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWSVC_FILELIST_COMPOperationCompleted);
            }
            this.InvokeAsync("WSVC_FILELIST_COMP", new object[] {
                        wsvc_name,
                        wsvc_key,
                        user_acc,
                        wsvc_vcode,
                        user_pwd}, this.WSVC_FILELIST_COMPOperationCompleted, userState);
        }
        
        private void OnWSVC_FILELIST_COMPOperationCompleted(object arg) {
            if ((this.WSVC_FILELIST_COMPCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.WSVC_FILELIST_COMPCompleted(this, new WSVC_FILELIST_COMPCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://backup-service.example/WSVC_FILES_UPLOAD", RequestNamespace="http://backup-service.example/", ResponseNamespace="http://backup-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool WSVC_FILES_UPLOAD(string wsvc_name, string wsvc_key, string user_acc, string wsvc_vcode, string user_pwd, string root_dir, string sub_dir, string filename, string fileid, long t_size, int t_parts, long c_size, int c_parts, string crt_time, string upd_time, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] buffers, out r_files_upload wsvc_return) {
            object[] results = this.Invoke("WSVC_FILES_UPLOAD", new object[] {
                        wsvc_name,
                        wsvc_key,
                        user_acc,
                        wsvc_vcode,
                        user_pwd,
                        root_dir,
                        sub_dir,
                        filename,
                        fileid,
                        t_size,
                        t_parts,
                        c_size,
                        c_parts,
                        crt_time,
                        upd_time,
                        buffers});
            wsvc_return = ((r_files_upload)(results[1]));
            return ((bool)(results[0]));
        }
        
        public void WSVC_FILES_UPLOADAsync(string wsvc_name, string wsvc_key, string user_acc, string wsvc_vcode, string user_pwd, string root_dir, string sub_dir, string filename, string fileid, long t_size, int t_parts, long c_size, int c_parts, string crt_time, string upd_time, byte[] buffers) {
            this.WSVC_FILES_UPLOADAsync(wsvc_name, wsvc_key, user_acc, wsvc_vcode, user_pwd, root_dir, sub_dir, filename, fileid, t_size, t_parts, c_size, c_parts, crt_time, upd_time, buffers, null);
        }
        
        public void WSVC_FILES_UPLOADAsync(string wsvc_name, string wsvc_key, string user_acc, string wsvc_vcode, string user_pwd, string root_dir, string sub_dir, string filename, string fileid, long t_size, int t_parts, long c_size, int c_parts, string crt_time, string upd_time, byte[] buffers, object userState) {
            if ((this.WSVC_FILES_UPLOADOperationCompleted == null)) {
                this.WSVC_FILES_UPLOADOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWSVC_FILES_UPLOADOperationCompleted);
            }
            this.InvokeAsync("WSVC_FILES_UPLOAD", new object[] {
                        wsvc_name,
                        wsvc_key,
                        user_acc,
                        wsvc_vcode,
                        user_pwd,
                        root_dir,
                        sub_dir,
                        filename,
                        fileid,
                        t_size,
                        t_parts,
                        c_size,
                        c_parts,
                        crt_time,
                        upd_time,
                        buffers}, this.WSVC_FILES_UPLOADOperationCompleted, userState);
        }
        
        private void OnWSVC_FILES_UPLOADOperationCompleted(object arg) {
            if ((this.WSVC_FILES_UPLOADCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.WSVC_FILES_UPLOADCompleted(this, new WSVC_FILES_UPLOADCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://backup-service.example/WSVC_FILES_UPLOAD_COMP", RequestNamespace="http://backup-service.example/", ResponseNamespace="http://backup-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool WSVC_FILES_UPLOAD_COMP(string wsvc_name, string wsvc_key, string user_acc, string wsvc_vcode, string user_pwd, string root_dir, string sub_dir, string filename, string fileid, long t_size, int t_parts, long c_size, int c_parts, string crt_time, string upd_time, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] buffers, int file_comp, out r_files_upload wsvc_return) {
            object[] results = this.Invoke("WSVC_FILES_UPLOAD_COMP", new object[] {
                        wsvc_name,
                        wsvc_key,
                        user_acc,
                        wsvc_vcode,
                        user_pwd,
                        root_dir,
                        sub_dir,
                        filename,
                        fileid,
                        t_size,
                        t_parts,
                        c_size,
                        c_parts,
                        crt_time,
                        upd_time,
                        buffers,
                        file_comp});
            wsvc_return = ((r_files_upload)(results[1]));
            return ((bool)(results[0]));
        }
        
        public void WSVC_FILES_UPLOAD_COMPAsync(string wsvc_name, string wsvc_key, string user_acc, string wsvc_vcode, string user_pwd, string root_dir, string sub_dir, string filename, string fileid, long t_size, int t_parts, long c_size, int c_parts, string crt_time, string upd_time, byte[] buffers, int file_comp) {
            this.WSVC_FILES_UPLOAD_COMPAsync(wsvc_name, wsvc_key, user_acc, wsvc_vcode, user_pwd, root_dir, sub_dir, filename, fileid, t_size, t_parts, c_size, c_parts, crt_time, upd_time, buffers, file_comp, null);
        }
        
        public void WSVC_FILES_UPLOAD_COMPAsync(string wsvc_name, string wsvc_key, string user_acc, string wsvc_vcode, string user_pwd, string root_dir, string sub_dir, string filename, string fileid, long t_size, int t_parts, long c_size, int c_parts, string crt_time, string upd_time, byte[] buffers, int file_comp, object userState) {
            if ((this.WSVC_FILES_UPLOAD_COMPOperationCompleted == null)) {
                this.WSVC_FILES_UPLOAD_COMPOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWSVC_FILES_UPLOAD_COMPOperationCompleted);
            }
            this.InvokeAsync("WSVC_FILES_UPLOAD_COMP", new object[] {
                        wsvc_name,
                        wsvc_key,
                        user_acc,
                        wsvc_vcode,
                        user_pwd,
                        root_dir,
                        sub_dir,
                        filename,
                        fileid,
                        t_size,
                        t_parts,
                        c_size,
                        c_parts,
                        crt_time,
                        upd_time,
                        buffers,
                        file_comp}, this.WSVC_FILES_UPLOAD_COMPOperationCompleted, userState);
        }
        
        private void OnWSVC_FILES_UPLOAD_COMPOperationCompleted(object arg) {
            if ((this.WSVC_FILES_UPLOAD_COMPCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.WSVC_FILES_UPLOAD_COMPCompleted(this, new WSVC_FILES_UPLOAD_COMPCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://backup-service.example/WSVC_FILES_DOWNLOAD", RequestNamespace="http://backup-service.example/", ResponseNamespace="http://backup-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool WSVC_FILES_DOWNLOAD(string wsvc_name, string wsvc_key, string user_acc, string wsvc_vcode, string user_pwd, string fileid, int parts, out r_files_download wsvc_return) {
            object[] results = this.Invoke("WSVC_FILES_DOWNLOAD", new object[] {
                        wsvc_name,
                        wsvc_key,
                        user_acc,
                        wsvc_vcode,
                        user_pwd,
                        fileid,
                        parts});
            wsvc_return = ((r_files_download)(results[1]));
            return ((bool)(results[0]));
        }
        
        public void WSVC_FILES_DOWNLOADAsync(string wsvc_name, string wsvc_key, string user_acc, string wsvc_vcode, string user_pwd, string fileid, int parts) {
            this.WSVC_FILES_DOWNLOADAsync(wsvc_name, wsvc_key, user_acc, wsvc_vcode, user_pwd, fileid, parts, null);
        }
        
        public void WSVC_FILES_DOWNLOADAsync(string wsvc_name, string wsvc_key, string user_acc, string wsvc_vcode, string user_pwd, string fileid, int parts, object userState) {
            if ((this.WSVC_FILES_DOWNLOADOperationCompleted == null)) {
                this.WSVC_FILES_DOWNLOADOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWSVC_FILES_DOWNLOADOperationCompleted);
            }
            this.InvokeAsync("WSVC_FILES_DOWNLOAD", new object[] {
                        wsvc_name,
                        wsvc_key,
                        user_acc,
                        wsvc_vcode,
                        user_pwd,
                        fileid,
                        parts}, this.WSVC_FILES_DOWNLOADOperationCompleted, userState);
        }
        
        private void OnWSVC_FILES_DOWNLOADOperationCompleted(object arg) {
            if ((this.WSVC_FILES_DOWNLOADCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.WSVC_FILES_DOWNLOADCompleted(this, new WSVC_FILES_DOWNLOADCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://backup-service.example/WSVC_FILES_DOWNLOAD_COMP", RequestNamespace="http://backup-service.example/", ResponseNamespace="http://backup-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool WSVC_FILES_DOWNLOAD_COMP(string wsvc_name, string wsvc_key, string user_acc, string wsvc_vcode, string user_pwd, string fileid, int parts, out r_files_download_comp wsvc_return) {
            object[] results = this.Invoke("WSVC_FILES_DOWNLOAD_COMP", new object[] {
                        wsvc_name,
                        wsvc_key,
                        user_acc,
                        wsvc_vcode,
                        user_pwd,
                        fileid,
                        parts});
            wsvc_return = ((r_files_download_comp)(results[1]));
            return ((bool)(results[0]));
        }
        
        public void WSVC_FILES_DOWNLOAD_COMPAsync(string wsvc_name, string wsvc_key, string user_acc, string wsvc_vcode, string user_pwd, string fileid, int parts) {
            this.WSVC_FILES_DOWNLOAD_COMPAsync(wsvc_name, wsvc_key, user_acc, wsvc_vcode, user_pwd, fileid, parts, null);
        }
        
        public void WSVC_FILES_DOWNLOAD_COMPAsync(string wsvc_name, string wsvc_key, string user_acc, string wsvc_vcode, string user_pwd, string fileid, int parts, object userState) {
            if ((this.WSVC_FILES_DOWNLOAD_COMPOperationCompleted == null)) {
                this.WSVC_FILES_DOWNLOAD_COMPOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWSVC_FILES_DOWNLOAD_COMPOperationCompleted);
            }
            this.InvokeAsync("WSVC_FILES_DOWNLOAD_COMP", new object[] {
                        wsvc_name,
                        wsvc_key,
                        user_acc,
                        wsvc_vcode,
                        user_pwd,
                        fileid,
                        parts}, this.WSVC_FILES_DOWNLOAD_COMPOperationCompleted, userState);
        }
        
        private void OnWSVC_FILES_DOWNLOAD_COMPOperationCompleted(object arg) {
            if ((this.WSVC_FILES_DOWNLOAD_COMPCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.WSVC_FILES_DOWNLOAD_COMPCompleted(this, new WSVC_FILES_DOWNLOAD_COMPCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://backup-service.example/WSVC_FILES_ATTR", RequestNamespace="http://backup-service.example/", ResponseNamespace="http://backup-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool WSVC_FILES_ATTR(string wsvc_name, string wsvc_key, string user_acc, string wsvc_vcode, string user_pwd, string fileid, int attr, string s_pwd, out r_files_attr wsvc_return) {
            object[] results = this.Invoke("WSVC_FILES_ATTR", new object[] {
                        wsvc_name,
                        wsvc_key,
                        user_acc,
                        wsvc_vcode,
                        user_pwd,
                        fileid,
                        attr,
                        s_pwd});
            wsvc_return = ((r_files_attr)(results[1]));
            return ((bool)(results[0]));
        }
        
        public void WSVC_FILES_ATTRAsync(string wsvc_name, string wsvc_key, string user_acc, string wsvc_vcode, string user_pwd, string fileid, int attr, string s_pwd) {
            this.WSVC_FILES_ATTRAsync(wsvc_name, wsvc_key, user_acc, wsvc_vcode, user_pwd, fileid, attr, s_pwd, null);
        }
        
        public void WSVC_FILES_ATTRAsync(string wsvc_name, string wsvc_key, string user_acc, string wsvc_vcode, string user_pwd, string fileid, int attr, string s_pwd, object userState) {
            if ((this.WSVC_FILES_ATTROperationCompleted == null)) {
                this.WSVC_FILES_ATTROperationCompleted = new System.Threading.SendOrPostCallback(this.OnWSVC_FILES_ATTROperationCompleted);
            }
            this.InvokeAsync("WSVC_FILES_ATTR", new object[] {
                        wsvc_name,
                        wsvc_key,
                        user_acc,
                        wsvc_vcode,
                        user_pwd,
                        fileid,
                        attr,
                        s_pwd}, this.WSVC_FILES_ATTROperationCompleted, userState);
        }
        
        private void OnWSVC_FILES_ATTROperationCompleted(object arg) {
            if ((this.WSVC_FILES_ATTRCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.WSVC_FILES_ATTRCompleted(this, new WSVC_FILES_ATTRCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://backup-service.example/WSVC_FILES_ATTR_FTYPE", RequestNamespace="http://backup-service.example/", ResponseNamespace="http://backup-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool WSVC_FILES_ATTR_FTYPE(string wsvc_name, string wsvc_key, string user_acc, string wsvc_vcode, string user_pwd, string fileid, int attr, string s_pwd, int ftype, out r_files_attr wsvc_return) {
            object[] results = this.Invoke("WSVC_FILES_ATTR_FTYPE", new object[] {
                        wsvc_name,
                        wsvc_key,
                        user_acc,
                        wsvc_vcode,
                        user_pwd,
                        fileid,
                        attr,
                        s_pwd,
                        ftype});
            wsvc_return = ((r_files_attr)(results[1]));
            return ((bool)(results[0]));
        }
        
        public void WSVC_FILES_ATTR_FTYPEAsync(string wsvc_name, string wsvc_key, string user_acc, string wsvc_vcode, string user_pwd, string fileid, int attr, string s_pwd, int ftype) {
            this.WSVC_FILES_ATTR_FTYPEAsync(wsvc_name, wsvc_key, user_acc, wsvc_vcode, user_pwd, fileid, attr, s_pwd, ftype, null);
        }
        
        public void WSVC_FILES_ATTR_FTYPEAsync(string wsvc_name, string wsvc_key, string user_acc, string wsvc_vcode, string user_pwd, string fileid, int attr, string s_pwd, int ftype, object userState) {
            if ((this.WSVC_FILES_ATTR_FTYPEOperationCompleted == null)) {
                this.WSVC_FILES_ATTR_FTYPEOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWSVC_FILES_ATTR_FTYPEOperationCompleted);
            }
            this.InvokeAsync("WSVC_FILES_ATTR_FTYPE", new object[] {
                        wsvc_name,
                        wsvc_key,
                        user_acc,
                        wsvc_vcode,
                        user_pwd,
                        fileid,
                        attr,
                        s_pwd,
                        ftype}, this.WSVC_FILES_ATTR_FTYPEOperationCompleted, userState);
        }
        
        private void OnWSVC_FILES_ATTR_FTYPEOperationCompleted(object arg) {
            if ((this.WSVC_FILES_ATTR_FTYPECompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.WSVC_FILES_ATTR_FTYPECompleted(this, new WSVC_FILES_ATTR_FTYPECompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://backup-service.example/WSVC_FILES_ATTR_FTYPE_BATCH", RequestNamespace="http://backup-service.example/", ResponseNamespace="http://backup-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool WSVC_FILES_ATTR_FTYPE_BATCH(string wsvc_name, string wsvc_key, string user_acc, string wsvc_vcode, string user_pwd, int attr, int ftype, string inftype, out r_files_attr wsvc_return) {
            object[] results = this.Invoke("WSVC_FILES_ATTR_FTYPE_BATCH", new object[] {
                        wsvc_name,
                        wsvc_key,
                        user_acc,
                        wsvc_vcode,
                        user_pwd,
                        attr,
                        ftype,
                        inftype});
            wsvc_return = ((r_files_attr)(results[1]));
            return ((bool)(results[0]));
        }
        
        public void WSVC_FILES_ATTR_FTYPE_BATCHAsync(string wsvc_name, string wsvc_key, string user_acc, string wsvc_vcode, string user_pwd, int attr, int ftype, string inftype) {
            this.WSVC_FILES_ATTR_FTYPE_BATCHAsync(wsvc_name, wsvc_key, user_acc, wsvc_vcode, user_pwd, attr, ftype, inftype, null);
        }
        
        public void WSVC_FILES_ATTR_FTYPE_BATCHAsync(string wsvc_name, string wsvc_key, string user_acc, string wsvc_vcode, string user_pwd, int attr, int ftype, string inftype, object userState) {
            if ((this.WSVC_FILES_ATTR_FTYPE_BATCHOperationCompleted == null)) {
                this.WSVC_FILES_ATTR_FTYPE_BATCHOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWSVC_FILES_ATTR_FTYPE_BATCHOperationCompleted);
            }
            this.InvokeAsync("WSVC_FILES_ATTR_FTYPE_BATCH", new object[] {
                        wsvc_name,
                        wsvc_key,
                        user_acc,
                        wsvc_vcode,
                        user_pwd,
                        attr,
                        ftype,
                        inftype}, this.WSVC_FILES_ATTR_FTYPE_BATCHOperationCompleted, userState);
        }
        
        private void OnWSVC_FILES_ATTR_FTYPE_BATCHOperationCompleted(object arg) {
            if ((this.WSVC_FILES_ATTR_FTYPE_BATCHCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.WSVC_FILES_ATTR_FTYPE_BATCHCompleted(this, new WSVC_FILES_ATTR_FTYPE_BATCHCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://backup-service.example/WSVC_FILES_DELE", RequestNamespace="http://backup-service.example/", ResponseNamespace="http://backup-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool WSVC_FILES_DELE(string wsvc_name, string wsvc_key, string user_acc, string wsvc_vcode, string user_pwd, string fileid, int flag, out r_files_dele wsvc_return) {
            object[] results = this.Invoke("WSVC_FILES_DELE", new object[] {
                        wsvc_name,
                        wsvc_key,
                        user_acc,
                        wsvc_vcode,
                        user_pwd,
                        fileid,
                        flag});
            wsvc_return = ((r_files_dele)(results[1]));
            return ((bool)(results[0]));
        }
        
        public void WSVC_FILES_DELEAsync(string wsvc_name, string wsvc_key, string user_acc, string wsvc_vcode, string user_pwd, string fileid, int flag) {
            this.WSVC_FILES_DELEAsync(wsvc_name, wsvc_key, user_acc, wsvc_vcode, user_pwd, fileid, flag, null);
        }
        
        public void WSVC_FILES_DELEAsync(string wsvc_name, string wsvc_key, string user_acc, string wsvc_vcode, string user_pwd, string fileid, int flag, object userState) {
            if ((this.WSVC_FILES_DELEOperationCompleted == null)) {
                this.WSVC_FILES_DELEOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWSVC_FILES_DELEOperationCompleted);
            }
            this.InvokeAsync("WSVC_FILES_DELE", new object[] {
                        wsvc_name,
                        wsvc_key,
                        user_acc,
                        wsvc_vcode,
                        user_pwd,
                        fileid,
                        flag}, this.WSVC_FILES_DELEOperationCompleted, userState);
        }
        
        private void OnWSVC_FILES_DELEOperationCompleted(object arg) {
            if ((this.WSVC_FILES_DELECompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.WSVC_FILES_DELECompleted(this, new WSVC_FILES_DELECompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://backup-service.example/WSVC_FILES_DELE_BATCH", RequestNamespace="http://backup-service.example/", ResponseNamespace="http://backup-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool WSVC_FILES_DELE_BATCH(string wsvc_name, string wsvc_key, string user_acc, string wsvc_vcode, string user_pwd, string filetype, int flag, out r_files_dele wsvc_return) {
            object[] results = this.Invoke("WSVC_FILES_DELE_BATCH", new object[] {
                        wsvc_name,
                        wsvc_key,
                        user_acc,
                        wsvc_vcode,
                        user_pwd,
                        filetype,
                        flag});
            wsvc_return = ((r_files_dele)(results[1]));
            return ((bool)(results[0]));
        }
        
        public void WSVC_FILES_DELE_BATCHAsync(string wsvc_name, string wsvc_key, string user_acc, string wsvc_vcode, string user_pwd, string filetype, int flag) {
            this.WSVC_FILES_DELE_BATCHAsync(wsvc_name, wsvc_key, user_acc, wsvc_vcode, user_pwd, filetype, flag, null);
        }
        
        public void WSVC_FILES_DELE_BATCHAsync(string wsvc_name, string wsvc_key, string user_acc, string wsvc_vcode, string user_pwd, string filetype, int flag, object userState) {
            if ((this.WSVC_FILES_DELE_BATCHOperationCompleted == null)) {
                this.WSVC_FILES_DELE_BATCHOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWSVC_FILES_DELE_BATCHOperationCompleted);
            }
            this.InvokeAsync("WSVC_FILES_DELE_BATCH", new object[] {
                        wsvc_name,
                        wsvc_key,
                        user_acc,
                        wsvc_vcode,
                        user_pwd,
                        filetype,
                        flag}, this.WSVC_FILES_DELE_BATCHOperationCompleted, userState);
        }
        
        private void OnWSVC_FILES_DELE_BATCHOperationCompleted(object arg) {
            if ((this.WSVC_FILES_DELE_BATCHCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.WSVC_FILES_DELE_BATCHCompleted(this, new WSVC_FILES_DELE_BATCHCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://backup-service.example/WSVC_SHAREFILE_CHECK", RequestNamespace="http://backup-service.example/", ResponseNamespace="http://backup-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool WSVC_SHAREFILE_CHECK(string wsvc_name, string wsvc_key, string user_acc, string wsvc_vcode, string fid, string spwd, string ip1, string ip2, out r_sharefile_check wsvc_return) {
            object[] results = this.Invoke("WSVC_SHAREFILE_CHECK", new object[] {
                        wsvc_name,
                        wsvc_key,
                        user_acc,
                        wsvc_vcode,
                        fid,
                        spwd,
                        ip1,
                        ip2});
            wsvc_return = ((r_sharefile_check)(results[1]));
            return ((bool)(results[0]));
        }
        
        public void WSVC_SHAREFILE_CHECKAsync(string wsvc_name, string wsvc_key, string user_acc, string wsvc_vcode, string fid, string spwd, string ip1, string ip2) {
            this.WSVC_SHAREFILE_CHECKAsync(wsvc_name, wsvc_key, user_acc, wsvc_vcode, fid, spwd, ip1, ip2, null);
        }
        
        public void WSVC_SHAREFILE_CHECKAsync(string wsvc_name, string wsvc_key, string user_acc, string wsvc_vcode, string fid, string spwd, string ip1, string ip2, object userState) {
            if ((this.WSVC_SHAREFILE_CHECKOperationCompleted == null)) {
                this.WSVC_SHAREFILE_CHECKOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWSVC_SHAREFILE_CHECKOperationCompleted);
            }
            this.InvokeAsync("WSVC_SHAREFILE_CHECK", new object[] {
                        wsvc_name,
                        wsvc_key,
                        user_acc,
                        wsvc_vcode,
                        fid,
                        spwd,
                        ip1,
                        ip2}, this.WSVC_SHAREFILE_CHECKOperationCompleted, userState);
        }
        
        private void OnWSVC_SHAREFILE_CHECKOperationCompleted(object arg) {
            if ((this.WSVC_SHAREFILE_CHECKCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.WSVC_SHAREFILE_CHECKCompleted(this, new WSVC_SHAREFILE_CHECKCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://backup-service.example/")]
    public class r_user_info {
        
        public string r_code;
        
        public string r_desc;
        
        public long user_uid;
        
        public string user_name;
        
        public string user_blsvr;
        
        public long user_files;
        
        public long user_space;
        
        public long user_max_space;
        
        public long user_max_file;
        
        public string user_unallow_ext;
        
        public int user_act_times;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://backup-service.example/")]
    public class r_software_version {
        
        public string r_code;
        
        public string r_desc;
        
        public string s_version;
        
        public long s_filesize;
        
        public string s_filepath;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://backup-service.example/")]
    public class r_download_file {
        
        public string r_code;
        
        public string r_desc;
        
        public long file_c_size;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] file_stream;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://backup-service.example/")]
    public class r_download_file_comp {
        
        public string r_code;
        
        public string r_desc;
        
        public long file_c_size;
        
        public int file_comp;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] file_stream;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://backup-service.example/")]
    public class r_filelist {
        
        public string r_code;
        
        public string r_desc;
        
        public string xml_list;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://backup-service.example/")]
    public class r_filelist_comp {
        
        public string r_code;
        
        public string r_desc;
        
        public int file_comp;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] xml_list;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://backup-service.example/")]
    public class r_files_upload {
        
        public string r_code;
        
        public string r_desc;
        
        public string file_up_parts;
        
        public long file_up_size;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://backup-service.example/")]
    public class r_files_download {
        
        public string r_code;
        
        public string r_desc;
        
        public long file_c_size;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] file_stream;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://backup-service.example/")]
    public class r_files_download_comp {
        
        public string r_code;
        
        public string r_desc;
        
        public long file_c_size;
        
        public int file_comp;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] file_stream;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://backup-service.example/")]
    public class r_files_attr {
        
        public string r_code;
        
        public string r_desc;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://backup-service.example/")]
    public class r_files_dele {
        
        public string r_code;
        
        public string r_desc;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://backup-service.example/")]
    public class r_sharefile_check {
        
        public string r_code;
        
        public string r_desc;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void WSVC_USER_CHECKCompletedEventHandler(object sender, WSVC_USER_CHECKCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class WSVC_USER_CHECKCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal WSVC_USER_CHECKCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
        
        public r_user_info wsvc_return {
            get {
                this.RaiseExceptionIfNecessary();
                return ((r_user_info)(this.results[1]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void WSVC_USER_CHANGEPWDCompletedEventHandler(object sender, WSVC_USER_CHANGEPWDCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class WSVC_USER_CHANGEPWDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal WSVC_USER_CHANGEPWDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
        
        public r_user_info wsvc_return {
            get {
                this.RaiseExceptionIfNecessary();
                return ((r_user_info)(this.results[1]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void WSVC_USER_REGISTCompletedEventHandler(object sender, WSVC_USER_REGISTCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class WSVC_USER_REGISTCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal WSVC_USER_REGISTCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
        
        public r_user_info wsvc_return {
            get {
                this.RaiseExceptionIfNecessary();
                return ((r_user_info)(this.results[1]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void WSVC_SOFTWARE_VERSIONCompletedEventHandler(object sender, WSVC_SOFTWARE_VERSIONCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class WSVC_SOFTWARE_VERSIONCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal WSVC_SOFTWARE_VERSIONCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
        
        public r_software_version wsvc_return {
            get {
                this.RaiseExceptionIfNecessary();
                return ((r_software_version)(this.results[1]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void WSVC_SOFTWARE_DOWNLOADCompletedEventHandler(object sender, WSVC_SOFTWARE_DOWNLOADCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class WSVC_SOFTWARE_DOWNLOADCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal WSVC_SOFTWARE_DOWNLOADCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
        
        public r_download_file wsvc_return {
            get {
                this.RaiseExceptionIfNecessary();
                return ((r_download_file)(this.results[1]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void WSVC_SOFTWARE_DOWNLOAD_COMPCompletedEventHandler(object sender, WSVC_SOFTWARE_DOWNLOAD_COMPCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class WSVC_SOFTWARE_DOWNLOAD_COMPCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal WSVC_SOFTWARE_DOWNLOAD_COMPCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
        
        public r_download_file_comp wsvc_return {
            get {
                this.RaiseExceptionIfNecessary();
                return ((r_download_file_comp)(this.results[1]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void WSVC_FILELISTCompletedEventHandler(object sender, WSVC_FILELISTCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class WSVC_FILELISTCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal WSVC_FILELISTCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
        
        public r_filelist wsvc_return {
            get {
                this.RaiseExceptionIfNecessary();
                return ((r_filelist)(this.results[1]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void WSVC_FILELIST_COMPCompletedEventHandler(object sender, WSVC_FILELIST_COMPCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class WSVC_FILELIST_COMPCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal WSVC_FILELIST_COMPCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
        
        public r_filelist_comp wsvc_return {
            get {
                this.RaiseExceptionIfNecessary();
                return ((r_filelist_comp)(this.results[1]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void WSVC_FILES_UPLOADCompletedEventHandler(object sender, WSVC_FILES_UPLOADCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class WSVC_FILES_UPLOADCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal WSVC_FILES_UPLOADCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
        
        public r_files_upload wsvc_return {
            get {
                this.RaiseExceptionIfNecessary();
                return ((r_files_upload)(this.results[1]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void WSVC_FILES_UPLOAD_COMPCompletedEventHandler(object sender, WSVC_FILES_UPLOAD_COMPCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class WSVC_FILES_UPLOAD_COMPCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal WSVC_FILES_UPLOAD_COMPCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
        
        public r_files_upload wsvc_return {
            get {
                this.RaiseExceptionIfNecessary();
                return ((r_files_upload)(this.results[1]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void WSVC_FILES_DOWNLOADCompletedEventHandler(object sender, WSVC_FILES_DOWNLOADCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class WSVC_FILES_DOWNLOADCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal WSVC_FILES_DOWNLOADCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
        
        public r_files_download wsvc_return {
            get {
                this.RaiseExceptionIfNecessary();
                return ((r_files_download)(this.results[1]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void WSVC_FILES_DOWNLOAD_COMPCompletedEventHandler(object sender, WSVC_FILES_DOWNLOAD_COMPCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class WSVC_FILES_DOWNLOAD_COMPCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal WSVC_FILES_DOWNLOAD_COMPCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
        
        public r_files_download_comp wsvc_return {
            get {
                this.RaiseExceptionIfNecessary();
                return ((r_files_download_comp)(this.results[1]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void WSVC_FILES_ATTRCompletedEventHandler(object sender, WSVC_FILES_ATTRCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class WSVC_FILES_ATTRCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal WSVC_FILES_ATTRCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
        
        public r_files_attr wsvc_return {
            get {
                this.RaiseExceptionIfNecessary();
                return ((r_files_attr)(this.results[1]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void WSVC_FILES_ATTR_FTYPECompletedEventHandler(object sender, WSVC_FILES_ATTR_FTYPECompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class WSVC_FILES_ATTR_FTYPECompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal WSVC_FILES_ATTR_FTYPECompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
        
        public r_files_attr wsvc_return {
            get {
                this.RaiseExceptionIfNecessary();
                return ((r_files_attr)(this.results[1]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void WSVC_FILES_ATTR_FTYPE_BATCHCompletedEventHandler(object sender, WSVC_FILES_ATTR_FTYPE_BATCHCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class WSVC_FILES_ATTR_FTYPE_BATCHCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal WSVC_FILES_ATTR_FTYPE_BATCHCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
        
        public r_files_attr wsvc_return {
            get {
                this.RaiseExceptionIfNecessary();
                return ((r_files_attr)(this.results[1]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void WSVC_FILES_DELECompletedEventHandler(object sender, WSVC_FILES_DELECompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class WSVC_FILES_DELECompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal WSVC_FILES_DELECompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
        
        public r_files_dele wsvc_return {
            get {
                this.RaiseExceptionIfNecessary();
                return ((r_files_dele)(this.results[1]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void WSVC_FILES_DELE_BATCHCompletedEventHandler(object sender, WSVC_FILES_DELE_BATCHCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class WSVC_FILES_DELE_BATCHCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal WSVC_FILES_DELE_BATCHCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
        
        public r_files_dele wsvc_return {
            get {
                this.RaiseExceptionIfNecessary();
                return ((r_files_dele)(this.results[1]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void WSVC_SHAREFILE_CHECKCompletedEventHandler(object sender, WSVC_SHAREFILE_CHECKCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class WSVC_SHAREFILE_CHECKCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal WSVC_SHAREFILE_CHECKCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
        
        public r_sharefile_check wsvc_return {
            get {
                this.RaiseExceptionIfNecessary();
                return ((r_sharefile_check)(this.results[1]));
            }
        }
    }
}
