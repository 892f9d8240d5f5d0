// Stand-in for Telerik UI for WPF.
namespace Telerik.Windows.Controls
{
    /// <summary>
    /// Empty in this stub, unlike Telerik's ViewModelBase, which implements INotifyPropertyChanged.
    /// </summary>
    public abstract class ViewModelBase
    {
    }
}
