// Stands in for the WCF RIA Services application services
// (System.ServiceModel.DomainServices.Client.ApplicationServices): the web context, the user
// entity base, and forms authentication (login, logout, load and save the user) through the
// authentication domain context's LoginQuery, LogoutQuery, GetUserQuery and SubmitChanges.
// Only the members 004, 006, 007 and 008 call.
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Runtime.Serialization;

namespace System.ServiceModel.DomainServices.Client.ApplicationServices
{
    [DataContract]
    public abstract class UserBase : Entity
    {
        private string name = string.Empty;

        [DataMember]
        [Key]
        public string Name
        {
            get { return name; }
            set
            {
                if (name != value)
                {
                    RaiseDataMemberChanging("Name");
                    name = value;
                    RaiseDataMemberChanged("Name");
                    RaisePropertyChanged("IsAuthenticated");
                }
            }
        }

        public bool IsAuthenticated
        {
            get { return !string.IsNullOrEmpty(name); }
        }

        public override object GetIdentity()
        {
            return name;
        }
    }

    public abstract class AuthenticationDomainContextBase : DomainContext
    {
        protected AuthenticationDomainContextBase(DomainClient domainClient)
            : base(domainClient)
        {
        }
    }

    public sealed class LoginParameters
    {
        public LoginParameters(string userName, string password, bool isPersistent, string customData)
        {
            UserName = userName;
            Password = password;
            IsPersistent = isPersistent;
            CustomData = customData;
        }

        public string UserName { get; private set; }

        public string Password { get; private set; }

        public bool IsPersistent { get; private set; }

        public string CustomData { get; private set; }
    }

    public class AuthenticationEventArgs : EventArgs
    {
        public AuthenticationEventArgs(UserBase user)
        {
            User = user;
        }

        public UserBase User { get; private set; }
    }

    public sealed class LoginOperation : OperationBase
    {
        internal LoginOperation()
        {
        }

        /// <summary>False when the server knows no such user and password; that is not an error.</summary>
        public bool LoginSuccess { get; internal set; }
    }

    public sealed class LogoutOperation : OperationBase
    {
        internal LogoutOperation()
        {
        }
    }

    public sealed class LoadUserOperation : OperationBase
    {
        internal LoadUserOperation()
        {
        }
    }

    public sealed class SaveUserOperation : OperationBase
    {
        internal SaveUserOperation()
        {
        }
    }

    /// <summary>
    /// Signs the user in and out through the queries of its authentication domain context; the
    /// current user is the loaded one, or an anonymous user of the context's user type.
    /// </summary>
    public abstract class AuthenticationService
    {
        private UserBase user;

        public event EventHandler<AuthenticationEventArgs> LoggedIn;

        public event EventHandler<AuthenticationEventArgs> LoggedOut;

        public AuthenticationDomainContextBase DomainContext { get; set; }

        public UserBase User
        {
            get
            {
                if (user == null && DomainContext != null)
                {
                    EntitySet users = DomainContext.EntityContainer.EntitySets.First(s => typeof(UserBase).IsAssignableFrom(s.EntityType));
                    user = (UserBase)Activator.CreateInstance(users.EntityType);
                }
                return user;
            }
        }

        /// <summary>Runs the context's query of that name ("LoginQuery", ...) and gives the user it returns, if any.</summary>
        private UserBase LoadUser(string queryName, object[] arguments, out Exception error)
        {
            var query = (EntityQuery)DomainContext.GetType().GetMethod(queryName).Invoke(DomainContext, arguments);
            List<Entity> users = DomainContext.Run(query, LoadBehavior.MergeIntoCurrent, out error);
            return users == null ? null : users.Cast<UserBase>().FirstOrDefault();
        }

        /// <summary>
        /// A second login, logout or user load may start here while another is still pending,
        /// unlike RIA Services, whose authentication service throws an InvalidOperationException
        /// while it is busy.
        /// </summary>
        public LoginOperation Login(LoginParameters parameters, Action<LoginOperation> completeAction, object userState)
        {
            var operation = new LoginOperation();
            operation.Start(userState, OperationBase.Wrap(completeAction));
            OperationBase.Post(() =>
            {
                Exception error;
                UserBase loaded = LoadUser("LoginQuery", new object[] { parameters.UserName, parameters.Password, parameters.IsPersistent, parameters.CustomData }, out error);
                operation.LoginSuccess = loaded != null && loaded.IsAuthenticated;
                if (operation.LoginSuccess)
                    user = loaded;
                operation.Complete(error);
                if (operation.LoginSuccess && LoggedIn != null)
                    LoggedIn(this, new AuthenticationEventArgs(loaded));
            });
            return operation;
        }

        public LogoutOperation Logout(Action<LogoutOperation> completeAction, object userState)
        {
            var operation = new LogoutOperation();
            operation.Start(userState, OperationBase.Wrap(completeAction));
            OperationBase.Post(() =>
            {
                Exception error;
                UserBase loaded = LoadUser("LogoutQuery", new object[0], out error);
                if (error == null)
                    user = loaded;
                operation.Complete(error);
                if (error == null && LoggedOut != null)
                    LoggedOut(this, new AuthenticationEventArgs(User));
            });
            return operation;
        }

        public LoadUserOperation LoadUser(Action<LoadUserOperation> completeAction, object userState)
        {
            var operation = new LoadUserOperation();
            operation.Start(userState, OperationBase.Wrap(completeAction));
            OperationBase.Post(() =>
            {
                Exception error;
                UserBase loaded = LoadUser("GetUserQuery", new object[0], out error);
                if (error == null)
                    user = loaded;
                operation.Complete(error);
                if (loaded != null && loaded.IsAuthenticated && LoggedIn != null)
                    LoggedIn(this, new AuthenticationEventArgs(loaded));
            });
            return operation;
        }

        /// <summary>Submits the changes of the user's context (the edited user goes to UpdateUser).</summary>
        public SaveUserOperation SaveUser(bool throwOnError)
        {
            // In this stub throwOnError is ignored and a failed save never throws. In RIA
            // Services, passing true makes an unhandled save error throw. This operation also
            // never gets a user state or callback.
            var operation = new SaveUserOperation();
            DomainContext.SubmitChanges(submit => operation.Complete(submit.Error), null);
            return operation;
        }
    }

    public class FormsAuthentication : AuthenticationService
    {
    }

    /// <summary>The application's context: the latest one constructed is Current.</summary>
    public abstract class WebContextBase
    {
        private static WebContextBase current;

        protected WebContextBase()
        {
            current = this;
        }

        public static WebContextBase Current
        {
            get { return current; }
        }

        public AuthenticationService Authentication { get; set; }

        public UserBase User
        {
            get { return Authentication == null ? null : Authentication.User; }
        }
    }
}
