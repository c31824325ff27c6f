/*
 * Checks InputDateControl by typing into its inner MaskedTextBox: a real date becomes Value, while
 * an impossible or empty entry gives DateTime.MinValue. Setting Value writes dd.MM.yyyy text back
 * into the box.
 */
using System;
using System.Windows.Forms;
using VELLABEX.Nabivalka.Perechen;
using Xunit;

namespace VELLABEX.Perechen.Tests.Dialogs
{
    public class InputDateControlTests
    {
        [Fact]
        public void Typed_date_is_the_value_and_a_cleared_or_impossible_one_is_MinValue()
        {
            using (var control = new InputDateControl())
            {
                var box = (MaskedTextBox)control.Controls[0];
                int changes = 0;
                control.ValueChanged += (s, e) => changes++;

                box.Text = "05032021";
                Assert.True(control.IsValidDate);
                Assert.Equal(new DateTime(2021, 3, 5), control.Value);

                // 31 February does not exist, so the digits fill the mask but IsValidDate turns
                // false.
                box.Text = "31022021";
                Assert.False(control.IsValidDate);
                Assert.Equal(DateTime.MinValue, control.Value);

                control.Value = new DateTime(2020, 12, 31);
                Assert.Equal("31.12.2020", box.Text);

                box.Text = "";
                Assert.Equal(DateTime.MinValue, control.Value);
                // Four edits give four events: the impossible date, the Value assignment and the
                // clearing each raise ValueChanged just as the valid date does.
                Assert.Equal(4, changes);
            }
        }
    }
}
