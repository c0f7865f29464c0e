/*
 * Defines a client-side entity for one row that links an item to a menu, with a position, a type,
 * an image name and sales texts. It is serialized under a data contract so it can move between the
 * client and the domain service. Every data property uses the same setter pattern. A value equal
 * to the current one returns at once; any other value is validated and assigned between a
 * data-member "changing" and "changed" notification. The database-generated record code is the
 * only key, and GetIdentity hands it to the base Entity class as this instance's identity.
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
    public sealed partial class SalesMenuItem : Entity
    {
        /// <summary>
        /// Backing fields for the data members. Writing them directly would skip the validation and
        /// change notifications that the property setters perform around each assignment.
        /// </summary>
        private DateTime _dTimeStamp;
        private bool _lDeleted;
        private int _nlItemCode;
        private int _nlItemType;
        private int _nlMenuCode;
        private int _nlPosition;
        private int _nlRecordCode;
        private string _tImageName;
        private string _tSalesDescription;
        private string _tSalesInformation;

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
                // Equality guard: assigning the value already held does nothing, so no validation
                // runs and no notification is raised. DateTime equality compares ticks only, so
                // two values that differ only in Kind count as equal here.
                if (_dTimeStamp != value)
                {
                    // Raised before validation and assignment, while the old value is still in the
                    // field, so the entity's change tracking sees the member as about to change.
                    // The matching Changed call comes only after the new value is stored.
                    RaiseDataMemberChanging("dTimeStamp");
                    // Checks the candidate value against the property's validation attributes
                    // before it reaches the field.
                    ValidateProperty("dTimeStamp", value);
                    _dTimeStamp = value;
                    RaiseDataMemberChanged("dTimeStamp");
                }
            }
        }

        /// <summary>
        ///     No documentation available.
        /// </summary>
        [DataMember]
        public bool lDeleted
        {
            get
            {
                return _lDeleted;
            }

            set
            {
                // The bool flag follows the same guard, so re-setting it to its current value
                // raises nothing and stays out of change tracking.
                if (_lDeleted != value)
                {
                    RaiseDataMemberChanging("lDeleted");
                    ValidateProperty("lDeleted", value);
                    _lDeleted = value;
                    RaiseDataMemberChanged("lDeleted");
                }
            }
        }

        /// <summary>
        ///     No documentation available.
        /// </summary>
        [DataMember]
        public int nlItemCode
        {
            get
            {
                return _nlItemCode;
            }

            set
            {
                if (_nlItemCode != value)
                {
                    RaiseDataMemberChanging("nlItemCode");
                    ValidateProperty("nlItemCode", value);
                    _nlItemCode = value;
                    RaiseDataMemberChanged("nlItemCode");
                }
            }
        }

        /// <summary>
        ///     No documentation available.
        /// </summary>
        [DataMember]
        public int nlItemType
        {
            get
            {
                return _nlItemType;
            }

            set
            {
                if (_nlItemType != value)
                {
                    RaiseDataMemberChanging("nlItemType");
                    ValidateProperty("nlItemType", value);
                    _nlItemType = value;
                    RaiseDataMemberChanged("nlItemType");
                }
            }
        }

        /// <summary>
        ///     No documentation available.
        /// </summary>
        [DataMember]
        public int nlMenuCode
        {
            get
            {
                return _nlMenuCode;
            }

            set
            {
                if (_nlMenuCode != value)
                {
                    RaiseDataMemberChanging("nlMenuCode");
                    ValidateProperty("nlMenuCode", value);
                    _nlMenuCode = value;
                    RaiseDataMemberChanged("nlMenuCode");
                }
            }
        }

        /// <summary>
        ///     No documentation available.
        /// </summary>
        [DataMember]
        public int nlPosition
        {
            get
            {
                return _nlPosition;
            }

            set
            {
                if (_nlPosition != value)
                {
                    RaiseDataMemberChanging("nlPosition");
                    ValidateProperty("nlPosition", value);
                    _nlPosition = value;
                    RaiseDataMemberChanged("nlPosition");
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
        public int nlRecordCode
        {
            get
            {
                return _nlRecordCode;
            }

            set
            {
                // Unlike the data setters, the key raises only a plain PropertyChanged, not the
                // data-member changing/changed pair, so a new key is not recorded as an edit of
                // the entity's data. The attributes mark it as database-generated, sent back with
                // its original value, and editable only as an initial value.
                if (_nlRecordCode != value)
                {
                    ValidateProperty("nlRecordCode", value);
                    _nlRecordCode = value;
                    RaisePropertyChanged("nlRecordCode");
                }
            }
        }

        /// <summary>
        ///     No documentation available.
        /// </summary>
        [DataMember]
        [StringLength(255)]
        public string tImageName
        {
            get
            {
                return _tImageName;
            }

            set
            {
                // String != compares by value and ordinally, so a change in letter case alone
                // counts as a change. Null and the empty string also differ, so going from null to
                // "" still validates and raises notifications.
                if (_tImageName != value)
                {
                    RaiseDataMemberChanging("tImageName");
                    // StringLength(255) is checked here. The attribute treats null as valid, so a
                    // null image name passes, while 256 characters fail.
                    ValidateProperty("tImageName", value);
                    _tImageName = value;
                    RaiseDataMemberChanged("tImageName");
                }
            }
        }

        /// <summary>
        ///     No documentation available.
        /// </summary>
        [DataMember]
        [Required]
        [StringLength(400)]
        public string tSalesDescription
        {
            get
            {
                return _tSalesDescription;
            }

            set
            {
                if (_tSalesDescription != value)
                {
                    RaiseDataMemberChanging("tSalesDescription");
                    // Required and StringLength(400) apply. A null or empty description fails
                    // Required, 400 characters pass, and 401 fail the length check.
                    ValidateProperty("tSalesDescription", value);
                    _tSalesDescription = value;
                    RaiseDataMemberChanged("tSalesDescription");
                }
            }
        }

        /// <summary>
        ///     No documentation available.
        /// </summary>
        [DataMember]
        public string tSalesInformation
        {
            get
            {
                return _tSalesInformation;
            }

            set
            {
                if (_tSalesInformation != value)
                {
                    RaiseDataMemberChanging("tSalesInformation");
                    // This property declares no Required or StringLength attribute, so validation
                    // sets no size limit on the sales information.
                    ValidateProperty("tSalesInformation", value);
                    _tSalesInformation = value;
                    RaiseDataMemberChanged("tSalesInformation");
                }
            }
        }

        /// <summary>
        /// Returns the value of the key that uniquely identifies this entity instance.
        /// </summary>
        /// <returns>Object that uniquely identifies this entity instance.</returns>
        public override object GetIdentity()
        {
            // Returns the record code boxed as an object; for example, code 42 yields a boxed int
            // 42. This single int is the whole identity the base Entity class sees for this item.
            return this.nlRecordCode;
        }
    }
}
