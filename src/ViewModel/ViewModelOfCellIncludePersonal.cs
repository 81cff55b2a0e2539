/*
 * Holds what one shift board cell carries: a name that starts empty and a colour brush that starts
 * white.
 */
using System.Text;
using System.Windows.Media;

namespace SimpleShiftMaking.ViewModel
{
    /// <summary>
    /// シフトボードのCellに積載するデータ
    /// </summary>
    class ViewModelOfCellIncludePersonal
    {
        /// <summary>
        /// 名前
        /// </summary>
        public string Name
        {
            get { return this.mName.ToString(); }
            set
            {
                // Setting clears the builder first, so Name is replaced rather than extended. A
                // null value leaves Name empty.
                this.mName.Clear();
                this.mName.Append(value);
            }
        }

        private StringBuilder mName;

        /// <summary>
        /// 個人カラー
        /// </summary>
        public SolidColorBrush PersonalColor { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ViewModelOfCellIncludePersonal()
        {
            mName = new StringBuilder(string.Empty);
            PersonalColor = Brushes.White;
        }
    }
}
