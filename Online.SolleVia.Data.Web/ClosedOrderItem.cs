namespace Online.SolleVia.Data.Web
{
    #region Using Directives.

    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using System.ServiceModel.DomainServices.Client;
    using System.Windows;
    using System.Xml.Serialization;

    #endregion

    /// <summary>
    /// Client-side entity for the DomainService entity, ClosedOrderItem.
    /// </summary>
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Online.SolleVia.Data.Web")]
    public sealed class ClosedOrderItem : Entity
    {
        #region Fields

        private EntityRef<ClosedOrder> _closedOrder;
        private DateTime _dPayrolldate;
        private DateTime _dTradingDate;
        private int _lPackage;
        private bool _lPackageHeader;
        private Nullable<decimal> _ncGrossTotal;
        private Nullable<decimal> _ncNetTotal;
        private Nullable<decimal> _ncSalesTotal;
        private Nullable<decimal> _ncTotalAdjustValue;
        private Nullable<decimal> _ncTotalTaxValue;
        private Nullable<int> _nlAdverbNumber;
        private int _nlOrderItemNumber;
        private int _nlOrderNumber;
        private int _nlOutletCode;
        private Nullable<int> _nlPackageGroup;
        private Nullable<int> _nlParentOrderItemNumber;
        private int _nlPLUCode;
        private Nullable<int> _nlSalesItem;
        private Nullable<double> _nsSalesQuantity;
        private EntityRef<SalesItem> _salesItem;
        private long _sortCode;
        private string _tAdverbDescription;
        private string _tCreatedTerminalNumber;
        private string _tImageDescription;
        private string _tOnlineInstructions;
        private string _tSalesDescription;

        #endregion



        #region Other Properties

        /// <summary>
        /// Gets or sets the <see cref="ClosedOrder"/> entity related to this
        /// <see cref="ClosedOrderItem"/> through the 'ClosedOrder' relationship.
        /// </summary>
        /// <remarks>
        /// This property is used by the WCF RIA Services code generation to
        /// support the 1:M relationship between <see cref="ClosedOrderItem"/> and
        /// <see cref="ClosedOrder"/>.
        /// </remarks>
        [Association("ClosedOrder_ClosedOrderItem", "tCreatedTerminalNumber,nlOrderNumber,dTradingDate,nlOutletCode", "tCreatedTerminalNumber,nlOrderNumber,dTradingDate,nlOutletCode", IsForeignKey = true)]
        [XmlIgnore()]
        public ClosedOrder ClosedOrder
        {
            get
            {
                // The reference is created lazily on first read. The setter reads this property
                // before touching the field, so _closedOrder is never null by the time it is
                // assigned further down.
                if ((this._closedOrder == null))
                {
                    this._closedOrder = new EntityRef<ClosedOrder>(this, "ClosedOrder", this.FilterClosedOrder);
                }
                return this._closedOrder.Entity;
            }
            set
            {
                // Going through the getter instead of the field forces the EntityRef into
                // existence, and it compares against the currently resolved parent, not a stale
                // field value.
                ClosedOrder previous = this.ClosedOrder;
                if ((previous != value))
                {
                    this.ValidateProperty("ClosedOrder", value);
                    if ((previous != null))
                    {
                        // The reference is cleared before the item leaves the old parent's
                        // collection. If that removal calls back into this setter with null, the
                        // getter already returns null, so the nested call sees no change and
                        // returns at once.
                        this._closedOrder.Entity = null;
                        // The item must be detached from the old parent before the key fields
                        // below are overwritten. Otherwise the old collection would still hold an
                        // item whose keys no longer match that parent.
                        previous.ClosedOrderItems.Remove(this);	// This will trigger any other necessary logic
                    }
                    if ((value != null))
                    {
                        // The four key values are copied before the reference is assigned.
                        // FilterClosedOrder compares exactly these fields, so the new parent
                        // resolves as related as soon as the reference is set.
                        this.tCreatedTerminalNumber = value.tCreatedTerminalNumber;
                        this.nlOrderNumber = value.nlOrderNumber;
                        this.dTradingDate = value.dTradingDate;
                        this.nlOutletCode = value.nlOutletCode;
                    }
                    else
                    {
                        // Clearing the parent also resets all four shared key fields to their
                        // defaults: null terminal, order 0, DateTime.MinValue and outlet 0.
                        // GetIdentity then reports those values for this item.
                        this.tCreatedTerminalNumber = default(string);
                        this.nlOrderNumber = default(int);
                        this.dTradingDate = default(DateTime);
                        // nlOutletCode is also part of the SalesItem key. Clearing the ClosedOrder
                        // therefore also changes which SalesItem FilterSalesItem will match.
                        this.nlOutletCode = default(int);
                    }
                    // This assignment happens after the keys are in place and before the item
                    // joins the new collection. If adding calls back into this setter with the
                    // same parent, previous equals value and nothing repeats.
                    this._closedOrder.Entity = value;
                    if ((value != null))
                    {
                        // The inverse side is kept in step here, so the parent's ClosedOrderItems
                        // contains this item whenever this reference points at that parent.
                        value.ClosedOrderItems.Add(this);
                    }
                    // Only a plain property change is raised here. The underlying data member
                    // changes are tracked by the key setters called above.
                    this.RaisePropertyChanged("ClosedOrder");
                }
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="SalesItem"/> entity related to this
        /// <see cref="ClosedOrderItem"/> through the 'SalesItem' relationship.
        /// </summary>
        [Association("SalesItem_ClosedOrderItem", "nlSalesItem,nlOutletCode", "nlSalesItem,nlOutletCode", IsForeignKey = true)]
        [XmlIgnore()]
        public SalesItem SalesItem
        {
            get
            {
                // This is created lazily like the ClosedOrder reference. The setter reads through
                // the getter, so _salesItem is set before line 149 uses it.
                if ((this._salesItem == null))
                {
                    this._salesItem = new EntityRef<SalesItem>(this, "SalesItem", this.FilterSalesItem);
                }
                return this._salesItem.Entity;
            }
            set
            {
                SalesItem previous = this.SalesItem;
                if ((previous != value))
                {
                    // Validation runs before any key is copied. If it throws, the item keeps its
                    // previous keys and reference unchanged.
                    this.ValidateProperty("SalesItem", value);
                    // Unlike ClosedOrder, this relationship has no inverse collection, so only the
                    // key fields and the reference are updated.
                    if ((value != null))
                    {
                        this.nlSalesItem = value.nlSalesItem;
                        // nlOutletCode is shared with the ClosedOrder key. Assigning a SalesItem
                        // overwrites the outlet used to match the parent order. Assigning null
                        // sets it to 0.
                        this.nlOutletCode = value.nlOutletCode;
                    }
                    else
                    {
                        // A null SalesItem leaves nlSalesItem null. FilterSalesItem then matches
                        // only a SalesItem whose nlSalesItem is also null.
                        this.nlSalesItem = default(Nullable<int>);
                        this.nlOutletCode = default(int);
                    }
                    // The keys are set before the reference, so the filter agrees with the newly
                    // assigned entity.
                    this._salesItem.Entity = value;
                    this.RaisePropertyChanged("SalesItem");
                }
            }
        }

        /// <summary>
        /// Gets or sets the payroll date.
        /// </summary>
        [DataMember()]
        public DateTime dPayrolldate
        {
            get
            {
                return this._dPayrolldate;
            }
            set
            {
                // Assigning an equal value raises no change events and runs no validation, so
                // re-setting a field does not mark the entity as modified.
                if ((this._dPayrolldate != value))
                {
                    // The Changing notification comes before validation and the store, so change
                    // tracking can capture the original value first. If validation throws, the
                    // field keeps its old value.
                    this.RaiseDataMemberChanging("dPayrolldate");
                    this.ValidateProperty("dPayrolldate", value);
                    this._dPayrolldate = value;
                    this.RaiseDataMemberChanged("dPayrolldate");
                }
            }
        }

        /// <summary>
        /// Gets or sets the package value.
        /// </summary>
        [DataMember()]
        public int lPackage
        {
            get
            {
                return this._lPackage;
            }
            set
            {
                // The same ordering applies to every data member setter: equality check, Changing,
                // validation, store, Changed.
                if ((this._lPackage != value))
                {
                    this.RaiseDataMemberChanging("lPackage");
                    this.ValidateProperty("lPackage", value);
                    this._lPackage = value;
                    this.RaiseDataMemberChanged("lPackage");
                }
            }
        }

        /// <summary>
        /// Gets or sets whether this item is a package header.
        /// </summary>
        [DataMember()]
        public bool lPackageHeader
        {
            get
            {
                return this._lPackageHeader;
            }
            set
            {
                if ((this._lPackageHeader != value))
                {
                    this.RaiseDataMemberChanging("lPackageHeader");
                    this.ValidateProperty("lPackageHeader", value);
                    this._lPackageHeader = value;
                    this.RaiseDataMemberChanged("lPackageHeader");
                }
            }
        }

        /// <summary>
        /// Gets or sets the gross total.
        /// </summary>
        [DataMember()]
        public Nullable<decimal> ncGrossTotal
        {
            get
            {
                return this._ncGrossTotal;
            }
            set
            {
                // Nullable comparison treats null and 0 as different, so moving between them
                // counts as a change and is tracked.
                if ((this._ncGrossTotal != value))
                {
                    this.RaiseDataMemberChanging("ncGrossTotal");
                    this.ValidateProperty("ncGrossTotal", value);
                    this._ncGrossTotal = value;
                    this.RaiseDataMemberChanged("ncGrossTotal");
                }
            }
        }

        /// <summary>
        /// Gets or sets the net total.
        /// </summary>
        [DataMember()]
        public Nullable<decimal> ncNetTotal
        {
            get
            {
                return this._ncNetTotal;
            }
            set
            {
                if ((this._ncNetTotal != value))
                {
                    this.RaiseDataMemberChanging("ncNetTotal");
                    this.ValidateProperty("ncNetTotal", value);
                    this._ncNetTotal = value;
                    this.RaiseDataMemberChanged("ncNetTotal");
                }
            }
        }

        /// <summary>
        /// Gets or sets the sales total.
        /// </summary>
        [DataMember()]
        public Nullable<decimal> ncSalesTotal
        {
            get
            {
                return this._ncSalesTotal;
            }
            set
            {
                if ((this._ncSalesTotal != value))
                {
                    this.RaiseDataMemberChanging("ncSalesTotal");
                    this.ValidateProperty("ncSalesTotal", value);
                    this._ncSalesTotal = value;
                    this.RaiseDataMemberChanged("ncSalesTotal");
                }
            }
        }

        /// <summary>
        /// Gets or sets the total adjustment value.
        /// </summary>
        [DataMember()]
        public Nullable<decimal> ncTotalAdjustValue
        {
            get
            {
                return this._ncTotalAdjustValue;
            }
            set
            {
                if ((this._ncTotalAdjustValue != value))
                {
                    this.RaiseDataMemberChanging("ncTotalAdjustValue");
                    this.ValidateProperty("ncTotalAdjustValue", value);
                    this._ncTotalAdjustValue = value;
                    this.RaiseDataMemberChanged("ncTotalAdjustValue");
                }
            }
        }

        /// <summary>
        /// Gets or sets the total tax value.
        /// </summary>
        [DataMember()]
        public Nullable<decimal> ncTotalTaxValue
        {
            get
            {
                return this._ncTotalTaxValue;
            }
            set
            {
                if ((this._ncTotalTaxValue != value))
                {
                    this.RaiseDataMemberChanging("ncTotalTaxValue");
                    this.ValidateProperty("ncTotalTaxValue", value);
                    this._ncTotalTaxValue = value;
                    this.RaiseDataMemberChanged("ncTotalTaxValue");
                }
            }
        }

        /// <summary>
        /// Gets or sets the adverb number.
        /// </summary>
        [DataMember()]
        public Nullable<int> nlAdverbNumber
        {
            get
            {
                return this._nlAdverbNumber;
            }
            set
            {
                if ((this._nlAdverbNumber != value))
                {
                    this.RaiseDataMemberChanging("nlAdverbNumber");
                    this.ValidateProperty("nlAdverbNumber", value);
                    this._nlAdverbNumber = value;
                    this.RaiseDataMemberChanged("nlAdverbNumber");
                }
            }
        }

        /// <summary>
        /// Gets or sets the order item number.
        /// </summary>
        [DataMember()]
        [Key()]
        [RoundtripOriginal()]
        public int nlOrderItemNumber
        {
            get
            {
                return this._nlOrderItemNumber;
            }
            set
            {
                // This is part of the key and of the identity, and it is sent back as an original
                // value. Changing it after the entity is attached alters the identity used to find
                // this item.
                if ((this._nlOrderItemNumber != value))
                {
                    this.RaiseDataMemberChanging("nlOrderItemNumber");
                    this.ValidateProperty("nlOrderItemNumber", value);
                    this._nlOrderItemNumber = value;
                    this.RaiseDataMemberChanged("nlOrderItemNumber");
                }
            }
        }

        /// <summary>
        /// Gets or sets the package group.
        /// </summary>
        [DataMember()]
        public Nullable<int> nlPackageGroup
        {
            get
            {
                return this._nlPackageGroup;
            }
            set
            {
                if ((this._nlPackageGroup != value))
                {
                    this.RaiseDataMemberChanging("nlPackageGroup");
                    this.ValidateProperty("nlPackageGroup", value);
                    this._nlPackageGroup = value;
                    this.RaiseDataMemberChanged("nlPackageGroup");
                }
            }
        }

        /// <summary>
        /// Gets or sets the parent order item number.
        /// </summary>
        [DataMember()]
        public Nullable<int> nlParentOrderItemNumber
        {
            get
            {
                return this._nlParentOrderItemNumber;
            }
            set
            {
                if ((this._nlParentOrderItemNumber != value))
                {
                    this.RaiseDataMemberChanging("nlParentOrderItemNumber");
                    this.ValidateProperty("nlParentOrderItemNumber", value);
                    this._nlParentOrderItemNumber = value;
                    this.RaiseDataMemberChanged("nlParentOrderItemNumber");
                }
            }
        }

        /// <summary>
        /// Gets or sets the PLU code.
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
        /// Gets or sets the sales quantity.
        /// </summary>
        [DataMember()]
        public Nullable<double> nsSalesQuantity
        {
            get
            {
                return this._nsSalesQuantity;
            }
            set
            {
                // A nullable double compares exactly, so a recomputed quantity that differs only
                // in the last bits still counts as a change.
                if ((this._nsSalesQuantity != value))
                {
                    this.RaiseDataMemberChanging("nsSalesQuantity");
                    this.ValidateProperty("nsSalesQuantity", value);
                    this._nsSalesQuantity = value;
                    this.RaiseDataMemberChanged("nsSalesQuantity");
                }
            }
        }

        /// <summary>
        /// Gets or sets the sort code.
        /// </summary>
        [DataMember()]
        public long SortCode
        {
            get
            {
                return this._sortCode;
            }
            set
            {
                if ((this._sortCode != value))
                {
                    this.RaiseDataMemberChanging("SortCode");
                    this.ValidateProperty("SortCode", value);
                    this._sortCode = value;
                    this.RaiseDataMemberChanged("SortCode");
                }
            }
        }

        /// <summary>
        /// Gets or sets the adverb description.
        /// </summary>
        [DataMember()]
        [StringLength(50)]
        public string tAdverbDescription
        {
            get
            {
                return this._tAdverbDescription;
            }
            set
            {
                // StringLength(50) is enforced by ValidateProperty. A longer value throws here and
                // the field is left unchanged. Null is accepted.
                if ((this._tAdverbDescription != value))
                {
                    this.RaiseDataMemberChanging("tAdverbDescription");
                    this.ValidateProperty("tAdverbDescription", value);
                    this._tAdverbDescription = value;
                    this.RaiseDataMemberChanged("tAdverbDescription");
                }
            }
        }

        /// <summary>
        /// Gets or sets the image description.
        /// </summary>
        [DataMember()]
        [StringLength(50)]
        public string tImageDescription
        {
            get
            {
                return this._tImageDescription;
            }
            set
            {
                if ((this._tImageDescription != value))
                {
                    this.RaiseDataMemberChanging("tImageDescription");
                    this.ValidateProperty("tImageDescription", value);
                    this._tImageDescription = value;
                    this.RaiseDataMemberChanged("tImageDescription");
                }
            }
        }

        /// <summary>
        /// Gets or sets the online instructions.
        /// </summary>
        [DataMember()]
        [StringLength(500)]
        public string tOnlineInstructions
        {
            get
            {
                return this._tOnlineInstructions;
            }
            set
            {
                // The limit here is 500 characters, unlike the 50 used for the other descriptions.
                if ((this._tOnlineInstructions != value))
                {
                    this.RaiseDataMemberChanging("tOnlineInstructions");
                    this.ValidateProperty("tOnlineInstructions", value);
                    this._tOnlineInstructions = value;
                    this.RaiseDataMemberChanged("tOnlineInstructions");
                }
            }
        }

        /// <summary>
        /// Gets or sets the sales description.
        /// </summary>
        [DataMember()]
        [StringLength(50)]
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

        #endregion



        #region Foreign Keys Properties

        /// <summary>
        /// Gets or sets the value of the foreign key property, 'dTradingDate',
        /// defining the relationship between this entity and the 'ClosedOrder' entity it relates to.
        /// </summary>
        [DataMember()]
        [Key()]
        [RoundtripOriginal()]
        public DateTime dTradingDate
        {
            get
            {
                return this._dTradingDate;
            }
            set
            {
                // This is both part of the identity and a foreign key to ClosedOrder. Setting it
                // directly re-targets which ClosedOrder the filter will match.
                if ((this._dTradingDate != value))
                {
                    this.RaiseDataMemberChanging("dTradingDate");
                    this.ValidateProperty("dTradingDate", value);
                    this._dTradingDate = value;
                    this.RaiseDataMemberChanged("dTradingDate");
                }
            }
        }

        /// <summary>
        /// Gets or sets the value of the foreign key property, 'nlOrderNumber',
        /// defining the relationship between this entity and the 'ClosedOrder' entity it relates to.
        /// </summary>
        [DataMember()]
        [Key()]
        [RoundtripOriginal()]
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

        /// <summary>
        /// Gets or sets the value of the foreign key property, 'nlOutletCode',
        /// defining the relationship between this entity and the 'ClosedOrder' entity it relates to.
        /// </summary>
        [DataMember()]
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
                // This key feeds both FilterClosedOrder and FilterSalesItem, so a change here
                // affects both relationships at once.
                if ((this._nlOutletCode != value))
                {
                    this.RaiseDataMemberChanging("nlOutletCode");
                    this.ValidateProperty("nlOutletCode", value);
                    this._nlOutletCode = value;
                    this.RaiseDataMemberChanged("nlOutletCode");
                }
            }
        }

        /// <summary>
        /// Gets or sets the value of the foreign key property, 'nlSalesItem',
        /// defining the relationship between this entity and the 'SalesItem' entity it relates to.
        /// </summary>
        [DataMember()]
        [RoundtripOriginal()]
        public Nullable<int> nlSalesItem
        {
            get
            {
                return this._nlSalesItem;
            }
            set
            {
                if ((this._nlSalesItem != value))
				{
					this.RaiseDataMemberChanging("nlSalesItem");
					this.ValidateProperty("nlSalesItem", value);
					this._nlSalesItem = value;
					this.RaiseDataMemberChanged("nlSalesItem");
				}
			}
		}

        /// <summary>
        /// Gets or sets the value of the foreign key property, 'tCreatedTerminalNumber',
        /// defining the relationship between this entity and the 'ClosedOrder' entity it relates to.
        /// </summary>
        [DataMember()]
        [RoundtripOriginal()]
        [StringLength(15)]
        public string tCreatedTerminalNumber
        {
            get
            {
                return this._tCreatedTerminalNumber;
            }
            set
            {
                // This value is matched against ClosedOrder but is not marked as a key, and
                // GetIdentity does not include it. Two items differing only in terminal share one
                // identity.
                if ((this._tCreatedTerminalNumber != value))
                {
                    this.RaiseDataMemberChanging("tCreatedTerminalNumber");
                    this.ValidateProperty("tCreatedTerminalNumber", value);
                    this._tCreatedTerminalNumber = value;
                    this.RaiseDataMemberChanged("tCreatedTerminalNumber");
                }
            }
        }

        #endregion

        /// <summary>
        /// The Filtering Function for this entities 'ClosedOrder' relationship.
        /// </summary>
        /// <remarks>
        /// This function will be used to establish whether this entity is related to the given
        /// instance of the 'ClosedOrder' entity type.
        /// </remarks>
        /// <param name="entity">'entity' is the instance of 'ClosedOrder' that we are checking to see if this entity relates to.</param>
        /// <returns>This function will return true if the given 'entity' instance is indeed related to this entity.</returns>
        private bool FilterClosedOrder(ClosedOrder entity)
        {
            // The checks run in sequence and return at the first mismatch. The string terminal
            // number is compared first with ordinal string equality, where null matches only null.
            bool result = true;
            result = (entity.tCreatedTerminalNumber == this.tCreatedTerminalNumber);
            if ((result == false))
            {
                return result;
            }
            result = (entity.nlOrderNumber == this.nlOrderNumber);
            if ((result == false))
            {
                return result;
            }
            // The full DateTime value, time of day included, must match. 2020-01-01 00:00 does not
            // match 2020-01-01 12:00.
            result = (entity.dTradingDate == this.dTradingDate);
            if ((result == false))
            {
                return result;
            }
            result = (entity.nlOutletCode == this.nlOutletCode);
            return result;
        }

        /// <summary>
        /// The Filtering Function for this entities 'SalesItem' relationship.
        /// </summary>
        /// <param name="entity">'entity' is the instance of 'SalesItem' that we are checking to see if this entity relates to.</param>
        /// <returns>This function will return true if the given 'entity' instance is indeed related to this entity.</returns>
        private bool FilterSalesItem(SalesItem entity)
        {
            bool result = true;
            // Nullable equality means a null nlSalesItem matches only a SalesItem whose
            // nlSalesItem is null, and never a value of 0.
            result = (entity.nlSalesItem == this.nlSalesItem);
            if ((result == false))
            {
                return result;
            }
            result = (entity.nlOutletCode == this.nlOutletCode);
            return result;
        }

        /// <summary>
        /// Returns the identity tuple for this type.
        /// </summary>
        /// <returns>The identity tuple for this type.</returns>
        public override object GetIdentity()
        {
            // The identity uses the four Key members in this fixed order. It never returns null,
            // so an item still at default keys gets identity (MinValue, 0, 0, 0), and two such new
            // items collide.
            return EntityKey.Create(new object[]{
                        this._dTradingDate, 
                        this._nlOrderItemNumber, 
                        this._nlOrderNumber, 
                        this._nlOutletCode});
        }
    }
}
