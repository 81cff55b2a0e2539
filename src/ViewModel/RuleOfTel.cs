/*
 * Accepts a phone number written as 11 digits, or as 13 characters with exactly two hyphens and
 * digits elsewhere, and records the outcome on the shared InputResult.
 */
using System;
using System.Windows.Controls;
using System.Linq;
using SimpleShiftMaking.Properties;

namespace SimpleShiftMaking.ViewModel
{
    public class RuleOfTel : ValidationRule
    {
        public override ValidationResult Validate(object value, System.Globalization.CultureInfo cultureInfo)
        {
            try
            {
                InputResult wkResult = InputResult.Create;
                wkResult.OfTel = false;
                string wkVal = (string)value;
                // The empty case returns without setting Message, unlike the other failures.
                if (string.IsNullOrEmpty(wkVal)) return new ValidationResult(false, Resources.MsgOfNoTel);
                wkVal = wkVal.Trim();
                //文字列が11文字の数字のみの場合は、Trueを返す
                if ((wkVal.Length == 11) && long.TryParse(wkVal, out long _))
                {
                    wkResult.OfTel = true;
                    return new ValidationResult(true, null);
                }
                else
                {
                    // For 13 characters, each hyphen is replaced by '0' so that the whole string
                    // parses as a number: "090-1234-5678" becomes "0900123405678". Where the two
                    // hyphens sit is not checked.
                    if (wkVal.Length == 13)
                    {
                        if ((wkVal.Where(c => c == '-').Count() == 2) && long.TryParse(wkVal.Replace('-','0'), out long _))
                        {
                            wkResult.OfTel = true;
                            return new ValidationResult(true, null);
                        }
                    }
                }

                wkResult.Message = Resources.MsgOfNotCorrectTel;
                return new ValidationResult(false, Resources.MsgOfNotCorrectTel);
            }
            catch
            {
                throw;
            }
        }
    }
}
