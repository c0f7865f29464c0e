#region

using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using Online.SolleVia.Data.Web;

#endregion

namespace OnlineOrdering.ViewModels
{
    /// <summary>
    /// Builds the package whose header line the ordering window has just added. The package's
    /// groups are walked in sequence and each offers its items; a pick becomes a child line of the
    /// header. A group is done when its maximum is reached, and no later group may start while an
    /// earlier one lacks its minimum. Auto-ordered items came with the header, so they need no pick.
    /// </summary>
    public class PackageViewModel : BaseViewModel
    {
        #region Private Fields

        private readonly IDialogService dialog;
        // The request being built; null while no package is open, which disables the commands.
        private OrderPackageMessage _package;
        private List<OnlinePackageGroup> _groups = new List<OnlinePackageGroup>();
        private List<PackageProductGroup> _productGroups = new List<PackageProductGroup>();
        private int _currentGroup;
        private bool _isBusy;
        private GridLength _leftColumnWidth;
        private ObservableCollection<object> _layout;
        private Visibility _showRightPanel = Visibility.Collapsed;
        private Visibility _showOptionCompletePanel = Visibility.Collapsed;
        private Visibility _showOptionSelectionPanel = Visibility.Collapsed;
        private string _optionDescription;
        private string _packageTitle;
        private ObservableCollection<OnlinePackageItem> _optionItems;

        #endregion Private Fields

        #region Commands

        /// <summary>
        /// Takes a layout or option item: a PackageProductGroup moves on to its group, an
        /// OnlinePackageItem is picked, a PackageGroupBackButton goes back.
        /// </summary>
        public RelayCommand<object> ItemSelectedCmd { get; set; }
        public RelayCommand BackCmd { get; set; }
        public RelayCommand<OnlinePackageItem> AddCmd { get; set; }

        #endregion Commands

        public PackageViewModel()
        {
            // The right panel takes the right half, as the layout's two item columns do.
            LeftColumnWidth = new GridLength(1, GridUnitType.Star);

            if (!DesignerProperties.IsInDesignTool)
            {
                dialog = ViewModelLocator.DialogService;
                DataService = ViewModelLocator.DataSource;

                // The auto-added message carries the same request that OrderPackage sends next.
                AppMessages.OrderPackage.Register(this, (r) => StartPackage(r, 0));
                AppMessages.PackageAutoItemAddedMessage.Register(this, (r) => StartPackage(r.PackageMessage, 0));
                AppMessages.PackageItemDeleted.Register(this, PackageItemDeleted);
                AppMessages.CloseAllWindows.Register(this, (r) => Reset());

                ItemSelectedCmd = new RelayCommand<object>(ItemSelected, (r) => CanExecute());
                BackCmd = new RelayCommand(Back, CanExecute);
                AddCmd = new RelayCommand<OnlinePackageItem>(AddPackageItem, (r) => CanExecute());
            }
        }

        #region Public Properties

        public GridLength LeftColumnWidth
        {
            get { return _leftColumnWidth; }
            set
            {
                _leftColumnWidth = value;
                RaisePropertyChanged("LeftColumnWidth");
            }
        }

        /// <summary>
        /// The back tile (past the first group) and one PackageProductGroup for each group.
        /// </summary>
        public ObservableCollection<object> Layout
        {
            get { return _layout; }
            set
            {
                _layout = value;
                RaisePropertyChanged("Layout");
            }
        }

        public Visibility ShowRightPanel
        {
            get { return _showRightPanel; }
            set
            {
                _showRightPanel = value;
                RaisePropertyChanged("ShowRightPanel");
            }
        }

        public Visibility ShowOptionCompletePanel
        {
            get { return _showOptionCompletePanel; }
            set
            {
                _showOptionCompletePanel = value;
                RaisePropertyChanged("ShowOptionCompletePanel");
            }
        }

        public Visibility ShowOptionSelectionPanel
        {
            get { return _showOptionSelectionPanel; }
            set
            {
                _showOptionSelectionPanel = value;
                RaisePropertyChanged("ShowOptionSelectionPanel");
            }
        }

        /// <summary>
        /// The group being offered; once the package is complete, what was picked.
        /// </summary>
        public string optionDescription
        {
            get { return _optionDescription; }
            set
            {
                _optionDescription = value;
                RaisePropertyChanged("optionDescription");
            }
        }

        public string PackageTitle
        {
            get { return _packageTitle; }
            set
            {
                _packageTitle = value;
                RaisePropertyChanged("PackageTitle");
            }
        }

        /// <summary>
        /// The offered group's items that need a pick (auto-ordered ones are already in).
        /// </summary>
        public ObservableCollection<OnlinePackageItem> OptionItems
        {
            get { return _optionItems; }
            set
            {
                _optionItems = value;
                RaisePropertyChanged("OptionItems");
            }
        }

        #endregion Public Properties

        #region Methods

        private bool CanExecute()
        {
            return _package != null && !_isBusy;
        }

        private void SetBusy(bool busy)
        {
            _isBusy = busy;
            ItemSelectedCmd.RaiseCanExecuteChanged();
            BackCmd.RaiseCanExecuteChanged();
            AddCmd.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Loads the package's groups: only associatedGroup when one is given, else every group that
        /// has no line under the header yet.
        /// </summary>
        private void StartPackage(OrderPackageMessage message, int associatedGroup)
        {
            if (message == _package)
                return;

            _package = message;
            var filled = associatedGroup != 0 ? null : PackageLines().Select(q => q.nlPackageGroup.Value).Where(q => q != 0).Distinct().ToList();
            SetBusy(true);
            DataService.ClearPackageGroups();
            DataService.LoadPackageGroups(message.PackageItem.nlSalesItem.Value, associatedGroup, message.OutletCode, filled, lo =>
            {
                SetBusy(false);
                if (lo.HasError)
                {
                    dialog.ShowDialog(language.Get("ErrorCaption"), lo.Error.Message, false, r => { });
                    return;
                }
                _groups = lo.Results.OrderBy(g => g.niSequence).ToList();
                _productGroups = _groups.Select(g => new PackageProductGroup
                {
                    nlOrder = g.niSequence,
                    GroupDescription = g.tAssociatedGroupDescription,
                    Items = g.OnlinePackageItems.OrderBy(i => i.nlOrder).ToObservableCollection()
                }).ToList();
                PackageTitle = message.PackageItem.tCellDescription;
                OfferGroup(0);
            });
        }

        /// <summary>
        /// Deleting a pick from the order reopens its group, picked again at the header's quantity.
        /// </summary>
        private void PackageItemDeleted(PackageItemDeletedMessage message)
        {
            StartPackage(new OrderPackageMessage
            {
                CurrentOrder = message.PackageItem.OpenOrder,
                OutletCode = message.OutletCode,
                PackageItem = message.PackageItem,
                ParentQuantity = message.VoidedQuantity
            }, message.VoidedAssociatedGroup);
        }

        private IEnumerable<OpenOrderItem> PackageLines()
        {
            return _package.CurrentOrder.OpenOrderItems.Where(q => q.nlParentOrderItemNumber == _package.PackageItem.nlOrderItemNumber);
        }

        private int Picks(OnlinePackageGroup group)
        {
            return PackageLines().Count(q => q.nlPackageGroup == group.nlAssociatedGroupCode);
        }

        /// <summary>
        /// True while a group before index lacks its minimum, so the group at index may not start.
        /// </summary>
        private bool IsMinimumMissingBefore(int index)
        {
            return _groups.Take(index).Any(g => Picks(g) < g.niMinimumSelections);
        }

        /// <summary>
        /// Offers the group at index; past the last group the package is complete.
        /// </summary>
        private void OfferGroup(int index)
        {
            if (index >= _groups.Count)
            {
                CompletePackage();
                return;
            }

            _currentGroup = index;
            var group = _groups[index];
            optionDescription = group.tAssociatedGroupDescription;
            OptionItems = group.OnlinePackageItems.Where(i => !i.lAutoOrder).OrderBy(i => i.nlOrder).ToObservableCollection();

            var layout = new ObservableCollection<object>();
            if (index > 0)
                layout.Add(new PackageGroupBackButton());
            foreach (var productGroup in _productGroups)
                layout.Add(productGroup);
            Layout = layout;

            ShowRightPanel = Visibility.Visible;
            ShowOptionSelectionPanel = Visibility.Visible;
            ShowOptionCompletePanel = Visibility.Collapsed;
        }

        private void ItemSelected(object item)
        {
            if (item is PackageGroupBackButton)
                Back();
            else if (item is OnlinePackageItem)
                AddPackageItem((OnlinePackageItem)item);
            else if (item is PackageProductGroup)
                MoveOn(_productGroups.IndexOf((PackageProductGroup)item));
        }

        /// <summary>
        /// Selecting a later group moves on to it; selecting the group being walked moves on past it
        /// (a group that may take more picks than it needs ends this way). Either is refused while a
        /// group before the next one lacks its minimum.
        /// </summary>
        private void MoveOn(int index)
        {
            if (index < _currentGroup)
                return;

            int next = index == _currentGroup ? index + 1 : index;
            if (IsMinimumMissingBefore(next))
                return;

            OfferGroup(next);
        }

        /// <summary>
        /// Adds the item under the header, in its group, at the package's quantity. A pick beyond the
        /// group's maximum is not added, nor one whose group may not start yet. The group is done
        /// when its maximum is reached.
        /// </summary>
        private void AddPackageItem(OnlinePackageItem item)
        {
            int index = _groups.FindIndex(g => g.nlAssociatedGroupCode == item.nlAssociatedGroupCode);
            var group = _groups[index];
            if (Picks(group) >= group.niMaximumSelections || IsMinimumMissingBefore(index))
                return;

            var order = _package.CurrentOrder;
            SetBusy(true);
            DataService.NewOrderItem(new NewOrderItemInfo
            {
                OrderNumber = order.nlOrderNumber,
                OutletCode = order.nlOutletCode,
                TradingDate = order.dTradingDate,
                ItemType = (int)MenuItemType.SalesItem,
                ItemCode = item.nlPLUCode,
                Quantity = _package.ParentQuantity,
                ParentItemCode = _package.PackageItem.nlOrderItemNumber,
                ProductModifierCode = 0,
                AdverbCode = 0,
                AssociatedGroupCode = group.nlAssociatedGroupCode,
                ContributePrice = group.lContributePrice == true,
                Instructions = "",
                OrderItemNumber = 0,
                BaseItemMask = "",
                ModifierMask = ""
            }, io =>
            {
                if (io.HasError)
                {
                    SetBusy(false);
                    dialog.ShowDialog(language.Get("ErrorCaption"), io.Error.Message, false, r => { });
                    return;
                }
                DataService.SubmitChanges(so =>
                {
                    SetBusy(false);
                    OfferGroup(Picks(group) >= group.niMaximumSelections ? index + 1 : index);
                });
            });
        }

        /// <summary>
        /// Returns to the group before the one being walked and removes what was picked in it.
        /// Before the first group there is nothing to return to, so the package is cancelled.
        /// </summary>
        private void Back()
        {
            if (_currentGroup == 0)
            {
                CancelPackage();
                return;
            }

            int previous = _currentGroup - 1;
            var group = _groups[previous];
            PackageLines().Where(q => q.nlPackageGroup == group.nlAssociatedGroupCode).ToList().ForEach(r => DataService.RemoveOpenOrderItem(r));
            SetBusy(true);
            DataService.SubmitChanges(so =>
            {
                SetBusy(false);
                OfferGroup(previous);
            });
        }

        private void CompletePackage()
        {
            var header = _package.PackageItem;
            optionDescription = string.Join(", ", PackageLines().Select(q => q.tCellDescription));
            ShowOptionSelectionPanel = Visibility.Collapsed;
            ShowOptionCompletePanel = Visibility.Visible;
            _package = null;
            SetBusy(false);
            AppMessages.PackageCompleted.Send(true);
            AppMessages.PackageWindowClosed.Send(new PackageWindowClosedMessage { DialogResult = true, PackageItem = header });
        }

        /// <summary>
        /// Closes the package early; the ordering window then removes its header line.
        /// </summary>
        private void CancelPackage()
        {
            var header = _package.PackageItem;
            Reset();
            AppMessages.PackageCancelled.Send(true);
            AppMessages.PackageWindowClosed.Send(new PackageWindowClosedMessage { DialogResult = false, PackageItem = header });
        }

        /// <summary>
        /// Forgets the package and hides the panels (also when the ordering window clears the order).
        /// </summary>
        private void Reset()
        {
            _package = null;
            _groups = new List<OnlinePackageGroup>();
            _productGroups = new List<PackageProductGroup>();
            Layout = null;
            OptionItems = null;
            ShowRightPanel = Visibility.Collapsed;
            ShowOptionSelectionPanel = Visibility.Collapsed;
            ShowOptionCompletePanel = Visibility.Collapsed;
            SetBusy(false);
        }

        #endregion Methods

        #region Overrides

        /// <summary>
        /// Unregisters every message this instance registered for and releases the data service.
        /// </summary>
        public override void Cleanup()
        {
            Messenger.Default.Unregister(this);
            DataService = null;
            base.Cleanup();
        }

        #endregion Overrides
    }
}
