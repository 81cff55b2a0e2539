/*
 * Validates an address for WPF binding: the text must be non-empty and contain exactly one '@' and
 * at least one '.'. The outcome is also recorded on the shared InputResult.
 */
using System;
using System.Windows.Controls;
using System.Linq;
using SimpleShiftMaking.Properties;

namespace SimpleShiftMaking.ViewModel
{
    public class RuleOfAdress : ValidationRule
    {
        public override ValidationResult Validate(object value, System.Globalization.CultureInfo cultureInfo)
        {
            InputResult wkResult = InputResult.Create;
            try
            {
                string wkVal = (string)value;

                // The flag is cleared first and set true only on the success path at the end, so
                // every failing return leaves it false. Message keeps only the first text set
                // since the last reset.
                wkResult.OfAdress = false;
                if (!string.IsNullOrEmpty(wkVal))
                {
                    //@が１文字でかつ.が１文字以上の場合だけOK
                    if ((wkVal.Where(c => c == '@').Count() != 1) || (wkVal.Where(c => c == '.').Count() < 1))
                    {
                        wkResult.Message = Resources.MsgOfNotCorrectAdress;
                        return new ValidationResult(false, Resources.MsgOfNotCorrectAdress);
                    }
                }
                else
                {
                    wkResult.Message = Resources.MsgOfNoAdress;
                    return new ValidationResult(false, Resources.MsgOfNoAdress);
                }
            }
            catch
            {
                throw;
            }

            wkResult.OfAdress = true;
            return new ValidationResult(true, null);
        }
    }
}
