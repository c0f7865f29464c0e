/*
 * Client entity for a membership user, keyed and identified by UserName alone. ChangePassword,
 * ResetPassword and UnlockUser do not call the server directly; each records a named custom action
 * on the entity through InvokeAction, with any arguments.
 */
namespace Online.SolleVia.Data.Web.Security
{
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using System.ServiceModel.DomainServices.Client;


    /// <summary>
    /// The 'MembershipServiceUser' entity class, with the custom methods ChangePassword,
    /// ResetPassword and UnlockUser that a submit of its context sends to the server.
    /// </summary>
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/Online.SolleVia.Data.Web.Security")]
    public sealed partial class MembershipServiceUser : Entity
    {
        private string _userName;

        public MembershipServiceUser()
        {
        }

        [DataMember()]
        [Key()]
        public string UserName
        {
            get
            {
                return this._userName;
            }
            set
            {
                // Equal strings skip the notices and validation, as in the other generated
                // setters.
                if ((this._userName != value))
                {
                    this.RaiseDataMemberChanging("UserName");
                    this.ValidateProperty("UserName", value);
                    this._userName = value;
                    this.RaiseDataMemberChanged("UserName");
                }
            }
        }

        public override object GetIdentity()
        {
            // Null until UserName is set.
            return this._userName;
        }

        public void ChangePassword(string oldPassword, string newPassword)
        {
            // The old and new passwords travel as the action's arguments, in that order.
            this.InvokeAction("ChangePassword", oldPassword, newPassword);
        }

        public void ResetPassword()
        {
            this.InvokeAction("ResetPassword");
        }

        public void UnlockUser()
        {
            this.InvokeAction("UnlockUser");
        }
    }
}
