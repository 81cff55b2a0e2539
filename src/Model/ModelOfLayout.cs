/*
 * Loads a shift-table layout through XmlMultiAccess from a file in the application's data folder
 * into one DataTable, lets callers grow or shrink the table, and writes it back. Row 0 holds the
 * column headings read under one key, and column 0 holds the row headings read under another, so
 * cell [0][0] is the empty corner. The constructor keeps a copy of the loaded table as a snapshot.
 * GetInitialData replaces the working table with a copy of that snapshot, and a successful Save
 * replaces the snapshot with a copy of the working table. Dispose releases both tables and ends
 * the data access.
 */
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Data;
using System.Globalization;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using MyClassLibrary.XML;
using SimpleShiftMaking.Properties;

namespace SimpleShiftMaking.Model
{
    /// <summary>
    /// Owns the data access object and both tables, so callers must Dispose it once they are done
    /// with it.
    /// </summary>
    internal class ModelOfLayout : IDisposable
    {
        /// <summary>
        /// Set by the first Dispose(bool) call so that later calls do nothing.
        /// </summary>
        private bool disposedValue;

        /// <summary>
        /// データアクセス
        /// </summary>
        private XmlMultiAccess? mXml = null;

        /// <summary>
        /// 元データ：設定
        /// </summary>
        private DataTable? mOriginal_ShiftTableLayout = null;

        //getter & setter
        public DataTable? DataOfCol { get; set; }
        public ObservableCollection<ModelOfLayoutLabel> DataOfRow { get; set; }

        public DataTable? MOriginal_DataOfCol { get; set; }

        /// <summary>
        /// シフト表のレイアウト情報
        /// </summary>
        public DataTable? ShiftTableLayout { get; set; }

        /// <summary>
        /// new
        /// </summary>
        public ModelOfLayout()
        {
            StringBuilder wkPath;
            ArrayList wkKey;
            ArrayList wkValue;
            try
            {
                // The folder path is the executable's base directory followed by the data folder
                // name from resources, and the folder is created when absent before the file is
                // opened.
                wkPath = new StringBuilder();
                wkPath.Append(AppDomain.CurrentDomain.BaseDirectory);
                wkPath.Append(Resources.NameOfDataFolder);

                //フォルダ存在チェック
                if (!Directory.Exists(wkPath.ToString())) Directory.CreateDirectory(wkPath.ToString());

                //xmlファイル作成
                this.mXml = new XmlMultiAccess(wkPath.ToString());
                // Create is called with the layout file name and true, and a false result aborts
                // construction with the data-file access error.
                if (!this.mXml.Create(Resources.NameOfShiftLayout, true)) throw new Exception(Resources.ErrOfDataFileAccess);

                //ShiftTableLayout情報
                this.ShiftTableLayout = new() { TableName = "ShiftTableLayout" };

                //データ初期化
                this.ShiftTableLayout.Columns.Add("0");
                // Column "0" and the first row are added up front so that the corner cell and the
                // heading row exist before any heading is placed.
                this.ShiftTableLayout.Rows.Add();

                // Each entry under the X key should be a string array whose second element is a
                // column heading; entries of other types and arrays shorter than two are skipped.
                wkKey = new() { Resources.KeyOfShiftLayoutXItemName };
                wkValue = this.mXml.Get(wkKey);
                if (wkValue != null)
                {
                    foreach (var wkTemp in wkValue)
                    {
                        if (wkTemp.GetType() == typeof(string[]))
                        {
                            string[] wkTemp2 = (string[])wkTemp;
                            if (wkTemp2.Length >= 2)
                            {
                                // The new column is named from the count before it is added, so
                                // names run "1", "2" and so on after "0". Example: with columns
                                // "0" and "1", the next entry adds column "2" and writes its text
                                // to Rows[0][2].
                                this.ShiftTableLayout.Columns.Add(this.ShiftTableLayout.Columns.Count.ToString(CultureInfo.CurrentCulture));

                                this.ShiftTableLayout.Rows[0][this.ShiftTableLayout.Columns.Count - 1] = wkTemp2[1];
                            }
                        }
                    }
                }

                // Row headings use the same entry shape as column headings.
                wkKey = new() { Resources.KeyOfShiftLayoutYItemName };
                wkValue = this.mXml.Get(wkKey);
                if (wkValue != null)
                {
                    foreach (var wkTemp in wkValue)
                    {
                        if (wkTemp.GetType() == typeof(string[]))
                        {
                            string[] wkTemp2 = (string[])wkTemp;
                            if (wkTemp2.Length >= 2)
                            {
                                // Each valid entry appends a row and writes its second element
                                // into column 0 of that new last row.
                                this.ShiftTableLayout.Rows.Add();
                                this.ShiftTableLayout.Rows[this.ShiftTableLayout.Rows.Count - 1][0] = wkTemp2[1];
                            }
                        }
                    }
                }

                //初期データ作成
                this.mOriginal_ShiftTableLayout = this.ShiftTableLayout.Copy();
            }
            catch { throw; }
        }

        /// <summary>
        /// データのリフレッシュを行う（元データを取得する）
        /// </summary>
        public void GetInitialData()
        {
            try
            {
                // The working table is disposed before it is replaced by a fresh copy of the
                // snapshot. Edits since the last Save or construction are dropped, and any outside
                // reference to the old table now holds a disposed object.
                this.ShiftTableLayout.Dispose();
                this.ShiftTableLayout = this.mOriginal_ShiftTableLayout.Copy();
            }
            catch { throw; }
        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <returns>成否</returns>
        public bool Save()
        {
            // Stays false unless every step succeeds, so callers can tell whether both the file
            // and the snapshot were updated.
            bool wkAnswer = false;
            try
            {
                ArrayList wkKey = new() { Resources.KeyOfShiftLayoutXItemName };
                ArrayList wkValue = new();
                // Column 0 holds the row headings, so iCol starts at 1. Each entry pairs a label
                // such as "第1列目" with the heading text from row 0, which is the same two-element
                // shape the constructor reads.
                for(int iCol = 1; iCol < this.ShiftTableLayout.Columns.Count; iCol++)
                {
                    string[] wkData = new string[2];
                    wkData[0] = "第" + iCol.ToString(CultureInfo.CurrentCulture) + "列目";
                    wkData[1] = this.ShiftTableLayout.Rows[0][iCol].ToString();
                    wkValue.Add(wkData);
                }
                // X entries are added first, and Y entries only if that succeeds; a failure skips
                // everything after it, including the file write.
                wkAnswer = this.mXml.Add(wkKey, wkValue, true);
                if(wkAnswer)
                {
                    wkKey = new() { Resources.KeyOfShiftLayoutYItemName };
                    wkValue = new();
                    // Row 0 is the heading row, so iRow starts at 1; with three rows the labels
                    // are "第1行目" and "第2行目".
                    for (int iRow = 1; iRow < this.ShiftTableLayout.Rows.Count; iRow++)
                    {
                        string[] wkData = new string[2];
                        wkData[0] = "第" + iRow.ToString(CultureInfo.CurrentCulture) + "行目";
                        wkData[1] = this.ShiftTableLayout.Rows[iRow][0].ToString();
                        wkValue.Add(wkData);
                    }
                    wkAnswer = this.mXml.Add(wkKey, wkValue, true);
                }
                if (wkAnswer)
                {
                    // Only a successful write refreshes the snapshot, so a later GetInitialData
                    // restores the state just saved.
                    wkAnswer = this.mXml.Save();
                    if (wkAnswer)
                    {
                        this.mOriginal_ShiftTableLayout.Dispose();
                        this.mOriginal_ShiftTableLayout = this.ShiftTableLayout.Copy();
                    }
                }
            }
            catch { throw; }

            return wkAnswer;
        }

        /// <summary>
        /// 列を追加する
        /// </summary>
        /// <param name="iCol">追加する数</param>
        public void AddCol(int iCol)
        {
            try
            {
                // A zero or negative count leaves the table unchanged.
                for (int iCount = 0; iCount < iCol; iCount++)
                {
                    // Added columns are named from the current count, for example "Number3Column"
                    // when three columns exist. This differs from the plain numeric names the
                    // constructor gives.
                    this.ShiftTableLayout.Columns.Add(new DataColumn("Number" + this.ShiftTableLayout.Columns.Count.ToString(CultureInfo.CurrentCulture) + "Column"));
                }
            }
            catch { throw; }
        }

        /// <summary>
        /// 列を削除する（最終列から）
        /// </summary>
        /// <param name="iCol">削除する数</param>
        public void DelCol(int iCol)
        {
            try
            {
                // Columns are removed from the end one at a time. If more are requested than
                // exist, RemoveAt(-1) throws after the earlier removals have already taken effect,
                // and the heading column 0 can be removed along the way.
                for (int iCount = 0; iCount < iCol; iCount++)
                {
                    int wkLastNumber = this.ShiftTableLayout.Columns.Count - 1;
                    this.ShiftTableLayout.Columns.RemoveAt(wkLastNumber);
                }
            }
            catch { throw; }
        }


        /// <summary>
        /// 行を追加する
        /// </summary>
        /// <param name="iRow">追加する数</param>
        public void AddRow(int iRow)
        {
            try
            {
                // Added rows are empty, because nothing writes a row heading into their column 0.
                for (int iCount = 0; iCount < iRow; iCount++)
                {
                    this.ShiftTableLayout.Rows.Add();
                }
            }
            catch { throw; }
        }

        /// <summary>
        /// 行を削除する（最終行から）
        /// </summary>
        /// <param name="iRow">削除する数</param>
        public void DelRow(int iRow)
        {
            try
            {
                // Rows go from the end, the same as in DelCol, so row 0 with the column headings
                // is the last one removed.
                for (int iCount = 0; iCount < iRow; iCount++)
                {
                    int wkLastNumber = this.ShiftTableLayout.Rows.Count - 1;
                    this.ShiftTableLayout.Rows.RemoveAt(wkLastNumber);
                }
            }
            catch { throw; }
        }

        #region IDisposable

        /// <summary>
        /// リソース（unmanaged と managed 両方）を解放
        /// </summary>
        /// <param name="disposing">managed リソースの解放：true</param>
        protected virtual void Dispose(bool disposing)
        {
            // This guard makes repeated Dispose calls do nothing.
            if (!this.disposedValue)
            {
                if (disposing)
                {
                    // The snapshot, the data access and the working table are each released only
                    // when they are not null.
                    if (this.mOriginal_ShiftTableLayout != null) this.mOriginal_ShiftTableLayout.Dispose();
                    if (this.mXml != null) this.mXml.Finish();
                    if (this.ShiftTableLayout != null) this.ShiftTableLayout.Dispose();
                }

                this.disposedValue = true;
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
        #endregion //IDisposable
    }
}
