using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ServiceModel.DomainServices.Client.ApplicationServices;

namespace OnlineOrdering.ViewModels
{
    /// <summary>
    /// What the login form holds: the user name, the password read through PasswordAccessor (the
    /// password box is not bound), the errors shown on the form and the login in progress.
    /// </summary>
    public class LoginInfo
    {
        private readonly List<ValidationResult> _validationErrors = new List<ValidationResult>();

        public string UserName { get; set; }

        public Func<string> PasswordAccessor { get; set; }

        public ICollection<ValidationResult> ValidationErrors
        {
            get { return _validationErrors; }
        }

        public LoginOperation CurrentLoginOperation { get; set; }

        public LoginParameters ToLoginParameters()
        {
            return new LoginParameters(UserName, PasswordAccessor == null ? string.Empty : PasswordAccessor(), false, null);
        }
    }
}
