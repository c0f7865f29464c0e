#region

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.ServiceModel.DomainServices.Client;
using System.Windows.Browser;
using System.Windows.Controls;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using Online.SolleVia.Data.Web;

#endregion

namespace OnlineOrdering.ViewModels
{
    public class OrderingWindowViewModel : BaseViewModel
    {
        #region Private Fields

        private readonly IDialogService dialog;
        private readonly IStoreLocatorService storeLocatorService;
        private MenuItemType _selectedMenuItemType;
        /// <summary>
        /// When non-empty, AddItem sends this text as the modifier mask instead of a mask generated
        /// from the selected base-item groups or modifying items.
        /// </summary>
        private string _overrideModifierMask;
        private ObservableCollection<WebSalesMenu> _subMenus;
        private WebContext _currentWebContext;
        private bool _isBusy;
        private bool _isReOrdering;
        private OnlineWebProductGroup _mouseOverProductGroupItem;
        /// <summary>
        /// Becomes true once the last loyalty offer has been answered; while it is true
        /// ProcessLoyaltyOffers returns at once, so offers are presented only once per order.
        /// </summary>
        private bool _isOffersProcessed;
        private ObservableCollection<LoyaltyOffer> _offers;
        private OnlineWebProductGroup _selectedProductGroupItem;
        private ObservableCollection<OnlineWebProductGroup> _selectedProductGroupItems;
        private string _instuctions;
        /// <summary>
        /// Outlet code for the store being ordered from; 0 means no store chosen, which
        /// IsStoreSelected and the web branch of CheckOut both treat as missing.
        /// </summary>
        private int _currentSelectedOutlet;
        private bool _showModifierScreen;
        private User _currentUser;
        private bool _isItemSelected;
        private bool _isSalesItemSelected;
        private int _quantity;
        private OnlineAdverb _selecteAdverb;
        /// <summary>
        /// The order line whose modifiers are shown on the customise panel; AddModifingItem
        /// attaches new modifiers to it and copies its quantity.
        /// </summary>
        private OpenOrderItem _itemToCustomize;
        private ObservableCollection<OpenOrderItem> _itemToCustomizeChildItems;
        private OpenOrderItem _selectedGridItem;
        private WebSalesMenuItem _selectedSalesItem;
        private WebSalesMenu _selectedMenu;
        private ObservableCollection<OnlineProductModifier> _selectedItemProductModifiers;
        private ObservableCollection<OnlineWebSalesItemModifyingItem> _selectedModifyingItems;
        private ObservableCollection<ModifyingGroup> _currentModifyingGroups;
        private ObservableCollection<WebSalesMenu> _menus;
        private ObservableCollection<WebSalesMenuItem> _menuItems;
        private OpenOrder _currentOrder;
        /// <summary>
        /// Web modifier code sent as ProductModifierCode with new order items; 0 means none, and it
        /// is reset to 0 whenever a different sales item or product group is chosen.
        /// </summary>
        private int _selectedModifier;
        /// <summary>
        /// The package header line most recently added; it becomes the PackageItem of the package
        /// message sent to the package window.
        /// </summary>
        private OpenOrderItem _currentPackageHeaderItem;
        private ObservableCollection<OnlineBaseSalesItemGroup> _selectedBaseItemGroups;
        /// <summary>
        /// Starts at Order; the constructor sets it again through the property so the
        /// ChangeOrderStatus message is sent at start-up.
        /// </summary>
        private OrderStatus _currentStatus = OrderStatus.Order;

        #endregion Private Fields

        #region Commands

        #region Public Properties

        public RelayCommand AddItemCmd { get; set; }
        public RelayCommand<object> SelectedMenuCmd { get; set; }
        public RelayCommand<WebSalesMenuItem> SelectedSalesItemCmd { get; set; }
        public RelayCommand CheckOutCmd { get; set; }
        public RelayCommand ClearOrderCmd { get; set; }
        public RelayCommand StoreLocatorCmd { get; set; }
        public RelayCommand<int> SelectModifierCmd { get; set; }
        public RelayCommand AdverbClickedCmd { get; set; }
        public RelayCommand<OnlineModifyingItem> AddModifyingItemCmd { get; set; }
        public RelayCommand CustomizeContinueCmd { get; set; }
        public RelayCommand CustomizeItemCmd { get; set; }
        public RelayCommand<SelectionChangedEventArgs> GridSelectionChangedCmd { get; set; }
        public RelayCommand DeleteSelectedItemCmd { get; set; }
        
        public RelayCommand ReturnToOrderingCmd { get; set; }
        public RelayCommand<OnlineWebProductGroup> ProductGroupItemSelectedCmd { get; set; }

        public RelayCommand WindowLoadedCmd { get; set; }

        public RelayCommand<OpenOrderItem> DeleteOpenOrderItemCmd { get; set; }

        public RelayCommand<WebSalesMenu> SelectedBreadCrumbMenuCmd { get; set; }

        public RelayCommand<WebSalesMenuItemCombo> AddComboItemCmd { get; set; }
        
        #endregion Public Properties

        #region Public Events

        /// <summary>
        /// ScrollToBottom passes the order item to bring into view as the sender, which can be null
        /// when no item is found; the other two events carry no data.
        /// </summary>
        public event EventHandler SetFocusBackToQuantity;
        public event EventHandler ScrollToBottom;
        public event EventHandler ResetMenuItemScroll;
        #endregion Public Events

        #endregion Commands

        /// <summary>
        /// Skipped in the designer; at run time the wiring order matters because the IsBusy,
        /// SelectedGridItem, SelectedSalesItem and CurrentOrder setters call RaiseCanExecuteChanged
        /// on commands, so no such setter may run before the commands below are created.
        /// </summary>
        public OrderingWindowViewModel()
        {
            if (!DesignerProperties.IsInDesignTool)
            {
                CurrentWebContext = WebContext.Current;

                dialog = ViewModelLocator.DialogService;
                storeLocatorService = ViewModelLocator.StoreLocatorService;
                DataService = ViewModelLocator.DataSource;
                DataService.OnIsBusy += new EventHandler<IsBusyEventArgs>(DataService_OnIsBusy);

                //Messages
                AppMessages.PackageCompleted.Register(this, (r) => PackageCompleted(r));
                // The checkout window reports back here; a completed checkout clears the order, an
                // abandoned one re-totals it.
                AppMessages.CloseCheckOutScreen.Register(this, (r) => CheckOutWindowClosed(r));
                AppMessages.PackageWindowClosed.Register(this, (r) => PackageWindowClosed(r));

                // Login and logout both arrive here; UserChanged decides whether the current order
                // survives and whether a saved order is offered.
                AppMessages.LoginChanged.Register(this, UserChanged);
                AppMessages.ReOrderMessage.Register(this, ReOrder);
                AppMessages.ShowHistoryMessage.Register(this, (r) => { ShowModifierScreen = false; });

                // Other screens that change the order on the server only ask for a rebinding; no
                // data is reloaded here.
                AppMessages.RefreshOrder.Register(this, (r) => RaisePropertyChanged("CurrentOrder"));

                //Window Config
                CurrentStatus = OrderStatus.Order;
                // Each new selection of a sales item also resets the quantity to 1 in
                // SetSelectedSalesItem.
                Quantity = 1;

                //Commands
                AddItemCmd = new RelayCommand(() =>
                {
                    // Cleared by whichever path AddOrderItem takes, or here when the order is found
                    // closed.
                    IsBusy = true;
                    DataService.IsOrderStillOpen(CurrentOrder, r =>
                        {
                            if (!r)
                            {
                                IsBusy = false;
                                OrderIsClosed();
                            }
                            else
                                AddOrderItem();
                        });
                }, AddButtonCanButtonExecute);
                // Menu and sales-item clicks are refused while this view model or the data service
                // is busy, so a click cannot start a second load while one is in flight.
                SelectedMenuCmd = new RelayCommand<object>(param => SetSelectedMenu(param), 
                                   param => CanButtonExecute());
                SelectedSalesItemCmd = new RelayCommand<WebSalesMenuItem>(param => SetSelectedSalesItem(param), 
                                       param => CanButtonExecute());
                // No can-execute check, so a modifier can be picked even while a load is running.
                SelectModifierCmd = new RelayCommand<int>(param => SelectedModifier = param);
                SelectedBreadCrumbMenuCmd = new RelayCommand<WebSalesMenu>(SelectedBreadCrumbMenu);
                AddComboItemCmd = new RelayCommand<WebSalesMenuItemCombo>(r => AddComboItem(r), r => CanButtonExecute());
                // Checks with the server that the order is still open before checking out; a
                // closed order shows its receipt instead.
                CheckOutCmd = new RelayCommand(() =>
                {
                    DataService.IsOrderStillOpen(CurrentOrder, r =>
                    {
                        if (!r)
                            OrderIsClosed();
                        else
                            CheckOut();
                    });
                }, () =>
                {
                    // Enabled only when nothing is busy and the order has at least one line; an
                    // empty or missing order cannot be checked out.
                    if (CanButtonExecute())
                        if (CurrentOrder != null && CurrentOrder.OpenOrderItems.Count > 0)
                            return true;
                    return false;
                });
                // Same open-order check and enable rule as checkout; ClearOrder then asks the user
                // to confirm.
                ClearOrderCmd = new RelayCommand(() =>
                {
                    DataService.IsOrderStillOpen(CurrentOrder, r =>
                    {
                        if (!r)
                            OrderIsClosed();
                        else
                            ClearOrder();
                    });
                }, () =>
                {
                    if (CanButtonExecute())
                        if (CurrentOrder != null && CurrentOrder.OpenOrderItems.Count > 0)
                            return true;
                    return false;
                });
                // Opens the store picker without a busy check; a chosen store goes through the
                // CurrentSelectedOutlet setter and its confirm flow.
                StoreLocatorCmd = new RelayCommand(ShowStoreLocator);
                AddModifyingItemCmd = new RelayCommand<OnlineModifyingItem>((param) =>
                {
                    DataService.IsOrderStillOpen(CurrentOrder, r =>
                    {
                        if (!r)
                            OrderIsClosed();
                        else
                            AddModifingItem(param);
                    });
                }, param => CanButtonExecute());
                // Closing the customise panel needs no server check because it only clears local
                // state.
                CustomizeContinueCmd = new RelayCommand(() => CustomizeContinuePressed());
                CustomizeItemCmd = new RelayCommand(() =>
                {
                    if (SelectedGridItem == null)
                        return;
                    // The order-open check runs asynchronously. A selection change in between
                    // cancels the customise, so only the item the user chose is customised.
                    var itemToCustomize = SelectedGridItem;
                    DataService.IsOrderStillOpen(CurrentOrder, r =>
                    {
                        if (!r)
                            OrderIsClosed();
                        else if (SelectedGridItem == itemToCustomize)
                            LoadModifyingItems(SelectedGridItem.nlSalesItem.Value);
                    });
                }, () => 
                {
                    return CanButtonExecute() && SelectedGridItem != null;
                }
                );
                GridSelectionChangedCmd = new RelayCommand<SelectionChangedEventArgs>((param) => GridSelectionChanged(param));
                // Deletes the row the view hands in without the open-order check, passing false so
                // an open customise panel stays open; the row is made the selection first because
                // ProcessDeleteItem works on SelectedGridItem.
                DeleteOpenOrderItemCmd = new RelayCommand<OpenOrderItem>((r) =>
                {
                    SelectedGridItem = r;
                    ProcessDeleteItem(false);
                });
                DeleteSelectedItemCmd = new RelayCommand(() =>
                {
                    DataService.IsOrderStillOpen(CurrentOrder, r =>
                    {
                        if (!r)
                            OrderIsClosed();
                        else
                            DeleteSelecteditem();
                    });
                }, () =>
                {
                    
                    return CanButtonExecute() && SelectedGridItem != null;
                }
                );

                // No can-execute check; SetupProductGroupItem ignores a null group.
                ProductGroupItemSelectedCmd = new RelayCommand<OnlineWebProductGroup>((r) => SetupProductGroupItem(r));

                // A store number supplied at start-up selects the outlet at once and tells the
                // location window; without one, the view's loaded command opens the store picker
                // instead, and WindowLoadedCmd is left null.
                if (OnlineOrderingInformation.PassedInStoreNumber != 0)
                {
                    CurrentSelectedOutlet = OnlineOrderingInformation.PassedInStoreNumber;
                    ViewModelLocator.LocationWindow.CurrentOutlet = OnlineOrderingInformation.PassedInStoreNumber;
                }
                else
                    WindowLoadedCmd = new RelayCommand(ShowStoreLocator);

                // Requests menus for CurrentSelectedOutlet, which is still 0 when no store number
                // was passed in.
                LoadMenus();

                // Cleared by SetSelectedMenu once the menus arrive, by UserChanged, or in kiosk
                // mode by the new-order callback below.
                IsBusy = true;
                // In kiosk mode an order is created up front for the outlet so items can be added
                // to it straight away; on error CurrentOrder stays null and AddOrderItem creates
                // one later.
                if (ConfigurationSettings.AppSettings["IsKiosk"].IsBool())
                {
                    DataService.NewOrder(CurrentSelectedOutlet, OrderFunctions.GetUtcOffSet(DateTime.Now),
                        io =>
                        {
                            if (!io.HasError)
                            {
                                CurrentOrder = io.Results.FirstOrDefault();
                            }
                            IsBusy = false;
                        });
                }
                
            }
        }

        /// <summary>
        /// Breadcrumb trail of menus left on the way into sub-menus: SetSelectedSalesItem pushes
        /// the menu being left, SelectedBreadCrumbMenu pops or trims it, and a top-level
        /// SetSelectedMenu clears it.
        /// </summary>
        private ObservableCollection<WebSalesMenu> _menuHistory = new ObservableCollection<WebSalesMenu>();

        #region Public Properties

        public MenuItemType SelectMenuItemType 
        {
            get { return _selectedMenuItemType; }
            set 
            {
                _selectedMenuItemType = value;
                RaisePropertyChanged("SelectMenuItemType"); 
            }
        }

        public string OverrideModifierMask
        {
            get { return _overrideModifierMask; }
            set 
            {
                _overrideModifierMask = value;
                RaisePropertyChanged("OverrideModifierMask");
            }
        }

        public ObservableCollection<WebSalesMenu> SubMenus
        {
            get { return _subMenus; }
            set
            {
                _subMenus = value;
                RaisePropertyChanged("SubMenus");
            }
        }

        public ObservableCollection<WebSalesMenu> MenuHistory
        {
            get { return _menuHistory; }
            set
            {
                _menuHistory = value;
                RaisePropertyChanged("MenuHistory");
            }
        }

        public WebContext CurrentWebContext
        {
            get
            {
                return _currentWebContext;
            }
            set
            {
                _currentWebContext = value;
                RaisePropertyChanged("CurrentWebContext");
            }
        }

        /// <summary>
        /// Local busy flag; CanButtonExecute and AddButtonCanButtonExecute also read
        /// DataService.IsBusy, so either flag disables the commands.
        /// </summary>
        public bool IsBusy
        {
            get
            { 
                return _isBusy;
            }
            set
            {
                // Only a real change re-evaluates every command and notifies the view; setting the
                // same value twice does nothing, so paired true/false assignments must balance.
                if (value != _isBusy)
                {
                    _isBusy = value;
                    CheckButtonExecution();
                    
                    
                    
                    RaisePropertyChanged("IsBusy");
                }
            }
        }

        public bool IsReOrdering
        {
            get
            {
                return _isReOrdering;
            }
            set
            {
                _isReOrdering = value;
                RaisePropertyChanged("IsReOrdering");
            }
        }

        /// <summary>
        /// Derived from CurrentUser, so the CurrentUser and ShowCheckOut setters raise its change
        /// notification themselves.
        /// </summary>
        public bool ShowOrderHistory
		{
            get
            {
                if (CurrentUser != null && CurrentUser.IsAuthenticated)
                    return true;
                return false;

            }
        }

        private bool _showCheckOut = false;
        public bool ShowCheckOut { get { return _showCheckOut; } set { _showCheckOut = value; RaisePropertyChanged("ShowCheckOut"); RaisePropertyChanged("ShowOrderHistory"); } }
        public OnlineWebProductGroup MouseOverProductGroupItem
        {
            get
            {
                return _mouseOverProductGroupItem;
            }
            set
            {
                _mouseOverProductGroupItem = value;
                RaisePropertyChanged("MouseOverProductGroupItem");
            }
        }

        public bool IsOffersProcessed
        {
            get
            {
                return _isOffersProcessed;
            }
            set
            {
                _isOffersProcessed = value;
                RaisePropertyChanged("IsOffersProcessed");
            }
        }

        public ObservableCollection<LoyaltyOffer> Offers
        {
            get
            {
                return _offers;
            }
            set
            {
                _offers = value;
                RaisePropertyChanged("Offers");
            }
        }

        public OnlineWebProductGroup SelectedProductGroupItem
        {
            get
            {
                return _selectedProductGroupItem;
            }
            set
            {
                _selectedProductGroupItem = value;
                RaisePropertyChanged("SelectedProductGroupItem");
            }
        }

        public ObservableCollection<OnlineWebProductGroup> SelectedProductGroupItems
        {
            get
            {
                return _selectedProductGroupItems;
            }
            set
            {
                _selectedProductGroupItems = value;
                RaisePropertyChanged("SelectedProductGroupItems");
            }
        }

        public string Instuctions
        {
            get
            {
                return _instuctions;
            }
            set
            {
                _instuctions = value;
                RaisePropertyChanged("Instuctions");
            }
        }

        /// <summary>
        /// Setting a different outlet while the order has lines asks the user first; only on
        /// confirmation is the order deleted and the new outlet applied, otherwise the outlet stays
        /// as it was.
        /// </summary>
        public int CurrentSelectedOutlet
        {
            get
            {
                return _currentSelectedOutlet;
            }
            set
            {
                // Setting the same value skips the confirm and delete logic but still notifies,
                // sends StoreChangedMessage and reloads the menus.
                if (_currentSelectedOutlet != value)
                {
                    // Example: switching from outlet 5 to 7 with two lines in the order shows the
                    // dialog; answering no leaves the outlet at 5 and the order intact.
                    if (CurrentOrder != null && CurrentOrder.OpenOrderItems.Count > 0)
                    {
                        dialog.ShowDialog(language.Get("SelectedStoreChangedCaption"),
                                        language.Get("SelectedStoreChangedMessage"),
                                        true,
                                        r =>
                                        {
                                            if (r)
                                            {
                                                //clear the current order
                                                AppMessages.CloseAllWindows.Send(true);
                                                // Package and other windows are closed before the
                                                // delete so none keeps working on lines that are
                                                // about to disappear.
                                                DataService.DeleteOpenOrder(CurrentOrder, true, deleteCallBack =>
                                                {
                                                    CurrentOrder = null;
                                                    // Sets the backing field directly and then repeats
                                                    // the notification, store message and menu reload
                                                    // that the setter's tail performs for the other
                                                    // path.
                                                    _currentSelectedOutlet = value;
                                                    RaisePropertyChanged("CurrentSelectedOutlet");
                                                    AppMessages.StoreChangedMessage.Send(value);
                                                    LoadMenus();
                                                });
                                            }
                                        });
                        return;
                    }
                    else
                    {
                        //anyway clean up the order if there is one
                        if (CurrentOrder != null)
                        {
                            // An order with no lines is deleted without asking; CurrentOrder
                            // becomes null only when the delete callback runs, after the new
                            // outlet has already been applied below.
                            DataService.DeleteOpenOrder(CurrentOrder, true, deleteCallBack => { CurrentOrder = null; });
                        }
                    }
                }
                _currentSelectedOutlet = value;
                RaisePropertyChanged("CurrentSelectedOutlet");
                AppMessages.StoreChangedMessage.Send(value);
                LoadMenus();
            }
        }

        /// <summary>
        /// Every set, even to the same value, broadcasts ShowCustomizeScreen so other views can
        /// show or hide the customise panel.
        /// </summary>
        public bool ShowModifierScreen
        {
            get { return _showModifierScreen; }
            set
            {
                _showModifierScreen = value;
                RaisePropertyChanged("ShowModifierScreen");
                AppMessages.ShowCustomizeScreen.Send(value);
            }
        }

        public User CurrentUser
        {
            get
            {
                return _currentUser;
            }
            set
            {
                _currentUser = value;

                RaisePropertyChanged("CurrentUser");
                RaisePropertyChanged("ShowOrderHistory");
            }
        }

        public bool IsItemSelected
        {
            get { return _isItemSelected; }
            set
            {
                _isItemSelected = value;
                RaisePropertyChanged("IsItemSelected");
            }
        }

        public bool IsSalesItemSelected
        {
            get { return _isSalesItemSelected; }
            set
            {
                _isSalesItemSelected = value;
                RaisePropertyChanged("IsSalesItemSelected");
            }
        }

        public int Quantity
        {
            get { return _quantity; }
            set
            {
                _quantity = value;
                RaisePropertyChanged("Quantity");
            }
        }

        public OnlineAdverb SelectedAdverb
        {
            get { return _selecteAdverb; }
            set
            {
                _selecteAdverb = value;
                RaisePropertyChanged("SelectedAdverb");
            }
        }

        /// <summary>
        /// Setting a non-null item rebuilds ItemToCustomizeChildItems from its child lines in
        /// order-item-number order; setting null leaves the previous child list in place.
        /// </summary>
        public OpenOrderItem ItemToCustomize
        {
            get { return _itemToCustomize; }
            set
            {
                _itemToCustomize = value;
                RaisePropertyChanged("ItemToCustomize");

                if (_itemToCustomize != null)
                    ItemToCustomizeChildItems = _itemToCustomize.ChildItems().OrderBy(q => q.nlOrderItemNumber).ToObservableCollection();
            }
        }

        public ObservableCollection<OpenOrderItem> ItemToCustomizeChildItems
        {
            get { return _itemToCustomizeChildItems; }
            set
            {
                _itemToCustomizeChildItems = value;
                RaisePropertyChanged("ItemToCustomizeChildItems");
            }
        }
        
        /// <summary>
        /// Delete and Customise depend on having a selected line, so both commands are re-evaluated
        /// on every change.
        /// </summary>
        public OpenOrderItem SelectedGridItem
        {
            get { return _selectedGridItem; }
            set
            {
                _selectedGridItem = value;
                RaisePropertyChanged("SelectedGridItem");
                DeleteSelectedItemCmd.RaiseCanExecuteChanged();
                CustomizeItemCmd.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// A new sales item clears any typed instructions and asks the view to focus the quantity
        /// box; Add is re-evaluated because it needs a non-menu selection.
        /// </summary>
        public WebSalesMenuItem SelectedSalesItem
        {
            get { return _selectedSalesItem; }
            set
            {
                _selectedSalesItem = value;
                Instuctions = "";
                if (SetFocusBackToQuantity != null)
                    SetFocusBackToQuantity(this, null);
                RaisePropertyChanged("SelectedSalesItem");
                AddItemCmd.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Changing menu drops the order-grid selection, which in turn disables Delete and
        /// Customise.
        /// </summary>
        public WebSalesMenu SelectedMenu
        {
            get
            {
                return _selectedMenu;
            }
            set
            {
                _selectedMenu = value;
                SelectedGridItem = null;
                RaisePropertyChanged("SelectedMenu");
            }
        }

        /// <summary>
        /// Whatever order the caller supplies, the stored list ends up in nlOrder order, and when
        /// no modifier is flagged as default the first one by nlOrder is flagged, changing that
        /// item.
        /// </summary>
        public ObservableCollection<OnlineProductModifier> SelectedItemProductModifiers
        {
            get { return _selectedItemProductModifiers; }
            set
            {
                if (value == null)
                    _selectedItemProductModifiers = value;
                else
                {
                    // Example: modifiers with nlOrder 3, 1 and 2 and none flagged become 1, 2, 3
                    // and the one with nlOrder 1 gets lDefaultProduct set, so the callers' default
                    // lookup that follows always finds a default for a non-empty list.
                    _selectedItemProductModifiers = value.OrderBy(q => q.nlOrder).ToObservableCollection();

                    //Select the default modifier
                    if (_selectedItemProductModifiers.Count > 0)
                    {
                        OnlineProductModifier def =
                            _selectedItemProductModifiers.Where(q => q.lDefaultProduct).FirstOrDefault();
                        if (def == null)
                            _selectedItemProductModifiers.FirstOrDefault().lDefaultProduct = true;
                    }
                }
                RaisePropertyChanged("SelectedItemProductModifiers");
            }
        }

        public ObservableCollection<OnlineWebSalesItemModifyingItem> SelectedModifyingItems
        {
            get { return _selectedModifyingItems; }
            set
            {
                _selectedModifyingItems = value;
                RaisePropertyChanged("SelectedModifyingItems");
            }
        }

        public ObservableCollection<ModifyingGroup> CurrentModifyingGroups
        {
            get { return _currentModifyingGroups; }
            set
            {
                _currentModifyingGroups = value;
                RaisePropertyChanged("CurrentModifyingGroups");
            }
        }

        public ObservableCollection<WebSalesMenu> Menus
        {
            get
            {
                return _menus;
            }
            set
            {
                _menus = value;
                RaisePropertyChanged("Menus");
            }
        }

        public ObservableCollection<WebSalesMenuItem> MenuItems
        {
            get
            {
                return _menuItems;
            }
            set
            {
                _menuItems = value;
                RaisePropertyChanged("MenuItems");
            }
        }

        /// <summary>
        /// Replacing an existing order first clears the data service's order objects, also when the
        /// same order is assigned again; Checkout and Clear are re-evaluated because they need an
        /// order with lines.
        /// </summary>
        public OpenOrder CurrentOrder
        {
            get
            {
                return _currentOrder;
            }
            set
            {
                if (_currentOrder != null)
                    DataService.ClearOrderDataObjects();

                _currentOrder = value;
                RaisePropertyChanged("CurrentOrder");
                CheckOutCmd.RaiseCanExecuteChanged();
                ClearOrderCmd.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Each assignment also broadcasts ChangeOrderStatus with the new value.
        /// </summary>
        public OrderStatus CurrentStatus
        {
            get
            {
                return _currentStatus;
            }
            set
            {
                _currentStatus = value;
                RaisePropertyChanged("CurrentStatus");
                AppMessages.ChangeOrderStatus.Send(CurrentStatus);
            }
        }

        public int SelectedModifier
        {
            get
            {
                return _selectedModifier;
            }
            set
            {
                _selectedModifier = value;
                
                RaisePropertyChanged("SelectedModifier");
            }
        }

        public OpenOrderItem CurrentPackageHeaderItem
        {
            get
            {
                return _currentPackageHeaderItem;
            }
            set
            {
                _currentPackageHeaderItem = value;
                RaisePropertyChanged("CurrentPackageHeaderItem");
            }

        }
        public ObservableCollection<OnlineBaseSalesItemGroup> SelectedBaseItemGroups
        {
            get
            { return _selectedBaseItemGroups; }
            set
            {
                _selectedBaseItemGroups = value;
                RaisePropertyChanged("SelectedBaseItemGroups");
            }
        }

        
        #endregion Public Properties

        #region Methods

        /// <summary>
        /// CanButtonExecute reads DataService.IsBusy, so every change of the service's busy state
        /// must re-evaluate the commands.
        /// </summary>
        private void DataService_OnIsBusy(object sender, IsBusyEventArgs e)
        {
            CheckButtonExecution();
        }

        /// <summary>
        /// Scrolls to the order line with the highest SortCode after a package is finished;
        /// CurrentOrder must be non-null here.
        /// </summary>
        private void PackageCompleted(bool completed)
        {
            if (ScrollToBottom != null) ScrollToBottom(CurrentOrder.OpenOrderItems.OrderByDescending(q => q.SortCode).FirstOrDefault(), null);
        }

        /// <summary>
        /// Builds a request for the combo's PLU as a plain sales item using the current quantity
        /// and instructions; the order number, outlet and trading date are left for AddItem to fill
        /// in, and AddOrderItem creates an order first if there is none.
        /// </summary>
        private void AddComboItem(WebSalesMenuItemCombo combo)
        {
            IsBusy = true;

            NewOrderItemInfo OrderItemInfo = new NewOrderItemInfo()
            {
                ItemType = (int)MenuItemType.SalesItem,
                ItemCode = combo.nlPLUCode,
                Quantity = Quantity,
                ParentItemCode = 0,
                ProductModifierCode = 0,
                AdverbCode = 0,
                AssociatedGroupCode = 0,
                ContributePrice = false,
                Instructions = Instuctions,
                OrderItemNumber = 0,
                BaseItemMask = "",
                ModifierMask = ""
            };
            AddOrderItem(OrderItemInfo);
        }

        /// <summary>
        /// A null menu means step back one level: the last menu in the history is removed and
        /// shown, so MenuHistory must not be empty. Example: history A, B, C with D showing becomes
        /// A, B with C showing. A given menu trims the history after it and shows it, keeping the
        /// remaining trail because ClearHistory is false.
        /// </summary>
        private void SelectedBreadCrumbMenu(WebSalesMenu menu)
        {
            if (menu == null)
            {
                WebSalesMenu lastone = MenuHistory.Last();
                MenuHistory.Remove(lastone);
                SetSelectedMenu(lastone, false);
            }
            else
            {
                MenuHistory.RemoveAllItemsAfter(menu);
                SetSelectedMenu(menu, false);
            }
        }

        /// <summary>
        /// Skipped in the designer, where the commands were never created and would be null.
        /// </summary>
        private void CheckButtonExecution()
        {
            if (!DesignerProperties.IsInDesignTool)
            {
                AddItemCmd.RaiseCanExecuteChanged();
                ClearOrderCmd.RaiseCanExecuteChanged();
                DeleteSelectedItemCmd.RaiseCanExecuteChanged();
                CustomizeItemCmd.RaiseCanExecuteChanged();
                AddModifyingItemCmd.RaiseCanExecuteChanged();
                CheckOutCmd.RaiseCanExecuteChanged();
                SelectedMenuCmd.RaiseCanExecuteChanged();
                SelectedSalesItemCmd.RaiseCanExecuteChanged();
                DeleteOpenOrderItemCmd.RaiseCanExecuteChanged();
                AddComboItemCmd.RaiseCanExecuteChanged();
                SelectedBreadCrumbMenuCmd.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Called when the server reports the order is no longer open: shows the receipt for that
        /// order with no payment info and drops it, so CurrentOrder must be non-null on entry.
        /// </summary>
        private void OrderIsClosed()
        {
            AppMessages.ShowReceipt.Send(new ReceiptMessage
            {
                OrderNumber = CurrentOrder.nlOrderNumber,
                OutletCode = CurrentOrder.nlOutletCode,
                TradingDate = CurrentOrder.dTradingDate,
                Info = ""
            });
            CurrentOrder = null;

        }

        /// <summary>
        /// Accepts a favourite or a closed order; any other type does nothing. An existing order,
        /// even an empty one, triggers a confirm; declining leaves everything unchanged, accepting
        /// deletes it on the server before the re-order starts.
        /// </summary>
        private void ReOrder(object order)
        {
            //Check if user has an open order, if so we need to ask them if they wish to continue
            if (CurrentOrder != null)
            {
                dialog.ShowDialog(language.Get("ReOrderingDialogCaption"), language.Get("ReOrderDeleteCurrentOrderMessage"), true, r =>
                {
                    if (r)
                    {
                        DataService.DeleteOpenOrder(CurrentOrder, true, deleteCallBack =>
                            {
                                CurrentOrder = null;
                                if (order is OnlineFavorite)
                                {
                                    ReOrderFavorite(order as OnlineFavorite);
                                }
                                if (order is ClosedOrder)
                                {
                                    ReOrderClosedOrder(order as ClosedOrder);
                                }
                            });
                    }
                });
                
            }
            else
            {
                if (order is OnlineFavorite)
                    ReOrderFavorite(order as OnlineFavorite);
                if (order is ClosedOrder)
                    ReOrderClosedOrder(order as ClosedOrder);
            }
        }

        /// <summary>
        /// Pending local changes are submitted before the re-order call; the outlet is switched to
        /// the favourite's store first, and since CurrentOrder is null on every path into here, the
        /// setter applies it without a confirm.
        /// </summary>
        private void ReOrderFavorite(OnlineFavorite item)
        {
            IsReOrdering = true;
            DataService.SubmitChanges(r =>
            {
                //we want to use the store in this favourite, not the store that they are currently using
                CurrentSelectedOutlet = item.nlOutletCode;
                DataService.ReOrderFavorite(item.nlFavoriteCode, CurrentSelectedOutlet, OrderFunctions.GetUtcOffSet(DateTime.Now),
                    reOrderResult =>
                    {
                        IsReOrdering = false;
                        if (reOrderResult.HasError)
                        {
                            // The first validation error's message, else the error's own.
                            var validation = reOrderResult.ValiationErrors == null ? null : reOrderResult.ValiationErrors.FirstOrDefault();
                            string error = validation != null ? validation.ErrorMessage : reOrderResult.Error.Message;
                            dialog.ShowDialog(language.Get("ErrorCaption"), error, false, d =>
                            {
                                
                            });
                        }
                        else
                        {
                            CurrentOrder = reOrderResult.Results.FirstOrDefault();
                            RaisePropertyChanged("CurrentOrder");                            
                        }
                    });
            });
        }

        /// <summary>
        /// Unlike ReOrderFavorite, the outlet switch happens before the submit; the server gets the
        /// old order's keys and the target outlet, which here is that same outlet.
        /// </summary>
        private void ReOrderClosedOrder(ClosedOrder item)
        {
            //we want to use the store in this order, not the store that they are currently using
            CurrentSelectedOutlet = item.nlOutletCode;
            IsReOrdering = true;
            DataService.SubmitChanges(r =>
            {
                DataService.ReOrderClosedOrder(item.nlOrderNumber, item.nlOutletCode, item.dTradingDate, CurrentSelectedOutlet, OrderFunctions.GetUtcOffSet(DateTime.Now),
                reOrderResult =>
                {
                    IsReOrdering = false;
                    if (reOrderResult.HasError)
                    {

                        var validation = reOrderResult.ValiationErrors == null ? null : reOrderResult.ValiationErrors.FirstOrDefault();
                        string error = validation != null ? validation.ErrorMessage : reOrderResult.Error.Message;
                        dialog.ShowDialog("Error", error, false, d =>
                        {

                        });
                    }
                    else
                    {
                        CurrentOrder = reOrderResult.Results.FirstOrDefault();
                        RaisePropertyChanged("CurrentOrder");
                    }
                });
            });
        }

        /// <summary>
        /// Like CanButtonExecute, but also needs a selected sales item that is not a sub-menu link,
        /// because a menu-type item opens a menu and cannot be added to the order.
        /// </summary>
        private bool AddButtonCanButtonExecute()
        {
            if (IsBusy)
                return false;
            if (SelectedSalesItem == null)
                return false;
            if (SelectedSalesItem.nlItemType == (int)MenuItemType.Menu)
                return false;
            else
                if (DataService != null)
                {
                    if (DataService.IsBusy)
                        return false;
                    else
                        return true;
                }
                else
                {
                    return false;
                }
        }

        /// <summary>
        /// False while this view model is busy, while the data service is busy, or once Cleanup has
        /// set DataService to null.
        /// </summary>
        private bool CanButtonExecute()
        {
            if (IsBusy)
                return false;
            else
                if (DataService != null)
                {
                    if (DataService.IsBusy)
                        return false;
                    else
                        return true;
                }
                else
                {
                    return false;
                }
        }

        private void ShowPackageWindow(OrderPackageMessage message)
        {
            AppMessages.ShowPackageWindow.Send(message);
        }

        /// <summary>
        /// Marks only the chosen group as selected and clears the modifier state, then starts two
        /// independent loads whose callbacks can arrive in either order; SelectedProductGroupItems
        /// must be non-null.
        /// </summary>
        private void SetupProductGroupItem(OnlineWebProductGroup groupItem)
        {
            if (groupItem == null)
                return;
            SelectedProductGroupItem = groupItem;

            SelectedProductGroupItems.ForEach(q => q.IsSelected = false);
            SelectedProductGroupItem.IsSelected = true;

            SelectedItemProductModifiers = null;
            SelectedModifier = 0;
            SelectedModifyingItems = null;

            
            
            // The modifier code defaults to the flagged default, which the
            // SelectedItemProductModifiers setter guarantees for a non-empty list; for an empty
            // result it stays 0.
            DataService.LoadProductModifiersByProductGroup(CurrentSelectedOutlet, groupItem.nlWebProductCode, lo =>
            {
                //Sort the modifiers by modifier code and push them in to the list
                if (lo.HasError)
                {
                    dialog.ShowDialog(language.Get("ErrorCaption"), lo.Error.Message, false, r => { });
                }
                else
                {
                    SelectedItemProductModifiers = lo.Results.OrderBy(q => q.nlWebModifierCode).ToObservableCollection();

                    //Now default the modifier
                    var item = SelectedItemProductModifiers.Where(q => q.lDefaultProduct).FirstOrDefault();
                    if (item != null)
                        SelectedModifier = item.nlWebModifierCode;
                    else
                        SelectedModifier = 0;
                }
            });


            //Load the Modifying Items for this sales item (WebSalesItemModifyingItems)
            DataService.LoadSalesItemModifyingItems(groupItem.nlWebProductCode, (int)MenuItemType.Product, true, modifyingItemsResult =>
            {
                if (modifyingItemsResult.HasError)
                {
                    dialog.ShowDialog(language.Get("ErrorCaption"), modifyingItemsResult.Error.Message, false, result => { });
                }
                else
                {
                    // Keeps only web-displayed modifying items for this product code with the
                    // Product type, sorted by description descending, and starts each one
                    // unselected so no modifier is added unless the user ticks it.
                    SelectedModifyingItems = modifyingItemsResult.Results.Where(q => q.nlItemCode == groupItem.nlWebProductCode && q.nlItemType == (int)MenuItemType.Product && q.lWebMenuDisplay).OrderByDescending(q => q.FullDescription).ToObservableCollection();
                    if (SelectedModifyingItems != null)
                    {
                        foreach (var item in SelectedModifyingItems)
                            item.IsSelected = false;
                    }
                    if (SetFocusBackToQuantity != null)
                        SetFocusBackToQuantity(this, null);
                }
            });
        }

        /// <summary>
        /// Closes the customise panel by clearing the groups and the item being customised;
        /// ShowModifierScreen false also broadcasts the panel's closing.
        /// </summary>
        private void CustomizeContinuePressed()
        {
            CurrentModifyingGroups = null;
            ItemToCustomize = null;
            ShowModifierScreen = false;
        }

        /// <summary>
        /// The package window held IsBusy true from AddItem, so it is released first whatever the
        /// outcome.
        /// </summary>
        private void PackageWindowClosed(PackageWindowClosedMessage message)
        {
            // The order was kept busy while the package window was open.
            IsBusy = false;
            // On confirmation the package line is reloaded (its order item number is passed as
            // both bounds) and the view scrolls to the newest child of that header by SortCode.
            if (message.DialogResult)
            {
                //Refresh the item
                DataService.LoadOpenOrderItemPackageItem(CurrentOrder.nlOrderNumber,
                    CurrentOrder.nlOutletCode,
                    CurrentOrder.dTradingDate,
                    message.PackageItem.nlOrderItemNumber,
                    message.PackageItem.nlOrderItemNumber,
                    r =>
                    {
                        RaisePropertyChanged("CurrentOrder");
                        if (ScrollToBottom != null) ScrollToBottom(CurrentOrder.OpenOrderItems.Where(q=> q.nlParentOrderItemNumber == message.PackageItem.nlOrderItemNumber).OrderByDescending(q => q.SortCode).FirstOrDefault(), null);
                    });
            }
            else
            {
                //the package was cancelled so remove the header item (which will in turn remove the original sales item and the normal sales item)
                if (message.PackageItem != null)
                {
                    // A header already deleted elsewhere is not removed again; otherwise its child
                    // lines are removed before the header and the change is submitted.
                    if (message.PackageItem.EntityState != System.ServiceModel.DomainServices.Client.EntityState.Deleted)
                    {
                        message.PackageItem.ChildItems().ForEach(r => DataService.RemoveOpenOrderItem(r));
                        DataService.RemoveOpenOrderItem(message.PackageItem);
                        DataService.SubmitChanges(lo => RaisePropertyChanged("CurrentOrder"));
                    }
                    RaisePropertyChanged("CurrentOrder");
                    // Scrolls to the newest remaining line, which is null when the order is now
                    // empty.
                    if (ScrollToBottom != null) ScrollToBottom(CurrentOrder.OpenOrderItems.OrderByDescending(q => q.SortCode).FirstOrDefault(), null);
                }
            }
        }

        /// <summary>
        /// Clears locally held open orders, then asks the server for this user's saved order at
        /// this outlet from the start of today in UTC; CurrentUser must be non-null.
        /// </summary>
        private void LoadPreviousOrder()
        {
            DataService.ClearOpenOrders();
            DateTime dtStart = DateTime.UtcNow.Date;
            DataService.LoadPreviousOrder(CurrentUser.OnlineID, CurrentSelectedOutlet, dtStart, 
                (lo) =>
    			{
                    // The user is asked only when the first saved order has at least one line;
                    // otherwise nothing happens.
                    if (lo.Results.Count() > 0 && lo.Results.FirstOrDefault().OpenOrderItems.Count > 0)
    				{
                        string msg = language.Get("LoadSavedOrderMessage");
                        dialog.ShowDialog(language.Get("LoadSavedOrderCaption"), msg, true, r =>
                        {
                            if (r)
                            {
                                // The outlet is set before the order is assigned: with
                                // CurrentOrder still null the outlet setter applies the store
                                // without a confirm, whereas the reverse order would offer to
                                // discard the order just loaded.
                                if (lo.Results.FirstOrDefault() != null)
                                    CurrentSelectedOutlet = lo.Results.FirstOrDefault().nlOutletCode;
                                CurrentOrder = lo.Results.FirstOrDefault();
                                CalculateCurrentOrderStatus();
                                RaisePropertyChanged("CurrentOrder");
                            }
                            else
                            {
                                //they didn't want the order, so remove it all
                                DataService.DeleteAllOpenOrdersByUserId(CurrentUser.OnlineID, callBack => { DataService.ClearOrderDataObjects(); });
                            }
                        });                       
    				}
    			});
        }

        /// <summary>
        /// On logout with lines in the order the user confirms: yes deletes the order and then
        /// records the new user, no keeps the order and records the new user; both return early, so
        /// IsBusy is not cleared on that path.
        /// </summary>
        private void UserChanged(LoginChangedMessage message)
        {
            //Check if the user has logged out, if so then destory the current order
            if (!message.LoggedIn)
            {
                if (CurrentOrder != null && CurrentOrder.OpenOrderItems.Count > 0)
                {
                    dialog.ShowDialog(language.Get("LogoutCaption"), language.Get("DiscardOrderMessage"), true, r =>
                    {
                        if (r)
                        {
                            AppMessages.CloseReceiptMessage.Send(false);
                            DataService.DeleteOpenOrder(CurrentOrder, true, deleteCallback => 
                               {
                                   CurrentUser = message.User;
                                   CurrentOrder = null;
                               });
                        }
                        else
                        {
                            CurrentUser = message.User;
                        }

                    });
                    return;
                }
                else 
                {
                        // On logout with no lines the order is deleted without asking; the user
                        // and order are updated in the callback while the rest of the method
                        // carries on.
                        DataService.DeleteOpenOrder(CurrentOrder, true, deleteCallback => 
                               {
                                   CurrentUser = message.User;
                                   CurrentOrder = null;
                               });
                }
            }

            // The store from the login message is used only when the order has no lines and no
            // outlet has been chosen yet, so a login never moves a filled order to another store.
            bool useMessageStoreNumber = true;
            if (CurrentOrder != null && CurrentOrder.OpenOrderItems.Count > 0)
                useMessageStoreNumber = false;

            //Check if the store has not been selected, if so use what is selected in the user message (probably the same
            //as they were using before)
            if (useMessageStoreNumber && CurrentSelectedOutlet == 0)
                CurrentSelectedOutlet = message.SelectedStore;


            
            //Set the current user 
            CurrentUser = message.User;

            //Check if there is an order in place, if not, then get the last saved off one
            if ((CurrentOrder == null && message.User.OnlineID != null))
            {
                LoadPreviousOrder();
            }

            CalculateCurrentOrderStatus();
            IsBusy = false;
        }

        /// <summary>
        /// Logged in or not, the customer is at the Order step of the status bar.
        /// CurrentUser must be non-null.
        /// </summary>
        private void CalculateCurrentOrderStatus()
        {
            //Are they logged in ?
            if (!CurrentUser.IsAuthenticated)
            {
                CurrentStatus = OrderStatus.Order;
                return;
            }

            //Have they selected a store ?
            if (CurrentUser.IsAuthenticated)
                CurrentStatus = OrderStatus.Order;
        }

        private void ClearOrder()
        {
            dialog.ShowDialog(language.Get("ClearOrderCaption"), language.Get("ClearOrderMessage"), true, r =>
            {
                if (r)
                {
                    //this will close all package screens that are currently open and reset the package manager
                    //otherwise NPE's occur when an item is deleted from the order but the package screen is still open
                    AppMessages.CloseAllWindows.Send(true);

                    //if the customize screen is open, close it
                    CustomizeContinuePressed();

                    SelectedAdverb = null;
                    SelectedGridItem = null;
                    // Each pass removes the current first entry instead of iterating with foreach,
                    // because removing from OpenOrderItems while enumerating it would throw; the
                    // loop relies on the removal taking the entry out of the collection.
                    while (CurrentOrder.OpenOrderItems.FirstOrDefault() != null)
                    {
                        DataService.RemoveOpenOrderItem(CurrentOrder.OpenOrderItems.FirstOrDefault());
                    }
                    // Adjustment tracking entries such as discounts are cleared the same way, so
                    // no discount is left on an empty order.
                    while (CurrentOrder.OpenAdjustmentsTrackings.FirstOrDefault() != null)
                    {
                        DataService.RemoveOpenAdjustmentsTrackingItem(CurrentOrder.OpenAdjustmentsTrackings.FirstOrDefault());
                    }
                    SelectedGridItem = null;
                    // A single submit saves all removals; the view rebinds only after the server
                    // confirms.
                    DataService.SubmitChanges(lo => RaisePropertyChanged("CurrentOrder"));
                }
            });
        }

        /// <summary>
        /// IsBusy is set first and every early exit clears it in its dialog callback, so nothing
        /// else can run while checkout is being prepared or a dialog is open.
        /// </summary>
        private void CheckOut()
        {
            IsBusy = true;

            //if the customize screen is open, close it
            CustomizeContinuePressed();

            //Do a small bit of error checking - is the user logged in, if so a store will have been selected before they logged in
            if (!ConfigurationSettings.AppSettings["IsKiosk"].IsBool())
            {
                if (CurrentUser == null || !CurrentUser.IsAuthenticated)
                {
                    dialog.ShowDialog(language.Get("AuthenticationCaption"), language.Get("CheckoutNotLoggedInMessage"), false, r =>
                    {
                        IsBusy = false;
                        AppMessages.HighlightLogin.Send(true);
                    });
                    return;
                }

                if (CurrentSelectedOutlet == 0)
                {
                    dialog.ShowDialog(language.Get("StoreRequiredCaption"), language.Get("StoreRequiredMessage"), false, r =>
                    {
                        IsBusy = false;
                        AppMessages.HighlightStoreLocator.Send(true);
                    });
                    return;
                }
            }

            //Load the current header
            DataService.LoadOrder(CurrentOrder.nlOrderNumber, CurrentOrder.nlOutletCode, CurrentOrder.dTradingDate, true, headerCallback =>
            {
                //Set the web information
                CurrentOrder.tDeviceType = "web";
                // Only web orders are tied to the user's online id; kiosk orders are still marked
                // with the web device type.
                if (!ConfigurationSettings.AppSettings["IsKiosk"].IsBool())
                    CurrentOrder.nlOnlineID = CurrentUser.OnlineID;

                //if the order is detached, then add it to the context
                if (CurrentOrder.EntityState == System.ServiceModel.DomainServices.Client.EntityState.Detached)
                    DataService.AddOpenOrder(CurrentOrder);

                // Changes are submitted before totalling because TotalOrder receives only the
                // order's keys, not the entity, and then the view rebinds to the totals.
                DataService.SubmitChanges(saveChangesCallback =>
                    {
                        DataService.TotalOrder(CurrentOrder.nlOutletCode, CurrentOrder.nlOrderNumber, CurrentOrder.dTradingDate, totalOrderCallBack =>
                        {
                            RaisePropertyChanged("CurrentOrder");

                            if (!ConfigurationSettings.AppSettings["IsKiosk"].IsBool())
                            {
                                AppMessages.ShowCheckOutMessage.Send(new CheckOutMessage
                                    {
                                        CurrentOrder = CurrentOrder,
                                        CurrentUser = CurrentUser,
                                        SelectedOutletCode = CurrentSelectedOutlet
                                    });
                                IsBusy = false;
                            }
                            else
                            {
                                // Kiosk orders skip the checkout window: the order is sent on by
                                // the data service and the browser navigates to
                                // KioskOrderComplete.aspx with the order number, gross, tax, net
                                // and adjustment totals in the query string.
                                DataService.SendOrderToSolleVia(CurrentOrder.nlOrderNumber, CurrentOrder.nlOutletCode,
                                                                   CurrentOrder.dTradingDate,
                                                                   sendCallback =>
                                                                   {
                                                                                           //this is a kiosk, so navigate to the receipt screen

                                                                       string urlString = string.Format(
                                                                           "KioskOrderComplete.aspx?OrderNumber={0}&OrderTotal={1}&TaxTotal={2}&NetTotal={3}&Discount={4}",
                                                                           CurrentOrder.nlOrderNumber,
                                                                           CurrentOrder.ncGrossTotal,
                                                                           CurrentOrder.ncTotalTaxValue,
                                                                           CurrentOrder.ncNetTotal,
                                                                           CurrentOrder.ncTotalAdjustValue);
                                                                       HtmlPage.Window.Navigate(new Uri(urlString, UriKind.Relative));

                                                                       IsBusy = false;
                                                                   });
                            }
                        });
                    });
            });
        }

        /// <summary>
        /// A completed checkout shows the receipt with the payment info from the checkout window,
        /// then drops the order and its local data; an abandoned one sends the status back to Order
        /// and re-totals the order, with a second rebinding once the totals arrive.
        /// </summary>
        public void CheckOutWindowClosed(CheckoutClosedMessage result)
        {
            //Send the payment info to the next window
            string info = result.PaymentInformation;

            //Check if the window was closed down so we need to return to the ordering screen
            if (!result.CheckoutCompleted)
                AppMessages.ChangeOrderStatus.Send(OrderStatus.Order);

            if (result.CheckoutCompleted)
            {
                AppMessages.ShowReceipt.Send(new ReceiptMessage
                {
                    OrderNumber = CurrentOrder.nlOrderNumber,
                    OutletCode = CurrentOrder.nlOutletCode,
                    TradingDate = CurrentOrder.dTradingDate,
                    Info = info
                });

                CurrentOrder = null;
                DataService.ClearOrderDataObjects();
            }
            else
            {
                DataService.TotalOrder(CurrentOrder.nlOutletCode, CurrentOrder.nlOrderNumber, CurrentOrder.dTradingDate, r =>
                    {
                        RaisePropertyChanged("CurrentOrder");
                    });
                RaisePropertyChanged("CurrentOrder");
            }
        }

        /// <summary>
        /// Returns true for any non-zero outlet. Otherwise it shows a message worded by login state
        /// and returns false; after the dialog the store locator is highlighted, and the login too
        /// when the user is not authenticated.
        /// </summary>
        private bool IsStoreSelected()
        {
            if (CurrentSelectedOutlet != 0)
                return true;
            else
            {
                string msg = language.Get("OrderingNoAuthOrStoreMessage");
                if (CurrentUser != null && CurrentUser.IsAuthenticated)
                    msg = language.Get("OrderingNoStoreMessage");
                dialog.ShowDialog(language.Get("StoreRequiredCaption"), msg, false,
                                  r =>
                                      {
                                          AppMessages.HighlightStoreLocator.Send(true);
                                          if (CurrentUser == null || !CurrentUser.IsAuthenticated)
                                              AppMessages.HighlightLogin.Send(true);
                                      });
            }
            return false;
        }

        /// <summary>
        /// Adds the modifier as a child of ItemToCustomize with the parent's quantity and the
        /// selected product modifier code, so ItemToCustomize and CurrentOrder must be non-null;
        /// the customise panel's child list is rebuilt from the parent afterwards.
        /// </summary>
        private void AddModifingItem(OnlineModifyingItem modifyingItem)
        {
            IsBusy = true;

            DataService.NewOrderItem(new NewOrderItemInfo
            {
                OrderNumber = CurrentOrder.nlOrderNumber,
                OutletCode = CurrentOrder.nlOutletCode,
                TradingDate = CurrentOrder.dTradingDate,
                ItemType = modifyingItem.nlModifyingItemType,
                ItemCode = modifyingItem.nlModifyingItemCode,
                Quantity = int.Parse(ItemToCustomize.nsSalesQuantity.Value.ToString()),
                ParentItemCode = ItemToCustomize.nlOrderItemNumber,
                ProductModifierCode = SelectedModifier,
                AdverbCode = modifyingItem.nlModifyingCode,
                AssociatedGroupCode = 0,
                ContributePrice = false,
                Instructions = null,
                OrderItemNumber = 0
            }, io =>
            {
                OpenOrderItem orderedItem = io.Results.FirstOrDefault();
                RaisePropertyChanged("CurrentOrder");

                if (ItemToCustomize != null)
                    ItemToCustomizeChildItems = OrderFunctions.ToObservableCollection(ItemToCustomize.ChildItems().OrderBy(q => q.nlOrderItemNumber));


                if (ScrollToBottom != null) ScrollToBottom(orderedItem, null);
                // IsBusy is released before the not-found dialog, so the user can carry on while
                // it is shown.
                IsBusy = false;
                if (orderedItem == null)
                {
                    dialog.ShowDialog(language.Get("ModiierNotfoundCaption"), string.Format(language.Get("ModiierNotfoundMessage"), modifyingItem.tSalesDescription, modifyingItem.nlPLUCode), false, r => { });   
                }
            });
        }

        /// <summary>
        /// Same as AddModifingItem but the parent is the selected grid line, the child list is not
        /// rebuilt, and the view scrolls only when the item was found.
        /// </summary>
        private void AddOnlineWebSalesItemModifyingItem(OnlineWebSalesItemModifyingItem modifyingItem)
        {
            IsBusy = true;

            DataService.NewOrderItem(new NewOrderItemInfo
            {
                OrderNumber = CurrentOrder.nlOrderNumber,
                OutletCode = CurrentOrder.nlOutletCode,
                TradingDate = CurrentOrder.dTradingDate,
                ItemType = modifyingItem.nlModifyingItemType,
                ItemCode = modifyingItem.nlModifyingItemCode,
                Quantity = int.Parse(SelectedGridItem.nsSalesQuantity.Value.ToString()),
                ParentItemCode = SelectedGridItem.nlOrderItemNumber,
                ProductModifierCode = SelectedModifier,
                AdverbCode = modifyingItem.nlModifyingCode,
                AssociatedGroupCode = 0,
                ContributePrice = false,
                Instructions = null,
                OrderItemNumber = 0
            }, io =>
            {
                OpenOrderItem orderedItem = io.Results.FirstOrDefault();
                RaisePropertyChanged("CurrentOrder");
                IsBusy = false;
                if (orderedItem == null)
                {
                    dialog.ShowDialog(language.Get("ModiierNotfoundCaption"), string.Format(language.Get("WebSalesModifierNotFoundMessage"), modifyingItem.tSalesDescription, modifyingItem.nlModifyingItemType, modifyingItem.nlModifyingItemCode), false, r => { });
                }
                else 
                {
                    if (ScrollToBottom != null) ScrollToBottom(orderedItem, null);
                }
            });
        }

        /// <summary>
        /// Joins the build-item numbers of every selected item across all groups as four-digit,
        /// zero-padded values separated by dashes. Example: selected build items 12 and 305 give
        /// 0012-0305; with nothing selected the result is empty.
        /// </summary>
        private string GenerateMask(IEnumerable<OnlineBaseSalesItemGroup> groups)
        {
            string msg = "";
            foreach (var g in groups)
            {
                foreach (var i in g.OnlineBaseSalesItemGroupItems)
                {
                    if (i.IsSelected)
                        msg += string.Format("{0}-", i.nlBuildItem.ToString("0000"));
                }
            }
            msg = msg.TrimEnd(new char[] { '-' });
            return msg;
        }

        /// <summary>
        /// Checks the store before anything else and creates the order on demand, so the first item
        /// added creates the order for the chosen outlet; a failed create shows the error and adds
        /// nothing.
        /// </summary>
        private void AddOrderItem(NewOrderItemInfo itemToAdd = null)
        {
            IsBusy = true;
            if (!IsStoreSelected())
            {
                IsBusy = false;
                return;
            }

            if (CurrentOrder == null)
            {
                DataService.NewOrder(CurrentSelectedOutlet, OrderFunctions.GetUtcOffSet(DateTime.Now),
                    io =>
                    {
                        if (!io.HasError)
                        {
                            CurrentOrder = io.Results.FirstOrDefault();
                            AddItem(itemToAdd);
                        }
                        else
                            dialog.ShowDialog(language.Get("ErrorCaption"), io.Error.Message, false, r => { });
                        IsBusy = false;
                    });
            }
            else
            {
                AddItem(itemToAdd);
            }
        }

        /// <summary>
        /// Reads SelectedSalesItem unconditionally, so a sales item must be selected even when a
        /// prepared request is passed in. With no request, it builds one from the current
        /// selection, masks, quantity, modifier, adverb and instructions; with one, it only fills
        /// in the current order's keys.
        /// </summary>
        private void AddItem(NewOrderItemInfo itemToAdd = null)
        {
            IsBusy = true;


            int SalesItemCode = SelectedSalesItem.nlItemCode;
            int SalesItemType = SelectedSalesItem.nlItemType;
            string description = SelectedSalesItem.tSalesDescription;
            //First determine what we are actually adding
            //is it a base item ?
            string basemask = "";
            string modifierMask = "";
            if (itemToAdd == null)
            {

                // With a product group showing, the group's chosen product is ordered instead of
                // the menu item, as type Product.
                if (SelectMenuItemType == MenuItemType.ProductGroup)
                {
                    SalesItemCode = SelectedProductGroupItem.nlWebProductCode;
                    SalesItemType = (int)MenuItemType.Product;
                    description = SelectedProductGroupItem.tDescription;
                }

                // Base items carry a mask of the chosen build items plus a modifier mask; other
                // items get a modifier mask only once their modifying items have loaded, otherwise
                // it stays empty.
                if (SalesItemType == (int)MenuItemType.BaseItem)
                {
                    basemask = OrderFunctions.GenerateMask(SelectedBaseItemGroups);
                    if (!string.IsNullOrEmpty(OverrideModifierMask))
                        modifierMask = OverrideModifierMask;
                    else
                        modifierMask = OrderFunctions.GenerateBaseItemModifiersMask(SelectedBaseItemGroups);
                }
                else
                {
                    if (SelectedModifyingItems != null)
                    {
                        if (!string.IsNullOrEmpty(OverrideModifierMask))
                            modifierMask = OverrideModifierMask;
                        else
                            modifierMask = OrderFunctions.GenerateModifiersMask(SelectedModifyingItems.Where(r => r.IsSelected));
                    }
                }

                itemToAdd = new NewOrderItemInfo
                                     {
                                         OrderNumber = CurrentOrder.nlOrderNumber,
                                         OutletCode = CurrentOrder.nlOutletCode,
                                         TradingDate = CurrentOrder.dTradingDate,
                                         ItemType = SalesItemType,
                                         ItemCode = SalesItemCode,
                                         Quantity = Quantity,
                                         ParentItemCode = 0,
                                         ProductModifierCode = SelectedModifier,
                                         AdverbCode = SelectedAdverb == null ? 0 : SelectedAdverb.nlModifyingCode,
                                         AssociatedGroupCode = 0,
                                         ContributePrice = false,
                                         Instructions = Instuctions,
                                         OrderItemNumber = 0,
                                         BaseItemMask = basemask,
                                         ModifierMask =  modifierMask
                                     };
                                        
                                    
            }
            else
            {
                itemToAdd.OrderNumber = CurrentOrder.nlOrderNumber;
                itemToAdd.OutletCode = CurrentOrder.nlOutletCode;
                itemToAdd.TradingDate = CurrentOrder.dTradingDate;
            }


            DataService.NewOrderItem(itemToAdd, io =>
            {
                OpenOrderItem orderedItem = io.Results.FirstOrDefault();
                Instuctions = "";
                RaisePropertyChanged("CurrentOrder");
                // A null result means the server found nothing matching this type and code; base
                // items get their own message because their type and code are not meaningful to
                // the user.
                if (orderedItem == null)
                {
                    IsBusy = false;
                    //Cannot find the item being ordered, we dont have anything that matches the combination of Type & Code
                    if (SelectMenuItemType == MenuItemType.BaseItem)
                    {
                        dialog.ShowDialog(language.Get("SalesItemNotFoundCaption"), language.Get("BaseItemNotFoundMessage"), false, r => { });
                    }
                    else
                    {
                        dialog.ShowDialog(language.Get("SalesItemNotFoundCaption"), string.Format(language.Get("SalesItemNotFoundMessage"), description, itemToAdd.ItemType, itemToAdd.ItemCode), false, r => { });
                    }
                    IsBusy = false;
                }
                else
                {
                    // SelectedModifyingItems is null while its load is in flight or after it failed.
                    var wsi = SelectedModifyingItems == null ? null : SelectedModifyingItems.Where(r => r.IsSelected);

                    //We need to see if the item is a package item
                    if (orderedItem.lPackageHeader.Value)
                    {
                        IsBusy = true;
                        //First check if there is a previous one open, if not, then show it (after the customize screen has been closed)
                        int Count = OrderFunctions.ChildItems(orderedItem).Where(q => q.nlPackageGroup.Value != 0).Count();

                        //Check if all of the packages are complete, if so don't show the window
                        if (Count == orderedItem.nlNumberOfPackageGroups)
                        {
                            IsBusy = false;
                            SetSelectedGridItem(orderedItem);
                        }
                        else
                        {
                            //first close the customer screen, then we can show the package window
                            CurrentPackageHeaderItem = orderedItem;
                            OrderPackageMessage msg = new OrderPackageMessage()
                            {
                                CurrentOrder = CurrentOrder,
                                OutletCode = CurrentOrder.nlOutletCode,
                                PackageItem = CurrentPackageHeaderItem,
                                ParentQuantity = Quantity
                            };

                            //Check if there are any auto package items added (we will only need to pass in one as the rest will be packaged together)
                            var autoAddedItems = CurrentOrder.OpenOrderItems.Where(q=> q.nlParentOrderItemNumber == CurrentPackageHeaderItem.nlOrderItemNumber && q.lPackageHeader == false).ToList();
                            if (autoAddedItems != null && autoAddedItems.Count > 0)
                            {
                                AutoAddedPackageItemsMessage autoAddedMessage = new AutoAddedPackageItemsMessage(){ AutoAddedItems = autoAddedItems, PackageMessage = msg};
                                AppMessages.PackageAutoItemAddedMessage.Send(autoAddedMessage);
                                AppMessages.OrderPackage.Send(msg);
                            }
                            else
                            {
                                AppMessages.ShowPackageWindow.Send(msg);
                                AppMessages.OrderPackage.Send(msg);
                            }

                        }
                    }
                    else
                    {
                        IsBusy = false;
                        SetSelectedGridItem(orderedItem);
                    }

                    if (ScrollToBottom != null) ScrollToBottom(orderedItem, null);



                }
            });
            AddItemCmd.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Adds a loyalty reward as a plain sales item of quantity 1 with no instructions,
        /// modifiers or masks; CurrentOrder must be non-null, which ProcessLoyaltyOffers checks
        /// before offering anything.
        /// </summary>
        private void AddLoyaltyItem(int pluCode, string description)
        {
            IsBusy = true;

            int itemCode = pluCode;
            int itemType = (int)MenuItemType.SalesItem;
            DataService.NewOrderItem(new NewOrderItemInfo
            {
                OrderNumber = CurrentOrder.nlOrderNumber,
                OutletCode = CurrentOrder.nlOutletCode,
                TradingDate = CurrentOrder.dTradingDate,
                ItemType = itemType,
                ItemCode = itemCode,
                Quantity = 1,
                ParentItemCode = 0,
                ProductModifierCode = 0,
                AdverbCode = 0,
                AssociatedGroupCode = 0,
                ContributePrice = false,
                Instructions = "",
                OrderItemNumber = 0,
                BaseItemMask = ""
            }, io =>
            {
                OpenOrderItem orderedItem = io.Results.FirstOrDefault();
                Instuctions = "";
                RaisePropertyChanged("CurrentOrder");
                IsBusy = false;
                
                if (orderedItem == null)
                {
                    dialog.ShowDialog(language.Get("SalesItemNotFoundCaption"), string.Format(language.Get("SalesItemNotFoundMessage"), description, itemType, itemCode), false, r => { });
                    IsBusy = false;
                }
                else
                {
                    //We need to see if the item is a package item
                    if (orderedItem.lPackageHeader.Value)
                    {
                        CurrentPackageHeaderItem = orderedItem;
                        // Unlike AddItem, the package window is opened directly without an
                        // OrderPackage message and with the selected outlet rather than the
                        // order's outlet, and IsBusy is released straight away.
                        ShowPackageWindow(new OrderPackageMessage
                        {
                            CurrentOrder = CurrentOrder,
                            PackageItem = CurrentPackageHeaderItem,
                            OutletCode = CurrentSelectedOutlet,
                            ParentQuantity = Quantity,
                            Modifiers = null
                        });
                    }
                    else
                    {
                        SetSelectedGridItem(orderedItem);
                    }
                    if (ScrollToBottom != null) ScrollToBottom(orderedItem, null);
                    IsBusy = false;
                }
            });
            AddItemCmd.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Splits the outlet's menus into top-level menus and sub-menus by lSubMenu, each in
        /// nlOrder order, then opens the first top-level menu, which clears the breadcrumb history
        /// and selects that menu's first item.
        /// </summary>
        private void LoadMenus()
        {
            if (!DesignerProperties.IsInDesignTool)
            {

                DataService.LoadMenus(CurrentSelectedOutlet, io =>
                    {
                        if (!io.HasError)
                        {
                            Menus = io.Results.Where(q => !q.lSubMenu).OrderBy(q => q.nlOrder).ToObservableCollection();
                            SubMenus = io.Results.Where(q => q.lSubMenu).OrderBy(q => q.nlOrder).ToObservableCollection();                            
                            if (Menus.Count > 0)
                            {
                                Menus.FirstOrDefault().IsSelected = true;
                                SetSelectedMenu(Menus.FirstOrDefault());
                            }
                        }
                        else
                        {
                            dialog.ShowDialog("Error", io.Error.Message, false, result => { });
                        }
                    });
            }
        }

        /// <summary>
        /// Marks the selected line as the one being customised, loads modifying items for its sales
        /// item and outlet, and opens the customise panel only when at least one applies; otherwise
        /// the user is told the item cannot be modified.
        /// </summary>
        private void LoadModifyingItems(int SalesItemCode)
        {
            ItemToCustomize = SelectedGridItem;

            //Load all of the sales modifiers for this sales item
            DataService.LoadModifyingItems(SelectedGridItem.nlSalesItem.Value, CurrentSelectedOutlet, lo =>
            {
                if (lo.HasError)
                {
                    dialog.ShowDialog("Error", lo.Error.Message, false, r => { });
                    return;
                }

                var result = lo.Results.Where(q => q.nlSalesItem == SelectedGridItem.nlSalesItem && q.nlOutletCode == CurrentSelectedOutlet);

                if (result.Count() == 0)
                {
                    dialog.ShowDialog("", language.Get("ItemCannotBeModifiedMessage"), false, r => { });
                    return;
                }

                //Get the distinct modifying codes
                ObservableCollection<ModifyingGroup> modifyingGroups = new ObservableCollection<ModifyingGroup>();
                // Groups items by modifying code in the order each code first appears, naming the
                // group after its first item. Example: items with codes 4, 7, 4 give group 4 with
                // two items, then group 7 with one.
                foreach (var item in result)
                {
                    ModifyingGroup group = modifyingGroups.Where(q => q.ModifyingCode == item.nlModifyingCode).FirstOrDefault();
                    if (group == null)
                    {
                        group = new ModifyingGroup();
                        group.ModifyingCode = item.nlModifyingCode;
                        group.Description = item.tModifierDescription;
                        group.Items = new List<OnlineModifyingItem>();
                        modifyingGroups.Add(group);
                    }
                    group.Items.Add(item);
                }

                CurrentModifyingGroups = modifyingGroups;
                ShowModifierScreen = true;
            });
        }

        /// <summary>
        /// A top-level choice clears the breadcrumbs; sub-menu and breadcrumb navigation pass false
        /// to keep them.
        /// </summary>
        private void SetSelectedMenu(object parameter, bool ClearHistory = true)
        {
            if (parameter == null)
                return;

            if (ClearHistory)
                MenuHistory.Clear();

            SelectedMenu = parameter as WebSalesMenu;


            // Selects the lowest-position item. A menu with no items selects none.
            var salesItem = SelectedMenu.WebSalesMenuItems.OrderBy(q => q.nlPosition).FirstOrDefault();
            // The lowest-position item is selected, but if it is itself a sub-menu link the
            // selection is cleared instead, so opening a menu never descends into a sub-menu by
            // itself.
            SetSelectedSalesItem(salesItem, salesItem != null && salesItem.nlItemType == (int)MenuItemType.Menu ? true : false);

            if (ResetMenuItemScroll != null)
                ResetMenuItemScroll(this, null);

            // Only top-level menus carry the highlight; when a sub-menu is shown, none of them
            // matches and every top-level entry is unhighlighted.
            foreach (WebSalesMenu menu in Menus)
            {
                if (menu.Equals(parameter))
                    menu.IsSelected = true;
                else
                    menu.IsSelected = false;
            }
            IsBusy = false;
        }

        /// <summary>
        /// Runs only in kiosk mode, with an order, until all offers are answered. When no offers
        /// are held it loads them and calls itself again; with offers it presents the first one
        /// and, after either answer, removes it and calls itself for the next.
        /// </summary>
        private void ProcessLoyaltyOffers()
        {
            if (!ConfigurationSettings.AppSettings["IsKiosk"].IsBool())
                return; //don't do this on the web yet.

            if (CurrentOrder == null)
                return;
            if (IsOffersProcessed)
                return;

            if (Offers == null || Offers.Count == 0)
            {
                // An error or an empty result leaves IsOffersProcessed false, so a later call
                // loads the offers again.
                DataService.LoadLoyaltyOffers(CurrentOrder.nlOrderNumber, CurrentOrder.nlOutletCode, CurrentOrder.dTradingDate, r =>
                    {
                        if (r.HasError)
                            return;

                        Offers = r.Results.ToObservableCollection();
                        if (Offers != null && Offers.Count > 0)
                            ProcessLoyaltyOffers();
                    });

            }
            else
            {
                //Get the first item in the list
                LoyaltyOffer currentOffer = Offers.FirstOrDefault();
                if (currentOffer != null)
                {
                    string msg = "You have earned the following Loyalty Offer.\r\n\r\n{0}\r\n\r\nDo you wish to add this item to your order?";
                    msg = string.Format(msg, currentOffer.ShortDescription);
                    // Example: with two offers the user sees two dialogs one after another; after
                    // the second answer the list is empty and IsOffersProcessed becomes true. Each
                    // next call starts from a dialog callback, so the stack does not grow.
                    dialog.ShowDialog("Loyalty Offer", msg, true, d =>
                    {
                        if (d)
                        {
                            AddLoyaltyItem(currentOffer.ItemReference, currentOffer.ShortDescription);
                            Offers.Remove(currentOffer);
                            if (Offers.Count == 0)
                                IsOffersProcessed = true;
                            ProcessLoyaltyOffers();
                        }
                        else
                        {
                            Offers.Remove(currentOffer);
                            if (Offers.Count == 0)
                                IsOffersProcessed = true;
                            ProcessLoyaltyOffers();
                        }
                    });
                }
            }
        }

        /// <summary>
        /// A null item does nothing. DoNotAutoSelect clears the selection instead of choosing the
        /// item. Picking the item already selected only refocuses the quantity box, so its loaded
        /// modifiers and quantity are kept.
        /// </summary>
        private void SetSelectedSalesItem(WebSalesMenuItem selectedItem, bool DoNotAutoSelect = false)
        {
            if (selectedItem == null)
                return;
            if (DoNotAutoSelect)
            {
                SelectedSalesItem = null;
                return;
            }
            else
                if (SelectedSalesItem == selectedItem)
            {
                if (SetFocusBackToQuantity != null)
                    SetFocusBackToQuantity(this, null);
            }
            
            else
            {
                SelectMenuItemType = MenuItemType.SalesItem;


                // Offers are checked on each new item choice, which in kiosk mode is where loyalty
                // rewards are first presented.
                ProcessLoyaltyOffers();
                SelectedBaseItemGroups = null;
                SelectedProductGroupItem = null;
                SelectedProductGroupItems = null;
                SelectedItemProductModifiers = null;
                SelectedModifyingItems = null;
                SelectedSalesItem = selectedItem;           
                SelectedModifier = 0;
                Quantity = 1;

                //If this is a sub menu display it now
                switch (SelectedSalesItem.nlItemType)
                {
                    case (int)MenuItemType.Menu:
                        SelectMenuItemType = MenuItemType.Menu;
                        // A sub-menu link opens the sub-menu whose code matches the item's code,
                        // pushing the current menu onto the breadcrumb history unless that menu is
                        // already showing.
                        WebSalesMenu menu = SubMenus.Where(q => q.nlMenuCode == selectedItem.nlItemCode).FirstOrDefault();
                        if (menu != SelectedMenu)
                        {
                            MenuHistory.Add(SelectedMenu);
                            SetSelectedMenu(menu, false);
                        }
                        break;
                    case (int)MenuItemType.Product:
                        SelectMenuItemType = MenuItemType.Product;
                        //If this is a product load any product modifiers
                        DataService.LoadProductModifiers(selectedItem.nlItemCode, CurrentSelectedOutlet, lo =>
                        {
                            if (lo.HasError)
                            {
                                dialog.ShowDialog(language.Get("ErrorCaption"), lo.Error.Message, false, result => { });
                            }
                            else
                            {
                                // Only web-displayed product modifiers are kept; the default one
                                // becomes SelectedModifier. IsBusy is cleared only on success.
                                SelectedItemProductModifiers = lo.Results.Where(q => q.lWebMenuDisplay).OrderBy(q => q.nlWebModifierCode).ToObservableCollection();
                                //Now default the modifier
                                var item = SelectedItemProductModifiers.Where(q => q.lDefaultProduct).FirstOrDefault();
                                if (item != null)
                                    SelectedModifier = item.nlWebModifierCode;
                                IsBusy = false;
                            }
                        });
                        break;
                    case (int)MenuItemType.ProductGroup:
                        SelectMenuItemType = MenuItemType.ProductGroup;
                        //Get the product groups and first product group child items
                        DataService.LoadProductGroup(selectedItem.nlItemCode, CurrentSelectedOutlet, lo =>
                            {
                                // Product groups start unselected; the first one is then set up,
                                // which selects it and loads its modifiers.
                                SelectedProductGroupItems = lo.Results.ToObservableCollection();
                                SelectedProductGroupItems.ForEach(q => q.IsSelected = false);
                                
                                if (SelectedProductGroupItems != null)
                                    SetupProductGroupItem(SelectedProductGroupItems.FirstOrDefault());
                            });
                        break;

                    case (int)MenuItemType.BaseItem:
                        
                        SelectMenuItemType = MenuItemType.BaseItem;
                        DataService.LoadBaseItemGroup(selectedItem.nlItemCode, lo =>
                             {
                                 foreach (var group in lo.Results)
                                 {
                                     // In single-selection groups the first build item is
                                     // preselected, so every such group contributes to the base
                                     // mask even if the user changes nothing.
                                     if (group.lSingleSelection)
                                         group.OnlineBaseSalesItemGroupItems.FirstOrDefault().IsSelected = true;
                                 }
                                 SelectedBaseItemGroups = lo.Results.ToObservableCollection();
                             });
                        break;

                    default:
                        // A plain sales item has no product modifiers; the list was set to null
                        // above, so nothing is cleared here.
                        SelectMenuItemType = MenuItemType.SalesItem;
                        if (SelectedItemProductModifiers != null)
                            SelectedItemProductModifiers.Clear();
                        break;

                }

                // Opening a sub-menu above can replace or clear SelectedSalesItem, so it is
                // checked again; the callback filters on SelectedSalesItem as it is when the
                // results arrive.
                if (SelectedSalesItem != null)
                {
                    //Load the Modifying Items for this sales item (WebSalesItemModifyingItems)
                    DataService.LoadSalesItemModifyingItems(SelectedSalesItem.nlItemCode, SelectedSalesItem.nlItemType, true, modifyingItemsResult =>
                    {
                        if (modifyingItemsResult.HasError)
                        {
                            dialog.ShowDialog(language.Get("ErrorCaption"), modifyingItemsResult.Error.Message, false, result => { });
                        }
                        else
                        {
                            SelectedModifyingItems = modifyingItemsResult.Results.Where(q => q.nlItemCode == SelectedSalesItem.nlItemCode && q.nlItemType == SelectedSalesItem.nlItemType && q.lWebMenuDisplay).OrderByDescending(q => q.FullDescription).ToObservableCollection();
                            if (SelectedModifyingItems != null)
                            {
                                foreach (var item in SelectedModifyingItems)
                                    item.IsSelected = false;
                            }
                        }
                    });
                }
            }
        }

        /// <summary>
        /// Does nothing without a store locator service; a result of 0 leaves the outlet unchanged,
        /// any other result goes through the CurrentSelectedOutlet setter.
        /// </summary>
        private void ShowStoreLocator()
        {
            if (storeLocatorService != null)
            {
                storeLocatorService.ShowDialog(new ShowStoreLocatorMessage() { LevelCode = 0, Normal = true, SearchBySelectedAddress = false }, result =>
                {
                    if (result != 0)
                        CurrentSelectedOutlet = result;
                });
            }
        }

        /// <summary>
        /// The selection is cleared first, so null arguments or an empty selection leave no grid
        /// line selected.
        /// </summary>
        private void GridSelectionChanged(SelectionChangedEventArgs e)
        {
            SelectedGridItem = null;
            if (e == null) 
                return;
            
            IsItemSelected = false;
            IsSalesItemSelected = false;

            if (e.AddedItems.Count > 0)
            {
                IsItemSelected = true;
                OpenOrderItem item = (OpenOrderItem)e.AddedItems[0];
                // Lines with adverb number 0 count as sales items; other lines are treated as
                // modifiers of a sales item.
                if (item.nlAdverbNumber == 0)
                    IsSalesItemSelected = true;

                SelectedGridItem = item;

                //Now if we are modifying this item and the item changed, cancel the modify option
                if (ShowModifierScreen)
                {
                    // Selecting a different line while customising closes the customise panel, so
                    // modifiers are never added to a line other than the one shown.
                    if (SelectedGridItem != null && SelectedGridItem != ItemToCustomize)
                    {
                        ItemToCustomize = null;
                        ShowModifierScreen = false;
                    }
                }
            }
        }

        private void SetSelectedGridItem(OpenOrderItem item)
        {
            SelectedGridItem = item;
        }

        /// <summary>
        /// Deleting a line removes all web promotional adjustments on the order, so the user is
        /// asked first; declining deletes nothing. Without such adjustments the delete goes
        /// straight to the confirm in ProcessDeleteItem.
        /// </summary>
        private void DeleteSelecteditem()
        {
            //get all of the discounts
            var discounts =
                CurrentOrder.OpenAdjustmentsTrackings.Where(q => q.nlWebPromotionalCode != 0).ToList();
            if (discounts.Count > 0)
            {
                string msg = language.Get("DeleteItemPromotionalMessage");
                dialog.ShowDialog(language.Get("InformationCaption"), msg, true, r =>
                {
                    if (r)
                    {
                        discounts.ForEach(q => DataService.RemoveOpenAdjustmentsTrackingItem(q));
                        DataService.SubmitChanges(saveChangesCallback =>
                        {
                            DataService.TotalOrder(CurrentOrder.nlOutletCode, CurrentOrder.nlOrderNumber, CurrentOrder.dTradingDate,
                                                   totalOrderCallBack =>
                                                   {
                                                       RaisePropertyChanged("CurrentOrder");

                                                       // After re-totalling, the selection is looked up
                                                       // again by order item number in the refreshed lines,
                                                       // so the delete acts on the entity now in the order;
                                                       // when no line matches the selection becomes null
                                                       // and ProcessDeleteItem returns.
                                                       SelectedGridItem =
                                                           CurrentOrder.OpenOrderItems.FirstOrDefault(
                                                               q => q.nlOrderItemNumber == SelectedGridItem.nlOrderItemNumber);
                                                       ProcessDeleteItem();
                                                   });
                        });
                    }
                });
            }
            else
            {
                ProcessDeleteItem();
            }
        }

        /// <summary>
        /// Works on the selected line captured now, so a selection change during the confirm dialog
        /// does not change what is deleted. The line's children are removed with it, and the
        /// customise panel is closed unless false is passed.
        /// </summary>
        private void ProcessDeleteItem(bool CloseCustomizeScreen = true)
        {
            //First of all check if the item being removed is the item being customized, if so close that window
            OpenOrderItem item = SelectedGridItem;
            OpenOrderItem parentItem = null;
            int associatedGroup = 0;
            if (item == null)
                return;

            dialog.ShowDialog(language.Get("DeleteItemCaption"), string.Format(language.Get("DeleteItemMessage"), item.tCellDescription), true, r =>
            {
                if (r)
                {
                    if (CloseCustomizeScreen)
                        CustomizeContinuePressed();

                    // A child line records its parent and package group before removal, since both
                    // are needed for the package message below.
                    if (item.nlParentOrderItemNumber != 0)
                    {
                        parentItem = item.ParentItem();
                        associatedGroup = item.nlPackageGroup.Value;
                    }
                    item.ChildItems().ForEach(i => DataService.RemoveOpenOrderItem(i));
                    DataService.RemoveOpenOrderItem(item);
                    if (ItemToCustomizeChildItems != null && ItemToCustomizeChildItems.Contains(item))
                        ItemToCustomizeChildItems.Remove(item);

                    if (parentItem != null)
                    {
                        if (parentItem.IsPackageItem())
                        {
                            // When the removed line belonged to a package, the package logic is
                            // told which group was emptied and the package's quantity, so that
                            // group can be filled again.
                            AppMessages.PackageItemDeleted.Send(new PackageItemDeletedMessage()
                            {
                                OutletCode = CurrentOrder.nlOutletCode,
                                PackageItem = parentItem,
                                VoidedAssociatedGroup = associatedGroup,
                                VoidedQuantity = int.Parse(parentItem.nsSalesQuantity.Value.ToString())
                            });
                        }
                    }
                    
                    // All removals are saved in one submit, and the view rebinds once it
                    // completes.
                    DataService.SubmitChanges(lo => RaisePropertyChanged("CurrentOrder"));
                }
            });
        }

        #endregion Methods

        #region Overrides
        /// <summary>
        /// Drops the data service reference, its busy handler and all messenger registrations, so
        /// this view model stops receiving app messages.
        /// </summary>
        public override void Cleanup()
        {
            if (DataService != null)
                DataService.OnIsBusy -= DataService_OnIsBusy;
            DataService = null;
            Messenger.Default.Unregister(this);
            base.Cleanup();
        }

        #endregion  Overrides
    }
}
