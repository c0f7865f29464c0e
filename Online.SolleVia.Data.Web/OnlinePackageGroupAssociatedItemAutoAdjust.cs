/*
 * Client-side data entity for one auto-adjust row of a package group. It is identified by five key
 * columns: associated group code, offer sequence, outlet code, sales item and sales item code.
 * Setters for non-key properties go through the Entity change-tracking sequence: changing notice,
 * validation, write, then changed notice. Key setters validate, write and raise only a property
 * change. OnlinePackageGroup compares three of these keys (sales item, group code, outlet code)
 * when gathering its auto-adjust collection, so a row appears under a group only while those three
 * agree.
 */
namespace Online.SolleVia.Data.Web
{
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using System.ServiceModel.DomainServices.Client;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// The 'OnlinePackageGroupAssociatedItemAutoAdjust' entity class.
    /// </summary>
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/Online.SolleVia.Data.Web")]
    public sealed class OnlinePackageGroupAssociatedItemAutoAdjust : Entity
    {
        
        /// <summary>
        /// Plain bool, unlike the nullable flags on OnlinePackageGroup, so it starts as false and
        /// has no unset state.
        /// </summary>
        private bool _lPresentOffer;
        
        private int _nlAdjustType;
        
        private int _nlAssociatedGroupCode;
        
        private int _nlOfferSequence;
        
        private int _nlOutletCode;
        
        /// <summary>
        /// Not part of the key, so changing it is tracked as an edit rather than altering the row's
        /// identity.
        /// </summary>
        private int _nlPLUCode;
        
        private int _nlSalesItem;
        
        private int _nlSalesItemCode;
        
        private string _tOfferText;
        
        /// <summary>
        /// Initializes a new instance of the OnlinePackageGroupAssociatedItemAutoAdjust class.
        /// </summary>
        public OnlinePackageGroupAssociatedItemAutoAdjust()
        {
        }
        
        /// <summary>
        /// Gets or sets the 'lPresentOffer' value.
        /// </summary>
        [DataMember()]
        public bool lPresentOffer
        {
            get
            {
                return this._lPresentOffer;
            }
            set
            {
                // An equal value returns early, so no notification is raised and no modified state
                // is recorded.
                if ((this._lPresentOffer != value))
                {
                    // Raised before the write, so the base class is told of the change while the
                    // old value is still in the field.
                    this.RaiseDataMemberChanging("lPresentOffer");
                    // Validation runs against the incoming value before it is stored.
                    this.ValidateProperty("lPresentOffer", value);
                    this._lPresentOffer = value;
                    this.RaiseDataMemberChanged("lPresentOffer");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'nlAdjustType' value.
        /// </summary>
        [DataMember()]
        public int nlAdjustType
        {
            get
            {
                return this._nlAdjustType;
            }
            set
            {
                if ((this._nlAdjustType != value))
                {
                    this.RaiseDataMemberChanging("nlAdjustType");
                    this.ValidateProperty("nlAdjustType", value);
                    this._nlAdjustType = value;
                    this.RaiseDataMemberChanged("nlAdjustType");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'nlAssociatedGroupCode' value.
        /// </summary>
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [RoundtripOriginal()]
        [DataMember()]
        public int nlAssociatedGroupCode
        {
            get
            {
                return this._nlAssociatedGroupCode;
            }
            set
            {
                // Key setter: no changing notice, because Editable(false, AllowInitialValue=true)
                // marks this as an initial value. It feeds both GetIdentity and
                // OnlinePackageGroup's filter.
                if ((this._nlAssociatedGroupCode != value))
                {
                    this.ValidateProperty("nlAssociatedGroupCode", value);
                    this._nlAssociatedGroupCode = value;
                    this.RaisePropertyChanged("nlAssociatedGroupCode");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'nlOfferSequence' value.
        /// </summary>
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [RoundtripOriginal()]
        [DataMember()]
        public int nlOfferSequence
        {
            get
            {
                return this._nlOfferSequence;
            }
            set
            {
                // Part of the identity but not compared by the group filter, so several rows with
                // different offer sequences can sit under the same group.
                if ((this._nlOfferSequence != value))
                {
                    this.ValidateProperty("nlOfferSequence", value);
                    this._nlOfferSequence = value;
                    this.RaisePropertyChanged("nlOfferSequence");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'nlOutletCode' value.
        /// </summary>
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [RoundtripOriginal()]
        [DataMember()]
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
        
        /// <summary>
        /// Gets or sets the 'nlPLUCode' value.
        /// </summary>
        [DataMember()]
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
        
        /// <summary>
        /// Gets or sets the 'nlSalesItem' value.
        /// </summary>
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [RoundtripOriginal()]
        [DataMember()]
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
        
        /// <summary>
        /// Gets or sets the 'nlSalesItemCode' value.
        /// </summary>
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [RoundtripOriginal()]
        [DataMember()]
        public int nlSalesItemCode
        {
            get
            {
                return this._nlSalesItemCode;
            }
            set
            {
                // Like offer sequence, this is in the identity but ignored by the group filter.
                // Rows under one group may differ in it.
                if ((this._nlSalesItemCode != value))
                {
                    this.ValidateProperty("nlSalesItemCode", value);
                    this._nlSalesItemCode = value;
                    this.RaisePropertyChanged("nlSalesItemCode");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'tOfferText' value.
        /// </summary>
        [Required()]
        [StringLength(128)]
        [DataMember()]
        public string tOfferText
        {
            get
            {
                return this._tOfferText;
            }
            set
            {
                // Required with StringLength(128). The equality test compares string contents, so
                // reassigning the same text raises nothing.
                if ((this._tOfferText != value))
                {
                    this.RaiseDataMemberChanging("tOfferText");
                    this.ValidateProperty("tOfferText", value);
                    this._tOfferText = value;
                    this.RaiseDataMemberChanged("tOfferText");
                }
            }
        }
        
        /// <summary>
        /// Computes the value of the entity's identity.
        /// </summary>
        /// <returns>An object containing the entity's identity.</returns>
        public override object GetIdentity()
        {
            // Five values in the order group code, offer sequence, outlet code, sales item, sales
            // item code. Rows equal in all five are one entity. Two rows for the same group
            // differing only in offer sequence, say 1 and 2, remain distinct.
            return EntityKey.Create(this._nlAssociatedGroupCode, this._nlOfferSequence, this._nlOutletCode, this._nlSalesItem, this._nlSalesItemCode);
        }
    }
}
