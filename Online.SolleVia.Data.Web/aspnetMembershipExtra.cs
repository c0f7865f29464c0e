namespace Online.SolleVia.Data.Web
{
    using System.Runtime.Serialization;
    using System.ServiceModel.DomainServices.Client;


    /// <summary>
    /// The 'aspnetMembershipExtra' entity class (RemoteData.aspnetMembershipExtras,
    /// GetAspnet_Membership_ExtraQuery). No client code reads its members.
    /// </summary>
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/Online.SolleVia.Data.Web")]
    public sealed partial class aspnetMembershipExtra : Entity
    {
    }
}
