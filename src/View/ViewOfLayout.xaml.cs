/*
 * Window for editing a shift table layout held by ViewModelOfLayout as rows of strings: row 0
 * holds the X-axis item names and column 0 holds the Y-axis names. After binding the view model,
 * MakeColumn adds or removes grid columns until their count matches the first layout row's width.
 * The column combo and the clear button call MakeColumn again after the view model's data changes.
 * GotFocus limits editing to that header row and header column, and CellEditEnding writes a
 * message to lblMsg when a name is empty. Saving is refused while lblMsg holds any text, so the
 * label doubles as the error state.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using SimpleShiftMaking.Properties;
using SimpleShiftMaking.ViewModel;

namespace SimpleShiftMaking.View
{
    /// <summary>
    /// ViewOfLayout.xaml の相互作用ロジック
    /// </summary>
    public partial class ViewOfLayout : Window, IDisposable
    {
        private ViewModelOfLayout mViewModel;
        /// <summary>
        /// Guards Dispose so the view model is disposed at most once, even when a failed save and
        /// the close button both call it.
        /// </summary>
        private bool disposedValue;

        public ViewOfLayout()
        {
            InitializeComponent();

            Title = Properties.Resources.StringOfLayout;
            BtnCancel.Content = Properties.Resources.ButtonOfClear;
            BtnSave.Content = Properties.Resources.ButtonOfSave;
            BtnClose.Content = Properties.Resources.ButtonOfClose;
            lblMsg.Content = string.Empty;
            lblMsg.Background = ShiftLayout.Background;

            // 列数・行数の選択肢（ViewModelと同じ2桁の文字列）
            for (int iCount = 1; iCount <= 31; iCount++)
            {
                // Adding 100 and keeping two characters zero-pads the number: 7 gives "107", then
                // "07"; 31 gives "131", then "31".
                string wkCount = (iCount + 100).ToString(CultureInfo.CurrentCulture).Substring(1, 2);
                CmbCol.Items.Add(wkCount);
                CmbRow.Items.Add(wkCount);
            }

            // 新しくViewModelのインスタンスを作成してDataContextに登録する
            mViewModel = new ViewModelOfLayout();
            this.DataContext = mViewModel;

            // DgShiftTableLayoutのレイアウトの調整　
            //--これは画面を新規に起動状態なら無条件に実行される
            int counter = mViewModel.ShiftTableLayout[0].Count - this.DgShiftTableLayout.Columns.Count;
            // counter is the first layout row's width minus the grid's current columns; e.g. 5
            // items and 1 column gives 4 to add. Index [0] needs at least one layout row.
            this.MakeColumn(counter);
        }

        /// <summary>
        /// A positive counter appends that many bound columns and a negative one removes that many,
        /// while zero only reassigns ItemsSource. Clearing lblMsg here drops any pending error
        /// whenever the columns are rebuilt.
        /// </summary>
        private void MakeColumn(int counter)
        {
            // メッセージエリアを空にする
            lblMsg.Content = string.Empty;

            if (counter > 0)
            {
                // Numbering continues from the current count, so each header and binding index
                // equals the column's position; with 2 columns and counter 3, columns 2, 3 and 4
                // are added.
                int idx = this.DgShiftTableLayout.Columns.Count;
                //---追加
                for (int loop = 0; loop < counter; loop++)
                {
                    // Path "[n]" binds to item n of each row, two-way on every keystroke, and
                    // checks the value with RuleOShiftTableLayout.
                    this.DgShiftTableLayout.Columns.Add(new DataGridTextColumn
                    {
                        Header = idx.ToString(CultureInfo.CurrentCulture),
                        Binding = new System.Windows.Data.Binding($@"[{idx.ToString(CultureInfo.CurrentCulture)}]")
                        {
                            Mode = System.Windows.Data.BindingMode.TwoWay,
                            UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged,
                            ValidatesOnDataErrors = true,
                            ValidationRules = { new RuleOShiftTableLayout() }
                        },
                        IsReadOnly = false,
                        CanUserResize = true,
                        CanUserSort = false,
                        EditingElementStyle = (Style)DgShiftTableLayout.Resources["errorStyleOfShiftTableLayout"]
                    });
                    idx++;
                }
            }
            else if (counter < 0)
            {
                var absCounter = counter * -1;
                //---削除
                for (int loop = 0; loop < absCounter; loop++)
                {
                    // Removing from the right end keeps each remaining column's binding index
                    // equal to its position.
                    var idx = this.DgShiftTableLayout.Columns.Count - 1;
                    this.DgShiftTableLayout.Columns.RemoveAt(idx);
                }
            }

            //この一文が無いとコンボで数を変えた時にレイアウトづくりのエリアが初期化されない
            this.DgShiftTableLayout.ItemsSource = mViewModel.ShiftTableLayout;
        }

        /// <summary>
        /// Reloads the view model's initial data and clears every column, so MakeColumn rebuilds
        /// all of them from index 0 against the reloaded first row.
        /// </summary>
        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            lblMsg.Content = string.Empty;
            this.CmbCol.Focus();

            //--以下、DgShiftTableLayout.Itemsが選択に応じて作成するため
            mViewModel.GetInitialData();

            //最初に画面を開いた状態に戻す
            this.DgShiftTableLayout.Columns.Clear();
            int counter = mViewModel.ShiftTableLayout[0].Count - this.DgShiftTableLayout.Columns.Count;
            this.MakeColumn(counter);

        }

        /// <summary>
        /// A save needs an empty lblMsg and an OK from the user. A failed Save disposes and closes
        /// the window, while a successful one leaves it open.
        /// </summary>
        private void BtnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(lblMsg.Content.ToString()))
                {
                    MessageBox.Show(Properties.Resources.MsgOfStop, Properties.Resources.StringOfLayout, MessageBoxButton.OK);
                    return;
                }

                var dlgResult = MessageBox.Show(Properties.Resources.MsgOfOKDialog, Properties.Resources.NameOfDialog, MessageBoxButton.OKCancel);
                if (dlgResult == MessageBoxResult.OK)
                {
                    // 保存
                    if (mViewModel.Save())
                    {
                        MessageBox.Show(Properties.Resources.MsgOfNormalEnd, Properties.Resources.StringOfLayout, MessageBoxButton.OK);
                    }
                    else
                    {
                        MessageBox.Show(Properties.Resources.ErrOfSave, Properties.Resources.StringOfLayout, MessageBoxButton.OK);

                        Dispose();
                        Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // The red label also blocks later saves until MakeColumn, the clear button or an
                // error-free edit clears its text.
                lblMsg.Content = ex.Message;
                lblMsg.Background = System.Windows.Media.Brushes.Red;

                var dlgResult = MessageBox.Show(Properties.Resources.ErrOfFinalAnswer, Properties.Resources.StringOfLayout, MessageBoxButton.OKCancel);
                // On Cancel the window closes and the exception propagates out of the handler; on
                // OK the user stays in the window.
                if (dlgResult == MessageBoxResult.Cancel)
                {
                    Close();
                    throw;
                }
            }
        }

        private void BtnClose_Click(object sender, RoutedEventArgs e)
        {
            Dispose();

            Close();
        }

        /// <summary>
        /// コンボボックスの選択に応じてDgShiftTableLayoutのレイアウトを調整する。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        private void CmbCol_DropDownClosed(object sender, EventArgs e)
        {
            // DgShiftTableLayoutのレイアウトの調整　
            int counter = mViewModel.ShiftTableLayout[0].Count - this.DgShiftTableLayout.Columns.Count;
            // If the first row's width already matches the grid, counter is 0 and only ItemsSource
            // is reassigned.
            this.MakeColumn(counter);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing && mViewModel != null)
                {
                    mViewModel.Dispose();
                }
                disposedValue = true;
            }
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Row 0 past column 0, or column 0 below row 0, makes the grid editable; any other cell
        /// makes the whole grid read-only. E.g. row 0, column 3 is editable, but row 2, column 3 is
        /// not.
        /// </summary>
        private void DgShiftTableLayout_GotFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                //何も処理する必要がない(初回のみこの呼び出しが来る)
                if (this.DgShiftTableLayout == null)
                {
                    return;
                }
                //1行目不確定（起動時はこの状態）
                if (this.DgShiftTableLayout.CurrentCell.Column == null)
                {
                    return;
                }

                //現在フォーカスがあるカラムの桁数
                var colIndex = this.DgShiftTableLayout.CurrentCell.Column.DisplayIndex;

                //リスト内のインデックス
                var idx = this.DgShiftTableLayout.Items.IndexOf(this.DgShiftTableLayout.CurrentCell.Item);

                //フォーカスがある列の項目は入力可能とする
                if (colIndex > 0 && idx == 0)
                {
                    //X軸の編集
                    this.DgShiftTableLayout.IsReadOnly = false;
                    //セルではないところへフォーカスが当たった際にはBeginEdit()は呼んではならない
                    if (e.OriginalSource.GetType() == typeof(DataGridCell))
                    {
                        this.DgShiftTableLayout.BeginEdit(e);
                    }
                }
                else if (colIndex == 0 && idx > 0)
                {
                    //Y軸の編集
                    this.DgShiftTableLayout.IsReadOnly = false;
                    //セルではないところへフォーカスが当たった際にはBeginEdit()は呼んではならない
                    if (e.OriginalSource.GetType() == typeof(DataGridCell))
                    {
                        this.DgShiftTableLayout.BeginEdit(e);
                    }
                }
                else
                {
                    this.DgShiftTableLayout.IsReadOnly = true;
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// 項目設定中に項目名が空欄の場合にセルを赤色にする
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DgShiftTableLayout_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            // Relies on the editing element being a text column's TextBox placed directly inside
            // its DataGridCell.
            DataGridCell cell = (DataGridCell)e.EditingElement.Parent;

            if (string.IsNullOrEmpty(((TextBox)e.EditingElement).Text))
            {
                cell.Focus();
                cell.Background = System.Windows.Media.Brushes.Red;
                if (e.Column.DisplayIndex > 0)
                    cell.ToolTip = Properties.Resources.MsgOfXInputError;
                else
                    cell.ToolTip = Properties.Resources.MsgOfYInputError;
            }
            else
            {
                cell.Background = System.Windows.Media.Brushes.White;
                cell.ToolTip = null;
            }

            //--DataGridでCellのItemSourceを編集している時は他のアイテムに触れない（編集不可）
            int idx = 0;
            bool isLowInputError = false;
            int colMaxCount = this.DgShiftTableLayout.Columns.Count - 1;

            // Any empty Y name below the header row sets the flag and resets idx to 0.
            for (int row = this.DgShiftTableLayout.Items.Count - 1; row > 0; row--)
            {
                var s = mViewModel.ShiftTableLayout[row][0];
                if (string.IsNullOrEmpty(s))
                {
                    idx = 0;
                    isLowInputError = true;
                }
            }
            // This scan runs second and walks down to column 1, so idx ends at the lowest empty X
            // column and X errors win the message. E.g. empty X columns 2 and 4 plus an empty
            // row-3 name leave idx at 2.
            for (int col = colMaxCount; col > 0; col--)
            {
                var s = mViewModel.ShiftTableLayout[0][col];
                if (string.IsNullOrEmpty(s))
                {
                    idx = col;
                    isLowInputError = true;
                }
            }

            // BtnSave_Click checks this label text, so one empty name anywhere blocks saving.
            if (isLowInputError)
            {
                if (idx > 0)
                    lblMsg.Content = Properties.Resources.MsgOfXInputError;
                else
                    lblMsg.Content = Properties.Resources.MsgOfYInputError;
            }
            else
            {
                lblMsg.Content = string.Empty;
            }
        }
    }
}
