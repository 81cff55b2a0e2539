/*
 * Checks the shared InputResult through its static Reset and Create members: Answer stays false
 * while any of the four input flags is false, and Message keeps its first value until Reset. Both
 * tests take the object from Reset, so each starts from the state Reset gives.
 */
using System;
using SimpleShiftMaking.ViewModel;
using Xunit;

namespace SimpleShiftMaking.Tests
{
    public class InputResultTests
    {
        [Fact]
        public void AnswerIsFalseWhileAnyFlagIsFalse()
        {
            InputResult wkResult = InputResult.Reset;
            Action<bool>[] wkFlags =
            {
                v => wkResult.OfPersonalName = v,
                v => wkResult.OfAdress = v,
                v => wkResult.OfTel = v,
                v => wkResult.OfColor = v,
            };

            // Each flag set back to true keeps Answer false while another flag is still false.
            for (int i = 0; i < wkFlags.Length; i++)
            {
                for (int j = 0; j < wkFlags.Length; j++)
                {
                    if (i == j) continue;
                    wkFlags[j](false);
                    wkFlags[i](false);
                    wkFlags[i](true);
                    Assert.False(wkResult.Answer, $"flag {i} set while flag {j} is false");
                    wkFlags[j](true);
                    // Setting flag j back leaves all four flags true for the next pair; Answer
                    // turning true also shows a flag once set false is not remembered.
                    Assert.True(wkResult.Answer, $"flag {j} set last");
                }
            }
        }

        [Fact]
        public void MessageKeepsTheFirstUntilReset()
        {
            InputResult wkResult = InputResult.Reset;

            wkResult.OfTel = false;
            wkResult.Message = "tel";
            // This second message is expected to be ignored, since one is already held.
            wkResult.Message = "adress";
            Assert.Same(wkResult, InputResult.Create);
            Assert.Equal("tel", InputResult.Create.Message);
            Assert.False(InputResult.Create.Answer);

            // After Reset, Answer is true again and a new message is taken, so Reset restores the
            // flags and frees Message.
            InputResult.Reset.Message = "adress";
            Assert.True(wkResult.Answer);
            Assert.Equal("adress", wkResult.Message);
        }
    }
}
