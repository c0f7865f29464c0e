/*
 * A package-building view whose clicks are forwarded as commands to the shared
 * ViewModelLocator.PackageWindow view model. Item and add clicks pass the clicked element's
 * DataContext as the command parameter. Closing the window drops this view's Messenger
 * registrations.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Online.SolleVia.Data.Web;
using OnlineOrdering.ViewModels;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
namespace OnlineOrdering.Views
{
    public partial class PackageWindow : UserControl
    {
        /// <summary>
        /// The shared ViewModelLocator.PackageWindow, which the handlers below also use; reading it
        /// here creates it before OrderPackage is sent.
        /// </summary>
        PackageViewModel viewModel = null;
        public PackageWindow()
        {
            InitializeComponent();

            this.DataContext = ViewModelLocator.PackageWindow;
            viewModel = (PackageViewModel)this.DataContext;

        }

        /// <summary>
        /// Removes every Messenger registration whose recipient is this view.
        /// </summary>
        private void PackageWindow_Closed(object sender, EventArgs e)
        {
            Messenger.Default.Unregister(this);
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
        }

        private void Item_Click(object sender, RoutedEventArgs e)
        {
            // The clicked element's DataContext is the item it was templated for, and it becomes
            // the command parameter. Elements with no DataContext are ignored.
            object dc=(sender as FrameworkElement).DataContext ;

            if (dc != null)
                ViewModelLocator.PackageWindow.ItemSelectedCmd.Execute(dc);
        }

        private void BackButton_Click(object sender, RoutedEventArgs e)
        {
            // Back carries no parameter; the view model decides where to go.
            ViewModelLocator.PackageWindow.BackCmd.Execute(null);
        }

        private void AddItem_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Only OnlinePackageItem contexts are added; any other DataContext type is silently
            // ignored.
            OnlinePackageItem p = (sender as FrameworkElement).DataContext as OnlinePackageItem;

            if (p != null)
                   ViewModelLocator.PackageWindow.AddCmd.Execute(p);
        }


    }
}
