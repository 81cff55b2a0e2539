/*
 * Accepts any non-empty colour name and rejects an empty one with the no-colour message, recording
 * the outcome on the shared InputResult.
 */
using System.Windows.Controls;
using SimpleShiftMaking.Properties;

namespace SimpleShiftMaking.ViewModel
{
    public class RuleOfColor : ValidationRule
    {
        public override ValidationResult Validate(object value, System.Globalization.CultureInfo cultureInfo)
        {
            InputResult wkResult = InputResult.Create;
            wkResult.OfColor = false;

            // Any non-empty text passes whether or not it names a brush, and a value that is not a
            // string makes the cast throw.
            if (string.IsNullOrEmpty((string)value))
            {
                wkResult.Message = Resources.MsgOfNoColor;
                return new ValidationResult(false, Resources.MsgOfNoColor);
            }
            else
            {
                wkResult.OfColor = true;
                return new ValidationResult(true, null);
            }
        }
    }
}
