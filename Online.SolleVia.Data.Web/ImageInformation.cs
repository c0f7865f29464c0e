namespace Online.SolleVia.Data.Web
{
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using System.ServiceModel.DomainServices.Client;

    /// <summary>
    /// Represents an entity of type 'ImageInformation'.
    /// </summary>
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/Online.SolleVia.Data.Web")]
    public sealed class ImageInformation : Entity
    {

        /// <summary>
        /// The file name alone is the key and is fixed after its initial value.
        /// </summary>
        private string _fileName;

        /// <summary>
        /// Gets or sets the 'FileName' value.
        /// </summary>
        [DataMember()]
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [RoundtripOriginal()]
        public string FileName
        {
            get
            {
                return this._fileName;
            }
            set
            {
                if ((this._fileName != value))
                {
                    this.ValidateProperty("FileName", value);
                    this._fileName = value;
                    this.RaisePropertyChanged("FileName");
                }
            }
        }

        /// <summary>
        /// Computes the primary key value.
        /// </summary>
        /// <returns>The primary key value</returns>
        public override object GetIdentity() {
            // Returned directly as the identity, so a null file name yields a null identity and
            // two records with the same name are treated as one entity.
            return this._fileName;
        }
    }
}
