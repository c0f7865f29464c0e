/*
 * Keeps three server-paged lists for the logged-in user: order history, current orders and
 * favourites. The constructor registers for ShowHistoryMessage and loads page 0 of each. The page
 * commands, and the add, delete and cancel commands, all end by calling one of the three Load
 * methods. Each Load builds a PagingInformation from the page and PageSize and passes
 * CurrentUser's OnlineID. A Load sets the list's page, total count and collection only when the
 * reply has no error, so on failure the list keeps what it showed and an error dialog opens
 * instead.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using Online.SolleVia.Data.Web;
using Online.SolleVia.Resources;

namespace OnlineOrdering.ViewModels
{
    /// <summary>
    /// The logged-in user's order history, current (closed, not yet picked up) orders and
    /// favourites, each loaded a page at a time. Reordering is left to the ordering window through
    /// ReOrderMessage.
    /// </summary>
    public class RecentOrdersViewModel : BaseViewModel
    {
        private readonly IDialogService dialog;
        private User _currentUser;
        private int _pageSize = 5;
        private ObservableCollection<ClosedOrder> _history;
        private ObservableCollection<ClosedOrder> _currentOrders;
        private ObservableCollection<OnlineFavorite> _favorites;
        /// <summary>
        /// Each page field is set in the load's callback after a successful reply, so it names the
        /// page on screen, not the page last asked for.
        /// </summary>
        private int _historyPage;
        private int _currentOrdersPage;
        private int _favoritesPage;
        /// <summary>
        /// Totals come from the server's TotalRecordCount, and with PageSize they give the page
        /// count: 12 rows at 5 per page make pages 0 to 2.
        /// </summary>
        private int _historyCount;
        private int _currentOrdersCount;
        private int _favoritesCount;

        /// <summary>
        /// Loads the lists at once, and again each time the history is asked for, since the view
        /// may first read this view model while that message is being sent.
        /// </summary>
        public RecentOrdersViewModel()
        {
            // In a designer none of this runs: dialog, DataService and the commands stay null and
            // nothing is loaded.
            if (!DesignerProperties.IsInDesignTool)
            {
                dialog = ViewModelLocator.DialogService;
                DataService = ViewModelLocator.DataSource;

                // The command parameter is the page to show, counted from 0, and it goes straight
                // to the load with no range check.
                HistoryPageCmd = new RelayCommand<int>(LoadHistory);
                CurrentOrdersPageCmd = new RelayCommand<int>(LoadCurrentOrders);
                FavoritesPageCmd = new RelayCommand<int>(LoadFavorites);
                // These take the row the view passes; each sends one request and reloads the
                // affected list when the server agrees.
                AddToFavoritesCmd = new RelayCommand<ClosedOrder>(AddToFavorites);
                DeleteFavoriteCmd = new RelayCommand<OnlineFavorite>(DeleteFavorite);
                CancelOrderCmd = new RelayCommand<ClosedOrder>(CancelOrder);
                // A ClosedOrder or an OnlineFavorite; the ordering window tells them apart.
                ReOrderCmd = new RelayCommand<object>(order => AppMessages.ReOrderMessage.Send(order));

                // Only a true message reloads; false is ignored. LoadAll rereads
                // WebContext.Current.User, so the lists follow whoever is logged in at that
                // moment.
                AppMessages.ShowHistoryMessage.Register(this, r => { if (r) LoadAll(); });
                // Needs a logged-in user, since every load reads CurrentUser.OnlineID.
                LoadAll();
            }
        }

        #region Commands

        public RelayCommand<int> HistoryPageCmd { get; set; }
        public RelayCommand<int> CurrentOrdersPageCmd { get; set; }
        public RelayCommand<int> FavoritesPageCmd { get; set; }
        public RelayCommand<ClosedOrder> AddToFavoritesCmd { get; set; }
        public RelayCommand<OnlineFavorite> DeleteFavoriteCmd { get; set; }
        public RelayCommand<ClosedOrder> CancelOrderCmd { get; set; }
        public RelayCommand<object> ReOrderCmd { get; set; }

        #endregion Commands

        #region Properties

        public User CurrentUser
        {
            get { return _currentUser; }
            set
            {
                _currentUser = value;
                RaisePropertyChanged("CurrentUser");
            }
        }

        /// <summary>
        /// Rows per page in each list; a change shows from the next load on.
        /// </summary>
        public int PageSize
        {
            get { return _pageSize; }
            set
            {
                _pageSize = value;
                RaisePropertyChanged("PageSize");
            }
        }

        public ObservableCollection<ClosedOrder> History
        {
            get { return _history; }
            set
            {
                _history = value;
                RaisePropertyChanged("History");
            }
        }

        public ObservableCollection<ClosedOrder> CurrentOrders
        {
            get { return _currentOrders; }
            set
            {
                _currentOrders = value;
                RaisePropertyChanged("CurrentOrders");
            }
        }

        public ObservableCollection<OnlineFavorite> Favorites
        {
            get { return _favorites; }
            set
            {
                _favorites = value;
                RaisePropertyChanged("Favorites");
            }
        }

        /// <summary>
        /// The page each list shows, counted from 0.
        /// </summary>
        public int HistoryPage
        {
            get { return _historyPage; }
            set
            {
                _historyPage = value;
                RaisePropertyChanged("HistoryPage");
            }
        }

        public int CurrentOrdersPage
        {
            get { return _currentOrdersPage; }
            set
            {
                _currentOrdersPage = value;
                RaisePropertyChanged("CurrentOrdersPage");
            }
        }

        public int FavoritesPage
        {
            get { return _favoritesPage; }
            set
            {
                _favoritesPage = value;
                RaisePropertyChanged("FavoritesPage");
            }
        }

        /// <summary>
        /// How many rows each list has on all its pages.
        /// </summary>
        public int HistoryCount
        {
            get { return _historyCount; }
            set
            {
                _historyCount = value;
                RaisePropertyChanged("HistoryCount");
            }
        }

        public int CurrentOrdersCount
        {
            get { return _currentOrdersCount; }
            set
            {
                _currentOrdersCount = value;
                RaisePropertyChanged("CurrentOrdersCount");
            }
        }

        public int FavoritesCount
        {
            get { return _favoritesCount; }
            set
            {
                _favoritesCount = value;
                RaisePropertyChanged("FavoritesCount");
            }
        }

        #endregion Properties

        private void LoadAll()
        {
            // Read before the loads, which all use it.
            CurrentUser = WebContext.Current.User;
            LoadHistory(0);
            LoadCurrentOrders(0);
            LoadFavorites(0);
        }

        private PagingInformation Page(int page)
        {
            // Turns a page number into a row range: page 2 with PageSize 5 gives StartIndex 10, so
            // rows 10 to 14 counted from 0. A negative page is passed on unchecked.
            return new PagingInformation() { StartIndex = page * PageSize, PageSize = PageSize };
        }

        private void ShowError(ErrorResult result)
        {
            // The dialog's answer is not used; its callback does nothing.
            dialog.ShowDialog(language.Get("ErrorCaption"), result.Error.Message, false, r => { });
        }

        private void LoadHistory(int page)
        {
            DataService.LoadHistory(CurrentUser.OnlineID, Page(page), lo =>
            {
                if (lo.HasError)
                {
                    ShowError(lo);
                    return;
                }
                // Page, count and rows are set together from the same reply; the new collection
                // replaces the old one, which notifies the view through History's setter.
                HistoryPage = page;
                HistoryCount = lo.TotalRecordCount;
                History = lo.Results.ToObservableCollection();
            });
        }

        private void LoadCurrentOrders(int page)
        {
            // Same steps as LoadHistory, for the current orders.
            DataService.LoadHistoryCurrentOrders(CurrentUser.OnlineID, Page(page), lo =>
            {
                if (lo.HasError)
                {
                    ShowError(lo);
                    return;
                }
                CurrentOrdersPage = page;
                CurrentOrdersCount = lo.TotalRecordCount;
                CurrentOrders = lo.Results.ToObservableCollection();
            });
        }

        private void LoadFavorites(int page)
        {
            DataService.LoadHistoryFavorites(CurrentUser.OnlineID, Page(page), lo =>
            {
                if (lo.HasError)
                {
                    ShowError(lo);
                    return;
                }
                FavoritesPage = page;
                FavoritesCount = lo.TotalRecordCount;
                Favorites = lo.Results.ToObservableCollection();
            });
        }

        /// <summary>
        /// The newest favourite comes first, so the favourites go back to their first page.
        /// </summary>
        private void AddToFavorites(ClosedOrder order)
        {
            // Success comes back only as a bool, so a refusal shows the generic error text rather
            // than a server message.
            DataService.AddOrderToFavorites(order.nlOrderNumber, order.nlOutletCode, order.dTradingDate, CurrentUser.OnlineID, added =>
            {
                if (added)
                    LoadFavorites(0);
                else
                    dialog.ShowDialog(language.Get("ErrorCaption"), ErrorResources.ErrorWindowGenericError, false, r => { });
            });
        }

        private void DeleteFavorite(OnlineFavorite favorite)
        {
            DataService.DeleteFavorite(favorite.nlFavoriteCode, CurrentUser.OnlineID, deleted =>
            {
                // On success the favourites return to page 0 even if a later page was showing.
                if (deleted)
                    LoadFavorites(0);
                else
                    dialog.ShowDialog(language.Get("ErrorCaption"), ErrorResources.ErrorWindowGenericError, false, r => { });
            });
        }

        /// <summary>
        /// The server answers 0 when the order can no longer be cancelled. The history page is
        /// reloaded too, so it shows the order's new status.
        /// </summary>
        private void CancelOrder(ClosedOrder order)
        {
            // The argument order here is outlet code before order number, the reverse of
            // AddOrderToFavorites. A reply can fail in two ways: an error carrying its own
            // message, or a Result of 0 shown with the generic text.
            DataService.CancelOrder(order.nlOutletCode, order.nlOrderNumber, order.dTradingDate, result =>
            {
                if (result.HasError)
                    dialog.ShowDialog(language.Get("ErrorCaption"), result.Error.Message, false, r => { });
                else if (result.Result == 0)
                    dialog.ShowDialog(language.Get("ErrorCaption"), ErrorResources.ErrorWindowGenericError, false, r => { });
                else
                {
                    // Current orders restart at page 0 while history reloads the page already
                    // showing; favourites are left as they are.
                    LoadCurrentOrders(0);
                    LoadHistory(HistoryPage);
                }
            });
        }

        public override void Cleanup()
        {
            // After this DataService is null, so no load command may run on this instance again.
            Messenger.Default.Unregister(this);
            DataService = null;
            base.Cleanup();
        }
    }
}
