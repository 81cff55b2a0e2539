using MyClassLibrary.TOOL;
using System;
using System.Windows.Media;
using SimpleShiftMaking.Properties;

namespace SimpleShiftMaking.Model
{
    /// <summary>
    /// 人物情報
    /// </summary>
    internal class ModelOfPersonInfo
    {
        private string mColor;
        private string mTel;

        /// <summary>
        /// 削除フラグ
        /// </summary>
        public bool Del { get; set; }

        /// <summary>
        /// 勤務者名
        /// </summary>
        public string PersonalName { get; set; }

        /// <summary>
        /// tel
        /// </summary>
        public string Tel
        {
            // The getter returns the stored value. It is already normalised by the setter.
            get => mTel;
            set
            {
                // The value is trimmed before it is stored. A null value throws here.
                value = value.Trim();

                //ブランクはそのまま
                if (string.IsNullOrEmpty(value)) mTel = value;
                //11文字の場合は、`-`を補填する
                else
                {
                    // Inserts hyphens in a 3-4-4 pattern, so "09012345678" becomes
                    // "090-1234-5678". Every other length is kept as given.
                    if (value.Length == 11) mTel = value.Substring(0, 3) + "-" + value.Substring(3, 4) + "-" + value.Substring(7, 4);
                    else mTel = value;
                }
            }
        }

        /// <summary>
        /// アドレス
        /// </summary>
        public string Adress { get; set; }

        /// <summary>
        /// 表示色
        /// </summary>
        public string Color
        {
            get => mColor;
            set
            {
                try
                {
                    // The name is stored as given. The brush falls back to White when no Brushes
                    // property has that name, including for empty text.
                    this.mColor = value;
                    this.PersonalColor = Brushes.White;

                    System.Collections.ArrayList wkBrushList = ClassProperty.GetAllStaticProperty(typeof(Brushes), typeof(SolidColorBrush));
                    foreach (System.Collections.ArrayList wkList in wkBrushList)
                    {
                        if (value == wkList[0].ToString())
                        {
                            this.PersonalColor = (SolidColorBrush)wkList[1];
                            break;
                        }
                    }
                }

                catch { throw new Exception(Resources.ErrOfLogic); }
            }
        }

        /// <summary>
        /// 表示色
        /// </summary>
        public SolidColorBrush PersonalColor { get; set; }

        /// <summary>
        /// new
        /// </summary>
        public ModelOfPersonInfo()
        {
            this.Del = false;
            this.PersonalName = string.Empty;
            this.mTel = string.Empty;
            this.Adress = string.Empty;
            // Goes through the setter so that PersonalColor is set to White from the start.
            this.Color = string.Empty;
        }

        /// <summary>
        /// 複製を作る
        /// </summary>
        /// <param name="pSource">複製元</param>
        /// <returns>複製</returns>
        public ModelOfPersonInfo Clone(ModelOfPersonInfo pSource)
        {
            // Del is copied from this instance and every other field comes from pSource. Tel and
            // Color are copied into the fields directly, so the setters' formatting and lookup are
            // skipped.
            return new ModelOfPersonInfo() { Del = this.Del, PersonalName = pSource.PersonalName, Adress = pSource.Adress, mTel = pSource.mTel, mColor = pSource.mColor, PersonalColor = pSource.PersonalColor };
        }
    }
}
