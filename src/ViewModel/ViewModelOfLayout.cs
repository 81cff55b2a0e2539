/*
 * Lets the shift table's size and cell texts be edited before they are written back. The
 * constructor and GetInitialData copy ModelOfLayout's DataTable into ShiftTableLayout as rows of
 * strings. CountOfCol and CountOfRow report its size and change it by adding or removing entries
 * at the end. Save brings the DataTable to the same shape through AddCol, DelCol, AddRow and
 * DelRow, copies every cell back with blanks as DBNull, and returns the model's save result. A
 * validation rule that rejects empty strings and the change-notification base class complete the
 * file.
 */
using SimpleShiftMaking.Model;

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Globalization;
using System.Windows.Controls;

namespace SimpleShiftMaking.ViewModel
{
    using Properties = SimpleShiftMaking.Properties.Resources;

    /// <summary>
    /// シフト表レイアウトのViewModelクラス
    /// </summary>
    /// <remarks>シフト表の行数・列数の変更と保存を扱う</remarks>
    #region class ViewModelOfLayout シフト表レイアウトのViewModelクラス
    class ViewModelOfLayout : BaseOfViewModelWithIOEvent, IDisposable
    {
        /// <summary>
        /// シフト表レイアウトModel
        /// </summary>
        private ModelOfLayout mModel;

        /// <summary>
        /// シフト表側面の数(1～)
        /// </summary>
        public string CountOfCol
        {
            get
            {
                // The count leaves out the first column, and row 0 must exist. Adding 100 and
                // keeping characters 1 and 2 gives two digits for widths from 1 to 100. For
                // example, rows 8 entries wide give 7 + 100 = 107, shown as "07".
                return (this.ShiftTableLayout[0].Count - 1 + 100).ToString(CultureInfo.CurrentCulture).Substring(1, 2);
            }
            set
            {
                // An empty entry is ignored. Any other text goes to ChangeCol, and then both the
                // count and the table are announced so bindings read them again.
                if (!string.IsNullOrEmpty(value))
                {
                    this.ChangeCol(value);
                    this.OnPropertyChanged("CountOfCol");
                    this.OnPropertyChanged("ShiftTableLayout");
                }
            }
        }

        /// <summary>
        /// シフト表上面の数(1～)
        /// </summary>
        public string CountOfRow
        {
            get
            {
                // The count leaves out the first row. For example, 13 rows give 12 + 100 = 112,
                // shown as "12".
                return (this.ShiftTableLayout.Count - 1 + 100).ToString(CultureInfo.CurrentCulture).Substring(1, 2);
            }
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    this.ChangeRow(value);
                    this.OnPropertyChanged("CountOfRow");
                    this.OnPropertyChanged("ShiftTableLayout");
                }
            }
        }

        /// <summary>
        /// シフト管理表
        /// </summary>
        public ObservableCollection<List<string>> ShiftTableLayout { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        #region ViewModelOfLayout コンストラクタ
        public ViewModelOfLayout()
        {
            // Modelの情報を取得
            this.mModel = new ModelOfLayout();
            // The table starts as a copy of the model's DataTable as loaded by ModelOfLayout.
            this.ShiftTableLayout = this.Wrapping(this.mModel.ShiftTableLayout);
        }
        #endregion

        /// <summary>
        /// シフト管理表のDataTable情報を外部渡用に変更する
        /// </summary>
        /// <remarks>一次元配列にしないとUIに位置情報を提供できないため</remarks>
        /// <param name="dt">シフト管理表情報</param>
        /// <returns>外部渡用のリスト収納Obserbable</returns>
        #region ObservableCollection<List<string>> Wrapping 外部渡用
        private ObservableCollection<List<string>> Wrapping(DataTable dt)
        {
            // Every cell becomes its ToString text, so DBNull cells come out as empty strings.
            // Rows keep the table's order, and each row has one entry per table column.
            ObservableCollection<List<string>> oc = null;
            try
            {
                oc = new ObservableCollection<List<string>>();
                for (int r = 0; r < dt.Rows.Count; r++)
                {
                    List<string> rowList = new List<string>();
                    for (int c = 0; c < dt.Columns.Count; c++)
                    {
                        rowList.Add(dt.Rows[r][c].ToString());
                    }

                    oc.Add(rowList);
                }
            }
            catch
            {
                throw;
            }

            return oc;
        }
        #endregion

        /// <summary>
        /// シフト管理表情報を外部から読出す
        /// </summary>
        #region void GetInitialData() 外部から読出し
        public void GetInitialData()
        {
            // The model reloads first. The old collection is then emptied, which also empties it
            // for any binding still holding it, and is replaced by a fresh copy before all three
            // properties are announced.
            this.mModel.GetInitialData();
            this.ShiftTableLayout.Clear();
            this.ShiftTableLayout = this.Wrapping(this.mModel.ShiftTableLayout);
            this.OnPropertyChanged("CountOfCol");
            this.OnPropertyChanged("CountOfRow");
            this.OnPropertyChanged("ShiftTableLayout");
        }
        #endregion

        /// <summary>
        /// シフト表の変更：列
        /// </summary>
        /// <remarks>UIを介して、列数に変更があった場合の列操作を実施する</remarks>
        /// <param name="sCol">UIの列數入力情報</param>
        #region void ChangeCol(string sCol)
        private void ChangeCol(string sCol)
        {
            try
            {
                // diff is the target count minus the current count, which excludes the first
                // column. For example, rows 8 wide and target "10" give 10 − 7 = 3, so every row
                // gains three empty entries. Text that is not a number makes int.Parse throw, and
                // the catch passes the exception on.
                int diff = int.Parse(sCol, CultureInfo.CurrentCulture) - (this.ShiftTableLayout[0].Count - 1);

                if (diff > 0)
                {
                    for (int r = 0; r < this.ShiftTableLayout.Count; r++)
                    {
                        for (int c = 0; c < diff; c++)
                        {
                            this.ShiftTableLayout[r].Add(string.Empty);
                        }
                    }
                }
                else if (diff < 0)
                {
                    diff = diff * -1;
                    for (int r = 0; r < this.ShiftTableLayout.Count; r++)
                    {
                        for (int c = 0; c < diff; c++)
                        {
                            // Entries are removed from the end of every row one at a time. For
                            // example, rows 11 wide and target "7" give diff −3, so each row loses
                            // its last three entries.
                            int maxColIndex = this.ShiftTableLayout[r].Count - 1;
                            this.ShiftTableLayout[r].RemoveAt(maxColIndex);
                        }
                    }
                }
            }
            catch
            {
                throw;
            }
        }
        #endregion

        /// <summary>
        /// シフト表の変更：行
        /// </summary>
        /// <remarks>UIを介して、行数に変更があった場合の列操作を実施する</remarks>
        /// <param name="sRow">UIの行數入力情報</param>
        #region void ChangeRow(string sRow)
        private void ChangeRow(string sRow)
        {
            try
            {
                // For example, 6 rows and target "8" give 8 − 5 = 3, so three empty rows are
                // added.
                int diff = int.Parse(sRow, CultureInfo.CurrentCulture) - (this.ShiftTableLayout.Count - 1);

                if (diff > 0)
                {
                    // New rows take the width of row 0, so all rows stay the same width.
                    int rowCount = this.ShiftTableLayout[0].Count;
                    for (int r = 0; r < diff; r++)
                    {
                        List<string> ls = new List<string>();
                        for (int c = 0; c < rowCount; c++)
                        {
                            ls.Add(string.Empty);
                        }

                        this.ShiftTableLayout.Add(ls);
                    }
                }
                else if (diff < 0)
                {
                    diff = diff * -1;
                    for (int r = 0; r < diff; r++)
                    {
                        // Rows are removed from the end, one at a time.
                        int maxRowIndex = this.ShiftTableLayout.Count - 1;
                        this.ShiftTableLayout.RemoveAt(maxRowIndex);
                    }
                }
            }
            catch
            {
                throw;
            }
        }
        #endregion

        /// <summary>
        /// シフト表情報更新
        /// </summary>
        /// <returns>正常：true、異常：false</returns>
        #region bool Save()
        public bool Save()
        {
            // Without a table, the method returns false and leaves the model untouched.
            bool flg = false;
            try
            {
                if (this.ShiftTableLayout != null)
                {
                    // 列操作
                    int diffCol = this.ShiftTableLayout[0].Count - this.mModel.ShiftTableLayout.Columns.Count;
                    // Here the full row width, first column included, is compared with the
                    // DataTable's column count. For example, 11 entries against 8 columns calls
                    // AddCol(3).
                    if (diffCol > 0)
                    {
                        this.mModel.AddCol(diffCol);
                    }
                    else if (diffCol < 0)
                    {
                        diffCol = diffCol * -1;
                        this.mModel.DelCol(diffCol);
                    }

                    // 行操作
                    int diffRow = this.ShiftTableLayout.Count - this.mModel.ShiftTableLayout.Rows.Count;
                    // For example, 5 rows against 7 table rows calls DelRow(2).
                    if (diffRow > 0)
                    {
                        this.mModel.AddRow(diffRow);
                    }
                    else if (diffRow < 0)
                    {
                        diffRow = diffRow * -1;
                        this.mModel.DelRow(diffRow);
                    }

                    // 最終情報の上書き
                    for (int r = 0; r < this.ShiftTableLayout.Count; r++)
                    {
                        // The shape changes above must come first, because this copy indexes the
                        // DataTable by every row and by row 0's width. Every row has that width,
                        // since ChangeCol changes all rows alike and ChangeRow builds new rows to
                        // row 0's width.
                        for (int c = 0; c < this.ShiftTableLayout[0].Count; c++)
                        {
                            // 未入力時はNULLを保持
                            if (!string.IsNullOrEmpty(this.ShiftTableLayout[r][c].Trim()))
                            {
                                // Text made only of spaces also counts as blank and is stored as
                                // DBNull. Any other text is stored untrimmed.
                                this.mModel.ShiftTableLayout.Rows[r][c] = this.ShiftTableLayout[r][c];
                            }
                            else { this.mModel.ShiftTableLayout.Rows[r][c] = DBNull.Value; }
                        }
                    }

                    // The method returns whatever the model's Save reports.
                    flg = this.mModel.Save();
                }
            }
            catch
            {
                throw;
            }

            return flg;
        }
        #endregion

        #region IDisposable Support
        // To detect redundant calls
        private bool disposedValue = false;

        protected virtual void Dispose(bool disposing)
        {
            // disposedValue makes repeat calls do nothing, so the model is disposed at most once.
            if (!disposedValue)
            {
                if (disposing)
                {
                    if (this.mModel != null)
                    {
                        this.mModel.Dispose();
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
    }
    #endregion

    /// <summary>
    /// シフト表データの制限：未入力チェック
    /// </summary>
    /// <remarks>未入力に関する入力ルール</remarks>
    #region class RuleOShiftTableLayout シフト表データの制限：未入力チェック
    public class RuleOShiftTableLayout : ValidationRule
    {
        #region ValidationResult Validate 未入力入力チェック
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            // Null passes, an empty string fails with MsgOfNoInput, and any other string passes.
            // The value is cast to string before the check.
            if (value != null)
            {
                if (string.IsNullOrEmpty((string)value))
                {
                    // 登録不可、メッセージ提供
                    return new ValidationResult(false, Properties.MsgOfNoInput);
                }
            }

            // 問題なし
            return new ValidationResult(true, null);
        }
        #endregion
    }
    #endregion

    // BaseOfViewModelWithIOEventクラス
    internal class BaseOfViewModelWithIOEvent : System.ComponentModel.INotifyPropertyChanged
    {
        #region プロパティ変更通知
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        // 情報取得用：プロパティ変更通知発動
        private void NotifyPropertyChanged(string info)
        {
            // プロパティ変更通知発動
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(info));
            return;
        }

        /// <summary>別クラスから通知発動の場合</summary>
        #region OnPropertyChanged(string name)
        protected void OnPropertyChanged(string name)
        {
            // Raises the event for any name, null included. WPF treats a null or empty name as a
            // change to every property.
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(name));
        }
        #endregion

        /// <summary>宣言型</summary>
        #region RaisePropertyChanged(string name)
        protected void RaisePropertyChanged(string name)
        {
            // Unlike OnPropertyChanged, this method raises nothing for a null name.
            if (name != null)
            {
                PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(name));
            }
            return;
        }
        #endregion
        #endregion
    }
}
