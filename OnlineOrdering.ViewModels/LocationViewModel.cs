using System.ComponentModel;
using System.Linq;
using Online.SolleVia.Data.Web;

namespace OnlineOrdering.ViewModels
{
    /// <summary>
    /// The store the order is for, as LocationControl shows it. The ordering window sets
    /// CurrentOutlet for a store passed in at start and sends StoreChangedMessage when the store
    /// changes. The constructor must not read ViewModelLocator.OrderingWindow, whose constructor
    /// reads this view model.
    /// </summary>
    public class LocationViewModel : BaseViewModel
    {
        private readonly IDialogService dialog;
        private int _currentOutlet;
        private Outlet _outlet;

        public LocationViewModel()
        {
            if (!DesignerProperties.IsInDesignTool)
            {
                dialog = ViewModelLocator.DialogService;
                DataService = ViewModelLocator.DataSource;

                AppMessages.StoreChangedMessage.Register(this, r => CurrentOutlet = r);
            }
        }

        #region Public Properties

        /// <summary>
        /// Every set reloads Outlet; 0 (no store) leaves Outlet null.
        /// </summary>
        public int CurrentOutlet
        {
            get { return _currentOutlet; }
            set
            {
                _currentOutlet = value;
                RaisePropertyChanged("CurrentOutlet");
                LoadOutlet();
            }
        }

        /// <summary>
        /// The current store's outlet: its name (tOutletName) and address (FullAddress).
        /// </summary>
        public Outlet Outlet
        {
            get { return _outlet; }
            set
            {
                _outlet = value;
                RaisePropertyChanged("Outlet");
            }
        }

        #endregion Public Properties

        /// <summary>
        /// LoadOutlets(0) answers every outlet, so the result is matched to the store asked for.
        /// </summary>
        private void LoadOutlet()
        {
            int outletCode = CurrentOutlet;
            DataService.LoadOutlets(outletCode, lo =>
            {
                if (lo.HasError)
                {
                    dialog.ShowDialog("Error", lo.Error.Message, false, r => { });
                    return;
                }
                Outlet = lo.Results.FirstOrDefault(o => o.nlOutletCode == outletCode);
            });
        }
    }
}
