namespace Torvoza.Plugin.Agent.PluginService {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Xml.Schema;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5476")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class CustomerVip {
        
        private ObjectState objectStateField;
        
        private string vipIdField;
        
        private string vipNameField;
        
        private decimal discountField;
        
        private System.DateTime beginDateField;
        
        private System.DateTime expireDateField;
        
        private string sexField;
        
        private System.DateTime birthDateField;
        
        private string heightField;
        
        private string weightField;
        
        private string shoeSizeField;
        
        private string telField;
        
        private string emailField;
        
        private string addressField;
        
        private string remarkField;
        
        private string engNameField;
        
        private string idCardField;
        
        private string workField;
        
        private string earningField;
        
        private string mobileTelField;
        
        private string encryptVIPField;
        
        private string frockSizeField;
        
        private string downSizeField;
        
        private string leiBieField;
        
        private string waistLineField;
        
        private string customerIdField;
        
        private string groupField;
        
        private string vipGradeField;
        
        private string rgUserField;
        
        private string jbUserField;
        
        private string payCardUserField;
        
        private string useStatusField;
        
        private string hisIntegralField;
        
        private string informationField;
        
        private string imprestField;
        
        private System.DateTime inputDateField;
        
        private string postalCodeField;
        
        private string nationalityField;
        
        private string mobileTel2Field;
        
        private string marketCodeTypeField;
        
        private string statusField;
        
        private string feedBackModeField;
        
        private string exchangeCardField;
        
        private System.DateTime exchangeDateField;
        
        private string passwordsField;
        
        private string originalCustomerField;
        
        private int flagField;
        
        private decimal integralField;
        
        private System.DateTime updateTimeField;
        
        private System.DateTime lossReportTimeField;
        
        private string oldVipField;
        
        private string ageBoundField;
        
        private bool isExchangeField;
        
        /// <remarks/>
        public ObjectState ObjectState {
            get {
                return this.objectStateField;
            }
            set {
                this.objectStateField = value;
            }
        }
        
        /// <remarks/>
        public string VipId {
            get {
                return this.vipIdField;
            }
            set {
                this.vipIdField = value;
            }
        }
        
        /// <remarks/>
        public string VipName {
            get {
                return this.vipNameField;
            }
            set {
                this.vipNameField = value;
            }
        }
        
        /// <remarks/>
        public decimal Discount {
            get {
                return this.discountField;
            }
            set {
                this.discountField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime BeginDate {
            get {
                return this.beginDateField;
            }
            set {
                this.beginDateField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime ExpireDate {
            get {
                return this.expireDateField;
            }
            set {
                this.expireDateField = value;
            }
        }
        
        /// <remarks/>
        public string Sex {
            get {
                return this.sexField;
            }
            set {
                this.sexField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime BirthDate {
            get {
                return this.birthDateField;
            }
            set {
                this.birthDateField = value;
            }
        }
        
        /// <remarks/>
        public string Height {
            get {
                return this.heightField;
            }
            set {
                this.heightField = value;
            }
        }
        
        /// <remarks/>
        public string Weight {
            get {
                return this.weightField;
            }
            set {
                this.weightField = value;
            }
        }
        
        /// <remarks/>
        public string ShoeSize {
            get {
                return this.shoeSizeField;
            }
            set {
                this.shoeSizeField = value;
            }
        }
        
        /// <remarks/>
        public string Tel {
            get {
                return this.telField;
            }
            set {
                this.telField = value;
            }
        }
        
        /// <remarks/>
        public string Email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }
        
        /// <remarks/>
        public string Address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }
        
        /// <remarks/>
        public string Remark {
            get {
                return this.remarkField;
            }
            set {
                this.remarkField = value;
            }
        }
        
        /// <remarks/>
        public string EngName {
            get {
                return this.engNameField;
            }
            set {
                this.engNameField = value;
            }
        }
        
        /// <remarks/>
        public string IdCard {
            get {
                return this.idCardField;
            }
            set {
                this.idCardField = value;
            }
        }
        
        /// <remarks/>
        public string Work {
            get {
                return this.workField;
            }
            set {
                this.workField = value;
            }
        }
        
        /// <remarks/>
        public string Earning {
            get {
                return this.earningField;
            }
            set {
                this.earningField = value;
            }
        }
        
        /// <remarks/>
        public string MobileTel {
            get {
                return this.mobileTelField;
            }
            set {
                this.mobileTelField = value;
            }
        }
        
        /// <remarks/>
        public string EncryptVIP {
            get {
                return this.encryptVIPField;
            }
            set {
                this.encryptVIPField = value;
            }
        }
        
        /// <remarks/>
        public string FrockSize {
            get {
                return this.frockSizeField;
            }
            set {
                this.frockSizeField = value;
            }
        }
        
        /// <remarks/>
        public string DownSize {
            get {
                return this.downSizeField;
            }
            set {
                this.downSizeField = value;
            }
        }
        
        /// <remarks/>
        public string LeiBie {
            get {
                return this.leiBieField;
            }
            set {
                this.leiBieField = value;
            }
        }
        
        /// <remarks/>
        public string WaistLine {
            get {
                return this.waistLineField;
            }
            set {
                this.waistLineField = value;
            }
        }
        
        /// <remarks/>
        public string CustomerId {
            get {
                return this.customerIdField;
            }
            set {
                this.customerIdField = value;
            }
        }
        
        /// <remarks/>
        public string Group {
            get {
                return this.groupField;
            }
            set {
                this.groupField = value;
            }
        }
        
        /// <remarks/>
        public string VipGrade {
            get {
                return this.vipGradeField;
            }
            set {
                this.vipGradeField = value;
            }
        }
        
        /// <remarks/>
        public string RgUser {
            get {
                return this.rgUserField;
            }
            set {
                this.rgUserField = value;
            }
        }
        
        /// <remarks/>
        public string JbUser {
            get {
                return this.jbUserField;
            }
            set {
                this.jbUserField = value;
            }
        }
        
        /// <remarks/>
        public string PayCardUser {
            get {
                return this.payCardUserField;
            }
            set {
                this.payCardUserField = value;
            }
        }
        
        /// <remarks/>
        public string UseStatus {
            get {
                return this.useStatusField;
            }
            set {
                this.useStatusField = value;
            }
        }
        
        /// <remarks/>
        public string HisIntegral {
            get {
                return this.hisIntegralField;
            }
            set {
                this.hisIntegralField = value;
            }
        }
        
        /// <remarks/>
        public string Information {
            get {
                return this.informationField;
            }
            set {
                this.informationField = value;
            }
        }
        
        /// <remarks/>
        public string Imprest {
            get {
                return this.imprestField;
            }
            set {
                this.imprestField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime InputDate {
            get {
                return this.inputDateField;
            }
            set {
                this.inputDateField = value;
            }
        }
        
        /// <remarks/>
        public string PostalCode {
            get {
                return this.postalCodeField;
            }
            set {
                this.postalCodeField = value;
            }
        }
        
        /// <remarks/>
        public string Nationality {
            get {
                return this.nationalityField;
            }
            set {
                this.nationalityField = value;
            }
        }
        
        /// <remarks/>
        public string MobileTel2 {
            get {
                return this.mobileTel2Field;
            }
            set {
                this.mobileTel2Field = value;
            }
        }
        
        /// <remarks/>
        public string MarketCodeType {
            get {
                return this.marketCodeTypeField;
            }
            set {
                this.marketCodeTypeField = value;
            }
        }
        
        /// <remarks/>
        public string Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        /// <remarks/>
        public string FeedBackMode {
            get {
                return this.feedBackModeField;
            }
            set {
                this.feedBackModeField = value;
            }
        }
        
        /// <remarks/>
        public string ExchangeCard {
            get {
                return this.exchangeCardField;
            }
            set {
                this.exchangeCardField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime ExchangeDate {
            get {
                return this.exchangeDateField;
            }
            set {
                this.exchangeDateField = value;
            }
        }
        
        /// <remarks/>
        public string Passwords {
            get {
                return this.passwordsField;
            }
            set {
                this.passwordsField = value;
            }
        }
        
        /// <remarks/>
        public string OriginalCustomer {
            get {
                return this.originalCustomerField;
            }
            set {
                this.originalCustomerField = value;
            }
        }
        
        /// <remarks/>
        public int Flag {
            get {
                return this.flagField;
            }
            set {
                this.flagField = value;
            }
        }
        
        /// <remarks/>
        public decimal Integral {
            get {
                return this.integralField;
            }
            set {
                this.integralField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime UpdateTime {
            get {
                return this.updateTimeField;
            }
            set {
                this.updateTimeField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime LossReportTime {
            get {
                return this.lossReportTimeField;
            }
            set {
                this.lossReportTimeField = value;
            }
        }
        
        /// <remarks/>
        public string OldVip {
            get {
                return this.oldVipField;
            }
            set {
                this.oldVipField = value;
            }
        }
        
        /// <remarks/>
        public string AgeBound {
            get {
                return this.ageBoundField;
            }
            set {
                this.ageBoundField = value;
            }
        }
        
        /// <remarks/>
        public bool IsExchange {
            get {
                return this.isExchangeField;
            }
            set {
                this.isExchangeField = value;
            }
        }
    }
}
