/*
 * Carries one route result as a RIA Services client entity: a directions string, a distance, a
 * points string and a time, all four of which together form the key. Each setter skips unchanged
 * values, validates, stores and raises RaisePropertyChanged. No member uses the data-member change
 * pair. GetIdentity returns null until both strings are set.
 */
namespace Online.SolleVia.Data.Web
{
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using System.ServiceModel.DomainServices.Client;

    /// <summary>
    /// Represents an entity of type 'GeoData'.
    /// </summary>
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/Online.SolleVia.Data.Web")]
    public sealed class GeoData : Entity
    {

        private string _directions;

        /// <summary>
        /// Gets or sets the 'Directions' value.
        /// </summary>
        [DataMember()]
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [RoundtripOriginal()]
        public string Directions
        {
            get
            {
                return this._directions;
            }
            set
            {
                if ((this._directions != value))
                {
                    this.ValidateProperty("Directions", value);
                    this._directions = value;
                    this.RaisePropertyChanged("Directions");
                }
            }
        }

        /// <summary>
        /// This key part is a double, and NaN never equals itself under !=, so assigning NaN always
        /// passes the guard and re-runs validation and notification.
        /// </summary>
        private double _distance;

        /// <summary>
        /// Gets or sets the 'Distance' value.
        /// </summary>
        [DataMember()]
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [RoundtripOriginal()]
        public double Distance
        {
            get
            {
                return this._distance;
            }
            set
            {
                if ((this._distance != value))
                {
                    this.ValidateProperty("Distance", value);
                    this._distance = value;
                    this.RaisePropertyChanged("Distance");
                }
            }
        }

        /// <summary>
        /// The class only stores this string and passes it into the key; it does nothing else with
        /// its contents.
        /// </summary>
        private string _points;

        /// <summary>
        /// Gets or sets the 'Points' value.
        /// </summary>
        [DataMember()]
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [RoundtripOriginal()]
        public string Points
        {
            get
            {
                return this._points;
            }
            set
            {
                if ((this._points != value))
                {
                    this.ValidateProperty("Points", value);
                    this._points = value;
                    this.RaisePropertyChanged("Points");
                }
            }
        }

        /// <summary>
        /// Int key part that defaults to 0 when never set, so it always has a value for the
        /// identity.
        /// </summary>
        private int _time;

        /// <summary>
        /// Gets or sets the 'Time' value.
        /// </summary>
        [DataMember()]
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [RoundtripOriginal()]
        public int Time
        {
            get
            {
                return this._time;
            }
            set
            {
                if ((this._time != value))
                {
                    this.ValidateProperty("Time", value);
                    this._time = value;
                    this.RaisePropertyChanged("Time");
                }
            }
        }

        /// <summary>
        /// Computes the primary key value.
        /// </summary>
        /// <returns>The primary key value</returns>
        public override object GetIdentity() {
            // If either string key is null, there is no identity. Distance and Time are value
            // types and always present; both are 0 on a fresh entity.
            if (((this._directions == null) 
                        || (this._points == null))) {
                return null;
            }
            // Composite key in the order directions, distance, points, time. Distances of 1.0 and
            // 1.00 are the same double and give the same key.
            return EntityKey.Create(this._directions, this._distance, this._points, this._time);
        }
    }
}
