/*
 * Sets up a Silverlight application's startup, sign-in, update checks and error display. The
 * constructor creates a WebContext with forms authentication, hooks its login and logout events,
 * and registers the data source and dialog services on ViewModelLocator. At startup the app reads
 * its init parameters and publishes WebContext as a resource. It shows a blank page and adds the
 * ordering window only after the server configuration has loaded. Logins and logouts are announced
 * as LoginChanged messages, and a login with no store selected first pings the user's default
 * store.
 */
using System;
using System.ServiceModel.DomainServices.Client.ApplicationServices;
using System.Windows;
using System.Windows.Browser;
using LoginChanged = OnlineOrdering.AppMessages.LoginChanged;
using GalaSoft.MvvmLight.Threading;
using Online.SolleVia.Data.Web;
using OnlineOrdering.ViewModels;
using OnlineOrdering.Views;

namespace OnlineOrdering
{

    public partial class App : Application
    {
        /// <summary>
        /// The initial value is the whole-hour part of the local base UTC offset;
        /// Application_Startup replaces it with the result of OrderFunctions.GetUtcOffSet for the
        /// current time.
        /// </summary>
        static public int UtcOffset = TimeZoneInfo.Local.BaseUtcOffset.Hours;

        public App()
        {
            // Update handling is wired only when running out of browser, and App_Startup checks
            // this again before calling CheckAndDownloadUpdateAsync.
            if (IsRunningOutOfBrowser)
            {
                this.Startup += this.App_Startup;
                CheckAndDownloadUpdateCompleted += App_CheckAndDownloadUpdateCompleted;
            }
            InitializeComponent();

            // Context to Login/Validation service
            var context = new WebContext();
            context.Authentication = new FormsAuthentication() { DomainContext = new AuthenticationDomainContext() };
            context.Authentication.LoggedIn += Authentication_LoggedIn;
	        context.Authentication.LoggedOut += Authentication_LoggedOut;
            // Adding the context to ApplicationLifetimeObjects makes it available as
            // WebContext.Current, which the login handlers and Application_Startup read.
            this.ApplicationLifetimeObjects.Add(context);
            // These services are assigned in the constructor, before the root visual exists, so
            // view models created later can find them.
            ViewModelLocator.DataSource = new RiaDataSource();
            ViewModelLocator.PaymentDialogService = new PaymentStatusDialog();

            ViewModelLocator.DialogService = new DialogService();
            ViewModelLocator.StoreLocatorService = new StoreSelectorDialog();
        }

        void App_CheckAndDownloadUpdateCompleted(object sender, CheckAndDownloadUpdateCompletedEventArgs e)
        {
            // A downloaded update takes effect only after a restart, so the user is told to
            // restart.
            if (e.UpdateAvailable)
            {
                MessageBox.Show("Application updated, please restart");
            }
        }

        void App_Startup(object sender, StartupEventArgs e)
        {
            if (IsRunningOutOfBrowser)
            {
                CheckAndDownloadUpdateAsync();
            }
        }

        void Authentication_LoggedOut(object sender, AuthenticationEventArgs e)
        {
            LoginChanged.Send(new LoginChangedMessage()
            {
                LoggedIn = false,
                User = WebContext.Current.User
            });
        }

        void Authentication_LoggedIn(object sender, AuthenticationEventArgs e)
        {
            // If this event fires and a store has not been selected, then logging in is probably
            // the first action the user has done.  Grab the user's default store and query it.
            // Throw up a dialog if the default store is not open.
            if (ViewModelLocator.OrderingWindow != null && ViewModelLocator.OrderingWindow.CurrentSelectedOutlet != 0)
            {
                // A store is already selected, so no ping is made, and the message carries the
                // user's default store.
                LoginChanged.Send(new LoginChangedMessage()
                {
                    LoggedIn = true,
                    User = WebContext.Current.User,
                    SelectedStore = WebContext.Current.User.DefaultOutletStore
                });
            }
            else
            {
                ViewModelLocator.DataSource.PingStore(WebContext.Current.User.DefaultOutletStore, isOnline =>
				{
					// The callback receives whether the default store is online.
					if (isOnline == false)
					{
						var dialog = new DialogService();
						dialog.ShowDialog("Store Off-line", "Your default store is currently offline", false, result =>
						{
							// This message is sent only after the user closes the off-line dialog,
							// and SelectedStore 0 means no store is chosen.
							LoginChanged.Send(new LoginChangedMessage()
							{
								LoggedIn = true,
								User = WebContext.Current.User,
								SelectedStore = 0
							});
						});
					}
					else
					{
						LoginChanged.Send(new LoginChangedMessage()
						{
							LoggedIn = true,
							User = WebContext.Current.User,
							SelectedStore = WebContext.Current.User.DefaultOutletStore
						});
					}
				});
            }
        }

        private void Application_Startup(object sender, StartupEventArgs e)
        {
            // DispatcherHelper is initialized here, during startup, before any view model is
            // created.
            UtcOffset = OrderFunctions.GetUtcOffSet(DateTime.Now);
            DispatcherHelper.Initialize();

            // If any init parameter is passed, all three keys must be present; a missing key or a
            // non-numeric store or level number throws here.
            if (e.InitParams.Count > 0)
            {
                OnlineOrderingInformation.ClientIPAddress = e.InitParams["IPAddress"];
                OnlineOrderingInformation.PassedInStoreNumber = int.Parse(e.InitParams["StoreNumber"]);
                OnlineOrderingInformation.PassedInLevelNumber = int.Parse(e.InitParams["LevelNumber"]);
            }
            // The resource is added before the root visual is built, so XAML bindings to
            // WebContext can resolve it.
            this.Resources.Add("WebContext", WebContext.Current);
            this.InitializeRootVisual();
        }

        private void Application_UserLoaded(LoadUserOperation operation)
        {
        }

        protected virtual void InitializeRootVisual()
        {
            this.RootVisual = new BlankPage();
            // The handler is attached before LoadConfig is called, so a completion raised during
            // that call still reaches it. A failed load throws, and a successful one attaches the
            // unload handlers and places the ordering window on the blank page.
            ConfigurationSettings.ConfigurationLoadCompleted += ((result) =>
            {
			    if (result == false)
				    throw new Exception("Failed to read the App.xml file from the server");

				if (Current.IsRunningOutOfBrowser == false)
				{
					// Inside the browser, unloading the page runs Application_BeforeExit, which
					// calls Cleanup on the ordering window view model.
					HtmlPage.Window.AttachEvent("onbeforeunload", Application_BeforeExit);
					HtmlPage.Document.AttachEvent("onbeforeunload", Application_BeforeExit);
				}

				var orderingWindow = new OrderingWindow();
				((BlankPage)RootVisual).LayoutRoot.Children.Add(orderingWindow);
            });

            ConfigurationSettings.LoadConfig();
        }

        private void Application_BeforeExit(object sender, HtmlEventArgs args)
        {
            // Tell the VVM to cleanup
            ViewModelLocator.OrderingWindow.Cleanup();
        }

        private void Application_UnhandledException(object sender, ApplicationUnhandledExceptionEventArgs e)
        {
            // Messages that contain both "failed" and "invoke", in any case, are treated as a
            // blocked PayPal popup and replaced with a hint. Either way the exception is marked
            // handled and shown in an error window.
            if (e.ExceptionObject.Message.ToLower().Contains("failed") &&
                e.ExceptionObject.Message.ToLower().Contains("invoke"))
            {
                // This is a PayPal popup issue.
                e.Handled = true;
                ErrorWindow.CreateNew(new Exception("Error opening PayPal window, please disable any Popup blockers"), StackTracePolicy.Never);
            }
            else
            {
                e.Handled = true;
                ErrorWindow.CreateNew(e.ExceptionObject);
            }
        }
    }
}
