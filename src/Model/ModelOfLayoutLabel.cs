/*
 * Holds one label string in a StringBuilder that the property reads and rewrites in place, and
 * Clone makes an independent copy with its own builder.
 */
using System.Text;

namespace SimpleShiftMaking.Model
{
    internal class ModelOfLayoutLabel
    {
        private StringBuilder mValueOfItem;

        /// <summary>
        /// ラベルの値
        /// </summary>
        public string ValueOfItem { get => this.mValueOfItem.ToString(); 
            set 
            { 
                // Assigning the same text leaves the builder untouched. A null value compares
                // unequal, so the builder is cleared, and Append(null) then adds nothing, leaving
                // it empty.
                if (this.mValueOfItem.ToString() != value)
                {
                    this.mValueOfItem.Clear();
                    this.mValueOfItem.Append(value);
                }
            } 
        }

        /// <summary>
        /// new
        /// </summary>
        public ModelOfLayoutLabel()
        {
            this.mValueOfItem = new();
        }

        /// <summary>
        /// 複製を作る
        /// </summary>
        /// <returns>複製</returns>
        public ModelOfLayoutLabel Clone()
        {
            // The copy gets a new builder, so later edits to either label do not affect the other.
            return new ModelOfLayoutLabel() { mValueOfItem = new(this.mValueOfItem.ToString()) };
        }
    }
}
