/*
 * Client proxy for a SOAP web service. Each operation method packs its arguments into an object
 * array in declaration order and passes them, with its own name, to the inherited Invoke. Where it
 * returns a value, it casts the first reply element to the declared type, and later elements carry
 * ref parameters back in their declared order. Much of the data travels as byte arrays the proxy
 * never inspects, while a few calls send or return DataSet or DataTable objects directly. The
 * class holds no fields of its own, and the empty constructor assigns no Url, so one has to be set
 * before the first call.
 */
namespace Torvoza.Plugin.Agent.PluginService {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    
    
    /// <summary>
    /// 插件 Web 服务的 SOAP 客户端代理，只含各包装类调用的方法；地址由 Service.GetPluginService 设定。
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="PluginServiceSoap", Namespace="http://tempuri.org/")]
    public partial class PluginService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public PluginService() {
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/SortingSearchContainsChannel")]
        public byte[] SortingSearchContainsChannel(byte[] dsFindCondition) {
            // Invoke finds this method's SOAP metadata by the string given, so the string has to
            // equal the C# method name exactly; renaming only one of them breaks the call at run
            // time.
            object[] results = this.Invoke("SortingSearchContainsChannel", new object[] {dsFindCondition});
            // Element 0 of the reply is the return value; a reference cast lets a null reply
            // through as null, so callers should check before using it.
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/CreditShortSetCreditShortInvalid")]
        public void CreditShortSetCreditShortInvalid(string creditShortNo) {
            // A void operation still waits for the reply, which is then dropped; a SOAP fault from
            // the server is raised as a SoapException, not returned.
            this.Invoke("CreditShortSetCreditShortInvalid", new object[] {creditShortNo});
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/CreditShortSelectAll")]
        public byte[] CreditShortSelectAll() {
            // An operation without parameters still passes an empty array, because the arguments
            // are serialized against this method's own parameter list.
            object[] results = this.Invoke("CreditShortSelectAll", new object[] {});
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/CreditShortSelectAllByRight")]
        public byte[] CreditShortSelectAllByRight(string userNo, bool editRight) {
            // The array is matched to the parameters by position, not by name, so userNo and
            // editRight must stay in the declared order.
            object[] results = this.Invoke("CreditShortSelectAllByRight", new object[] {userNo, editRight});
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/CreditShortSelectByID")]
        public byte[] CreditShortSelectByID(string creditShortNo) {
            // One string key goes out and one byte array comes back; this proxy neither builds nor
            // reads the bytes.
            object[] results = this.Invoke("CreditShortSelectByID", new object[] {creditShortNo});
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/CreditShortExistsByID")]
        public bool CreditShortExistsByID(string creditShortNo) {
            // The bool is unboxed from the first reply element, which throws if that element is
            // not a boolean.
            object[] results = this.Invoke("CreditShortExistsByID", new object[] {creditShortNo});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/CreditShortDeleteByID")]
        public int CreditShortDeleteByID(string creditShortNo, string userNo) {
            // The int is unboxed and returned as is; what the number means is decided by the
            // service, not here.
            object[] results = this.Invoke("CreditShortDeleteByID", new object[] {creditShortNo, userNo});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/CreditShortSave")]
        public string CreditShortSave(byte[] ds, bool isModify, string creditShortNo, string userNo) {
            // The byte array goes out as base64 text in the SOAP body, about four thirds of its
            // length: 3000 bytes become 4000 characters on the wire.
            object[] results = this.Invoke("CreditShortSave", new object[] {ds, isModify, creditShortNo, userNo});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/CreditShortFind")]
        public byte[] CreditShortFind(byte[] dsFindCondition) {
            // The condition set is sent as opaque bytes and the matches come back the same way.
            object[] results = this.Invoke("CreditShortFind", new object[] {dsFindCondition});
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/CreditShortPost")]
        public int CreditShortPost(string creditShortNo, string userNo) {
            // Post and Cancel below share one signature and differ only in the operation name
            // passed to Invoke.
            object[] results = this.Invoke("CreditShortPost", new object[] {creditShortNo, userNo});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/CreditShortCancel")]
        public int CreditShortCancel(string creditShortNo, string userNo) {
            // The two strings are sent in declared order: bill number first, then user number.
            object[] results = this.Invoke("CreditShortCancel", new object[] {creditShortNo, userNo});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/CreditShortGetPrintDataByID")]
        public byte[] CreditShortGetPrintDataByID(string creditShortNo) {
            // Returns the reply bytes untouched, including null.
            object[] results = this.Invoke("CreditShortGetPrintDataByID", new object[] {creditShortNo});
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/CreditShortGetExecCust")]
        public byte[] CreditShortGetExecCust(System.DateTime date, string userNo) {
            // The DateTime is sent whole, time of day included; this proxy does not cut it to a
            // date.
            object[] results = this.Invoke("CreditShortGetExecCust", new object[] {date, userNo});
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/CreditShortGetExecBill")]
        public byte[] CreditShortGetExecBill(byte[] dsCust, System.DateTime date) {
            // The byte argument and the date travel as two separate elements of one request.
            object[] results = this.Invoke("CreditShortGetExecBill", new object[] {dsCust, date});
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/CreditShortGetConflictBill")]
        public byte[] CreditShortGetConflictBill(byte[] dsCust, System.DateTime date) {
            // Same argument shape as the call above; only the operation name differs.
            object[] results = this.Invoke("CreditShortGetConflictBill", new object[] {dsCust, date});
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/CreditShortExec")]
        public void CreditShortExec(byte[] dsCust, System.DateTime date, string userNo) {
            // Three arguments go out and nothing is read back; only an exception reports a
            // failure.
            this.Invoke("CreditShortExec", new object[] {dsCust, date, userNo});
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/GetCreditShortExec")]
        public decimal GetCreditShortExec(string customer_id) {
            // A decimal reply keeps its exact value, so an amount such as 0.1 does not pick up
            // binary rounding on the way.
            object[] results = this.Invoke("GetCreditShortExec", new object[] {customer_id});
            return ((decimal)(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/CreditShortCheckTakeEffectDate")]
        public bool CreditShortCheckTakeEffectDate(string customer_id, System.DateTime date, string creditShortNo) {
            // Three arguments in declared order: the customer, the date, then the bill number.
            object[] results = this.Invoke("CreditShortCheckTakeEffectDate", new object[] {customer_id, date, creditShortNo});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/CreditShortGetNotExecData")]
        public byte[] CreditShortGetNotExecData(string customer_id, System.DateTime date) {
            // The customer and the date go out; the reply bytes are returned unchanged.
            object[] results = this.Invoke("CreditShortGetNotExecData", new object[] {customer_id, date});
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/CreditShortBatchUpdateStatus")]
        public void CreditShortBatchUpdateStatus(byte[] dsData) {
            // A one-argument void call; the caller learns nothing back except through an
            // exception.
            this.Invoke("CreditShortBatchUpdateStatus", new object[] {dsData});
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/CreditShortBySortingCheckTakeEffectDate")]
        public bool CreditShortBySortingCheckTakeEffectDate(string customer_id, System.DateTime date, string creditShortNo) {
            // Mirrors CreditShortCheckTakeEffectDate with the same three parameters under another
            // operation name.
            object[] results = this.Invoke("CreditShortBySortingCheckTakeEffectDate", new object[] {customer_id, date, creditShortNo});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/CreditShortBySortingSetCreditShortBySortingInvalid")]
        public void CreditShortBySortingSetCreditShortBySortingInvalid(string creditShortNo) {
            // Like the other void calls, the reply is discarded once Invoke returns.
            this.Invoke("CreditShortBySortingSetCreditShortBySortingInvalid", new object[] {creditShortNo});
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/CreditShortBySortingSelectAll")]
        public byte[] CreditShortBySortingSelectAll() {
            // An empty argument array, as for every parameterless operation here.
            object[] results = this.Invoke("CreditShortBySortingSelectAll", new object[] {});
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/CreditShortBySortingSelectAllByRight")]
        public byte[] CreditShortBySortingSelectAllByRight(string userNo, bool editRight) {
            // userNo and editRight keep this order, matching the parameter list.
            object[] results = this.Invoke("CreditShortBySortingSelectAllByRight", new object[] {userNo, editRight});
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/CreditShortBySortingSelectByID")]
        public byte[] CreditShortBySortingSelectByID(string creditShortBySortingNo) {
            // Single key in, opaque bytes out.
            object[] results = this.Invoke("CreditShortBySortingSelectByID", new object[] {creditShortBySortingNo});
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/CreditShortBySortingExistsByID")]
        public bool CreditShortBySortingExistsByID(string creditShortBySortingNo) {
            // The bool is taken from reply element 0.
            object[] results = this.Invoke("CreditShortBySortingExistsByID", new object[] {creditShortBySortingNo});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/CreditShortBySortingDeleteByID")]
        public int CreditShortBySortingDeleteByID(string creditShortBySortingNo, string userNo) {
            // Returns the service's int without checking it.
            object[] results = this.Invoke("CreditShortBySortingDeleteByID", new object[] {creditShortBySortingNo, userNo});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/CreditShortBySortingSave")]
        public string CreditShortBySortingSave(byte[] ds, bool isModify, string creditShortBySortingNo, string userNo) {
            // Four arguments: the data as base64 bytes, the modify flag, the bill number and the
            // user number.
            object[] results = this.Invoke("CreditShortBySortingSave", new object[] {ds, isModify, creditShortBySortingNo, userNo});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/CreditShortBySortingFind")]
        public byte[] CreditShortBySortingFind(byte[] dsFindCondition) {
            // The condition bytes go out and the result bytes come back unchanged.
            object[] results = this.Invoke("CreditShortBySortingFind", new object[] {dsFindCondition});
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/CreditShortBySortingPost")]
        public int CreditShortBySortingPost(string creditShortBySortingNo, string userNo) {
            // Only the operation name separates this from CreditShortBySortingCancel.
            object[] results = this.Invoke("CreditShortBySortingPost", new object[] {creditShortBySortingNo, userNo});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/CreditShortBySortingCancel")]
        public int CreditShortBySortingCancel(string creditShortBySortingNo, string userNo) {
            // Bill number and user number, in that order.
            object[] results = this.Invoke("CreditShortBySortingCancel", new object[] {creditShortBySortingNo, userNo});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/CreditShortBySortingGetPrintDataByID")]
        public byte[] CreditShortBySortingGetPrintDataByID(string creditShortBySortingNo) {
            // Returns the printing data as raw bytes.
            object[] results = this.Invoke("CreditShortBySortingGetPrintDataByID", new object[] {creditShortBySortingNo});
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/CreditShortBySortingGetExecCust")]
        public byte[] CreditShortBySortingGetExecCust(System.DateTime date, string userNo) {
            // The date is sent with its time of day.
            object[] results = this.Invoke("CreditShortBySortingGetExecCust", new object[] {date, userNo});
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/CreditShortBySortingGetExecBill")]
        public byte[] CreditShortBySortingGetExecBill(byte[] dsCust, System.DateTime date) {
            // Customer bytes and a date; the reply bytes are returned as is.
            object[] results = this.Invoke("CreditShortBySortingGetExecBill", new object[] {dsCust, date});
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/CreditShortBySortingGetConflictBill")]
        public byte[] CreditShortBySortingGetConflictBill(byte[] dsCust, System.DateTime date) {
            // Same request shape as CreditShortBySortingGetExecBill.
            object[] results = this.Invoke("CreditShortBySortingGetConflictBill", new object[] {dsCust, date});
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/CreditShortBySortingExec")]
        public void CreditShortBySortingExec(byte[] dsCust, System.DateTime date, string userNo) {
            // A void call with three arguments; failures come back only as exceptions.
            this.Invoke("CreditShortBySortingExec", new object[] {dsCust, date, userNo});
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/GetCreditShortBySortingExec")]
        public decimal GetCreditShortBySortingExec(string customer_id) {
            // The decimal is unboxed from element 0 and keeps its exact scale.
            object[] results = this.Invoke("GetCreditShortBySortingExec", new object[] {customer_id});
            return ((decimal)(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/CreditShortBySortingGetNotExecData")]
        public byte[] CreditShortBySortingGetNotExecData(string customer_id, System.DateTime date) {
            // The customer and the date go out in this order.
            object[] results = this.Invoke("CreditShortBySortingGetNotExecData", new object[] {customer_id, date});
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/CreditShortBySortingBatchUpdateStatus")]
        public void CreditShortBySortingBatchUpdateStatus(byte[] dsData) {
            // A void call taking one byte array.
            this.Invoke("CreditShortBySortingBatchUpdateStatus", new object[] {dsData});
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/CustomerAccountGetCreditData")]
        public byte[] CustomerAccountGetCreditData(string customer_ID, System.DateTime endDate, string excludeSortingID) {
            // Three arguments: the customer, the end date, then the sorting number to exclude.
            object[] results = this.Invoke("CustomerAccountGetCreditData", new object[] {customer_ID, endDate, excludeSortingID});
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/CustomerAccountGetCreditDataEx")]
        public byte[] CustomerAccountGetCreditDataEx(string customer_ID, System.DateTime endDate, string excludeSortingID, bool isCalcSortingCreditShort) {
            // The same three arguments plus a fourth flag, appended last to match the parameter
            // order.
            object[] results = this.Invoke("CustomerAccountGetCreditDataEx", new object[] {customer_ID, endDate, excludeSortingID, isCalcSortingCreditShort});
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/CustomerAccountGetCreditBalance")]
        public decimal CustomerAccountGetCreditBalance(string customer_id, System.DateTime date) {
            // The decimal reply is unboxed, which throws if the element holds another type.
            object[] results = this.Invoke("CustomerAccountGetCreditBalance", new object[] {customer_id, date});
            return ((decimal)(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/CustomerVipFind")]
        public byte[] CustomerVipFind(byte[] dsCondition) {
            // The condition bytes go out; the reply bytes come back unread.
            object[] results = this.Invoke("CustomerVipFind", new object[] {dsCondition});
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/CustomerVipSelectByID")]
        public byte[] CustomerVipSelectByID(string vip) {
            // Single key in, opaque bytes out.
            object[] results = this.Invoke("CustomerVipSelectByID", new object[] {vip});
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/CustomerVipSave")]
        public string CustomerVipSave(byte[] ds, bool isModify, string vip, bool autoNo, string userNo) {
            // Five arguments in declared order; autoNo sits between the member key and the user
            // number.
            object[] results = this.Invoke("CustomerVipSave", new object[] {ds, isModify, vip, autoNo, userNo});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/CustomerVipImportVip")]
        public void CustomerVipImportVip(byte[] dsVip) {
            // A void import call taking one byte array.
            this.Invoke("CustomerVipImportVip", new object[] {dsVip});
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/CustomerVipImportNewVip")]
        public void CustomerVipImportNewVip(byte[] dsVip) {
            // Same shape as CustomerVipImportVip under another operation name.
            this.Invoke("CustomerVipImportNewVip", new object[] {dsVip});
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/DeliveryFind")]
        public byte[] DeliveryFind(byte[] dsFilter) {
            // The filter is sent as bytes, not as a DataSet.
            object[] results = this.Invoke("DeliveryFind", new object[] {dsFilter});
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/SelectTableDataByID")]
        public byte[] SelectTableDataByID(string tableName, string columnNames, string idFieldName, string idValue) {
            // The table name, column list, key column and key value go out as four plain strings;
            // no part of the lookup is built on this side.
            object[] results = this.Invoke("SelectTableDataByID", new object[] {tableName, columnNames, idFieldName, idValue});
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/IntegralAmountGetIntegralAmount")]
        public System.Data.DataSet IntegralAmountGetIntegralAmount(string customer_id) {
            // The reply is cast straight to DataSet: the serializer builds it from XML, with no
            // byte array in between.
            object[] results = this.Invoke("IntegralAmountGetIntegralAmount", new object[] {customer_id});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/IntegralAmountSelectAll")]
        public System.Data.DataSet IntegralAmountSelectAll() {
            // A parameterless call whose DataSet reply is cast straight from element 0.
            object[] results = this.Invoke("IntegralAmountSelectAll", new object[] {});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/IntegralAmountSave")]
        public void IntegralAmountSave(System.Data.DataSet dsData) {
            // The DataSet argument is serialized as XML with its schema, not packed into bytes
            // first.
            this.Invoke("IntegralAmountSave", new object[] {dsData});
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/PuReturnFind")]
        public byte[] PuReturnFind(byte[] dsFilter) {
            // The filter bytes go out and the result bytes come back untouched.
            object[] results = this.Invoke("PuReturnFind", new object[] {dsFilter});
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/PuReturnGetPuReturnList")]
        public byte[] PuReturnGetPuReturnList(string customer_id, string puReturnID) {
            // Two strings in declared order: the customer, then the return number.
            object[] results = this.Invoke("PuReturnGetPuReturnList", new object[] {customer_id, puReturnID});
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/RenoticeFind")]
        public byte[] RenoticeFind(byte[] dsFilter) {
            // Same shape as PuReturnFind.
            object[] results = this.Invoke("RenoticeFind", new object[] {dsFilter});
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/RenoticeGetRenoticeList")]
        public byte[] RenoticeGetRenoticeList(string warehouse_no, string renoticeID) {
            // The warehouse number comes before the notice number.
            object[] results = this.Invoke("RenoticeGetRenoticeList", new object[] {warehouse_no, renoticeID});
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/GetModuleBaseDataSet")]
        public System.Data.DataSet GetModuleBaseDataSet(string module, string locale, string operatorNo, bool onlySchema, bool right, ref int hr, ref string errDesc) {
            // hr and errDesc are sent with their current values, because ref parameters travel
            // both ways.
            object[] results = this.Invoke("GetModuleBaseDataSet", new object[] {module, locale, operatorNo, onlySchema, right, hr, errDesc});
            // The reply is laid out as DataSet, hr, errDesc, so each ref value sits one index past
            // its place among the ref parameters.
            hr = ((int)(results[1]));
            errDesc = ((string)(results[2]));
            // The DataSet is read last, after both ref values have been written back.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/GetReportData")]
        public byte[] GetReportData(string locale, string module, string operatorNo, bool onlySchema, byte[] filter, bool right, string extWhere) {
            // Seven arguments in declared order; the filter goes as bytes while extWhere is plain
            // text.
            object[] results = this.Invoke("GetReportData", new object[] {locale, module, operatorNo, onlySchema, filter, right, extWhere});
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/GetFilterDataSet")]
        public System.Data.DataSet GetFilterDataSet(string locale, string module, ref int hr, ref string errDesc) {
            // Ref parameters hr and errDesc follow locale and module in the request.
            object[] results = this.Invoke("GetFilterDataSet", new object[] {locale, module, hr, errDesc});
            // As in GetModuleBaseDataSet, hr is at index 1 and errDesc at index 2.
            hr = ((int)(results[1]));
            errDesc = ((string)(results[2]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/SaveExportItem")]
        public void SaveExportItem(string module, string operatorNo, System.Data.DataSet dataSet, ref int hr, ref string errDesc) {
            // A void call with ref parameters still sends their current values.
            object[] results = this.Invoke("SaveExportItem", new object[] {module, operatorNo, dataSet, hr, errDesc});
            // With no return value, the ref values start at index 0, so the reply is hr, errDesc.
            hr = ((int)(results[0]));
            errDesc = ((string)(results[1]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/GetExportItemDataSet")]
        public System.Data.DataSet GetExportItemDataSet(string locale, string module, string operatorNo, bool onlySchema, bool right, ref int hr, ref string errDesc) {
            // Same argument layout as GetModuleBaseDataSet, with locale moved to the front.
            object[] results = this.Invoke("GetExportItemDataSet", new object[] {locale, module, operatorNo, onlySchema, right, hr, errDesc});
            // hr comes back at index 1, after the DataSet at index 0.
            hr = ((int)(results[1]));
            errDesc = ((string)(results[2]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/GetSizeOfGoods")]
        public System.Data.DataSet GetSizeOfGoods(string goodsID, ref int hr, ref string errDesc) {
            // The goods key and both ref values go out together.
            object[] results = this.Invoke("GetSizeOfGoods", new object[] {goodsID, hr, errDesc});
            // The reply is DataSet, hr, errDesc, read in that order.
            hr = ((int)(results[1]));
            errDesc = ((string)(results[2]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/GetSizeList")]
        public System.Data.DataSet GetSizeList(string goodsTable, ref int sizeCount, ref int hr, ref string errDesc) {
            // Three ref parameters go out with their current values.
            object[] results = this.Invoke("GetSizeList", new object[] {goodsTable, sizeCount, hr, errDesc});
            // The reply is DataSet, sizeCount, hr, errDesc, so sizeCount takes index 1 and errDesc
            // index 3.
            sizeCount = ((int)(results[1]));
            hr = ((int)(results[2]));
            errDesc = ((string)(results[3]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/AllowToExcel")]
        public bool AllowToExcel(string userID) {
            // The bool is unboxed from element 0.
            object[] results = this.Invoke("AllowToExcel", new object[] {userID});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/IsHasRight")]
        public bool IsHasRight(string userNo, string moduleID, RightType rightType) {
            // RightType goes out by member name, so RightType.Export is sent as the text "Export";
            // renaming a member changes what is sent, reordering does not.
            object[] results = this.Invoke("IsHasRight", new object[] {userNo, moduleID, rightType});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/ReportGetSavedOutItem")]
        public System.Data.DataTable ReportGetSavedOutItem(string userNo, string moduleName) {
            // The reply is cast to DataTable, built from XML by the serializer.
            object[] results = this.Invoke("ReportGetSavedOutItem", new object[] {userNo, moduleName});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/GetRptData")]
        public System.Data.DataSet GetRptData(string moduleName, System.Data.DataSet dsConditon, string userNo) {
            // The condition DataSet is sent as XML, unlike the byte-array conditions of the find
            // calls.
            object[] results = this.Invoke("GetRptData", new object[] {moduleName, dsConditon, userNo});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/SmartSortingFindOrders")]
        public byte[] SmartSortingFindOrders(byte[] bConditionData) {
            // The condition bytes go out and the result bytes come back unread.
            object[] results = this.Invoke("SmartSortingFindOrders", new object[] {bConditionData});
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/SmartSortingGetCreditInformationByBatch")]
        public byte[] SmartSortingGetCreditInformationByBatch(byte[] bCustomerData) {
            // One byte array in, one out.
            object[] results = this.Invoke("SmartSortingGetCreditInformationByBatch", new object[] {bCustomerData});
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/SmartSortingGetCreditInformation")]
        public byte[] SmartSortingGetCreditInformation(string customer_id) {
            // A single customer key in, bytes out.
            object[] results = this.Invoke("SmartSortingGetCreditInformation", new object[] {customer_id});
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/SmartSortingGetGoodsInformationForCustomer")]
        public byte[] SmartSortingGetGoodsInformationForCustomer(byte[] bInformationData, string orderId, string warehouse_no, string customer_id, string goods_No, string colorId, string goodsLong) {
            // One byte array and six strings, in the declared order; swapping any two strings
            // would send each under the wrong element.
            object[] results = this.Invoke("SmartSortingGetGoodsInformationForCustomer", new object[] {bInformationData, orderId, warehouse_no, customer_id, goods_No, colorId, goodsLong});
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/SmartSortingGetGoodsInformationBatchForCustomer")]
        public byte[] SmartSortingGetGoodsInformationBatchForCustomer(string warehouse_no, byte[] bInformationData, byte[] bAnalyzeData) {
            // The warehouse number leads, followed by two byte arrays.
            object[] results = this.Invoke("SmartSortingGetGoodsInformationBatchForCustomer", new object[] {warehouse_no, bInformationData, bAnalyzeData});
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/SmartSortingSelectSortingData")]
        public byte[] SmartSortingSelectSortingData(byte[] bOrdersData, byte[] bGoodsData) {
            // Two byte arrays in declared order: the orders first, then the goods.
            object[] results = this.Invoke("SmartSortingSelectSortingData", new object[] {bOrdersData, bGoodsData});
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/SmartSortingGetCreditInformationForCustomerHorizontal")]
        public byte[] SmartSortingGetCreditInformationForCustomerHorizontal(string customer_id) {
            // Same shape as SmartSortingGetCreditInformation under another operation name.
            object[] results = this.Invoke("SmartSortingGetCreditInformationForCustomerHorizontal", new object[] {customer_id});
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/SmartSortingGetGoodsInformationForCustomerHorizontal")]
        public byte[] SmartSortingGetGoodsInformationForCustomerHorizontal(byte[] bInformationData, byte[] bCustomerData, string goods_No, string colorId, string goodsLong, string size) {
            // Two byte arrays, then four strings ending with size.
            object[] results = this.Invoke("SmartSortingGetGoodsInformationForCustomerHorizontal", new object[] {bInformationData, bCustomerData, goods_No, colorId, goodsLong, size});
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/SmartSortingGetGoodsInformationBatchForCustomerHorizontal")]
        public byte[] SmartSortingGetGoodsInformationBatchForCustomerHorizontal(byte[] bInformationData, byte[] bDsOrder, byte[] bAnalyzeData) {
            // Three byte arrays in declared order.
            object[] results = this.Invoke("SmartSortingGetGoodsInformationBatchForCustomerHorizontal", new object[] {bInformationData, bDsOrder, bAnalyzeData});
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/SmartSortingSelectSortingDataForCustomerHorizontal")]
        public byte[] SmartSortingSelectSortingDataForCustomerHorizontal(string warehouse_no, byte[] bOrdersData, byte[] bGoodsData) {
            // Like SmartSortingSelectSortingData, with the warehouse number added in front.
            object[] results = this.Invoke("SmartSortingSelectSortingDataForCustomerHorizontal", new object[] {warehouse_no, bOrdersData, bGoodsData});
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/SmartSortingGetCreditInformationForMultipleCustomer")]
        public byte[] SmartSortingGetCreditInformationForMultipleCustomer(byte[] bCustomerData) {
            // One byte array in, one out.
            object[] results = this.Invoke("SmartSortingGetCreditInformationForMultipleCustomer", new object[] {bCustomerData});
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/SmartSortingGetCreditInformationForMultipleOrders")]
        public byte[] SmartSortingGetCreditInformationForMultipleOrders(byte[] bOrdersData) {
            // Takes the orders bytes in place of the customer bytes.
            object[] results = this.Invoke("SmartSortingGetCreditInformationForMultipleOrders", new object[] {bOrdersData});
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/SmartSortingSave")]
        public string SmartSortingSave(string warehouse_no, System.DateTime sortingDate, byte[] bData, string userNo, string manual_id, string remark) {
            // Six arguments; the date goes out with its time of day, and the service's string
            // reply is returned.
            object[] results = this.Invoke("SmartSortingSave", new object[] {warehouse_no, sortingDate, bData, userNo, manual_id, remark});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/SmartSortingSaveForCustomerHorizontal")]
        public string SmartSortingSaveForCustomerHorizontal(string warehouse_no, System.DateTime sortingDate, byte[] bOrdersData, byte[] bGoodsData, string userNo, string manual_id, string remark) {
            // Like SmartSortingSave, but with the orders and goods sent as two separate byte
            // arrays.
            object[] results = this.Invoke("SmartSortingSaveForCustomerHorizontal", new object[] {warehouse_no, sortingDate, bOrdersData, bGoodsData, userNo, manual_id, remark});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/SmartSortingSelectSmartSortingList")]
        public byte[] SmartSortingSelectSmartSortingList(string userNo) {
            // The user number is the only argument.
            object[] results = this.Invoke("SmartSortingSelectSmartSortingList", new object[] {userNo});
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/SmartSortingSelectSmartSortingByID")]
        public byte[] SmartSortingSelectSmartSortingByID(string smartSortingID) {
            // Single key in, bytes out.
            object[] results = this.Invoke("SmartSortingSelectSmartSortingByID", new object[] {smartSortingID});
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/SmartSortingDeleteByID")]
        public void SmartSortingDeleteByID(string smartSortingID) {
            // A void call; nothing is read from the reply.
            this.Invoke("SmartSortingDeleteByID", new object[] {smartSortingID});
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/SmartSortingGetNewBillNo")]
        public string SmartSortingGetNewBillNo() {
            // A parameterless call; the string reply may be null, since a reference cast lets null
            // through.
            object[] results = this.Invoke("SmartSortingGetNewBillNo", new object[] {});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/SmartSortingSaveSmartSorting")]
        public string SmartSortingSaveSmartSorting(byte[] bsmartSorting) {
            // One byte array goes out and a string comes back.
            object[] results = this.Invoke("SmartSortingSaveSmartSorting", new object[] {bsmartSorting});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/SmartSortingSaveSmartSortingForCustomerHorizontal")]
        public string SmartSortingSaveSmartSortingForCustomerHorizontal(byte[] bsmartSorting, byte[] bOrders) {
            // The orders bytes are appended after the main bytes.
            object[] results = this.Invoke("SmartSortingSaveSmartSortingForCustomerHorizontal", new object[] {bsmartSorting, bOrders});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/SortingSelectReceivableData")]
        public byte[] SortingSelectReceivableData(string customer_ID, System.DateTime date, string sortingID) {
            // Three arguments: the customer, the date, then the sorting number.
            object[] results = this.Invoke("SortingSelectReceivableData", new object[] {customer_ID, date, sortingID});
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/SortingSelectReceivableDataEx")]
        public byte[] SortingSelectReceivableDataEx(string customer_ID, System.DateTime date, string sortingID) {
            // Same arguments as SortingSelectReceivableData under another operation name.
            object[] results = this.Invoke("SortingSelectReceivableDataEx", new object[] {customer_ID, date, sortingID});
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/VipGradeCheckExistVipGrade")]
        public bool VipGradeCheckExistVipGrade(string vipGrade) {
            // The bool is unboxed from element 0.
            object[] results = this.Invoke("VipGradeCheckExistVipGrade", new object[] {vipGrade});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/VipGradeSave")]
        public void VipGradeSave(byte[] ds, string userNo) {
            // A void call: the data bytes, then the user number.
            this.Invoke("VipGradeSave", new object[] {ds, userNo});
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/VipGradeSelect")]
        public byte[] VipGradeSelect(string columnNames, string userNo) {
            // The column list is sent as one string, next to the user number.
            object[] results = this.Invoke("VipGradeSelect", new object[] {columnNames, userNo});
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/WareLoadOutPost")]
        public int WareLoadOutPost(string deliveryID, string userNo) {
            // The delivery number and user number go out; the int reply is unboxed unchanged.
            object[] results = this.Invoke("WareLoadOutPost", new object[] {deliveryID, userNo});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/WareOutPost")]
        public int WareOutPost(string deliveryID, string userNo) {
            // Same shape as WareLoadOutPost.
            object[] results = this.Invoke("WareOutPost", new object[] {deliveryID, userNo});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/WareOutGetWareOutAmount")]
        public decimal WareOutGetWareOutAmount(string billId) {
            // A decimal reply keeps its exact scale.
            object[] results = this.Invoke("WareOutGetWareOutAmount", new object[] {billId});
            return ((decimal)(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/WareReceiveReturnPost")]
        public int WareReceiveReturnPost(string deliveryID, string userNo) {
            // Two strings in, one int out.
            object[] results = this.Invoke("WareReceiveReturnPost", new object[] {deliveryID, userNo});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/WareReceiveReturnSave")]
        public string WareReceiveReturnSave(System.Data.DataSet dsData, bool isModify, string billID, string userNo) {
            // The data is sent as a DataSet serialized to XML, unlike WarehouseSave, which takes
            // bytes.
            object[] results = this.Invoke("WareReceiveReturnSave", new object[] {dsData, isModify, billID, userNo});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/WarehouseSave")]
        public string WarehouseSave(byte[] ds, bool isModify, string warehouse_No, string userNo) {
            // Four arguments: the data as base64 bytes, the modify flag, the warehouse number and
            // the user number.
            object[] results = this.Invoke("WarehouseSave", new object[] {ds, isModify, warehouse_No, userNo});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/WarehouseSelectByID")]
        public byte[] WarehouseSelectByID(string warehouseNo) {
            // Single warehouse key in; the reply bytes are returned unchanged, null included.
            object[] results = this.Invoke("WarehouseSelectByID", new object[] {warehouseNo});
            return ((byte[])(results[0]));
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum ObjectState {
        
        /// <remarks/>
        Unchanged,
        
        /// <remarks/>
        Added,
        
        /// <remarks/>
        Modified,
        
        /// <remarks/>
        Deleted,
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum RightType {
        
        /// <remarks/>
        Browse,
        
        /// <remarks/>
        Add,
        
        /// <remarks/>
        Modify,
        
        /// <remarks/>
        Delete,
        
        /// <remarks/>
        Print,
        
        /// <remarks/>
        Export,
    }
}
