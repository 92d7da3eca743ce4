// Stand-in for Xceed.Wpf.Toolkit: the message box and the child window, in their plainest
// working form on plain WPF.
using System.Windows;
using System.Windows.Controls;

namespace Xceed.Wpf.Toolkit
{
    public enum WindowState
    {
        Closed,
        Open
    }

    public static class MessageBox
    {
        /// <summary>
        /// Shows the plain WPF message box rather than Xceed's own styled one.
        /// </summary>
        public static MessageBoxResult Show(string messageText, string caption)
        {
            return System.Windows.MessageBox.Show(messageText, caption);
        }

        public static MessageBoxResult Show(string messageText, string caption, MessageBoxButton button)
        {
            return System.Windows.MessageBox.Show(messageText, caption, button);
        }

        public static MessageBoxResult Show(string messageText, string caption, MessageBoxButton button, MessageBoxImage icon)
        {
            return System.Windows.MessageBox.Show(messageText, caption, button, icon);
        }
    }

    /// <summary>a window inside the main window: its content and caption, shown while WindowState is Open</summary>
    public class ChildWindow : ContentControl
    {
        public static readonly DependencyProperty WindowStateProperty = DependencyProperty.Register("WindowState", typeof(WindowState),
            typeof(ChildWindow), new FrameworkPropertyMetadata(WindowState.Closed, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                (d, e) => ((UIElement)d).Visibility = (WindowState)e.NewValue == WindowState.Open ? Visibility.Visible : Visibility.Collapsed));

        /// <summary>
        /// Caption is only stored and is never drawn, since there is no template; Xceed shows it in
        /// the window's title bar.
        /// </summary>
        public static readonly DependencyProperty CaptionProperty = DependencyProperty.Register("Caption", typeof(string), typeof(ChildWindow));

        public ChildWindow()
        {
            Visibility = Visibility.Collapsed;
        }

        public WindowState WindowState
        {
            get { return (WindowState)GetValue(WindowStateProperty); }
            set { SetValue(WindowStateProperty, value); }
        }

        public string Caption
        {
            get { return (string)GetValue(CaptionProperty); }
            set { SetValue(CaptionProperty, value); }
        }
    }
}
