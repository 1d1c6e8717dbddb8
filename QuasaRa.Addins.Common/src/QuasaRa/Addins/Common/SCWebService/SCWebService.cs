namespace QuasaRa.Addins.Common.SCWebService {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Data;
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="SCWebServiceSoap", Namespace="http://www.QuasaRa.net/WebServices")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WS_DataElement))]
    public class SCWebService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public SCWebService() {
            this.Url = "http://localhost/SCWebService/SCWebService.asmx";
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.QuasaRa.net/WebServices/SendEmail", RequestNamespace="http://www.QuasaRa.net/WebServices", ResponseNamespace="http://www.QuasaRa.net/WebServices", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SendEmail(string password) {
            this.Invoke("SendEmail", new object[] {
                        password});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSendEmail(string password, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SendEmail", new object[] {
                        password}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndSendEmail(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.QuasaRa.net/WebServices/GetUserWithCredentials", RequestNamespace="http://www.QuasaRa.net/WebServices", ResponseNamespace="http://www.QuasaRa.net/WebServices", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WS_User GetUserWithCredentials(string emailAddress, string password) {
            object[] results = this.Invoke("GetUserWithCredentials", new object[] {
                        emailAddress,
                        password});
            return ((WS_User)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetUserWithCredentials(string emailAddress, string password, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetUserWithCredentials", new object[] {
                        emailAddress,
                        password}, callback, asyncState);
        }
        
        /// <remarks/>
        public WS_User EndGetUserWithCredentials(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WS_User)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.QuasaRa.net/WebServices/GetActiveUsers", RequestNamespace="http://www.QuasaRa.net/WebServices", ResponseNamespace="http://www.QuasaRa.net/WebServices", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetActiveUsers(WS_User user) {
            object[] results = this.Invoke("GetActiveUsers", new object[] {
                        user});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetActiveUsers(WS_User user, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetActiveUsers", new object[] {
                        user}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetActiveUsers(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.QuasaRa.net/WebServices/GetUserHistory", RequestNamespace="http://www.QuasaRa.net/WebServices", ResponseNamespace="http://www.QuasaRa.net/WebServices", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetUserHistory(WS_User user) {
            object[] results = this.Invoke("GetUserHistory", new object[] {
                        user});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetUserHistory(WS_User user, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetUserHistory", new object[] {
                        user}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetUserHistory(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.QuasaRa.net/WebServices/GetUserPreferences", RequestNamespace="http://www.QuasaRa.net/WebServices", ResponseNamespace="http://www.QuasaRa.net/WebServices", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetUserPreferences(WS_User user) {
            object[] results = this.Invoke("GetUserPreferences", new object[] {
                        user});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetUserPreferences(WS_User user, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetUserPreferences", new object[] {
                        user}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetUserPreferences(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.QuasaRa.net/WebServices/GetUserPrivilegesDS", RequestNamespace="http://www.QuasaRa.net/WebServices", ResponseNamespace="http://www.QuasaRa.net/WebServices", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetUserPrivilegesDS(WS_User user) {
            object[] results = this.Invoke("GetUserPrivilegesDS", new object[] {
                        user});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetUserPrivilegesDS(WS_User user, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetUserPrivilegesDS", new object[] {
                        user}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetUserPrivilegesDS(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.QuasaRa.net/WebServices/GetUserPrivileges", RequestNamespace="http://www.QuasaRa.net/WebServices", ResponseNamespace="http://www.QuasaRa.net/WebServices", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SCPrivileges[] GetUserPrivileges(string username, string password) {
            object[] results = this.Invoke("GetUserPrivileges", new object[] {
                        username,
                        password});
            return ((SCPrivileges[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetUserPrivileges(string username, string password, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetUserPrivileges", new object[] {
                        username,
                        password}, callback, asyncState);
        }
        
        /// <remarks/>
        public SCPrivileges[] EndGetUserPrivileges(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SCPrivileges[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.QuasaRa.net/WebServices/GetUserProfile", RequestNamespace="http://www.QuasaRa.net/WebServices", ResponseNamespace="http://www.QuasaRa.net/WebServices", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetUserProfile(WS_User user) {
            object[] results = this.Invoke("GetUserProfile", new object[] {
                        user});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetUserProfile(WS_User user, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetUserProfile", new object[] {
                        user}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetUserProfile(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.QuasaRa.net/WebServices/GetCategories", RequestNamespace="http://www.QuasaRa.net/WebServices", ResponseNamespace="http://www.QuasaRa.net/WebServices", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetCategories(WS_User user) {
            object[] results = this.Invoke("GetCategories", new object[] {
                        user});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetCategories(WS_User user, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetCategories", new object[] {
                        user}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetCategories(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.QuasaRa.net/WebServices/AssignCategories", RequestNamespace="http://www.QuasaRa.net/WebServices", ResponseNamespace="http://www.QuasaRa.net/WebServices", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void AssignCategories(WS_User user, string itemType, string assignmentType, string[] items, string[] categories) {
            this.Invoke("AssignCategories", new object[] {
                        user,
                        itemType,
                        assignmentType,
                        items,
                        categories});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginAssignCategories(WS_User user, string itemType, string assignmentType, string[] items, string[] categories, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AssignCategories", new object[] {
                        user,
                        itemType,
                        assignmentType,
                        items,
                        categories}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndAssignCategories(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.QuasaRa.net/WebServices/ChangeTaskComplete", RequestNamespace="http://www.QuasaRa.net/WebServices", ResponseNamespace="http://www.QuasaRa.net/WebServices", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ChangeTaskComplete(WS_User user, string[] items, string newCompleteId) {
            this.Invoke("ChangeTaskComplete", new object[] {
                        user,
                        items,
                        newCompleteId});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginChangeTaskComplete(WS_User user, string[] items, string newCompleteId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ChangeTaskComplete", new object[] {
                        user,
                        items,
                        newCompleteId}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndChangeTaskComplete(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.QuasaRa.net/WebServices/ChangeTaskDueDate", RequestNamespace="http://www.QuasaRa.net/WebServices", ResponseNamespace="http://www.QuasaRa.net/WebServices", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ChangeTaskDueDate(WS_User user, string[] items, string newDueDate) {
            this.Invoke("ChangeTaskDueDate", new object[] {
                        user,
                        items,
                        newDueDate});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginChangeTaskDueDate(WS_User user, string[] items, string newDueDate, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ChangeTaskDueDate", new object[] {
                        user,
                        items,
                        newDueDate}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndChangeTaskDueDate(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.QuasaRa.net/WebServices/ChangeStatus", RequestNamespace="http://www.QuasaRa.net/WebServices", ResponseNamespace="http://www.QuasaRa.net/WebServices", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ChangeStatus(WS_User user, string itemType, string[] items, string newStatusId) {
            this.Invoke("ChangeStatus", new object[] {
                        user,
                        itemType,
                        items,
                        newStatusId});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginChangeStatus(WS_User user, string itemType, string[] items, string newStatusId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ChangeStatus", new object[] {
                        user,
                        itemType,
                        items,
                        newStatusId}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndChangeStatus(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.QuasaRa.net/WebServices/MassChange", RequestNamespace="http://www.QuasaRa.net/WebServices", ResponseNamespace="http://www.QuasaRa.net/WebServices", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void MassChange(WS_User user, string[] items, string changeType, string itemType, string newValue) {
            this.Invoke("MassChange", new object[] {
                        user,
                        items,
                        changeType,
                        itemType,
                        newValue});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginMassChange(WS_User user, string[] items, string changeType, string itemType, string newValue, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("MassChange", new object[] {
                        user,
                        items,
                        changeType,
                        itemType,
                        newValue}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndMassChange(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.QuasaRa.net/WebServices/GetGlobalItems", RequestNamespace="http://www.QuasaRa.net/WebServices", ResponseNamespace="http://www.QuasaRa.net/WebServices", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetGlobalItems(WS_User user, bool showMine, bool showActive, string searchText, int enteredWindow, int touchedWindow) {
            object[] results = this.Invoke("GetGlobalItems", new object[] {
                        user,
                        showMine,
                        showActive,
                        searchText,
                        enteredWindow,
                        touchedWindow});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetGlobalItems(WS_User user, bool showMine, bool showActive, string searchText, int enteredWindow, int touchedWindow, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetGlobalItems", new object[] {
                        user,
                        showMine,
                        showActive,
                        searchText,
                        enteredWindow,
                        touchedWindow}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetGlobalItems(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.QuasaRa.net/WebServices/GetGlobalEmailAddresses", RequestNamespace="http://www.QuasaRa.net/WebServices", ResponseNamespace="http://www.QuasaRa.net/WebServices", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetGlobalEmailAddresses(WS_User user, bool showMine, bool showActive, string searchText, int enteredWindow, int touchedWindow) {
            object[] results = this.Invoke("GetGlobalEmailAddresses", new object[] {
                        user,
                        showMine,
                        showActive,
                        searchText,
                        enteredWindow,
                        touchedWindow});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetGlobalEmailAddresses(WS_User user, bool showMine, bool showActive, string searchText, int enteredWindow, int touchedWindow, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetGlobalEmailAddresses", new object[] {
                        user,
                        showMine,
                        showActive,
                        searchText,
                        enteredWindow,
                        touchedWindow}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetGlobalEmailAddresses(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.QuasaRa.net/WebServices/GetAccounts", RequestNamespace="http://www.QuasaRa.net/WebServices", ResponseNamespace="http://www.QuasaRa.net/WebServices", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetAccounts(WS_User user, bool showMine, bool showActive, string searchText, int enteredWindow, int touchedWindow) {
            object[] results = this.Invoke("GetAccounts", new object[] {
                        user,
                        showMine,
                        showActive,
                        searchText,
                        enteredWindow,
                        touchedWindow});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetAccounts(WS_User user, bool showMine, bool showActive, string searchText, int enteredWindow, int touchedWindow, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAccounts", new object[] {
                        user,
                        showMine,
                        showActive,
                        searchText,
                        enteredWindow,
                        touchedWindow}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetAccounts(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.QuasaRa.net/WebServices/GetAccountById", RequestNamespace="http://www.QuasaRa.net/WebServices", ResponseNamespace="http://www.QuasaRa.net/WebServices", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WS_Account GetAccountById(WS_User user, int accountID) {
            object[] results = this.Invoke("GetAccountById", new object[] {
                        user,
                        accountID});
            return ((WS_Account)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetAccountById(WS_User user, int accountID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAccountById", new object[] {
                        user,
                        accountID}, callback, asyncState);
        }
        
        /// <remarks/>
        public WS_Account EndGetAccountById(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WS_Account)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.QuasaRa.net/WebServices/DeleteMultipleItems", RequestNamespace="http://www.QuasaRa.net/WebServices", ResponseNamespace="http://www.QuasaRa.net/WebServices", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteMultipleItems(WS_User user, string itemType, string[] itemIds) {
            this.Invoke("DeleteMultipleItems", new object[] {
                        user,
                        itemType,
                        itemIds});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginDeleteMultipleItems(WS_User user, string itemType, string[] itemIds, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteMultipleItems", new object[] {
                        user,
                        itemType,
                        itemIds}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndDeleteMultipleItems(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.QuasaRa.net/WebServices/DeleteAccount", RequestNamespace="http://www.QuasaRa.net/WebServices", ResponseNamespace="http://www.QuasaRa.net/WebServices", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteAccount(WS_User user, int accountId) {
            this.Invoke("DeleteAccount", new object[] {
                        user,
                        accountId});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginDeleteAccount(WS_User user, int accountId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteAccount", new object[] {
                        user,
                        accountId}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndDeleteAccount(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.QuasaRa.net/WebServices/SearchAccount", RequestNamespace="http://www.QuasaRa.net/WebServices", ResponseNamespace="http://www.QuasaRa.net/WebServices", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet SearchAccount(WS_User user, string searchText) {
            object[] results = this.Invoke("SearchAccount", new object[] {
                        user,
                        searchText});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSearchAccount(WS_User user, string searchText, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SearchAccount", new object[] {
                        user,
                        searchText}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndSearchAccount(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.QuasaRa.net/WebServices/InsertContact", RequestNamespace="http://www.QuasaRa.net/WebServices", ResponseNamespace="http://www.QuasaRa.net/WebServices", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int InsertContact(WS_User user, WS_Contact contact) {
            object[] results = this.Invoke("InsertContact", new object[] {
                        user,
                        contact});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginInsertContact(WS_User user, WS_Contact contact, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("InsertContact", new object[] {
                        user,
                        contact}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndInsertContact(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.QuasaRa.net/WebServices/DeleteContact", RequestNamespace="http://www.QuasaRa.net/WebServices", ResponseNamespace="http://www.QuasaRa.net/WebServices", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteContact(WS_User user, int contactID) {
            this.Invoke("DeleteContact", new object[] {
                        user,
                        contactID});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginDeleteContact(WS_User user, int contactID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteContact", new object[] {
                        user,
                        contactID}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndDeleteContact(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.QuasaRa.net/WebServices/GetContacts", RequestNamespace="http://www.QuasaRa.net/WebServices", ResponseNamespace="http://www.QuasaRa.net/WebServices", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetContacts(WS_User user, bool showMine, bool showActive, string searchText, int enteredWindow, int touchedWindow) {
            object[] results = this.Invoke("GetContacts", new object[] {
                        user,
                        showMine,
                        showActive,
                        searchText,
                        enteredWindow,
                        touchedWindow});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetContacts(WS_User user, bool showMine, bool showActive, string searchText, int enteredWindow, int touchedWindow, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetContacts", new object[] {
                        user,
                        showMine,
                        showActive,
                        searchText,
                        enteredWindow,
                        touchedWindow}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetContacts(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.QuasaRa.net/WebServices/GetContactById", RequestNamespace="http://www.QuasaRa.net/WebServices", ResponseNamespace="http://www.QuasaRa.net/WebServices", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WS_Contact GetContactById(WS_User user, int contactID) {
            object[] results = this.Invoke("GetContactById", new object[] {
                        user,
                        contactID});
            return ((WS_Contact)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetContactById(WS_User user, int contactID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetContactById", new object[] {
                        user,
                        contactID}, callback, asyncState);
        }
        
        /// <remarks/>
        public WS_Contact EndGetContactById(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WS_Contact)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.QuasaRa.net/WebServices/GetContactByOutlookId", RequestNamespace="http://www.QuasaRa.net/WebServices", ResponseNamespace="http://www.QuasaRa.net/WebServices", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WS_Contact GetContactByOutlookId(WS_User user, string outlookId) {
            object[] results = this.Invoke("GetContactByOutlookId", new object[] {
                        user,
                        outlookId});
            return ((WS_Contact)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetContactByOutlookId(WS_User user, string outlookId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetContactByOutlookId", new object[] {
                        user,
                        outlookId}, callback, asyncState);
        }
        
        /// <remarks/>
        public WS_Contact EndGetContactByOutlookId(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WS_Contact)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.QuasaRa.net/WebServices/SearchContact", RequestNamespace="http://www.QuasaRa.net/WebServices", ResponseNamespace="http://www.QuasaRa.net/WebServices", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet SearchContact(WS_User user, string searchText) {
            object[] results = this.Invoke("SearchContact", new object[] {
                        user,
                        searchText});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSearchContact(WS_User user, string searchText, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SearchContact", new object[] {
                        user,
                        searchText}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndSearchContact(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.QuasaRa.net/WebServices/DeleteProject", RequestNamespace="http://www.QuasaRa.net/WebServices", ResponseNamespace="http://www.QuasaRa.net/WebServices", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteProject(WS_User user, int projectId) {
            this.Invoke("DeleteProject", new object[] {
                        user,
                        projectId});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginDeleteProject(WS_User user, int projectId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteProject", new object[] {
                        user,
                        projectId}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndDeleteProject(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.QuasaRa.net/WebServices/GetProjects", RequestNamespace="http://www.QuasaRa.net/WebServices", ResponseNamespace="http://www.QuasaRa.net/WebServices", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetProjects(WS_User user, bool showMine, bool showActive, string searchText, int enteredWindow, int touchedWindow, string startDate, string endDate) {
            object[] results = this.Invoke("GetProjects", new object[] {
                        user,
                        showMine,
                        showActive,
                        searchText,
                        enteredWindow,
                        touchedWindow,
                        startDate,
                        endDate});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetProjects(WS_User user, bool showMine, bool showActive, string searchText, int enteredWindow, int touchedWindow, string startDate, string endDate, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetProjects", new object[] {
                        user,
                        showMine,
                        showActive,
                        searchText,
                        enteredWindow,
                        touchedWindow,
                        startDate,
                        endDate}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetProjects(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.QuasaRa.net/WebServices/GetTopProjects", RequestNamespace="http://www.QuasaRa.net/WebServices", ResponseNamespace="http://www.QuasaRa.net/WebServices", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetTopProjects(WS_User user, bool showMine, bool showActive, string searchText, int enteredWindow, int touchedWindow, string startDate, string endDate) {
            object[] results = this.Invoke("GetTopProjects", new object[] {
                        user,
                        showMine,
                        showActive,
                        searchText,
                        enteredWindow,
                        touchedWindow,
                        startDate,
                        endDate});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetTopProjects(WS_User user, bool showMine, bool showActive, string searchText, int enteredWindow, int touchedWindow, string startDate, string endDate, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetTopProjects", new object[] {
                        user,
                        showMine,
                        showActive,
                        searchText,
                        enteredWindow,
                        touchedWindow,
                        startDate,
                        endDate}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetTopProjects(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.QuasaRa.net/WebServices/SearchProject", RequestNamespace="http://www.QuasaRa.net/WebServices", ResponseNamespace="http://www.QuasaRa.net/WebServices", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet SearchProject(WS_User user, string searchText) {
            object[] results = this.Invoke("SearchProject", new object[] {
                        user,
                        searchText});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSearchProject(WS_User user, string searchText, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SearchProject", new object[] {
                        user,
                        searchText}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndSearchProject(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.QuasaRa.net/WebServices/DeleteOrder", RequestNamespace="http://www.QuasaRa.net/WebServices", ResponseNamespace="http://www.QuasaRa.net/WebServices", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteOrder(WS_User user, int opportunityId) {
            this.Invoke("DeleteOrder", new object[] {
                        user,
                        opportunityId});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginDeleteOrder(WS_User user, int opportunityId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteOrder", new object[] {
                        user,
                        opportunityId}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndDeleteOrder(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.QuasaRa.net/WebServices/GetOrders", RequestNamespace="http://www.QuasaRa.net/WebServices", ResponseNamespace="http://www.QuasaRa.net/WebServices", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetOrders(WS_User user, bool showMine, bool showActive, string searchText, int enteredWindow, int touchedWindow, string startDate, string endDate) {
            object[] results = this.Invoke("GetOrders", new object[] {
                        user,
                        showMine,
                        showActive,
                        searchText,
                        enteredWindow,
                        touchedWindow,
                        startDate,
                        endDate});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetOrders(WS_User user, bool showMine, bool showActive, string searchText, int enteredWindow, int touchedWindow, string startDate, string endDate, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetOrders", new object[] {
                        user,
                        showMine,
                        showActive,
                        searchText,
                        enteredWindow,
                        touchedWindow,
                        startDate,
                        endDate}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetOrders(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.QuasaRa.net/WebServices/GetTopOrders", RequestNamespace="http://www.QuasaRa.net/WebServices", ResponseNamespace="http://www.QuasaRa.net/WebServices", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetTopOrders(WS_User user, bool showMine, bool showActive, string startDate, string endDate) {
            object[] results = this.Invoke("GetTopOrders", new object[] {
                        user,
                        showMine,
                        showActive,
                        startDate,
                        endDate});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetTopOrders(WS_User user, bool showMine, bool showActive, string startDate, string endDate, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetTopOrders", new object[] {
                        user,
                        showMine,
                        showActive,
                        startDate,
                        endDate}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetTopOrders(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.QuasaRa.net/WebServices/SearchOrder", RequestNamespace="http://www.QuasaRa.net/WebServices", ResponseNamespace="http://www.QuasaRa.net/WebServices", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet SearchOrder(WS_User user, string searchText) {
            object[] results = this.Invoke("SearchOrder", new object[] {
                        user,
                        searchText});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSearchOrder(WS_User user, string searchText, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SearchOrder", new object[] {
                        user,
                        searchText}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndSearchOrder(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.QuasaRa.net/WebServices/DeleteOpportunity", RequestNamespace="http://www.QuasaRa.net/WebServices", ResponseNamespace="http://www.QuasaRa.net/WebServices", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteOpportunity(WS_User user, int opportunityId) {
            this.Invoke("DeleteOpportunity", new object[] {
                        user,
                        opportunityId});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginDeleteOpportunity(WS_User user, int opportunityId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteOpportunity", new object[] {
                        user,
                        opportunityId}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndDeleteOpportunity(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.QuasaRa.net/WebServices/GetOpportunities", RequestNamespace="http://www.QuasaRa.net/WebServices", ResponseNamespace="http://www.QuasaRa.net/WebServices", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetOpportunities(WS_User user, bool showMine, bool showActive, bool omitZeroChecked, string searchText, int enteredWindow, int touchedWindow, string startDate, string endDate) {
            object[] results = this.Invoke("GetOpportunities", new object[] {
                        user,
                        showMine,
                        showActive,
                        omitZeroChecked,
                        searchText,
                        enteredWindow,
                        touchedWindow,
                        startDate,
                        endDate});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetOpportunities(WS_User user, bool showMine, bool showActive, bool omitZeroChecked, string searchText, int enteredWindow, int touchedWindow, string startDate, string endDate, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetOpportunities", new object[] {
                        user,
                        showMine,
                        showActive,
                        omitZeroChecked,
                        searchText,
                        enteredWindow,
                        touchedWindow,
                        startDate,
                        endDate}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetOpportunities(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.QuasaRa.net/WebServices/GetTopOpportunities", RequestNamespace="http://www.QuasaRa.net/WebServices", ResponseNamespace="http://www.QuasaRa.net/WebServices", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetTopOpportunities(WS_User user, bool showMine, bool showActive, bool omitZeroChecked, string searchText, int enteredWindow, int touchedWindow, string startDate, string endDate) {
            object[] results = this.Invoke("GetTopOpportunities", new object[] {
                        user,
                        showMine,
                        showActive,
                        omitZeroChecked,
                        searchText,
                        enteredWindow,
                        touchedWindow,
                        startDate,
                        endDate});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetTopOpportunities(WS_User user, bool showMine, bool showActive, bool omitZeroChecked, string searchText, int enteredWindow, int touchedWindow, string startDate, string endDate, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetTopOpportunities", new object[] {
                        user,
                        showMine,
                        showActive,
                        omitZeroChecked,
                        searchText,
                        enteredWindow,
                        touchedWindow,
                        startDate,
                        endDate}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetTopOpportunities(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.QuasaRa.net/WebServices/SearchOpportunities", RequestNamespace="http://www.QuasaRa.net/WebServices", ResponseNamespace="http://www.QuasaRa.net/WebServices", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet SearchOpportunities(WS_User user, string searchText) {
            object[] results = this.Invoke("SearchOpportunities", new object[] {
                        user,
                        searchText});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSearchOpportunities(WS_User user, string searchText, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SearchOpportunities", new object[] {
                        user,
                        searchText}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndSearchOpportunities(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.QuasaRa.net/WebServices/DeleteTask", RequestNamespace="http://www.QuasaRa.net/WebServices", ResponseNamespace="http://www.QuasaRa.net/WebServices", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteTask(WS_User user, int taskID) {
            this.Invoke("DeleteTask", new object[] {
                        user,
                        taskID});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginDeleteTask(WS_User user, int taskID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteTask", new object[] {
                        user,
                        taskID}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndDeleteTask(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.QuasaRa.net/WebServices/GetTasks", RequestNamespace="http://www.QuasaRa.net/WebServices", ResponseNamespace="http://www.QuasaRa.net/WebServices", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetTasks(WS_User user, bool showInComplete, int enteredWindow) {
            object[] results = this.Invoke("GetTasks", new object[] {
                        user,
                        showInComplete,
                        enteredWindow});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetTasks(WS_User user, bool showInComplete, int enteredWindow, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetTasks", new object[] {
                        user,
                        showInComplete,
                        enteredWindow}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetTasks(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.QuasaRa.net/WebServices/GetOverDueTasks", RequestNamespace="http://www.QuasaRa.net/WebServices", ResponseNamespace="http://www.QuasaRa.net/WebServices", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetOverDueTasks(WS_User user, bool showInComplete) {
            object[] results = this.Invoke("GetOverDueTasks", new object[] {
                        user,
                        showInComplete});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetOverDueTasks(WS_User user, bool showInComplete, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetOverDueTasks", new object[] {
                        user,
                        showInComplete}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetOverDueTasks(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.QuasaRa.net/WebServices/InsertTask", RequestNamespace="http://www.QuasaRa.net/WebServices", ResponseNamespace="http://www.QuasaRa.net/WebServices", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int InsertTask(WS_User user, WS_Task task) {
            object[] results = this.Invoke("InsertTask", new object[] {
                        user,
                        task});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginInsertTask(WS_User user, WS_Task task, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("InsertTask", new object[] {
                        user,
                        task}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndInsertTask(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.QuasaRa.net/WebServices/GetTaskById", RequestNamespace="http://www.QuasaRa.net/WebServices", ResponseNamespace="http://www.QuasaRa.net/WebServices", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WS_Task GetTaskById(WS_User user, int taskId) {
            object[] results = this.Invoke("GetTaskById", new object[] {
                        user,
                        taskId});
            return ((WS_Task)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetTaskById(WS_User user, int taskId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetTaskById", new object[] {
                        user,
                        taskId}, callback, asyncState);
        }
        
        /// <remarks/>
        public WS_Task EndGetTaskById(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WS_Task)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.QuasaRa.net/WebServices/GetTaskAssignees", RequestNamespace="http://www.QuasaRa.net/WebServices", ResponseNamespace="http://www.QuasaRa.net/WebServices", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetTaskAssignees(WS_User user, int task_id) {
            object[] results = this.Invoke("GetTaskAssignees", new object[] {
                        user,
                        task_id});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetTaskAssignees(WS_User user, int task_id, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetTaskAssignees", new object[] {
                        user,
                        task_id}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetTaskAssignees(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.QuasaRa.net/WebServices/DeleteEvent", RequestNamespace="http://www.QuasaRa.net/WebServices", ResponseNamespace="http://www.QuasaRa.net/WebServices", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteEvent(WS_User user, int eventID) {
            this.Invoke("DeleteEvent", new object[] {
                        user,
                        eventID});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginDeleteEvent(WS_User user, int eventID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteEvent", new object[] {
                        user,
                        eventID}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndDeleteEvent(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.QuasaRa.net/WebServices/GetUserEvents", RequestNamespace="http://www.QuasaRa.net/WebServices", ResponseNamespace="http://www.QuasaRa.net/WebServices", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetUserEvents(WS_User user) {
            object[] results = this.Invoke("GetUserEvents", new object[] {
                        user});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetUserEvents(WS_User user, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetUserEvents", new object[] {
                        user}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetUserEvents(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.QuasaRa.net/WebServices/InsertEvent", RequestNamespace="http://www.QuasaRa.net/WebServices", ResponseNamespace="http://www.QuasaRa.net/WebServices", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int InsertEvent(WS_User user, WS_Event appointment) {
            object[] results = this.Invoke("InsertEvent", new object[] {
                        user,
                        appointment});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginInsertEvent(WS_User user, WS_Event appointment, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("InsertEvent", new object[] {
                        user,
                        appointment}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndInsertEvent(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.QuasaRa.net/WebServices/GetEventAttendee", RequestNamespace="http://www.QuasaRa.net/WebServices", ResponseNamespace="http://www.QuasaRa.net/WebServices", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetEventAttendee(WS_User user, int event_id) {
            object[] results = this.Invoke("GetEventAttendee", new object[] {
                        user,
                        event_id});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetEventAttendee(WS_User user, int event_id, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetEventAttendee", new object[] {
                        user,
                        event_id}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetEventAttendee(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.QuasaRa.net/WebServices/GetEventById", RequestNamespace="http://www.QuasaRa.net/WebServices", ResponseNamespace="http://www.QuasaRa.net/WebServices", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WS_Event GetEventById(WS_User user, int eventId) {
            object[] results = this.Invoke("GetEventById", new object[] {
                        user,
                        eventId});
            return ((WS_Event)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetEventById(WS_User user, int eventId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetEventById", new object[] {
                        user,
                        eventId}, callback, asyncState);
        }
        
        /// <remarks/>
        public WS_Event EndGetEventById(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WS_Event)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.QuasaRa.net/WebServices/InsertMail", RequestNamespace="http://www.QuasaRa.net/WebServices", ResponseNamespace="http://www.QuasaRa.net/WebServices", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int InsertMail(WS_User user, WS_Mail mail, System.Data.DataSet dsItems) {
            object[] results = this.Invoke("InsertMail", new object[] {
                        user,
                        mail,
                        dsItems});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginInsertMail(WS_User user, WS_Mail mail, System.Data.DataSet dsItems, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("InsertMail", new object[] {
                        user,
                        mail,
                        dsItems}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndInsertMail(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.QuasaRa.net/WebServices/GetEmailTypeId", RequestNamespace="http://www.QuasaRa.net/WebServices", ResponseNamespace="http://www.QuasaRa.net/WebServices", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetEmailTypeId(WS_User user, string typeName) {
            object[] results = this.Invoke("GetEmailTypeId", new object[] {
                        user,
                        typeName});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetEmailTypeId(WS_User user, string typeName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetEmailTypeId", new object[] {
                        user,
                        typeName}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndGetEmailTypeId(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.QuasaRa.net/WebServices/GetListItems", RequestNamespace="http://www.QuasaRa.net/WebServices", ResponseNamespace="http://www.QuasaRa.net/WebServices", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetListItems(WS_User user, string whichList) {
            object[] results = this.Invoke("GetListItems", new object[] {
                        user,
                        whichList});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetListItems(WS_User user, string whichList, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetListItems", new object[] {
                        user,
                        whichList}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetListItems(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.QuasaRa.net/WebServices/GetOpportunityStatus", RequestNamespace="http://www.QuasaRa.net/WebServices", ResponseNamespace="http://www.QuasaRa.net/WebServices", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetOpportunityStatus(WS_User user) {
            object[] results = this.Invoke("GetOpportunityStatus", new object[] {
                        user});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetOpportunityStatus(WS_User user, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetOpportunityStatus", new object[] {
                        user}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetOpportunityStatus(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.QuasaRa.net/WebServices/GetOrderStatus", RequestNamespace="http://www.QuasaRa.net/WebServices", ResponseNamespace="http://www.QuasaRa.net/WebServices", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetOrderStatus(WS_User user) {
            object[] results = this.Invoke("GetOrderStatus", new object[] {
                        user});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetOrderStatus(WS_User user, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetOrderStatus", new object[] {
                        user}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetOrderStatus(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.QuasaRa.net/WebServices/GetEntityTypes", RequestNamespace="http://www.QuasaRa.net/WebServices", ResponseNamespace="http://www.QuasaRa.net/WebServices", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetEntityTypes(WS_User user) {
            object[] results = this.Invoke("GetEntityTypes", new object[] {
                        user});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetEntityTypes(WS_User user, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetEntityTypes", new object[] {
                        user}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetEntityTypes(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.QuasaRa.net/WebServices/GetActiveHost", RequestNamespace="http://www.QuasaRa.net/WebServices", ResponseNamespace="http://www.QuasaRa.net/WebServices", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WS_Host GetActiveHost(WS_User user) {
            object[] results = this.Invoke("GetActiveHost", new object[] {
                        user});
            return ((WS_Host)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetActiveHost(WS_User user, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetActiveHost", new object[] {
                        user}, callback, asyncState);
        }
        
        /// <remarks/>
        public WS_Host EndGetActiveHost(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WS_Host)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.QuasaRa.net/WebServices/GetDocumentById", RequestNamespace="http://www.QuasaRa.net/WebServices", ResponseNamespace="http://www.QuasaRa.net/WebServices", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WS_Document GetDocumentById(WS_User user, int documentID) {
            object[] results = this.Invoke("GetDocumentById", new object[] {
                        user,
                        documentID});
            return ((WS_Document)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetDocumentById(WS_User user, int documentID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetDocumentById", new object[] {
                        user,
                        documentID}, callback, asyncState);
        }
        
        /// <remarks/>
        public WS_Document EndGetDocumentById(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WS_Document)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.QuasaRa.net/WebServices/GetZippedTemplate", RequestNamespace="http://www.QuasaRa.net/WebServices", ResponseNamespace="http://www.QuasaRa.net/WebServices", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetZippedTemplate(WS_User user, int docId, out int len, out string templateFileName) {
            object[] results = this.Invoke("GetZippedTemplate", new object[] {
                        user,
                        docId});
            len = ((int)(results[1]));
            templateFileName = ((string)(results[2]));
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetZippedTemplate(WS_User user, int docId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetZippedTemplate", new object[] {
                        user,
                        docId}, callback, asyncState);
        }
        
        /// <remarks/>
        public byte[] EndGetZippedTemplate(System.IAsyncResult asyncResult, out int len, out string templateFileName) {
            object[] results = this.EndInvoke(asyncResult);
            len = ((int)(results[1]));
            templateFileName = ((string)(results[2]));
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.QuasaRa.net/WebServices/GetSystemConstants", RequestNamespace="http://www.QuasaRa.net/WebServices", ResponseNamespace="http://www.QuasaRa.net/WebServices", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] GetSystemConstants(string[] arrConstants) {
            object[] results = this.Invoke("GetSystemConstants", new object[] {
                        arrConstants});
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetSystemConstants(string[] arrConstants, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetSystemConstants", new object[] {
                        arrConstants}, callback, asyncState);
        }
        
        /// <remarks/>
        public string[] EndGetSystemConstants(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.QuasaRa.net/WebServices/UpdateEntityLastTouchedDate", RequestNamespace="http://www.QuasaRa.net/WebServices", ResponseNamespace="http://www.QuasaRa.net/WebServices", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateEntityLastTouchedDate(WS_User user, string itemType, int entityId) {
            this.Invoke("UpdateEntityLastTouchedDate", new object[] {
                        user,
                        itemType,
                        entityId});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUpdateEntityLastTouchedDate(WS_User user, string itemType, int entityId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateEntityLastTouchedDate", new object[] {
                        user,
                        itemType,
                        entityId}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndUpdateEntityLastTouchedDate(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.QuasaRa.net/WebServices/GetDocumentList", RequestNamespace="http://www.QuasaRa.net/WebServices", ResponseNamespace="http://www.QuasaRa.net/WebServices", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetDocumentList(WS_User user, string documentType) {
            object[] results = this.Invoke("GetDocumentList", new object[] {
                        user,
                        documentType});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetDocumentList(WS_User user, string documentType, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetDocumentList", new object[] {
                        user,
                        documentType}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetDocumentList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.QuasaRa.net/WebServices/LogToolbarCommand", RequestNamespace="http://www.QuasaRa.net/WebServices", ResponseNamespace="http://www.QuasaRa.net/WebServices", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void LogToolbarCommand(WS_User user, string productName, string productVersion, string commandName, int officeAppVersion) {
            this.Invoke("LogToolbarCommand", new object[] {
                        user,
                        productName,
                        productVersion,
                        commandName,
                        officeAppVersion});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginLogToolbarCommand(WS_User user, string productName, string productVersion, string commandName, int officeAppVersion, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("LogToolbarCommand", new object[] {
                        user,
                        productName,
                        productVersion,
                        commandName,
                        officeAppVersion}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndLogToolbarCommand(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.QuasaRa.net/WebServices/GetOrganizationForMerge", RequestNamespace="http://www.QuasaRa.net/WebServices", ResponseNamespace="http://www.QuasaRa.net/WebServices", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WS_Organization GetOrganizationForMerge(WS_User user, int orgID) {
            object[] results = this.Invoke("GetOrganizationForMerge", new object[] {
                        user,
                        orgID});
            return ((WS_Organization)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetOrganizationForMerge(WS_User user, int orgID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetOrganizationForMerge", new object[] {
                        user,
                        orgID}, callback, asyncState);
        }
        
        /// <remarks/>
        public WS_Organization EndGetOrganizationForMerge(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WS_Organization)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.QuasaRa.net/WebServices/GetUserForMerge", RequestNamespace="http://www.QuasaRa.net/WebServices", ResponseNamespace="http://www.QuasaRa.net/WebServices", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WS_User_Merge GetUserForMerge(WS_User user) {
            object[] results = this.Invoke("GetUserForMerge", new object[] {
                        user});
            return ((WS_User_Merge)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetUserForMerge(WS_User user, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetUserForMerge", new object[] {
                        user}, callback, asyncState);
        }
        
        /// <remarks/>
        public WS_User_Merge EndGetUserForMerge(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WS_User_Merge)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.QuasaRa.net/WebServices/GetAccountForMerge", RequestNamespace="http://www.QuasaRa.net/WebServices", ResponseNamespace="http://www.QuasaRa.net/WebServices", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WS_Account GetAccountForMerge(WS_User user, int accountID) {
            object[] results = this.Invoke("GetAccountForMerge", new object[] {
                        user,
                        accountID});
            return ((WS_Account)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetAccountForMerge(WS_User user, int accountID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAccountForMerge", new object[] {
                        user,
                        accountID}, callback, asyncState);
        }
        
        /// <remarks/>
        public WS_Account EndGetAccountForMerge(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WS_Account)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.QuasaRa.net/WebServices/GetContactForMerge", RequestNamespace="http://www.QuasaRa.net/WebServices", ResponseNamespace="http://www.QuasaRa.net/WebServices", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WS_Contact GetContactForMerge(WS_User user, int contactID) {
            object[] results = this.Invoke("GetContactForMerge", new object[] {
                        user,
                        contactID});
            return ((WS_Contact)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetContactForMerge(WS_User user, int contactID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetContactForMerge", new object[] {
                        user,
                        contactID}, callback, asyncState);
        }
        
        /// <remarks/>
        public WS_Contact EndGetContactForMerge(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WS_Contact)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.QuasaRa.net/WebServices/GetProjectForMerge", RequestNamespace="http://www.QuasaRa.net/WebServices", ResponseNamespace="http://www.QuasaRa.net/WebServices", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WS_Project GetProjectForMerge(WS_User user, int projectId) {
            object[] results = this.Invoke("GetProjectForMerge", new object[] {
                        user,
                        projectId});
            return ((WS_Project)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetProjectForMerge(WS_User user, int projectId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetProjectForMerge", new object[] {
                        user,
                        projectId}, callback, asyncState);
        }
        
        /// <remarks/>
        public WS_Project EndGetProjectForMerge(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WS_Project)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.QuasaRa.net/WebServices/GetOpportunityForMerge", RequestNamespace="http://www.QuasaRa.net/WebServices", ResponseNamespace="http://www.QuasaRa.net/WebServices", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WS_Opportunity GetOpportunityForMerge(WS_User user, int opportunityId) {
            object[] results = this.Invoke("GetOpportunityForMerge", new object[] {
                        user,
                        opportunityId});
            return ((WS_Opportunity)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetOpportunityForMerge(WS_User user, int opportunityId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetOpportunityForMerge", new object[] {
                        user,
                        opportunityId}, callback, asyncState);
        }
        
        /// <remarks/>
        public WS_Opportunity EndGetOpportunityForMerge(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WS_Opportunity)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.QuasaRa.net/WebServices/GetOpportunityLineItemForMerge", RequestNamespace="http://www.QuasaRa.net/WebServices", ResponseNamespace="http://www.QuasaRa.net/WebServices", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WS_Opp_Line_Item GetOpportunityLineItemForMerge(WS_User user, int opportunityId) {
            object[] results = this.Invoke("GetOpportunityLineItemForMerge", new object[] {
                        user,
                        opportunityId});
            return ((WS_Opp_Line_Item)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetOpportunityLineItemForMerge(WS_User user, int opportunityId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetOpportunityLineItemForMerge", new object[] {
                        user,
                        opportunityId}, callback, asyncState);
        }
        
        /// <remarks/>
        public WS_Opp_Line_Item EndGetOpportunityLineItemForMerge(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WS_Opp_Line_Item)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.QuasaRa.net/WebServices/GetMultipleOpportunityLineItemsForMerge", RequestNamespace="http://www.QuasaRa.net/WebServices", ResponseNamespace="http://www.QuasaRa.net/WebServices", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WS_Opp_Line_Item[] GetMultipleOpportunityLineItemsForMerge(WS_User user, int opportunityId) {
            object[] results = this.Invoke("GetMultipleOpportunityLineItemsForMerge", new object[] {
                        user,
                        opportunityId});
            return ((WS_Opp_Line_Item[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetMultipleOpportunityLineItemsForMerge(WS_User user, int opportunityId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetMultipleOpportunityLineItemsForMerge", new object[] {
                        user,
                        opportunityId}, callback, asyncState);
        }
        
        /// <remarks/>
        public WS_Opp_Line_Item[] EndGetMultipleOpportunityLineItemsForMerge(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WS_Opp_Line_Item[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.QuasaRa.net/WebServices/GetOrderLineItemForMerge", RequestNamespace="http://www.QuasaRa.net/WebServices", ResponseNamespace="http://www.QuasaRa.net/WebServices", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WS_Order_Line_Item GetOrderLineItemForMerge(WS_User user, int orderId) {
            object[] results = this.Invoke("GetOrderLineItemForMerge", new object[] {
                        user,
                        orderId});
            return ((WS_Order_Line_Item)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetOrderLineItemForMerge(WS_User user, int orderId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetOrderLineItemForMerge", new object[] {
                        user,
                        orderId}, callback, asyncState);
        }
        
        /// <remarks/>
        public WS_Order_Line_Item EndGetOrderLineItemForMerge(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WS_Order_Line_Item)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.QuasaRa.net/WebServices/GetMultipleOrderLineItemsForMerge", RequestNamespace="http://www.QuasaRa.net/WebServices", ResponseNamespace="http://www.QuasaRa.net/WebServices", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WS_Order_Line_Item[] GetMultipleOrderLineItemsForMerge(WS_User user, int orderId) {
            object[] results = this.Invoke("GetMultipleOrderLineItemsForMerge", new object[] {
                        user,
                        orderId});
            return ((WS_Order_Line_Item[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetMultipleOrderLineItemsForMerge(WS_User user, int orderId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetMultipleOrderLineItemsForMerge", new object[] {
                        user,
                        orderId}, callback, asyncState);
        }
        
        /// <remarks/>
        public WS_Order_Line_Item[] EndGetMultipleOrderLineItemsForMerge(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WS_Order_Line_Item[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.QuasaRa.net/WebServices/GetOrderForMerge", RequestNamespace="http://www.QuasaRa.net/WebServices", ResponseNamespace="http://www.QuasaRa.net/WebServices", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WS_Order GetOrderForMerge(WS_User user, int orderId) {
            object[] results = this.Invoke("GetOrderForMerge", new object[] {
                        user,
                        orderId});
            return ((WS_Order)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetOrderForMerge(WS_User user, int orderId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetOrderForMerge", new object[] {
                        user,
                        orderId}, callback, asyncState);
        }
        
        /// <remarks/>
        public WS_Order EndGetOrderForMerge(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WS_Order)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.QuasaRa.net/WebServices/SynchronizeTasks", RequestNamespace="http://www.QuasaRa.net/WebServices", ResponseNamespace="http://www.QuasaRa.net/WebServices", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SynchronizeTasks(string username, string password, [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)] OutlookTask[] tasks) {
            this.Invoke("SynchronizeTasks", new object[] {
                        username,
                        password,
                        tasks});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSynchronizeTasks(string username, string password, OutlookTask[] tasks, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SynchronizeTasks", new object[] {
                        username,
                        password,
                        tasks}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndSynchronizeTasks(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.QuasaRa.net/WebServices/SynchronizeEvents", RequestNamespace="http://www.QuasaRa.net/WebServices", ResponseNamespace="http://www.QuasaRa.net/WebServices", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SynchronizeEvents(string username, string password, [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)] OutlookEvent[] events) {
            this.Invoke("SynchronizeEvents", new object[] {
                        username,
                        password,
                        events});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSynchronizeEvents(string username, string password, OutlookEvent[] events, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SynchronizeEvents", new object[] {
                        username,
                        password,
                        events}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndSynchronizeEvents(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.QuasaRa.net/WebServices/SynchronizeContacts", RequestNamespace="http://www.QuasaRa.net/WebServices", ResponseNamespace="http://www.QuasaRa.net/WebServices", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SynchronizeContacts(string username, string password, [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)] OutlookContact[] contacts) {
            this.Invoke("SynchronizeContacts", new object[] {
                        username,
                        password,
                        contacts});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSynchronizeContacts(string username, string password, OutlookContact[] contacts, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SynchronizeContacts", new object[] {
                        username,
                        password,
                        contacts}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndSynchronizeContacts(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
    }
}
