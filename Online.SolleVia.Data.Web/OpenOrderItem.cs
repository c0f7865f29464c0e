/*
 * Defines the client-side RIA Services entity for one line of an open order: a sealed Entity
 * subclass whose data members mirror a server record, with every data-member setter running the
 * same guarded sequence of changing notice, validation, write and changed notice. Five members
 * (dTradingDate, nlOrderItemNumber, nlOrderNumber, nlOutletCode, tCreatedTerminalNumber) form the
 * composite key that GetIdentity packs into an EntityKey. Four association properties find related
 * OnlineSalesItemImage, OnlineSalesItemTime, SalesItem and OpenOrder entities through EntityRef
 * objects that are built on first use, each paired with a private filter method that compares
 * foreign-key fields. Assigning an association copies the related entity's key values into this
 * item's foreign-key properties, so the associations and the scalar fields share state. The
 * OpenOrder setter also keeps the order's OpenOrderItems collection in step.
 */
namespace Online.SolleVia.Data.Web
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ServiceModel.DomainServices.Client;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// DataContractSerializer matches this type by this namespace and by each DataMember property
    /// name. Changing the namespace, or renaming a DataMember property, changes the names this type
    /// reads and writes on the wire.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/Online.SolleVia.Data.Web")]
    public sealed class OpenOrderItem : Entity
    {
        
        /// <summary>
        /// Nullable, so the record may carry no added date at all. The setter's equality check
        /// treats a change from null to null as no change.
        /// </summary>
        private System.Nullable<System.DateTime> _dAddedSystemDate;
        
        /// <summary>
        /// Non-nullable, so an entity that never receives a value holds DateTime.MinValue rather
        /// than null.
        /// </summary>
        private System.DateTime _dPayrolldate;

        /// <summary>
        /// Backing field for one of the five key members. GetIdentity reads this field directly
        /// rather than going through the property.
        /// </summary>
        private System.DateTime _dTradingDate;
        
        private bool _isAvailable;

        /// <summary>
        /// Three-valued flag: null, true and false are all distinct states to the setter guard.
        /// </summary>
        private System.Nullable<bool> _lClosed;

        private System.Nullable<bool> _lContributePrice;

        /// <summary>
        /// Plain bool, false until set, so unlike the nullable flags around it, it cannot hold an
        /// unset state.
        /// </summary>
        private bool _lForced;

        private System.Nullable<bool> _lPackageHeader;

        private System.Nullable<short> _nbItemStatus;
        
        private System.Nullable<decimal> _ncGrossTotal;
        
        private System.Nullable<decimal> _ncNetTotal;
        
        private decimal _ncOriginalItemPrice;
        
        private System.Nullable<decimal> _ncOriginalPrice;

        private System.Nullable<decimal> _ncOriginalSellingPrice;

        private System.Nullable<decimal> _ncSalesTotal;
        
        private decimal _ncStandardPrice;
        
        private System.Nullable<decimal> _ncTotalAdjustValue;
        
        private System.Nullable<decimal> _ncTotalTaxValue;
        
        private System.Nullable<short> _niAddedSessionNumber;
        
        private System.Nullable<int> _nlAddedEmployeeCode;

        private System.Nullable<int> _nlAddedSalesArea;

        private System.Nullable<int> _nlAdverbNumber;

        private int _nlAutoMenuCode;

        private System.Nullable<int> _nlChildOrderItemNumber;

        private int _nlNumberOfPackageGroups;

        /// <summary>
        /// Backing field for the one key member that no association setter writes.
        /// </summary>
        private int _nlOrderItemNumber;
        
        private int _nlOrderNumber;
        
        /// <summary>
        /// Key member that also appears in every foreign key this class holds. It is written by the
        /// OpenOrder setter and by each of the three sales-item association setters.
        /// </summary>
        private int _nlOutletCode;
        
        private System.Nullable<int> _nlPackageGroup;
        
        private System.Nullable<int> _nlParentOrderItemNumber;
        
        private System.Nullable<int> _nlProductLevel2Code;
        
        private System.Nullable<int> _nlSalesItem;
        
        private System.Nullable<int> _nlSequenceSalesItem;
        
        private System.Nullable<int> _nlTaxGroupCode;
        
        private System.Nullable<int> _nlTradingModeCode;
        
        private System.Nullable<double> _nsSalesQuantity;

        /// <summary>
        /// Stays null until the OnlineSalesItemImage getter first runs and builds the EntityRef.
        /// The setter reads through the getter before touching the field, so the field is never
        /// used while still null.
        /// </summary>
        private EntityRef<OnlineSalesItemImage> _onlineSalesItemImage;

        /// <summary>
        /// Created on first access by the OnlineSalesItemTime getter, like the image reference
        /// above.
        /// </summary>
        private EntityRef<OnlineSalesItemTime> _onlineSalesItemTime;

        /// <summary>
        /// Created on first access by the OpenOrder getter. Unlike the other three references, its
        /// setter also updates the order's item collection.
        /// </summary>
        private EntityRef<OpenOrder> _openOrder;
        
        /// <summary>
        /// Created on first access by the SalesItem getter, with FilterSalesItem as its match rule.
        /// </summary>
        private EntityRef<SalesItem> _salesItem;

        private long _sortCode;

        private string _tAddedTerminalNumber;
        
        private string _tAddedTillNumber;
        
        private string _tAdverbDescription;
        
        private string _tCellDescription;
        
        /// <summary>
        /// Key member, marked Required, and the first part of the OpenOrder foreign key. While it
        /// is null, GetIdentity returns null.
        /// </summary>
        private string _tCreatedTerminalNumber;
        
        private string _tOnlineInstructions;
	    
    	/// <summary>
    	/// Default constructor for the OpenOrderItem type.
    	/// </summary>
        public OpenOrderItem()
	    {
        }
        
        /// <summary>
        /// Every data-member setter in this class has this shape. The guard skips identical values,
        /// so reassigning the current value raises no events and runs no validation.
        /// RaiseDataMemberChanging runs before the write, so the base Entity is told of the edit
        /// while the old value is still held. ValidateProperty checks the incoming value against
        /// the property's validation attributes before it is stored, and RaiseDataMemberChanged
        /// follows the write. The string passed to each call must equal the property name.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> dAddedSystemDate
        {
            get
            {
                return this._dAddedSystemDate;
            }
            set
            {
                // Lifted comparison on DateTime?: null compared with null counts as equal, while
                // null compared with any date counts as a change.
                if ((this._dAddedSystemDate != value))
                {
                    this.RaiseDataMemberChanging("dAddedSystemDate");
                    this.ValidateProperty("dAddedSystemDate", value);
                    this._dAddedSystemDate = value;
                    this.RaiseDataMemberChanged("dAddedSystemDate");
                }
            }
        }

        
        /// <summary>
        /// On a fresh entity, assigning default(DateTime) here is a no-op, because the field
        /// already holds DateTime.MinValue and the guard stops it.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime dPayrolldate
        {
            get
            {
                return this._dPayrolldate;
            }
            set
            {
                if ((this._dPayrolldate != value))
                {
                    this.RaiseDataMemberChanging("dPayrolldate");
                    this.ValidateProperty("dPayrolldate", value);
                    this._dPayrolldate = value;
                    this.RaiseDataMemberChanged("dPayrolldate");
                }
            }
        }

        /// <summary>
        /// Key member. RoundtripOriginal marks this property's original value to be sent back along
        /// with changes when they are submitted.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.DataAnnotations.KeyAttribute()]
        [global::System.ComponentModel.DataAnnotations.RoundtripOriginalAttribute()]
        public System.DateTime dTradingDate
        {
            get
            {
                return this._dTradingDate;
            }
            set
            {
                // DateTime inequality compares ticks only, so a value with the same ticks but a
                // different Kind is treated as unchanged and raises no events.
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
        /// Non-nullable, so it defaults to false and every write is either a true or a false
        /// change.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsAvailable
        {
            get
            {
                return this._isAvailable;
            }
            set
            {
                if ((this._isAvailable != value))
                {
                    this.RaiseDataMemberChanging("IsAvailable");
                    this.ValidateProperty("IsAvailable", value);
                    this._isAvailable = value;
                    this.RaiseDataMemberChanged("IsAvailable");
                }
            }
        }

        /// <summary>
        /// Going from null to false passes the guard and raises both change events, even though
        /// neither value is true.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> lClosed
        {
            get
            {
                return this._lClosed;
            }
            set
            {
                if ((this._lClosed != value))
                {
                    this.RaiseDataMemberChanging("lClosed");
                    this.ValidateProperty("lClosed", value);
                    this._lClosed = value;
                    this.RaiseDataMemberChanged("lClosed");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> lContributePrice
        {
            get
            {
                return this._lContributePrice;
            }
            set
            {
                if ((this._lContributePrice != value))
                {
                    this.RaiseDataMemberChanging("lContributePrice");
                    this.ValidateProperty("lContributePrice", value);
                    this._lContributePrice = value;
                    this.RaiseDataMemberChanged("lContributePrice");
                }
            }
        }

        /// <summary>
        /// Non-nullable counterpart to the nullable l-prefixed flags, so it starts as false rather
        /// than null.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool lForced
        {
            get
            {
                return this._lForced;
            }
            set
            {
                if ((this._lForced != value))
                {
                    this.RaiseDataMemberChanging("lForced");
                    this.ValidateProperty("lForced", value);
                    this._lForced = value;
                    this.RaiseDataMemberChanged("lForced");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> lPackageHeader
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
        /// Nullable short: the guard uses lifted comparison, so null and 0 are different values and
        /// switching between them is a change.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<short> nbItemStatus
        {
            get
            {
                return this._nbItemStatus;
            }
            set
            {
                if ((this._nbItemStatus != value))
                {
                    this.RaiseDataMemberChanging("nbItemStatus");
                    this.ValidateProperty("nbItemStatus", value);
                    this._nbItemStatus = value;
                    this.RaiseDataMemberChanged("nbItemStatus");
                }
            }
        }
        
        /// <summary>
        /// decimal inequality compares numeric value, not scale. Assigning 1.50m when 1.5m is held
        /// counts as no change, and the stored scale stays as it was.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> ncGrossTotal
        {
            get
            {
                return this._ncGrossTotal;
            }
            set
            {
                if ((this._ncGrossTotal != value))
                {
                    this.RaiseDataMemberChanging("ncGrossTotal");
                    this.ValidateProperty("ncGrossTotal", value);
                    this._ncGrossTotal = value;
                    this.RaiseDataMemberChanged("ncGrossTotal");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> ncNetTotal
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
        /// Non-nullable decimal, so it starts at 0 rather than null, unlike ncOriginalPrice and
        /// ncOriginalSellingPrice below.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal ncOriginalItemPrice
        {
            get
            {
                return this._ncOriginalItemPrice;
            }
            set
            {
                if ((this._ncOriginalItemPrice != value))
                {
                    this.RaiseDataMemberChanging("ncOriginalItemPrice");
                    this.ValidateProperty("ncOriginalItemPrice", value);
                    this._ncOriginalItemPrice = value;
                    this.RaiseDataMemberChanged("ncOriginalItemPrice");
                }
            }
        }
        
        /// <summary>
        /// Nullable counterpart to ncOriginalItemPrice. Null and 0m are distinct here, so clearing
        /// a zero price raises change events.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> ncOriginalPrice
        {
            get
            {
                return this._ncOriginalPrice;
            }
            set
            {
                if ((this._ncOriginalPrice != value))
                {
                    this.RaiseDataMemberChanging("ncOriginalPrice");
                    this.ValidateProperty("ncOriginalPrice", value);
                    this._ncOriginalPrice = value;
                    this.RaiseDataMemberChanged("ncOriginalPrice");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> ncOriginalSellingPrice
        {
            get
            {
                return this._ncOriginalSellingPrice;
            }
            set
            {
                if ((this._ncOriginalSellingPrice != value))
                {
                    this.RaiseDataMemberChanging("ncOriginalSellingPrice");
                    this.ValidateProperty("ncOriginalSellingPrice", value);
                    this._ncOriginalSellingPrice = value;
                    this.RaiseDataMemberChanged("ncOriginalSellingPrice");
                }
            }
        }

        /// <summary>
        /// Like the other nullable totals, this one is stored exactly as assigned; no total in this
        /// class is computed from the others.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> ncSalesTotal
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
        /// Non-nullable decimal that starts at 0. Assigning 0m to a fresh entity raises nothing.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal ncStandardPrice
        {
            get
            {
                return this._ncStandardPrice;
            }
            set
            {
                if ((this._ncStandardPrice != value))
                {
                    this.RaiseDataMemberChanging("ncStandardPrice");
                    this.ValidateProperty("ncStandardPrice", value);
                    this._ncStandardPrice = value;
                    this.RaiseDataMemberChanged("ncStandardPrice");
                }
            }
        }
        
        /// <summary>
        /// Nullable decimal with the same null-versus-zero distinction as the other nullable
        /// amounts.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> ncTotalAdjustValue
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> ncTotalTaxValue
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
        /// Nullable short, so any assigned value must fit in -32768 to 32767 at the caller.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<short> niAddedSessionNumber
        {
            get
            {
                return this._niAddedSessionNumber;
            }
            set
            {
                if ((this._niAddedSessionNumber != value))
                {
                    this.RaiseDataMemberChanging("niAddedSessionNumber");
                    this.ValidateProperty("niAddedSessionNumber", value);
                    this._niAddedSessionNumber = value;
                    this.RaiseDataMemberChanged("niAddedSessionNumber");
                }
            }
        }
        
        /// <summary>
        /// Nullable int, stored as given. No association in this class resolves it to another
        /// entity.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> nlAddedEmployeeCode
        {
            get
            {
                return this._nlAddedEmployeeCode;
            }
            set
            {
                if ((this._nlAddedEmployeeCode != value))
                {
                    this.RaiseDataMemberChanging("nlAddedEmployeeCode");
                    this.ValidateProperty("nlAddedEmployeeCode", value);
                    this._nlAddedEmployeeCode = value;
                    this.RaiseDataMemberChanged("nlAddedEmployeeCode");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> nlAddedSalesArea
        {
            get
            {
                return this._nlAddedSalesArea;
            }
            set
            {
                if ((this._nlAddedSalesArea != value))
                {
                    this.RaiseDataMemberChanging("nlAddedSalesArea");
                    this.ValidateProperty("nlAddedSalesArea", value);
                    this._nlAddedSalesArea = value;
                    this.RaiseDataMemberChanged("nlAddedSalesArea");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> nlAdverbNumber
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
        /// Non-nullable int, so 0 is both its default and a value indistinguishable from unset.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int nlAutoMenuCode
        {
            get
            {
                return this._nlAutoMenuCode;
            }
            set
            {
                if ((this._nlAutoMenuCode != value))
                {
                    this.RaiseDataMemberChanging("nlAutoMenuCode");
                    this.ValidateProperty("nlAutoMenuCode", value);
                    this._nlAutoMenuCode = value;
                    this.RaiseDataMemberChanged("nlAutoMenuCode");
                }
            }
        }

        /// <summary>
        /// Holds only a number. No association in this class resolves it to another OpenOrderItem.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> nlChildOrderItemNumber
        {
            get
            {
                return this._nlChildOrderItemNumber;
            }
            set
            {
                if ((this._nlChildOrderItemNumber != value))
                {
                    this.RaiseDataMemberChanging("nlChildOrderItemNumber");
                    this.ValidateProperty("nlChildOrderItemNumber", value);
                    this._nlChildOrderItemNumber = value;
                    this.RaiseDataMemberChanged("nlChildOrderItemNumber");
                }
            }
        }

        /// <summary>
        /// Non-nullable count that starts at 0. Nothing here checks it against nlPackageGroup or
        /// lPackageHeader.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int nlNumberOfPackageGroups
        {
            get
            {
                return this._nlNumberOfPackageGroups;
            }
            set
            {
                if ((this._nlNumberOfPackageGroups != value))
                {
                    this.RaiseDataMemberChanging("nlNumberOfPackageGroups");
                    this.ValidateProperty("nlNumberOfPackageGroups", value);
                    this._nlNumberOfPackageGroups = value;
                    this.RaiseDataMemberChanged("nlNumberOfPackageGroups");
                }
            }
        }

        /// <summary>
        /// Key member and the only one not copied from OpenOrder. It is what tells items of the
        /// same order apart in GetIdentity.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.DataAnnotations.KeyAttribute()]
        [global::System.ComponentModel.DataAnnotations.RoundtripOriginalAttribute()]
        public int nlOrderItemNumber
        {
            get
            {
                return this._nlOrderItemNumber;
            }
            set
            {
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
        /// Key member that the OpenOrder setter overwrites with the order's number, or with 0 when
        /// the order is cleared.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.DataAnnotations.KeyAttribute()]
        [global::System.ComponentModel.DataAnnotations.RoundtripOriginalAttribute()]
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
        /// Key member shared by all four foreign keys. Setting it directly changes which OpenOrder,
        /// SalesItem, OnlineSalesItemImage and OnlineSalesItemTime the filters accept.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.DataAnnotations.KeyAttribute()]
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
                    this.RaiseDataMemberChanging("nlOutletCode");
                    this.ValidateProperty("nlOutletCode", value);
                    this._nlOutletCode = value;
                    this.RaiseDataMemberChanged("nlOutletCode");
                }
            }
        }
        
        /// <summary>
        /// Nullable int. Null and 0 count as different groups to the setter guard.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> nlPackageGroup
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
        /// Like nlChildOrderItemNumber, this is a bare number with no navigation property behind
        /// it.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> nlParentOrderItemNumber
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
        
        /// <summary>
        /// Not a key member, but still marked RoundtripOriginal. It is the first half of the
        /// foreign key used by the three sales-item associations, and each of their setters
        /// overwrites it.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.DataAnnotations.RoundtripOriginalAttribute()]
        public System.Nullable<int> nlSalesItem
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> nlSequenceSalesItem
        {
            get
            {
                return this._nlSequenceSalesItem;
            }
            set
            {
                if ((this._nlSequenceSalesItem != value))
                {
                    this.RaiseDataMemberChanging("nlSequenceSalesItem");
                    this.ValidateProperty("nlSequenceSalesItem", value);
                    this._nlSequenceSalesItem = value;
                    this.RaiseDataMemberChanged("nlSequenceSalesItem");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> nlTaxGroupCode
        {
            get
            {
                return this._nlTaxGroupCode;
            }
            set
            {
                if ((this._nlTaxGroupCode != value))
                {
                    this.RaiseDataMemberChanging("nlTaxGroupCode");
                    this.ValidateProperty("nlTaxGroupCode", value);
                    this._nlTaxGroupCode = value;
                    this.RaiseDataMemberChanged("nlTaxGroupCode");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> nlTradingModeCode
        {
            get
            {
                return this._nlTradingModeCode;
            }
            set
            {
                if ((this._nlTradingModeCode != value))
                {
                    this.RaiseDataMemberChanging("nlTradingModeCode");
                    this.ValidateProperty("nlTradingModeCode", value);
                    this._nlTradingModeCode = value;
                    this.RaiseDataMemberChanged("nlTradingModeCode");
                }
            }
        }
        
        /// <summary>
        /// Nullable double, stored as assigned with no rounding or range check in this class.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> nsSalesQuantity
        {
            get
            {
                return this._nsSalesQuantity;
            }
            set
            {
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
        /// Navigation to the OnlineSalesItemImage whose nlSalesItem and nlOutletCode equal this
        /// item's, named by the association's key lists. XmlIgnore, together with having no
        /// DataMember attribute, keeps it out of serialization, so only the scalar foreign keys
        /// travel.
        /// </summary>
        [global::System.ComponentModel.DataAnnotations.AssociationAttribute("OnlineSalesItemImage_OpenOrderItem", "nlSalesItem,nlOutletCode", "nlSalesItem,nlOutletCode", IsForeignKey=true)]
        [XmlIgnore()]
        public OnlineSalesItemImage OnlineSalesItemImage
        {
            get
            {
                // Built on first access. The EntityRef is handed FilterOnlineSalesItemImage and
                // uses it to pick the matching entity.
                if ((this._onlineSalesItemImage == null))
                {
                    this._onlineSalesItemImage = new EntityRef<OnlineSalesItemImage>(this, "OnlineSalesItemImage", this.FilterOnlineSalesItemImage);
                }
                return this._onlineSalesItemImage.Entity;
            }
            set
            {
                // Reading through the getter rather than the field ensures _onlineSalesItemImage
                // exists before its Entity is assigned below.
                OnlineSalesItemImage previous = this.OnlineSalesItemImage;
                if ((previous != value))
                {
                    this.ValidateProperty("OnlineSalesItemImage", value);
                    // Copying goes through the public setters, so each copied value raises its own
                    // change events and validation. Because SalesItem and OnlineSalesItemTime use
                    // the same two fields, this also changes what those two references match.
                    if ((value != null))
                    {
                        this.nlSalesItem = value.nlSalesItem;
                        this.nlOutletCode = value.nlOutletCode;
                    }
                    else
                    {
                        // Clearing resets nlSalesItem to null and nlOutletCode to 0. Since
                        // nlOutletCode is a key member and part of the OpenOrder foreign key,
                        // clearing this reference also alters the item's identity parts and its
                        // OpenOrder match.
                        this.nlSalesItem = default(Nullable<int>);
                        this.nlOutletCode = default(int);
                    }
                    this._onlineSalesItemImage.Entity = value;
                    // Uses RaisePropertyChanged rather than the data-member notices, matching the
                    // fact that this property is not a data member.
                    this.RaisePropertyChanged("OnlineSalesItemImage");
                }
            }
        }

        /// <summary>
        /// Same two-field foreign key as OnlineSalesItemImage and SalesItem, so the three
        /// navigations resolve against one shared pair of values.
        /// </summary>
        [global::System.ComponentModel.DataAnnotations.AssociationAttribute("OnlineSalesItemTime_OpenOrderItem", "nlSalesItem,nlOutletCode", "nlSalesItem,nlOutletCode", IsForeignKey=true)]
        [XmlIgnore()]
        public OnlineSalesItemTime OnlineSalesItemTime
        {
            get
            {
                if ((this._onlineSalesItemTime == null))
                {
                    this._onlineSalesItemTime = new EntityRef<OnlineSalesItemTime>(this, "OnlineSalesItemTime", this.FilterOnlineSalesItemTime);
                }
                return this._onlineSalesItemTime.Entity;
            }
            set
            {
                // The getter call also builds the EntityRef if this is the first access.
                OnlineSalesItemTime previous = this.OnlineSalesItemTime;
                if ((previous != value))
                {
                    this.ValidateProperty("OnlineSalesItemTime", value);
                    // Writes the same nlSalesItem and nlOutletCode as the image and sales-item
                    // setters, so assigning a time record with different values moves those
                    // references too.
                    if ((value != null))
                    {
                        this.nlSalesItem = value.nlSalesItem;
                        this.nlOutletCode = value.nlOutletCode;
                    }
                    else
                    {
                        // Same reset as the other sales-item references: nlSalesItem becomes null
                        // and the key member nlOutletCode becomes 0.
                        this.nlSalesItem = default(Nullable<int>);
                        this.nlOutletCode = default(int);
                    }
                    this._onlineSalesItemTime.Entity = value;
                    this.RaisePropertyChanged("OnlineSalesItemTime");
                }
            }
        }

        /// <summary>
        /// Four-part foreign key to the parent order. Appending the empty literal leaves the first
        /// list identical to the second.
        /// </summary>
        [global::System.ComponentModel.DataAnnotations.AssociationAttribute("OpenOrder_OpenOrderItem", "tCreatedTerminalNumber,nlOrderNumber,dTradingDate,nlOutletCode" +
            "", "tCreatedTerminalNumber,nlOrderNumber,dTradingDate,nlOutletCode", IsForeignKey=true)]
        [XmlIgnore()]
        public OpenOrder OpenOrder
        {
            get
            {
                // Built lazily with FilterOpenOrder as the match rule, like the other references.
                if ((this._openOrder == null))
                {
                    this._openOrder = new EntityRef<OpenOrder>(this, "OpenOrder", this.FilterOpenOrder);
                }
                return this._openOrder.Entity;
            }
            set
            {
                // Taken through the getter, so the EntityRef exists before the old order is
                // detached or the new one stored.
                OpenOrder previous = this.OpenOrder;
                if ((previous != value))
                {
                    this.ValidateProperty("OpenOrder", value);
                    // The old order is detached first. The reference is emptied before the item is
                    // removed from that order's OpenOrderItems, so the item no longer points at
                    // the old order while that collection changes.
                    if ((previous != null))
                    {
                        this._openOrder.Entity = null;
                        previous.OpenOrderItems.Remove(this);
                    }
                    // The four copied values are all key members, so re-parenting an item rewrites
                    // its identity parts; only nlOrderItemNumber keeps its value. For example,
                    // moving an item to order 42 at terminal T1 sets nlOrderNumber to 42 and
                    // tCreatedTerminalNumber to T1.
                    if ((value != null))
                    {
                        this.tCreatedTerminalNumber = value.tCreatedTerminalNumber;
                        this.nlOrderNumber = value.nlOrderNumber;
                        this.dTradingDate = value.dTradingDate;
                        this.nlOutletCode = value.nlOutletCode;
                    }
                    else
                    {
                        // Clearing sets tCreatedTerminalNumber to null, after which GetIdentity
                        // returns null. dTradingDate becomes DateTime.MinValue and the two numbers
                        // become 0.
                        this.tCreatedTerminalNumber = default(string);
                        this.nlOrderNumber = default(int);
                        this.dTradingDate = default(System.DateTime);
                        this.nlOutletCode = default(int);
                    }
                    // The reference is set before the item joins value.OpenOrderItems, so the
                    // collection receives an item that already points at its new order.
                    this._openOrder.Entity = value;
                    if ((value != null))
                    {
                        value.OpenOrderItems.Add(this);
                    }
                    this.RaisePropertyChanged("OpenOrder");
                }
            }
        }
        
        /// <summary>
        /// Navigation to the SalesItem sharing this item's nlSalesItem and nlOutletCode, kept out
        /// of serialization like the other references.
        /// </summary>
        [global::System.ComponentModel.DataAnnotations.AssociationAttribute("SalesItem_OpenOrderItem", "nlSalesItem,nlOutletCode", "nlSalesItem,nlOutletCode", IsForeignKey=true)]
        [XmlIgnore()]
        public SalesItem SalesItem
        {
            get
            {
                if ((this._salesItem == null))
                {
                    this._salesItem = new EntityRef<SalesItem>(this, "SalesItem", this.FilterSalesItem);
                }
                return this._salesItem.Entity;
            }
            set
            {
                // Triggers lazy creation of _salesItem through the getter before it is assigned.
                SalesItem previous = this.SalesItem;
                if ((previous != value))
                {
                    this.ValidateProperty("SalesItem", value);
                    // Copies the same two fields the image and time setters write, so the last of
                    // the three references assigned decides both values.
                    if ((value != null))
                    {
                        this.nlSalesItem = value.nlSalesItem;
                        this.nlOutletCode = value.nlOutletCode;
                    }
                    else
                    {
                        this.nlSalesItem = default(Nullable<int>);
                        this.nlOutletCode = default(int);
                    }
                    this._salesItem.Entity = value;
                    this.RaisePropertyChanged("SalesItem");
                }
            }
        }

        /// <summary>
        /// Plain long data member that no other member of this class reads.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        /// ValidateProperty checks this 15-character limit in the setter, so a 16-character value
        /// fails validation.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(15)]
        public string tAddedTerminalNumber
        {
            get
            {
                return this._tAddedTerminalNumber;
            }
            set
            {
                if ((this._tAddedTerminalNumber != value))
                {
                    this.RaiseDataMemberChanging("tAddedTerminalNumber");
                    this.ValidateProperty("tAddedTerminalNumber", value);
                    this._tAddedTerminalNumber = value;
                    this.RaiseDataMemberChanged("tAddedTerminalNumber");
                }
            }
        }
        
        /// <summary>
        /// Limit of 50 characters, enforced through ValidateProperty in the setter.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(50)]
        public string tAddedTillNumber
        {
            get
            {
                return this._tAddedTillNumber;
            }
            set
            {
                if ((this._tAddedTillNumber != value))
                {
                    this.RaiseDataMemberChanging("tAddedTillNumber");
                    this.ValidateProperty("tAddedTillNumber", value);
                    this._tAddedTillNumber = value;
                    this.RaiseDataMemberChanged("tAddedTillNumber");
                }
            }
        }
        
        /// <summary>
        /// Shortest limit in the class, at 10 characters; an 11-character description fails
        /// validation.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(10)]
        public string tAdverbDescription
        {
            get
            {
                return this._tAdverbDescription;
            }
            set
            {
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
        /// Limit of 50 characters, the same as tAddedTillNumber.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(50)]
        public string tCellDescription
        {
            get
            {
                return this._tCellDescription;
            }
            set
            {
                if ((this._tCellDescription != value))
                {
                    this.RaiseDataMemberChanging("tCellDescription");
                    this.ValidateProperty("tCellDescription", value);
                    this._tCellDescription = value;
                    this.RaiseDataMemberChanged("tCellDescription");
                }
            }
        }
        
        /// <summary>
        /// Key, Required and a 15-character limit all apply. The OpenOrder setter writes this
        /// value, and writes null when the order is cleared.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.DataAnnotations.KeyAttribute()]
        [global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [global::System.ComponentModel.DataAnnotations.RoundtripOriginalAttribute()]
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(15)]
        public string tCreatedTerminalNumber
        {
            get
            {
                return this._tCreatedTerminalNumber;
            }
            set
            {
                // String inequality is ordinal and case-sensitive, so changing only the letter
                // case counts as a change and raises events.
                if ((this._tCreatedTerminalNumber != value))
                {
                    this.RaiseDataMemberChanging("tCreatedTerminalNumber");
                    this.ValidateProperty("tCreatedTerminalNumber", value);
                    this._tCreatedTerminalNumber = value;
                    this.RaiseDataMemberChanged("tCreatedTerminalNumber");
                }
            }
        }

        /// <summary>
        /// Longest text field here, limited to 500 characters, checked by ValidateProperty on
        /// assignment.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(500)]
        public string tOnlineInstructions
        {
            get
            {
                return this._tOnlineInstructions;
            }
            set
            {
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
        /// Predicate the EntityRef applies to candidate entities, and both parts must hold. With
        /// lifted equality, a null nlSalesItem here matches only an entity whose nlSalesItem is
        /// also null.
        /// </summary>
        private bool FilterOnlineSalesItemImage(OnlineSalesItemImage entity)
        {
            return ((entity.nlSalesItem == this.nlSalesItem) 
                        && (entity.nlOutletCode == this.nlOutletCode));
        }
        
        /// <summary>
        /// Applies the same nlSalesItem and nlOutletCode test to OnlineSalesItemTime candidates, so
        /// all three sales-item references look for the same key.
        /// </summary>
        private bool FilterOnlineSalesItemTime(OnlineSalesItemTime entity)
        {
            return ((entity.nlSalesItem == this.nlSalesItem) 
                        && (entity.nlOutletCode == this.nlOutletCode));
        }
        
        /// <summary>
        /// Accepts an OpenOrder only when all four parts match. String comparison is ordinal, and
        /// DateTime comparison uses ticks, so a trading date that differs by even one tick, such as
        /// a stored time of day, rejects the order.
        /// </summary>
        private bool FilterOpenOrder(OpenOrder entity)
        {
            return (((entity.tCreatedTerminalNumber == this.tCreatedTerminalNumber) 
                        && (entity.nlOrderNumber == this.nlOrderNumber)) 
                        && ((entity.dTradingDate == this.dTradingDate) 
                        && (entity.nlOutletCode == this.nlOutletCode)));
        }
        
        /// <summary>
        /// Same two-field test applied to SalesItem candidates, reading this item's current
        /// property values at each call.
        /// </summary>
        private bool FilterSalesItem(SalesItem entity)
        {
            return ((entity.nlSalesItem == this.nlSalesItem) 
                        && (entity.nlOutletCode == this.nlOutletCode));
        }
        
        /// <summary>
        /// Builds the composite identity used to tell entities apart, from the five key fields in a
        /// fixed order: date, item number, order number, outlet, terminal. For example, two items
        /// with the same date, order 42, outlet 3 and terminal T1 but item numbers 1 and 2 get
        /// different keys, while giving both item number 1 makes them one identity.
        /// </summary>
        public override object GetIdentity()
        {
            // Only the string part can be unset, since the value-type parts always hold something
            // (0 or DateTime.MinValue). A null terminal number therefore marks an item with no
            // identity yet, such as a newly constructed one.
            if ((this._tCreatedTerminalNumber == null))
            {
                return null;
            }
            // Reads backing fields directly, so no getter logic runs and the values are exactly
            // those last stored.
            return EntityKey.Create(this._dTradingDate, this._nlOrderItemNumber, this._nlOrderNumber, this._nlOutletCode, this._tCreatedTerminalNumber);
        }
    }
}
