/*
 * Shows one visualizer panel per device in a column grid, and lets the user enlarge one panel at a
 * time in an overlay. On load, devices come from the command-line arguments or, when there are
 * none, from a connection dialog. From 1 to 70 devices fill a UniformGrid, while 0 or more than 70
 * show an error text instead. OnSecondStart later appends panels to that same grid. All panels
 * share the one driver made in the constructor, and LUVisualizers mirrors the grid's panels so
 * deletion and the mode button can reach them.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Input;
using Avalonia.Interactivity;
using Avalonia.Layout;
using Avalonia.Markup.Xaml;
using Avalonia.Media;
using Avalonia.Threading;
using CommunityToolkit.Mvvm.Input;
using ELRAVEXControlsLibrary;
using ELRAVEXControlsLibrary.Models;
using ELRAVEXControlsLibrary.Services;
using ELRAVEXControlsLibrary.ViewModels;
using ELRAVEXControlsLibrary.Views;
using CyveLor;
using CyveLor.Localization.Base;
using IxmeVo.ViewModels;

namespace IxmeVo.Views
{
    public partial class MainView : UserControl
    {
        /// <summary>
        /// Reset on every data context change, and null when the context is not a MainViewModel;
        /// the error texts in OnLoaded read their strings through it.
        /// </summary>
        private MainViewModel? _viewModel;
	 
        /// <summary>
        /// One driver instance, created and run in the constructor, is passed to every LUVisualizer
        /// built here.
        /// </summary>
        private DriverV7NetPTL _driver;
        private DialogService<DeviceConnectionView, DeviceConnectionViewModel, List<DeviceV7Visual>> service;
        private List<DeviceV7Visual> devices;

        /// <summary>
        /// Assigned only in CreateVisualizers, so it stays null unless 1 to 70 devices were loaded;
        /// ColsNumeric_OnValueChanged checks for that.
        /// </summary>
        private UniformGrid _grid;
        public List<LUVisualizer> LUVisualizers { get; set; }
        
        /// <summary>
        /// The enlarged panel, the panel it came from, and its index there; a null
        /// _detachedVisualizer means no panel is enlarged.
        /// </summary>
        private LUVisualizer? _detachedVisualizer = null;
        private Panel? _originalParent = null;
        /// <summary>
        /// One border reused to hold the enlarged panel's place in the grid, so the other panels
        /// keep their positions.
        /// </summary>
        private Border? _placeholder = null;
        private int _originalIndex = -1;

        public MainView()
        {
            InitializeComponent();
            LUVisualizers = new();
            _placeholder = new Border();
            _driver = new DriverV7NetPTL();
            // Run is called once, before any visualizer is built on this driver.
            _driver.Run();
        }

        protected override void OnDataContextChanged(EventArgs e)
        {
            base.OnDataContextChanged(e);
            _viewModel = DataContext as MainViewModel;
        }

        private void cbLang_SelectionChanged(object? sender, Avalonia.Controls.SelectionChangedEventArgs e)
        {
            // The language changes only when a MainViewModel is the data context and the selected
            // value is a string; any other selection is ignored.
            if (DataContext is MainViewModel && sender is ComboBox combo && combo.SelectedValue != null)
            {
                if (combo.SelectedValue is string langStr)
                {
                    LanguageProvider.ChangeLanguage(langStr);
                }
            }
        }

        private async void OnLoaded(object? sender, RoutedEventArgs e)
        {
            // Starts as an empty list, so a failed argument parse reaches the count switch below
            // with zero devices.
            devices = new();
            var args = Environment.GetCommandLineArgs();
                    
            // The first element is the program path, so more than one element means devices were
            // passed on the command line.
            if (args.Length > 1)
            {
                try
                {
                    devices = DeviceV7Visual.FromArgs(args, false).ToList();
                }
                catch (Exception)
                {
                    // Replaces the whole content of this view with the error text.
                    this.Content = new TextBlock
                    {
                        Text = _viewModel.Lang.Messages.FileAccessError,
                        FontWeight = FontWeight.Bold,
                        FontSize = 18,
                        VerticalAlignment = VerticalAlignment.Center,
                        HorizontalAlignment = HorizontalAlignment.Center,
                    };
                }
            }
            else
            {
                // With no arguments the user picks devices in a popup dialog, and the list it
                // returns becomes the device list.
                service = new DialogService<DeviceConnectionView, DeviceConnectionViewModel, List<DeviceV7Visual>>(new DeviceConnectionView(), new DeviceConnectionViewModel());
                        
                        
                devices = await service.ShowAsPopupAsyncOnDesktop(this);
            }

            // For example, 5 devices build the grid, 0 shows the not-found text and 71 shows the
            // too-many text, each added to MainGrid.
            switch (devices.Count)
            {
                case <= 70 and > 0:
                    CreateVisualizers(devices);
                    break;
                case 0:
                    this.MainGrid.Children.Add(new TextBlock { Text = _viewModel.Lang.Messages.DeviceNotFindError, FontWeight = FontWeight.Bold, FontSize = 18, VerticalAlignment = VerticalAlignment.Center, HorizontalAlignment = HorizontalAlignment.Center});
                    break;
                default:
                    this.MainGrid.Children.Add(new TextBlock { Text = _viewModel.Lang.Messages.TooManyDevicesError, FontWeight = FontWeight.Bold, FontSize = 18, VerticalAlignment = VerticalAlignment.Center, HorizontalAlignment = HorizontalAlignment.Center});
                    break;
            }
        }

        /// <summary>
        /// Arguments arrive as one string split on single spaces. This uses _grid and
        /// LUVisualizers, so it expects CreateVisualizers to have run.
        /// </summary>
        public void OnSecondStart(string args)
        {
            // A failure while parsing or building is written to the console, and panels added
            // before it stay in the grid.
            try
            {
                var deviceVisuals = DeviceV7Visual.FromArgs(args.Split(' '), false);
                foreach (var deviceVisual in deviceVisuals)
                {
                    var view = new LUVisualizer(deviceVisual, _driver)
                    {
                        Margin = new Thickness(5),
                    };
                    // New panels get the same double-tap handler as the first ones, so they can be
                    // enlarged too.
                    view.DoubleTapped += ViewOnDoubleTapped;
                    // Each new device adds a column while the sum stays below the spinner maximum.
                    // For example, 4 columns, 3 new devices and a maximum of 10 give 7.
                    if (_grid.Columns + 1 < (int)ColsNumeric.Maximum)
                    {
                        // Invoke runs the column change synchronously on the UI thread before the
                        // panel is added.
                        Dispatcher.UIThread.Invoke(() =>
                        {
                            _grid.Columns = _grid.Columns + 1;
                        });
                    }
                    // The list and the grid gain each panel together, so removal and mode
                    // switching see the same set.
                    LUVisualizers.Add(view);
                    _grid.Children.Add(view);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
        }
        
        private void CreateVisualizers(List<DeviceV7Visual> devices)
        {
            // The column count starts at the spinner's current value.
            _grid = new UniformGrid
            {
                Columns = (int)ColsNumeric.Value.Value,
                HorizontalAlignment = HorizontalAlignment.Center,
                VerticalAlignment = VerticalAlignment.Center
            };
    
            // Fewer devices than columns shrink both the grid and the spinner to the device count;
            // 3 devices with a spinner value of 4 give 3 columns.
            if (devices.Count < (int)ColsNumeric.Value.Value)
            {
                _grid.Columns = devices.Count;
                ColsNumeric.Value = devices.Count;
            }
            
            foreach (var deviceVisual in devices)
            {
                var view = new LUVisualizer(deviceVisual, _driver)
                {
                    Margin = new Thickness(5),
                };
                view.DoubleTapped += ViewOnDoubleTapped;
                LUVisualizers.Add(view);
                _grid.Children.Add(view);
            }
            // The grid joins MainGrid once, after all its panels are in it.
            this.MainGrid.Children.Add(_grid);
            
        }

        /// <summary>
        /// The toolkit generates a DeleteVisualizerCommand from this method, which the panels can
        /// bind to.
        /// </summary>
        [RelayCommand]
        private void DeleteVisualizer(LUVisualizer luVisualizer)
        {
            if (luVisualizer == null) return;

            // Only the enlarged panel is put back first, so a panel in the grid is not enlarged.
            if (luVisualizer == _detachedVisualizer)
                ViewOnDoubleTapped(luVisualizer, null);
            // Removing the panel from both collections keeps the list and the grid in step.
            LUVisualizers.Remove(luVisualizer);
            _grid.Children.Remove(luVisualizer);
        }

        /// <summary>
        /// Toggles on _detachedVisualizer: one double-tap moves the tapped panel from the grid into
        /// a Viewbox in the overlay, and the next moves it back to where it was.
        /// </summary>
        private void ViewOnDoubleTapped(object? sender, TappedEventArgs e)
        {
            if (sender is not LUVisualizer luVisualizer)
                return;

            if (_detachedVisualizer == null)
            {
                // DownOnly lets the Viewbox shrink the panel to fit the overlay but never scale it
                // up.
                var viewbox = new Viewbox
                {
                    StretchDirection = StretchDirection.DownOnly
                };
        
                var panel = new StackPanel
                {
                    Orientation = Orientation.Vertical,
                    Spacing = 3,
                    VerticalAlignment = VerticalAlignment.Center,
                    HorizontalAlignment = HorizontalAlignment.Center
                };
        
                viewbox.Child = panel;

                _originalParent = luVisualizer.Parent as Panel;
                if (_originalParent is not null)
                    _originalIndex = _originalParent.Children.IndexOf(luVisualizer);
                
                // A panel without a Panel parent cannot be swapped out, so the tap changes
                // nothing.
                if (_originalParent == null)
                    return;

                _originalParent.Children.Remove(luVisualizer);
                // The placeholder takes the same index, so the other panels do not shift; a panel
                // at index 2 leaves the placeholder at index 2.
                _originalParent.Children.Insert(_originalIndex, _placeholder);
                
                panel.Children.Add(luVisualizer);
                
                _detachedVisualizer = luVisualizer;
                

                OverlayBorder.Child = viewbox;
                OverlayBorder.IsVisible = true;
            }
            else
            {
                // The overlay is cleared first; at this point the panel's parent is the StackPanel
                // inside the Viewbox.
                OverlayBorder.Child = null;
                OverlayBorder.IsVisible = false;

                var viewboxParent = luVisualizer.Parent as Panel;
                if (viewboxParent == null)
                    return;
                
                viewboxParent.Children.Remove(luVisualizer);

                // The panel goes back only while it is still in LUVisualizers, and the
                // placeholder's index is looked up again rather than reusing _originalIndex.
                if (_originalParent != null && _detachedVisualizer != null && LUVisualizers.Contains(luVisualizer))
                {
                    var placeholderIndex = _originalParent.Children.IndexOf(_placeholder);
                    _originalParent.Children.Remove(_placeholder);
                    _originalParent.Children.Insert(placeholderIndex, _detachedVisualizer);
                }
                // Both fields are cleared in every case that gets this far, so the next double-tap
                // enlarges a panel again.
                _detachedVisualizer = null;
                _originalParent = null;
            }
        }

        private void ColsNumeric_OnValueChanged(object? sender, NumericUpDownValueChangedEventArgs e)
        {
            // A null spinner value falls back to 2 columns, and changes made before the grid
            // exists are ignored.
            if (_grid != null)
                _grid.Columns = (int)(e.NewValue ?? 2);
        }

        private void Button_OnClick(object? sender, RoutedEventArgs e)
        {
            // The checkbox sets the target mode, and SwitchViewMode is called only on panels whose
            // SimpleMode differs from it.
            if (SimpleModeCheckBox.IsChecked == true)
            {
                foreach (var luVisualizer in LUVisualizers)
                {
                    if (luVisualizer.CurrentView?.SimpleMode == false)
                        luVisualizer.CurrentView?.SwitchViewMode();
                }
            }
            else
            {
                foreach (var luVisualizer in LUVisualizers)
                {
                    if (luVisualizer.CurrentView?.SimpleMode == true)
                        luVisualizer.CurrentView?.SwitchViewMode();
                }
            }
        }
    }
}
