namespace Online.SolleVia.Data.Web
{
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using System.ServiceModel.DomainServices.Client;
    
    
    /// <summary>
    /// The 'SalesItem' entity class.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/Online.SolleVia.Data.Web")]
    public sealed class SalesItem : Entity
    {
        
        #region Member Variables
        
        private System.Nullable<bool> _lAllowUnpack;
        
        private System.Nullable<bool> _lDefaultProduct;
        
        private System.Nullable<bool> _lDeleted;
        
        private System.Nullable<bool> _lModifyingItem;
        
        private bool _lNonRevenueItem;
        
        private System.Nullable<bool> _lPackage;
        
        private bool _lUsePackageParentQuantity;
        
        private System.Nullable<int> _nlModifierMask;
        
        private int _nlOutletCode;
        
        private int _nlPLUCode;
        
        private System.Nullable<int> _nlProductCode;
        
        private System.Nullable<int> _nlProductLevel2Code;
        
        private int _nlSalesItem;
        
        private string _tMnemonic;
        
        private string _tSalesDescription;
        
        private string _tSalesDescription2;

        private string _tSalesShortName;


        #endregion

        #region Identity
        
        public override object GetIdentity()
        {
            return EntityKey.Create(_nlOutletCode, _nlSalesItem);
        }


        #endregion

        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> lAllowUnpack
        {
            get
            {
                return this._lAllowUnpack;
            }
            set
            {
                if ((this._lAllowUnpack != value))
                {
                    this.RaiseDataMemberChanging("lAllowUnpack");
                    this.ValidateProperty("lAllowUnpack", value);
                    this._lAllowUnpack = value;
                    this.RaiseDataMemberChanged("lAllowUnpack");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> lDefaultProduct
        {
            get
            {
                return this._lDefaultProduct;
            }
            set
            {
                if ((this._lDefaultProduct != value))
                {
                    this.RaiseDataMemberChanging("lDefaultProduct");
                    this.ValidateProperty("lDefaultProduct", value);
                    this._lDefaultProduct = value;
                    this.RaiseDataMemberChanged("lDefaultProduct");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> lDeleted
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
        public System.Nullable<bool> lModifyingItem
        {
            get
            {
                return this._lModifyingItem;
            }
            set
            {
                if ((this._lModifyingItem != value))
                {
                    this.RaiseDataMemberChanging("lModifyingItem");
                    this.ValidateProperty("lModifyingItem", value);
                    this._lModifyingItem = value;
                    this.RaiseDataMemberChanged("lModifyingItem");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool lNonRevenueItem
        {
            get
            {
                return this._lNonRevenueItem;
            }
            set
            {
                if ((this._lNonRevenueItem != value))
                {
                    this.RaiseDataMemberChanging("lNonRevenueItem");
                    this.ValidateProperty("lNonRevenueItem", value);
                    this._lNonRevenueItem = value;
                    this.RaiseDataMemberChanged("lNonRevenueItem");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> lPackage
        {
            get
            {
                return this._lPackage;
            }
            set
            {
                if ((this._lPackage != value))
                {
                    this.RaiseDataMemberChanging("lPackage");
                    this.ValidateProperty("lPackage", value);
                    this._lPackage = value;
                    this.RaiseDataMemberChanged("lPackage");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool lUsePackageParentQuantity
        {
            get
            {
                return this._lUsePackageParentQuantity;
            }
            set
            {
                if ((this._lUsePackageParentQuantity != value))
                {
                    this.RaiseDataMemberChanging("lUsePackageParentQuantity");
                    this.ValidateProperty("lUsePackageParentQuantity", value);
                    this._lUsePackageParentQuantity = value;
                    this.RaiseDataMemberChanged("lUsePackageParentQuantity");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> nlModifierMask
        {
            get
            {
                return this._nlModifierMask;
            }
            set
            {
                if ((this._nlModifierMask != value))
                {
                    this.RaiseDataMemberChanging("nlModifierMask");
                    this.ValidateProperty("nlModifierMask", value);
                    this._nlModifierMask = value;
                    this.RaiseDataMemberChanged("nlModifierMask");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.DataAnnotations.KeyAttribute()]
        [global::System.ComponentModel.DataAnnotations.EditableAttribute(false, AllowInitialValue=true)]
        [global::System.ComponentModel.DataAnnotations.RoundtripOriginalAttribute()]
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
                    this.ValidateProperty("nlOutletCode", value);
                    this._nlOutletCode = value;
                    this.RaisePropertyChanged("nlOutletCode");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int nlPLUCode
        {
            get
            {
                return this._nlPLUCode;
            }
            set
            {
                if ((this._nlPLUCode != value))
                {
                    this.RaiseDataMemberChanging("nlPLUCode");
                    this.ValidateProperty("nlPLUCode", value);
                    this._nlPLUCode = value;
                    this.RaiseDataMemberChanged("nlPLUCode");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> nlProductCode
        {
            get
            {
                return this._nlProductCode;
            }
            set
            {
                if ((this._nlProductCode != value))
                {
                    this.RaiseDataMemberChanging("nlProductCode");
                    this.ValidateProperty("nlProductCode", value);
                    this._nlProductCode = value;
                    this.RaiseDataMemberChanged("nlProductCode");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> nlProductLevel2Code
        {
            get
            {
                return this._nlProductLevel2Code;
            }
            set
            {
                if ((this._nlProductLevel2Code != value))
                {
                    this.RaiseDataMemberChanging("nlProductLevel2Code");
                    this.ValidateProperty("nlProductLevel2Code", value);
                    this._nlProductLevel2Code = value;
                    this.RaiseDataMemberChanged("nlProductLevel2Code");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.DataAnnotations.KeyAttribute()]
        [global::System.ComponentModel.DataAnnotations.EditableAttribute(false, AllowInitialValue=true)]
        [global::System.ComponentModel.DataAnnotations.RoundtripOriginalAttribute()]
        public int nlSalesItem
        {
            get
            {
                return this._nlSalesItem;
            }
            set
            {
                if ((this._nlSalesItem != value))
                {
                    this.ValidateProperty("nlSalesItem", value);
                    this._nlSalesItem = value;
                    this.RaisePropertyChanged("nlSalesItem");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(15)]
        public string tMnemonic
        {
            get
            {
                return this._tMnemonic;
            }
            set
            {
                if ((this._tMnemonic != value))
                {
                    this.RaiseDataMemberChanging("tMnemonic");
                    this.ValidateProperty("tMnemonic", value);
                    this._tMnemonic = value;
                    this.RaiseDataMemberChanged("tMnemonic");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(50)]
        public string tSalesDescription
        {
            get
            {
                return this._tSalesDescription;
            }
            set
            {
                if ((this._tSalesDescription != value))
                {
                    this.RaiseDataMemberChanging("tSalesDescription");
                    this.ValidateProperty("tSalesDescription", value);
                    this._tSalesDescription = value;
                    this.RaiseDataMemberChanged("tSalesDescription");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(50)]
        public string tSalesDescription2
        {
            get
            {
                return this._tSalesDescription2;
            }
            set
            {
                if ((this._tSalesDescription2 != value))
                {
                    this.RaiseDataMemberChanging("tSalesDescription2");
                    this.ValidateProperty("tSalesDescription2", value);
                    this._tSalesDescription2 = value;
                    this.RaiseDataMemberChanged("tSalesDescription2");
                }
            }
        }
        
        /// <summary>
        /// Short name for the item
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(25)]
        public string tSalesShortName
        {
            get
            {
                return this._tSalesShortName;
            }
            set
            {
                if ((this._tSalesShortName != value))
                {
                    this.RaiseDataMemberChanging("tSalesShortName");
                    this.ValidateProperty("tSalesShortName", value);
                    this._tSalesShortName = value;
                    this.RaiseDataMemberChanged("tSalesShortName");
                }
            }
        }
    }
}
