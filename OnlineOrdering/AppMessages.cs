/*
 * Gives each in-app notification its own pair of static Send and Register calls over MVVM Light's
 * shared Messenger.Default. Each pair fixes one payload type and one private MessageTypes token,
 * so senders and listeners never handle the messenger or the token directly. A message reaches a
 * handler only if that handler was registered with the same payload type and the same token, so
 * each wrapper's Send and Register must stay in step. The classes after AppMessages are the
 * payload shapes carried on these channels. A handler must be registered before a Send to see it,
 * because the messenger keeps no past messages.
 */
using System;
using Online.SolleVia.Data.Web;
using System.Collections.Generic;

namespace OnlineOrdering
{
    /// <summary>
    /// Every nested class repeats one pattern: Send and Register call the same generic overload
    /// with the same type argument and token. A new channel needs a new enum value and a class that
    /// uses it in both calls; if an existing token is reused, the new channel shares traffic with
    /// the old one whenever the payload types also match.
    /// </summary>
    public static class AppMessages
    {
        /// <summary>
        /// Enum which defines message types which will be passed around
        /// within application.
        /// </summary>
        private enum MessageTypes
        {
            /// <summary>
            /// Because the enum is private, no code outside AppMessages can name these tokens. The
            /// messenger compares tokens with Equals, so a value from another enum with the same
            /// number does not match. The values are only compared with each other, so reordering
            /// them does not change which channel a wrapper uses.
            /// </summary>
            ShowRegistrationScreen,
            ShowAccountScreen,
            LoginChanged,
            CheckOut,
            CloseCheckOutScreen,
            ClosePackageWindow,
            PackageWindowClosed,
            ReOrder,
            CloseReceiptWindow,
            StoreChanged,
            ShowOrderHistory,
            ShowStoreLocator,
            ShowChangePasswordScreen,
            StoreLocatorClosed,
            ShowReceiptScreen,
            ShowPackageWindow,
            OrderStatusChanged,
            ClosePaymentStatusScreen,
            HighlightLogin,
            HighlightStoreLocator,
            OrderPackage,
            RetrieveLoginDetails,
            CloseAllwindows,
            ShowCustomizeScreen,
            PackageItemDeleted,
            PackageCompleted,
            PackageCancelled,
            RefreshOrder,
            PackageAutoItemAdded,
            HideLoginRegister,
            CloseForgotPasswordScreen
        }

        /// <summary>
        /// The messenger never looks at the bool, so what true and false mean is settled between
        /// each sender and its handlers; Show is passed through unchanged.
        /// </summary>
        public static class CloseForgotPasswordScreenMessage
        {
            public static void Send(bool Show)
            {
                // Send runs every handler registered for type bool and this token on the calling
                // thread before returning; if none is registered, the call does nothing.
                GalaSoft.MvvmLight.Messaging.Messenger.Default.Send<bool>(Show, MessageTypes.CloseForgotPasswordScreen);
            }

            public static void Register(object recipient, Action<bool> action)
            {
                // recipient is the key the action is filed under, so the same object must be
                // passed to Messenger.Default.Unregister to remove it. Registering twice adds a
                // second action, and both run on each Send.
                GalaSoft.MvvmLight.Messaging.Messenger.Default.Register<bool>(recipient, MessageTypes.CloseForgotPasswordScreen, action);
            }
        }

        public static class HideLoginRegisterMessage
        {
            public static void Send(bool Show)
            {
                GalaSoft.MvvmLight.Messaging.Messenger.Default.Send<bool>(Show, MessageTypes.HideLoginRegister);
            }

            public static void Register(object recipient, Action<bool> action)
            {
                GalaSoft.MvvmLight.Messaging.Messenger.Default.Register<bool>(recipient, MessageTypes.HideLoginRegister, action);
            }
        }

        /// <summary>
        /// The payload bundles an OrderPackageMessage with a list of OpenOrderItem, so handlers get
        /// the package context and the added items in one call.
        /// </summary>
        public static class PackageAutoItemAddedMessage
        {
            public static void Send(AutoAddedPackageItemsMessage message)
            {
                GalaSoft.MvvmLight.Messaging.Messenger.Default.Send<AutoAddedPackageItemsMessage>(message, MessageTypes.PackageAutoItemAdded);
            }

            public static void Register(object recipient, Action<AutoAddedPackageItemsMessage> action)
            {
                GalaSoft.MvvmLight.Messaging.Messenger.Default.Register<AutoAddedPackageItemsMessage>(recipient, MessageTypes.PackageAutoItemAdded, action);
            }
        }

        public static class RetrieveLoginDetails
        {
            public static void Send(bool Show)
            {
                GalaSoft.MvvmLight.Messaging.Messenger.Default.Send<bool>(Show, MessageTypes.RetrieveLoginDetails);
            }

            public static void Register(object recipient, Action<bool> action)
            {
                GalaSoft.MvvmLight.Messaging.Messenger.Default.Register<bool>(recipient, MessageTypes.RetrieveLoginDetails, action);
            }
        }

        /// <summary>
        /// HighlightStoreLocator and HighlightLogin use separate tokens, so a handler for one never
        /// fires for the other even though both carry a bool.
        /// </summary>
        public static class HighlightStoreLocator
        {
            public static void Send(bool show)
            {
                GalaSoft.MvvmLight.Messaging.Messenger.Default.Send<bool>(show, MessageTypes.HighlightStoreLocator);
            }

            public static void Register(object recipient, Action<bool> action)
            {
                GalaSoft.MvvmLight.Messaging.Messenger.Default.Register<bool>(recipient, MessageTypes.HighlightStoreLocator, action);
            }
        }

        public static class ShowCustomizeScreen
        {
            public static void Send(bool show)
            {
                GalaSoft.MvvmLight.Messaging.Messenger.Default.Send<bool>(show, MessageTypes.ShowCustomizeScreen);
            }

            public static void Register(object recipient, Action<bool> action)
            {
                GalaSoft.MvvmLight.Messaging.Messenger.Default.Register<bool>(recipient, MessageTypes.ShowCustomizeScreen, action);
            }
        }

        public static class HighlightLogin
        {
            public static void Send(bool show)
            {
                GalaSoft.MvvmLight.Messaging.Messenger.Default.Send<bool>(show, MessageTypes.HighlightLogin);
            }

            public static void Register(object recipient, Action<bool> action)
            {
                GalaSoft.MvvmLight.Messaging.Messenger.Default.Register<bool>(recipient, MessageTypes.HighlightLogin, action);
            }
        }

        public static class ClosePaymentStatusScreen
        {
            public static void Send(bool close)
            {
                GalaSoft.MvvmLight.Messaging.Messenger.Default.Send<bool>(close, MessageTypes.ClosePaymentStatusScreen);
            }

            public static void Register(object recipient, Action<bool> action)
            {
                GalaSoft.MvvmLight.Messaging.Messenger.Default.Register<bool>(recipient, MessageTypes.ClosePaymentStatusScreen, action);
            }
        }

        /// <summary>
        /// Only handlers registered as Action&lt;int&gt; on this token receive it. For example,
        /// Send(12) reaches Register(this, n =&gt; ...) with n = 12, but not a bool handler, even
        /// one registered on the same token.
        /// </summary>
        public static class StoreChangedMessage
        {
            public static void Send(int storeNumber)
            {
                GalaSoft.MvvmLight.Messaging.Messenger.Default.Send<int>(storeNumber, MessageTypes.StoreChanged);
            }

            public static void Register(object recipient, Action<int> action)
            {
                GalaSoft.MvvmLight.Messaging.Messenger.Default.Register<int>(recipient, MessageTypes.StoreChanged, action);
            }
        }

        /// <summary>
        /// Carries a ReceiptMessage unchanged; the sender keeps a reference to the same object it
        /// passed.
        /// </summary>
        public static class ShowReceipt
        {
            public static void Send(ReceiptMessage result)
            {
                GalaSoft.MvvmLight.Messaging.Messenger.Default.Send<ReceiptMessage>(result, MessageTypes.ShowReceiptScreen);
            }

            public static void Register(object recipient, Action<ReceiptMessage> action)
            {
                GalaSoft.MvvmLight.Messaging.Messenger.Default.Register<ReceiptMessage>(recipient, MessageTypes.ShowReceiptScreen, action);
            }
        }

        /// <summary>
        /// The payload is an OrderStatus enum value, so handlers receive one of the four workflow
        /// steps, or any other value cast to that enum.
        /// </summary>
        public static class ChangeOrderStatus
        {
            public static void Send(OrderStatus result)
            {
                GalaSoft.MvvmLight.Messaging.Messenger.Default.Send<OrderStatus>(result, MessageTypes.OrderStatusChanged);
            }

            public static void Register(object recipient, Action<OrderStatus> action)
            {
                GalaSoft.MvvmLight.Messaging.Messenger.Default.Register<OrderStatus>(recipient, MessageTypes.OrderStatusChanged, action);
            }
        }

        public static class CloseReceiptMessage
        {
            public static void Send(bool result)
            {
                GalaSoft.MvvmLight.Messaging.Messenger.Default.Send<bool>(result, MessageTypes.CloseReceiptWindow);
            }

            public static void Register(object recipient, Action<bool> action)
            {
                GalaSoft.MvvmLight.Messaging.Messenger.Default.Register<bool>(recipient, MessageTypes.CloseReceiptWindow, action);
            }
        }

        /// <summary>
        /// The type argument is object at both ends, so the runtime type of order does not affect
        /// delivery, and handlers must cast it themselves. A handler registered on this token with
        /// a narrower type such as Action&lt;OpenOrder&gt; would not receive it.
        /// </summary>
        public static class ReOrderMessage
        {
            public static void Send(object order)
            {
                GalaSoft.MvvmLight.Messaging.Messenger.Default.Send<object>(order, MessageTypes.ReOrder);
            }

            public static void Register(object recipient, Action<object> action)
            {
                GalaSoft.MvvmLight.Messaging.Messenger.Default.Register<object>(recipient, MessageTypes.ReOrder, action);
            }
        }

        public static class ShowRegistrationScreen
        {
            public static void Send(bool Show)
            {
                GalaSoft.MvvmLight.Messaging.Messenger.Default.Send<bool>(Show, MessageTypes.ShowRegistrationScreen);
            }

            public static void Register(object recipient, Action<bool> action)
            {
                GalaSoft.MvvmLight.Messaging.Messenger.Default.Register<bool>(recipient, MessageTypes.ShowRegistrationScreen, action);
            }
        }

        /// <summary>
        /// The payload is a CheckoutClosedMessage, whose CheckoutCompleted flag tells handlers
        /// which kind of close happened.
        /// </summary>
        public static class CloseCheckOutScreen
        {
            public static void Send(CheckoutClosedMessage paymentCompleted)
            {
              GalaSoft.MvvmLight.Messaging.Messenger.Default.Send<CheckoutClosedMessage>(paymentCompleted, MessageTypes.CloseCheckOutScreen);
            }

            public static void Register(object recipient, Action<CheckoutClosedMessage> action)
            {
              GalaSoft.MvvmLight.Messaging.Messenger.Default.Register<CheckoutClosedMessage>(recipient, MessageTypes.CloseCheckOutScreen, action);
            }
        }

        public static class ShowHistoryMessage
        {
            public static void Send(bool show)
            {
                GalaSoft.MvvmLight.Messaging.Messenger.Default.Send<bool>(show, MessageTypes.ShowOrderHistory);
            }

            public static void Register(object recipient, Action<bool> action)
            {
                GalaSoft.MvvmLight.Messaging.Messenger.Default.Register<bool>(recipient, MessageTypes.ShowOrderHistory, action);
            }
        }

        /// <summary>
        /// The token is CheckOut, while the payload type is CheckOutMessage; both must match for a
        /// handler to fire.
        /// </summary>
        public static class ShowCheckOutMessage
        {
            public static void Send(CheckOutMessage checkOutMessage)
            {
                GalaSoft.MvvmLight.Messaging.Messenger.Default.Send<CheckOutMessage>(checkOutMessage, MessageTypes.CheckOut);
            }

            public static void Register(object recipient, Action<CheckOutMessage> action)
            {
                GalaSoft.MvvmLight.Messaging.Messenger.Default.Register<CheckOutMessage>(recipient, MessageTypes.CheckOut, action);
            }
        }
        
        public static class LoginChanged
        {
            public static void Send(LoginChangedMessage message)
            {
              GalaSoft.MvvmLight.Messaging.Messenger.Default.Send<LoginChangedMessage>(message, MessageTypes.LoginChanged);
            }

            public static void Register(object recipient, Action<LoginChangedMessage> action)
            {
              GalaSoft.MvvmLight.Messaging.Messenger.Default.Register<LoginChangedMessage>(recipient, MessageTypes.LoginChanged, action);
            }
        }

        /// <summary>
        /// Send takes a bool, but the channel's payload type is AccountDetailsMessage. Handlers
        /// therefore register for AccountDetailsMessage, not bool.
        /// </summary>
        public static class AccountMessage
        {
            public static void Send(bool Show)
            {
              // WebContext.Current.User is read at the moment of sending, so handlers get the user
              // as it was when Send ran, together with the Show flag. A later login change does
              // not alter a message that has already been delivered.
              GalaSoft.MvvmLight.Messaging.Messenger.Default.Send<AccountDetailsMessage>(new AccountDetailsMessage() { CurrentUser = WebContext.Current.User, ShowScreen = Show }, MessageTypes.ShowAccountScreen);
            }

          public static void Register(object recipient, Action<AccountDetailsMessage> action)
            {
              GalaSoft.MvvmLight.Messaging.Messenger.Default.Register<AccountDetailsMessage>(recipient, MessageTypes.ShowAccountScreen, action);
            }
        }

        /// <summary>
        /// ShowPackageWindow and OrderPackage both carry OrderPackageMessage but use different
        /// tokens, so a handler registered on one never sees messages sent on the other.
        /// </summary>
        public static class ShowPackageWindow
        {
            public static void Send(OrderPackageMessage message)
            {
              GalaSoft.MvvmLight.Messaging.Messenger.Default.Send<OrderPackageMessage>(message, MessageTypes.ShowPackageWindow);
            }

          public static void Register(object recipient, Action<OrderPackageMessage> action)
            {
              GalaSoft.MvvmLight.Messaging.Messenger.Default.Register<OrderPackageMessage>(recipient, MessageTypes.ShowPackageWindow, action);
            }
        }

        public static class PackageItemDeleted
        {
            public static void Send(PackageItemDeletedMessage message)
            {
                GalaSoft.MvvmLight.Messaging.Messenger.Default.Send<PackageItemDeletedMessage>(message, MessageTypes.PackageItemDeleted);
            }

            public static void Register(object recipient, Action<PackageItemDeletedMessage> action)
            {
                GalaSoft.MvvmLight.Messaging.Messenger.Default.Register<PackageItemDeletedMessage>(recipient, MessageTypes.PackageItemDeleted, action);
            }
        }
        
        public static class OrderPackage
        {
            public static void Send(OrderPackageMessage message)
            {
              GalaSoft.MvvmLight.Messaging.Messenger.Default.Send<OrderPackageMessage>(message, MessageTypes.OrderPackage);
            }

          public static void Register(object recipient, Action<OrderPackageMessage> action)
            {
              GalaSoft.MvvmLight.Messaging.Messenger.Default.Register<OrderPackageMessage>(recipient, MessageTypes.OrderPackage, action);
            }
        }

        /// <summary>
        /// The payload is a PackageWindowClosedMessage, so handlers get the dialog result and the
        /// package item in one object.
        /// </summary>
        public static class PackageWindowClosed
        {

            public static void Send(PackageWindowClosedMessage message)
            {
              GalaSoft.MvvmLight.Messaging.Messenger.Default.Send<PackageWindowClosedMessage>(message, MessageTypes.PackageWindowClosed);
            }

          public static void Register(object recipient, Action<PackageWindowClosedMessage> action)
            {
              GalaSoft.MvvmLight.Messaging.Messenger.Default.Register<PackageWindowClosedMessage>(recipient, MessageTypes.PackageWindowClosed, action);
            }
        }

        public static class CloseAllWindows
        {
            public static void Send(bool result)
            {
              GalaSoft.MvvmLight.Messaging.Messenger.Default.Send<bool>(result, MessageTypes.CloseAllwindows);
            }

          public static void Register(object recipient, Action<bool> action)
            {
              GalaSoft.MvvmLight.Messaging.Messenger.Default.Register<bool>(recipient, MessageTypes.CloseAllwindows, action);
            }
        }

        public static class ShowChangePasswordScreen
        {
            public static void Send(bool show)
            {
                GalaSoft.MvvmLight.Messaging.Messenger.Default.Send<bool>(show, MessageTypes.ShowChangePasswordScreen);
            }

            public static void Register(object recipient, Action<bool> action)
            {
                GalaSoft.MvvmLight.Messaging.Messenger.Default.Register<bool>(recipient, MessageTypes.ShowChangePasswordScreen, action);
            }
        }
       
        /// <summary>
        /// PackageCompleted and PackageCancelled are separate tokens with the same bool payload. A
        /// listener that needs both outcomes must register on each.
        /// </summary>
        public static class PackageCompleted
        {
            public static void Send(bool message)
            {
              GalaSoft.MvvmLight.Messaging.Messenger.Default.Send<bool>(message, MessageTypes.PackageCompleted);
            }

            public static void Register(object recipient, Action<bool> action)
            {
              GalaSoft.MvvmLight.Messaging.Messenger.Default.Register<bool>(recipient, MessageTypes.PackageCompleted, action);
            }
        }
       
        public static class PackageCancelled
        {
            public static void Send(bool message)
            {
              GalaSoft.MvvmLight.Messaging.Messenger.Default.Send<bool>(message, MessageTypes.PackageCancelled);
            }

            public static void Register(object recipient, Action<bool> action)
            {
              GalaSoft.MvvmLight.Messaging.Messenger.Default.Register<bool>(recipient, MessageTypes.PackageCancelled, action);
            }
        }

        /// <summary>
        /// It follows the same bool-channel pattern, under its own RefreshOrder token.
        /// </summary>
        public static class RefreshOrder
        {
          public static void Send(bool message)
          {
            GalaSoft.MvvmLight.Messaging.Messenger.Default.Send<bool>(message, MessageTypes.RefreshOrder);
          }

          public static void Register(object recipient, Action<bool> action)
          {
            GalaSoft.MvvmLight.Messaging.Messenger.Default.Register<bool>(recipient, MessageTypes.RefreshOrder, action);
          }
        }
    }

    /// <summary>
    /// Plain settable properties with no checks. Unset values stay at their defaults: null for
    /// Info, 0 for the numbers and DateTime.MinValue for TradingDate.
    /// </summary>
    public class ReceiptMessage
    {
        public string Info { get; set; }
        public int OutletCode { get; set; }
        public DateTime TradingDate { get; set; }
        public int OrderNumber { get; set; }
    }

    /// <summary>
    /// Both properties default to false and null, so an instance built without setting them reads
    /// as not completed, with no payment information.
    /// </summary>
    public class CheckoutClosedMessage
    {
        /// <summary>
        /// To indicate whether the checkout was closed from a payment status message or a cancellation from the checkout screen
        /// </summary>
      public bool CheckoutCompleted { get;set; }
      /// <summary>
      /// If payment status was sent then PaymentInformation will cointain the extra payment webservice information
      /// </summary>
      public string PaymentInformation { get; set; }
    }

    /// <summary>
    /// No AppMessages channel carries this type. It is the argument that
    /// IStoreLocatorService.ShowDialog takes.
    /// </summary>
    public class ShowStoreLocatorMessage
    {
        /// <summary>
        /// Container to store title value to display to user.
        /// </summary>
            public string Title { get; set; }

            /// <summary>
            /// boolean where true = normal (Selling) stores, false = collection points (true = Y : false = N)
            /// </summary>
            public bool Normal { get; set; }

            /// <summary>
            /// Level code where 2 = COR, 1 = DEV
            /// </summary>
            public int LevelCode { get; set; }

            public string SearchAddress { get; set; }

            public bool SearchBySelectedAddress { get; set; } //if the store locator will be able to list all the outlets based only on the selected address

            /// <summary>
            /// Nullable, so an unset selection (null) can be told apart from outlet code 0.
            /// </summary>
            public int? SelectedOutlet { get; set; }
    }

  /// <summary>
  /// Payload of the LoginChanged channel. User names the same type that the other payloads call
  /// User, here written out with its namespace.
  /// </summary>
  public class LoginChangedMessage
  {
    public bool LoggedIn
    {
      get;
      set;
    }

    public Online.SolleVia.Data.Web.User User
    {
      get;
      set;
    }

    /// <summary>
    /// SelectedStore is a plain int that defaults to 0 when not set.
    /// </summary>
    public int SelectedStore { get; set; }
  }

  /// <summary>
  /// AccountMessage.Send fills both properties from the current user and its Show argument.
  /// </summary>
  public class AccountDetailsMessage
  {
    public User CurrentUser { get; set; }
    public bool ShowScreen { get; set; }
  }

  /// <summary>
  /// Bundles what the CheckOut channel hands to its handlers: outlet code, user and open order.
  /// </summary>
  public class CheckOutMessage
  {
    public int SelectedOutletCode { get; set; }
    public User CurrentUser { get; set; }

    public OpenOrder CurrentOrder { get; set; }
  }

  /// <summary>
  /// DialogResult defaults to false when a sender leaves it unset.
  /// </summary>
  public class PackageWindowClosedMessage
  {
    public bool DialogResult { get; set; }
    public OpenOrderItem PackageItem { get; set; }
  }

  /// <summary>
  /// The ShowPackageWindow and OrderPackage channels both use this shape, and
  /// AutoAddedPackageItemsMessage embeds it.
  /// </summary>
  public class OrderPackageMessage
  {
    public OpenOrder CurrentOrder { get; set; }
    public int OutletCode { get; set; }
    public OpenOrderItem PackageItem { get; set; }
    public int ParentQuantity { get; set; }
    /// <summary>
    /// Modifiers stays null unless the sender sets it, so handlers cannot assume an empty list.
    /// </summary>
    public List<OnlineWebSalesItemModifyingItem> Modifiers { get; set; }
  }

  /// <summary>
  /// It pairs the deleted package item with its outlet code, the voided associated group and the
  /// voided quantity.
  /// </summary>
  public class PackageItemDeletedMessage
  {
    public int OutletCode { get; set; }
    public OpenOrderItem PackageItem { get; set; }
    public int VoidedAssociatedGroup { get; set; }
      public int VoidedQuantity { get; set; }
  }

  /// <summary>
  /// PackageMessage and AutoAddedItems are both null until set.
  /// </summary>
  public class AutoAddedPackageItemsMessage
  {
    public OrderPackageMessage PackageMessage { get; set; }

    public List<OpenOrderItem> AutoAddedItems { get; set; }
  }
}
