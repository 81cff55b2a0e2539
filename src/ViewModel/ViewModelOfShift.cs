/*
 * Binds a shift table to its view by wrapping ModelOfShift, exposing its date, table and per-cell
 * shift data, and building a list of staff entries with their colours. Changing DateOfShift
 * reloads the model for that date and raises a change notification for ShiftTable. Initial reloads
 * the model's initial data and raises both notifications. SaveToExcel copies the table's headings
 * and the ShiftDatas cells, each with its name and colour, into an XmlExcelAccess container and
 * writes an xlsx file. Dispose disposes the model and empties the staff list.
 */
using System;
using Microsoft.Win32;
using System.Collections;
using System.Collections.ObjectModel;
using System.Windows.Media;
using System.Data;
using System.Collections.Generic;

namespace SimpleShiftMaking.ViewModel
{
    internal class ViewModelOfShift : BaseOfViewModelWithIOEvent, IDisposable
    {
        /// <summary>
        /// Set by the first Dispose(bool) call so that later calls do nothing.
        /// </summary>
        bool disposedValue;

        private Model.ModelOfShift? mModel = null;

        /// <summary>
        /// シフト表指定省略メンバー
        /// </summary>
        private ObservableCollection<ViewModelOfCellIncludePersonal>? mPersonalInfo = null;

        /// <summary>
        /// シフト表の日付
        /// </summary>
        public string DateOfShift
        {
            get => mModel.DateOfShift;
            set
            {
                // The reload runs only when the date actually changes. The new table is shown even
                // when no saved entry fits the layout, which then throws.
                if (mModel.DateOfShift != value)
                {
                    // The model's date is set before GetData loads data for that date.
                    mModel.DateOfShift = value;
                    bool wkLoaded = mModel.GetData(value);
                    OnPropertyChanged(nameof(ShiftTable));
                    if (!wkLoaded) throw new Exception(Properties.Resources.ErrOfLogic);
                }
            }
        }

        /// <summary>
        /// 勤務メンバー一覧。Dispose の後は空になる
        /// </summary>
        public ObservableCollection<ViewModelOfCellIncludePersonal> PersonalInfo { get => this.mPersonalInfo; }


        /// <summary>
        /// シフト表
        /// </summary>
        /// <returns>シフト表</returns>
        public DataTable ShiftTable { get => mModel.ShiftTable; set => mModel.ShiftTable = value; }

        /// <summary>
        /// シフトデータ
        /// </summary>
        public ObservableCollection<List<Model.ModelOfShift.ShiftData>> ShiftDatas { get => mModel.ShiftDatas; set => mModel.ShiftDatas = value; }

        /// <summary>
        /// new
        /// </summary>
        public ViewModelOfShift()
        {
            this.mModel = new();

            //勤務メンババインド
            ArrayList wkBrushList = MyClassLibrary.TOOL.ClassProperty.GetAllStaticProperty(typeof(Brushes), typeof(SolidColorBrush));

            this.mPersonalInfo = new();
            // Each model entry that is an ArrayList is read as a name followed by a colour name,
            // and it gets one staff entry for each brush whose name matches. Entries with no
            // matching brush are left out.
            foreach (var wkTemp in this.mModel.PersonalInfo)
            {
                if (wkTemp.GetType() == typeof(System.Collections.ArrayList))
                {
                    ArrayList wkPersonalData = (ArrayList)wkTemp;
                    foreach (var wkColor in wkBrushList)
                    {
                        if (wkColor.GetType() == typeof(System.Collections.ArrayList))
                        {
                            ArrayList wkListOfColor = (ArrayList)wkColor;
                            // The count check keeps only brush entries that have both a name and a
                            // brush.
                            if ((wkListOfColor.Count == 2) && (wkPersonalData[1].ToString() == wkListOfColor[0].ToString()))
                            {
                                ViewModelOfCellIncludePersonal wkInfo = new()
                                {
                                    Name = wkPersonalData[0].ToString(),
                                    PersonalColor = (SolidColorBrush)wkListOfColor[1]
                                };
                                mPersonalInfo.Add(wkInfo);
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// 初期処理
        /// </summary>
        public void Initial()
        {
            // The model is reloaded first so that both notifications report the new values.
            this.mModel.GetInitialData();
            this.OnPropertyChanged(nameof(DateOfShift));
            this.OnPropertyChanged(nameof(ShiftTable));
        }

        /// <summary>
        /// 保存
        /// </summary>
        public bool Save()
        {
            // Returns the model's own save result.
            return this.mModel.Save();
        }

        /// <summary>
        /// Excelファイル（xlsx）に出力する
        /// </summary>
        /// <param name="fullpath">完全修飾名</param>
        /// <param name="filename">ファイル名（拡張子無）</param>
        /// <param name="sheet">Excelシート名</param>
        /// <param name="fontsize">フォントサイズ</param>
        /// <returns>成否</returns>
        public bool SaveToExcel(string fullpath, string filename, string sheet, double fontsize)
        {
            // Becomes true only after the file is written; any exception propagates instead of
            // returning false.
            bool wkAnswer = false;
            try
            {
                // The using block disposes the Excel writer even when a step throws.
                using (MyClassLibrary.XML.XmlExcelAccess wkEx = new())
                {
                    //データ作成
                    wkEx.CreateContainer(this.mModel.ShiftTable.Rows.Count + 1, this.mModel.ShiftTable.Columns.Count, false);
                    // The container has one more row than the table, for the header. Row 0 gets
                    // the column names on white, so a table of 5 rows and 4 columns gives a 6 by 4
                    // container.
                    for (int iCol = 0; iCol < this.mModel.ShiftTable.Columns.Count; iCol++)
                    {
                        wkEx.SetExcelCellData(0, iCol, this.mModel.ShiftTable.Columns[iCol].ColumnName, Brushes.White, fontsize);
                    }

                    for (int iRow = 0; iRow < this.mModel.ShiftTable.Rows.Count; iRow++)
                    {
                        // Column 0 of each sheet row below the header takes that row's heading,
                        // also on white.
                        wkEx.SetExcelCellData(iRow + 1, 0, this.mModel.ShiftTable.Rows[iRow][0].ToString(), Brushes.White, fontsize);
                    }

                    for (int iRow = 0; iRow < this.mModel.ShiftDatas[0].Count; iRow++)
                    {
                        // ShiftDatas is indexed by column, then row, so the row count is taken
                        // from the first ShiftDatas entry and the column count from ShiftDatas.
                        for (int iCol = 1; iCol < this.mModel.ShiftDatas.Count; iCol++)
                        {
                            // iCol starts at 1, so column 0 of ShiftDatas is never read and the
                            // row headings written above stay in place. Each cell's colour comes
                            // from its entry's PersonalColor.
                            wkEx.SetExcelCellData(iRow + 1, iCol, this.mModel.ShiftDatas[iCol][iRow].Name, this.mModel.ShiftDatas[iCol][iRow].PersonalColor, fontsize);
                        }
                    }

                    //xmlファイル作成
                    wkEx.WriteExcelFile(fullpath, filename ,sheet);

                    wkAnswer = true;
                }
            }
            catch { throw; }

            return wkAnswer;
        }

        #region IDiposable

        /// <summary>
        /// リソース（unmanaged と managed 両方）を解放
        /// </summary>
        /// <param name="disposing">managed リソースの解放：true</param>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    // The model is disposed and the staff list emptied, so PersonalInfo then
                    // returns an empty collection rather than null.
                    if (this.mModel != null) this.mModel.Dispose();
                    if (this.mPersonalInfo != null) this.mPersonalInfo.Clear();
                }

                disposedValue = true;
            }
        }

        /// <summary>
        /// リソース確保クラスのすべてのmanagedとunmanagedのリソースを開放する
        /// </summary>
        public void Dispose()
        {
            // このコードを変更しないでください。クリーンアップ コードを 'Dispose(bool disposing)' メソッドに記述します
            Dispose(disposing: true);

            // Dispose(bool) has already done all the cleanup, so finalization is suppressed.
            GC.SuppressFinalize(this);
        }
        #endregion //IDiposable

    }
}
