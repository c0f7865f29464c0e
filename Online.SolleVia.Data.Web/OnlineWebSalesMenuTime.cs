/*
 * A client-side entity for a timed menu window at an outlet, holding start and end DateTime values
 * and a message, identified by menu code, outlet code and unique id. The time and message setters
 * raise the data-member changing and changed events around validation and the store. The three key
 * setters only validate, store and raise property change notification, and their annotations let
 * them be set while new but not edited later.
 */
namespace Online.SolleVia.Data.Web
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ServiceModel.DomainServices.Client;
    using System.Runtime.Serialization;
    
    
    [DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/Online.SolleVia.Data.Web")]
    public sealed class OnlineWebSalesMenuTime : Entity
    {
        
        private System.DateTime _dEndTime;
        
        private System.DateTime _dStartTime;
        
        private int _nlMenuCode;
        
        private int _nlOutletCode;
        
        private int _nlUniqueID;
        
        private string _tMessage;

        public OnlineWebSalesMenuTime()
        {
        }
        
        /// <summary>
        /// DateTime != compares ticks only, so assigning the same instant with a different Kind is
        /// a no-op and is not tracked.
        /// </summary>
        [DataMemberAttribute()]
        public System.DateTime dEndTime
        {
            get
            {
                return this._dEndTime;
            }
            set
            {
                if ((this._dEndTime != value))
                {
                    this.RaiseDataMemberChanging("dEndTime");
                    this.ValidateProperty("dEndTime", value);
                    this._dEndTime = value;
                    this.RaiseDataMemberChanged("dEndTime");
                }
            }
        }
        
        [DataMemberAttribute()]
        public System.DateTime dStartTime
        {
            get
            {
                return this._dStartTime;
            }
            set
            {
                if ((this._dStartTime != value))
                {
                    this.RaiseDataMemberChanging("dStartTime");
                    this.ValidateProperty("dStartTime", value);
                    this._dStartTime = value;
                    this.RaiseDataMemberChanged("dStartTime");
                }
            }
        }
        
        /// <summary>
        /// Part of the composite key, with RoundtripOriginal returning the loaded value on update.
        /// Its setter raises only PropertyChanged, not the data-member change events.
        /// </summary>
        [DataMemberAttribute()]
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [RoundtripOriginal()]
        public int nlMenuCode
        {
            get
            {
                return this._nlMenuCode;
            }
            set
            {
                if ((this._nlMenuCode != value))
                {
                    this.ValidateProperty("nlMenuCode", value);
                    this._nlMenuCode = value;
                    this.RaisePropertyChanged("nlMenuCode");
                }
            }
        }
        
        [DataMemberAttribute()]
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
        /// The third key part. Together with menu and outlet codes it separates several time
        /// windows for the same menu at the same outlet.
        /// </summary>
        [DataMemberAttribute()]
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [RoundtripOriginal()]
        public int nlUniqueID
        {
            get
            {
                return this._nlUniqueID;
            }
            set
            {
                if ((this._nlUniqueID != value))
                {
                    this.ValidateProperty("nlUniqueID", value);
                    this._nlUniqueID = value;
                    this.RaisePropertyChanged("nlUniqueID");
                }
            }
        }
        
        /// <summary>
        /// Up to 2000 characters. Null is accepted, since there is no Required annotation.
        /// </summary>
        [DataMemberAttribute()]
        [StringLength(2000)]
        public string tMessage
        {
            get
            {
                return this._tMessage;
            }
            set
            {
                if ((this._tMessage != value))
                {
                    this.RaiseDataMemberChanging("tMessage");
                    this.ValidateProperty("tMessage", value);
                    this._tMessage = value;
                    this.RaiseDataMemberChanged("tMessage");
                }
            }
        }

        /// <summary>
        /// The key order is menu, outlet, unique id. For example, menu 4, outlet 1 and id 9 give
        /// (4, 1, 9).
        /// </summary>
        public override object GetIdentity()
        {
            return EntityKey.Create(this._nlMenuCode, this._nlOutletCode, this._nlUniqueID);
        }
    }
}
