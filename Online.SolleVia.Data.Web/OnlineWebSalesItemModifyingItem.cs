/*
 * A client-side entity for a modifier item attached to a sales item, holding descriptions, an
 * image name, display and selection flags, type codes and an order value. Its identity is the
 * triple of item code, modifying code and modifying item code. Those key setters, like
 * FullDescription's, only validate, store and raise property change notification. Every other
 * setter returns early on an equal value, and otherwise raises the changing event, validates,
 * stores and raises the changed event.
 */
namespace Online.SolleVia.Data.Web
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.ServiceModel.DomainServices.Client;
    using System.Runtime.Serialization;
    
    
    [DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/Online.SolleVia.Data.Web")]
    public sealed class OnlineWebSalesItemModifyingItem : Entity
    {
        
        private string _fullDescription;
        
        private string _imageName;
        
        private bool _isSelected;
        
        private bool _lWebMenuDisplay;
        
        private int _nlItemCode;
        
        private Nullable<int> _nlItemType;
        
        private int _nlModifyingCode;
        
        private int _nlModifyingItemCode;
        
        private int _nlModifyingItemType;
        
        private int _nlOrder;
        
        private string _tModifierDescription;
        
        private string _tSalesDescription;

        public OnlineWebSalesItemModifyingItem()
        {
        }
        
        /// <summary>
        /// Marked non-editable and read-only. Its setter skips the data-member change events the
        /// other setters raise, so assigning it only notifies bindings.
        /// </summary>
        [DataMemberAttribute()]
        [Editable(false)]
        [ReadOnly(true)]
        public string FullDescription
        {
            get
            {
                return this._fullDescription;
            }
            set
            {
                // String != compares contents, so assigning an equal string held in a different
                // instance is a no-op.
                if ((this._fullDescription != value))
                {
                    this.ValidateProperty("FullDescription", value);
                    this._fullDescription = value;
                    this.RaisePropertyChanged("FullDescription");
                }
            }
        }
        
        /// <summary>
        /// Required rejects null, and by default also empty or whitespace-only strings.
        /// StringLength rejects anything over 300 characters. Both checks run in ValidateProperty
        /// before the field is written.
        /// </summary>
        [DataMemberAttribute()]
        [Required()]
        [StringLength(300)]
        public string ImageName
        {
            get
            {
                return this._imageName;
            }
            set
            {
                if ((this._imageName != value))
                {
                    this.RaiseDataMemberChanging("ImageName");
                    this.ValidateProperty("ImageName", value);
                    this._imageName = value;
                    this.RaiseDataMemberChanged("ImageName");
                }
            }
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
                if ((this._isSelected != value))
                {
                    this.RaiseDataMemberChanging("IsSelected");
                    this.ValidateProperty("IsSelected", value);
                    this._isSelected = value;
                    this.RaiseDataMemberChanged("IsSelected");
                }
            }
        }
        
        [DataMemberAttribute()]
        public bool lWebMenuDisplay
        {
            get
            {
                return this._lWebMenuDisplay;
            }
            set
            {
                if ((this._lWebMenuDisplay != value))
                {
                    this.RaiseDataMemberChanging("lWebMenuDisplay");
                    this.ValidateProperty("lWebMenuDisplay", value);
                    this._lWebMenuDisplay = value;
                    this.RaiseDataMemberChanged("lWebMenuDisplay");
                }
            }
        }
        
        /// <summary>
        /// AllowInitialValue lets the key be given its value while the entity is new; after that
        /// the annotation marks it as not editable.
        /// </summary>
        [DataMemberAttribute()]
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [RoundtripOriginal()]
        public int nlItemCode
        {
            get
            {
                return this._nlItemCode;
            }
            set
            {
                if ((this._nlItemCode != value))
                {
                    // Key setters go straight to validation and PropertyChanged without the
                    // data-member changing and changed events.
                    this.ValidateProperty("nlItemCode", value);
                    this._nlItemCode = value;
                    this.RaisePropertyChanged("nlItemCode");
                }
            }
        }
        
        /// <summary>
        /// A nullable value compared with the lifted != operator: null to null is a no-op, but 0
        /// assigned over null counts as a change and is tracked.
        /// </summary>
        [DataMemberAttribute()]
        public Nullable<int> nlItemType
        {
            get
            {
                return this._nlItemType;
            }
            set
            {
                if ((this._nlItemType != value))
                {
                    this.RaiseDataMemberChanging("nlItemType");
                    this.ValidateProperty("nlItemType", value);
                    this._nlItemType = value;
                    this.RaiseDataMemberChanged("nlItemType");
                }
            }
        }
        
        [DataMemberAttribute()]
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [RoundtripOriginal()]
        public int nlModifyingCode
        {
            get
            {
                return this._nlModifyingCode;
            }
            set
            {
                if ((this._nlModifyingCode != value))
                {
                    this.ValidateProperty("nlModifyingCode", value);
                    this._nlModifyingCode = value;
                    this.RaisePropertyChanged("nlModifyingCode");
                }
            }
        }
        
        [DataMemberAttribute()]
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [RoundtripOriginal()]
        public int nlModifyingItemCode
        {
            get
            {
                return this._nlModifyingItemCode;
            }
            set
            {
                if ((this._nlModifyingItemCode != value))
                {
                    this.ValidateProperty("nlModifyingItemCode", value);
                    this._nlModifyingItemCode = value;
                    this.RaisePropertyChanged("nlModifyingItemCode");
                }
            }
        }
        
        /// <summary>
        /// Unlike nlItemType, this type code is not nullable, so it defaults to 0 rather than null.
        /// </summary>
        [DataMemberAttribute()]
        public int nlModifyingItemType
        {
            get
            {
                return this._nlModifyingItemType;
            }
            set
            {
                if ((this._nlModifyingItemType != value))
                {
                    this.RaiseDataMemberChanging("nlModifyingItemType");
                    this.ValidateProperty("nlModifyingItemType", value);
                    this._nlModifyingItemType = value;
                    this.RaiseDataMemberChanged("nlModifyingItemType");
                }
            }
        }
        
        [DataMemberAttribute()]
        public int nlOrder
        {
            get
            {
                return this._nlOrder;
            }
            set
            {
                if ((this._nlOrder != value))
                {
                    this.RaiseDataMemberChanging("nlOrder");
                    this.ValidateProperty("nlOrder", value);
                    this._nlOrder = value;
                    this.RaiseDataMemberChanged("nlOrder");
                }
            }
        }
        
        /// <summary>
        /// Required with a 50-character limit, so the modifier description must be non-empty and
        /// short.
        /// </summary>
        [DataMemberAttribute()]
        [Required()]
        [StringLength(50)]
        public string tModifierDescription
        {
            get
            {
                return this._tModifierDescription;
            }
            set
            {
                if ((this._tModifierDescription != value))
                {
                    this.RaiseDataMemberChanging("tModifierDescription");
                    this.ValidateProperty("tModifierDescription", value);
                    this._tModifierDescription = value;
                    this.RaiseDataMemberChanged("tModifierDescription");
                }
            }
        }
        
        /// <summary>
        /// Required with a 200-character limit, checked the same way as ImageName.
        /// </summary>
        [DataMemberAttribute()]
        [Required()]
        [StringLength(200)]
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

        /// <summary>
        /// The key order is item code, modifying code, modifying item code. For example, 10, 3 and
        /// 5 give (10, 3, 5), and another instance with the same three values is treated as the
        /// same entity.
        /// </summary>
        public override object GetIdentity()
        {
            return EntityKey.Create(this._nlItemCode, this._nlModifyingCode, this._nlModifyingItemCode);
        }
    }
}
