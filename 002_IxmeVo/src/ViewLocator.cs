/*
 * Maps view models to views by naming convention. Match accepts any ViewModelBase, and Build
 * rewrites the type's full name to a view name, creates that control by reflection, or shows a
 * "Not Found" text block when the name does not resolve.
 */
using System;
using Avalonia.Controls;
using Avalonia.Controls.Templates;
using IxmeVo.ViewModels;

namespace IxmeVo
{
    public class ViewLocator : IDataTemplate
    {
        public Control? Build(object? param)
        {
            if (param == null)
                return null;

            // Every "ViewModel" in the full name is replaced, the namespace included:
            // IxmeVo.ViewModels.MainViewModel becomes IxmeVo.Views.MainView.
            var viewName = param.GetType().FullName!.Replace("ViewModel", "View", StringComparison.Ordinal);
            // Type.GetType with a name that has no assembly part searches only the calling
            // assembly and the core library.
            var viewType = Type.GetType(viewName);

            if (viewType != null)
            {
                return (Control)Activator.CreateInstance(viewType)!;
            }

            return new TextBlock { Text = "Not Found: " + viewName };
        }

        public bool Match(object? data)
        {
            return data is ViewModelBase;
        }
    }
}
