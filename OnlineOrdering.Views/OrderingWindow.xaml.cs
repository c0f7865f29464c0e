/*
 * Hosts the ordering screen and runs a set of overlay panels (ChildWindows) that app-wide messages
 * open and close. The constructor loads the XAML, points ChildWindowHolder at this control and
 * registers one handler per message. Most handlers call ClearChildWindows to drop the current
 * panel, then create a view, set up its view model and add it to ChildWindows. The receipt handler
 * adds without clearing, so a receipt can stack above an open panel. The rest of the class handles
 * scroll buttons, menu toggle text colours, the store locator highlight animation and the logo
 * link.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using OnlineOrdering.ViewModels;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Animation;
using System.Windows.Media;
using System.ComponentModel.DataAnnotations;
using System.Windows.Media.Imaging;
using Online.SolleVia.Data.Web;
using System.Windows.Input;
using System.Windows.Browser;

namespace OnlineOrdering.Views
{
    public partial class OrderingWindow : UserControl ,INotifyPropertyChanged
    {

        /// <summary>
        /// The setter raises PropertyChanged so a binding on the holder sees a replaced collection;
        /// adds and removes are reported by the ObservableCollection itself.
        /// </summary>
        public ObservableCollection<FrameworkElement> ChildWindows
        {
            get
            {
                return _childWindows;
            }
            set
            {
                _childWindows = value;
                RaisePropertyChanged("ChildWindows");
            }
        }
        /// <summary>
        /// Created up front so message handlers can add panels as soon as they are registered.
        /// </summary>
        ObservableCollection<FrameworkElement> _childWindows = new ObservableCollection<FrameworkElement>();

        public OrderingWindow()
        {
             InitializeComponent();
             // The view model comes from the DataContext that InitializeComponent sets from XAML,
             // so this must run after it; it is used at the end to hook ResetMenuItemScroll.
             var viewModel = (OrderingWindowViewModel)DataContext;
             //Since we have seperate views inside the orderingwindow viewmodel
             ChildWindowHolder.DataContext = this;
             imgLogo.Source=new BitmapImage(new Uri("/images/logo.png",UriKind.Relative));
           

            #region Child Window Messages
             AppMessages.HighlightStoreLocator.Register(this, (r) => HightLightStore());
             // True collapses the login/register control and false shows it again; package
             // handlers send true on open and false on close.
             AppMessages.HideLoginRegisterMessage.Register(this, (r) => { loginControl.Visibility = r ? Visibility.Collapsed : Visibility.Visible; });
             AppMessages.CloseAllWindows.Register(this, (r) => { ClearChildWindows(); });
             // A true message opens registration and a false one only closes the current panel.
             // The outlet code is copied from the locator's current outlet before the view is
             // added.
             AppMessages.ShowRegistrationScreen.Register(this, (r) =>
             {
                 ClearChildWindows();
                 if (r)
                 {
                     RegistrationView regView = new RegistrationView();
                     RegistrationViewModel regModel = (RegistrationViewModel)regView.DataContext;
                     regModel.CurrentOutletCode = ViewModelLocator.OrderingWindow.CurrentSelectedOutlet;
                     ChildWindows.Add(regView);
                     // Only this handler assigns ItemsSource on the holder.
                     ChildWindowHolder.ItemsSource = ChildWindows;
                 }
                 this.UpdateLayout();
             });

         // A panel is added only when ShowScreen is set; otherwise the message just closes the
         // current panel.
         AppMessages.AccountMessage.Register(this, (r) => { ClearChildWindows(); if (r.ShowScreen) { AccountView accountView = new AccountView(); ChildWindows.Add(accountView); } this.UpdateLayout(); });
         AppMessages.ShowHistoryMessage.Register(this, (r) => { ClearChildWindows(); if (r) { ChildWindows.Add(new RecentOrdersView()); } this.UpdateLayout(); });
         // The receipt's own close (true) removes the receipt, which may sit above another panel;
         // logout (false) closes the open panel.
         AppMessages.CloseReceiptMessage.Register(this, (r) => { if (r) ChildWindows.Remove(ChildWindows.OfType<ReceiptView>().LastOrDefault()); else ClearChildWindows(); });
         // Checkout always opens, with the message payload handed to the view model as its details
         // before the view is shown.
         AppMessages.ShowCheckOutMessage.Register(this, (r) =>
         {
             ClearChildWindows();
             CheckOutView chkOutView = new CheckOutView();
             CheckOutViewModel checkViewModel = (CheckOutViewModel)chkOutView.DataContext;
             checkViewModel.CheckOutDetails = r;
             ChildWindows.Add(chkOutView);
             this.UpdateLayout();
         });

         // Closing, completing or cancelling a package all bring the login control back and close
         // the package panel.
         AppMessages.PackageWindowClosed.Register(this, (r) => { AppMessages.HideLoginRegisterMessage.Send(false); this.ClearChildWindows(); });
         AppMessages.PackageCompleted.Register(this, (r) => { AppMessages.HideLoginRegisterMessage.Send(false); this.ClearChildWindows(); });
         AppMessages.PackageCancelled.Register(this, (r) => { AppMessages.HideLoginRegisterMessage.Send(false); this.ClearChildWindows(); });

         // The receipt view is added before SetupScreen is called with the order number, outlet
         // code, trading date and info from the message.
         AppMessages.ShowReceipt.Register(this, (r) =>
         {
             ReceiptView recView = new ReceiptView();
             var model = (ReceiptViewModel)recView.DataContext;
             ChildWindows.Add(recView);
             model.SetupScreen(r.OrderNumber, r.OutletCode, r.TradingDate, r.Info);
             this.UpdateLayout();
         });

         AppMessages.CloseCheckOutScreen.Register(this, (r) => { ClearChildWindows(); });
         // Deleting a package item or auto-adding one rebuilds the package panel with a fresh
         // PackageWindow instead of updating the open one.
         AppMessages.PackageItemDeleted.Register(this, (r) => {
             AppMessages.HideLoginRegisterMessage.Send(true);
             this.ClearChildWindows(); 
             PackageWindow pw = new PackageWindow(); 
             ChildWindows.Add(pw);
             this.UpdateLayout();
         });

         AppMessages.PackageAutoItemAddedMessage.Register(this, (r) => {
             AppMessages.HideLoginRegisterMessage.Send(true);
             this.ClearChildWindows(); 
             PackageWindow pw = new PackageWindow(); 
             ChildWindows.Add(pw);
             this.UpdateLayout();
         });

         AppMessages.ShowPackageWindow.Register(this, (r) =>
         {
             AppMessages.HideLoginRegisterMessage.Send(true);
             ClearChildWindows();
             PackageWindow pw = new PackageWindow();
             ChildWindows.Add(pw);
             this.UpdateLayout();
         });

         #endregion

             // Whenever the view model raises this event, the item list scrolls back to the top.
             viewModel.ResetMenuItemScroll += (s, e) =>
                 {
                     lstItemsScrollViewer.ScrollToVerticalOffset(0);
                 };
        }


        /// <summary>
        /// Removes at most one panel: the entry at index 0. With an empty collection it only
        /// refreshes the layout.
        /// </summary>
        private void ClearChildWindows()
        {
            if (ChildWindows.Count > 0)
            {
                var firstWindow = ChildWindows[0];
                // Leaving checkout puts the order back to the Order step, and this is sent before the
                // view is removed.
                if (firstWindow is Views.CheckOutView)
                    AppMessages.ChangeOrderStatus.Send(OrderStatus.Order);
                ChildWindows.Remove(ChildWindows[0]);
                firstWindow = null;
                
            }
            this.UpdateLayout();
        }

        #region Storelocator Animation
        private void HightLightStore()
        {
            // Setting RepeatBehavior to 4 makes the highlight play four times before Completed
            // fires. Removing the handler before adding it keeps repeated highlight messages from
            // attaching it more than once.
            Storyboard sb = MainLayout.FindStoryboard("OrderingStates", "HighlightStoreLocator");
            sb.RepeatBehavior = new RepeatBehavior(4);
            sb.Completed -= new EventHandler(sb_Completed);
            sb.Completed += new EventHandler(sb_Completed);
            VisualStateManager.GoToState(this, "HighlightStoreLocator", true);
        }
        /// <summary>
        /// When the repeats end, the control goes back to the Normal state.
        /// </summary>
        void sb_Completed(object sender, EventArgs e)
        {
            VisualStateManager.GoToState(this, "Normal", true);
        }
        #endregion

        #region Scroll List Up and Down

        /// <summary>
        /// Each click moves 80 pixels; for example, an offset of 200 becomes 120, and at offset 0
        /// nothing happens.
        /// </summary>
        private void ScrollUpClicked(object sender, RoutedEventArgs e)
        {
            if (lstItemsScrollViewer.VerticalOffset > 0)
                lstItemsScrollViewer.ScrollToVerticalOffset(lstItemsScrollViewer.VerticalOffset - 80);
        }
        /// <summary>
        /// The only check is that the content can scroll at all. It does not look at the current
        /// offset.
        /// </summary>
        private void ScrollDownClicked(object sender, RoutedEventArgs e)
        {
            if (lstItemsScrollViewer.ScrollableHeight > 0)
                lstItemsScrollViewer.ScrollToVerticalOffset(lstItemsScrollViewer.VerticalOffset + 80);
        }

        #endregion

        #region Scroll Menu Up and Down

        /// <summary>
        /// Same 80-pixel step as the item list, applied to the menu list.
        /// </summary>
        private void ScrollMenuUpClicked(object sender, RoutedEventArgs e)
        {
            if (lstMenusScrollViewer.VerticalOffset > 0)
                lstMenusScrollViewer.ScrollToVerticalOffset(lstMenusScrollViewer.VerticalOffset - 80);
        }
        private void ScrollMenuDownClicked(object sender, RoutedEventArgs e)
        {
            if (lstMenusScrollViewer.ScrollableHeight > 0)
                lstMenusScrollViewer.ScrollToVerticalOffset(lstMenusScrollViewer.VerticalOffset + 80);
        }

        #endregion

        #region Menu Toggle

        /// <summary>
        /// Recolours the button's TextBlock with the selected text colour from the control's
        /// resources. This expects Content to be a TextBlock and the resource to be a Color.
        /// </summary>
        private void ToggleButton_Checked(object sender, RoutedEventArgs e)
        {
            ToggleButton t = (ToggleButton)sender;
            if (t != null)
            {
                var tb = (TextBlock)t.Content;
                Color c = (Color)base.Resources["SalesMenuButtonSelectedTextColor"];
                tb.Foreground = new SolidColorBrush(c);
            }
        }

        /// <summary>
        /// Restores the normal menu text colour when the button is unchecked.
        /// </summary>
        private void ToggleButton_Unchecked(object sender, RoutedEventArgs e)
        {
            ToggleButton t = (ToggleButton)sender;
            if (t != null)
            {
                var tb = (TextBlock)t.Content;
                Color c = (Color)base.Resources["SalesMenuButtonTextColor"];
                tb.Foreground = new SolidColorBrush(c);
            }
        }
        #endregion

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the event only when there are subscribers.
        /// </summary>
        private void RaisePropertyChanged(string info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        /// <summary>
        /// Opens the "powered by" link in a new browser window through HtmlPage.
        /// </summary>
        private void Image_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            string navigatePath = "";

            // Any exception while reading the PoweredByUrl setting is swallowed, so the path stays
            // empty.
            try
            {
                navigatePath = ConfigurationSettings.AppSettings["PoweredByUrl"];
            }
            catch { }
            
            // When the setting is missing or empty, a fixed absolute address is used instead.
            if(string.IsNullOrEmpty(navigatePath))
                navigatePath = "http://www.poweredby.example/restaurants";

            HtmlPage.Window.Navigate(new System.Uri(navigatePath, UriKind.Absolute),"_blank");
        }

    }
}
