namespace Online.SolleVia.Data.Web
{
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using System.ServiceModel.DomainServices.Client;
    
    
    /// <summary>
    /// The 'SalesArea' entity class.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/Online.SolleVia.Data.Web")]
    public sealed class SalesArea : Entity
    {
        
        #region Member Variables
        
        private System.DateTime _dTimeStamp;
        
        private bool _isSelected;
        
        private bool _lDeleted;

        private byte _lDTType;

        private int _nlSalesAreaCode;

        private string _tSalesAreaDescription;


        #endregion

        #region Identity
        
        public override object GetIdentity()
        {
            return _nlSalesAreaCode;
        }


        #endregion

        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime dTimeStamp
        {
            get
            {
                return this._dTimeStamp;
            }
            set
            {
                if ((this._dTimeStamp != value))
                {
                    this.RaiseDataMemberChanging("dTimeStamp");
                    this.ValidateProperty("dTimeStamp", value);
                    this._dTimeStamp = value;
                    this.RaiseDataMemberChanged("dTimeStamp");
                }
            }
        }
        
        /// <summary>
        /// Flag to tell us whether the item has been selected or not
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsSelected
        {
            get
            {
                return this._isSelected;
            }
            set
            {
                if ((this._isSelected != value))
                {
                    this.RaiseDataMemberChanging("IsSelected");
                    this.ValidateProperty("IsSelected", value);
                    this._isSelected = value;
                    this.RaiseDataMemberChanged("IsSelected");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool lDeleted
        {
            get
            {
                return this._lDeleted;
            }
            set
            {
                if ((this._lDeleted != value))
                {
                    this.RaiseDataMemberChanging("lDeleted");
                    this.ValidateProperty("lDeleted", value);
                    this._lDeleted = value;
                    this.RaiseDataMemberChanged("lDeleted");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte lDTType
        {
            get
            {
                return this._lDTType;
            }
            set
            {
                if ((this._lDTType != value))
                {
                    this.RaiseDataMemberChanging("lDTType");
                    this.ValidateProperty("lDTType", value);
                    this._lDTType = value;
                    this.RaiseDataMemberChanged("lDTType");
                }
            }
        }
        
        /// <summary>
        /// Unique identifier for the Sales Area
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.DataAnnotations.EditableAttribute(false, AllowInitialValue=true)]
        [global::System.ComponentModel.DataAnnotations.KeyAttribute()]
        [global::System.ComponentModel.DataAnnotations.RoundtripOriginalAttribute()]
        public int nlSalesAreaCode
        {
            get
            {
                return this._nlSalesAreaCode;
            }
            set
            {
                if ((this._nlSalesAreaCode != value))
                {
                    this.ValidateProperty("nlSalesAreaCode", value);
                    this._nlSalesAreaCode = value;
                    this.RaisePropertyChanged("nlSalesAreaCode");
                }
            }
        }
        
        /// <summary>
        /// Name of the Sales Area
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(30)]
        public string tSalesAreaDescription
        {
            get
            {
                return this._tSalesAreaDescription;
            }
            set
            {
                if ((this._tSalesAreaDescription != value))
                {
                    this.RaiseDataMemberChanging("tSalesAreaDescription");
                    this.ValidateProperty("tSalesAreaDescription", value);
                    this._tSalesAreaDescription = value;
                    this.RaiseDataMemberChanged("tSalesAreaDescription");
                }
            }
        }
    }
}
