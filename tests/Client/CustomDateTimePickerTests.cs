using System;
using System.Reflection;
using System.Windows.Forms;
using Dorrezo.Evlerio.Win;
using Xunit;

namespace Dorrezo.Evlerio.Tests.Client
{
    /// <summary>
    /// 030's CustomDateTimePicker in its masked form (049's card dates 'Gültig bis'/'Gültig ab'): leaving the
    /// field validates it, which empties the picker and leaves the masked text to the editor's own validation.
    /// </summary>
    public class CustomDateTimePickerTests
    {
        private static void Type(Control picker, string keys)
        {
            MethodInfo keyPress = typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance);
            foreach (char c in keys)
                keyPress.Invoke(picker.Controls[0], new object[] { new KeyPressEventArgs(c) });
        }

        [Fact]
        public void AMaskedPickerKeepsItsDateWhenLeftAndTakesATypedOne()
        {
            object entered = null, left = null, typed = null;
            using (Form form = new Form())
            {
                TextBox other = new TextBox { Top = 0 };
                CustomDateTimePicker picker = new CustomDateTimePicker { Top = 40, Width = 120 };
                picker.MaskInput = "{date}";
                picker.Mode = CustomDateTimePicker.CustomDateTimeControlMode.MaskEdit;
                picker.FormatString = "dd.MM.yyyy";
                picker.PromptChar = ' ';
                picker.SelectedDate = null;
                form.Controls.Add(other);
                form.Controls.Add(picker);
                picker.Value = new DateTime(2027, 12, 31);
                form.Shown += delegate
                {
                    picker.Controls[0].Focus();
                    Application.DoEvents();
                    entered = picker.Value;
                    other.Focus();
                    Application.DoEvents();
                    left = picker.Value;

                    picker.Value = null;
                    picker.Controls[0].Focus();
                    Application.DoEvents();
                    Type(picker, "31122029");
                    other.Focus();
                    Application.DoEvents();
                    typed = picker.Value;
                    form.Close();
                };
                form.ShowDialog();
            }

            Assert.Equal(new DateTime(2027, 12, 31), entered);
            Assert.Equal(new DateTime(2027, 12, 31), left);
            Assert.Equal(new DateTime(2029, 12, 31), typed);
        }
    }
}
