/*
 * Client-side entity for a web product header, carried by the data contract and tracked by the
 * domain-services client. Its integer key nlWebProductCode links it to three related sets:
 * OnlineProductModifiers, WebProductGroups and WebProductMappings. Each set is created on first
 * read and populated by a predicate that compares a candidate's nlWebProductCode with this
 * header's. The scalar setters share one sequence: return early on an equal value, raise the
 * changing notice, validate, store, then raise the changed notice. GetIdentity exposes the key, so
 * entities with the same code are treated as one.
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
    public sealed class WebProductHeader : Entity
    {
        
        #region שדות פרטיים
    
        private System.DateTime _dTimeStamp;
        
        private bool _lDeleted;
        
        private int _nlWebProductCode;
        
        /// <summary>
        /// Null until OnlineProductModifiers is first read; the getter builds it once and reuses
        /// it.
        /// </summary>
        private EntityCollection<OnlineProductModifier> _onlineProductModifiers;
        
        private string _tImageName;
        
        private string _tWebProductDescription;
        
        private EntityCollection<WebProductGroup> _webProductGroups;
        
        /// <summary>
        /// Same first-read creation as the other collection fields, used by WebProductMappings.
        /// </summary>
        private EntityCollection<WebProductMapping> _webProductMappings;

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
                // An unchanged timestamp exits here, so a same-value write triggers no
                // notification and no validation.
                if ((_dTimeStamp != value))
                {
                    this.RaiseDataMemberChanging("dTimeStamp");
                    // The new timestamp is validated before it replaces the stored one; the
                    // changed notice follows the store.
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
                    // The deletion flag goes through the same guarded sequence, so setting it to
                    // its current value has no effect.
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
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [RoundtripOriginal()]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int nlWebProductCode
        {
            get
            {
                return _nlWebProductCode;
            }
            set
            {
                // The key setter skips the data-member changing/changed pair used elsewhere and
                // raises only PropertyChanged after validating. The Editable attribute limits the
                // key to an initial value.
                if ((_nlWebProductCode != value))
                {
                    this.ValidateProperty("nlWebProductCode", value);
                    _nlWebProductCode = value;
                    this.RaisePropertyChanged("nlWebProductCode");
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [Association("WebProductHeader_OnlineProductModifier", "nlWebProductCode", "nlWebProductCode")]
        [XmlIgnore()]
        public EntityCollection<OnlineProductModifier> OnlineProductModifiers
        {
            get
            {
                if ((this._onlineProductModifiers == null))
                {
                    // Bound to this entity and to FilterOnlineProductModifiers, which decides
                    // which loaded modifiers belong to this header.
                    this._onlineProductModifiers = new EntityCollection<OnlineProductModifier>(this, "OnlineProductModifiers", this.FilterOnlineProductModifiers);
                }
                return this._onlineProductModifiers;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [StringLength(400)]
        public string tImageName
        {
            get
            {
                return _tImageName;
            }
            set
            {
                // String inequality compares text, so assigning an equal but separate string does
                // nothing.
                if ((_tImageName != value))
                {
                    this.RaiseDataMemberChanging("tImageName");
                    // tImageName may be at most 400 characters; it has no Required attribute, so
                    // null passes StringLength.
                    this.ValidateProperty("tImageName", value);
                    _tImageName = value;
                    this.RaiseDataMemberChanged("tImageName");
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [Required()]
        [StringLength(200)]
        public string tWebProductDescription
        {
            get
            {
                return _tWebProductDescription;
            }
            set
            {
                if ((_tWebProductDescription != value))
                {
                    this.RaiseDataMemberChanging("tWebProductDescription");
                    // tWebProductDescription is Required and limited to 200 characters, and both
                    // rules are checked here.
                    this.ValidateProperty("tWebProductDescription", value);
                    _tWebProductDescription = value;
                    this.RaiseDataMemberChanged("tWebProductDescription");
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [Association("WebProductHeader_WebProductGroup", "nlWebProductCode", "nlWebProductCode")]
        [XmlIgnore()]
        public EntityCollection<WebProductGroup> WebProductGroups
        {
            get
            {
                if ((this._webProductGroups == null))
                {
                    // Uses the same WebProductGroup entity type as
                    // WebProductGroupHeader.WebProductGroups, but its filter matches on
                    // nlWebProductCode instead of the group code.
                    this._webProductGroups = new EntityCollection<WebProductGroup>(this, "WebProductGroups", this.FilterWebProductGroups);
                }
                return this._webProductGroups;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [Association("WebProductHeader_WebProductMapping", "nlWebProductCode", "nlWebProductCode")]
        [XmlIgnore()]
        public EntityCollection<WebProductMapping> WebProductMappings
        {
            get
            {
                if ((this._webProductMappings == null))
                {
                    // Mappings are gathered by FilterWebProductMappings, which compares each
                    // mapping's product code with this header's.
                    this._webProductMappings = new EntityCollection<WebProductMapping>(this, "WebProductMappings", this.FilterWebProductMappings);
                }
                return this._webProductMappings;
            }
        }
        #endregion

        #region שיטות
        /// <summary>
        /// For example, a header with nlWebProductCode 15 gathers every OnlineProductModifier whose
        /// nlWebProductCode is 15.
        /// </summary>
        private bool FilterOnlineProductModifiers(OnlineProductModifier entity)
        {
            return entity.nlWebProductCode == nlWebProductCode;
        }
        
        private bool FilterWebProductGroups(WebProductGroup entity)
        {
            // A WebProductGroup counts as one of this header's groups when its nlWebProductCode
            // matches, whatever its group code.
            return entity.nlWebProductCode == nlWebProductCode;
        }
        
        private bool FilterWebProductMappings(WebProductMapping entity)
        {
            // WebProductMapping.nlWebProductCode is an ordinary settable property, so editing it
            // changes which header's filter accepts that mapping.
            return entity.nlWebProductCode == nlWebProductCode;
        }

        public override object GetIdentity()
        {
            // The identity is the plain integer key, boxed.
            return _nlWebProductCode;
        }
        #endregion

    }
}
