/*
 * Holds one tax total for a closed order on the client, identified by trading date, order number,
 * outlet code, seat number, tax type code and creating terminal number. Each setter skips equal
 * values, validates the new value and only then stores it. The six key properties are marked as
 * settable only for their initial value and raise plain property-changed notification, while
 * ncTaxTotal goes through the data-member changing and changed pair. GetIdentity combines the six
 * key fields into one composite key, so two instances with the same six values share an identity.
 */
namespace Online.SolleVia.Data.Web
{
    #region Using Directives.

    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using System.ServiceModel.DomainServices.Client;
    using System.Windows;
    using System.Xml.Serialization;

    #endregion

    /// <summary>
    /// Client-side entity for the DomainService entity, ClosedOrderTaxItemizer.
    /// </summary>
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Online.SolleVia.Data.Web")]
    public sealed class ClosedOrderTaxItemizer : Entity
    {
        #region Fields

        /// <summary>
        /// Six of these seven fields make up the identity. Only ncTaxTotal sits outside it.
        /// </summary>
        private DateTime _dTradingDate;
        private Nullable<decimal> _ncTaxTotal;
        private int _nlOrderNumber;
        private int _nlOutletCode;
        private int _nlSeatNumber;
        private int _nlTaxTypeCode;
        /// <summary>
        /// This is the only key field that can be null, so it decides whether GetIdentity can build
        /// a key at all.
        /// </summary>
        private string _tCreatedTerminalNumber;

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the trading date.
        /// </summary>
        [DataMember()]
        [Editable(false, AllowInitialValue = true)]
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
                if ((this._dTradingDate != value))
                {
                    // Validation runs against the attribute rules before the field is written, so
                    // a rejected value leaves the old key in place.
                    this.ValidateProperty("dTradingDate", value);
                    this._dTradingDate = value;
                    // Key setters raise only property-changed, unlike ncTaxTotal, which also
                    // raises the changing notification before the write.
                    this.RaisePropertyChanged("dTradingDate");
                }
            }
        }

        /// <summary>
        /// Gets or sets the tax total.
        /// </summary>
        [DataMember()]
        public Nullable<decimal> ncTaxTotal
        {
            get
            {
                return this._ncTaxTotal;
            }
            set
            {
                // Nullable comparison treats two nulls as equal, so null to null raises nothing,
                // but null to 0 counts as a change and raises both notifications.
                if ((this._ncTaxTotal != value))
                {
                    // The changing notification comes before validation and the write, so
                    // listeners are told before the stored total changes.
                    this.RaiseDataMemberChanging("ncTaxTotal");
                    this.ValidateProperty("ncTaxTotal", value);
                    this._ncTaxTotal = value;
                    // The changed notification comes last, after the new total is stored.
                    this.RaiseDataMemberChanged("ncTaxTotal");
                }
            }
        }

        /// <summary>
        /// Gets or sets the order number.
        /// </summary>
        [DataMember()]
        [Editable(false, AllowInitialValue = true)]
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
                    // The same validate, store, then notify order as dTradingDate applies here and
                    // to every other key setter below.
                    this.ValidateProperty("nlOrderNumber", value);
                    this._nlOrderNumber = value;
                    this.RaisePropertyChanged("nlOrderNumber");
                }
            }
        }

        /// <summary>
        /// Gets or sets the outlet code.
        /// </summary>
        [DataMember()]
        [Editable(false, AllowInitialValue = true)]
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
                    this.ValidateProperty("nlOutletCode", value);
                    this._nlOutletCode = value;
                    this.RaisePropertyChanged("nlOutletCode");
                }
            }
        }

        /// <summary>
        /// Gets or sets the seat number.
        /// </summary>
        [DataMember()]
        [Editable(false, AllowInitialValue = true)]
        [Key()]
        [RoundtripOriginal()]
        public int nlSeatNumber
        {
            get
            {
                return this._nlSeatNumber;
            }
            set
            {
                if ((this._nlSeatNumber != value))
                {
                    this.ValidateProperty("nlSeatNumber", value);
                    this._nlSeatNumber = value;
                    this.RaisePropertyChanged("nlSeatNumber");
                }
            }
        }

        /// <summary>
        /// Gets or sets the tax type code.
        /// </summary>
        [DataMember()]
        [Editable(false, AllowInitialValue = true)]
        [Key()]
        [RoundtripOriginal()]
        public int nlTaxTypeCode
        {
            get
            {
                return this._nlTaxTypeCode;
            }
            set
            {
                if ((this._nlTaxTypeCode != value))
                {
                    this.ValidateProperty("nlTaxTypeCode", value);
                    this._nlTaxTypeCode = value;
                    this.RaisePropertyChanged("nlTaxTypeCode");
                }
            }
        }

        /// <summary>
        /// Gets or sets the number of the terminal that created the order.
        /// </summary>
        [DataMember()]
        [Editable(false, AllowInitialValue = true)]
        [Key()]
        [Required()]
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
                if ((this._tCreatedTerminalNumber != value))
                {
                    // The Required and StringLength(15) rules apply here. A null or a 16-character
                    // value fails this check before the field changes.
                    this.ValidateProperty("tCreatedTerminalNumber", value);
                    this._tCreatedTerminalNumber = value;
                    this.RaisePropertyChanged("tCreatedTerminalNumber");
                }
            }
        }

        #endregion

        /// <summary>
        /// Returns the identity tuple for this type.
        /// </summary>
        /// <returns>The identity tuple for this type.
		/// Returns null if some of the keys 
		/// is not set.</returns>
        public override object GetIdentity()
        {
			// The five integer and date keys are value types and always hold a value, so the
			// string key alone can leave the identity incomplete. Until it is set, null is
			// returned instead of a partial key.
			if ((this._tCreatedTerminalNumber == null))
            {
                return null;
            }
			// The key order is fixed: date, order, outlet, seat, tax type, terminal. Changing it
			// would change which tuples compare equal to keys built elsewhere in this order.
			return EntityKey.Create(new object[]{this._dTradingDate, 
						this._nlOrderNumber, 
						this._nlOutletCode, 
						this._nlSeatNumber, 
						this._nlTaxTypeCode, 
						this._tCreatedTerminalNumber});
        }
    }
}
