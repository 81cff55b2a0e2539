/*
 * Loads the staff list from a data file in the application's data folder, keeps it as an
 * ObservableCollection for binding, and writes it back. Each person is stored as three consecutive
 * entries (tel, address, colour), which the constructor folds into one ModelOfPersonInfo, and
 * clones of these are kept as a snapshot. GetInitialList restores the list from that snapshot,
 * DeleteInfo removes entries flagged Del, and Save rewrites the file from the list and refreshes
 * the snapshot. Finish ends the data access and sets PersonList to null.
 */
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.IO;
using System.Text;
using MyClassLibrary.XML;
using SimpleShiftMaking.Properties;

namespace SimpleShiftMaking.Model
{
    /// <summary>
    /// 勤務人物一覧
    /// </summary>
    internal class ModelOfPersonList
    {
        /// <summary>
        /// データアクセス
        /// </summary>
        private XmlMultiAccess? mXml;

        /// <summary>
        /// 退避データ
        /// </summary>
        private ObservableCollection<ModelOfPersonInfo>? mOriginalData;

        /// <summary>
        /// 勤務人物一覧
        /// </summary>
        public ObservableCollection<ModelOfPersonInfo> PersonList { get; set; }

        /// <summary>
        /// new
        /// </summary>
        /// <param name="sPath">データベースファイルパス</param>
        public ModelOfPersonList(string sPath)
        {
            StringBuilder wkPath;
            try
            {
                // A null or empty file name is rejected before any folder or file is touched.
                if (string.IsNullOrEmpty(sPath)) throw new Exception(Resources.ErrOfLogic);

                wkPath = new StringBuilder();
                wkPath.Append(AppDomain.CurrentDomain.BaseDirectory);
                wkPath.Append(Resources.NameOfDataFolder);

                //フォルダ存在チェック
                if (!Directory.Exists(wkPath.ToString())) Directory.CreateDirectory(wkPath.ToString());

                // The data folder is resolved the same way as in ModelOfLayout: the base directory
                // plus the folder name from resources.
                this.mXml = new XmlMultiAccess(wkPath.ToString());

                //データを読み込む。
                if (!this.mXml.Create(sPath, true)) throw new Exception(Resources.ErrOfDataFileAccess);

                //勤務人物一覧
                this.PersonList = new();
                // The snapshot holds clones, so edits made through PersonList do not reach it.
                this.mOriginalData = new();
                ArrayList lstData = this.mXml.GetAll();


                //勤務人物一覧のデータ
                //勤務員数のデータ件数 =  size/3　⇒ 勤務員人数に3を乗じる
                //1つ目のデータ = name//Tel
                //2つ目のデータ = name//Adress
                //3つ目のデータ = name//Color
                if (lstData == null || lstData.Count == 0) this.PersonList.Add(new ModelOfPersonInfo());
                else
                {
                    // Integer division drops a trailing incomplete group. For example, eight
                    // entries give two people, and the last two entries are ignored.
                    int iSize = lstData.Count / 3;
                    int iPos = 0;
                    for (int iCnt = 0; iCnt < iSize; iCnt++)
                    {
                        ModelOfPersonInfo wkInfo = new() { Del = false };

                        // Each entry is an ArrayList whose element 0 is the name and element 2 the
                        // stored value. The Tel setter trims the value and turns an 11-character
                        // number into 3-4-4 form with hyphens.
                        ArrayList wkData = (ArrayList)lstData[iPos];
                        wkInfo.PersonalName = wkData[0].ToString();
                        wkInfo.Tel = wkData[2].ToString();
                        iPos++;

                        wkData = (ArrayList)lstData[iPos];
                        wkInfo.PersonalName = wkData[0].ToString();
                        wkInfo.Adress = wkData[2].ToString();
                        iPos++;

                        wkData = (ArrayList)lstData[iPos];
                        wkInfo.PersonalName = wkData[0].ToString();
                        // The Color setter also looks up the matching brush, and an unknown name
                        // leaves PersonalColor white.
                        wkInfo.Color = wkData[2].ToString();

                        this.PersonList.Add(wkInfo);
                        // Clone(wkInfo) takes Del and every other field from the same object, so
                        // the copy matches wkInfo exactly.
                        this.mOriginalData.Add(wkInfo.Clone(wkInfo));
                        iPos++;
                    }
                }
            }
            catch { throw; }
        }

        /// <summary>
        /// 退避データの状態に戻す
        /// </summary>
        public void GetInitialList()
        {
            try
            {
                // The list is emptied in place rather than replaced, so views bound to this
                // collection see the change.
                if (this.PersonList != null) this.PersonList.Clear();

                foreach (var wkInfo in this.mOriginalData)
                {
                    // Each entry is cloned again, so the list and the snapshot never share
                    // objects, even after repeated restores.
                    this.PersonList.Add(wkInfo.Clone(wkInfo));
                }
            } 
            catch { throw; }
        }

        /// <summary>
        /// 指定したデータを削除する
        /// </summary>
        public void DeleteInfo()
        {
            try
            {
                //削除フラグが立っているデータを削除する
                if (this.PersonList == null || this.PersonList.Count == 0) return;

                // Flagged items are gathered first and removed in a second pass, because removing
                // from PersonList while enumerating it would throw.
                ObservableCollection<ModelOfPersonInfo> wkList = new();
                foreach (ModelOfPersonInfo wkInfo in this.PersonList)
                {
                    if (wkInfo.Del) wkList.Add(wkInfo);
                }
                foreach (ModelOfPersonInfo wkInfo in wkList)
                {
                    this.PersonList.Remove(wkInfo);
                }
                wkList.Clear();
            }
            catch { throw; }
            return;
        }

        /// <summary>
        /// 更新があったデータを保存する
        /// </summary>
        /// <returns>成否</returns>
        public bool Save()
        {
            // Stays false when the list is empty, when no person passes the completeness check, or
            // when an Add fails. A failed Add stops the loop, but the file is still written.
            bool wkAnswer = false;

            try
            {
                if (this.PersonList != null && this.PersonList.Count > 0)
                {
                    ArrayList wkKey;
                    ArrayList wkValue;
                    // The file is rewritten from the list, so deleted and renamed people leave it.
                    this.mXml.Clear();
                    foreach (ModelOfPersonInfo List in this.PersonList)
                    {
                        // A person is written only when not flagged and when all four fields are
                        // non-empty, and the name becomes the key. Skipped people do not reach the
                        // file.
                        if (!List.Del && !string.IsNullOrEmpty(List.PersonalName) && !string.IsNullOrEmpty(List.Tel) && !string.IsNullOrEmpty(List.Adress) && !string.IsNullOrEmpty(List.Color))
                        {
                            wkValue = new ArrayList();
                            string[] wkItem = new string[2];
                            wkItem[0] = Resources.ItemOfTel;
                            wkItem[1] = List.Tel;
                            wkValue.Add(wkItem);

                            wkItem = new string[2];
                            wkItem[0] = Resources.ItemOfAdress;
                            wkItem[1] = List.Adress;
                            wkValue.Add(wkItem);

                            wkItem = new string[2];
                            wkItem[0] = Resources.ItemOfColor;
                            wkItem[1] = List.Color;
                            wkValue.Add(wkItem);

                            wkKey = new() { List.PersonalName };
                            wkAnswer = this.mXml.Add(wkKey, wkValue, true);
                            if (!wkAnswer) break;
                        }
                    }

                    // A failed file write throws an exception instead of returning false.
                    if (!this.mXml.Save()) throw new Exception(Resources.ErrOfDataFileAccess);

                    // The snapshot is rebuilt from every person in the list, including those the
                    // check skipped, so GetInitialList brings them back too.
                    this.mOriginalData.Clear();
                    this.mOriginalData = new();
                    foreach (ModelOfPersonInfo wkInfo in PersonList) mOriginalData.Add(wkInfo.Clone(wkInfo));
                }
            }
            catch { throw; }

            return wkAnswer;
        }

        /// <summary>
        /// データベースを解放する
        /// </summary>
        public void Finish()
        {
            try
            {
                // The data access is ended before the list is cleared, and the finally block sets
                // PersonList to null even if either step throws.
                if (this.mXml != null) this.mXml.Finish();
                if (this.PersonList != null) this.PersonList.Clear();
            }
            catch { throw; }
            finally
            {
                this.PersonList = null;
            }
        }
    }
}
