/*
 * Exposes the staff list model to its view, builds a colour list from the names
 * ClassProperty.GetAllStaticProperty returns for Brushes, and forwards restore, delete, save and
 * shutdown calls to the model. InputResult is one shared instance that the validation rules write
 * to. It holds a flag per field, an overall Answer combining all four flags, and the first error
 * message since the last reset. Reset sets all flags back to true and clears the message.
 */
using System.Collections;
using System.Collections.ObjectModel;
using System.Windows.Media;
using SimpleShiftMaking.Model;

namespace SimpleShiftMaking.ViewModel
{
    internal class ViewModelOfPersonList
    {
        /// <summary>
        /// Created in the constructor and set to null by Finish, after which PersonList and the
        /// forwarding methods cannot be used.
        /// </summary>
        ModelOfPersonList mModel;

        /// <summary>
        /// 勤務メンバー一覧
        /// </summary>
        public ObservableCollection<Model.ModelOfPersonInfo> PersonList { get => mModel.PersonList; set => mModel.PersonList = value; }

        /// <summary>
        /// 表示色一覧
        /// </summary>
        public ObservableCollection<string> ColorList { get; set; }

        /// <summary>
        /// new
        /// </summary>
        public ViewModelOfPersonList()
        {
            try
            {
                // The person-info file name from resources is passed to the model as its file
                // path.
                this.mModel = new(Properties.Resources.NameOfPersonInfo);

                this.ColorList = new();
                ArrayList brushList = MyClassLibrary.TOOL.ClassProperty.GetAllStaticProperty(typeof(Brushes), typeof(SolidColorBrush));
                if (brushList != null)
                {
                    // Element 0 of each entry is taken as the colour name, which is the same
                    // string that ModelOfPersonInfo.Color compares against.
                    foreach (ArrayList wkList in brushList) this.ColorList.Add(wkList[0].ToString());
                }

                // The result is discarded; the call only forces the shared InputResult instance to
                // exist before any rule runs.
                _ = InputResult.Create;
            }
            catch { throw; }
        }

        /// <summary>
        /// 表示色リストを取得する
        /// </summary>
        /// <returns>表示色リスト</returns>
        ArrayList GetBrushColor()
        {
            return MyClassLibrary.TOOL.ClassProperty.GetAllStaticProperty(typeof(Brushes), typeof(SolidColorBrush));
        }

        public SolidColorBrush GetColor(string pColor)
        {
            // White is returned when no entry's name matches pColor, which includes null or empty
            // input.
            SolidColorBrush wkColor = Brushes.White;
            ArrayList wkBrushList = GetBrushColor();
            try
            {
                foreach (ArrayList wkList in wkBrushList)
                {
                    if (wkList[0].ToString() == pColor)
                    {
                        wkColor = (SolidColorBrush)wkList[1];
                        break;
                    }
                }
            }
            catch { throw; }

            return wkColor;
        }

        /// <summary>
        /// Restores the list from the model's snapshot, and bound views update because the same
        /// collection is refilled.
        /// </summary>
        public void GetInitilList()
        {
            this.mModel.GetInitialList();
        }

        public void Delete()
        {
            this.mModel.DeleteInfo();
        }

        /// <summary>
        /// Returns the model's result, but a failed file write surfaces as an exception rather than
        /// false.
        /// </summary>
        public bool Save()
        {
            return this.mModel.Save();
        }

        /// <summary>
        /// 終了処理
        /// </summary>
        public void Finish()
        {
            try
            {
                if (this.mModel != null) this.mModel.Finish();
                this.mModel = null;
            }
            catch { throw; }
        }
    }

    /// <summary>
    /// Single shared instance: the constructor is private, and both Create and Reset return the
    /// same object.
    /// </summary>
    public class InputResult
    {
        /// <summary>
        /// Created on the first call to Create or Reset and reused after that.
        /// </summary>
        private static InputResult? mMe;

        private bool mPersonal = true;
        /// <summary>
        /// Each of the four flag setters stores its flag and recomputes Answer as that flag ANDed
        /// with the other three. So Answer is true only when all four flags are true, and setting
        /// one flag true while another is false leaves Answer false.
        /// </summary>
        public bool OfPersonalName { get => mPersonal; set { this.mPersonal = value; this.Answer = this.mPersonal; if (!this.OfAdress) this.Answer = false; if (!this.OfTel) this.Answer = false; if (!this.OfColor) this.Answer = false; } }

        /// <summary>
        /// 住所入力OK
        /// </summary>
        private bool mAdress = true;
        public bool OfAdress { get => mAdress; set { this.mAdress = value; this.Answer = this.mAdress; if (!this.mPersonal) this.Answer = false; if (!this.OfTel) this.Answer = false; if (!this.OfColor) this.Answer = false; } }
        private bool mTel = true;
        public bool OfTel { get => mTel; set { this.mTel = value; this.Answer = this.mTel; if (!this.mPersonal) this.Answer = false; if (!this.OfAdress) this.Answer = false; if (!this.OfColor) this.Answer = false; } }

        /// <summary>
        /// 色入力OK
        /// </summary>
        private bool mColor = true;
        public bool OfColor { get => mColor; set { this.mColor = value; this.Answer = this.mColor; if (!this.mPersonal) this.Answer = false; if (!this.OfAdress) this.Answer = false; if (!this.OfTel) this.Answer = false; } }

        /// <summary>
        /// 全項目の入力がOKの場合はTrue。いずれかがNGだったらFalse
        /// </summary>
        private bool mAnswer = true;
        /// <summary>
        /// Answer can also be assigned directly, but the next flag setter call overwrites it.
        /// </summary>
        public bool Answer { get => mAnswer; set { mAnswer = value; } }
        private string mMessage = string.Empty;
        /// <summary>
        /// Assignments are ignored once a message is held, so the first failure's text stays until
        /// Reset clears it.
        /// </summary>
        public string Message { get => mMessage; set { if (string.IsNullOrEmpty(mMessage)) { mMessage = value; } } }

        /// <summary>
        /// インスタンスを探す
        /// </summary>
        public static InputResult Create
        {
            get
            {
                return TheInstance();
            }
        }

        /// <summary>
        /// インスタンスのメンバの初期化を行う
        /// </summary>
        public static InputResult Reset
        {
            get
            {
                return MemberReset();
            }
        }

        /// <summary>
        /// new
        /// </summary>
        private InputResult() { }

        /// <summary>
        /// インスタンスを探す
        /// </summary>
        /// <returns>インスタンス</returns>
        private static InputResult TheInstance()
        {
            if (mMe == null) mMe = new();
            return mMe;
        }

        /// <summary>
        /// インスタンスのメンバの初期化を行う
        /// </summary>
        /// <returns>インスタンス</returns>
        private static InputResult MemberReset()
        {
            // A new instance already has every flag true and an empty message. On later calls the
            // fields are reset directly, so Answer becomes true again without going through the
            // setters.
            if (mMe == null) mMe = new();
            else
            {
                mMe.mPersonal = true;
                mMe.mAdress = true;
                mMe.mTel = true;
                mMe.mColor = true;
                mMe.mAnswer = true;
                mMe.mMessage = string.Empty;
            }
            return mMe;
        }
    }
}
