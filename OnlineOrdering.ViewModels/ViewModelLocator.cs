/*
 * Static holders for the view models and services that the views share. All state is static, so
 * every ViewModelLocator instance sees the same objects. DataService and five of the view models
 * are created on first read and then reused. CheckOut, Account, Registration, ForgotDetails and
 * Receipt are rebuilt on every read, after Cleanup is called on the previous instance. The four
 * service properties hold whatever outside code assigns and stay null until then.
 */
using System.ComponentModel.DataAnnotations;
using System.Dynamic;
using System.Windows;
using Online.SolleVia.Data.Web;
using OnlineOrdering.ViewModels;
using Online.SolleVia.Data;

namespace OnlineOrdering.ViewModels
{
  /// <summary>
  /// This class contains references to all the ViewModels in the
  /// application.
  /// </summary>
  public class ViewModelLocator
  {
    /// <summary>
    /// Initializes a new instance of the ViewModelLocator class.
    /// </summary>
    public ViewModelLocator() { }

    // reusable data service, hold recently pulled data in cache,
    // and get rid of the need of passing session id
    private static RemoteData _dataService = null;
    // add the public session id filed to allow for setting up outside map
    public static string SessionId;

    /// <summary>
    /// These service fields are filled only through their public setters, so any code that reads
    /// them before setup receives null.
    /// </summary>
    private static IStoreLocatorService _storeLocatorService;
    private static IDialogService _dialogService;
    private static RecentOrdersViewModel _recentOrdersWindow;
    private static CheckOutViewModel _checkOutWindow;
    private static AccountViewModel _accountWindow;
    private static OrderingWindowViewModel _orderingWindow;
    private static AuthenticationViewModel _authenticationWindow;
    private static PackageViewModel _packageWindow;
    private static LocationViewModel _locationWindow;
    private static RegistrationViewModel _registrationWindow;
    private static ForgotDetailsViewModel _forgotDetailsWindow;
    private static ReceiptViewModel _receiptWindow;
    private static IDataSource _dataSource;
    private static IPaymentDialogService _paymentDialogService = null;

    public static IStoreLocatorService StoreLocatorService
    {
      get { return _storeLocatorService; }
      set { _storeLocatorService = value; }
    }

    public static IPaymentDialogService PaymentDialogService
    {
      get { return _paymentDialogService; }
      set { _paymentDialogService = value; }
    }

    public static IDialogService DialogService
    {
      get { return _dialogService; }
      set { _dialogService = value; }
    }
    
    // get the resolved application data service.
    public static RemoteData DataService
    {
      get
      {
        // The first read creates the RemoteData, and every later caller gets that same instance
        // for the rest of the process.
        if (_dataService == null)
          _dataService = new RemoteData();

        return _dataService;
      }
    }

    public static RecentOrdersViewModel RecentOrdersWindow
    {
      get
      {
        // A lazily created view model lives as long as the process, so its state survives closing
        // and reopening the view that binds to it.
        if (_recentOrdersWindow == null)
          _recentOrdersWindow = new RecentOrdersViewModel();

        return _recentOrdersWindow;
      }
    }

    /// <summary>
    /// Each read calls Cleanup on the previous instance and returns a new one, so two reads give
    /// two different objects. A caller that needs the same view model across steps must keep its
    /// own reference instead of reading the property again.
    /// </summary>
    public static CheckOutViewModel CheckOutWindow {
      get {
        if (_checkOutWindow != null)
          _checkOutWindow.Cleanup();

        _checkOutWindow = new CheckOutViewModel();
        return _checkOutWindow;
      }
    }

    public static AccountViewModel AccountWindow {
        get {
            if (_accountWindow != null)
                _accountWindow.Cleanup();

            _accountWindow = new AccountViewModel();
            return _accountWindow;
        }
    }

    /// <summary>
    /// The ordering view model is created once and then reused, unlike the checkout one above, so
    /// its state carries across reads.
    /// </summary>
    public static OrderingWindowViewModel OrderingWindow {
      get {
          if (_orderingWindow == null)
              _orderingWindow = new OrderingWindowViewModel();

        return _orderingWindow;
      }
    }

    public static AuthenticationViewModel AuthenticationWindow
    {
      get
      {
          if (_authenticationWindow == null)
          {
              _authenticationWindow = new AuthenticationViewModel();
          }
        return _authenticationWindow;
      }
    }

    public static PackageViewModel PackageWindow
    {
      get
      {
          if (_packageWindow == null)
          {
              _packageWindow = new PackageViewModel();
          }
        return _packageWindow;
      }
    }

    public static LocationViewModel LocationWindow
    {
      get
      {
        if (_locationWindow == null)
        {
          _locationWindow = new LocationViewModel();
        }
        return _locationWindow;
      }
    }

    public static RegistrationViewModel RegistrationWindow
    {
      get
      {
          // Like CheckOutWindow, each read starts a fresh registration view model, so input held
          // by an earlier instance is discarded.
          if (_registrationWindow != null)
              _registrationWindow.Cleanup();

          _registrationWindow = new RegistrationViewModel();
          return _registrationWindow;
      }
    }

    public static ForgotDetailsViewModel ForgotDetailsWindow
    {
      get
      {
          if (_forgotDetailsWindow != null)
              _forgotDetailsWindow.Cleanup();

          _forgotDetailsWindow = new ForgotDetailsViewModel();
          return _forgotDetailsWindow;
      }
    }

    public static ReceiptViewModel ReceiptWindow {
      get {
        // Opening a receipt always gives a new instance, and the one handed out earlier has
        // Cleanup run on it at that point.
        if (_receiptWindow != null)
          _receiptWindow.Cleanup();

        _receiptWindow = new ReceiptViewModel();
        return _receiptWindow;
      }
    }

    public static IDataSource DataSource
    {
      get { return _dataSource; }
      set { _dataSource = value; }
    }
  }

  /// <summary>
  /// Every member has an explicit value, so casting the integer 51 gives Product. An integer not
  /// listed here, such as 54, still casts without error to an unnamed value.
  /// </summary>
  public enum MenuItemType
  {
    SalesItem = 50,
    Product = 51,
    ProductGroup = 52,
    BaseItem = 53,
    Menu = 60,
    UpSellItem = 100
  }
}
