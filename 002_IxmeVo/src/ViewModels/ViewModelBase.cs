using CommunityToolkit.Mvvm.ComponentModel;

namespace IxmeVo.ViewModels;

public class ViewModelBase : ObservableObject
{
}
