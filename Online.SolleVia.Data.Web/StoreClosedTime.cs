/*
 * Describes a closed period for an outlet and sales area as a client entity whose identity is the
 * combination of all six of its values. Every property is a key: each can be set only as an
 * initial value and is sent back with its original value. Each setter raises a plain property
 * change instead of the data-member change pair. GetIdentity packs the six values into one
 * composite key, so two instances are the same entity only when all six match.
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
    public sealed partial class StoreClosedTime : Entity
    {
        /// <summary>
        /// The entity holds no non-key data. Changing any of these fields changes the entity's
        /// identity rather than editing its data.
        /// </summary>
        private DateTime _dClosedEnd;
        private DateTime _dClosedStart;
        private bool _lOverride;
        private int _niDay;
        private int _nlOutletCode;
        private int _nlSalesAreaCode;

        /// <summary>
        ///     No documentation available.
        /// </summary>
        [Key]
        [RoundtripOriginal]
        [Editable(false, AllowInitialValue = true)]
        [DataMember]
        public DateTime dClosedEnd
        {
            get
            {
                return _dClosedEnd;
            }

            set
            {
                // Same equality guard as elsewhere. DateTime comparison uses ticks only, so an end
                // time equal in ticks but different in Kind is not treated as a change.
                if (_dClosedEnd != value)
                {
                    ValidateProperty("dClosedEnd", value);
                    _dClosedEnd = value;
                    RaisePropertyChanged("dClosedEnd");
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
        public DateTime dClosedStart
        {
            get
            {
                return _dClosedStart;
            }

            set
            {
                if (_dClosedStart != value)
                {
                    ValidateProperty("dClosedStart", value);
                    _dClosedStart = value;
                    RaisePropertyChanged("dClosedStart");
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
        public bool lOverride
        {
            get
            {
                return _lOverride;
            }

            set
            {
                // Because lOverride is part of the key, the same outlet, area, day and times can
                // exist twice: once with false and once with true.
                if (_lOverride != value)
                {
                    ValidateProperty("lOverride", value);
                    _lOverride = value;
                    RaisePropertyChanged("lOverride");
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
        public int niDay
        {
            get
            {
                return _niDay;
            }

            set
            {
                if (_niDay != value)
                {
                    ValidateProperty("niDay", value);
                    _niDay = value;
                    RaisePropertyChanged("niDay");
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
        public int nlOutletCode
        {
            get
            {
                return _nlOutletCode;
            }

            set
            {
                if (_nlOutletCode != value)
                {
                    ValidateProperty("nlOutletCode", value);
                    _nlOutletCode = value;
                    RaisePropertyChanged("nlOutletCode");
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
        public int nlSalesAreaCode
        {
            get
            {
                return _nlSalesAreaCode;
            }

            set
            {
                if (_nlSalesAreaCode != value)
                {
                    ValidateProperty("nlSalesAreaCode", value);
                    _nlSalesAreaCode = value;
                    RaisePropertyChanged("nlSalesAreaCode");
                }
            }
        }

        /// <summary>
        /// Returns the value of the key that uniquely identifies this entity instance.
        /// </summary>
        /// <returns>Object that uniquely identifies this entity instance.</returns>
        public override object GetIdentity()
        {
            // EntityKey.Create receives the six values in this fixed order, and all of them take
            // part in the key. For example, changing only niDay from 1 to 2 on the same object
            // gives a different key.
            return EntityKey.Create(this.dClosedEnd, this.dClosedStart, this.lOverride, this.niDay, this.nlOutletCode, this.nlSalesAreaCode);
        }
    }
}
