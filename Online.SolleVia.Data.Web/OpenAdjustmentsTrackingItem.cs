/*
 * Holds one client-side RIA Services entity record keyed by the same five fields as
 * OpenAdjustmentsTracking plus nlOrderItemNumber.
 * OpenAdjustmentsTracking.FilterOpenAdjustmentsTrackingItems compares those five shared fields to
 * place an item in a parent's collection. Key setters are marked non-editable except for an
 * initial value and raise only a property-changed notification. The other setters follow the
 * changing, validate, store, changed sequence used for tracked edits, and GetIdentity combines all
 * six key values.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.ServiceModel.DomainServices;
using System.ServiceModel.DomainServices.Client;
using System.Xml.Serialization;

namespace Online.SolleVia.Data.Web
{
    /// <summary>
    /// The 'OpenAdjustmentsTrackingItem' entity class.
    /// </summary>
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Online.SolleVia.Data.Web")]
    public sealed class OpenAdjustmentsTrackingItem : Entity
    {
        private DateTime _dTradingDate;
        private bool _lTrainingFlag;
        /// <summary>
        /// Unlike the parent's nullable tax values, ncAdjustTaxValue and ndPreciseAdjustTaxValue
        /// here cannot be null and start at 0.
        /// </summary>
        private decimal _ncAdjustTaxValue;
        private decimal? _ncAdjustValue;
        private double _ndPreciseAdjustTaxValue;
        private double? _ndPreciseAdjustValue;
        private int _nlAdjTrackingCode;
        private int _nlOrderItemNumber;
        private int _nlOrderNumber;
        private int _nlOutletCode;
        private int? _nlSalesItem;
        private string _tCreatedTerminalNumber;

        /// <summary>
        /// Initializes a new instance of the <see cref="OpenAdjustmentsTrackingItem"/> class.
        /// </summary>
        public OpenAdjustmentsTrackingItem()
        {
        }

        /// <summary>
        /// Gets or sets the 'dTradingDate' value.
        /// </summary>
        [DataMember()]
        [Editable(false, AllowInitialValue=true)]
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
                // Key setters skip the data-member changing and changed events, so an edit here is
                // not recorded as a tracked data change. ValidateProperty applies the
                // Editable(false, AllowInitialValue) rule, which permits an initial value but not
                // later edits.
                if ((this._dTradingDate != value))
                {
                    this.ValidateProperty("dTradingDate", value);
                    this._dTradingDate = value;
                    this.RaisePropertyChanged("dTradingDate");
                }
            }
        }

        /// <summary>
        /// Gets or sets the 'lTrainingFlag' value.
        /// </summary>
        [DataMember()]
        public bool lTrainingFlag
        {
            get
            {
                return this._lTrainingFlag;
            }
            set
            {
                if ((this._lTrainingFlag != value))
                {
                    this.RaiseDataMemberChanging("lTrainingFlag");
                    this.ValidateProperty("lTrainingFlag", value);
                    this._lTrainingFlag = value;
                    this.RaiseDataMemberChanged("lTrainingFlag");
                }
            }
        }

        /// <summary>
        /// Gets or sets the 'ncAdjustTaxValue' value.
        /// </summary>
        [DataMember()]
        public decimal ncAdjustTaxValue
        {
            get
            {
                return this._ncAdjustTaxValue;
            }
            set
            {
                if ((this._ncAdjustTaxValue != value))
                {
                    this.RaiseDataMemberChanging("ncAdjustTaxValue");
                    this.ValidateProperty("ncAdjustTaxValue", value);
                    this._ncAdjustTaxValue = value;
                    this.RaiseDataMemberChanged("ncAdjustTaxValue");
                }
            }
        }

        /// <summary>
        /// Gets or sets the 'ncAdjustValue' value.
        /// </summary>
        [DataMember()]
        public decimal? ncAdjustValue
        {
            get
            {
                return this._ncAdjustValue;
            }
            set
            {
                if ((this._ncAdjustValue != value))
                {
                    this.RaiseDataMemberChanging("ncAdjustValue");
                    this.ValidateProperty("ncAdjustValue", value);
                    this._ncAdjustValue = value;
                    this.RaiseDataMemberChanged("ncAdjustValue");
                }
            }
        }

        /// <summary>
        /// Gets or sets the 'ndPreciseAdjustTaxValue' value.
        /// </summary>
        [DataMember()]
        public double ndPreciseAdjustTaxValue
        {
            get
            {
                return this._ndPreciseAdjustTaxValue;
            }
            set
            {
                if ((this._ndPreciseAdjustTaxValue != value))
                {
                    this.RaiseDataMemberChanging("ndPreciseAdjustTaxValue");
                    this.ValidateProperty("ndPreciseAdjustTaxValue", value);
                    this._ndPreciseAdjustTaxValue = value;
                    this.RaiseDataMemberChanged("ndPreciseAdjustTaxValue");
                }
            }
        }

        /// <summary>
        /// Gets or sets the 'ndPreciseAdjustValue' value.
        /// </summary>
        [DataMember()]
        public double? ndPreciseAdjustValue
        {
            get
            {
                return this._ndPreciseAdjustValue;
            }
            set
            {
                // A null-to-null assignment is equal under the lifted comparison and raises
                // nothing. NaN never equals NaN, so reassigning NaN always raises the events.
                if ((this._ndPreciseAdjustValue != value))
                {
                    this.RaiseDataMemberChanging("ndPreciseAdjustValue");
                    this.ValidateProperty("ndPreciseAdjustValue", value);
                    this._ndPreciseAdjustValue = value;
                    this.RaiseDataMemberChanged("ndPreciseAdjustValue");
                }
            }
        }

        /// <summary>
        /// Gets or sets the 'nlAdjTrackingCode' value.
        /// </summary>
        [DataMember()]
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [RoundtripOriginal()]
        public int nlAdjTrackingCode
        {
            get
            {
                return this._nlAdjTrackingCode;
            }
            set
            {
                // This key part must stay equal to the parent's value, as must nlOrderNumber,
                // nlOutletCode, dTradingDate and tCreatedTerminalNumber. A different value no
                // longer passes the parent's collection filter.
                if ((this._nlAdjTrackingCode != value))
                {
                    this.ValidateProperty("nlAdjTrackingCode", value);
                    this._nlAdjTrackingCode = value;
                    this.RaisePropertyChanged("nlAdjTrackingCode");
                }
            }
        }

        /// <summary>
        /// Gets or sets the 'nlOrderItemNumber' value.
        /// </summary>
        [DataMember()]
        [Editable(false, AllowInitialValue=true)]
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
                // nlOrderItemNumber is the only key part not shared with the parent, so it tells
                // apart items under the same parent. Two items with order item numbers 1 and 2 and
                // otherwise equal keys are separate entities.
                if ((this._nlOrderItemNumber != value))
                {
                    this.ValidateProperty("nlOrderItemNumber", value);
                    this._nlOrderItemNumber = value;
                    this.RaisePropertyChanged("nlOrderItemNumber");
                }
            }
        }

        /// <summary>
        /// Gets or sets the 'nlOrderNumber' value.
        /// </summary>
        [DataMember()]
        [Editable(false, AllowInitialValue=true)]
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
                    this.ValidateProperty("nlOrderNumber", value);
                    this._nlOrderNumber = value;
                    this.RaisePropertyChanged("nlOrderNumber");
                }
            }
        }

        /// <summary>
        /// Gets or sets the 'nlOutletCode' value.
        /// </summary>
        [DataMember()]
        [Editable(false, AllowInitialValue=true)]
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
        /// Gets or sets the 'nlSalesItem' value.
        /// </summary>
        [DataMember()]
        public int? nlSalesItem
        {
            get
            {
                return this._nlSalesItem;
            }
            set
            {
                // nlSalesItem is an ordinary tracked field, so unlike the key setters above, this
                // setter raises the changing event before validation.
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
        /// Gets or sets the 'tCreatedTerminalNumber' value.
        /// </summary>
        [DataMember()]
        [Editable(false, AllowInitialValue=true)]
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
                // String inequality compares content, so assigning "T1" over "T1" is skipped. The
                // validation below checks Required, the 15-character limit and the editability
                // rule together.
                if ((this._tCreatedTerminalNumber != value))
                {
                    this.ValidateProperty("tCreatedTerminalNumber", value);
                    this._tCreatedTerminalNumber = value;
                    this.RaisePropertyChanged("tCreatedTerminalNumber");
                }
            }
        }

        /// <summary>
        /// Builds the six-part key from the backing fields in alphabetical order of their names,
        /// which puts nlOrderItemNumber between nlAdjTrackingCode and nlOrderNumber. Its layout
        /// therefore differs from the parent's five-part key even where the shared values agree.
        /// </summary>
        public override object GetIdentity()
        {
            // As with the parent, a null terminal number yields no identity. The value-type parts
            // always contribute a value, 0 for an unset integer.
            if ((this._tCreatedTerminalNumber == null))
            {
                return null;
            }
            // With tracking code 7, order 100, outlet 3, terminal "T1" and the same trading date,
            // items 1 and 2 give two distinct keys. Both pass the parent's filter for the record
            // with those five values.
            return EntityKey.Create(new object[] {
                        this._dTradingDate, 
                        this._nlAdjTrackingCode, 
                        this._nlOrderItemNumber, 
                        this._nlOrderNumber, 
                        this._nlOutletCode, 
                        this._tCreatedTerminalNumber});
        }
    }
}
