namespace OnlineOrdering.ViewModels
{
    /// <summary>
    /// The back tile among the package window's layout items. It carries nothing: selecting it
    /// returns to the group before the one being walked, as the view's Back link does.
    /// </summary>
    public class PackageGroupBackButton
    {
    }
}
