/*
 * A client-side RIA Services entity for a product-group row linked to a web product, holding a
 * selection flag, a description-suppression flag, a position, a description, an image name and
 * three integer keys. Each data setter does nothing when the new value equals the stored one.
 * Otherwise it raises the data-member changing event, validates the value, stores it and raises
 * the changed event, so the entity's change tracking sees the edit. The WebProductHeader link and
 * nlWebProductCode are kept in step: assigning a header copies its code into this key, and the
 * lazy reference finds its header by that same code.
 */
namespace Online.SolleVia.Data.Web
{
    using System.ComponentModel.DataAnnotations;
    using System.ServiceModel.DomainServices.Client;
    using System.Runtime.Serialization;
    
    
    /// <summary>
    /// The data contract namespace has to match the one used on the other end of the service, or
    /// serialized members will not bind to these properties.
    /// </summary>
    [DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/Online.SolleVia.Data.Web")]
    public sealed class OnlineWebProductGroup : Entity
    {
        
        private bool _isSelected;
        
        private bool _lSuppressDescriptionOnWeb;
        
        private int _nlOutletCode;
        
        private int _nlPosition;
        
        private int _nlWebProductCode;
        
        private int _nlWebProductGroupCode;
        
        private string _tDescription;
        
        private string _tImageName;
        
        /// <summary>
        /// Stays null until WebProductHeader is first read; the getter creates it on demand.
        /// </summary>
        private EntityRef<WebProductHeader> _webProductHeader;

        public OnlineWebProductGroup()
        {
        }
        
        [DataMemberAttribute()]
        public bool IsSelected
        {
            get
            {
                return this._isSelected;
            }
            set
            {
                // An equal value returns early, so a no-op assignment neither marks the entity as
                // changed nor raises any event.
                if ((this._isSelected != value))
                {
                    // The changing event comes before validation and the store, and the changed
                    // event after them, so the pair always brackets the actual write.
                    this.RaiseDataMemberChanging("IsSelected");
                    this.ValidateProperty("IsSelected", value);
                    this._isSelected = value;
                    this.RaiseDataMemberChanged("IsSelected");
                }
            }
        }
        
        [DataMemberAttribute()]
        public bool lSuppressDescriptionOnWeb
        {
            get
            {
                return this._lSuppressDescriptionOnWeb;
            }
            set
            {
                if ((this._lSuppressDescriptionOnWeb != value))
                {
                    this.RaiseDataMemberChanging("lSuppressDescriptionOnWeb");
                    this.ValidateProperty("lSuppressDescriptionOnWeb", value);
                    this._lSuppressDescriptionOnWeb = value;
                    this.RaiseDataMemberChanged("lSuppressDescriptionOnWeb");
                }
            }
        }
        
        /// <summary>
        /// One of the three parts of the identity built in GetIdentity. RoundtripOriginal sends the
        /// loaded value back with updates, so the original row can still be found after an edit.
        /// Unlike the key properties in the other entities here, this setter raises the data-member
        /// change events.
        /// </summary>
        [DataMemberAttribute()]
        [Key()]
        [RoundtripOriginal()]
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
        
        [DataMemberAttribute()]
        public int nlPosition
        {
            get
            {
                return this._nlPosition;
            }
            set
            {
                if ((this._nlPosition != value))
                {
                    this.RaiseDataMemberChanging("nlPosition");
                    this.ValidateProperty("nlPosition", value);
                    this._nlPosition = value;
                    this.RaiseDataMemberChanged("nlPosition");
                }
            }
        }
        
        /// <summary>
        /// Serves both as part of the composite key and as the foreign key to WebProductHeader. The
        /// WebProductHeader setter writes it, so changing the header also changes this entity's
        /// identity.
        /// </summary>
        [DataMemberAttribute()]
        [Key()]
        [RoundtripOriginal()]
        public int nlWebProductCode
        {
            get
            {
                return this._nlWebProductCode;
            }
            set
            {
                if ((this._nlWebProductCode != value))
                {
                    this.RaiseDataMemberChanging("nlWebProductCode");
                    this.ValidateProperty("nlWebProductCode", value);
                    this._nlWebProductCode = value;
                    this.RaiseDataMemberChanged("nlWebProductCode");
                }
            }
        }
        
        [DataMemberAttribute()]
        [Key()]
        [RoundtripOriginal()]
        public int nlWebProductGroupCode
        {
            get
            {
                return this._nlWebProductGroupCode;
            }
            set
            {
                if ((this._nlWebProductGroupCode != value))
                {
                    this.RaiseDataMemberChanging("nlWebProductGroupCode");
                    this.ValidateProperty("nlWebProductGroupCode", value);
                    this._nlWebProductGroupCode = value;
                    this.RaiseDataMemberChanged("nlWebProductGroupCode");
                }
            }
        }
        
        /// <summary>
        /// ValidateProperty enforces StringLength(300) before the store. Null passes, because
        /// StringLength treats null as valid and nothing here is Required.
        /// </summary>
        [DataMemberAttribute()]
        [StringLength(300)]
        public string tDescription
        {
            get
            {
                return this._tDescription;
            }
            set
            {
                if ((this._tDescription != value))
                {
                    this.RaiseDataMemberChanging("tDescription");
                    this.ValidateProperty("tDescription", value);
                    this._tDescription = value;
                    this.RaiseDataMemberChanged("tDescription");
                }
            }
        }
        
        [DataMemberAttribute()]
        [StringLength(300)]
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
        
        /// <summary>
        /// The association pairs this entity's nlWebProductCode with the header's nlWebProductCode,
        /// and IsForeignKey marks this side as the holder of the key. XmlIgnore, and the absence of
        /// DataMember, keep the header itself out of serialization.
        /// </summary>
        [Association("WebProductHeader_OnlineWebProductGroup", "nlWebProductCode", "nlWebProductCode", IsForeignKey=true)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public WebProductHeader WebProductHeader
        {
            get
            {
                // Lazy creation passes the filter below, so the reference resolves against
                // whatever header matches the current nlWebProductCode.
                if ((this._webProductHeader == null))
                {
                    this._webProductHeader = new EntityRef<WebProductHeader>(this, "WebProductHeader", this.FilterWebProductHeader);
                }
                return this._webProductHeader.Entity;
            }
            set
            {
                // Reading through the getter also guarantees that _webProductHeader exists before
                // its Entity is assigned further down.
                WebProductHeader previousValue = this.WebProductHeader;
                if ((previousValue != value))
                {
                    this.ValidateProperty("WebProductHeader", value);
                    // Assigning a header with nlWebProductCode 42 sets this key to 42. Assigning
                    // null sets it to 0, which the filter then compares against.
                    if ((value != null))
                    {
                        this.nlWebProductCode = value.nlWebProductCode;
                    }
                    else
                    {
                        this.nlWebProductCode = default(int);
                    }
                    this._webProductHeader.Entity = value;
                    // Only PropertyChanged is raised here; the tracked change is the
                    // nlWebProductCode assignment made above.
                    this.RaisePropertyChanged("WebProductHeader");
                }
            }
        }
        
        /// <summary>
        /// Matches a candidate header by product code alone; outlet and group codes play no part in
        /// the lookup.
        /// </summary>
        private bool FilterWebProductHeader(WebProductHeader entity)
        {
            return (entity.nlWebProductCode == this.nlWebProductCode);
        }

        /// <summary>
        /// Builds the key from the backing fields in the order outlet, product, group. For example,
        /// outlet 1, product 42 and group 7 give the key (1, 42, 7), and any two instances with
        /// that triple are the same entity.
        /// </summary>
        public override object GetIdentity()
        {
            return EntityKey.Create(this._nlOutletCode, this._nlWebProductCode, this._nlWebProductGroupCode);
        }
    }
}
