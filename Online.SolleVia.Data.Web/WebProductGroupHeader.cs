/*
 * Client-side entity for a product-group header record, exchanged over the data contract and
 * tracked by the domain-services client. Every scalar setter follows the same path: return early
 * when the value is unchanged, raise the changing notice, validate the new value against the
 * property's attributes, store it, then raise the changed notice. The integer key
 * nlWebProductGroupCode ties the header to two related sets, OnlineWebProductGroups and
 * WebProductGroups. Both sets are built on first read and filled by predicates that match each
 * candidate's code to the header's current code. GetIdentity returns the same key, so the client
 * tracks one instance per code.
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
    public sealed class WebProductGroupHeader : Entity
    {
        
        #region שדות פרטיים
    
        private System.DateTime _dDateTimeModified;
        
        private bool _lDeleted;
        
        private int _nlOrder;
        
        private int _nlWebProductGroupCode;
        
        /// <summary>
        /// Stays null until OnlineWebProductGroups is first read; the getter creates it once and
        /// returns the same collection afterwards.
        /// </summary>
        private EntityCollection<OnlineWebProductGroup> _onlineWebProductGroups;
        
        private string _tDescription;
        
        private EntityCollection<WebProductGroup> _webProductGroups;

        #endregion
    
        #region תכונות
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        public System.DateTime dDateTimeModified
        {
            get
            {
                return _dDateTimeModified;
            }
            set
            {
                // An equal value returns here, so re-assigning the same date raises no events and
                // runs no validation.
                if ((_dDateTimeModified != value))
                {
                    // The changing notice goes out while the old value is still stored; the
                    // changed notice is raised only after the field holds the new one.
                    this.RaiseDataMemberChanging("dDateTimeModified");
                    // Validation sees the incoming value before it is assigned, using the data
                    // annotation attributes declared on this property.
                    this.ValidateProperty("dDateTimeModified", value);
                    _dDateTimeModified = value;
                    this.RaiseDataMemberChanged("dDateTimeModified");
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
                // The flag follows the same guard, so setting lDeleted to its current value raises
                // nothing.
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
                    // No range attribute is declared on nlOrder, so any int, including zero and
                    // negatives, passes this check.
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
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [RoundtripOriginal()]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int nlWebProductGroupCode
        {
            get
            {
                return _nlWebProductGroupCode;
            }
            set
            {
                // The key setter omits the RaiseDataMemberChanging/RaiseDataMemberChanged pair
                // that the other setters use and raises only PropertyChanged. Its Editable(false,
                // AllowInitialValue=true) attribute permits the key only as an initial value.
                if ((_nlWebProductGroupCode != value))
                {
                    this.ValidateProperty("nlWebProductGroupCode", value);
                    _nlWebProductGroupCode = value;
                    this.RaisePropertyChanged("nlWebProductGroupCode");
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [Association("WebProductGroupHeader_OnlineWebProductGroup", "nlWebProductGroupCode", "nlWebProductGroupCode")]
        [XmlIgnore()]
        public EntityCollection<OnlineWebProductGroup> OnlineWebProductGroups
        {
            get
            {
                if ((this._onlineWebProductGroups == null))
                {
                    // Created with this entity as owner and FilterOnlineWebProductGroups as the
                    // membership test that decides which loaded entities appear in it.
                    this._onlineWebProductGroups = new EntityCollection<OnlineWebProductGroup>(this, "OnlineWebProductGroups", this.FilterOnlineWebProductGroups);
                }
                return this._onlineWebProductGroups;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [Required()]
        [StringLength(300)]
        public string tDescription
        {
            get
            {
                return _tDescription;
            }
            set
            {
                // String inequality here compares text, so a separate string instance with the
                // same characters is ignored.
                if ((_tDescription != value))
                {
                    this.RaiseDataMemberChanging("tDescription");
                    // tDescription is Required and capped at 300 characters by its attributes, and
                    // both rules are checked here.
                    this.ValidateProperty("tDescription", value);
                    _tDescription = value;
                    this.RaiseDataMemberChanged("tDescription");
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [Association("WebProductGroupHeader_WebProductGroup", "nlWebProductGroupCode", "nlWebProductGroupCode")]
        [XmlIgnore()]
        public EntityCollection<WebProductGroup> WebProductGroups
        {
            get
            {
                if ((this._webProductGroups == null))
                {
                    // Created once, like OnlineWebProductGroups, but its members are chosen by
                    // FilterWebProductGroups.
                    this._webProductGroups = new EntityCollection<WebProductGroup>(this, "WebProductGroups", this.FilterWebProductGroups);
                }
                return this._webProductGroups;
            }
        }
        #endregion

        #region שיטות
        /// <summary>
        /// An entity belongs when its nlWebProductGroupCode equals this header's key. For example,
        /// header 7 takes every OnlineWebProductGroup with code 7 and none with code 8.
        /// </summary>
        private bool FilterOnlineWebProductGroups(OnlineWebProductGroup entity)
        {
            return entity.nlWebProductGroupCode == nlWebProductGroupCode;
        }
        
        private bool FilterWebProductGroups(WebProductGroup entity)
        {
            // The key is read at call time, so after the key changes, the filter matches entities
            // with the new code.
            return entity.nlWebProductGroupCode == nlWebProductGroupCode;
        }

        public override object GetIdentity()
        {
            // Returns the single integer key, boxed as object; two headers with the same
            // nlWebProductGroupCode share one identity.
            return _nlWebProductGroupCode;
        }
        #endregion

    }
}
