/*
 * Calls FormSelectCode.Init with a direction, a value format, input and output codes and a
 * single-write flag. It then finds controls by name to check the radio buttons, combo items,
 * enabled states and shown text.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZalroNex.Configuration;

namespace ZalroNex.Tests
{
    /// <summary>
    /// FormSelectCode.Init, seen through the form's own controls. Creating a form needs a display.
    /// </summary>
    public class FormSelectCodeTests
    {
        private static T Find<T>(Form form, string name) where T : Control
        {
            // Searches nested controls too; Single throws if the name matches no control or
            // several, so a renamed control fails the test.
            return (T)form.Controls.Find(name, true).Single();
        }

        private static string[] Items(Form form, string name)
        {
            // The cast requires every combo item to be a string.
            return Find<ComboBox>(form, name).Items.Cast<string>().ToArray();
        }

        [Fact]
        public void Init_InOut16BitInt_ShowsBothListsAndCodes()
        {
            using (FormSelectCode form = new FormSelectCode())
            {
                // Direction 2 enables both combos, and format 1 checks rbInt16. Codes 3 and 6
                // become the shown texts.
                form.Init(2, 1, 3, 6, true);

                Assert.True(Find<RadioButton>(form, "rbInOut").Checked);
                Assert.True(Find<RadioButton>(form, "rbInt16").Checked);
                Assert.Equal(new[] { "Read Holding Registers (3)", "Read Input Registers (4)" }, Items(form, "cbFunctionCodeInput"));
                Assert.Equal(new[] { "Write Single Register (6)", "Write Holding Registers (16)" }, Items(form, "cbFunctionCodeOutput"));
                Assert.True(Find<ComboBox>(form, "cbFunctionCodeInput").Enabled);
                Assert.True(Find<ComboBox>(form, "cbFunctionCodeOutput").Enabled);
                Assert.Equal("Read Holding Registers (3)", Find<ComboBox>(form, "cbFunctionCodeInput").Text);
                Assert.Equal("Write Single Register (6)", Find<ComboBox>(form, "cbFunctionCodeOutput").Text);
            }
        }

        [Fact]
        public void Init_Bits_ReadWithCodes1And2_AndOfferSingleWriteOnlyWhenAsked()
        {
            using (FormSelectCode form = new FormSelectCode())
            {
                // Format 0 lists the coil codes. With the single flag false, only code 15 remains
                // for output, and the second Init replaces the earlier items instead of adding to
                // them.
                form.Init(2, 0, 1, 5, true);
                Assert.Equal(new[] { "Read Coil (1)", "Read Input Discrete (2)" }, Items(form, "cbFunctionCodeInput"));
                Assert.Equal(new[] { "Write Coil (5)", "Write Multiple Coils (15)" }, Items(form, "cbFunctionCodeOutput"));

                form.Init(2, 0, 1, 15, false);
                Assert.Equal(new[] { "Write Multiple Coils (15)" }, Items(form, "cbFunctionCodeOutput"));
            }
        }

        [Fact]
        public void Init_32BitFormat_OffersOnlyCode16()
        {
            using (FormSelectCode form = new FormSelectCode())
            {
                // Format 5 offers only code 16 even though the single flag is true.
                form.Init(2, 5, 3, 16, true);

                Assert.Equal(new[] { "Write Holding Registers (16)" }, Items(form, "cbFunctionCodeOutput"));
            }
        }

        [Fact]
        public void Init_UnusedDirection_DisablesItsComboButKeepsText()
        {
            using (FormSelectCode form = new FormSelectCode())
            {
                // Direction 1 disables the input combo, yet it still shows code 4.
                form.Init(1, 1, 4, 16, false);

                Assert.False(Find<ComboBox>(form, "cbFunctionCodeInput").Enabled);
                Assert.Equal("Read Input Registers (4)", Find<ComboBox>(form, "cbFunctionCodeInput").Text);
                Assert.True(Find<ComboBox>(form, "cbFunctionCodeOutput").Enabled);
            }
        }

        [Fact]
        public void Init_UnknownCode_ShowsEmptyText()
        {
            using (FormSelectCode form = new FormSelectCode())
            {
                // Code 7 is in neither read list, so the input text is empty.
                form.Init(2, 1, 7, 6, true);

                Assert.Equal("", Find<ComboBox>(form, "cbFunctionCodeInput").Text);
            }
        }
    }
}
