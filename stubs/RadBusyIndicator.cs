// Stand-in for a third-party busy indicator control that can't be had here. While IsBusy is true
// its content is disabled and an overlay with a busy text covers it.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;

[assembly: XmlnsDefinition("http://schemas.telerik.com/2008/xaml/presentation", "Stubs")]

namespace Stubs
{
    public class RadBusyIndicator : ContentControl
    {
        public static readonly DependencyProperty IsBusyProperty =
            DependencyProperty.Register("IsBusy", typeof(bool), typeof(RadBusyIndicator), new PropertyMetadata(false));

        public bool IsBusy
        {
            get { return (bool)GetValue(IsBusyProperty); }
            set { SetValue(IsBusyProperty, value); }
        }

        public RadBusyIndicator()
        {
            FrameworkElementFactory text = new FrameworkElementFactory(typeof(TextBlock));
            // The busy text is fixed in this stub, unlike the library control, where it can be set
            // through the BusyContent property.
            text.SetValue(TextBlock.TextProperty, "Loading...");
            text.SetValue(HorizontalAlignmentProperty, HorizontalAlignment.Center);
            text.SetValue(VerticalAlignmentProperty, VerticalAlignment.Center);
            FrameworkElementFactory overlay = new FrameworkElementFactory(typeof(Border), "overlay");
            overlay.SetValue(Border.BackgroundProperty, new SolidColorBrush(Color.FromArgb(192, 255, 255, 255)));
            overlay.SetValue(VisibilityProperty, Visibility.Collapsed);
            overlay.AppendChild(text);
            FrameworkElementFactory grid = new FrameworkElementFactory(typeof(Grid));
            grid.AppendChild(new FrameworkElementFactory(typeof(ContentPresenter), "content"));
            grid.AppendChild(overlay);
            ControlTemplate template = new ControlTemplate(typeof(RadBusyIndicator));
            template.VisualTree = grid;
            Trigger busy = new Trigger { Property = IsBusyProperty, Value = true };
            busy.Setters.Add(new Setter(IsEnabledProperty, false, "content"));
            busy.Setters.Add(new Setter(VisibilityProperty, Visibility.Visible, "overlay"));
            template.Triggers.Add(busy);
            Template = template;
        }
    }
}
