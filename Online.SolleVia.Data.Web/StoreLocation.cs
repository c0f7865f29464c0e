/*
 * Represents a store outlet as a client entity holding address, contact, position and distance
 * data, keyed by the outlet code. Its data properties use the guarded setter pattern that
 * validates a new value and raises data-member change notifications, while the key raises a plain
 * property change. Three read-only properties are not data members and are rebuilt on every read.
 * Distance formats Miles for display, and AddressSingleLine and FullAddress join the name with the
 * non-empty address parts, using commas or line breaks. None of the three raises change
 * notifications of its own.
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
    public sealed partial class StoreLocation : Entity
    {
        /// <summary>
        /// The address lines are independent values. The formatting properties below skip any that
        /// are null or empty, so a missing Address2 leaves no blank entry.
        /// </summary>
        private string _address1;
        private string _address2;
        private string _address3;
        private string _address4;
        private string _address5;
        private double _latitude;
        private double _longitude;
        private double _miles;
        private int _outletCode;
        private string _outletName;
        private string _phoneNumber;
        private string _zipcode;

        /// <summary>
        ///     No documentation available.
        /// </summary>
        [DataMember]
        [StringLength(50)]
        public string Address1
        {
            get
            {
                return _address1;
            }

            set
            {
                if (_address1 != value)
                {
                    RaiseDataMemberChanging("Address1");
                    ValidateProperty("Address1", value);
                    _address1 = value;
                    RaiseDataMemberChanged("Address1");
                }
            }
        }

        /// <summary>
        ///     No documentation available.
        /// </summary>
        [DataMember]
        [StringLength(50)]
        public string Address2
        {
            get
            {
                return _address2;
            }

            set
            {
                if (_address2 != value)
                {
                    RaiseDataMemberChanging("Address2");
                    ValidateProperty("Address2", value);
                    _address2 = value;
                    RaiseDataMemberChanged("Address2");
                }
            }
        }

        /// <summary>
        ///     No documentation available.
        /// </summary>
        [DataMember]
        [StringLength(50)]
        public string Address3
        {
            get
            {
                return _address3;
            }

            set
            {
                if (_address3 != value)
                {
                    RaiseDataMemberChanging("Address3");
                    ValidateProperty("Address3", value);
                    _address3 = value;
                    RaiseDataMemberChanged("Address3");
                }
            }
        }

        /// <summary>
        ///     No documentation available.
        /// </summary>
        [DataMember]
        [StringLength(50)]
        public string Address4
        {
            get
            {
                return _address4;
            }

            set
            {
                if (_address4 != value)
                {
                    RaiseDataMemberChanging("Address4");
                    ValidateProperty("Address4", value);
                    _address4 = value;
                    RaiseDataMemberChanged("Address4");
                }
            }
        }

        /// <summary>
        ///     No documentation available.
        /// </summary>
        [DataMember]
        [StringLength(50)]
        public string Address5
        {
            get
            {
                return _address5;
            }

            set
            {
                if (_address5 != value)
                {
                    RaiseDataMemberChanging("Address5");
                    ValidateProperty("Address5", value);
                    _address5 = value;
                    RaiseDataMemberChanged("Address5");
                }
            }
        }

        /// <summary>
        /// Latitude and Longitude carry no range attributes, so any double passes their validation.
        /// The computed properties below use neither value.
        /// </summary>
        [DataMember]
        public double Latitude
        {
            get
            {
                return _latitude;
            }

            set
            {
                // For doubles, NaN never equals itself, so assigning NaN when the field already
                // holds NaN still validates and raises notifications.
                if (_latitude != value)
                {
                    RaiseDataMemberChanging("Latitude");
                    ValidateProperty("Latitude", value);
                    _latitude = value;
                    RaiseDataMemberChanged("Latitude");
                }
            }
        }

        /// <summary>
        ///     No documentation available.
        /// </summary>
        [DataMember]
        public double Longitude
        {
            get
            {
                return _longitude;
            }

            set
            {
                if (_longitude != value)
                {
                    RaiseDataMemberChanging("Longitude");
                    ValidateProperty("Longitude", value);
                    _longitude = value;
                    RaiseDataMemberChanged("Longitude");
                }
            }
        }

        /// <summary>
        /// Miles feeds Distance. Its setter raises a change notification for Miles only, not for
        /// Distance.
        /// </summary>
        [DataMember]
        public double Miles
        {
            get
            {
                return _miles;
            }

            set
            {
                if (_miles != value)
                {
                    RaiseDataMemberChanging("Miles");
                    ValidateProperty("Miles", value);
                    _miles = value;
                    RaiseDataMemberChanged("Miles");
                }
            }
        }

        /// <summary>
        ///     No documentation available.
        /// </summary>
        [Key]
        [RoundtripOriginal]
        [Editable(false, AllowInitialValue = true)]
        [DataMember]
        public int OutletCode
        {
            get
            {
                return _outletCode;
            }

            set
            {
                // The outlet code is the key. Changes go through ValidateProperty and a plain
                // PropertyChanged, not the data-member change pair that the other setters use.
                if (_outletCode != value)
                {
                    ValidateProperty("OutletCode", value);
                    _outletCode = value;
                    RaisePropertyChanged("OutletCode");
                }
            }
        }

        /// <summary>
        ///     No documentation available.
        /// </summary>
        [DataMember]
        [Required]
        [StringLength(50)]
        public string OutletName
        {
            get
            {
                return _outletName;
            }

            set
            {
                if (_outletName != value)
                {
                    RaiseDataMemberChanging("OutletName");
                    // OutletName is Required and limited to 50 characters. If it is null, the
                    // address properties still concatenate it as empty, giving "Store No: , ...".
                    ValidateProperty("OutletName", value);
                    _outletName = value;
                    RaiseDataMemberChanged("OutletName");
                }
            }
        }

        /// <summary>
        ///     No documentation available.
        /// </summary>
        [DataMember]
        [StringLength(20)]
        public string PhoneNumber
        {
            get
            {
                return _phoneNumber;
            }

            set
            {
                if (_phoneNumber != value)
                {
                    RaiseDataMemberChanging("PhoneNumber");
                    ValidateProperty("PhoneNumber", value);
                    _phoneNumber = value;
                    RaiseDataMemberChanged("PhoneNumber");
                }
            }
        }

        /// <summary>
        ///     No documentation available.
        /// </summary>
        [DataMember]
        [StringLength(15)]
        public string Zipcode
        {
            get
            {
                return _zipcode;
            }

            set
            {
                if (_zipcode != value)
                {
                    RaiseDataMemberChanging("Zipcode");
                    ValidateProperty("Zipcode", value);
                    _zipcode = value;
                    RaiseDataMemberChanged("Zipcode");
                }
            }
        }

        /// <summary>
        /// Returns the value of the key that uniquely identifies this entity instance.
        /// </summary>
        /// <returns>Object that uniquely identifies this entity instance.</returns>
        public override object GetIdentity()
        {
            // Only the outlet code identifies the store, so two locations with equal codes are the
            // same entity whatever their other values.
            return this.OutletCode;
        }

        public string Distance
        {
            get
            {
                // Only a positive distance is shown, rounded to two decimals with the current
                // culture's separator; Miles 3.456 gives "Distance: 3.46 Miles". Zero, negative or
                // NaN give an empty string, since NaN > 0 is false.
                if (Miles > 0d)
                    return string.Format("Distance: {0} Miles", Miles.ToString("0.00"));
                return "";
            }
        }

        /// <summary>
        ///     No documentation available.
        /// </summary>
        public string AddressSingleLine
        {
            get
            {
                // Starts with the label and a comma even when OutletName is empty.
                string address = "Store No: " + OutletName + ", ";
                // Each non-empty part is appended with ", " after it, so the result always ends
                // with a trailing comma and space. For example, name "12", Address1 "Line A" and
                // Zipcode "Z1" give "Store No: 12, Line A, Z1, ".
                if (!string.IsNullOrEmpty(Address1))
                    address += Address1 + ", ";
                if (!string.IsNullOrEmpty(Address2))
                    address += Address2 + ", ";
                if (!string.IsNullOrEmpty(Address3))
                    address += Address3 + ", ";
                if (!string.IsNullOrEmpty(Address4))
                    address += Address4 + ", ";
                if (!string.IsNullOrEmpty(Address5))
                    address += Address5 + ", ";
                if (!string.IsNullOrEmpty(Zipcode))
                    address += Zipcode + ", ";
                // The phone number is not part of this single-line form.
                return address;
            }
        }

        /// <summary>
        ///     No documentation available.
        /// </summary>
        public string FullAddress
        {
            get
            {
                // Uses "Store " rather than "Store No: " as the label, and ends each part with a
                // CR LF pair instead of a comma.
                string address = "Store " + OutletName + "\r\n";
                if (!string.IsNullOrEmpty(Address1))
                    address += Address1 + "\r\n";
                if (!string.IsNullOrEmpty(Address2))
                    address += Address2 + "\r\n";
                if (!string.IsNullOrEmpty(Address3))
                    address += Address3 + "\r\n";
                if (!string.IsNullOrEmpty(Address4))
                    address += Address4 + "\r\n";
                if (!string.IsNullOrEmpty(Address5))
                    address += Address5 + "\r\n";
                if (!string.IsNullOrEmpty(Zipcode))
                    address += Zipcode + "\r\n";
                // Unlike AddressSingleLine, this adds the phone number as the last line when it is
                // present. The text always ends with a trailing CR LF.
                if (!string.IsNullOrEmpty(PhoneNumber))
                    address += PhoneNumber + "\r\n";

                return address;
            }
        }
    }
}
