/*
 * Holds the current order status, replaced whenever a ChangeOrderStatus message arrives.
 */
using System.ServiceModel.DomainServices.Client;
using Online.SolleVia.Data.Web;
using GalaSoft.MvvmLight.Threading;

namespace OnlineOrdering.ViewModels
{
    public class OrderStatusViewModel : BaseViewModel
    {
        private OrderStatus _currentOrderStatus;

        public OrderStatusViewModel()
        {
            // Incoming statuses go through the setter, so bound views are notified.
            AppMessages.ChangeOrderStatus.Register(this, r => CurrentOrderStatus = r);
        }

        public OrderStatus CurrentOrderStatus
        {
            get { return _currentOrderStatus; }
            set
            {
                _currentOrderStatus = value;
                // Notifies on every assignment, even when the value is unchanged.
                RaisePropertyChanged("CurrentOrderStatus");
            }
        }
    }
}
