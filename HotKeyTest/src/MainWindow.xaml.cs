/*
 * Shows global hot key presses in a list bound to this window: the constructor registers
 * Ctrl+Shift+N with the shared listener, the button adds Ctrl+K, and each press appends a
 * timestamped line.
 */
using HotKeys;
using System.Windows;
using System;
using System.Collections.ObjectModel;

namespace HotKeyTest
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        HotKeyListener listener;

        private readonly ObservableCollection<string> _items;
        public ObservableCollection<string> items
        {
            get { return _items; }
        }

        public MainWindow()
        {
            InitializeComponent();
            _items = new ObservableCollection<string>();
            // Binding to the window itself lets the XAML reach the items property.
            DataContext = this;
            
            listener = HotKeyListener.getInstance();
            listener.listenTo(ModifierKeys.Control | ModifierKeys.Shift, Keys.N, Hk_press);
        }

        private void Hk_press(object sender, HotKeyEventArgs e)
        {
            items.Add(String.Format("{0} pressed @ {1}", e.hotKey, e.dateTime.ToLongTimeString()));
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // The button is disabled only when registration reports success, so a failed attempt
            // can be retried.
            if (HotKeyListener.getInstance().listenTo(ModifierKeys.Control, Keys.K, Hk_press))
                button.IsEnabled = false;
        }
    }
}
