/*
 * Accepts any non-empty name and rejects an empty one with the no-name message, recording the
 * outcome on the shared InputResult.
 */
using System.Windows.Controls;
using SimpleShiftMaking.Properties;

namespace SimpleShiftMaking.ViewModel
{
    public class RuleOfPersonalName : ValidationRule
    {
        public override ValidationResult Validate(object value, System.Globalization.CultureInfo cultureInfo)
        {
            InputResult wkResult = InputResult.Create;
            wkResult.OfPersonalName = false;

            // Only emptiness is checked, so a name made only of spaces passes, and a null value
            // fails.
            if (string.IsNullOrEmpty((string)value))
            {
                wkResult.Message = Resources.MsgOfNoName;
                return new ValidationResult(false, Resources.MsgOfNoName);
            }
            else
            {
                wkResult.OfPersonalName = true;
                return new ValidationResult(true, null);
            }
        }
    }
}
