/*
 * Checks that views built from XAML come out as their markup says. For SampleView,
 * InitializeComponent must give named elements, property values, a click handler and a live
 * binding. For TemplatedBox, the default style's template must apply with template bindings and
 * visual states. Model raises PropertyChanged on every Caption set, which the binding check relies
 * on.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using System.Windows.Controls;
using System.Windows.Media;
using Xunit;

namespace Silverlight.Tests
{
    public class XamlLoaderTests
    {
        private sealed class Model : INotifyPropertyChanged
        {
            private string caption;

            public event PropertyChangedEventHandler PropertyChanged;

            public string Caption
            {
                get { return caption; }
                set { caption = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Caption")); }
            }
        }

        [Fact]
        public void InitializeComponent_builds_the_tree_names_handlers_resources_and_bindings()
        {
            var view = new SampleView();

            Assert.IsType<Grid>(view.LayoutRoot);
            Assert.Same(view.LayoutRoot, view.Content);
            Assert.Equal(new Thickness(1, 2, 3, 4), view.LayoutRoot.Margin);
            Assert.Equal(Color.FromArgb(0xFF, 0x10, 0x20, 0x30), ((SolidColorBrush)view.LayoutRoot.Background).Color);
            Assert.Equal(GridUnitType.Star, view.LayoutRoot.RowDefinitions[1].Height.GridUnitType);
            Assert.Equal(1, Grid.GetRow(view.Title));
            Assert.Equal(20.0, view.Title.FontSize);

            ((IInvokeProvider)new ButtonAutomationPeer(view.Ok).GetPattern(PatternInterface.Invoke)).Invoke();
            Assert.Equal(1, view.Clicks);

            var model = new Model { Caption = "first" };
            view.DataContext = model;
            Assert.Equal("first", view.Title.Text);
            // The Title text follows the change only because Model raises PropertyChanged for
            // Caption.
            model.Caption = "second";
            Assert.Equal("second", view.Title.Text);

            // Loading the markup must have recorded at least one warning containing "Unknown" in
            // PluginHostSettings.XamlWarnings.
            Assert.Contains(PluginHostSettings.XamlWarnings, w => w.Contains("Unknown"));
        }
    
        [Fact]
        public void ApplyTemplate_builds_the_default_style_template_with_template_bindings_and_visual_states()
        {
            var box = new TemplatedBox { Background = new SolidColorBrush(Colors.Red) };

            // ApplyTemplate returns true when it applied the template. OnApplyTemplate then fills
            // Part.
            Assert.True(box.ApplyTemplate());
            Assert.NotNull(box.Part);
            // The border takes the control's red Background through a template binding.
            Assert.Equal(Colors.Red, ((SolidColorBrush)box.Part.Background).Color);

            // GoToState returns true when the state exists. The Hidden state sets the border's
            // opacity to 0, and Normal brings it back to 1.
            Assert.True(VisualStateManager.GoToState(box, "Hidden", true));
            Assert.Equal(0.0, box.Part.Opacity);
            Assert.True(VisualStateManager.GoToState(box, "Normal", true));
            Assert.Equal(1.0, box.Part.Opacity);
        }
    }
}
