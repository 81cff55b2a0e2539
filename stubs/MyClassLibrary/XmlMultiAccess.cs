// Stand-in for the maker's MyClassLibrary (XML.XmlMultiAccess), which this project does not have.
// Written from its callers: a keyed store kept as one JSON data file in a folder.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace MyClassLibrary.XML
{
    /// <summary>
    /// キーごとに {項目名, 値} の組を保持するデータファイル
    /// </summary>
    public class XmlMultiAccess
    {
        /// <summary>
        /// 1つのキーとその項目
        /// </summary>
        internal class Entry
        {
            public List<string?> Key { get; set; } = new();
            public List<string?[]> Items { get; set; } = new();
        }

        private readonly string mFolder;
        private string? mPath;
        private List<Entry> mEntries = new();

        /// <summary>
        /// new
        /// </summary>
        /// <param name="pFolder">データファイルを置くフォルダ</param>
        public XmlMultiAccess(string pFolder)
        {
            this.mFolder = pFolder;
        }

        /// <summary>
        /// データファイルを開く（無い場合、pCreate が true なら空のファイルを作る）
        /// </summary>
        /// <returns>成否</returns>
        public bool Create(string pFileName, bool pCreate)
        {
            try
            {
                string wkPath = Path.Combine(this.mFolder, pFileName);
                if (!File.Exists(wkPath))
                {
                    if (!pCreate) return false;
                    this.mPath = wkPath;
                    this.mEntries = new();
                    return this.Save();
                }
                this.mEntries = JsonSerializer.Deserialize<List<Entry>>(File.ReadAllText(wkPath)) ?? new();
                this.mPath = wkPath;
                return true;
            }
            catch (Exception) { return false; }
        }

        /// <summary>
        /// キーの項目を取得する
        /// </summary>
        /// <returns>string[2] {項目名, 値} の一覧。無い場合は null</returns>
        public ArrayList? Get(ArrayList pKey)
        {
            Entry? wkEntry = this.Find(pKey);
            if (wkEntry == null || wkEntry.Items.Count == 0) return null;

            ArrayList wkAnswer = new();
            foreach (string?[] wkItem in wkEntry.Items) wkAnswer.Add(wkItem.Clone());
            return wkAnswer;
        }

        /// <summary>
        /// 全項目を保存順に取得する
        /// </summary>
        /// <returns>項目ごとに ArrayList {キー…, 項目名, 値}</returns>
        public ArrayList GetAll()
        {
            ArrayList wkAnswer = new();
            foreach (Entry wkEntry in this.mEntries)
            {
                foreach (string?[] wkItem in wkEntry.Items)
                {
                    ArrayList wkRow = new(wkEntry.Key) { wkItem[0], wkItem[1] };
                    wkAnswer.Add(wkRow);
                }
            }
            return wkAnswer;
        }

        /// <summary>
        /// キーに項目を追加する
        /// </summary>
        /// <param name="pKey">キー</param>
        /// <param name="pItems">string[2] {項目名, 値} の一覧</param>
        /// <param name="pReplace">true：キーの既存項目を置き換える</param>
        /// <returns>成否</returns>
        public bool Add(ArrayList pKey, ArrayList pItems, bool pReplace)
        {
            Entry? wkEntry = this.Find(pKey);
            if (wkEntry == null)
            {
                wkEntry = new() { Key = ToKey(pKey) };
                this.mEntries.Add(wkEntry);
            }
            else if (pReplace) wkEntry.Items.Clear();

            foreach (string?[] wkItem in pItems) wkEntry.Items.Add((string?[])wkItem.Clone());
            return true;
        }

        /// <summary>
        /// 全キーを削除する
        /// </summary>
        public void Clear()
        {
            this.mEntries.Clear();
        }

        /// <summary>
        /// データファイルに書き込む
        /// </summary>
        /// <returns>成否</returns>
        public bool Save()
        {
            try
            {
                File.WriteAllText(this.mPath!, JsonSerializer.Serialize(this.mEntries, new JsonSerializerOptions { WriteIndented = true }));
                return true;
            }
            catch (Exception) { return false; }
        }

        /// <summary>
        /// データファイルを解放する
        /// </summary>
        public void Finish()
        {
            this.mEntries = new();
            this.mPath = null;
        }

        private Entry? Find(ArrayList pKey)
        {
            List<string?> wkKey = ToKey(pKey);
            return this.mEntries.FirstOrDefault(e => e.Key.SequenceEqual(wkKey));
        }

        private static List<string?> ToKey(ArrayList pKey)
        {
            return pKey.Cast<object?>().Select(k => k?.ToString()).ToList();
        }
    }
}
