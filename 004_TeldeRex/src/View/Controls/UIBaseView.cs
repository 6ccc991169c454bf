/*
 * Shows a BaseElement model as a positioned, styled control on a canvas. Assigning UIControl makes
 * the element the DataContext and binds size, canvas position, font and colour to it, with size
 * and position flowing both ways. When the template is applied, a translucent overlay is put into
 * the template's root panel and is shown only while IsTemplate is Visible. That panel is also kept
 * so ApplyLinkView can later add or remove a link marker. Whether the width and height can be
 * resized is read from an AdornerTypeAttribute on the concrete view type.
 */
using System;
using System.Windows;
using TeldeRex.ObjectModel;
using TeldeRex.Controls;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Data;
using Microsoft.Practices.Unity;
using Microsoft.Practices.ServiceLocation;
using System.Windows.Shapes;
using TeldeRex.LocalControls;
using TeldeRex.ObjectModel.Base;

namespace TeldeRex.View.Controls
{
    public class UIBaseView : Control
    {
        /// <summary>
        /// The link marker currently shown, or null; ApplyLinkView checks it so a second marker is
        /// never added.
        /// </summary>
        LinkView linkView = null;
        /// <summary>
        /// Root panel found in OnApplyTemplate; it stays null when the template root is neither a
        /// Panel nor a Viewbox holding a Panel, and then ApplyLinkView does nothing.
        /// </summary>
        Panel panel = null;

        public virtual BaseElement UIControl
        {
            get { return uiControl; }
            set
            {
                // Assigning the same element again skips rebuilding its bindings.
                if (uiControl != value)
                {
                    uiControl = value;
                    AttachUIControl(value);
                }
            }
        }
        protected BaseElement uiControl;

        /// <summary>
        /// Drives the visibility of the overlay added in OnApplyTemplate; the Collapsed default
        /// keeps the overlay hidden.
        /// </summary>
        public virtual Visibility IsTemplate
        {
            get { return (Visibility)GetValue(IsTemplateProperty); }
            set { SetValue(IsTemplateProperty, value); }
        }

        public static readonly DependencyProperty IsTemplateProperty =
            DependencyProperty.Register("IsTemplate", typeof(Visibility), typeof(UIBaseView), new PropertyMetadata(Visibility.Collapsed));

        /// <summary>
        /// Virtual so derived views can bind further properties of their own element type.
        /// </summary>
        protected virtual void AttachUIControl(BaseElement control)
        {
            try
            {
                // Template bindings without a Source resolve against the element through this
                // DataContext; the bindings below name it as Source explicitly.
                DataContext = control;

                // Width
                this.SetBinding(Control.WidthProperty, new Binding("Width") { Source = control, Mode = BindingMode.TwoWay });
                // Height
                this.SetBinding(Control.HeightProperty, new Binding("Height") { Source = control, Mode = BindingMode.TwoWay });

                // Top
                this.SetBinding(Canvas.TopProperty, new Binding("Position") { Source = control, Mode = BindingMode.TwoWay , Converter = Converters.ConverterHelper.ConvertersInstaceList.GetConverterInstance("UIComponentTopConverter"), ConverterParameter = control});

                // Left
                this.SetBinding(Canvas.LeftProperty, new Binding("Position") { Source = control, Mode = BindingMode.TwoWay, Converter = Converters.ConverterHelper.ConvertersInstaceList.GetConverterInstance("UIComponentLeftConverter"), ConverterParameter = control });

                // Font and colour: the template's text takes them from the view.
                this.SetBinding(Control.FontFamilyProperty, new Binding("FontFamily") { Source = control });
                this.SetBinding(Control.FontSizeProperty, new Binding("FontSize") { Source = control });
                this.SetBinding(Control.FontWeightProperty, new Binding("FontStyle") { Source = control, Converter = Converters.ConverterHelper.ConvertersInstaceList.GetConverterInstance("FontStylesConverter") });
                this.SetBinding(Control.FontStyleProperty, new Binding("FontStyle") { Source = control, Converter = Converters.ConverterHelper.ConvertersInstaceList.GetConverterInstance("FontStylesConverter") });
                this.SetBinding(Control.ForegroundProperty, new Binding("Color") { Source = control, Converter = Converters.ConverterHelper.ConvertersInstaceList.GetConverterInstance("ColorBrushConverter") });
            }
            catch (Exception ex)
            {
                // A failure while binding is shown to the user instead of thrown, so the view
                // stays up with whatever bindings were set before the error.
                MessageBox.Show(ex.Message);
            }
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // Only the first visual child, the template root, is examined.
            DependencyObject obj = VisualTreeHelper.GetChild(this, 0);
            // An alpha of 122 out of 255 makes the white overlay about half opaque; because it is
            // added after the template's own children, it draws over them.
            Rectangle rect = new Rectangle { Fill = new SolidColorBrush(Color.FromArgb(122, 255, 255, 255)) };

            if (obj is Panel)
            {
                panel = obj as Panel;
                panel.Children.Add(rect);
            }
            else if (obj is Viewbox)
            {
                UIElement child = (obj as Viewbox).Child;
                if (child is Panel)
                {
                    panel = child as Panel;
                    panel.Children.Add(rect);
                }
            }

            // This binding is set even when no panel was found and the rectangle was never added
            // to the tree.
            rect.SetBinding(Rectangle.VisibilityProperty, new Binding("IsTemplate") { Source = this, Mode = BindingMode.OneWay });

            // Null when the template has no part named EditBox, which makes FocusEditor do
            // nothing.
            TextBoxEditor = GetTemplateChild("EditBox") as TextBox;
        }

        public TextBox TextBoxEditor;

        public void FocusEditor()
        {
            if (TextBoxEditor != null)
            {
                TextBoxEditor.Focus();
                // Selecting all the text lets typing replace the current value at once.
                TextBoxEditor.SelectAll();
            }
        }

        /// <summary>
        /// Passing true adds the marker once and passing false removes it; repeating a call with
        /// the same argument changes nothing.
        /// </summary>
        public void ApplyLinkView(bool isApply)
        {
            if (panel == null)
                return;

            if (isApply)
            {
                if (linkView != null)
                    return;

                linkView = new LinkView();
                panel.Children.Add(linkView);
                linkView.VerticalAlignment = VerticalAlignment.Top;
                linkView.HorizontalAlignment = HorizontalAlignment.Left;
                // Negative margins of 12 pull the marker up and left so it straddles the panel's
                // top-left corner.
                linkView.Margin = new Thickness(-12, -12, 0, 0);
            }
            else
            {
                if (linkView != null)
                {
                    panel.Children.Remove(linkView);
                    linkView = null;
                }
            }
        }

        /// <summary>
        /// The element's left on the canvas, kept in its Position.
        /// </summary>
        public double X
        {
            get { return UIControl.Position.X; }
            // UIControl must already be set; a whole new Position is assigned with Y kept, and
            // this is the value the Canvas.Left and Canvas.Top bindings read.
            set { UIControl.Position = new Position { X = value, Y = UIControl.Position.Y }; }
        }

        /// <summary>
        /// The element's top on the canvas, kept in its Position.
        /// </summary>
        public double Y
        {
            get { return UIControl.Position.Y; }
            // Mirrors the X setter: X is kept and only Y is replaced in the new Position.
            set { UIControl.Position = new Position { X = UIControl.Position.X, Y = value }; }
        }

        /// <summary>
        /// Whether the adorner of this view lets the width be changed.
        /// </summary>
        public bool CanResizeWidth
        {
            get
            {
                // A view type without an AdornerTypeAttribute has the Selection adorner.
                var attribute = Attribute.GetCustomAttribute(GetType(), typeof(AdornerTypeAttribute)) as AdornerTypeAttribute;
                // The attribute is looked up on the runtime type, so each derived view can declare
                // its own adorner kind for AdornerHelper to judge.
                return AdornerHelper.CanResizeWidth(attribute != null ? attribute.AdornerType : ObjectModel.ProjectEnums.AdornerType.Selection);
            }
        }

        /// <summary>
        /// Whether the adorner of this view lets the height be changed.
        /// </summary>
        public bool CanResizeHeight
        {
            get
            {
                var attribute = Attribute.GetCustomAttribute(GetType(), typeof(AdornerTypeAttribute)) as AdornerTypeAttribute;
                // Uses the same lookup and the same Selection default as CanResizeWidth, this time
                // asking about height.
                return AdornerHelper.CanResizeHeight(attribute != null ? attribute.AdornerType : ObjectModel.ProjectEnums.AdornerType.Selection);
            }
        }
    }
}
