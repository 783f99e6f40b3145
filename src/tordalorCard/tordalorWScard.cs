// Proxy of the card web service (SOAP 1.1, document/literal), in the form wsdl.exe generates:
// each operation has its XAsync method and XCompleted event; the Completed event is raised through
// InvokeAsync's callback on the caller's synchronization context (the UI message loop).
// The public synchronous method of each operation carries the SOAP description that InvokeAsync reads.
using System.ComponentModel;
using System.Diagnostics;
using System.Threading;
using System.Web.Services;
using System.Web.Services.Protocols;

namespace SelteRio.tordalorCard
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4252")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [WebServiceBinding(Name = "tordalorWScardSoap", Namespace = "http://tempuri.org/")]
    public partial class tordalorWScard : SoapHttpClientProtocol
    {

        private SendOrPostCallback loginOperationCompleted;

        public event loginCompletedEventHandler loginCompleted;

        [SoapDocumentMethod("http://tempuri.org/login", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string login(string suffix, string username, string password)
        {
            object[] results = this.Invoke("login", new object[] { suffix, username, password });
            return ((string)(results[0]));
        }

        public void loginAsync(string suffix, string username, string password)
        {
            if ((this.loginOperationCompleted == null))
                this.loginOperationCompleted = new SendOrPostCallback(this.OnloginOperationCompleted);
            this.InvokeAsync("login", new object[] { suffix, username, password }, this.loginOperationCompleted, null);
        }

        private void OnloginOperationCompleted(object arg)
        {
            if ((this.loginCompleted != null))
            {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.loginCompleted(this, new loginCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        private SendOrPostCallback GetSettlementOperationCompleted;

        public event GetSettlementCompletedEventHandler GetSettlementCompleted;

        [SoapDocumentMethod("http://tempuri.org/GetSettlement", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string GetSettlement(string suffix, string username, string password)
        {
            object[] results = this.Invoke("GetSettlement", new object[] { suffix, username, password });
            return ((string)(results[0]));
        }

        public void GetSettlementAsync(string suffix, string username, string password)
        {
            if ((this.GetSettlementOperationCompleted == null))
                this.GetSettlementOperationCompleted = new SendOrPostCallback(this.OnGetSettlementOperationCompleted);
            this.InvokeAsync("GetSettlement", new object[] { suffix, username, password }, this.GetSettlementOperationCompleted, null);
        }

        private void OnGetSettlementOperationCompleted(object arg)
        {
            if ((this.GetSettlementCompleted != null))
            {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.GetSettlementCompleted(this, new GetSettlementCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        private SendOrPostCallback ExecuteRechargeOperationCompleted;

        public event ExecuteRechargeCompletedEventHandler ExecuteRechargeCompleted;

        [SoapDocumentMethod("http://tempuri.org/ExecuteRecharge", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string ExecuteRecharge(string suffix, string username, string password, string prodCode, string parms, string value)
        {
            object[] results = this.Invoke("ExecuteRecharge", new object[] { suffix, username, password, prodCode, parms, value });
            return ((string)(results[0]));
        }

        public void ExecuteRechargeAsync(string suffix, string username, string password, string prodCode, string parms, string value)
        {
            if ((this.ExecuteRechargeOperationCompleted == null))
                this.ExecuteRechargeOperationCompleted = new SendOrPostCallback(this.OnExecuteRechargeOperationCompleted);
            this.InvokeAsync("ExecuteRecharge", new object[] { suffix, username, password, prodCode, parms, value }, this.ExecuteRechargeOperationCompleted, null);
        }

        private void OnExecuteRechargeOperationCompleted(object arg)
        {
            if ((this.ExecuteRechargeCompleted != null))
            {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.ExecuteRechargeCompleted(this, new ExecuteRechargeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        private SendOrPostCallback ExecuteRechargeBOLOperationCompleted;

        public event ExecuteRechargeBOLCompletedEventHandler ExecuteRechargeBOLCompleted;

        [SoapDocumentMethod("http://tempuri.org/ExecuteRechargeBOL", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string ExecuteRechargeBOL(string suffix, string username, string password, string prodCode, string parms)
        {
            object[] results = this.Invoke("ExecuteRechargeBOL", new object[] { suffix, username, password, prodCode, parms });
            return ((string)(results[0]));
        }

        public void ExecuteRechargeBOLAsync(string suffix, string username, string password, string prodCode, string parms)
        {
            if ((this.ExecuteRechargeBOLOperationCompleted == null))
                this.ExecuteRechargeBOLOperationCompleted = new SendOrPostCallback(this.OnExecuteRechargeBOLOperationCompleted);
            this.InvokeAsync("ExecuteRechargeBOL", new object[] { suffix, username, password, prodCode, parms }, this.ExecuteRechargeBOLOperationCompleted, null);
        }

        private void OnExecuteRechargeBOLOperationCompleted(object arg)
        {
            if ((this.ExecuteRechargeBOLCompleted != null))
            {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.ExecuteRechargeBOLCompleted(this, new ExecuteRechargeBOLCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        private SendOrPostCallback ExecuteRechargeTSTOperationCompleted;

        public event ExecuteRechargeTSTCompletedEventHandler ExecuteRechargeTSTCompleted;

        [SoapDocumentMethod("http://tempuri.org/ExecuteRechargeTST", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string ExecuteRechargeTST(string suffix, string username, string password, string prodCode, string parms)
        {
            object[] results = this.Invoke("ExecuteRechargeTST", new object[] { suffix, username, password, prodCode, parms });
            return ((string)(results[0]));
        }

        public void ExecuteRechargeTSTAsync(string suffix, string username, string password, string prodCode, string parms)
        {
            if ((this.ExecuteRechargeTSTOperationCompleted == null))
                this.ExecuteRechargeTSTOperationCompleted = new SendOrPostCallback(this.OnExecuteRechargeTSTOperationCompleted);
            this.InvokeAsync("ExecuteRechargeTST", new object[] { suffix, username, password, prodCode, parms }, this.ExecuteRechargeTSTOperationCompleted, null);
        }

        private void OnExecuteRechargeTSTOperationCompleted(object arg)
        {
            if ((this.ExecuteRechargeTSTCompleted != null))
            {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.ExecuteRechargeTSTCompleted(this, new ExecuteRechargeTSTCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        private SendOrPostCallback ExecuteRechargeBTKOperationCompleted;

        public event ExecuteRechargeBTKCompletedEventHandler ExecuteRechargeBTKCompleted;

        [SoapDocumentMethod("http://tempuri.org/ExecuteRechargeBTK", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string ExecuteRechargeBTK(string suffix, string username, string password, string parms)
        {
            object[] results = this.Invoke("ExecuteRechargeBTK", new object[] { suffix, username, password, parms });
            return ((string)(results[0]));
        }

        public void ExecuteRechargeBTKAsync(string suffix, string username, string password, string parms)
        {
            if ((this.ExecuteRechargeBTKOperationCompleted == null))
                this.ExecuteRechargeBTKOperationCompleted = new SendOrPostCallback(this.OnExecuteRechargeBTKOperationCompleted);
            this.InvokeAsync("ExecuteRechargeBTK", new object[] { suffix, username, password, parms }, this.ExecuteRechargeBTKOperationCompleted, null);
        }

        private void OnExecuteRechargeBTKOperationCompleted(object arg)
        {
            if ((this.ExecuteRechargeBTKCompleted != null))
            {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.ExecuteRechargeBTKCompleted(this, new ExecuteRechargeBTKCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        private SendOrPostCallback ExecuteRechargeELKOperationCompleted;

        public event ExecuteRechargeELKCompletedEventHandler ExecuteRechargeELKCompleted;

        [SoapDocumentMethod("http://tempuri.org/ExecuteRechargeELK", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string ExecuteRechargeELK(string suffix, string username, string password, string parms)
        {
            object[] results = this.Invoke("ExecuteRechargeELK", new object[] { suffix, username, password, parms });
            return ((string)(results[0]));
        }

        public void ExecuteRechargeELKAsync(string suffix, string username, string password, string parms)
        {
            if ((this.ExecuteRechargeELKOperationCompleted == null))
                this.ExecuteRechargeELKOperationCompleted = new SendOrPostCallback(this.OnExecuteRechargeELKOperationCompleted);
            this.InvokeAsync("ExecuteRechargeELK", new object[] { suffix, username, password, parms }, this.ExecuteRechargeELKOperationCompleted, null);
        }

        private void OnExecuteRechargeELKOperationCompleted(object arg)
        {
            if ((this.ExecuteRechargeELKCompleted != null))
            {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.ExecuteRechargeELKCompleted(this, new ExecuteRechargeELKCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        private SendOrPostCallback ExecuteRechargeDFOperationCompleted;

        public event ExecuteRechargeDFCompletedEventHandler ExecuteRechargeDFCompleted;

        [SoapDocumentMethod("http://tempuri.org/ExecuteRechargeDF", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string ExecuteRechargeDF(string suffix, string username, string password, string prodCode, string value, string parms)
        {
            object[] results = this.Invoke("ExecuteRechargeDF", new object[] { suffix, username, password, prodCode, value, parms });
            return ((string)(results[0]));
        }

        public void ExecuteRechargeDFAsync(string suffix, string username, string password, string prodCode, string value, string parms)
        {
            if ((this.ExecuteRechargeDFOperationCompleted == null))
                this.ExecuteRechargeDFOperationCompleted = new SendOrPostCallback(this.OnExecuteRechargeDFOperationCompleted);
            this.InvokeAsync("ExecuteRechargeDF", new object[] { suffix, username, password, prodCode, value, parms }, this.ExecuteRechargeDFOperationCompleted, null);
        }

        private void OnExecuteRechargeDFOperationCompleted(object arg)
        {
            if ((this.ExecuteRechargeDFCompleted != null))
            {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.ExecuteRechargeDFCompleted(this, new ExecuteRechargeDFCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        private SendOrPostCallback DeleteUnesedBarcodeOperationCompleted;

        public event DeleteUnesedBarcodeCompletedEventHandler DeleteUnesedBarcodeCompleted;

        [SoapDocumentMethod("http://tempuri.org/DeleteUnesedBarcode", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string DeleteUnesedBarcode(string suffix, string barcodes)
        {
            object[] results = this.Invoke("DeleteUnesedBarcode", new object[] { suffix, barcodes });
            return ((string)(results[0]));
        }

        public void DeleteUnesedBarcodeAsync(string suffix, string barcodes)
        {
            if ((this.DeleteUnesedBarcodeOperationCompleted == null))
                this.DeleteUnesedBarcodeOperationCompleted = new SendOrPostCallback(this.OnDeleteUnesedBarcodeOperationCompleted);
            // A state of its own: PrepareTicket's GetSettlement goes out on the same proxy while this call is still out
            this.InvokeAsync("DeleteUnesedBarcode", new object[] { suffix, barcodes }, this.DeleteUnesedBarcodeOperationCompleted, new object());
        }

        private void OnDeleteUnesedBarcodeOperationCompleted(object arg)
        {
            if ((this.DeleteUnesedBarcodeCompleted != null))
            {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.DeleteUnesedBarcodeCompleted(this, new DeleteUnesedBarcodeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        private SendOrPostCallback DecodeBarcodeOperationCompleted;

        public event DecodeBarcodeCompletedEventHandler DecodeBarcodeCompleted;

        [SoapDocumentMethod("http://tempuri.org/DecodeBarcode", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string DecodeBarcode(string suffix, string username, string password, string barcode)
        {
            object[] results = this.Invoke("DecodeBarcode", new object[] { suffix, username, password, barcode });
            return ((string)(results[0]));
        }

        public void DecodeBarcodeAsync(string suffix, string username, string password, string barcode)
        {
            if ((this.DecodeBarcodeOperationCompleted == null))
                this.DecodeBarcodeOperationCompleted = new SendOrPostCallback(this.OnDecodeBarcodeOperationCompleted);
            this.InvokeAsync("DecodeBarcode", new object[] { suffix, username, password, barcode }, this.DecodeBarcodeOperationCompleted, null);
        }

        private void OnDecodeBarcodeOperationCompleted(object arg)
        {
            if ((this.DecodeBarcodeCompleted != null))
            {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.DecodeBarcodeCompleted(this, new DecodeBarcodeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        private SendOrPostCallback SearchTransactionOperationCompleted;

        public event SearchTransactionCompletedEventHandler SearchTransactionCompleted;

        [SoapDocumentMethod("http://tempuri.org/SearchTransaction", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string SearchTransaction(string suffix, string username, string fromDate, string toDate, string filter)
        {
            object[] results = this.Invoke("SearchTransaction", new object[] { suffix, username, fromDate, toDate, filter });
            return ((string)(results[0]));
        }

        public void SearchTransactionAsync(string suffix, string username, string fromDate, string toDate, string filter)
        {
            if ((this.SearchTransactionOperationCompleted == null))
                this.SearchTransactionOperationCompleted = new SendOrPostCallback(this.OnSearchTransactionOperationCompleted);
            this.InvokeAsync("SearchTransaction", new object[] { suffix, username, fromDate, toDate, filter }, this.SearchTransactionOperationCompleted, null);
        }

        private void OnSearchTransactionOperationCompleted(object arg)
        {
            if ((this.SearchTransactionCompleted != null))
            {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.SearchTransactionCompleted(this, new SearchTransactionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        private SendOrPostCallback SearchTransactionEANOperationCompleted;

        public event SearchTransactionEANCompletedEventHandler SearchTransactionEANCompleted;

        [SoapDocumentMethod("http://tempuri.org/SearchTransactionEAN", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string SearchTransactionEAN(string suffix, string username, string barcode, string filter)
        {
            object[] results = this.Invoke("SearchTransactionEAN", new object[] { suffix, username, barcode, filter });
            return ((string)(results[0]));
        }

        public void SearchTransactionEANAsync(string suffix, string username, string barcode, string filter)
        {
            if ((this.SearchTransactionEANOperationCompleted == null))
                this.SearchTransactionEANOperationCompleted = new SendOrPostCallback(this.OnSearchTransactionEANOperationCompleted);
            this.InvokeAsync("SearchTransactionEAN", new object[] { suffix, username, barcode, filter }, this.SearchTransactionEANOperationCompleted, null);
        }

        private void OnSearchTransactionEANOperationCompleted(object arg)
        {
            if ((this.SearchTransactionEANCompleted != null))
            {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.SearchTransactionEANCompleted(this, new SearchTransactionEANCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        private SendOrPostCallback CreateUserOperationCompleted;

        public event CreateUserCompletedEventHandler CreateUserCompleted;

        [SoapDocumentMethod("http://tempuri.org/CreateUser", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string CreateUser(string suffix, string username, string ustr, string dstr)
        {
            object[] results = this.Invoke("CreateUser", new object[] { suffix, username, ustr, dstr });
            return ((string)(results[0]));
        }

        public void CreateUserAsync(string suffix, string username, string ustr, string dstr)
        {
            if ((this.CreateUserOperationCompleted == null))
                this.CreateUserOperationCompleted = new SendOrPostCallback(this.OnCreateUserOperationCompleted);
            this.InvokeAsync("CreateUser", new object[] { suffix, username, ustr, dstr }, this.CreateUserOperationCompleted, null);
        }

        private void OnCreateUserOperationCompleted(object arg)
        {
            if ((this.CreateUserCompleted != null))
            {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.CreateUserCompleted(this, new CreateUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        private SendOrPostCallback UpdateUserOperationCompleted;

        public event UpdateUserCompletedEventHandler UpdateUserCompleted;

        [SoapDocumentMethod("http://tempuri.org/UpdateUser", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string UpdateUser(string suffix, string username, string ustr, string dstr)
        {
            object[] results = this.Invoke("UpdateUser", new object[] { suffix, username, ustr, dstr });
            return ((string)(results[0]));
        }

        public void UpdateUserAsync(string suffix, string username, string ustr, string dstr)
        {
            if ((this.UpdateUserOperationCompleted == null))
                this.UpdateUserOperationCompleted = new SendOrPostCallback(this.OnUpdateUserOperationCompleted);
            this.InvokeAsync("UpdateUser", new object[] { suffix, username, ustr, dstr }, this.UpdateUserOperationCompleted, null);
        }

        private void OnUpdateUserOperationCompleted(object arg)
        {
            if ((this.UpdateUserCompleted != null))
            {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.UpdateUserCompleted(this, new UpdateUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        private SendOrPostCallback UpdateUserStatusOperationCompleted;

        public event UpdateUserStatusCompletedEventHandler UpdateUserStatusCompleted;

        [SoapDocumentMethod("http://tempuri.org/UpdateUserStatus", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string UpdateUserStatus(string suffix, string username, string status)
        {
            object[] results = this.Invoke("UpdateUserStatus", new object[] { suffix, username, status });
            return ((string)(results[0]));
        }

        public void UpdateUserStatusAsync(string suffix, string username, string status)
        {
            if ((this.UpdateUserStatusOperationCompleted == null))
                this.UpdateUserStatusOperationCompleted = new SendOrPostCallback(this.OnUpdateUserStatusOperationCompleted);
            this.InvokeAsync("UpdateUserStatus", new object[] { suffix, username, status }, this.UpdateUserStatusOperationCompleted, null);
        }

        private void OnUpdateUserStatusOperationCompleted(object arg)
        {
            if ((this.UpdateUserStatusCompleted != null))
            {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.UpdateUserStatusCompleted(this, new UpdateUserStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        private SendOrPostCallback GetUserListOperationCompleted;

        public event GetUserListCompletedEventHandler GetUserListCompleted;

        [SoapDocumentMethod("http://tempuri.org/GetUserList", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string GetUserList(string suffix, string username, string password)
        {
            object[] results = this.Invoke("GetUserList", new object[] { suffix, username, password });
            return ((string)(results[0]));
        }

        public void GetUserListAsync(string suffix, string username, string password)
        {
            if ((this.GetUserListOperationCompleted == null))
                this.GetUserListOperationCompleted = new SendOrPostCallback(this.OnGetUserListOperationCompleted);
            this.InvokeAsync("GetUserList", new object[] { suffix, username, password }, this.GetUserListOperationCompleted, null);
        }

        private void OnGetUserListOperationCompleted(object arg)
        {
            if ((this.GetUserListCompleted != null))
            {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.GetUserListCompleted(this, new GetUserListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        private SendOrPostCallback DeleteMessageOperationCompleted;

        public event DeleteMessageCompletedEventHandler DeleteMessageCompleted;

        [SoapDocumentMethod("http://tempuri.org/DeleteMessage", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string DeleteMessage(string suffix, string id)
        {
            object[] results = this.Invoke("DeleteMessage", new object[] { suffix, id });
            return ((string)(results[0]));
        }

        public void DeleteMessageAsync(string suffix, string id)
        {
            if ((this.DeleteMessageOperationCompleted == null))
                this.DeleteMessageOperationCompleted = new SendOrPostCallback(this.OnDeleteMessageOperationCompleted);
            this.InvokeAsync("DeleteMessage", new object[] { suffix, id }, this.DeleteMessageOperationCompleted, null);
        }

        private void OnDeleteMessageOperationCompleted(object arg)
        {
            if ((this.DeleteMessageCompleted != null))
            {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.DeleteMessageCompleted(this, new DeleteMessageCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        private SendOrPostCallback InsertMessageOperationCompleted;

        public event InsertMessageCompletedEventHandler InsertMessageCompleted;

        [SoapDocumentMethod("http://tempuri.org/InsertMessage", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string InsertMessage(string suffix, string level, string title, string text, string audience)
        {
            object[] results = this.Invoke("InsertMessage", new object[] { suffix, level, title, text, audience });
            return ((string)(results[0]));
        }

        public void InsertMessageAsync(string suffix, string level, string title, string text, string audience)
        {
            if ((this.InsertMessageOperationCompleted == null))
                this.InsertMessageOperationCompleted = new SendOrPostCallback(this.OnInsertMessageOperationCompleted);
            this.InvokeAsync("InsertMessage", new object[] { suffix, level, title, text, audience }, this.InsertMessageOperationCompleted, null);
        }

        private void OnInsertMessageOperationCompleted(object arg)
        {
            if ((this.InsertMessageCompleted != null))
            {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.InsertMessageCompleted(this, new InsertMessageCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        private SendOrPostCallback UpdateMessageOperationCompleted;

        public event UpdateMessageCompletedEventHandler UpdateMessageCompleted;

        [SoapDocumentMethod("http://tempuri.org/UpdateMessage", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string UpdateMessage(string suffix, string data)
        {
            object[] results = this.Invoke("UpdateMessage", new object[] { suffix, data });
            return ((string)(results[0]));
        }

        public void UpdateMessageAsync(string suffix, string data)
        {
            if ((this.UpdateMessageOperationCompleted == null))
                this.UpdateMessageOperationCompleted = new SendOrPostCallback(this.OnUpdateMessageOperationCompleted);
            this.InvokeAsync("UpdateMessage", new object[] { suffix, data }, this.UpdateMessageOperationCompleted, null);
        }

        private void OnUpdateMessageOperationCompleted(object arg)
        {
            if ((this.UpdateMessageCompleted != null))
            {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.UpdateMessageCompleted(this, new UpdateMessageCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        private SendOrPostCallback UserSettlementOperationCompleted;

        public event UserSettlementCompletedEventHandler UserSettlementCompleted;

        [SoapDocumentMethod("http://tempuri.org/UserSettlement", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string UserSettlement(string suffix, string username, string password, string target)
        {
            object[] results = this.Invoke("UserSettlement", new object[] { suffix, username, password, target });
            return ((string)(results[0]));
        }

        public void UserSettlementAsync(string suffix, string username, string password, string target)
        {
            if ((this.UserSettlementOperationCompleted == null))
                this.UserSettlementOperationCompleted = new SendOrPostCallback(this.OnUserSettlementOperationCompleted);
            this.InvokeAsync("UserSettlement", new object[] { suffix, username, password, target }, this.UserSettlementOperationCompleted, null);
        }

        private void OnUserSettlementOperationCompleted(object arg)
        {
            if ((this.UserSettlementCompleted != null))
            {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.UserSettlementCompleted(this, new UserSettlementCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        private SendOrPostCallback GetuserTransactionOperationCompleted;

        public event GetuserTransactionCompletedEventHandler GetuserTransactionCompleted;

        [SoapDocumentMethod("http://tempuri.org/GetuserTransaction", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string GetuserTransaction(string suffix, string target, string fromDate, string toDate)
        {
            object[] results = this.Invoke("GetuserTransaction", new object[] { suffix, target, fromDate, toDate });
            return ((string)(results[0]));
        }

        public void GetuserTransactionAsync(string suffix, string target, string fromDate, string toDate)
        {
            if ((this.GetuserTransactionOperationCompleted == null))
                this.GetuserTransactionOperationCompleted = new SendOrPostCallback(this.OnGetuserTransactionOperationCompleted);
            this.InvokeAsync("GetuserTransaction", new object[] { suffix, target, fromDate, toDate }, this.GetuserTransactionOperationCompleted, null);
        }

        private void OnGetuserTransactionOperationCompleted(object arg)
        {
            if ((this.GetuserTransactionCompleted != null))
            {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.GetuserTransactionCompleted(this, new GetuserTransactionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        private SendOrPostCallback ChangeUserPasswordOperationCompleted;

        public event ChangeUserPasswordCompletedEventHandler ChangeUserPasswordCompleted;

        [SoapDocumentMethod("http://tempuri.org/ChangeUserPassword", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string ChangeUserPassword(string suffix, string username, string password, string newPassword)
        {
            object[] results = this.Invoke("ChangeUserPassword", new object[] { suffix, username, password, newPassword });
            return ((string)(results[0]));
        }

        public void ChangeUserPasswordAsync(string suffix, string username, string password, string newPassword)
        {
            if ((this.ChangeUserPasswordOperationCompleted == null))
                this.ChangeUserPasswordOperationCompleted = new SendOrPostCallback(this.OnChangeUserPasswordOperationCompleted);
            this.InvokeAsync("ChangeUserPassword", new object[] { suffix, username, password, newPassword }, this.ChangeUserPasswordOperationCompleted, null);
        }

        private void OnChangeUserPasswordOperationCompleted(object arg)
        {
            if ((this.ChangeUserPasswordCompleted != null))
            {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.ChangeUserPasswordCompleted(this, new ChangeUserPasswordCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        private SendOrPostCallback ResetUserPasswordOperationCompleted;

        public event ResetUserPasswordCompletedEventHandler ResetUserPasswordCompleted;

        [SoapDocumentMethod("http://tempuri.org/ResetUserPassword", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string ResetUserPassword(string suffix, string target)
        {
            object[] results = this.Invoke("ResetUserPassword", new object[] { suffix, target });
            return ((string)(results[0]));
        }

        public void ResetUserPasswordAsync(string suffix, string target)
        {
            if ((this.ResetUserPasswordOperationCompleted == null))
                this.ResetUserPasswordOperationCompleted = new SendOrPostCallback(this.OnResetUserPasswordOperationCompleted);
            this.InvokeAsync("ResetUserPassword", new object[] { suffix, target }, this.ResetUserPasswordOperationCompleted, null);
        }

        private void OnResetUserPasswordOperationCompleted(object arg)
        {
            if ((this.ResetUserPasswordCompleted != null))
            {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.ResetUserPasswordCompleted(this, new ResetUserPasswordCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        private SendOrPostCallback AsyncVerifyOperationCompleted;

        public event AsyncVerifyCompletedEventHandler AsyncVerifyCompleted;

        [SoapDocumentMethod("http://tempuri.org/AsyncVerify", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string AsyncVerify(string suffix, string username, string password, string barcode, string idTransazione, string codiceOper)
        {
            object[] results = this.Invoke("AsyncVerify", new object[] { suffix, username, password, barcode, idTransazione, codiceOper });
            return ((string)(results[0]));
        }

        public void AsyncVerifyAsync(string suffix, string username, string password, string barcode, string idTransazione, string codiceOper)
        {
            if ((this.AsyncVerifyOperationCompleted == null))
                this.AsyncVerifyOperationCompleted = new SendOrPostCallback(this.OnAsyncVerifyOperationCompleted);
            this.InvokeAsync("AsyncVerify", new object[] { suffix, username, password, barcode, idTransazione, codiceOper }, this.AsyncVerifyOperationCompleted, null);
        }

        private void OnAsyncVerifyOperationCompleted(object arg)
        {
            if ((this.AsyncVerifyCompleted != null))
            {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.AsyncVerifyCompleted(this, new AsyncVerifyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        private SendOrPostCallback GetDelayedOperationCompleted;

        public event GetDelayedCompletedEventHandler GetDelayedCompleted;

        [SoapDocumentMethod("http://tempuri.org/GetDelayed", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string GetDelayed(string suffix, string username)
        {
            object[] results = this.Invoke("GetDelayed", new object[] { suffix, username });
            return ((string)(results[0]));
        }

        public void GetDelayedAsync(string suffix, string username)
        {
            if ((this.GetDelayedOperationCompleted == null))
                this.GetDelayedOperationCompleted = new SendOrPostCallback(this.OnGetDelayedOperationCompleted);
            this.InvokeAsync("GetDelayed", new object[] { suffix, username }, this.GetDelayedOperationCompleted, null);
        }

        private void OnGetDelayedOperationCompleted(object arg)
        {
            if ((this.GetDelayedCompleted != null))
            {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.GetDelayedCompleted(this, new GetDelayedCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        private SendOrPostCallback DeleteTransactionOperationCompleted;

        public event DeleteTransactionCompletedEventHandler DeleteTransactionCompleted;

        [SoapDocumentMethod("http://tempuri.org/DeleteTransaction", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string DeleteTransaction(string suffix, string username, string password, string code)
        {
            object[] results = this.Invoke("DeleteTransaction", new object[] { suffix, username, password, code });
            return ((string)(results[0]));
        }

        public void DeleteTransactionAsync(string suffix, string username, string password, string code)
        {
            if ((this.DeleteTransactionOperationCompleted == null))
                this.DeleteTransactionOperationCompleted = new SendOrPostCallback(this.OnDeleteTransactionOperationCompleted);
            this.InvokeAsync("DeleteTransaction", new object[] { suffix, username, password, code }, this.DeleteTransactionOperationCompleted, null);
        }

        private void OnDeleteTransactionOperationCompleted(object arg)
        {
            if ((this.DeleteTransactionCompleted != null))
            {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.DeleteTransactionCompleted(this, new DeleteTransactionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        private SendOrPostCallback GetInboundOperationCompleted;

        public event GetInboundCompletedEventHandler GetInboundCompleted;

        [SoapDocumentMethod("http://tempuri.org/GetInbound", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string GetInbound(string suffix, string account)
        {
            object[] results = this.Invoke("GetInbound", new object[] { suffix, account });
            return ((string)(results[0]));
        }

        public void GetInboundAsync(string suffix, string account)
        {
            if ((this.GetInboundOperationCompleted == null))
                this.GetInboundOperationCompleted = new SendOrPostCallback(this.OnGetInboundOperationCompleted);
            this.InvokeAsync("GetInbound", new object[] { suffix, account }, this.GetInboundOperationCompleted, null);
        }

        private void OnGetInboundOperationCompleted(object arg)
        {
            if ((this.GetInboundCompleted != null))
            {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.GetInboundCompleted(this, new GetInboundCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        private SendOrPostCallback SurveysOperationCompleted;

        public event SurveysCompletedEventHandler SurveysCompleted;

        [SoapDocumentMethod("http://tempuri.org/Surveys", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string Surveys(string suffix, string username, string password, string value)
        {
            object[] results = this.Invoke("Surveys", new object[] { suffix, username, password, value });
            return ((string)(results[0]));
        }

        public void SurveysAsync(string suffix, string username, string password, string value)
        {
            if ((this.SurveysOperationCompleted == null))
                this.SurveysOperationCompleted = new SendOrPostCallback(this.OnSurveysOperationCompleted);
            this.InvokeAsync("Surveys", new object[] { suffix, username, password, value }, this.SurveysOperationCompleted, null);
        }

        private void OnSurveysOperationCompleted(object arg)
        {
            if ((this.SurveysCompleted != null))
            {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.SurveysCompleted(this, new SurveysCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        private SendOrPostCallback BookedPaymentOperationCompleted;

        public event BookedPaymentCompletedEventHandler BookedPaymentCompleted;

        [SoapDocumentMethod("http://tempuri.org/BookedPayment", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string BookedPayment(string suffix, string username, string password)
        {
            object[] results = this.Invoke("BookedPayment", new object[] { suffix, username, password });
            return ((string)(results[0]));
        }

        public void BookedPaymentAsync(string suffix, string username, string password)
        {
            if ((this.BookedPaymentOperationCompleted == null))
                this.BookedPaymentOperationCompleted = new SendOrPostCallback(this.OnBookedPaymentOperationCompleted);
            this.InvokeAsync("BookedPayment", new object[] { suffix, username, password }, this.BookedPaymentOperationCompleted, null);
        }

        private void OnBookedPaymentOperationCompleted(object arg)
        {
            if ((this.BookedPaymentCompleted != null))
            {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.BookedPaymentCompleted(this, new BookedPaymentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4252")]
    public delegate void AsyncVerifyCompletedEventHandler(object sender, AsyncVerifyCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4252")]
    public delegate void BookedPaymentCompletedEventHandler(object sender, BookedPaymentCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4252")]
    public delegate void ChangeUserPasswordCompletedEventHandler(object sender, ChangeUserPasswordCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4252")]
    public delegate void CreateUserCompletedEventHandler(object sender, CreateUserCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4252")]
    public delegate void DecodeBarcodeCompletedEventHandler(object sender, DecodeBarcodeCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4252")]
    public delegate void DeleteMessageCompletedEventHandler(object sender, DeleteMessageCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4252")]
    public delegate void DeleteTransactionCompletedEventHandler(object sender, DeleteTransactionCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4252")]
    public delegate void DeleteUnesedBarcodeCompletedEventHandler(object sender, DeleteUnesedBarcodeCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4252")]
    public delegate void ExecuteRechargeBOLCompletedEventHandler(object sender, ExecuteRechargeBOLCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4252")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public partial class loginCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal loginCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4252")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public partial class GetSettlementCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal GetSettlementCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4252")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public partial class ExecuteRechargeCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal ExecuteRechargeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4252")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public partial class ExecuteRechargeBOLCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal ExecuteRechargeBOLCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4252")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public partial class ExecuteRechargeTSTCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal ExecuteRechargeTSTCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4252")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public partial class ExecuteRechargeBTKCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal ExecuteRechargeBTKCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4252")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public partial class ExecuteRechargeELKCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal ExecuteRechargeELKCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4252")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public partial class ExecuteRechargeDFCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal ExecuteRechargeDFCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4252")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public partial class DeleteUnesedBarcodeCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal DeleteUnesedBarcodeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4252")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public partial class DecodeBarcodeCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal DecodeBarcodeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4252")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public partial class SearchTransactionCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal SearchTransactionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4252")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public partial class SearchTransactionEANCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal SearchTransactionEANCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4252")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public partial class CreateUserCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal CreateUserCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4252")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public partial class UpdateUserCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal UpdateUserCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4252")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public partial class UpdateUserStatusCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal UpdateUserStatusCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4252")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public partial class GetUserListCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal GetUserListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4252")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public partial class DeleteMessageCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal DeleteMessageCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4252")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public partial class InsertMessageCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal InsertMessageCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4252")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public partial class UpdateMessageCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal UpdateMessageCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4252")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public partial class UserSettlementCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal UserSettlementCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4252")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public partial class GetuserTransactionCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal GetuserTransactionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4252")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public partial class ChangeUserPasswordCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal ChangeUserPasswordCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4252")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public partial class ResetUserPasswordCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal ResetUserPasswordCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4252")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public partial class AsyncVerifyCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal AsyncVerifyCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4252")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public partial class GetDelayedCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal GetDelayedCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4252")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public partial class DeleteTransactionCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal DeleteTransactionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4252")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public partial class GetInboundCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal GetInboundCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4252")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public partial class SurveysCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal SurveysCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4252")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public partial class BookedPaymentCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal BookedPaymentCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4252")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public partial class upgradeVersionCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal upgradeVersionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4252")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public partial class GetCSVTransactionCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal GetCSVTransactionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
}
