namespace Online.SolleVia.Data.Web
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Runtime.Serialization;
    using System.ServiceModel.DomainServices.Client;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// The 'SalesItemImage' entity class.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/Online.SolleVia.Data.Web")]
    public sealed class SalesItemImage : Entity
    {
        
        #region Member Variables
        
        private int _nlPLUCode;
        
        private int _nlSalesItemImageID;
        
        private string _tImageName;
        
        private string _tNutritionalInformation;
        
        private string _tSalesDescription;

        private string _tSalesInformation;

        private EntityCollection<WebModifyingItem> _webModifyingItems;


        #endregion

        #region Identity
        
        public override object GetIdentity()
        {
            return _nlSalesItemImageID;
        }


        #endregion

        #region Child Property Filters
        
        private bool FilterWebModifyingItems(WebModifyingItem entity)
        {
            return (entity.nlSalesItemImageID == this.nlSalesItemImageID);
        }


        #endregion

        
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
        [global::System.ComponentModel.DataAnnotations.KeyAttribute()]
        [global::System.ComponentModel.DataAnnotations.EditableAttribute(false, AllowInitialValue=true)]
        [global::System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedAttribute(global::System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
        [global::System.ComponentModel.DataAnnotations.RoundtripOriginalAttribute()]
        public int nlSalesItemImageID
        {
            get
            {
                return this._nlSalesItemImageID;
            }
            set
            {
                if ((this._nlSalesItemImageID != value))
                {
                    this.ValidateProperty("nlSalesItemImageID", value);
                    this._nlSalesItemImageID = value;
                    this.RaisePropertyChanged("nlSalesItemImageID");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(300)]
        public string tImageName
        {
            get
            {
                return this._tImageName;
            }
            set
            {
                if ((this._tImageName != value))
                {
                    this.RaiseDataMemberChanging("tImageName");
                    this.ValidateProperty("tImageName", value);
                    this._tImageName = value;
                    this.RaiseDataMemberChanged("tImageName");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(2000)]
        public string tNutritionalInformation
        {
            get
            {
                return this._tNutritionalInformation;
            }
            set
            {
                if ((this._tNutritionalInformation != value))
                {
                    this.RaiseDataMemberChanging("tNutritionalInformation");
                    this.ValidateProperty("tNutritionalInformation", value);
                    this._tNutritionalInformation = value;
                    this.RaiseDataMemberChanged("tNutritionalInformation");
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
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(1000)]
        public string tSalesInformation
        {
            get
            {
                return this._tSalesInformation;
            }
            set
            {
                if ((this._tSalesInformation != value))
                {
                    this.RaiseDataMemberChanging("tSalesInformation");
                    this.ValidateProperty("tSalesInformation", value);
                    this._tSalesInformation = value;
                    this.RaiseDataMemberChanged("tSalesInformation");
                }
            }
        }
        
        [global::System.ComponentModel.DataAnnotations.AssociationAttribute("SalesItemImage_WebModifyingItem", "nlSalesItemImageID", "nlSalesItemImageID")]
        [XmlIgnoreAttribute()]
        public EntityCollection<WebModifyingItem> WebModifyingItems
        {
            get
            {
                if ((this._webModifyingItems == null))
                {
                    this._webModifyingItems = new EntityCollection<WebModifyingItem>(this, "WebModifyingItems", this.FilterWebModifyingItems);
                }
                return this._webModifyingItems;
            }
        }
    }
}
