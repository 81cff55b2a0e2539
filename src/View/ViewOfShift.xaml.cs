/*
 * Runs the shift board, where names are painted into grid cells. A name button stores a name and
 * colour in PersonalNameProperty and PersonalColorProperty. Focusing a cell then writes them into
 * the cell and into the view model's ShiftDatas, or blanks the cell while EraseProperty is on.
 * RefreshBckgroundColor sends every cell through that same focus handler with painting switched
 * off, so stored colours reappear after loading, clearing or closing the calendar. A date error in
 * the message label blocks saving, and closing or a failed save disposes the view model.
 */
using Microsoft.Win32;

using SimpleShiftMaking.ViewModel;

using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace SimpleShiftMaking.View
{
    using Properties = SimpleShiftMaking.Properties.Resources;

    /// <summary>
    /// View画面[ViewOfShift.xaml]のコードビハインドクラス
    /// </summary>
    public partial class ViewOfShift : Window, IDisposable
    {
        /// <summary>
        /// スケジュールデータModel
        /// </summary>
        private ViewModelOfShift mViewModel;

        /// <summary>
        /// 消しゴムのステータス
        /// </summary>
        /// <remarks>true：表示中、false：非表示</remarks>
        public bool EraseProperty { get; set; }

        /// <summary>
        /// 氏名列
        /// </summary>
        public string PersonalNameProperty { get; set; }

        /// <summary>
        /// 氏名列カラー
        /// </summary>
        public SolidColorBrush PersonalColorProperty { get; set; }

        /// <summary>
        /// 【ペイント】カラー
        /// </summary>
        public SolidColorBrush PaintColorProperty { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        #region ViewOfShift コンストラクタ
        public ViewOfShift()
        {
            InitializeComponent();

            this.Title = Properties.StringOfShiftMaking;

            this.BtnCancel.Content = Properties.ButtonOfClear;
            this.BtnSave.Content = Properties.ButtonOfSave;
            this.BtnClose.Content = Properties.ButtonOfClose;
            this.BtnExcelOut.Content = Properties.ButtonOfSaveToExcel;

            this.lblMsg.Content = string.Empty;
            this.lblMsg.Background = this.Shift.Background;

            this.dpCalendar.Text = DateTime.Today.ToShortDateString();
            this.dpCalendar.Focus();

            // Starting state: no eraser, no selected name and white colours, the same values
            // BtnCancel_Click puts back.
            this.EraseProperty = false;
            this.PersonalColorProperty = Brushes.White;
            this.PersonalNameProperty = string.Empty;
            this.PaintColorProperty = Brushes.White;

            // The view model becomes the DataContext, and ShiftDatas, read by the cell focus
            // handler, comes from it.
            this.mViewModel = new ViewModelOfShift();
            this.DataContext = this.mViewModel;
        }
        #endregion

        /// <summary>
        /// ボタンクリック時のイベント
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント内容</param>
        #region BtnCancel_Click(sender, e)// 「クリア」ボタンのクリック時処理
        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.lblMsg.Content = string.Empty;
            this.lblMsg.Background = this.Shift.Background;
            this.dpCalendar.Text = DateTime.Today.ToString("d", CultureInfo.CurrentCulture);
            this.dpCalendar.Focus();

            // Leaves eraser mode exactly as a second press of BtnErase does, so the button's white
            // background again means the eraser is off.
            this.BtnErase.Content = @"消しゴム";
            this.BtnErase.Background = Brushes.White;

            this.dgShift.SetValue(ToolTipProperty, null);
            this.Cursor = Cursors.Arrow;
            this.EraseProperty = false;

            this.PersonalNameProperty = string.Empty;
            this.PersonalColorProperty = Brushes.White;
            this.PaintColorProperty = Brushes.White;

            // The view model is reset through Initial, and only then is the grid recoloured from
            // the reset data.
            this.mViewModel.Initial();

            this.RefreshBckgroundColor();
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
            // A non-empty message label, such as the one DpCalendar_DateValidationError sets,
            // blocks saving. The stop box has only an OK button, and pressing OK returns without
            // saving.
            if (!string.IsNullOrEmpty(this.lblMsg.Content.ToString()))
            {
                if (MessageBox.Show(Properties.MsgOfStop, Properties.StringOfShiftMaking, MessageBoxButton.OK) == MessageBoxResult.OK) { return; }
            }

            // The save runs only after the user confirms with OK.
            if (MessageBox.Show(Properties.MsgOfOKDialog, Properties.StringOfShiftMaking, MessageBoxButton.OKCancel) == MessageBoxResult.OK)
            {
                if (this.mViewModel.Save())
                {
                    MessageBox.Show(Properties.MsgOfNormalEnd, Properties.StringOfShiftMaking, MessageBoxButton.OK);
                }
                else
                {
                    MessageBox.Show(Properties.ErrOfSave, Properties.StringOfShiftMaking, MessageBoxButton.OK);

                    // After a failed save, the view model is disposed through this window's
                    // Dispose before the window closes.
                    this.Dispose();
                    this.Close();
                }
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
            // Closing disposes the view model directly and clears the field, so this window's
            // Dispose later finds nothing to dispose.
            if (this.mViewModel != null) { this.mViewModel.Dispose(); }
            this.mViewModel = null;
            this.Close();
        }
        #endregion

        /// <summary>
        /// 消しゴムボタン押下のイベント
        /// </summary>
        /// <remarks>「消しゴム」と「[氏名列]のState変数」を合致させる</remarks>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント内容</param>
        #region BtnErase_Click(sender, e)
        private void BtnErase_Click(object sender, RoutedEventArgs e)
        {
            // The button's own background acts as the on/off flag. Brushes.White is a shared brush
            // instance, so this comparison is true only while eraser mode is off.
            if (this.BtnErase.Background == Brushes.White)
            {
                this.BtnErase.Content = @"消します！";
                this.BtnErase.Background = Brushes.AntiqueWhite;

                dgShift.SetValue(ToolTipProperty, "消しゴム");
                this.Cursor = Cursors.Hand;
                this.EraseProperty = true;
                // While erasing, PaintColorProperty is white. When erasing ends, it takes the
                // selected person's colour back from PersonalColorProperty.
                this.PaintColorProperty = Brushes.White;

                return;
            }

            this.BtnErase.Content = @"消しゴム";
            this.BtnErase.Background = Brushes.White;

            this.dgShift.SetValue(ToolTipProperty, null);
            this.Cursor = Cursors.Arrow;
            this.EraseProperty = false;
            this.PaintColorProperty = this.PersonalColorProperty;
        }
        #endregion

        /// <summary>
        /// 左上の氏名ボタンの押下時イベント
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント内容</param>
        #region BtnPersonal_Click(sender, e)
        private void BtnPersonal_Click(object sender, RoutedEventArgs e)
        {
            // 【消しゴム】モード解除
            if (!this.EraseProperty)
            {
                // 同ボタン連続再押下で解除可能とする。
                Button b = (Button)sender;
                // While EraseProperty is true, the outer check skips all of this, so no name can
                // be picked in eraser mode. The button's Content must be a string and its
                // Background a SolidColorBrush, or the casts throw. Clearing resets the colour to
                // white as well as emptying the name.
                if (this.PersonalNameProperty.Equals((string)b.Content))
                {
                    this.PersonalNameProperty = string.Empty;
                    this.PersonalColorProperty = Brushes.White;
                    return;
                }

                // ボタンの押下状態を保持させる。
                this.PersonalNameProperty = (string)b.Content;
                this.PersonalColorProperty = (SolidColorBrush)b.Background;
            }
        }
        #endregion

        /// <summary>
        /// DataGrid_Cell使用時のGotFoucsイベント
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント内容</param>
        #region DataGridCell_GotFocus(sender, e)
        private void DataGridCell_GotFocus(object sender, RoutedEventArgs e)
        {
            // Only focus landing on a DataGridCell itself counts. Focus on an element inside a
            // cell is ignored.
            if (e.OriginalSource.GetType() == typeof(DataGridCell))
            {
                DataGridCell targetCell = (DataGridCell)e.OriginalSource;
                // Erasing blanks the cell and whitens it. Painting writes the selected name and
                // colour into the cell.
                if (this.EraseProperty)
                {
                    targetCell.Content = string.Empty;
                    targetCell.Background = Brushes.White;
                }
                else
                {
                    // With no name selected and the eraser off, the cell is left untouched, which
                    // lets RefreshBckgroundColor visit cells without changing them.
                    if (!string.IsNullOrEmpty(this.PersonalNameProperty))
                    {
                        targetCell.Content = this.PersonalNameProperty;
                        targetCell.Background = this.PersonalColorProperty;
                    }
                }

                if (dgShift.CurrentItem != null)
                {
                    // ShiftDatas is indexed by column first and then by row, and the column index
                    // is the visible DisplayIndex plus one. For example, the first visible column
                    // of the third row reads ShiftDatas[1][2].
                    int itemIndex = dgShift.Items.IndexOf(dgShift.CurrentItem);
                    int colIndex = dgShift.CurrentColumn.DisplayIndex + 1;
                    // TextBlock content means the cell still shows its bound text rather than text
                    // set by painting. If that text matches the stored name, the stored colour is
                    // applied to the TextBlock's background.
                    if (targetCell.Content.GetType() == typeof(TextBlock))
                    {
                        TextBlock resetText = (TextBlock)targetCell.Content;
                        if (!string.IsNullOrEmpty(resetText.Text))
                        {
                            if (this.mViewModel.ShiftDatas[colIndex][itemIndex].Name == resetText.Text)
                            {
                                resetText.Background = this.mViewModel.ShiftDatas[colIndex][itemIndex].PersonalColor;
                            }
                        }
                    }
                    else
                    {
                        // A painted or erased cell holds a plain string. It is written back to
                        // ShiftDatas only when it differs from the stored name, and a cell with no
                        // background is stored as white. For example, erasing a cell stored as a
                        // name leaves Content empty, so Name becomes empty and PersonalColor
                        // white.
                        if (this.mViewModel.ShiftDatas[colIndex][itemIndex].Name != targetCell.Content.ToString())
                        {
                            this.mViewModel.ShiftDatas[colIndex][itemIndex].Name = targetCell.Content.ToString();
                            if (targetCell.Background == null)
                            {
                                this.mViewModel.ShiftDatas[colIndex][itemIndex].PersonalColor = Brushes.White;
                            }
                            else
                            {
                                this.mViewModel.ShiftDatas[colIndex][itemIndex].PersonalColor = (SolidColorBrush)targetCell.Background;
                            }
                        }
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// 不要列の不可視化イベント
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント内容</param>
        #region DgShift_AutoGeneratingColumn(sender, e)
        private void DgShift_AutoGeneratingColumn(object sender, DataGridAutoGeneratingColumnEventArgs e)
        {
            // Cancelling keeps the column whose header equals StringOfShiftRowHeder out of the
            // grid. The same resource string starts the Excel file name and is passed to
            // SaveToExcel.
            if (e.Column.Header.ToString() == Properties.StringOfShiftRowHeder)
            {
                e.Cancel = true;
            }
        }
        #endregion

        /// <summary>
        /// DataPiker要素の選択日付変更時のイベント
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント内容</param>
        #region DpCalendar_SelectedDateChanged(sender, e)
        private void DpCalendar_SelectedDateChanged(object sender, SelectionChangedEventArgs e)
        {
            // A valid date removes the red marking and clears the message, which also lifts the
            // save block in BtnSave_Click.
            this.dpCalendar.Background = Brushes.White;
            this.lblMsg.Content = string.Empty;
        }
        #endregion
        

        /// <summary>
        /// DataPiker要素の日付バリデーションエラー時のイベント
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント内容</param>
        #region DpCalendar_DateValidationError(sender, e)
        private void DpCalendar_DateValidationError(object sender, DatePickerDateValidationErrorEventArgs e)
        {
            // The message placed in lblMsg here is what makes BtnSave_Click refuse to save until a
            // valid date is chosen.
            this.dpCalendar.Background = Brushes.Red;
            this.lblMsg.Content = Properties.ErrOfDate;
            this.dpCalendar.Focus();
        }
        #endregion

        /// <summary>
        /// Viewロード時のイベント
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント内容</param>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Colours are applied once the window has loaded and the grid holds its rows.
            this.RefreshBckgroundColor();
        }

        /// <summary>
        /// Sets every cell as the current cell in turn, so each one raises GotFocus and gets its
        /// stored colour applied. The selected name and the eraser are held off meanwhile, so the
        /// walk paints nothing, and are given back afterwards.
        /// </summary>
        private void RefreshBckgroundColor()
        {
            // PersonalColorProperty is not saved because, with the name empty, the focus handler
            // never reads it.
            bool wkErase = this.EraseProperty;
            string wkName = this.PersonalNameProperty;
            this.EraseProperty = false;
            this.PersonalNameProperty = string.Empty;
            // Each row and column pair becomes the current cell in turn. SelectedIndex follows the
            // row being visited, and the grid is focused before each move.
            for (int r = 0; r < this.dgShift.Items.Count; r++)
            {
                for (int c = 0; c < this.dgShift.Columns.Count; c++)
                {
                    this.dgShift.Focus();
                    this.dgShift.CurrentCell = new DataGridCellInfo(this.dgShift.Items[r], this.dgShift.Columns[c]);
                    this.dgShift.SelectedIndex = r;
                }
            }
            // After the walk, the grid keeps focus and the user's eraser state and selected name
            // are put back.
            this.dgShift.Focus();
            this.EraseProperty = wkErase;
            this.PersonalNameProperty = wkName;
        }

        private void DpCalendar_CalendarClosed(object sender, RoutedEventArgs e)
        {
            // Closing the calendar recolours the grid, as loading and clearing do.
            this.RefreshBckgroundColor();
        }

        #region IDisposable Support
        // To detect redundant calls
        private bool disposedValue = false;

        protected virtual void Dispose(bool disposing)
        {
            // disposedValue makes any call after the first do nothing. The view model is disposed
            // only when called with disposing true, as the public Dispose does.
            if (!disposedValue)
            {
                if (disposing)
                {
                    if (this.mViewModel != null)
                    {
                        this.mViewModel.Dispose();
                    }
                }

                disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        /// <summary>
        /// EXCEL出力画面描画
        /// </summary>
        /// <remarks>ダイアログボックスのクリックを前提とした処理</remarks>
        /// <remarks>INITIALDIRECT：アプリケーションのデータフォルダ</remarks>
        /// <remarks>CREATEPROMPT：true</remarks>
        /// <remarks>FILENAME：HEADER «区切り記号» Calender(変更可能)</remarks>
        /// <remarks>OVERWROTEPROMPT:True</remarks>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント内容</param>
        #region BtnExcelOut_Click(object sender, RoutedEventArgs e)
        private void BtnExcelOut_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The suggested file name is the StringOfShiftRowHeder text, an underscore and the
                // picked date as eight digits in yyyyMMdd form. With no date picked, the
                // null-conditional call gives null and the name ends at the underscore.
                SaveFileDialog dialog = new SaveFileDialog
                {
                    Title = Properties.StringOfDialogHeader,
                    InitialDirectory = AppDomain.CurrentDomain.BaseDirectory + Properties.NameOfDataFolder,
                    CreatePrompt = true,
                    FileName = Properties.StringOfShiftRowHeder + "_" + this.dpCalendar.SelectedDate?.ToString("yyyyMMdd", CultureInfo.InvariantCulture),
                    OverwritePrompt = true,
                    Filter = Properties.EXCEL_FILTER
                };

                // ShowDialog returns a nullable bool, and only an explicit true goes on to export.
                if (dialog.ShowDialog() == true)
                {
                    // The chosen path is split at its last backslash. For example,
                    // "dir\sub\shift.xlsx" gives the folder "dir\sub" and the file "shift.xlsx".
                    string folderName = dialog.FileName.Substring(0, dialog.FileName.LastIndexOf(@"\", StringComparison.CurrentCulture));
                    string fileName = dialog.FileName.Substring(dialog.FileName.LastIndexOf(@"\", StringComparison.CurrentCulture) + 1);

                    // A false result from SaveToExcel becomes an Exception carrying
                    // ErrOfDataFileAccess, which the catch passes on to the caller.
                    if (!this.mViewModel.SaveToExcel(folderName, fileName, Properties.StringOfShiftRowHeder, 14.0))
                    {
                        throw new Exception(Properties.ErrOfDataFileAccess);
                    }
                }
            }
            catch
            {
                throw;
            }
        }
        #endregion
    }
}
