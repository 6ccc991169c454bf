// Stand-in for Silverlight's PasswordBox: the password as a dependency property (bindable), PasswordChanged raised when it changes.
using System.Windows;

namespace System.Windows.Controls
{
    public sealed class PasswordBox : Control
    {
        public static readonly DependencyProperty PasswordProperty = DependencyProperty.Register("Password", typeof(string), typeof(PasswordBox), new PropertyMetadata("", OnPasswordChanged));
        public static readonly DependencyProperty MaxLengthProperty = DependencyProperty.Register("MaxLength", typeof(int), typeof(PasswordBox), new PropertyMetadata(0));

        public string Password { get { return (string)GetValue(PasswordProperty); } set { SetValue(PasswordProperty, value ?? ""); } }
        public int MaxLength { get { return (int)GetValue(MaxLengthProperty); } set { SetValue(MaxLengthProperty, value); } }

        public event RoutedEventHandler PasswordChanged;

        /// <summary>
        /// Empty in this stub, whereas Silverlight's PasswordBox selects all of its content.
        /// </summary>
        public void SelectAll()
        {
        }

        private static void OnPasswordChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var box = (PasswordBox)d;
            if (box.PasswordChanged != null) box.PasswordChanged(box, new RoutedEventArgs { OriginalSource = box });
        }
    }
}
