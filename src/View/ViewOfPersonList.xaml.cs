/*
 * Edits the worker list. The constructor labels the window from resources and binds a
 * ViewModelOfPersonList as DataContext, and the button handlers pass clearing, saving, deleting
 * and closing to that view model. Saving first asks InputResult.Create whether the entered data
 * passed its checks; only then does it confirm and call Save, and a failed save closes the window.
 * Choosing a colour in the grid's combo box column paints a cell of the same row with the brush
 * the view model returns for that colour name.
 */
using SimpleShiftMaking.ViewModel;
using System.Windows;
using System.Windows.Controls;

namespace SimpleShiftMaking.View
{
    using Properties = SimpleShiftMaking.Properties.Resources;

    /// <summary>
    /// ViewOfPersonList.xaml の相互作用ロジック
    /// </summary>
    public partial class ViewOfPersonList : Window
    {
        /// <summary>
        /// ViewModel
        /// </summary>
        private ViewModelOfPersonList mViewModel;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        #region ViewOfPersonList クラスのコンストラクタ
        public ViewOfPersonList()
        {
            InitializeComponent();

            this.Title = Properties.StringOfWorker;
            this.btnCancel.Content = Properties.ButtonOfClear;
            this.btnSave.Content = Properties.ButtonOfSave;
            this.btnClose.Content = Properties.ButtonOfClose;
            this.PersonalName.Header = Properties.DataOfFirstName;
            this.Tel.Header = Properties.DataOfTel;
            this.Adress.Header = Properties.DataOfAdress;
            this.Color.Header = Properties.DataOfPersonalColorName;
            this.PersonalColor.Header = Properties.DataOfPersonalColorValue;

            this.lblMsg.Content = string.Empty;
            this.lblMsg.Background = this.PersonList.Background;

            // The view model must exist before its ColorList is handed to the combo box column
            // below, and setting it as DataContext is what feeds every grid binding.
            this.mViewModel = new ViewModelOfPersonList();
            this.DataContext = this.mViewModel;
            // The combo box column is not in the visual tree, so its choices are handed over here.
            this.Color.ItemsSource = this.mViewModel.ColorList;
            this.lblMsg.Focus();
        }
        #endregion

        /// <summary>
        /// 「クリア」ボタンのクリック時イベント
        /// </summary>
        #region BtnCancel_Click(sender, e)// 「クリア」ボタンのクリック時処理
        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.lblMsg.Content = string.Empty;
            this.lblMsg.Background = this.PersonList.Background;
            this.dgPersonList.Focus();

            // Clearing asks the view model for its list again through GetInitilList, after the
            // label and focus have been reset.
            this.mViewModel.GetInitilList();

            // InputResult.Reset is evaluated and its value is discarded, as the save path does
            // after a rejected entry.
            _ = InputResult.Reset;
        }
        #endregion

        /// <summary>
        /// 「更新」ボタンのクリック時イベント
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント内容</param>
        #region BtnSave_Click(sender, e)// 「更新」ボタンのクリック時処理
        private void BtnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Answer decides whether saving may go on, and Message holds the text shown in the
                // label when it may not.
                InputResult ir = InputResult.Create;
                if (ir.Answer)
                {
                    // Nothing is saved unless the user presses OK in the confirmation box.
                    if (MessageBox.Show(Properties.MsgOfOKDialog, Properties.NameOfDialog, MessageBoxButton.OKCancel) == MessageBoxResult.OK)
                    {
                        if (this.mViewModel.Save())
                        {
                            MessageBox.Show(Properties.MsgOfNormalEnd, Properties.StringOfWorker, MessageBoxButton.OK);
                        }
                        else
                        {
                            // A failed save shows the error box and then closes the window, so the
                            // grid's edits are not kept open for another try.
                            MessageBox.Show(Properties.ErrOfSave, Properties.StringOfWorker, MessageBoxButton.OK);

                            this.Close();
                        }
                    }
                }
                else
                {
                    // The rejection text stays in the label only while the stop box is open. After
                    // the box is dismissed, the result is reset and the label is cleared.
                    this.lblMsg.Content = ir.Message;

                    MessageBox.Show(Properties.MsgOfStop, Properties.StringOfWorker, MessageBoxButton.OK);

                    _ = InputResult.Reset;
                    this.lblMsg.Content = string.Empty;
                }
            }
            catch
            {
                throw;
            }
        }
        #endregion

        /// <summary>
        /// 「×」ボタンのクリック時処理
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント内容</param>
        #region BtnDelete_Click(sender, e)// 「×」ボタンのクリック時処理
        private void BtnDelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Removing a row is left entirely to the view model's Delete.
                this.mViewModel.Delete();
            }
            catch
            {
                throw;
            }
        }
        #endregion

        /// <summary>
        /// 「終了」ボタンのクリック時イベント
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント内容</param>
        #region BtnClose_Click(sender, e)
        private void BtnClose_Click(object sender, RoutedEventArgs e)
        {
            // Finish is called on the view model and the reference is dropped before closing. The
            // null check skips Finish when the field is already null.
            if (this.mViewModel != null) { this.mViewModel.Finish(); }
            this.mViewModel = null;
            this.Close();
        }
        #endregion

        /// <summary>
        /// 「DataGrid」色列のSelectionChangedイベント
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント内容</param>
        #region Color_SelectionChanged(sender, e)// Gridから選択の戻りでLabel初期化
        private void Color_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Index into dgPersonList.Columns of the column whose TextBlock cell gets recoloured.
            const int nColumn = 5;

            try
            {
                // The handler returns without change unless there is a grid, a current column and
                // a selected row.
                if (this.dgPersonList == null) { return; }
                if (this.dgPersonList.CurrentColumn == null) { return; }
                if (this.dgPersonList.SelectedItem == null) { return; }

                // Only a ComboBox cell goes on. Check-box cells and any other content return here.
                object cells = this.dgPersonList.CurrentColumn.GetCellContent(this.dgPersonList.SelectedItem);
                if (cells.GetType() == typeof(CheckBox)) { return; }
                if (cells.GetType() != typeof(ComboBox)) { return; }

                ComboBox cb = (ComboBox)cells;
                // With no choice made, SelectedIndex is -1 and nothing is painted. Otherwise the
                // chosen item's text goes to GetColor, and the returned brush becomes the
                // background of the TextBlock in column 5 of the selected row. For example, a
                // choice made in the third row repaints only the third row's column 5 cell.
                if (cb.SelectedIndex < 0) { return; }

                ((TextBlock)this.dgPersonList.Columns[nColumn].GetCellContent(this.dgPersonList.SelectedItem)).Background = this.mViewModel.GetColor(cb.SelectedItem.ToString());
            }
            catch { throw; }
        }
        #endregion
    }
}
