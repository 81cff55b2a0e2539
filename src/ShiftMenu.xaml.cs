/*
 * Main menu page whose constructor fills the header and button captions from string resources.
 * Each button opens a modal window for the layout, the workers or the shift table, or closes the
 * main window.
 */
using System.Windows;
using System.Windows.Controls;
using SimpleShiftMaking.Properties;
using SimpleShiftMaking.View;


namespace SimpleShiftMaking
{
    /// <summary>
    /// ShiftMenu.xaml の相互作用ロジック
    /// </summary>
    public partial class ShiftMenu : Page
    {
        public ShiftMenu()
        {
            InitializeComponent();

            Title = Properties.Resources.StringOfPageTitle;
            Header.Text = Properties.Resources.StringOfHeader;
            btLayout.Content = Properties.Resources.StringOfLayout;
            btWorker.Content = Properties.Resources.StringOfWorker;
            btShiftTable.Content = Properties.Resources.StringOfShiftMaking;
            btnClose.Content = Properties.Resources.StringOfEnd;
        }

        private void btLayout_Click(object sender, RoutedEventArgs e)
        {
            ViewOfLayout layout = new ViewOfLayout();
            layout.ShowDialog();
            // ShowDialog blocks until the layout window closes, so Dispose runs only after the
            // user is done with it.
            layout.Dispose();
        }

        private void btWorker_Click(object sender, RoutedEventArgs e)
        {
            ViewOfPersonList person = new ViewOfPersonList();
            person.ShowDialog();
        }

        private void btShiftTable_Click(object sender, RoutedEventArgs e)
        {
            ViewOfShift shiftTable = new ViewOfShift();
            shiftTable.ShowDialog();
            shiftTable.Dispose();
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            // A page has no Close method of its own, so the menu closes the window that hosts it.
            System.Windows.Application.Current.MainWindow.Close();
        }
    }
}
