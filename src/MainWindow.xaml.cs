/*
 * Sets up the navigation window that hosts the app's pages, taking its title from the string
 * resources so the title follows the resource culture.
 */
using System.Windows;
using System.Windows.Navigation;
using SimpleShiftMaking.Properties;

namespace SimpleShiftMaking
{
    /// <summary>
    /// App.xaml の相互作用ロジック
    /// </summary>
    public partial class App : Application
    {
    }

    /// <summary>
    /// MainWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class MainWindow : NavigationWindow
    {
        public MainWindow()
        {
            InitializeComponent();

            this.Title = Properties.Resources.StringOfFormTitle;
        }
    }
}
