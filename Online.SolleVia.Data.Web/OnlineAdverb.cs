/*
 * Pairs a modifying code with a description as a RIA Services client entity whose key is both
 * members together. Both members are initial-value-only key parts that validate, store and raise
 * RaisePropertyChanged. GetIdentity returns null until the description is set.
 */
namespace Online.SolleVia.Data.Web
{
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using System.ServiceModel.DomainServices.Client;

    /// <summary>
    /// Represents an entity of type 'OnlineAdverb'.
    /// </summary>
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/Online.SolleVia.Data.Web")]
    public sealed class OnlineAdverb : Entity
    {

        private int _nlModifyingCode;

        /// <summary>
        /// Gets or sets the 'nlModifyingCode' value.
        /// </summary>
        [DataMember()]
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [RoundtripOriginal()]
        public int nlModifyingCode
        {
            get
            {
                return this._nlModifyingCode;
            }
            set
            {
                if ((this._nlModifyingCode != value))
                {
                    this.ValidateProperty("nlModifyingCode", value);
                    this._nlModifyingCode = value;
                    this.RaisePropertyChanged("nlModifyingCode");
                }
            }
        }

        /// <summary>
        /// Unlike the same-named member on Modifier, here the description is part of the key, so it
        /// is editable only as an initial value. Required and StringLength(50) still apply on
        /// assignment.
        /// </summary>
        private string _tModifierDescription;

        /// <summary>
        /// Gets or sets the 'tModifierDescription' value.
        /// </summary>
        [DataMember()]
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [Required()]
        [RoundtripOriginal()]
        [StringLength(50)]
        public string tModifierDescription
        {
            get
            {
                return this._tModifierDescription;
            }
            set
            {
                if ((this._tModifierDescription != value))
                {
                    this.ValidateProperty("tModifierDescription", value);
                    this._tModifierDescription = value;
                    this.RaisePropertyChanged("tModifierDescription");
                }
            }
        }

        /// <summary>
        /// Computes the primary key value.
        /// </summary>
        /// <returns>The primary key value</returns>
        public override object GetIdentity() {
            // A null description means no identity. The int part is always present and defaults to
            // 0.
            if ((this._tModifierDescription == null)) {
                return null;
            }
            // Typed key over code and description; for example, code 5 with "x" and code 5 with
            // "y" are different keys.
            return EntityKey.Create<int, string>(this._nlModifyingCode, this._tModifierDescription);
        }
    }
}
