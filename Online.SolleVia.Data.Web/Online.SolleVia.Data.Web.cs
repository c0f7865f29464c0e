/*
 * Defines two client-side WCF RIA Services entities, Adjust and ClosedOrder, whose row values are
 * serialized under one shared data contract namespace and whose edits are reported through the
 * Entity base class. Most property setters follow one sequence: stop if the value is unchanged,
 * raise the data-member-changing notification, validate the incoming value, store it, then raise
 * the changed notification. Adjust is identified by nlAdjustType and nlOutletCode, whose setters
 * raise only a plain property change instead of that pair. ClosedOrder is identified by trading
 * date, order number, outlet code and creating terminal number. It reaches its items, tax
 * itemizers and payments through lazily built collections that keep children whose same four
 * fields match, and reaches its Outlet through a lazily built reference matched on outlet code.
 * Assigning Outlet rewrites nlOutletCode, which also changes the order's identity and which
 * children and outlet the filters match.
 */
namespace Online.SolleVia.Data.Web {
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using System.ServiceModel.DomainServices.Client;

    /// <summary>
    /// Adjust is a sealed entity made only of data members, plus an identity built from two key
    /// fields. The contract namespace has to agree with the one used on the service side for the
    /// same type, because DataContractSerializer matches members by name within that namespace.
    /// </summary>
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Online.SolleVia.Data.Web")]
    public sealed class Adjust : Entity {

        /// <summary>
        /// The bool?, short?, int?, double? and DateTime? fields start as null, which is a separate
        /// state from false or 0. The setters' lifted comparisons treat null-to-false or null-to-0
        /// as a real edit.
        /// </summary>
        private bool? _adIflag;
        private short? _adjBasis;
        private bool? _adjBold;
        private int? _adjCat;
        private short? _adjCmpM;
        private short? _adjGrossNet;
        private bool? _adjopen;
        private bool? _adjpprv;
        private bool? _adjpriv;
        private bool? _adjtips;
        private short? _adjType;
        private short? _adRound;
        private short? _ajuItmz;
        private int? _autoPLU;
        private DateTime? _dTimeStamp;
        /// <summary>
        /// This field and the other non-nullable bool fields cannot hold null, so false here is
        /// both the default and a stored value. The same holds for the non-nullable short and int
        /// fields with 0.
        /// </summary>
        private bool _lAllowMultipleAdjustments;
        private bool? _lAutoAdjustment;
        private bool? _lCheckDeduct;
        private bool? _lDeleted;
        private bool? _lForcedItem;
        private bool _lIncludeTax;
        private bool? _lItemAdjustment;
        private bool? _lNonServiceCharge;
        private bool? _lOpenAdjustment;
        private bool? _lPercent;
        private bool? _lPriceLevelShift;
        private bool? _lServiceCharge;
        private bool? _lServiceChargeAsTip;
        private bool _lShowReasons;
        private bool _lSuppressPrinting;
        private bool _lTargetPriceAdj;
        private bool? _lTaxRemove;
        private bool _lTerminalButtonDoubleWidth;
        private short? _nbJobCode;
        private short _niTerminalButtonSequenceNumber;
        /// <summary>
        /// Backs nlAdjustType, which is one half of the entity key returned by GetIdentity.
        /// </summary>
        private int _nlAdjCatSeqNumber;
        private int _nlAdjustType;
        private int _nlCatNumber;
        private int? _nlComputationMethod;
        private int? _nlJobLevel;
        /// <summary>
        /// Backs nlOutletCode, which is the other half of the entity key.
        /// </summary>
        private int _nlOutletCode;
        private int? _nlPriceLevel;
        private int _nlReferenceNumber;
        private int _nlTerminalButtonColor;
        private int _nlTerminalButtonTextColor;
        /// <summary>
        /// The double? fields compare with lifted != in their setters, so NaN takes part in change
        /// detection as shown in nsHALOValue.
        /// </summary>
        private double? _nsHALOValue;
        private double? _nsLALOValue;
        private double? _nsMinCheckValue;
        private double? _nsValue;
        /// <summary>
        /// Backs a description that the property's StringLength attribute limits to 30 characters
        /// when validated.
        /// </summary>
        private string _tAdjustmentDescription;
        private short? _taxExcl;
        private short? _taxIncluded;

        /// <summary>
        /// The constructor sets nothing, so every field begins at its type's default until the
        /// properties are assigned.
        /// </summary>
        public Adjust() {
        }

        [DataMember]
        public bool? AdIflag {
            get { return _adIflag; }
            set {
                // Lifted != on bool? treats null as its own value. Assigning null over null, or
                // true over true, stops here with no events. Assigning false over null runs the
                // whole sequence.
                if (_adIflag != value) {
                    // The changing notification is raised before the field is written, so the
                    // Entity base sees the entity while it still holds the old value.
                    RaiseDataMemberChanging("AdIflag");
                    // Validation receives the incoming value while the field still holds the old
                    // one, so it judges the candidate rather than the stored state.
                    ValidateProperty("AdIflag", value);
                    _adIflag = value;
                    // Changed is raised only after the store, so any listener that reads AdIflag
                    // in response sees the new value.
                    RaiseDataMemberChanged("AdIflag");
                }
            }
        }

        [DataMember]
        public short? AdjBasis {
            get { return _adjBasis; }
            set {
                // Example: the stored value is null and 0 is assigned. null != 0 is true, so the
                // sequence runs and the field becomes 0. Assigning 0 a second time stops at this
                // check.
                if (_adjBasis != value) {
                    RaiseDataMemberChanging("AdjBasis");
                    ValidateProperty("AdjBasis", value);
                    _adjBasis = value;
                    RaiseDataMemberChanged("AdjBasis");
                }
            }
        }

        [DataMember]
        public bool? AdjBold {
            get { return _adjBold; }
            set {
                if (_adjBold != value) {
                    RaiseDataMemberChanging("AdjBold");
                    ValidateProperty("AdjBold", value);
                    _adjBold = value;
                    RaiseDataMemberChanged("AdjBold");
                }
            }
        }

        [DataMember]
        public int? AdjCat {
            get { return _adjCat; }
            set {
                // Same check as the other nullable setters. Only a real difference, including to
                // or from null, raises the changing/changed pair.
                if (_adjCat != value) {
                    RaiseDataMemberChanging("AdjCat");
                    ValidateProperty("AdjCat", value);
                    _adjCat = value;
                    RaiseDataMemberChanged("AdjCat");
                }
            }
        }

        [DataMember]
        public short? AdjCmpM {
            get { return _adjCmpM; }
            set {
                if (_adjCmpM != value) {
                    RaiseDataMemberChanging("AdjCmpM");
                    ValidateProperty("AdjCmpM", value);
                    _adjCmpM = value;
                    RaiseDataMemberChanged("AdjCmpM");
                }
            }
        }

        [DataMember]
        public short? AdjGrossNet {
            get { return _adjGrossNet; }
            set {
                if (_adjGrossNet != value) {
                    RaiseDataMemberChanging("AdjGrossNet");
                    ValidateProperty("AdjGrossNet", value);
                    _adjGrossNet = value;
                    RaiseDataMemberChanged("AdjGrossNet");
                }
            }
        }

        [DataMember]
        public bool? Adjopen {
            get { return _adjopen; }
            set {
                if (_adjopen != value) {
                    RaiseDataMemberChanging("Adjopen");
                    ValidateProperty("Adjopen", value);
                    _adjopen = value;
                    RaiseDataMemberChanged("Adjopen");
                }
            }
        }

        [DataMember]
        public bool? Adjpprv {
            get { return _adjpprv; }
            set {
                if (_adjpprv != value) {
                    RaiseDataMemberChanging("Adjpprv");
                    ValidateProperty("Adjpprv", value);
                    _adjpprv = value;
                    RaiseDataMemberChanged("Adjpprv");
                }
            }
        }

        [DataMember]
        public bool? Adjpriv {
            get { return _adjpriv; }
            set {
                if (_adjpriv != value) {
                    RaiseDataMemberChanging("Adjpriv");
                    ValidateProperty("Adjpriv", value);
                    _adjpriv = value;
                    RaiseDataMemberChanged("Adjpriv");
                }
            }
        }

        [DataMember]
        public bool? Adjtips {
            get { return _adjtips; }
            set {
                if (_adjtips != value) {
                    RaiseDataMemberChanging("Adjtips");
                    ValidateProperty("Adjtips", value);
                    _adjtips = value;
                    RaiseDataMemberChanged("Adjtips");
                }
            }
        }

        [DataMember]
        public short? AdjType {
            get { return _adjType; }
            set {
                if (_adjType != value) {
                    RaiseDataMemberChanging("AdjType");
                    ValidateProperty("AdjType", value);
                    _adjType = value;
                    RaiseDataMemberChanged("AdjType");
                }
            }
        }

        [DataMember]
        public short? AdRound {
            get { return _adRound; }
            set {
                if (_adRound != value) {
                    RaiseDataMemberChanging("AdRound");
                    ValidateProperty("AdRound", value);
                    _adRound = value;
                    RaiseDataMemberChanged("AdRound");
                }
            }
        }

        [DataMember]
        public short? AjuItmz {
            get { return _ajuItmz; }
            set {
                if (_ajuItmz != value) {
                    RaiseDataMemberChanging("AjuItmz");
                    ValidateProperty("AjuItmz", value);
                    _ajuItmz = value;
                    RaiseDataMemberChanged("AjuItmz");
                }
            }
        }

        [DataMember]
        public int? AutoPLU {
            get { return _autoPLU; }
            set {
                if (_autoPLU != value) {
                    RaiseDataMemberChanging("AutoPLU");
                    ValidateProperty("AutoPLU", value);
                    _autoPLU = value;
                    RaiseDataMemberChanged("AutoPLU");
                }
            }
        }

        [DataMember]
        public DateTime? dTimeStamp {
            get { return _dTimeStamp; }
            set {
                // DateTime equality compares ticks and ignores Kind. A value with the same ticks
                // but a different Kind counts as equal, so it is not stored and the old Kind
                // stays.
                if (_dTimeStamp != value) {
                    RaiseDataMemberChanging("dTimeStamp");
                    ValidateProperty("dTimeStamp", value);
                    _dTimeStamp = value;
                    RaiseDataMemberChanged("dTimeStamp");
                }
            }
        }

        [DataMember]
        public bool lAllowMultipleAdjustments {
            get { return _lAllowMultipleAdjustments; }
            set {
                // A plain bool comparison: with no null state, only a flip between false and true
                // gets past this check.
                if (_lAllowMultipleAdjustments != value) {
                    RaiseDataMemberChanging("lAllowMultipleAdjustments");
                    ValidateProperty("lAllowMultipleAdjustments", value);
                    _lAllowMultipleAdjustments = value;
                    RaiseDataMemberChanged("lAllowMultipleAdjustments");
                }
            }
        }

        [DataMember]
        public bool? lAutoAdjustment {
            get { return _lAutoAdjustment; }
            set {
                if (_lAutoAdjustment != value) {
                    RaiseDataMemberChanging("lAutoAdjustment");
                    ValidateProperty("lAutoAdjustment", value);
                    _lAutoAdjustment = value;
                    RaiseDataMemberChanged("lAutoAdjustment");
                }
            }
        }

        [DataMember]
        public bool? lCheckDeduct {
            get { return _lCheckDeduct; }
            set {
                if (_lCheckDeduct != value) {
                    RaiseDataMemberChanging("lCheckDeduct");
                    ValidateProperty("lCheckDeduct", value);
                    _lCheckDeduct = value;
                    RaiseDataMemberChanged("lCheckDeduct");
                }
            }
        }

        [DataMember]
        public bool? lDeleted {
            get { return _lDeleted; }
            set {
                if (_lDeleted != value) {
                    RaiseDataMemberChanging("lDeleted");
                    ValidateProperty("lDeleted", value);
                    _lDeleted = value;
                    RaiseDataMemberChanged("lDeleted");
                }
            }
        }

        [DataMember]
        public bool? lForcedItem {
            get { return _lForcedItem; }
            set {
                if (_lForcedItem != value) {
                    RaiseDataMemberChanging("lForcedItem");
                    ValidateProperty("lForcedItem", value);
                    _lForcedItem = value;
                    RaiseDataMemberChanged("lForcedItem");
                }
            }
        }

        [DataMember]
        public bool lIncludeTax {
            get { return _lIncludeTax; }
            set {
                if (_lIncludeTax != value) {
                    RaiseDataMemberChanging("lIncludeTax");
                    ValidateProperty("lIncludeTax", value);
                    _lIncludeTax = value;
                    RaiseDataMemberChanged("lIncludeTax");
                }
            }
        }

        [DataMember]
        public bool? lItemAdjustment {
            get { return _lItemAdjustment; }
            set {
                if (_lItemAdjustment != value) {
                    RaiseDataMemberChanging("lItemAdjustment");
                    ValidateProperty("lItemAdjustment", value);
                    _lItemAdjustment = value;
                    RaiseDataMemberChanged("lItemAdjustment");
                }
            }
        }

        [DataMember]
        public bool? lNonServiceCharge {
            get { return _lNonServiceCharge; }
            set {
                if (_lNonServiceCharge != value) {
                    RaiseDataMemberChanging("lNonServiceCharge");
                    ValidateProperty("lNonServiceCharge", value);
                    _lNonServiceCharge = value;
                    RaiseDataMemberChanged("lNonServiceCharge");
                }
            }
        }

        [DataMember]
        public bool? lOpenAdjustment {
            get { return _lOpenAdjustment; }
            set {
                if (_lOpenAdjustment != value) {
                    RaiseDataMemberChanging("lOpenAdjustment");
                    ValidateProperty("lOpenAdjustment", value);
                    _lOpenAdjustment = value;
                    RaiseDataMemberChanged("lOpenAdjustment");
                }
            }
        }

        [DataMember]
        public bool? lPercent {
            get { return _lPercent; }
            set {
                if (_lPercent != value) {
                    RaiseDataMemberChanging("lPercent");
                    ValidateProperty("lPercent", value);
                    _lPercent = value;
                    RaiseDataMemberChanged("lPercent");
                }
            }
        }

        [DataMember]
        public bool? lPriceLevelShift {
            get { return _lPriceLevelShift; }
            set {
                if (_lPriceLevelShift != value) {
                    RaiseDataMemberChanging("lPriceLevelShift");
                    ValidateProperty("lPriceLevelShift", value);
                    _lPriceLevelShift = value;
                    RaiseDataMemberChanged("lPriceLevelShift");
                }
            }
        }

        [DataMember]
        public bool? lServiceCharge {
            get { return _lServiceCharge; }
            set {
                if (_lServiceCharge != value) {
                    RaiseDataMemberChanging("lServiceCharge");
                    ValidateProperty("lServiceCharge", value);
                    _lServiceCharge = value;
                    RaiseDataMemberChanged("lServiceCharge");
                }
            }
        }

        [DataMember]
        public bool? lServiceChargeAsTip {
            get { return _lServiceChargeAsTip; }
            set {
                if (_lServiceChargeAsTip != value) {
                    RaiseDataMemberChanging("lServiceChargeAsTip");
                    ValidateProperty("lServiceChargeAsTip", value);
                    _lServiceChargeAsTip = value;
                    RaiseDataMemberChanged("lServiceChargeAsTip");
                }
            }
        }

        [DataMember]
        public bool lShowReasons {
            get { return _lShowReasons; }
            set {
                if (_lShowReasons != value) {
                    RaiseDataMemberChanging("lShowReasons");
                    ValidateProperty("lShowReasons", value);
                    _lShowReasons = value;
                    RaiseDataMemberChanged("lShowReasons");
                }
            }
        }

        [DataMember]
        public bool lSuppressPrinting {
            get { return _lSuppressPrinting; }
            set {
                if (_lSuppressPrinting != value) {
                    RaiseDataMemberChanging("lSuppressPrinting");
                    ValidateProperty("lSuppressPrinting", value);
                    _lSuppressPrinting = value;
                    RaiseDataMemberChanged("lSuppressPrinting");
                }
            }
        }

        [DataMember]
        public bool lTargetPriceAdj {
            get { return _lTargetPriceAdj; }
            set {
                if (_lTargetPriceAdj != value) {
                    RaiseDataMemberChanging("lTargetPriceAdj");
                    ValidateProperty("lTargetPriceAdj", value);
                    _lTargetPriceAdj = value;
                    RaiseDataMemberChanged("lTargetPriceAdj");
                }
            }
        }

        [DataMember]
        public bool? lTaxRemove {
            get { return _lTaxRemove; }
            set {
                if (_lTaxRemove != value) {
                    RaiseDataMemberChanging("lTaxRemove");
                    ValidateProperty("lTaxRemove", value);
                    _lTaxRemove = value;
                    RaiseDataMemberChanged("lTaxRemove");
                }
            }
        }

        [DataMember]
        public bool lTerminalButtonDoubleWidth {
            get { return _lTerminalButtonDoubleWidth; }
            set {
                if (_lTerminalButtonDoubleWidth != value) {
                    RaiseDataMemberChanging("lTerminalButtonDoubleWidth");
                    ValidateProperty("lTerminalButtonDoubleWidth", value);
                    _lTerminalButtonDoubleWidth = value;
                    RaiseDataMemberChanged("lTerminalButtonDoubleWidth");
                }
            }
        }

        [DataMember]
        public short? nbJobCode {
            get { return _nbJobCode; }
            set {
                if (_nbJobCode != value) {
                    RaiseDataMemberChanging("nbJobCode");
                    ValidateProperty("nbJobCode", value);
                    _nbJobCode = value;
                    RaiseDataMemberChanged("nbJobCode");
                }
            }
        }

        [DataMember]
        public short niTerminalButtonSequenceNumber {
            get { return _niTerminalButtonSequenceNumber; }
            set {
                if (_niTerminalButtonSequenceNumber != value) {
                    RaiseDataMemberChanging("niTerminalButtonSequenceNumber");
                    ValidateProperty("niTerminalButtonSequenceNumber", value);
                    _niTerminalButtonSequenceNumber = value;
                    RaiseDataMemberChanged("niTerminalButtonSequenceNumber");
                }
            }
        }

        [DataMember]
        public int nlAdjCatSeqNumber {
            get { return _nlAdjCatSeqNumber; }
            set {
                if (_nlAdjCatSeqNumber != value) {
                    RaiseDataMemberChanging("nlAdjCatSeqNumber");
                    ValidateProperty("nlAdjCatSeqNumber", value);
                    _nlAdjCatSeqNumber = value;
                    RaiseDataMemberChanged("nlAdjCatSeqNumber");
                }
            }
        }

        /// <summary>
        /// Key makes nlAdjustType part of the identity built in GetIdentity. Editable(false,
        /// AllowInitialValue = true) allows a value to be given at first but marks the property as
        /// not editable afterward. RoundtripOriginal keeps the original value so it can travel back
        /// with updates.
        /// </summary>
        [DataMember]
        [Editable(false, AllowInitialValue = true)]
        [Key]
        [RoundtripOriginal]
        public int nlAdjustType {
            get { return _nlAdjustType; }
            set {
                if (_nlAdjustType != value) {
                    // Unlike the ordinary setters, no changing/changed pair surrounds this write.
                    // The value is validated, stored, and announced only through
                    // RaisePropertyChanged.
                    ValidateProperty("nlAdjustType", value);
                    _nlAdjustType = value;
                    // Changing this value changes what GetIdentity returns, because the key is
                    // read straight from the backing field.
                    RaisePropertyChanged("nlAdjustType");
                }
            }
        }

        [DataMember]
        public int nlCatNumber {
            get { return _nlCatNumber; }
            set {
                if (_nlCatNumber != value) {
                    RaiseDataMemberChanging("nlCatNumber");
                    ValidateProperty("nlCatNumber", value);
                    _nlCatNumber = value;
                    RaiseDataMemberChanged("nlCatNumber");
                }
            }
        }

        [DataMember]
        public int? nlComputationMethod {
            get { return _nlComputationMethod; }
            set {
                if (_nlComputationMethod != value) {
                    RaiseDataMemberChanging("nlComputationMethod");
                    ValidateProperty("nlComputationMethod", value);
                    _nlComputationMethod = value;
                    RaiseDataMemberChanged("nlComputationMethod");
                }
            }
        }

        [DataMember]
        public int? nlJobLevel {
            get { return _nlJobLevel; }
            set {
                if (_nlJobLevel != value) {
                    RaiseDataMemberChanging("nlJobLevel");
                    ValidateProperty("nlJobLevel", value);
                    _nlJobLevel = value;
                    RaiseDataMemberChanged("nlJobLevel");
                }
            }
        }

        /// <summary>
        /// nlOutletCode carries the same key, Editable and RoundtripOriginal attributes as
        /// nlAdjustType. Together the two form the composite identity.
        /// </summary>
        [DataMember]
        [Editable(false, AllowInitialValue = true)]
        [Key]
        [RoundtripOriginal]
        public int nlOutletCode {
            get { return _nlOutletCode; }
            set {
                if (_nlOutletCode != value) {
                    // Same reduced sequence as nlAdjustType: validate, store, then a plain
                    // property change with no data-member changing/changed pair.
                    ValidateProperty("nlOutletCode", value);
                    _nlOutletCode = value;
                    RaisePropertyChanged("nlOutletCode");
                }
            }
        }

        [DataMember]
        public int? nlPriceLevel {
            get { return _nlPriceLevel; }
            set {
                if (_nlPriceLevel != value) {
                    RaiseDataMemberChanging("nlPriceLevel");
                    ValidateProperty("nlPriceLevel", value);
                    _nlPriceLevel = value;
                    RaiseDataMemberChanged("nlPriceLevel");
                }
            }
        }

        [DataMember]
        public int nlReferenceNumber {
            get { return _nlReferenceNumber; }
            set {
                if (_nlReferenceNumber != value) {
                    RaiseDataMemberChanging("nlReferenceNumber");
                    ValidateProperty("nlReferenceNumber", value);
                    _nlReferenceNumber = value;
                    RaiseDataMemberChanged("nlReferenceNumber");
                }
            }
        }

        [DataMember]
        public int nlTerminalButtonColor {
            get { return _nlTerminalButtonColor; }
            set {
                if (_nlTerminalButtonColor != value) {
                    RaiseDataMemberChanging("nlTerminalButtonColor");
                    ValidateProperty("nlTerminalButtonColor", value);
                    _nlTerminalButtonColor = value;
                    RaiseDataMemberChanged("nlTerminalButtonColor");
                }
            }
        }

        [DataMember]
        public int nlTerminalButtonTextColor {
            get { return _nlTerminalButtonTextColor; }
            set {
                if (_nlTerminalButtonTextColor != value) {
                    RaiseDataMemberChanging("nlTerminalButtonTextColor");
                    ValidateProperty("nlTerminalButtonTextColor", value);
                    _nlTerminalButtonTextColor = value;
                    RaiseDataMemberChanged("nlTerminalButtonTextColor");
                }
            }
        }

        [DataMember]
        public double? nsHALOValue {
            get { return _nsHALOValue; }
            set {
                // For double?, NaN != NaN is true. Assigning NaN over a stored NaN therefore still
                // passes this check and raises the full sequence again.
                if (_nsHALOValue != value) {
                    RaiseDataMemberChanging("nsHALOValue");
                    ValidateProperty("nsHALOValue", value);
                    _nsHALOValue = value;
                    RaiseDataMemberChanged("nsHALOValue");
                }
            }
        }

        [DataMember]
        public double? nsLALOValue {
            get { return _nsLALOValue; }
            set {
                if (_nsLALOValue != value) {
                    RaiseDataMemberChanging("nsLALOValue");
                    ValidateProperty("nsLALOValue", value);
                    _nsLALOValue = value;
                    RaiseDataMemberChanged("nsLALOValue");
                }
            }
        }

        [DataMember]
        public double? nsMinCheckValue {
            get { return _nsMinCheckValue; }
            set {
                if (_nsMinCheckValue != value) {
                    RaiseDataMemberChanging("nsMinCheckValue");
                    ValidateProperty("nsMinCheckValue", value);
                    _nsMinCheckValue = value;
                    RaiseDataMemberChanged("nsMinCheckValue");
                }
            }
        }

        [DataMember]
        public double? nsValue {
            get { return _nsValue; }
            set {
                if (_nsValue != value) {
                    RaiseDataMemberChanging("nsValue");
                    ValidateProperty("nsValue", value);
                    _nsValue = value;
                    RaiseDataMemberChanged("nsValue");
                }
            }
        }

        /// <summary>
        /// StringLength(30) is the rule ValidateProperty checks against the incoming description
        /// below.
        /// </summary>
        [DataMember]
        [StringLength(30)]
        public string tAdjustmentDescription {
            get { return _tAdjustmentDescription; }
            set {
                // String != compares content, not references. Replacing "Promo" with another
                // "Promo" is skipped, but null to "" counts as a change.
                if (_tAdjustmentDescription != value) {
                    RaiseDataMemberChanging("tAdjustmentDescription");
                    ValidateProperty("tAdjustmentDescription", value);
                    _tAdjustmentDescription = value;
                    RaiseDataMemberChanged("tAdjustmentDescription");
                }
            }
        }

        [DataMember]
        public short? TaxExcl {
            get { return _taxExcl; }
            set {
                if (_taxExcl != value) {
                    RaiseDataMemberChanging("TaxExcl");
                    ValidateProperty("TaxExcl", value);
                    _taxExcl = value;
                    RaiseDataMemberChanged("TaxExcl");
                }
            }
        }

        [DataMember]
        public short? TaxIncluded {
            get { return _taxIncluded; }
            set {
                if (_taxIncluded != value) {
                    RaiseDataMemberChanging("TaxIncluded");
                    ValidateProperty("TaxIncluded", value);
                    _taxIncluded = value;
                    RaiseDataMemberChanged("TaxIncluded");
                }
            }
        }

        /// <summary>
        /// Builds the key from the two backing fields in a fixed order. Example: nlAdjustType 5 and
        /// nlOutletCode 12 give the key (5, 12). Two Adjust instances holding 5 and 12 share an
        /// identity, while (12, 5) is a different key.
        /// </summary>
        public override object GetIdentity() {
            return EntityKey.Create<int, int>(_nlAdjustType, _nlOutletCode);
        }
    }
}

namespace Online.SolleVia.Data.Web
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel.DataAnnotations;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.Serialization;
    using System.ServiceModel.DomainServices.Client;
    using System.Xml.Serialization;

    /// <summary>
    /// ClosedOrder is an entity keyed by four fields. It exposes its items, tax itemizers and
    /// payments as filtered collections and its outlet as a filtered reference. The four-field rule
    /// is repeated in each Association attribute, each child filter and GetIdentity.
    /// </summary>
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/Online.SolleVia.Data.Web")]
    public sealed class ClosedOrder : Entity
    {
        
        /// <summary>
        /// The collection and reference fields stay null until their property is first read, then
        /// hold the same instance for the rest of the entity's life.
        /// </summary>
        private EntityCollection<ClosedOrderItem> _closedOrderItems;

        private EntityCollection<ClosedOrderTaxItemizer> _closedOrderTaxItemizers;

        private EntityCollection<ClosedPayment> _closedPayments;

        private DateTime? _dPickupDateTime;

        /// <summary>
        /// Non-nullable trading date that is part of the key. It starts at DateTime's default until
        /// set.
        /// </summary>
        private DateTime _dTradingDate;

        private short? _nbStatusIndicator;

        /// <summary>
        /// Order totals are nullable decimals, so "no total" (null) stays separate from a total of
        /// 0.
        /// </summary>
        private decimal? _ncGrossTotal;

        private decimal? _ncNetTotal;

        private decimal? _ncTotalAdjustValue;

        private decimal? _ncTotalTaxValue;

        /// <summary>
        /// Both notification status fields are non-nullable ints that start at 0.
        /// </summary>
        private int _nlCancelNotificationStatus;

        private int _nlNotificationStatus;

        /// <summary>
        /// A nullable Guid: null means no value has been set, which is separate from Guid.Empty.
        /// </summary>
        private Guid? _nlOnlineID;

        private int _nlOrderNumber;

        private int? _nlOrderQueue;

        private int _nlOutletCode;

        private int? _nlTableNumber;

        /// <summary>
        /// A non-nullable int offset that starts at 0. Nothing in this class converts dates with
        /// it.
        /// </summary>
        private int _nlUtcOffset;

        /// <summary>
        /// Holds the lazily created reference resolved by FilterOutlet. It is also the object the
        /// Outlet setter writes to.
        /// </summary>
        private EntityRef<Outlet> _outlet;

        /// <summary>
        /// The terminal number is the only reference-type key field. GetIdentity checks it for null
        /// to decide whether the order has an identity yet.
        /// </summary>
        private string _tCreatedTerminalNumber;

        private string _tInstructions;

        /// <summary>
        /// Initializes a new instance of the <see cref="ClosedOrder"/> class.
        /// </summary>
        public ClosedOrder()
        {
        }

        /// <summary>
        /// The association pairs tCreatedTerminalNumber, nlOrderNumber, dTradingDate and
        /// nlOutletCode on this order with the same-named fields on ClosedOrderItem. XmlIgnore
        /// keeps the navigation collection out of XmlSerializer output.
        /// </summary>
        [Association("ClosedOrder_ClosedOrderItem", "tCreatedTerminalNumber,nlOrderNumber,dTradingDate,nlOutletCode", "tCreatedTerminalNumber,nlOrderNumber,dTradingDate,nlOutletCode")]
        [XmlIgnore()]
        public EntityCollection<ClosedOrderItem> ClosedOrderItems
        {
            get
            {
                // The collection is built on first read, because the constructor does not create
                // it.
                if ((this._closedOrderItems == null))
                {
                    // Only this collection gets attach and detach callbacks. Adding an item
                    // through it sets the item's ClosedOrder to this order, and removing one
                    // clears it. Membership is still decided by FilterClosedOrderItems.
                    this._closedOrderItems = new EntityCollection<ClosedOrderItem>(this, "ClosedOrderItems", this.FilterClosedOrderItems, this.AttachClosedOrderItems, this.DetachClosedOrderItems);
                }
                return this._closedOrderItems;
            }
        }

        [Association("ClosedOrder_ClosedOrderTaxItemizer", "tCreatedTerminalNumber,nlOrderNumber,dTradingDate,nlOutletCode", "tCreatedTerminalNumber,nlOrderNumber,dTradingDate,nlOutletCode")]
        [XmlIgnore()]
        public EntityCollection<ClosedOrderTaxItemizer> ClosedOrderTaxItemizers
        {
            get
            {
                if ((this._closedOrderTaxItemizers == null))
                {
                    // Built with a filter only and no attach or detach callbacks. Which itemizers
                    // appear depends solely on their four key fields matching this order's.
                    this._closedOrderTaxItemizers = new EntityCollection<ClosedOrderTaxItemizer>(this, "ClosedOrderTaxItemizers", this.FilterClosedOrderTaxItemizers);
                }
                return this._closedOrderTaxItemizers;
            }
        }

        [Association("ClosedOrder_ClosedPayment", "tCreatedTerminalNumber,nlOrderNumber,dTradingDate,nlOutletCode", "tCreatedTerminalNumber,nlOrderNumber,dTradingDate,nlOutletCode")]
        [XmlIgnore()]
        public EntityCollection<ClosedPayment> ClosedPayments
        {
            get
            {
                if ((this._closedPayments == null))
                {
                    // Like the tax itemizers, payments are selected only by FilterClosedPayments
                    // comparing the four key fields.
                    this._closedPayments = new EntityCollection<ClosedPayment>(this, "ClosedPayments", this.FilterClosedPayments);
                }
                return this._closedPayments;
            }
        }

        [DataMember()]
        public DateTime? dPickupDateTime
        {
            get
            {
                return this._dPickupDateTime;
            }
            set
            {
                // Lifted DateTime? comparison: null to a date, or a date to null, counts as a
                // change. Two dates with equal ticks do not, whatever their Kind.
                if ((this._dPickupDateTime != value))
                {
                    this.RaiseDataMemberChanging("dPickupDateTime");
                    this.ValidateProperty("dPickupDateTime", value);
                    this._dPickupDateTime = value;
                    this.RaiseDataMemberChanged("dPickupDateTime");
                }
            }
        }

        /// <summary>
        /// This key field has no Editable attribute, so its setter uses the full
        /// changing/validate/changed sequence. A new value changes the identity and the rows all
        /// three child filters match.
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
                // DateTime == compares ticks only. A trading date with equal ticks but a different
                // Kind is not stored.
                if ((this._dTradingDate != value))
                {
                    this.RaiseDataMemberChanging("dTradingDate");
                    this.ValidateProperty("dTradingDate", value);
                    this._dTradingDate = value;
                    this.RaiseDataMemberChanged("dTradingDate");
                }
            }
        }

        [DataMember()]
        public short? nbStatusIndicator
        {
            get
            {
                return this._nbStatusIndicator;
            }
            set
            {
                if ((this._nbStatusIndicator != value))
                {
                    this.RaiseDataMemberChanging("nbStatusIndicator");
                    this.ValidateProperty("nbStatusIndicator", value);
                    this._nbStatusIndicator = value;
                    this.RaiseDataMemberChanged("nbStatusIndicator");
                }
            }
        }

        [DataMember()]
        public decimal? ncGrossTotal
        {
            get
            {
                return this._ncGrossTotal;
            }
            set
            {
                // Decimal equality compares numeric value, so 1.0m and 1.00m count as equal and
                // the second assignment is skipped.
                if ((this._ncGrossTotal != value))
                {
                    this.RaiseDataMemberChanging("ncGrossTotal");
                    this.ValidateProperty("ncGrossTotal", value);
                    this._ncGrossTotal = value;
                    this.RaiseDataMemberChanged("ncGrossTotal");
                }
            }
        }

        [DataMember()]
        public decimal? ncNetTotal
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

        [DataMember()]
        public decimal? ncTotalAdjustValue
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

        [DataMember()]
        public decimal? ncTotalTaxValue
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

        [DataMember()]
        public int nlCancelNotificationStatus
        {
            get
            {
                return this._nlCancelNotificationStatus;
            }
            set
            {
                if ((this._nlCancelNotificationStatus != value))
                {
                    this.RaiseDataMemberChanging("nlCancelNotificationStatus");
                    this.ValidateProperty("nlCancelNotificationStatus", value);
                    this._nlCancelNotificationStatus = value;
                    this.RaiseDataMemberChanged("nlCancelNotificationStatus");
                }
            }
        }

        [DataMember()]
        public int nlNotificationStatus
        {
            get
            {
                return this._nlNotificationStatus;
            }
            set
            {
                if ((this._nlNotificationStatus != value))
                {
                    this.RaiseDataMemberChanging("nlNotificationStatus");
                    this.ValidateProperty("nlNotificationStatus", value);
                    this._nlNotificationStatus = value;
                    this.RaiseDataMemberChanged("nlNotificationStatus");
                }
            }
        }

        [DataMember()]
        public Guid? nlOnlineID
        {
            get
            {
                return this._nlOnlineID;
            }
            set
            {
                if ((this._nlOnlineID != value))
                {
                    this.RaiseDataMemberChanging("nlOnlineID");
                    this.ValidateProperty("nlOnlineID", value);
                    this._nlOnlineID = value;
                    this.RaiseDataMemberChanged("nlOnlineID");
                }
            }
        }

        /// <summary>
        /// Order number is a key field. It is used in GetIdentity and in every child filter, so
        /// changing it regroups which items, itemizers and payments belong to this order.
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

        [DataMember()]
        public int? nlOrderQueue
        {
            get
            {
                return this._nlOrderQueue;
            }
            set
            {
                if ((this._nlOrderQueue != value))
                {
                    this.RaiseDataMemberChanging("nlOrderQueue");
                    this.ValidateProperty("nlOrderQueue", value);
                    this._nlOrderQueue = value;
                    this.RaiseDataMemberChanged("nlOrderQueue");
                }
            }
        }

        /// <summary>
        /// Outlet code is a key field that is also written by the Outlet setter. A change here
        /// moves the order's identity, its child filters and the outlet it resolves to.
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
                if ((this._nlOutletCode != value))
                {
                    this.RaiseDataMemberChanging("nlOutletCode");
                    this.ValidateProperty("nlOutletCode", value);
                    this._nlOutletCode = value;
                    this.RaiseDataMemberChanged("nlOutletCode");
                }
            }
        }

        [DataMember()]
        public int? nlTableNumber
        {
            get
            {
                return this._nlTableNumber;
            }
            set
            {
                if ((this._nlTableNumber != value))
                {
                    this.RaiseDataMemberChanging("nlTableNumber");
                    this.ValidateProperty("nlTableNumber", value);
                    this._nlTableNumber = value;
                    this.RaiseDataMemberChanged("nlTableNumber");
                }
            }
        }

        [DataMember()]
        public int nlUtcOffset
        {
            get
            {
                return this._nlUtcOffset;
            }
            set
            {
                if ((this._nlUtcOffset != value))
                {
                    this.RaiseDataMemberChanging("nlUtcOffset");
                    this.ValidateProperty("nlUtcOffset", value);
                    this._nlUtcOffset = value;
                    this.RaiseDataMemberChanged("nlUtcOffset");
                }
            }
        }

        /// <summary>
        /// IsForeignKey marks this side as the holder of the key. The order's nlOutletCode points
        /// to the outlet's nlOutletCode, and FilterOutlet resolves the match.
        /// </summary>
        [Association("Outlet_ClosedOrder", "nlOutletCode", "nlOutletCode", IsForeignKey=true)]
        [XmlIgnore()]
        public Outlet Outlet
        {
            get
            {
                // The reference is created on first read and filtered by outlet code, so it
                // follows later changes to nlOutletCode.
                if ((this._outlet == null))
                {
                    this._outlet = new EntityRef<Outlet>(this, "Outlet", this.FilterOutlet);
                }
                // Returns the matching loaded Outlet, or null when none matches the current
                // nlOutletCode.
                return this._outlet.Entity;
            }
            set
            {
                // Reading through the getter rather than the field also makes sure _outlet exists
                // before it is assigned further down.
                Outlet previousValue = this.Outlet;
                if ((previousValue != value))
                {
                    // Validation runs before any field is touched, so the outlet code is not
                    // rewritten for a value that fails validation.
                    this.ValidateProperty("Outlet", value);
                    // Example: assigning an outlet whose nlOutletCode is 7 sets this order's
                    // nlOutletCode to 7. Assigning null sets it to 0 instead.
                    if ((value != null))
                    {
                        // The key is written before the reference, so FilterOutlet already matches
                        // the new outlet when _outlet.Entity is set. This assignment goes through
                        // the nlOutletCode setter and raises its own notifications.
                        this.nlOutletCode = value.nlOutletCode;
                    }
                    else
                    {
                        this.nlOutletCode = default(int);
                    }
                    // Only after the key update is the reference pointed at the new outlet,
                    // followed by a plain property change for Outlet.
                    this._outlet.Entity = value;
                    this.RaisePropertyChanged("Outlet");
                }
            }
        }

        /// <summary>
        /// The terminal number is a required key of at most 15 characters. These are the attributes
        /// ValidateProperty checks against the incoming string.
        /// </summary>
        [DataMember()]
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
                // String != compares content. Reassigning an equal terminal number leaves the key,
                // and so the identity, untouched.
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
        /// StringLength(1000) is the limit ValidateProperty checks for the instructions text.
        /// </summary>
        [DataMember()]
        [StringLength(1000)]
        public string tInstructions
        {
            get
            {
                return this._tInstructions;
            }
            set
            {
                if ((this._tInstructions != value))
                {
                    this.RaiseDataMemberChanging("tInstructions");
                    this.ValidateProperty("tInstructions", value);
                    this._tInstructions = value;
                    this.RaiseDataMemberChanged("tInstructions");
                }
            }
        }

        /// <summary>
        /// Called by the ClosedOrderItems collection when an item is added. It sets the item's
        /// back-reference to this order.
        /// </summary>
        private void AttachClosedOrderItems(ClosedOrderItem entity)
        {
            entity.ClosedOrder = this;
        }

        /// <summary>
        /// Called by the ClosedOrderItems collection when an item is removed. It clears the item's
        /// back-reference.
        /// </summary>
        private void DetachClosedOrderItems(ClosedOrderItem entity)
        {
            entity.ClosedOrder = null;
        }

        /// <summary>
        /// An item belongs to this order only when all four key fields match. Example: an item with
        /// terminal "T1", order 42, outlet 3 and the same trading date as an order with those
        /// values is included. If the outlet is 4, it is excluded.
        /// </summary>
        private bool FilterClosedOrderItems(ClosedOrderItem entity)
        {
            // String == compares content ordinally, and DateTime == compares ticks only, so
            // trading dates that differ only in Kind still match.
            return ((((entity.tCreatedTerminalNumber == this.tCreatedTerminalNumber) 
                        && (entity.nlOrderNumber == this.nlOrderNumber)) 
                        && (entity.dTradingDate == this.dTradingDate)) 
                        && (entity.nlOutletCode == this.nlOutletCode));
        }

        /// <summary>
        /// Uses the same four-field rule as FilterClosedOrderItems, applied to tax itemizers.
        /// </summary>
        private bool FilterClosedOrderTaxItemizers(ClosedOrderTaxItemizer entity)
        {
            return ((((entity.tCreatedTerminalNumber == this.tCreatedTerminalNumber) 
                        && (entity.nlOrderNumber == this.nlOrderNumber)) 
                        && (entity.dTradingDate == this.dTradingDate)) 
                        && (entity.nlOutletCode == this.nlOutletCode));
        }

        /// <summary>
        /// Uses the same four-field rule again, applied to payments.
        /// </summary>
        private bool FilterClosedPayments(ClosedPayment entity)
        {
            return ((((entity.tCreatedTerminalNumber == this.tCreatedTerminalNumber) 
                        && (entity.nlOrderNumber == this.nlOrderNumber)) 
                        && (entity.dTradingDate == this.dTradingDate)) 
                        && (entity.nlOutletCode == this.nlOutletCode));
        }

        /// <summary>
        /// Matches the outlet whose code equals this order's current nlOutletCode, the single
        /// foreign key field of the association.
        /// </summary>
        private bool FilterOutlet(Outlet entity)
        {
            return (entity.nlOutletCode == this.nlOutletCode);
        }

        public override object GetIdentity()
        {
            // While the terminal number is null, the order has no identity and null is returned.
            // The other three key fields are never null because they are value types.
            if ((this._tCreatedTerminalNumber == null))
            {
                return null;
            }
            // The key is built from the backing fields in a fixed order: trading date, order
            // number, outlet code, terminal number. Two orders with the same four values get equal
            // keys.
            return EntityKey.Create(new object[] {
                        this._dTradingDate,
                        this._nlOrderNumber,
                        this._nlOutletCode,
                        this._tCreatedTerminalNumber});
        }
    }
}
