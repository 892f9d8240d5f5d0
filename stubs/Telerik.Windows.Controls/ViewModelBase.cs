// Stand-in for Telerik UI for WPF: the base class of the program's view models.
namespace Telerik.Windows.Controls
{
    public abstract class ViewModelBase
    {
    }
}
