using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.DomainServices.Client;
using System.Windows;
using Online.SolleVia.Data.Web.Security;


namespace Online.SolleVia.Data.Web.Security
{
    /// <summary>
    /// Client-side context for the membership domain service. Queries return MembershipServiceUser
    /// entities into a single entity set, and creating a user goes through an invoke operation.
    /// </summary>
    public sealed class MembershipContext : DomainContext
    {
        /// <summary>
        /// Uses a service path relative to the hosting page, so the application resolves it against
        /// its own site. Renaming the service file on the server breaks this default without any
        /// compile-time error.
        /// </summary>
        public MembershipContext() :
                this(new WebDomainClient<IMembershipServiceContract>(new Uri("Online-SolleVia-Data-Web-Security-MembershipService.svc", UriKind.Relative)))
        {
        }
        

        /// <summary>
        /// Use this overload when the membership service is hosted somewhere other than the default
        /// relative address.
        /// </summary>
        public MembershipContext(Uri serviceUri) :
                this(new WebDomainClient<IMembershipServiceContract>(serviceUri))
        {
        }
        

        /// <summary>
        /// Every other constructor ends up here. Passing a custom DomainClient lets tests or other
        /// transports replace the WCF web client.
        /// </summary>
        public MembershipContext(DomainClient domainClient) :
                base(domainClient)
        {
        }
        

        /// <summary>
        /// All users loaded by any of the queries below are merged into this one set. Results from
        /// different queries therefore share entity instances rather than being duplicated.
        /// </summary>
        public EntitySet<MembershipServiceUser> MembershipServiceUsers
        {
            get
            {
                return this.EntityContainer.GetEntitySet<MembershipServiceUser>();
            }
        }
        

        public EntityQuery<MembershipServiceUser> GetUsersQuery()
        {
            // The name passed to ValidateMethod must match this method's own name, or validation
            // looks up the wrong method. Null stands for a call with no parameters.
            this.ValidateMethod("GetUsersQuery", null);
            // "GetUsers" must match the Begin/End pair on the service contract below. The two
            // flags mark the query as not composable and as returning a collection.
            return this.CreateQuery<MembershipServiceUser>("GetUsers", null, false, true);
        }
        
        
        public EntityQuery<MembershipServiceUser> GetUsersByEmailQuery(string email)
        {
            // Dictionary keys must match the service parameter names exactly, because they are
            // sent by name.
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("email", email);
            // Validation runs before the query is built, so an invalid email stops the call on the
            // client.
            this.ValidateMethod("GetUsersByEmailQuery", parameters);
            return base.CreateQuery<MembershipServiceUser>("GetUsersByEmail", parameters, false, true);
        }
        

        public EntityQuery<Online.SolleVia.Data.Web.Security.MembershipServiceUser> GetUsersByNameQuery(string userName)
        {
            // "userName" has to match the parameter of BeginGetUsersByName, just as "email" does
            // for the e-mail query.
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("userName", userName);
            this.ValidateMethod("GetUsersByNameQuery", parameters);
            return this.CreateQuery<Online.SolleVia.Data.Web.Security.MembershipServiceUser>("GetUsersByName", parameters, false, true);
        }
        

        /// <summary>
        /// Queues the password change as an entity operation on the user. Nothing reaches the
        /// server until SubmitChanges runs on this context.
        /// </summary>
        public void ChangePassword(MembershipServiceUser user, string oldPassword, string newPassword)
        {
            // Both passwords travel with the pending change for the server to check.
            user.ChangePassword(oldPassword, newPassword);
        }
        

        /// <summary>
        /// Like ChangePassword, this only records the operation on the entity and needs a later
        /// submit.
        /// </summary>
        public void ResetPassword(MembershipServiceUser user)
        {
            user.ResetPassword();
        }
        

        /// <summary>
        /// Unlocking is also deferred until the context submits its changes.
        /// </summary>
        public void UnlockUser(MembershipServiceUser user)
        {
            user.UnlockUser();
        }
        

        /// <summary>
        /// Unlike the entity operations above, this call is sent at once as its own invoke
        /// operation and is not part of a change set. The callback and userState are handed back
        /// when it completes.
        /// </summary>
        public InvokeOperation CreateUser(Online.SolleVia.Data.Web.Security.MembershipServiceUser user, string password, Action<InvokeOperation> callback, object userState)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("user", user);
            parameters.Add("password", password);
            this.ValidateMethod("CreateUser", parameters);
            // typeof(void) tells the framework there is no return value. The true flag marks the
            // call as having side effects.
            return this.InvokeOperation("CreateUser", typeof(void), parameters, true, callback, userState);
        }

        /// <summary>
        /// Overload with no callback. The caller watches the returned InvokeOperation for
        /// completion or errors.
        /// </summary>
        public InvokeOperation CreateUser(Online.SolleVia.Data.Web.Security.MembershipServiceUser user, string password)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("user", user);
            parameters.Add("password", password);
            this.ValidateMethod("CreateUser", parameters);
            // Matches the overload above except that no callback or state is supplied.
            return this.InvokeOperation("CreateUser", typeof(void), parameters, true, null, null);
        }
        

        /// <summary>
        /// Creates a new instance of the <see cref="MembershipContextEntityContainer"/> type.
        /// </summary>
        /// <returns>A new instance of the <see cref="MembershipContextEntityContainer"/> type.</returns>
        protected override EntityContainer CreateEntityContainer()
        {
            // Called by the DomainContext base class to build its container. Any entity set used
            // here must be registered in that container.
            return new MembershipContextEntityContainer();
        }
        

        /// <summary>
        /// Represents the entity container for the membership domain service.
        /// </summary>
        internal sealed class MembershipContextEntityContainer : EntityContainer
        {
            
            /// <summary>
            /// Registers the only entity set. Add is not enabled, so users cannot be inserted
            /// through the change set and are created only through CreateUser. Edit is what permits
            /// the custom password and unlock operations.
            /// </summary>
            public MembershipContextEntityContainer()
            {
                this.CreateEntitySet<MembershipServiceUser>(EntitySetOperations.Edit | EntitySetOperations.Remove);
            }
        }

        /// <summary>
        /// This is the service contract specified by the domain service during code generation.
        /// </summary>
        [ServiceContract()]
        public interface IMembershipServiceContract
        {
            /// <summary>
            /// Initiates an asynchronous invocation of the 'CreateUser' operation.
            /// </summary>
            /// <param name="user">The 'user' value to be used by this operation.</param>
            /// <param name="password">The 'password' value to be used by this operation.</param>
            /// <param name="callback">The callback to invoke upon operation completion.  May be null.</param>
            /// <param name="asyncState">An optional state object passed to the callback method upon completion.</param>
            /// <returns>An <see cref="IAsyncResult"/> that represents the status of the invocation.</returns>
            [FaultContract(typeof(DomainServiceFault), Namespace = "DomainServices", Name = "DomainServiceFault", Action = "http://tempuri.org/MembershipService/CreateUserDomainServiceFault")]
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/MembershipService/CreateUser", ReplyAction = "http://tempuri.org/MembershipService/CreateUserResponse")]
            IAsyncResult BeginCreateUser(MembershipServiceUser user, string password, AsyncCallback callback, object asyncState);

            /// <summary>
            /// Completes an asynchronous invocation of the 'CreateUser' operation.
            /// </summary>
            /// <param name="result">The <see cref="IAsyncResult"/> that represents the status of the invocation.</param>
            void EndCreateUser(IAsyncResult result);
            
            /// <summary>
            /// Initiates an asynchronous invocation of the 'GetUsers' operation.
            /// </summary>
            /// <param name="callback">The callback to invoke upon operation completion.  May be null.</param>
            /// <param name="asyncState">An optional state object passed to the callback method upon completion.</param>
            /// <returns>An <see cref="IAsyncResult"/> that represents the status of the invocation.</returns>
            [FaultContract(typeof(DomainServiceFault), Namespace = "DomainServices", Name = "DomainServiceFault", Action = "http://tempuri.org/MembershipService/GetUsersDomainServiceFault")]
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/MembershipService/GetUsers", ReplyAction = "http://tempuri.org/MembershipService/GetUsersResponse")]
            [System.ServiceModel.Web.WebGet()]
            IAsyncResult BeginGetUsers(AsyncCallback callback, object asyncState);

            /// <summary>
            /// Completes an asynchronous invocation of the 'GetUsers' operation.
            /// </summary>
            /// <param name="result">The <see cref="IAsyncResult"/> that represents the status of the invocation.</param>
            /// <returns>The result returned from the this operation.</returns>
            QueryResult<MembershipServiceUser> EndGetUsers(IAsyncResult result);

            /// <summary>
            /// Initiates an asynchronous invocation of the 'GetUsersByEmail' operation.
            /// </summary>
            /// <param name="email">The 'email' value to be used by this operation.</param>
            /// <param name="callback">The callback to invoke upon operation completion.  May be null.</param>
            /// <param name="asyncState">An optional state object passed to the callback method upon completion.</param>
            /// <returns>An <see cref="IAsyncResult"/> that represents the status of the invocation.</returns>
            [FaultContract(typeof(DomainServiceFault), Namespace = "DomainServices", Name = "DomainServiceFault", Action = "http://tempuri.org/MembershipService/GetUsersByEmailDomainServiceFault")]
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/MembershipService/GetUsersByEmail", ReplyAction = "http://tempuri.org/MembershipService/GetUsersByEmailResponse")]
            [System.ServiceModel.Web.WebGet()]
            IAsyncResult BeginGetUsersByEmail(string email, AsyncCallback callback, object asyncState);

            /// <summary>
            /// Completes an asynchronous invocation of the 'GetUsersByEmail' operation.
            /// </summary>
            /// <param name="result">The <see cref="IAsyncResult"/> that represents the status of the invocation.</param>
            /// <returns>The result returned from the this operation.</returns>
            QueryResult<MembershipServiceUser> EndGetUsersByEmail(IAsyncResult result);
            
            /// <summary>
            /// Initiates an asynchronous invocation of the 'GetUsersByName' operation.
            /// </summary>
            /// <param name="userName">The 'userName' value to be used by this operation.</param>
            /// <param name="callback">The callback to invoke upon operation completion.  May be null.</param>
            /// <param name="asyncState">An optional state object passed to the callback method upon completion.</param>
            /// <returns>An <see cref="IAsyncResult"/> that represents the status of the invocation.</returns>
            [FaultContract(typeof(DomainServiceFault), Namespace = "DomainServices", Name = "DomainServiceFault", Action = "http://tempuri.org/MembershipService/GetUsersByNameDomainServiceFault")]
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/MembershipService/GetUsersByName", ReplyAction = "http://tempuri.org/MembershipService/GetUsersByNameResponse")]
            [System.ServiceModel.Web.WebGet()]
            IAsyncResult BeginGetUsersByName(string userName, AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// Completes an asynchronous invocation of the 'GetUsersByName' operation.
            /// </summary>
            /// <param name="result">The <see cref="IAsyncResult"/> that represents the status of the invocation.</param>
            /// <returns>The result returned from the this operation.</returns>
            QueryResult<MembershipServiceUser> EndGetUsersByName(IAsyncResult result);
            /// <summary>
            /// Initiates an asynchronous invocation of the 'SubmitChanges' operation.
            /// </summary>
            /// <param name="changeSet">The 'changeSet' value to be used by this operation.</param>
            /// <param name="callback">The callback to invoke upon operation completion.  May be null.</param>
            /// <param name="asyncState">An optional state object passed to the callback method upon completion.</param>
            /// <returns>An <see cref="IAsyncResult"/> that represents the status of the invocation.</returns>
            [FaultContract(typeof(DomainServiceFault), Namespace = "DomainServices", Name = "DomainServiceFault", Action = "http://tempuri.org/MembershipService/SubmitChangesDomainServiceFault")]
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/MembershipService/SubmitChanges", ReplyAction = "http://tempuri.org/MembershipService/SubmitChangesResponse")]
            IAsyncResult BeginSubmitChanges(IEnumerable<ChangeSetEntry> changeSet, AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// Completes an asynchronous invocation of the 'SubmitChanges' operation.
            /// </summary>
            /// <param name="result">The <see cref="IAsyncResult"/> that represents the status of the invocation.</param>
            /// <returns>The result returned from the this operation.</returns>
            IEnumerable<ChangeSetEntry> EndSubmitChanges(IAsyncResult result);
        }
    }
}
