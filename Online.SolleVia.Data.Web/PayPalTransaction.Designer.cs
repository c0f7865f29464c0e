namespace Online.SolleVia.Data.Web
{
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using System.ServiceModel.DomainServices.Client;
    
    
    /// <summary>
    /// The 'PayPalTransaction' entity class.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/Online.SolleVia.Data.Web")]
    public sealed class PayPalTransaction : Entity
    {
        
        #region Member Variables
        
        private System.DateTime _dTradingDate;
        
        private string _firstName;
        
        private string _lastName;
        
        private string _mcFee;
        
        private string _mcGross;
        
        private int _nlOrderNumber;
        
        private int _nlOutletCode;
        
        private string _payerEmail;
        
        private string _payerId;
        
        private string _paymentDate;
        
        private string _paymentStatus;
        
        private string _paymentType;
        
        private string _receiptId;
        
        private string _txnId;
        
        private string _txnType;


        #endregion

        #region Identity
        
        public override object GetIdentity()
        {
            return _txnId;
        }


        #endregion

        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime dTradingDate
        {
            get
            {
                return this._dTradingDate;
            }
            set
            {
                if ((this._dTradingDate != value))
                {
                    this.RaiseDataMemberChanging("dTradingDate");
                    this.ValidateProperty("dTradingDate", value);
                    this._dTradingDate = value;
                    this.RaiseDataMemberChanged("dTradingDate");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(100)]
        public string FirstName
        {
            get
            {
                return this._firstName;
            }
            set
            {
                if ((this._firstName != value))
                {
                    this.RaiseDataMemberChanging("FirstName");
                    this.ValidateProperty("FirstName", value);
                    this._firstName = value;
                    this.RaiseDataMemberChanged("FirstName");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(100)]
        public string LastName
        {
            get
            {
                return this._lastName;
            }
            set
            {
                if ((this._lastName != value))
                {
                    this.RaiseDataMemberChanging("LastName");
                    this.ValidateProperty("LastName", value);
                    this._lastName = value;
                    this.RaiseDataMemberChanged("LastName");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(100)]
        public string McFee
        {
            get
            {
                return this._mcFee;
            }
            set
            {
                if ((this._mcFee != value))
                {
                    this.RaiseDataMemberChanging("McFee");
                    this.ValidateProperty("McFee", value);
                    this._mcFee = value;
                    this.RaiseDataMemberChanged("McFee");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(100)]
        public string McGross
        {
            get
            {
                return this._mcGross;
            }
            set
            {
                if ((this._mcGross != value))
                {
                    this.RaiseDataMemberChanging("McGross");
                    this.ValidateProperty("McGross", value);
                    this._mcGross = value;
                    this.RaiseDataMemberChanged("McGross");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int nlOrderNumber
        {
            get
            {
                return this._nlOrderNumber;
            }
            set
            {
                if ((this._nlOrderNumber != value))
                {
                    this.RaiseDataMemberChanging("nlOrderNumber");
                    this.ValidateProperty("nlOrderNumber", value);
                    this._nlOrderNumber = value;
                    this.RaiseDataMemberChanged("nlOrderNumber");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int nlOutletCode
        {
            get
            {
                return this._nlOutletCode;
            }
            set
            {
                if ((this._nlOutletCode != value))
                {
                    this.RaiseDataMemberChanging("nlOutletCode");
                    this.ValidateProperty("nlOutletCode", value);
                    this._nlOutletCode = value;
                    this.RaiseDataMemberChanged("nlOutletCode");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(100)]
        public string PayerEmail
        {
            get
            {
                return this._payerEmail;
            }
            set
            {
                if ((this._payerEmail != value))
                {
                    this.RaiseDataMemberChanging("PayerEmail");
                    this.ValidateProperty("PayerEmail", value);
                    this._payerEmail = value;
                    this.RaiseDataMemberChanged("PayerEmail");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(100)]
        public string PayerId
        {
            get
            {
                return this._payerId;
            }
            set
            {
                if ((this._payerId != value))
                {
                    this.RaiseDataMemberChanging("PayerId");
                    this.ValidateProperty("PayerId", value);
                    this._payerId = value;
                    this.RaiseDataMemberChanged("PayerId");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(100)]
        public string PaymentDate
        {
            get
            {
                return this._paymentDate;
            }
            set
            {
                if ((this._paymentDate != value))
                {
                    this.RaiseDataMemberChanging("PaymentDate");
                    this.ValidateProperty("PaymentDate", value);
                    this._paymentDate = value;
                    this.RaiseDataMemberChanged("PaymentDate");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(100)]
        public string PaymentStatus
        {
            get
            {
                return this._paymentStatus;
            }
            set
            {
                if ((this._paymentStatus != value))
                {
                    this.RaiseDataMemberChanging("PaymentStatus");
                    this.ValidateProperty("PaymentStatus", value);
                    this._paymentStatus = value;
                    this.RaiseDataMemberChanged("PaymentStatus");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(100)]
        public string PaymentType
        {
            get
            {
                return this._paymentType;
            }
            set
            {
                if ((this._paymentType != value))
                {
                    this.RaiseDataMemberChanging("PaymentType");
                    this.ValidateProperty("PaymentType", value);
                    this._paymentType = value;
                    this.RaiseDataMemberChanged("PaymentType");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(100)]
        public string ReceiptId
        {
            get
            {
                return this._receiptId;
            }
            set
            {
                if ((this._receiptId != value))
                {
                    this.RaiseDataMemberChanging("ReceiptId");
                    this.ValidateProperty("ReceiptId", value);
                    this._receiptId = value;
                    this.RaiseDataMemberChanged("ReceiptId");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.DataAnnotations.KeyAttribute()]
        [global::System.ComponentModel.DataAnnotations.EditableAttribute(false, AllowInitialValue=true)]
        [global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [global::System.ComponentModel.DataAnnotations.RoundtripOriginalAttribute()]
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(100)]
        public string TxnId
        {
            get
            {
                return this._txnId;
            }
            set
            {
                if ((this._txnId != value))
                {
                    this.ValidateProperty("TxnId", value);
                    this._txnId = value;
                    this.RaisePropertyChanged("TxnId");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(100)]
        public string TxnType
        {
            get
            {
                return this._txnType;
            }
            set
            {
                if ((this._txnType != value))
                {
                    this.RaiseDataMemberChanging("TxnType");
                    this.ValidateProperty("TxnType", value);
                    this._txnType = value;
                    this.RaiseDataMemberChanged("TxnType");
                }
            }
        }
    }
}
