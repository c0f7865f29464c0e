// Stands in for the web server's membership side: the forms AuthenticationService
// (Online-SolleVia-Data-Web-AuthenticationService.svc), UserRegistrationService, UserMembership and
// Security.MembershipService, on the accounts of ServerData. Mails the server would send are recorded.
using System;
using System.Collections.Generic;
using System.Linq;
using Online.SolleVia.Data.Web.Security;

namespace Online.SolleVia.Data.Web.Server
{
    internal static class Accounts
    {
        public static Account Find(this ServerData db, string userName)
        {
            return db.Rows<Account>().FirstOrDefault(a => string.Equals(a.UserName, userName, StringComparison.OrdinalIgnoreCase));
        }

        public static Account FindByEmail(this ServerData db, string email)
        {
            return db.Rows<Account>().FirstOrDefault(a => string.Equals(a.Email, email, StringComparison.OrdinalIgnoreCase));
        }

        public static void Mail(this ServerData db, Account account, string subject, string body)
        {
            db.Mails.Add(new SentMail { To = account.Email, Subject = subject, Body = body });
        }
    }

    public class AuthenticationService
    {
        private readonly ServerData db;

        public AuthenticationService(ServerData db)
        {
            this.db = db;
        }

        /// <summary>The user when the password is right; none otherwise.</summary>
        public IEnumerable<User> Login(string userName, string password, bool isPersistent, string customData)
        {
            // isPersistent is ignored here. WCF RIA Services' AuthenticationBase passes it to
            // FormsAuthentication.SetAuthCookie, so the login cookie can outlive the browser
            // session. Login state in this stub is only ServerData.CurrentUserName, not a
            // per-caller forms authentication cookie.
            var account = db.Find(userName);
            if (account == null || account.Password != password || account.IsLockedOut || !account.IsApproved)
                return new User[0];
            account.LastLoginDate = DateTime.Now;
            db.CurrentUserName = account.UserName;
            return new[] { ToUser(account) };
        }

        public IEnumerable<User> Logout()
        {
            db.CurrentUserName = null;
            return new[] { new User() };
        }

        public IEnumerable<User> GetUser()
        {
            var account = db.Find(db.CurrentUserName);
            return new[] { account == null ? new User() : ToUser(account) };
        }

        /// <summary>Saves the logged-in user's profile.</summary>
        public void UpdateUser(User user)
        {
            var account = db.Find(db.CurrentUserName);
            if (account == null || !string.Equals(account.UserName, user.Name, StringComparison.OrdinalIgnoreCase))
                throw new UnauthorizedAccessException("Only the logged-in user's own details can be saved.");
            ServerData.Copy(user, account);
        }

        private static User ToUser(Account account)
        {
            var user = ServerData.Copy(account, new User());
            user.Name = account.UserName;
            return user;
        }
    }

    public class UserRegistrationService
    {
        private readonly ServerData db;

        public UserRegistrationService(ServerData db)
        {
            this.db = db;
        }

        public CreateUserStatus CreateUser(RegistrationData user, string password)
        {
            if (string.IsNullOrWhiteSpace(user.UserName))
                return CreateUserStatus.InvalidUserName;
            if (password == null || password.Length < 7)
                return CreateUserStatus.InvalidPassword;
            if (string.IsNullOrWhiteSpace(user.Email) || !user.Email.Contains("@"))
                return CreateUserStatus.InvalidEmail;
            if (db.Find(user.UserName) != null)
                return CreateUserStatus.DuplicateUserName;
            if (db.FindByEmail(user.Email) != null)
                return CreateUserStatus.DuplicateEmail;
            var account = ServerData.Copy(user, new Account());
            account.Password = password;
            account.OnlineID = Guid.NewGuid();
            account.Zipcode = user.ZipCode;
            account.AllowPromotions = user.AllowEmailPromotions;
            db.Rows<Account>().Add(account);
            return CreateUserStatus.Success;
        }
    }

    public class UserMembershipService
    {
        private readonly ServerData db;

        public UserMembershipService(ServerData db)
        {
            this.db = db;
        }

        public bool DoesUserExist(string emailAddress)
        {
            return db.Find(emailAddress) != null || db.FindByEmail(emailAddress) != null;
        }

        /// <summary>Mails the user name and password to the account with this address.</summary>
        public bool SendDetails(string emailAddress)
        {
            var account = db.FindByEmail(emailAddress) ?? db.Find(emailAddress);
            if (account == null)
                return false;
            db.Mail(account, "Your login details", "User name: " + account.UserName + "\r\nPassword: " + account.Password);
            return true;
        }

        public bool UserChangePassword(string userName, string oldPassword, string newPassword)
        {
            var account = db.Find(userName);
            if (account == null || account.Password != oldPassword || newPassword == null || newPassword.Length < 7)
                return false;
            account.Password = newPassword;
            return true;
        }

        /// <summary>Gives the account a new random password and mails it.</summary>
        public bool UserResetPassword(string userName)
        {
            var account = db.Find(userName);
            if (account == null)
                return false;
            account.Password = Guid.NewGuid().ToString("N").Substring(0, 10);
            db.Mail(account, "Your password has been reset", "User name: " + account.UserName + "\r\nNew password: " + account.Password);
            return true;
        }
    }

    public class MembershipService
    {
        private readonly ServerData db;

        public MembershipService(ServerData db)
        {
            this.db = db;
        }

        public IEnumerable<MembershipServiceUser> GetUsers()
        {
            return db.Rows<Account>().OrderBy(a => a.UserName).Select(ToUser);
        }

        public IEnumerable<MembershipServiceUser> GetUsersByEmail(string email)
        {
            return db.Rows<Account>().Where(a => string.Equals(a.Email, email, StringComparison.OrdinalIgnoreCase)).Select(ToUser);
        }

        public IEnumerable<MembershipServiceUser> GetUsersByName(string userName)
        {
            return db.Rows<Account>().Where(a => string.Equals(a.UserName, userName, StringComparison.OrdinalIgnoreCase)).Select(ToUser);
        }

        public void CreateUser(MembershipServiceUser user, string password)
        {
            if (db.Find(user.UserName) != null)
                throw new InvalidOperationException("The user name " + user.UserName + " is already taken.");
            if (password == null || password.Length < 7)
                throw new InvalidOperationException("The password must be at least 7 characters.");
            var account = ServerData.Copy(user, new Account());
            account.Password = password;
            account.OnlineID = Guid.NewGuid();
            account.CreationDate = DateTime.Now;
            db.Rows<Account>().Add(account);
        }

        private static MembershipServiceUser ToUser(Account account)
        {
            return ServerData.Copy(account, new MembershipServiceUser());
        }
    }
}
