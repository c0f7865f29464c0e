/*
 * Holds one closed payment as a RIA Services client entity, identified by a seven-part composite
 * key: trading date, status indicator, payment method, order number, outlet code, payment number
 * and creating terminal. Every setter follows one path. It skips the assignment if the value is
 * unchanged, validates the incoming value, stores it, then notifies. Key members announce the
 * write with RaisePropertyChanged alone, while the three nullable amounts bracket it with
 * RaiseDataMemberChanging and RaiseDataMemberChanged. GetIdentity combines the key fields into one
 * EntityKey, or returns null while the terminal string is unset.
 */
namespace Online.SolleVia.Data.Web
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Runtime.Serialization;
    using System.ServiceModel.DomainServices.Client;

    /// <summary>
    /// Represents an entity of type 'ClosedPayment'.
    /// </summary>
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/Online.SolleVia.Data.Web")]
    public sealed class ClosedPayment : Entity
    {

        /// <summary>
        /// Key part marked editable only for its initial value, so it is meant to be set when the
        /// entity is created and then left alone; RoundtripOriginal sends its original value back
        /// with updates.
        /// </summary>
        private DateTime _dTradingDate;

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
                // The equality guard makes assigning the current value a no-op, so neither
                // validation nor notification runs.
                if ((this._dTradingDate != value))
                {
                    // Validation comes before the field write, so the value is checked against the
                    // property's attributes while the old value is still stored.
                    this.ValidateProperty("dTradingDate", value);
                    this._dTradingDate = value;
                    // The key write is announced with RaisePropertyChanged alone; the
                    // Changing/Changed bracket used by the amounts is not raised for key members.
                    this.RaisePropertyChanged("dTradingDate");
                }
            }
        }

        private short _nbStatusIndicator;

        /// <summary>
        /// Gets or sets the 'nbStatusIndicator' value.
        /// </summary>
        [DataMember()]
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [RoundtripOriginal()]
        public short nbStatusIndicator
        {
            get
            {
                return this._nbStatusIndicator;
            }
            set
            {
                if ((this._nbStatusIndicator != value))
                {
                    this.ValidateProperty("nbStatusIndicator", value);
                    this._nbStatusIndicator = value;
                    this.RaisePropertyChanged("nbStatusIndicator");
                }
            }
        }

        /// <summary>
        /// Nullable amount, not part of the key. Null and a value compare unequal, so going from
        /// null to 0 counts as a change, while null to null does not.
        /// </summary>
        private Nullable<decimal> _ncChange;

        /// <summary>
        /// Gets or sets the 'ncChange' value.
        /// </summary>
        [DataMember()]
        public Nullable<decimal> ncChange
        {
            get
            {
                return this._ncChange;
            }
            set
            {
                // Lifted decimal comparison ignores scale: with 5.00 stored, assigning 5.0
                // compares equal, so the setter does nothing and 5.00 is kept.
                if ((this._ncChange != value))
                {
                    // Changing is raised before validation and the write, and Changed only after
                    // the write, so the base Entity is told of the edit while the previous value
                    // is still in the field.
                    this.RaiseDataMemberChanging("ncChange");
                    this.ValidateProperty("ncChange", value);
                    this._ncChange = value;
                    this.RaiseDataMemberChanged("ncChange");
                }
            }
        }

        private Nullable<decimal> _ncPaymentAmount;

        /// <summary>
        /// Gets or sets the 'ncPaymentAmount' value.
        /// </summary>
        [DataMember()]
        public Nullable<decimal> ncPaymentAmount
        {
            get
            {
                return this._ncPaymentAmount;
            }
            set
            {
                if ((this._ncPaymentAmount != value))
                {
                    this.RaiseDataMemberChanging("ncPaymentAmount");
                    this.ValidateProperty("ncPaymentAmount", value);
                    this._ncPaymentAmount = value;
                    this.RaiseDataMemberChanged("ncPaymentAmount");
                }
            }
        }

        /// <summary>
        /// Tip amount is not a key, so it can be edited after creation, and its edits go through
        /// the data-member change notifications like the other amounts.
        /// </summary>
        private Nullable<decimal> _ncTipAmount;

        /// <summary>
        /// Gets or sets the 'ncTipAmount' value.
        /// </summary>
        [DataMember()]
        public Nullable<decimal> ncTipAmount
        {
            get
            {
                return this._ncTipAmount;
            }
            set
            {
                if ((this._ncTipAmount != value))
                {
                    this.RaiseDataMemberChanging("ncTipAmount");
                    this.ValidateProperty("ncTipAmount", value);
                    this._ncTipAmount = value;
                    this.RaiseDataMemberChanged("ncTipAmount");
                }
            }
        }

        private short _niPaymentMethod;

        /// <summary>
        /// Gets or sets the 'niPaymentMethod' value.
        /// </summary>
        [DataMember()]
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [RoundtripOriginal()]
        public short niPaymentMethod
        {
            get
            {
                return this._niPaymentMethod;
            }
            set
            {
                if ((this._niPaymentMethod != value))
                {
                    this.ValidateProperty("niPaymentMethod", value);
                    this._niPaymentMethod = value;
                    this.RaisePropertyChanged("niPaymentMethod");
                }
            }
        }

        private int _nlOrderNumber;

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

        private int _nlOutletCode;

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
        /// The database assigns this key part as an identity. Until the server fills it in, it
        /// keeps the int default of 0 in the key.
        /// </summary>
        private int _nlPaymentNumber;

        /// <summary>
        /// Gets or sets the 'nlPaymentNumber' value.
        /// </summary>
        [DataMember()]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [RoundtripOriginal()]
        public int nlPaymentNumber
        {
            get
            {
                return this._nlPaymentNumber;
            }
            set
            {
                if ((this._nlPaymentNumber != value))
                {
                    this.ValidateProperty("nlPaymentNumber", value);
                    this._nlPaymentNumber = value;
                    this.RaisePropertyChanged("nlPaymentNumber");
                }
            }
        }

        /// <summary>
        /// This is the only reference-type key part. ValidateProperty checks it against Required
        /// and StringLength(15) on each changed assignment, so null, empty or longer-than-15 values
        /// fail those attributes.
        /// </summary>
        private string _tCreatedTerminalNumber;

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
                if ((this._tCreatedTerminalNumber != value))
                {
                    this.ValidateProperty("tCreatedTerminalNumber", value);
                    this._tCreatedTerminalNumber = value;
                    this.RaisePropertyChanged("tCreatedTerminalNumber");
                }
            }
        }

        /// <summary>
        /// Computes the primary key value.
        /// </summary>
        /// <returns>The primary key value</returns>
        public override object GetIdentity() {
            // A null terminal number leaves the key incomplete, so no identity is returned even
            // when the other six parts are set. The value-type parts can never be null and need no
            // check.
            if ((this._tCreatedTerminalNumber == null)) {
                return null;
            }
            // Builds the key in a fixed order. For example, status 1, method 2, order 10, outlet
            // 3, payment 0 and terminal "T1", with a given trading date, form one key, and two
            // entities match only when all seven parts are equal.
            return EntityKey.Create(this._dTradingDate, this._nbStatusIndicator, this._niPaymentMethod, this._nlOrderNumber, this._nlOutletCode, this._nlPaymentNumber, this._tCreatedTerminalNumber);
        }
    }
}
