namespace Online.SolleVia.Data.Web {
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Linq;
    using System.ServiceModel.DomainServices.Client;
    using System.ServiceModel.DomainServices.Client.ApplicationServices;
    using System.Runtime.Serialization;
    using System.Windows;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// An object representing a row in the 'OpenOrderTaxItemizer' table.
    /// </summary>
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/Online.SolleVia.Data.Web")]
    public sealed partial class OpenOrderTaxItemizer : Entity {
        
        #region 
        private DateTime _dTradingDate;
        #endregion
		
		#region 
        private Nullable<decimal> _ncTaxTotal;
        #endregion
		
		#region 
        private int _nlOrderNumber;
        #endregion
		
		#region 
        private int _nlOutletCode;
        #endregion
		
		#region 
        private int _nlSeatNumber;
        #endregion
		
		#region 
        private int _nlTaxTypeCode;
        #endregion
		
		#region 
        private string _tCreatedTerminalNumber;
        #endregion
		
		#region 
        /// <summary>
        /// Creates a new instance of the <see cref="OpenOrderTaxItemizer"/> class.
        /// </summary>
        public OpenOrderTaxItemizer() {
        }
        #endregion
		
		#region 
        [DataMember()]
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [RoundtripOriginal()]
        public DateTime dTradingDate {
            get {
                return this._dTradingDate;
            }
            set {
                if ((this._dTradingDate != value)) {
                    this.ValidateProperty("dTradingDate", value);
                    this._dTradingDate = value;
                    this.RaisePropertyChanged("dTradingDate");
                }
            }
        }
        #endregion
		
		#region 
        [DataMember()]
        public Nullable<decimal> ncTaxTotal {
            get {
                return this._ncTaxTotal;
            }
            set {
                if ((_ncTaxTotal != value)) {
                    this.RaiseDataMemberChanging("ncTaxTotal");
                    this.ValidateProperty("ncTaxTotal", value);
                    this._ncTaxTotal = value;
                    this.RaiseDataMemberChanged("ncTaxTotal");
                }
            }
        }

        [DataMember()]
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [RoundtripOriginal()]
        public int nlOrderNumber {
            get {
                return this._nlOrderNumber;
            }
            set {
                if ((this._nlOrderNumber != value)) {
                    this.ValidateProperty("nlOrderNumber", value);
                    this._nlOrderNumber = value;
                    this.RaisePropertyChanged("nlOrderNumber");
                }
            }
        }
        #endregion
		
		#region 
        [DataMember()]
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [RoundtripOriginal()]
        public int nlOutletCode {
            get {
                return this._nlOutletCode;
            }
            set {
                if ((this._nlOutletCode != value)) {
                    this.ValidateProperty("nlOutletCode", value);
                    this._nlOutletCode = value;
                    this.RaisePropertyChanged("nlOutletCode");
                }
            }
        }
        #endregion
		
		#region 
        [DataMember()]
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [RoundtripOriginal()]
        public int nlSeatNumber {
            get {
                return this._nlSeatNumber;
            }
            set {
                if ((this._nlSeatNumber != value)) {
                    this.ValidateProperty("nlSeatNumber", value);
                    this._nlSeatNumber = value;
                    this.RaisePropertyChanged("nlSeatNumber");
                }
            }
        }
        #endregion
		
		#region 
        [DataMember()]
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [RoundtripOriginal()]
        public int nlTaxTypeCode {
            get {
                return this._nlTaxTypeCode;
            }
            set {
                if ((this._nlTaxTypeCode != value)) {
                    this.ValidateProperty("nlTaxTypeCode", value);
                    this._nlTaxTypeCode = value;
                    this.RaisePropertyChanged("nlTaxTypeCode");
                }
            }
        }
        #endregion
		
		#region 
        [DataMember()]
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [Required()]
        [RoundtripOriginal()]
        [StringLength(15)]
        public string tCreatedTerminalNumber {
            get {
                return this._tCreatedTerminalNumber;
            }
            set {
                if ((this._tCreatedTerminalNumber != value)) {
                    this.ValidateProperty("tCreatedTerminalNumber", value);
                    this._tCreatedTerminalNumber = value;
                    this.RaisePropertyChanged("tCreatedTerminalNumber");
                }
            }
        }
        #endregion
		
		#region 
        /// <summary>
        /// Computes a value from the key fields that uniquely identifies this entity instance.
        /// </summary>
        /// <returns>An instance of the <see cref="object"/> struct.</returns>
        public override object GetIdentity() {
            if ((this._tCreatedTerminalNumber == null)) {
                return null;
            }
            else {
                return EntityKey.Create(new object[] {
                            this._dTradingDate,
                            this._nlOrderNumber,
                            this._nlOutletCode,
                            this._nlSeatNumber,
                            this._nlTaxTypeCode,
                            this._tCreatedTerminalNumber});
            }
        }
        #endregion
    }
    
    /// <summary>
    /// An object representing a row in the 'OpenPayment' table.
    /// </summary>
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/Online.SolleVia.Data.Web")]
    public sealed partial class OpenPayment : Entity {
        
        #region 
        private DateTime _dTradingDate;
        #endregion
		
		#region 
        private Nullable<decimal> _ncChange;
        #endregion
		
		#region 
        private Nullable<decimal> _ncPaymentAmount;
        #endregion
		
		#region 
        private Nullable<decimal> _ncTipAmount;
        #endregion
		
		#region 
        private Nullable<short> _niPaymentMethod;
        #endregion
		
		#region 
        private int _nlOrderNumber;
        #endregion
		
		#region 
        private int _nlOutletCode;
        #endregion
		
		#region 
        private int _nlPaymentNumber;
        #endregion
		
		#region 
        private string _tCreatedTerminalNumber;
        #endregion
		
		#region 
        /// <summary>
        /// Creates a new instance of the <see cref="OpenPayment"/> class.
        /// </summary>
        public OpenPayment() {
        }
        #endregion
		
		#region 
        [DataMember()]
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [RoundtripOriginal()]
        public DateTime dTradingDate {
            get {
                return this._dTradingDate;
            }
            set {
                if ((this._dTradingDate != value)) {
                    this.ValidateProperty("dTradingDate", value);
                    this._dTradingDate = value;
                    this.RaisePropertyChanged("dTradingDate");
                }
            }
        }
        #endregion
		
		#region 
        [DataMember()]
        public Nullable<decimal> ncChange {
            get {
                return this._ncChange;
            }
            set {
                if ((_ncChange != value)) {
                    this.RaiseDataMemberChanging("ncChange");
                    this.ValidateProperty("ncChange", value);
                    this._ncChange = value;
                    this.RaiseDataMemberChanged("ncChange");
                }
            }
        }
        #endregion
		
		#region 
        [DataMember()]
        public Nullable<decimal> ncPaymentAmount {
            get {
                return this._ncPaymentAmount;
            }
            set {
                if ((_ncPaymentAmount != value)) {
                    this.RaiseDataMemberChanging("ncPaymentAmount");
                    this.ValidateProperty("ncPaymentAmount", value);
                    this._ncPaymentAmount = value;
                    this.RaiseDataMemberChanged("ncPaymentAmount");
                }
            }
        }
        #endregion
		
		#region 
        [DataMember()]
        public Nullable<decimal> ncTipAmount {
            get {
                return this._ncTipAmount;
            }
            set {
                if ((_ncTipAmount != value)) {
                    this.RaiseDataMemberChanging("ncTipAmount");
                    this.ValidateProperty("ncTipAmount", value);
                    this._ncTipAmount = value;
                    this.RaiseDataMemberChanged("ncTipAmount");
                }
            }
        }
        #endregion
		
		#region 
        [DataMember()]
        public Nullable<short> niPaymentMethod {
            get {
                return this._niPaymentMethod;
            }
            set {
                if ((_niPaymentMethod != value)) {
                    this.RaiseDataMemberChanging("niPaymentMethod");
                    this.ValidateProperty("niPaymentMethod", value);
                    this._niPaymentMethod = value;
                    this.RaiseDataMemberChanged("niPaymentMethod");
                }
            }
        }
        #endregion
		
		#region 
        [DataMember()]
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [RoundtripOriginal()]
        public int nlOrderNumber {
            get {
                return this._nlOrderNumber;
            }
            set {
                if ((this._nlOrderNumber != value)) {
                    this.ValidateProperty("nlOrderNumber", value);
                    this._nlOrderNumber = value;
                    this.RaisePropertyChanged("nlOrderNumber");
                }
            }
        }
        #endregion
		
		#region 
        [DataMember()]
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [RoundtripOriginal()]
        public int nlOutletCode {
            get {
                return this._nlOutletCode;
            }
            set {
                if ((this._nlOutletCode != value)) {
                    this.ValidateProperty("nlOutletCode", value);
                    this._nlOutletCode = value;
                    this.RaisePropertyChanged("nlOutletCode");
                }
            }
        }
        #endregion
		
		#region 
        [DataMember()]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [RoundtripOriginal()]
        public int nlPaymentNumber {
            get {
                return this._nlPaymentNumber;
            }
            set {
                if ((this._nlPaymentNumber != value)) {
                    this.ValidateProperty("nlPaymentNumber", value);
                    this._nlPaymentNumber = value;
                    this.RaisePropertyChanged("nlPaymentNumber");
                }
            }
        }
        #endregion
		
		#region 
        [DataMember()]
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [Required()]
        [RoundtripOriginal()]
        [StringLength(15)]
        public string tCreatedTerminalNumber {
            get {
                return this._tCreatedTerminalNumber;
            }
            set {
                if ((this._tCreatedTerminalNumber != value)) {
                    this.ValidateProperty("tCreatedTerminalNumber", value);
                    this._tCreatedTerminalNumber = value;
                    this.RaisePropertyChanged("tCreatedTerminalNumber");
                }
            }
        }
        #endregion
		
		#region 
        /// <summary>
        /// Computes a value from the key fields that uniquely identifies this entity instance.
        /// </summary>
        /// <returns>An instance of the <see cref="object"/> struct.</returns>
        public override object GetIdentity() {
            if ((this._tCreatedTerminalNumber == null)) {
                return null;
            }
            else {
                return EntityKey.Create(new object[] {
                            this._dTradingDate,
                            this._nlOrderNumber,
                            this._nlOutletCode,
                            this._nlPaymentNumber,
                            this._tCreatedTerminalNumber});
            }
        }
        #endregion
    }
    
    /// <summary>
    /// An object representing a row in the 'Outlet' table.
    /// </summary>
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/Online.SolleVia.Data.Web")]
    public sealed partial class Outlet : Entity {
        
        #region 
        private System.Nullable<DateTime> _dTimeStamp;
        #endregion
		
		#region 
        private string _fullAddress;
        #endregion
		
		#region 
        private string _fullAddressSingleLine;
        #endregion
		
		#region 
        private string _fullAddressTwoLines;
        #endregion
		
		#region 
        private bool _lDeleted;
        #endregion
		
		#region 
        private double _ndLatitude;
        #endregion
		
		#region 
        private double _ndLongitude;
        #endregion
		
		#region 
        private int _nlOutletCode;
        #endregion
		
		#region 
        private Nullable<int> _nlOutletLevel2Code;
        #endregion
		
		#region 
        private string _tAddress1;
        #endregion
		
		#region 
        private string _tAddress2;
        #endregion
		
		#region 
        private string _tAddress3;
        #endregion
		
		#region 
        private string _tAddress4;
        #endregion
		
		#region 
        private string _tAddress5;
        #endregion
		
		#region 
        private string _tContact1Email;
        #endregion
		
		#region 
        private string _tContact1Name;
        #endregion
		
		#region 
        private string _tContact1Position;
        #endregion
		
		#region 
        private string _tContact2Email;
        #endregion
		
		#region 
        private string _tContact2Name;
        #endregion
		
		#region 
        private string _tContact2Position;
        #endregion
		
		#region 
        private string _tFaxNumber;
        #endregion
		
		#region 
        private string _timeZoneDescription;
        #endregion
		
		#region 
        private string _tOutletName;
        #endregion
		
		#region 
        private string _tPhoneNumber;
        #endregion
		
		#region 
        private string _tPostCode;
        #endregion
		
		#region 
        private string _tTimeZone;
        #endregion
		
		#region 
        private EntityRef<WebOutletParameter> _webOutletParameter;
        #endregion
		
		#region 
        /// <summary>
        /// Creates a new instance of the <see cref="Outlet"/> class.
        /// </summary>
        public Outlet() {
        }
        #endregion
		
		#region 
        [DataMember()]
        public System.Nullable<DateTime> dTimeStamp {
            get {
                return this._dTimeStamp;
            }
            set {
                if ((_dTimeStamp != value)) {
                    this.RaiseDataMemberChanging("dTimeStamp");
                    this.ValidateProperty("dTimeStamp", value);
                    this._dTimeStamp = value;
                    this.RaiseDataMemberChanged("dTimeStamp");
                }
            }
        }
        #endregion
		
		#region 
        [DataMember()]
        [Editable(false)]
        [ReadOnly(true)]
        public string FullAddress {
            get {
                return this._fullAddress;
            }
            set {
                if ((this._fullAddress != value)) {
                    this.ValidateProperty("FullAddress", value);
                    this._fullAddress = value;
                    this.RaisePropertyChanged("FullAddress");
                }
            }
        }
        #endregion
		
		#region 
        [DataMember()]
        [Editable(false)]
        [ReadOnly(true)]
        public string FullAddressSingleLine {
            get {
                return this._fullAddressSingleLine;
            }
            set {
                if ((this._fullAddressSingleLine != value)) {
                    this.ValidateProperty("FullAddressSingleLine", value);
                    this._fullAddressSingleLine = value;
                    this.RaisePropertyChanged("FullAddressSingleLine");
                }
            }
        }
        #endregion
		
		#region 
        [DataMember()]
        [Editable(false)]
        [ReadOnly(true)]
        public string FullAddressTwoLines {
            get {
                return this._fullAddressTwoLines;
            }
            set {
                if ((this._fullAddressTwoLines != value)) {
                    this.ValidateProperty("FullAddressTwoLines", value);
                    this._fullAddressTwoLines = value;
                    this.RaisePropertyChanged("FullAddressTwoLines");
                }
            }
        }
        #endregion
		
		#region 
        [DataMember()]
        public bool lDeleted {
            get {
                return this._lDeleted;
            }
            set {
                if ((this._lDeleted != value)) {
                    this.RaiseDataMemberChanging("lDeleted");
                    this.ValidateProperty("lDeleted", value);
                    this._lDeleted = value;
                    this.RaiseDataMemberChanged("lDeleted");
                }
            }
        }
        #endregion
		
		#region 
        [DataMember()]
        public double ndLatitude {
            get {
                return this._ndLatitude;
            }
            set {
                if ((this._ndLatitude != value)) {
                    this.RaiseDataMemberChanging("ndLatitude");
                    this.ValidateProperty("ndLatitude", value);
                    this._ndLatitude = value;
                    this.RaiseDataMemberChanged("ndLatitude");
                }
            }
        }
        #endregion
		
		#region 
        [DataMember()]
        public double ndLongitude {
            get {
                return this._ndLongitude;
            }
            set {
                if ((this._ndLongitude != value)) {
                    this.RaiseDataMemberChanging("ndLongitude");
                    this.ValidateProperty("ndLongitude", value);
                    this._ndLongitude = value;
                    this.RaiseDataMemberChanged("ndLongitude");
                }
            }
        }
        #endregion
		
		#region 
        [DataMember()]
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [RoundtripOriginal()]
        public int nlOutletCode {
            get {
                return this._nlOutletCode;
            }
            set {
                if ((this._nlOutletCode != value)) {
                    this.ValidateProperty("nlOutletCode", value);
                    this._nlOutletCode = value;
                    this.RaisePropertyChanged("nlOutletCode");
                }
            }
        }
        #endregion
		
		#region 
        [DataMember()]
        public Nullable<int> nlOutletLevel2Code {
            get {
                return this._nlOutletLevel2Code;
            }
            set {
                if ((_nlOutletLevel2Code != value)) {
                    this.RaiseDataMemberChanging("nlOutletLevel2Code");
                    this.ValidateProperty("nlOutletLevel2Code", value);
                    this._nlOutletLevel2Code = value;
                    this.RaiseDataMemberChanged("nlOutletLevel2Code");
                }
            }
        }
        #endregion
		
		#region 
        [DataMember()]
        [StringLength(50)]
        public string tAddress1 {
            get {
                return this._tAddress1;
            }
            set {
                if ((_tAddress1 != value)) {
                    this.RaiseDataMemberChanging("tAddress1");
                    this.ValidateProperty("tAddress1", value);
                    this._tAddress1 = value;
                    this.RaiseDataMemberChanged("tAddress1");
                }
            }
        }
        #endregion
		
		#region 
        [DataMember()]
        [StringLength(50)]
        public string tAddress2 {
            get {
                return this._tAddress2;
            }
            set {
                if ((_tAddress2 != value)) {
                    this.RaiseDataMemberChanging("tAddress2");
                    this.ValidateProperty("tAddress2", value);
                    this._tAddress2 = value;
                    this.RaiseDataMemberChanged("tAddress2");
                }
            }
        }
        #endregion
		
		#region 
        [DataMember()]
        [StringLength(50)]
        public string tAddress3 {
            get {
                return this._tAddress3;
            }
            set {
                if ((_tAddress3 != value)) {
                    this.RaiseDataMemberChanging("tAddress3");
                    this.ValidateProperty("tAddress3", value);
                    this._tAddress3 = value;
                    this.RaiseDataMemberChanged("tAddress3");
                }
            }
        }
        #endregion
		
		#region 
        [DataMember()]
        [StringLength(50)]
        public string tAddress4 {
            get {
                return this._tAddress4;
            }
            set {
                if ((_tAddress4 != value)) {
                    this.RaiseDataMemberChanging("tAddress4");
                    this.ValidateProperty("tAddress4", value);
                    this._tAddress4 = value;
                    this.RaiseDataMemberChanged("tAddress4");
                }
            }
        }
        #endregion
		
		#region 
        [DataMember()]
        [StringLength(50)]
        public string tAddress5 {
            get {
                return this._tAddress5;
            }
            set {
                if ((_tAddress5 != value)) {
                    this.RaiseDataMemberChanging("tAddress5");
                    this.ValidateProperty("tAddress5", value);
                    this._tAddress5 = value;
                    this.RaiseDataMemberChanged("tAddress5");
                }
            }
        }
        #endregion
		
		#region 
        [DataMember()]
        [StringLength(50)]
        public string tContact1Email {
            get {
                return this._tContact1Email;
            }
            set {
                if ((_tContact1Email != value)) {
                    this.RaiseDataMemberChanging("tContact1Email");
                    this.ValidateProperty("tContact1Email", value);
                    this._tContact1Email = value;
                    this.RaiseDataMemberChanged("tContact1Email");
                }
            }
        }
        #endregion
		
		#region 
        [DataMember()]
        [StringLength(25)]
        public string tContact1Name {
            get {
                return this._tContact1Name;
            }
            set {
                if ((_tContact1Name != value)) {
                    this.RaiseDataMemberChanging("tContact1Name");
                    this.ValidateProperty("tContact1Name", value);
                    this._tContact1Name = value;
                    this.RaiseDataMemberChanged("tContact1Name");
                }
            }
        }
        #endregion
		
		#region 
        [DataMember()]
        [StringLength(25)]
        public string tContact1Position {
            get {
                return this._tContact1Position;
            }
            set {
                if ((_tContact1Position != value)) {
                    this.RaiseDataMemberChanging("tContact1Position");
                    this.ValidateProperty("tContact1Position", value);
                    this._tContact1Position = value;
                    this.RaiseDataMemberChanged("tContact1Position");
                }
            }
        }
        #endregion
		
		#region 
        [DataMember()]
        [StringLength(25)]
        public string tContact2Email {
            get {
                return this._tContact2Email;
            }
            set {
                if ((_tContact2Email != value)) {
                    this.RaiseDataMemberChanging("tContact2Email");
                    this.ValidateProperty("tContact2Email", value);
                    this._tContact2Email = value;
                    this.RaiseDataMemberChanged("tContact2Email");
                }
            }
        }
        #endregion
		
		#region 
        [DataMember()]
        [StringLength(25)]
        public string tContact2Name {
            get {
                return this._tContact2Name;
            }
            set {
                if ((_tContact2Name != value)) {
                    this.RaiseDataMemberChanging("tContact2Name");
                    this.ValidateProperty("tContact2Name", value);
                    this._tContact2Name = value;
                    this.RaiseDataMemberChanged("tContact2Name");
                }
            }
        }
        #endregion
		
		#region 
        [DataMember()]
        [StringLength(25)]
        public string tContact2Position {
            get {
                return this._tContact2Position;
            }
            set {
                if ((_tContact2Position != value)) {
                    this.RaiseDataMemberChanging("tContact2Position");
                    this.ValidateProperty("tContact2Position", value);
                    this._tContact2Position = value;
                    this.RaiseDataMemberChanged("tContact2Position");
                }
            }
        }
        #endregion
		
		#region 
        [DataMember()]
        [StringLength(20)]
        public string tFaxNumber {
            get {
                return this._tFaxNumber;
            }
            set {
                if ((_tFaxNumber != value)) {
                    this.RaiseDataMemberChanging("tFaxNumber");
                    this.ValidateProperty("tFaxNumber", value);
                    this._tFaxNumber = value;
                    this.RaiseDataMemberChanged("tFaxNumber");
                }
            }
        }
        #endregion
		
		#region 
        [DataMember()]
        [Editable(false)]
        [ReadOnly(true)]
        public string TimeZoneDescription {
            get {
                return this._timeZoneDescription;
            }
            set {
                if ((this._timeZoneDescription != value)) {
                    this.ValidateProperty("TimeZoneDescription", value);
                    this._timeZoneDescription = value;
                    this.RaisePropertyChanged("TimeZoneDescription");
                }
            }
        }
        #endregion
		
		#region 
        [DataMember()]
        [StringLength(50)]
        public string tOutletName {
            get {
                return this._tOutletName;
            }
            set {
                if ((_tOutletName != value)) {
                    this.RaiseDataMemberChanging("tOutletName");
                    this.ValidateProperty("tOutletName", value);
                    this._tOutletName = value;
                    this.RaiseDataMemberChanged("tOutletName");
                }
            }
        }
        #endregion
		
		#region 
        [DataMember()]
        [StringLength(20)]
        public string tPhoneNumber {
            get {
                return this._tPhoneNumber;
            }
            set {
                if ((_tPhoneNumber != value)) {
                    this.RaiseDataMemberChanging("tPhoneNumber");
                    this.ValidateProperty("tPhoneNumber", value);
                    this._tPhoneNumber = value;
                    this.RaiseDataMemberChanged("tPhoneNumber");
                }
            }
        }
        #endregion
		
		#region 
        [DataMember()]
        [StringLength(15)]
        public string tPostCode {
            get {
                return this._tPostCode;
            }
            set {
                if ((_tPostCode != value)) {
                    this.RaiseDataMemberChanging("tPostCode");
                    this.ValidateProperty("tPostCode", value);
                    this._tPostCode = value;
                    this.RaiseDataMemberChanged("tPostCode");
                }
            }
        }
        #endregion
		
		#region 
        [DataMember()]
        [Required()]
        [StringLength(300)]
        public string tTimeZone {
            get {
                return this._tTimeZone;
            }
            set {
                if ((_tTimeZone != value)) {
                    this.RaiseDataMemberChanging("tTimeZone");
                    this.ValidateProperty("tTimeZone", value);
                    this._tTimeZone = value;
                    this.RaiseDataMemberChanged("tTimeZone");
                }
            }
        }
        #endregion
		
		#region 
        [Association("Outlet_WebOutletParameter", "nlOutletCode", "nlOutletCode")]
        [XmlIgnore()]
        public WebOutletParameter WebOutletParameter {
            get {
                if ((this._webOutletParameter == null)) {
                    this._webOutletParameter = new EntityRef<WebOutletParameter>(this, "WebOutletParameter", this.FilterWebOutletParameter);
                }
                return this._webOutletParameter.Entity;
            }
            set {
                WebOutletParameter previous = this.WebOutletParameter;
                if ((previous != value)) {
                    this.ValidateProperty("WebOutletParameter", value);
                    this._webOutletParameter.Entity = value;
                    this.RaisePropertyChanged("WebOutletParameter");
                }
            }
        }
        #endregion
		
		#region 
        /// <summary>
        /// Computes a value from the key fields that uniquely identifies this entity instance.
        /// </summary>
        /// <returns>An instance of the <see cref="object"/> struct.</returns>
        public override object GetIdentity() {
            return this._nlOutletCode;
        }
        #endregion
		
		#region 
         private bool FilterWebOutletParameter(WebOutletParameter entity) {
            return (entity.nlOutletCode == this.nlOutletCode);
        }
        #endregion
    }
}
