/*
 * Loads the staff roster for one date from XML data files into an editable grid and writes it
 * back. The constructor opens the staff, layout and roster stores. It reads column and row titles
 * from the layout, and the name and colour of each staff member, and it throws if any of these is
 * empty. GetData rebuilds ShiftTable and ShiftDatas to the layout's size, keeps the date as
 * yyyyMMdd and fills the cells saved under that date. Save needs GetData to have run first because
 * it walks ShiftDatas. It turns each named cell into column, row and name-colour records under the
 * same date key, writes them, then copies the names back into ShiftTable.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;

using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Media;

using MyClassLibrary.XML;
using MyClassLibrary.TOOL;
using SimpleShiftMaking.Properties;

namespace SimpleShiftMaking.Model
{
    /// <summary>
    /// Holds the roster for one date. ShiftTable is what gets shown, and ShiftDatas holds the names
    /// and colours per column and row.
    /// </summary>
    internal class ModelOfShift:IDisposable
    {
        /// <summary>
        /// The staff and layout files must already exist or the constructor throws. All three
        /// stores are released through Finish in Dispose.
        /// </summary>
        XmlMultiAccess mPersonalInfoOfXml;      // 職員情報リソース
        XmlMultiAccess mShiftLayout;            // シフトレイアウト情報リソース
        XmlMultiAccess mShiftData;              // シフト情報リソース

        /// <summary>
        /// Column titles from the layout. Their count sets how many editable grid columns there
        /// are, numbered from 1 because grid column 0 holds the row titles.
        /// </summary>
        ArrayList mInfoOfCol;                    // 列情報
        /// <summary>
        /// Row titles from the layout. Row numbers in saved roster data index into this list from
        /// 0.
        /// </summary>
        readonly ArrayList mInfoOfRow;                    // 行情報

        /// <summary>
        /// Holds the loaded date as yyyyMMdd, the form used in the roster key. The DateOfShift
        /// property converts it to and from yyyy/MM/dd.
        /// </summary>
        StringBuilder mDateOfShift;
        public string DateOfShift
        {
            get
            {
                // StringToDate returns an empty string for any length but 8, so this is empty
                // until a date has been loaded.
                if (mDateOfShift == null) { mDateOfShift = new StringBuilder(); }
                return StringToDate(mDateOfShift.ToString());
            }
            set
            {
                // The value must use slashes, because DateToString parses them. For example,
                // "2024/1/9" is stored as "20240109". The converted text never contains slashes,
                // so any slash form differs from it and is stored.
                string ldate = DateToString(value);
                if (ldate != value)
                {
                    mDateOfShift.Clear();
                    mDateOfShift.Append(ldate);
                }
            }
        }

        /// <summary>
        /// One two-item ArrayList per staff member: the name, then the colour name.
        /// </summary>
        public ArrayList PersonalInfo { get; set; } // 職員情報

        /// <summary>
        /// A header column plus one column per layout column, and one row per layout row. Each cell
        /// holds a StringBuilder, and every GetData call rebuilds the table.
        /// </summary>
        public DataTable ShiftTable { get; set; }   // シフト情報
        /// <summary>
        /// The outer index is the grid column and the inner index is the row, so ShiftDatas[c][r]
        /// pairs with ShiftTable.Rows[r][c]. Index 0 matches the header column and is never saved.
        /// </summary>
        public ObservableCollection<List<ShiftData>> ShiftDatas { get; set; } // シフト情報

        /// <summary>
        /// Entries are read as two-item ArrayLists holding a colour name, then its SolidColorBrush.
        /// Entries of any other shape are skipped by MakeShiftTable and Save.
        /// </summary>
        ArrayList mColors; // 個人カラー情報
        /// <summary>
        /// One grid cell's staff name, its stored colour name and the brush it is painted with.
        /// Name and Color are reset on every set, so assigning null leaves an empty string. The
        /// getters never return null, which Save relies on when it skips empty names.
        /// </summary>
        public class ShiftData 
        {
            readonly StringBuilder mName;
            public string Name
            {
                get { return mName.ToString(); }
                set
                {
                    mName.Clear();
                    mName.Append(value);
                }
            }

            readonly StringBuilder mPColor;
            public string Color 
            { 
                get { return mPColor.ToString(); }
                set
                {
                    mPColor.Clear();
                    mPColor.Append(value);
                }
            }

            public SolidColorBrush PersonalColor { get; set; }
            public ShiftData()
            {
                mName = new StringBuilder(string.Empty);
                mPColor = new StringBuilder(string.Empty);
                // A cell starts white. MakeShiftTable replaces this brush only when the stored
                // colour name matches an entry of mColors.
                PersonalColor = Brushes.White;
            }
        }

        // データの初期化          
        public ModelOfShift()
        {
            try
            {
                // データファイルへのパスを組み上げる
                string lpath = AppDomain.CurrentDomain.BaseDirectory + Resources.NameOfDataFolder;
                // The path above is built by plain concatenation, so NameOfDataFolder has to
                // supply its own separator. A missing folder or staff file raises the same
                // message.
                if (!Directory.Exists(lpath)) { throw new Exception(Resources.ErrOfDataFileAccess); }
                if (!File.Exists(Path.Combine(lpath, Resources.NameOfPersonInfo))) { throw new Exception(Resources.ErrOfDataFileAccess); }

                // 職員情報リソースのロード
                mPersonalInfoOfXml = new XmlMultiAccess(lpath);
                _ = mPersonalInfoOfXml.Create(Resources.NameOfPersonInfo, false);

                if (!File.Exists(Path.Combine(lpath, Resources.NameOfShiftLayout))) { throw new Exception(Resources.ErrOfDataFileAccess); }

                // シフトレイアウトデータのロード
                mShiftLayout = new XmlMultiAccess(lpath);
                _ = mShiftLayout.Create(Resources.NameOfShiftLayout, false);

                mShiftData = new XmlMultiAccess(lpath);
                // Unlike the two stores above, the roster store has no existence check before it
                // is opened.
                _ = mShiftData.Create(Resources.NameOfShiftData, true); // ないときは新規作成する


                mDateOfShift = new StringBuilder();

                // レイアウト情報の取得
                ArrayList larkey = new ArrayList() { Resources.KeyOfShiftLayoutXItemName };
                // GetValue keeps only the second item of each two-item string array, so these
                // titles can be fewer than the raw entries.
                ArrayList lracol = mShiftLayout.Get(larkey); // 列情報を取得
                if (lracol == default || lracol.Count == 0) { throw new Exception(Resources.ErrOfOperation); }
                mInfoOfCol = GetValue(lracol);

                larkey = new ArrayList() { Resources.KeyOfShiftLayoutYItemName };
                ArrayList lrarow = mShiftLayout.Get(larkey); // 行情報を取得
                if (lrarow == default || lrarow.Count == 0) { throw new Exception(Resources.ErrOfOperation); }
                mInfoOfRow = GetValue(lrarow);

                // 職員情報をすべて取得
                ArrayList larall = mPersonalInfoOfXml.GetAll();
                if (larall == default || larall.Count == 0) { throw new Exception(Resources.ErrOfOperation); }
                PersonalInfo = new ArrayList();
                // Staff data comes in threes, and only the third item of each, when it is an
                // ArrayList, holds the fields. Item 0 is the name and item 2 is the colour name.
                for (int lii = 2; lii < larall.Count; lii += 3)
                {
                    if (larall[lii].GetType() == typeof(ArrayList))
                    {
                        ArrayList lperson = new ArrayList();
                        ArrayList lar = (ArrayList)larall[lii];
                        lperson.Add(lar[0]);                    //0:氏名
                        lperson.Add(lar[2]);                    //2:表示色
                        PersonalInfo.Add(lperson);
                    }
                }
                // The product is zero when any of the three lists is empty, so one check covers
                // all three. Staff entries whose third item isn't an ArrayList are not counted.
                if (mInfoOfCol.Count * mInfoOfRow.Count * PersonalInfo.Count == 0) { throw new Exception(Resources.ErrOfOperation); }

                // 個人カラー情報の取得
                mColors = ClassProperty.GetAllStaticProperty(typeof(Brushes),typeof(SolidColorBrush));
            }
            catch { throw; }
        }

        /// <summary>
        /// 各XMLファイルの値を取得する
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        ArrayList GetValue(ArrayList item)
        {
            // For example, an entry {key, "Early"} adds "Early". Any other object, or an array of
            // another length, is dropped.
            ArrayList lret = new ArrayList();
            foreach (object lii in item)
            {
                if (lii.GetType() == typeof(string[]))
                {
                    string[] ltemp = (string[])lii;
                    if (ltemp.Length == 2) { _ = lret.Add(ltemp[1]); }
                }
            }
            return lret;
        }

        // 引数の日付のシフト表データを取得し、配列に格納して返す
        public bool GetData(string pDate)
        {
            bool lret;
            try
            {
                // An empty date is rejected here. A malformed date only throws later, from
                // DateToString, after the grid has already been rebuilt empty.
                if (string.IsNullOrEmpty(pDate)) { throw new Exception(Resources.ErrOfLogic); }

                // シフト表データのクリア
                if (ShiftDatas != null)
                {
                    ShiftDatas.Clear();
                }
                else
                {
                    ShiftDatas = new ObservableCollection<List<ShiftData>>();
                }
                // The old table is disposed before the grid is rebuilt.
                if (ShiftTable != null)
                {
                    ShiftTable.Dispose();
                }

                // Every column holds StringBuilder values, the same type that MakeShiftTable and
                // Save write into cells. Column 0 carries the row titles.
                ShiftTable = new DataTable();
                // 先頭列はヘッダ列
                ShiftTable.Columns.Add(new DataColumn(Resources.StringOfShiftRowHeder, typeof(StringBuilder)));

                // 列は動的に決める
                for (int lii = 0; lii < mInfoOfCol.Count; lii++)
                {
                    // シフト作成担当者
                    ShiftTable.Columns.Add(new DataColumn(mInfoOfCol[lii].ToString(), typeof(StringBuilder)));
                }

                for (int lii = 0; lii < mInfoOfRow.Count; lii++)
                {
                    // Adding a row with one value fills only column 0. The data cells stay DBNull
                    // until a saved entry or Save writes them.
                    _ = ShiftTable.Rows.Add(new StringBuilder());
                }

                // 先頭列はヘッダ列
                for (int lii = 0; lii < mInfoOfRow.Count; lii++)
                {
                    ShiftTable.Rows[lii][0] = new StringBuilder(mInfoOfRow[lii].ToString());
                }

                // Count + 1 lists keep ShiftDatas aligned with the table's columns, including the
                // unused list for the header column.
                for (int lii = 0; lii < mInfoOfCol.Count + 1; lii++)
                {
                    List<ShiftData> ltemp = new List<ShiftData>();
                    for (int ljj =0; ljj < mInfoOfRow.Count; ljj++)
                    {
                        ShiftData litem = new ShiftData();
                        ltemp.Add(litem);
                    }
                    ShiftDatas.Add(ltemp);
                }

                if (mDateOfShift != null) { mDateOfShift.Clear(); }
                // The date is converted once here. DateOfShift and Save both read this stored
                // form.
                _ = mDateOfShift.Append(DateToString(pDate));

                // The roster is stored per date under this prefixed key, and Save builds the same
                // key.
                ArrayList larkey = new ArrayList() { Resources.StringOfShiftDatePreFix + mDateOfShift.ToString() };
                // シフトデータを検索する
                ArrayList lardata= mShiftData.Get(larkey);
                // Absent or empty data means nothing was saved for this date, which still counts
                // as success with a blank grid. Otherwise the result is whether at least one entry
                // was placed.
                if (lardata != default)
                {
                    if (lardata.Count != 0)
                    {
                        // シフトデータ作成して画面に表示する
                        lret = MakeShiftTable(lardata);
                    }
                    else { lret = true; }
                }
                else { lret = true; }

            }
            catch { throw; }
            return lret;
        }

        // yyyy/MM/dd => yyyyMMddに変換
        string DateToString(string sDate)
        {
            string lret;
            try
            {
                // サニタイズ処理
                if (sDate.Length >   10) { sDate = sDate.Substring(0, 10); }
                int lnow1 = sDate.IndexOf("/", StringComparison.CurrentCulture);
                // lnow2 ends one below the true index of the second slash, which is why the day
                // starts at lnow2 + 2. For "2024/12/5", lnow1 is 4, the second slash is at 7 and
                // lnow2 is 6.
                int lnow2 = sDate.Substring(lnow1 + 1).IndexOf("/", StringComparison.CurrentCulture) + lnow1;
                string lyear = sDate.Substring(0, lnow1);
                // lmon takes the text between the two slashes and lday takes the rest. For
                // "2024/3/5" these are "3" and "5".
                string lmon = sDate.Substring((lnow1 + 1), (lnow2 - lnow1));
                string lday = sDate.Substring(lnow2 + 2);

                // Adding 100 and keeping two digits zero-pads each part. Month 12 gives "112",
                // which becomes "12", and day 5 gives "105", which becomes "05", so "2024/12/5"
                // becomes "20241205". A non-numeric part throws from int.Parse.
                lret = lyear +
                    (int.Parse(lmon, CultureInfo.CurrentCulture) + 100).ToString(CultureInfo.CurrentCulture).Substring(1, 2) +
                    (int.Parse(lday, CultureInfo.CurrentCulture) + 100).ToString(CultureInfo.CurrentCulture).Substring(1, 2);
            }
            catch { throw; }
            return lret;
        }

        // yyyyMMdd => yyyy/MM/ddに変換
        string StringToDate(string sString)
        {
            string lret = string.Empty;
            // Only 8-character input is split. Anything else, including an empty builder, returns
            // an empty string.
            if (sString.Length == 8)
            {
                lret = sString.Substring(0, 4) + "/" + sString.Substring(4, 2) + "/" + sString.Substring(6, 2);
            }
            return lret;

        }

        /// <summary>
        /// シフトデータの作成処理
        /// </summary>
        bool MakeShiftTable(ArrayList shiftdata)
        {
            bool lret = false;
            // Entries are read in threes: column, row, then name and colour name. Each is a
            // two-item string array whose second item is the value, and the name-colour array uses
            // both items. A triple of any other shape is skipped.
            for (int lii = 0; lii < shiftdata.Count; lii += 3)
            {
                object ltemp1 = shiftdata[lii]; // 列情報
                object ltemp2 = shiftdata[lii + 1]; // 行情報
                object ltemp3 = shiftdata[lii + 2]; // 氏名と色情報
                if (ltemp1.GetType() == typeof(string[]) && ltemp2.GetType() == typeof(string[]) && ltemp3.GetType() == typeof(string[]))
                {
                    string[] ltempcol = (string[])ltemp1;
                    if (ltempcol.Length == 2)
                    {
                        string[] ltemprow = (string[])ltemp2;
                        if (ltemprow.Length == 2)
                        {
                            string[] ltempinfo = (string[])ltemp3;
                            if (ltempinfo.Length == 2)
                            {
                                // 列番号
                                int icol = int.Parse(ltempcol[1], CultureInfo.CurrentCulture);

                                // 行番号
                                int irow = int.Parse(ltemprow[1], CultureInfo.CurrentCulture);

                                // These loops accept only columns 1 to mInfoOfCol.Count and rows 0
                                // to mInfoOfRow.Count - 1, and skip out-of-range entries without
                                // error. Column 0, the header, can't be overwritten. With 3
                                // columns and 4 rows, an entry for column 2, row 3 fills the last
                                // row of the second data column.
                                for (int ljj = 1; ljj < mInfoOfCol.Count + 1; ljj++)
                                {
                                    if (icol == ljj)
                                    {
                                        for (int lmm = 0; lmm < mInfoOfRow.Count; lmm++)
                                        {
                                            if (irow == lmm)
                                            {
                                                // When two triples name the same cell, the later one
                                                // overwrites the earlier one.
                                                ShiftTable.Rows[lmm][ljj] = new StringBuilder(ltempinfo[0]);
                                                lret = true;

                                                ShiftDatas[ljj][lmm].Name = ltempinfo[0];
                                                ShiftDatas[ljj][lmm].Color = ltempinfo[1];
                                                // The brush is looked up by colour name. If no name
                                                // matches, the cell stays white while Color still
                                                // keeps the stored name.
                                                foreach (object lii2 in mColors)
                                                {
                                                    if (lii2.GetType() == typeof(ArrayList))
                                                    {
                                                        ArrayList ltemp = (ArrayList)lii2;
                                                        if (ltemp.Count == 2 && ltemp[0].ToString() == ltempinfo[1])
                                                        {
                                                            ShiftDatas[ljj][lmm].PersonalColor = (SolidColorBrush)ltemp[1];
                                                            break;
                                                        }
                                                    }
                                                }

                                                break;
                                            }
                                        }
                                        break;
                                    }
                                }

                            }
                        }
                    }
                }
            }
            // True only when at least one triple was placed in the grid.
            return lret;
        }

        /// <summary>
        /// データの初期化
        /// </summary>
        /// <returns></returns>
        public void GetInitialData()
        {
            // Undoes unsaved edits by reloading the date's roster as last saved, so both ShiftTable
            // and the painted names in ShiftDatas go back. This does nothing if no date has been
            // loaded yet.
            if (ShiftTable != null)
            {
                // DateOfShift returns yyyy/MM/dd, which GetData converts back to the stored key
                // form.
                _ = GetData(DateOfShift);
            }
        }

        // 引数の日付でシフト表データを保存する
        public bool Save()
        {
            bool lret;
            try
            {
                // This is the same key as in GetData, built from the date of the last GetData
                // call.
                ArrayList larkey = new ArrayList() { Resources.StringOfShiftDatePreFix + mDateOfShift?.ToString() };
                ArrayList lardata = new ArrayList();
                string[] ltemp=null;
                // Starts at 1 to skip the header column's list. Each named cell is written as
                // three records, in the order MakeShiftTable reads them back.
                for (int lii = 1; lii < ShiftDatas.Count; lii++)
                {
                    for (int ljj = 0; ljj < ShiftDatas[lii].Count; ljj++)
                    {
                        if (!string.IsNullOrEmpty(ShiftDatas[lii][ljj].Name))
                        {
                            ltemp = new string[2];
                            ltemp[0] = Resources.StringOfShiftColPreFix;
                            ltemp[1] = lii.ToString(CultureInfo.CurrentCulture);
                            lardata.Add(ltemp);
                            ltemp = new string[2];
                            ltemp[0] = Resources.StringOfShiftRowPreFix;
                            ltemp[1] = ljj.ToString(CultureInfo.CurrentCulture);
                            lardata.Add(ltemp);
                            ltemp = new string[2];
                            ltemp[0] = ShiftDatas[lii][ljj].Name;
                            // 対応している色かどうかを調べて、対応した色名にする
                            foreach (object lii2 in mColors)
                            {
                                if (lii2.GetType() == typeof(ArrayList))
                                {
                                    ArrayList ltemp2 = (ArrayList)lii2;
                                    if (ltemp2.Count == 2 && ShiftDatas[lii][ljj].PersonalColor == (SolidColorBrush)ltemp2[1])
                                    {
                                        ltemp[1] = ltemp2[0].ToString();
                                        break;
                                    }
                                }
                            }
                            lardata.Add(ltemp);
                        }
                    }
                }

                // データの重複を調整する場合は Trueにする
                if (!mShiftData.Add(larkey, lardata,true)) { throw new Exception(Resources.ErrOfLogic); }
                // 保存する
                lret = mShiftData.Save();

                // 保存した場合はデータを格納する
                if(lret)
                {
                    // After a successful write, the grid is refreshed from ShiftDatas.
                    for (int lii = 1; lii < ShiftDatas.Count; lii++)
                    {
                        for (int ljj = 0; ljj < ShiftDatas[lii].Count; ljj++)
                        {
                            // Every data cell is rewritten, including cells with empty names, so a
                            // cleared cell shows blank.
                            ShiftTable.Rows[ljj][lii] = new StringBuilder(ShiftDatas[lii][ljj].Name);
                        }
                    }
                }
            }
            catch { throw; }
            return lret;
        }

        #region "IDisposable Support"

        private bool disposedValue; // 重複する呼び出しを検出するには

        protected virtual void Dispose(bool disposing)
        {
            // disposedValue makes every call after the first do nothing.
            if (!disposedValue)
            {
                if (disposing)
                {
                    if (mColors != null) { mColors.Clear(); }
                    if (mInfoOfCol != null) { mInfoOfCol.Clear(); }
                    // Finishes the three XML stores opened in the constructor.
                    if (mPersonalInfoOfXml != default) { mPersonalInfoOfXml.Finish(); }
                    if (mShiftData != default) { mShiftData.Finish(); }
                    if (mShiftLayout != default) { mShiftLayout.Finish(); }
                }

                disposedValue = true;
            }
        }

        // このコードは、破棄可能なパターンを正しく実装できるように追加されました。
        public void Dispose()
        {
            // このコードを変更しないでください。クリーンアップ コードを上の Dispose(bool disposing) に記述します。
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
