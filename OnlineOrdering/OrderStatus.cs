/*
 * Order workflow steps, sent as the ChangeOrderStatus message payload.
 */
namespace OnlineOrdering
{
    public enum OrderStatus
    {
        Location,
        Order,
        Payment,
        Receipt
    }
}
