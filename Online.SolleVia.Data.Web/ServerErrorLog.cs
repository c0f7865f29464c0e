/*
 * Carries one error report, made of text fields and a time stamp, as a client entity that can
 * invoke a custom entity action named LogError. Its string properties share the guarded setter
 * pattern, and each is checked against its Required and StringLength attributes by
 * ValidateProperty before assignment. LogError only records the invocation on the entity through
 * the base class. When the base class reports a change in action state, OnActionStateChanged maps
 * the action to CanLogError and IsLogErrorInvoked so that bindings see the new state. The
 * database-generated log ID is the key that GetIdentity returns.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.ServiceModel.DomainServices.Client;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Xml.Serialization;

#region

using System.Runtime.Serialization;

#endregion

namespace Online.SolleVia.Data.Web
{
    /// <summary>
    ///     No documentation available.
    /// </summary>
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Online.SolleVia.Data.Web")]
    public sealed partial class ServerErrorLog : Entity
    {
        /// <summary>
        /// Backing fields. Every string here belongs to a Required property, so leaving one null or
        /// empty means that property fails its Required check when it is validated.
        /// </summary>
        private DateTime _dTimeStamp;
        private int _nlServerErrorLogID;
        private string _tClientMessage;
        private string _tClientType;
        private string _tErrorDescription;
        private string _tErrorMessage;
        private string _tProcessName;
        private string _tStackTrace;

        /// <summary>
        ///     No documentation available.
        /// </summary>
        [DataMember]
        public DateTime dTimeStamp
        {
            get
            {
                return _dTimeStamp;
            }

            set
            {
                if (_dTimeStamp != value)
                {
                    RaiseDataMemberChanging("dTimeStamp");
                    ValidateProperty("dTimeStamp", value);
                    _dTimeStamp = value;
                    RaiseDataMemberChanged("dTimeStamp");
                }
            }
        }

        /// <summary>
        ///     No documentation available.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RoundtripOriginal]
        [Editable(false, AllowInitialValue = true)]
        [DataMember]
        public int nlServerErrorLogID
        {
            get
            {
                return _nlServerErrorLogID;
            }

            set
            {
                // The database assigns this ID. The setter bypasses the data-member change pair
                // and raises only PropertyChanged, so setting the key is not recorded as a data
                // edit.
                if (_nlServerErrorLogID != value)
                {
                    ValidateProperty("nlServerErrorLogID", value);
                    _nlServerErrorLogID = value;
                    RaisePropertyChanged("nlServerErrorLogID");
                }
            }
        }

        /// <summary>
        ///     No documentation available.
        /// </summary>
        [DataMember]
        [Required]
        [StringLength(8000)]
        public string tClientMessage
        {
            get
            {
                return _tClientMessage;
            }

            set
            {
                if (_tClientMessage != value)
                {
                    RaiseDataMemberChanging("tClientMessage");
                    // Required plus StringLength(8000): null or empty fails, 8000 characters pass,
                    // and 8001 fail.
                    ValidateProperty("tClientMessage", value);
                    _tClientMessage = value;
                    RaiseDataMemberChanged("tClientMessage");
                }
            }
        }

        /// <summary>
        ///     No documentation available.
        /// </summary>
        [DataMember]
        [Required]
        [StringLength(50)]
        public string tClientType
        {
            get
            {
                return _tClientType;
            }

            set
            {
                if (_tClientType != value)
                {
                    RaiseDataMemberChanging("tClientType");
                    // The client type has the same Required rule but only a 50-character limit.
                    ValidateProperty("tClientType", value);
                    _tClientType = value;
                    RaiseDataMemberChanged("tClientType");
                }
            }
        }

        /// <summary>
        ///     No documentation available.
        /// </summary>
        [DataMember]
        [Required]
        [StringLength(50)]
        public string tErrorDescription
        {
            get
            {
                return _tErrorDescription;
            }

            set
            {
                if (_tErrorDescription != value)
                {
                    RaiseDataMemberChanging("tErrorDescription");
                    // The description is capped at 50 characters while the error message allows
                    // 8000. A 60-character text therefore fails here but would pass as
                    // tErrorMessage.
                    ValidateProperty("tErrorDescription", value);
                    _tErrorDescription = value;
                    RaiseDataMemberChanged("tErrorDescription");
                }
            }
        }

        /// <summary>
        ///     No documentation available.
        /// </summary>
        [DataMember]
        [Required]
        [StringLength(8000)]
        public string tErrorMessage
        {
            get
            {
                return _tErrorMessage;
            }

            set
            {
                if (_tErrorMessage != value)
                {
                    RaiseDataMemberChanging("tErrorMessage");
                    ValidateProperty("tErrorMessage", value);
                    _tErrorMessage = value;
                    RaiseDataMemberChanged("tErrorMessage");
                }
            }
        }

        /// <summary>
        ///     No documentation available.
        /// </summary>
        [DataMember]
        [Required]
        [StringLength(50)]
        public string tProcessName
        {
            get
            {
                return _tProcessName;
            }

            set
            {
                if (_tProcessName != value)
                {
                    RaiseDataMemberChanging("tProcessName");
                    ValidateProperty("tProcessName", value);
                    _tProcessName = value;
                    RaiseDataMemberChanged("tProcessName");
                }
            }
        }

        /// <summary>
        ///     No documentation available.
        /// </summary>
        [DataMember]
        [Required]
        [StringLength(8000)]
        public string tStackTrace
        {
            get
            {
                return _tStackTrace;
            }

            set
            {
                if (_tStackTrace != value)
                {
                    RaiseDataMemberChanging("tStackTrace");
                    // A stack trace longer than 8000 characters fails validation at this point, so
                    // it has to be shortened before it is assigned.
                    ValidateProperty("tStackTrace", value);
                    _tStackTrace = value;
                    RaiseDataMemberChanged("tStackTrace");
                }
            }
        }

        /// <summary>
        ///     Gets a value indicating whether the LogError action was invoked for this instance.
        /// </summary>
        [Display(AutoGenerateField=false)]
        public bool IsLogErrorInvoked
        {
            get { return this.IsActionInvoked("LogError"); }
        }

        /// <summary>
        ///     Checks whether or not we can invoke the LogError action.
        /// </summary>
        [Display(AutoGenerateField=false)]
        public bool CanLogError
        {
            // Asks the base class whether LogError may be invoked in the entity's current state.
            // Bindings learn of changes to this value through OnActionStateChanged.
            // Display(AutoGenerateField=false) likewise hides it from generated UI.
            get { return this.CanInvokeAction("LogError"); }
        }

        /// <summary>
        /// Returns the value of the key that uniquely identifies this entity instance.
        /// </summary>
        /// <returns>Object that uniquely identifies this entity instance.</returns>
        public override object GetIdentity()
        {
            // The generated log ID alone identifies the entry.
            return this.nlServerErrorLogID;
        }

        /// <summary>
        ///     Use this operation to Invoke LogError.
        /// </summary>
        public void LogError()
        {
            // Records the LogError invocation on the entity instead of running anything locally.
            // The action name must match the string used by the two status properties and
            // OnActionStateChanged; otherwise their state would not follow this call.
            this.InvokeAction("LogError");
        }

        /// <summary>
        ///     This method is invoked when an action state changes.
        /// </summary>
        protected override void OnActionStateChanged()
        {
            // Ties the LogError action to its two status property names, so the base class can
            // raise change notifications for CanLogError and IsLogErrorInvoked after the action
            // state changes.
            this.UpdateActionState("LogError", "CanLogError", "IsLogErrorInvoked");
        }
    }
}
