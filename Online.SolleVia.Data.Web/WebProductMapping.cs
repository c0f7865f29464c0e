/*
 * Client-side entity for a mapping row that holds a web product code, a PLU code and a web
 * modifier code, along with order, default and deletion flags. Its own key is nlRecordCode, while
 * nlWebProductCode and nlWebModifierCode are ordinary settable values that filters in other
 * entities compare against. The WebStockModifier reference is resolved on demand through an
 * EntityRef whose filter compares modifier codes. Setting that reference rewrites
 * nlWebModifierCode, so the foreign key and the held entity agree. The scalar setters share one
 * sequence: return early on an equal value, raise the changing notice, validate, store, then raise
 * the changed notice.
 */
namespace Online.SolleVia.Data.Web
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Runtime.Serialization;
    using System.ServiceModel.DomainServices.Client;
    using System.Xml.Serialization;


    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Online.SolleVia.Data.Web")]
    public sealed class WebProductMapping : Entity
    {
        
        #region שדות פרטיים
    
        private System.DateTime _dTimeStamp;
        
        private bool _lDefaultProduct;
        
        private bool _lDeleted;
        
        private int _nlOrder;
        
        private int _nlPLUCode;
        
        /// <summary>
        /// The record key, also returned by GetIdentity, so two mappings with the same nlRecordCode
        /// share one identity.
        /// </summary>
        private int _nlRecordCode;
        
        private int _nlWebModifierCode;
        
        private int _nlWebProductCode;
        
        private string _tSoMelsarelCanSeeWhatHeIsDoing;
        
        /// <summary>
        /// Null until the WebStockModifier getter first runs; the setter relies on that getter
        /// having created it.
        /// </summary>
        private EntityRef<WebStockModifier> _webStockModifier;

        #endregion
    
        #region תכונות
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        public System.DateTime dTimeStamp
        {
            get
            {
                return _dTimeStamp;
            }
            set
            {
                if ((_dTimeStamp != value))
                {
                    this.RaiseDataMemberChanging("dTimeStamp");
                    this.ValidateProperty("dTimeStamp", value);
                    _dTimeStamp = value;
                    this.RaiseDataMemberChanged("dTimeStamp");
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        public bool lDefaultProduct
        {
            get
            {
                return _lDefaultProduct;
            }
            set
            {
                // A same-value write of the default flag returns here without events or
                // validation.
                if ((_lDefaultProduct != value))
                {
                    this.RaiseDataMemberChanging("lDefaultProduct");
                    this.ValidateProperty("lDefaultProduct", value);
                    _lDefaultProduct = value;
                    this.RaiseDataMemberChanged("lDefaultProduct");
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        public bool lDeleted
        {
            get
            {
                return _lDeleted;
            }
            set
            {
                if ((_lDeleted != value))
                {
                    this.RaiseDataMemberChanging("lDeleted");
                    this.ValidateProperty("lDeleted", value);
                    _lDeleted = value;
                    this.RaiseDataMemberChanged("lDeleted");
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        public int nlOrder
        {
            get
            {
                return _nlOrder;
            }
            set
            {
                if ((_nlOrder != value))
                {
                    this.RaiseDataMemberChanging("nlOrder");
                    // nlOrder has no range attribute, so any int is accepted by this validation.
                    this.ValidateProperty("nlOrder", value);
                    _nlOrder = value;
                    this.RaiseDataMemberChanged("nlOrder");
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        public int nlPLUCode
        {
            get
            {
                return _nlPLUCode;
            }
            set
            {
                if ((_nlPLUCode != value))
                {
                    this.RaiseDataMemberChanging("nlPLUCode");
                    // nlPLUCode is validated like the other scalars; no attribute restricts its
                    // value.
                    this.ValidateProperty("nlPLUCode", value);
                    _nlPLUCode = value;
                    this.RaiseDataMemberChanged("nlPLUCode");
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [RoundtripOriginal()]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int nlRecordCode
        {
            get
            {
                return _nlRecordCode;
            }
            set
            {
                if ((_nlRecordCode != value))
                {
                    // The key setter validates and raises only PropertyChanged, leaving out the
                    // data-member changing/changed pair the other setters use.
                    this.ValidateProperty("nlRecordCode", value);
                    _nlRecordCode = value;
                    this.RaisePropertyChanged("nlRecordCode");
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [RoundtripOriginal()]
        public int nlWebModifierCode
        {
            get
            {
                return _nlWebModifierCode;
            }
            set
            {
                // Apart from direct assignment, the WebStockModifier setter also calls this
                // setter, so assigning the reference raises this property's changing and changed
                // notices too.
                if ((_nlWebModifierCode != value))
                {
                    this.RaiseDataMemberChanging("nlWebModifierCode");
                    this.ValidateProperty("nlWebModifierCode", value);
                    _nlWebModifierCode = value;
                    this.RaiseDataMemberChanged("nlWebModifierCode");
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        public int nlWebProductCode
        {
            get
            {
                return _nlWebProductCode;
            }
            set
            {
                if ((_nlWebProductCode != value))
                {
                    // Changing this value changes which WebProductHeader collection filters accept
                    // the row, because those filters compare against it.
                    this.RaiseDataMemberChanging("nlWebProductCode");
                    this.ValidateProperty("nlWebProductCode", value);
                    _nlWebProductCode = value;
                    this.RaiseDataMemberChanged("nlWebProductCode");
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [StringLength(50)]
        public string tSoMelsarelCanSeeWhatHeIsDoing
        {
            get
            {
                return _tSoMelsarelCanSeeWhatHeIsDoing;
            }
            set
            {
                if ((_tSoMelsarelCanSeeWhatHeIsDoing != value))
                {
                    this.RaiseDataMemberChanging("tSoMelsarelCanSeeWhatHeIsDoing");
                    // Limited to 50 characters; null is allowed since no Required attribute is
                    // present.
                    this.ValidateProperty("tSoMelsarelCanSeeWhatHeIsDoing", value);
                    _tSoMelsarelCanSeeWhatHeIsDoing = value;
                    this.RaiseDataMemberChanged("tSoMelsarelCanSeeWhatHeIsDoing");
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [Association("WebStockModifier_WebProductMapping", "nlWebModifierCode", "nlWebModifierCode", IsForeignKey=true)]
        [XmlIgnore()]
        public WebStockModifier WebStockModifier
        {
            get
            {
                if ((this._webStockModifier == null))
                {
                    // Created on first read with FilterWebStockModifier, which selects the
                    // modifier whose nlWebModifierCode equals this row's.
                    this._webStockModifier = new EntityRef<WebStockModifier>(this, "WebStockModifier", this.FilterWebStockModifier);
                }
                // Returns the entity held by the reference rather than the EntityRef wrapper.
                return this._webStockModifier.Entity;
            }
            set
            {
                // Reading through the getter fetches the current modifier for the comparison and
                // also ensures _webStockModifier exists before it is used further down.
                WebStockModifier previous = this.WebStockModifier;
                // Reference comparison, so assigning the modifier that is already held does
                // nothing.
                if ((previous != value))
                {
                    this.ValidateProperty("WebStockModifier", value);
                    if ((value != null))
                    {
                        // The foreign key is updated before the reference. For example, assigning
                        // a modifier with code 42 sets nlWebModifierCode to 42.
                        this.nlWebModifierCode = value.nlWebModifierCode;
                    }
                    else
                    {
                        // Clearing the reference with null resets the foreign key to 0.
                        this.nlWebModifierCode = default(int);
                    }
                    // The entity is stored only after the key already matches it, so the filter
                    // and the held entity agree.
                    this._webStockModifier.Entity = value;
                    this.RaisePropertyChanged("WebStockModifier");
                }
            }
        }
        #endregion

        #region שיטות
        private bool FilterWebStockModifier(WebStockModifier entity)
        {
            // A WebStockModifier matches when its nlWebModifierCode equals this row's; the current
            // value is read at call time.
            return entity.nlWebModifierCode == nlWebModifierCode;
        }

        public override object GetIdentity()
        {
            // The identity is nlRecordCode alone; the product and modifier codes do not take part.
            return _nlRecordCode;
        }
        #endregion

    }
}
