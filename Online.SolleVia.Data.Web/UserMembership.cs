namespace Online.SolleVia.Data.Web {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ServiceModel;
    using System.ServiceModel.DomainServices.Client;
    
    
    /// <summary>
    /// Represents the DomainContext corresponding to the 'UserMembership' DomainService.
    /// </summary>
    public sealed class UserMembership : DomainContext {
        
        /// <summary>
        /// Initializes a new instance of the 'UserMembership' DomainContext class using the default service URI.
        /// </summary>
        public UserMembership() : 
                this(new WebDomainClient<IUserMembershipContract>(new System.Uri("Online-SolleVia-Data-Web-UserMembership.svc", System.UriKind.Relative))) {
        }
        
        /// <summary>
        /// Initializes a new instance of the 'UserMembership' DomainContext class.
        /// </summary>
        public UserMembership(System.Uri serviceUri) : 
                this(new WebDomainClient<IUserMembershipContract>(serviceUri)) {
        }
        
        /// <summary>
        /// Initializes a new instance of the 'UserMembership' DomainContext class using a <see cref="WebDomainClient{TServiceContract}"/>
        /// </summary>
        public UserMembership(DomainClient domainClient) : 
                base(domainClient) {
        }
        
        /// <summary>
        /// Creates a new <see cref="InvokeOperation"/> representing invocations of the 'AssignRoleToUser' operation.
        /// </summary>
        /// <param name="userName">The value for the 'userName' parameter of the operation.</param>
        /// <param name="roleName">The value for the 'roleName' parameter of the operation.</param>
        /// <param name="callback">An optional callback to invoke when the operation is complete.  
        /// The operation will be passed to the callback when it completes.</param>
        /// <param name="userState">An optional value to be returned on the operation.</param>
        public InvokeOperation AssignRoleToUser(string userName, string roleName, Action<InvokeOperation> callback, object userState) {
            // Parameter keys must match the service operation's parameter names exactly, because
            // ValidateMethod and the invocation look the arguments up by these strings; renaming a
            // C# parameter is harmless, but changing a key breaks the call.
            var parameters = new Dictionary<string, object>();
            parameters.Add("userName", userName);
            parameters.Add("roleName", roleName);
            // Validation runs before the invocation so that an argument failing the operation's
            // validation rules throws here, on the caller's thread, and no request is sent.
            this.ValidateMethod("AssignRoleToUser", parameters);
            // The 'true' flag marks the operation as having side effects, so the request is sent
            // in a form suited to state changes; typeof(void) tells the framework there is no
            // result value to read back.
            return this.InvokeOperation("AssignRoleToUser", typeof(void), parameters, true, callback, userState);
        }
        
        /// <summary>
        /// Creates a new <see cref="InvokeOperation"/> representing invocations of the 'AssignRoleToUser' operation, without
        /// the optional arguments.
        /// </summary>
        /// <param name="userName">The value for the 'userName' parameter of the operation.</param>
        /// <param name="roleName">The value for the 'roleName' parameter of the operation.</param>
        public InvokeOperation AssignRoleToUser(string userName, string roleName) {
            // Passing null for both callback and userState is allowed; the caller then watches the
            // returned InvokeOperation, for example its Completed event, for the outcome and any
            // error.
            return this.AssignRoleToUser(userName, roleName, null, null);
        }
        
        /// <summary>
        /// Creates a new <see cref="InvokeOperation{T}"/> representing invocations of the 'DoesUserExist' operation.
        /// </summary>
        /// <param name="emailAddress">The value for the 'emailAddress' parameter of the operation.</param>
        /// <param name="callback">An optional callback to invoke when the operation is complete.  
        /// The operation will be passed to the callback when it completes.</param>
        /// <param name="userState">An optional value to be returned on the operation.</param>
        public InvokeOperation<bool> DoesUserExist(string emailAddress, Action<InvokeOperation<bool>> callback, object userState) {
            // The single key must be spelled "emailAddress" to bind to the service parameter; an
            // empty or null address is still sent to the server unless validation rules on the
            // operation reject it.
            var parameters = new Dictionary<string, object>();
            parameters.Add("emailAddress", emailAddress);
            this.ValidateMethod("DoesUserExist", parameters);
            // The result type given here must agree with the generic argument and with
            // EndDoesUserExist in the contract, or the reply cannot be read as a bool.
            return this.InvokeOperation<bool>("DoesUserExist", typeof(bool), parameters, true, callback, userState);
        }
        
        /// <summary>
        /// Creates a new <see cref="InvokeOperation{T}"/> representing invocations of the 'DoesUserExist' operation, without
        /// the optional arguments.
        /// </summary>
        /// <param name="emailAddress">The value for the 'emailAddress' parameter of the operation.</param>
        public InvokeOperation<bool> DoesUserExist(string emailAddress) {
            // With no callback, the bool answer is only available from the returned operation's
            // Value once it has completed without error.
            return this.DoesUserExist(emailAddress, null, null);
        }
        
        /// <summary>
        /// Creates a new <see cref="InvokeOperation{T}"/> representing invocations of the 'SendDetails' operation.
        /// </summary>
        /// <param name="emailAddress">The value for the 'emailAddress' parameter of the operation.</param>
        /// <param name="callback">An optional callback to invoke when the operation is complete.  
        /// The operation will be passed to the callback when it completes.</param>
        /// <param name="userState">An optional value to be returned on the operation.</param>
        public InvokeOperation<bool> SendDetails(string emailAddress, Action<InvokeOperation<bool>> callback, object userState) {
            // Key name must stay "emailAddress" to match the server operation's parameter.
            var parameters = new Dictionary<string, object>();
            parameters.Add("emailAddress", emailAddress);
            // A validation failure throws before any e-mail request reaches the server.
            this.ValidateMethod("SendDetails", parameters);
            // The bool reply is read from the operation's Value after completion; it is meaningful
            // only when the operation has no error.
            return this.InvokeOperation<bool>("SendDetails", typeof(bool), parameters, true, callback, userState);
        }
        
        /// <summary>
        /// Creates a new <see cref="InvokeOperation{T}"/> representing invocations of the 'SendDetails' operation, without
        /// the optional arguments.
        /// </summary>
        /// <param name="emailAddress">The value for the 'emailAddress' parameter of the operation.</param>
        public InvokeOperation<bool> SendDetails(string emailAddress) {
            return this.SendDetails(emailAddress, null, null);
        }
        
        /// <summary>
        /// Creates a new <see cref="InvokeOperation{T}"/> representing invocations of the 'UserChangePassword' operation.
        /// </summary>
        /// <param name="userName">The value for the 'userName' parameter of the operation.</param>
        /// <param name="oldPassword">The value for the 'oldPassword' parameter of the operation.</param>
        /// <param name="newPassword">The value for the 'newPassword' parameter of the operation.</param>
        /// <param name="callback">An optional callback to invoke when the operation is complete.  
        /// The operation will be passed to the callback when it completes.</param>
        /// <param name="userState">An optional value to be returned on the operation.</param>
        public InvokeOperation<bool> UserChangePassword(string userName, string oldPassword, string newPassword, Action<InvokeOperation<bool>> callback, object userState) {
            // Insertion order follows the operation's parameter order; all three keys must match
            // the server's parameter names exactly.
            var parameters = new Dictionary<string, object>();
            parameters.Add("userName", userName);
            parameters.Add("oldPassword", oldPassword);
            parameters.Add("newPassword", newPassword);
            // Both passwords are checked against the operation's validation rules here before
            // anything is sent.
            this.ValidateMethod("UserChangePassword", parameters);
            // Marked as having side effects, like the other calls that change server state; the
            // bool result comes back through the returned operation.
            return this.InvokeOperation<bool>("UserChangePassword", typeof(bool), parameters, true, callback, userState);
        }
        
        /// <summary>
        /// Creates a new <see cref="InvokeOperation{T}"/> representing invocations of the 'UserChangePassword' operation, without
        /// the optional arguments.
        /// </summary>
        /// <param name="userName">The value for the 'userName' parameter of the operation.</param>
        /// <param name="oldPassword">The value for the 'oldPassword' parameter of the operation.</param>
        /// <param name="newPassword">The value for the 'newPassword' parameter of the operation.</param>
        public InvokeOperation<bool> UserChangePassword(string userName, string oldPassword, string newPassword) {
            // Callers using this overload must keep the returned operation to learn whether the
            // change succeeded.
            return this.UserChangePassword(userName, oldPassword, newPassword, null, null);
        }
        
        /// <summary>
        /// Creates a new <see cref="InvokeOperation{T}"/> representing invocations of the 'UserResetPassword' operation.
        /// </summary>
        /// <param name="userName">The value for the 'userName' parameter of the operation.</param>
        /// <param name="callback">An optional callback to invoke when the operation is complete.  
        /// The operation will be passed to the callback when it completes.</param>
        /// <param name="userState">An optional value to be returned on the operation.</param>
        public InvokeOperation<bool> UserResetPassword(string userName, Action<InvokeOperation<bool>> callback, object userState) {
            // The key must stay "userName"; it binds to the service operation's single parameter.
            var parameters = new Dictionary<string, object>();
            parameters.Add("userName", userName);
            // Invalid input throws here rather than being reported later through the returned
            // operation.
            this.ValidateMethod("UserResetPassword", parameters);
            // The bool reply is read from the operation's Value once the operation completes, only
            // when it has no error.
            return this.InvokeOperation<bool>("UserResetPassword", typeof(bool), parameters, true, callback, userState);
        }
        
        /// <summary>
        /// Creates a new <see cref="InvokeOperation{T}"/> representing invocations of the 'UserResetPassword' operation, without
        /// the optional arguments.
        /// </summary>
        /// <param name="userName">The value for the 'userName' parameter of the operation.</param>
        public InvokeOperation<bool> UserResetPassword(string userName) {
            // Without a callback, completion and errors have to be observed on the returned
            // operation.
            return this.UserResetPassword(userName, null, null);
        }
        
        /// <summary>
        /// Creates a new instance of the <see cref="EntityContainer"/> for this context.
        /// </summary>
        protected override EntityContainer CreateEntityContainer() {
            // This service exposes only invoke operations and no entity types, so the container
            // stays empty; it is still required because DomainContext asks for one.
            return new UserMembershipEntityContainer();
        }
        
        /// <summary>
        /// Represents the entity container for the client context.
        /// </summary>
        internal sealed class UserMembershipEntityContainer : EntityContainer {
            
            /// <summary>
            /// Initializes a new instance of the <see cref="UserMembershipEntityContainer"/> class.
            /// </summary>
            public UserMembershipEntityContainer() {
            }
        }
        
        /// <summary>
        /// A strongly typed client proxy interface for the DomainService endpoint.
        /// </summary>
        [ServiceContractAttribute()]
        public interface IUserMembershipContract {
            
            /// <summary>
            /// An asynchronous invocation contract matching the service operation: 'AssignRoleToUser'.
            /// </summary>
            /// <param name="userName">The value for the 'userName' parameter of the operation.</param>
            /// <param name="roleName">The value for the 'roleName' parameter of the operation.</param>
            /// <param name="callback">The callback to invoke when the operation completes. The operation will be passed to
            /// the callback.</param>
            /// <param name="asyncState">A user object that will be passed to the callback, if sepcified.</param>
            [FaultContractAttribute(typeof(DomainServiceFault), Action="http://tempuri.org/UserMembership/AssignRoleToUserDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/UserMembership/AssignRoleToUser", ReplyAction="http://tempuri.org/UserMembership/AssignRoleToUserResponse")]
            System.IAsyncResult BeginAssignRoleToUser(string userName, string roleName, System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// Ends an async invocation of the service operation 'AssignRoleToUser'.
            /// </summary>
            /// <param name="result">The asynchronous result of the invocation.</param>
            void EndAssignRoleToUser(System.IAsyncResult result);
            
            /// <summary>
            /// An asynchronous invocation contract matching the service operation: 'DoesUserExist'.
            /// </summary>
            /// <param name="emailAddress">The value for the 'emailAddress' parameter of the operation.</param>
            /// <param name="callback">The callback to invoke when the operation completes. The operation will be passed to
            /// the callback.</param>
            /// <param name="asyncState">A user object that will be passed to the callback, if sepcified.</param>
            [FaultContractAttribute(typeof(DomainServiceFault), Action="http://tempuri.org/UserMembership/DoesUserExistDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/UserMembership/DoesUserExist", ReplyAction="http://tempuri.org/UserMembership/DoesUserExistResponse")]
            System.IAsyncResult BeginDoesUserExist(string emailAddress, System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// Ends an async invocation of the service operation 'DoesUserExist'.
            /// </summary>
            /// <param name="result">The asynchronous result of the invocation.</param>
            bool EndDoesUserExist(System.IAsyncResult result);
            
            /// <summary>
            /// An asynchronous invocation contract matching the service operation: 'SendDetails'.
            /// </summary>
            /// <param name="emailAddress">The value for the 'emailAddress' parameter of the operation.</param>
            /// <param name="callback">The callback to invoke when the operation completes. The operation will be passed to
            /// the callback.</param>
            /// <param name="asyncState">A user object that will be passed to the callback, if sepcified.</param>
            [FaultContractAttribute(typeof(DomainServiceFault), Action="http://tempuri.org/UserMembership/SendDetailsDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/UserMembership/SendDetails", ReplyAction="http://tempuri.org/UserMembership/SendDetailsResponse")]
            System.IAsyncResult BeginSendDetails(string emailAddress, System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// Ends an async invocation of the service operation 'SendDetails'.
            /// </summary>
            /// <param name="result">The asynchronous result of the invocation.</param>
            bool EndSendDetails(System.IAsyncResult result);
            
            /// <summary>
            /// An asynchronous invocation contract matching the service operation: 'UserChangePassword'.
            /// </summary>
            /// <param name="userName">The value for the 'userName' parameter of the operation.</param>
            /// <param name="oldPassword">The value for the 'oldPassword' parameter of the operation.</param>
            /// <param name="newPassword">The value for the 'newPassword' parameter of the operation.</param>
            /// <param name="callback">The callback to invoke when the operation completes. The operation will be passed to
            /// the callback.</param>
            /// <param name="asyncState">A user object that will be passed to the callback, if sepcified.</param>
            [FaultContractAttribute(typeof(DomainServiceFault), Action="http://tempuri.org/UserMembership/UserChangePasswordDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/UserMembership/UserChangePassword", ReplyAction="http://tempuri.org/UserMembership/UserChangePasswordResponse")]
            System.IAsyncResult BeginUserChangePassword(string userName, string oldPassword, string newPassword, System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// Ends an async invocation of the service operation 'UserChangePassword'.
            /// </summary>
            /// <param name="result">The asynchronous result of the invocation.</param>
            bool EndUserChangePassword(System.IAsyncResult result);
            
            /// <summary>
            /// An asynchronous invocation contract matching the service operation: 'UserResetPassword'.
            /// </summary>
            /// <param name="userName">The value for the 'userName' parameter of the operation.</param>
            /// <param name="callback">The callback to invoke when the operation completes. The operation will be passed to
            /// the callback.</param>
            /// <param name="asyncState">A user object that will be passed to the callback, if sepcified.</param>
            [FaultContractAttribute(typeof(DomainServiceFault), Action="http://tempuri.org/UserMembership/UserResetPasswordDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/UserMembership/UserResetPassword", ReplyAction="http://tempuri.org/UserMembership/UserResetPasswordResponse")]
            System.IAsyncResult BeginUserResetPassword(string userName, System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// Ends an async invocation of the service operation 'UserResetPassword'.
            /// </summary>
            /// <param name="result">The asynchronous result of the invocation.</param>
            bool EndUserResetPassword(System.IAsyncResult result);
        }
    }
}
