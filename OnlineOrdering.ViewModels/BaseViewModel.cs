/*
 * Keeps per-property validation messages in a dictionary of lists and reports them through
 * INotifyDataErrorInfo, alongside a language resource object and a data source property that
 * raises change notification. Adding or clearing errors for a property changes its list and then
 * raises ErrorsChanged for that name. Any lookup or change for a named property first creates an
 * empty list if none exists, so GetErrors never returns null for a named property.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalaSoft.MvvmLight;
using System.ComponentModel;
using Online.SolleVia.Data.Web;
using Online.SolleVia.Resources;

namespace OnlineOrdering.ViewModels
{
    public class BaseViewModel : ViewModelBase, INotifyDataErrorInfo
    {
        /// <summary>
        /// A key can map to an empty list after a clear or a lookup, so the error checks look at
        /// list length rather than at whether the key exists.
        /// </summary>
        private readonly Dictionary<string, List<string>> _currentErrors;
        public ApplicationResourses language { get; set; }
        private IDataSource _dataService = null;
         
        public BaseViewModel()
            : base()
        {
            language = new ApplicationResourses();
            _currentErrors = new Dictionary<string, List<string>>();
        }

        public IDataSource DataService
        {
            set
            {
                this._dataService = value;
                this.RaisePropertyChanged("DataService");
            }
            get
            {
                return this._dataService;
            }
        }

        #region "INotifyDataErrorInfo Members"

        public event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;
        public string GetErrorSummary()
        {
            string strError = "";

            // Each message ends with CRLF, so errors "A" and "B" give "A\r\nB\r\n"; with no errors
            // the result is an empty string.
            foreach (var key in _currentErrors.Keys)
                foreach (var err in _currentErrors[key])
                    strError += string.Format("{0}\r\n", err);
            return strError;
        }
        public System.Collections.IEnumerable GetErrors(string propertyName)
        {
            // A null or empty name flattens every list into one sequence.
            if (String.IsNullOrEmpty(propertyName))
            {
                // Provide all the errors of every property.
                return _currentErrors.Values.SelectMany(e => e);
            }
            else // Provide the error collection for the requested property (if it has errors).
            {
                // Querying a name with no entry adds an empty list for it as a side effect.
                MakeOrCreatePropertyErrorList(propertyName);
                return _currentErrors[propertyName];
            }
        }
        public bool DoesPropertyHaveErrors(string propertyName)
        {
            var errors = (from c in _currentErrors where c.Key == propertyName && c.Value.Count > 0 select c);
            if (errors.Count() > 0)
                return true;
            return false;
        }
        public bool HasErrors
        {
            get { return _currentErrors.Where(c => c.Value.Count > 0).Count() > 0; }
            
        }

        private void FireErrorsChanged(string property)
        {
            // The null check prevents a throw when no handler is subscribed.
            if (ErrorsChanged != null)
                ErrorsChanged(this, new DataErrorsChangedEventArgs(property));
        }
        public void ClearErrorFromProperty(string property)
        {
            MakeOrCreatePropertyErrorList(property);
            // The key stays with an empty list, and ErrorsChanged fires even if there were no
            // errors to clear.
            _currentErrors[property].Clear();
            FireErrorsChanged(property);
        }

        public void AddErrorForProperty(string property, string error)
        {
            MakeOrCreatePropertyErrorList(property);
            // Duplicate messages are kept as separate entries.
            _currentErrors[property].Add(error);
            FireErrorsChanged(property);
        }

        private void MakeOrCreatePropertyErrorList(string propertyName)
        {
            if (!_currentErrors.ContainsKey(propertyName))
            {
                _currentErrors[propertyName] = new List<string>();
            }
        }

        #endregion
    }
}
