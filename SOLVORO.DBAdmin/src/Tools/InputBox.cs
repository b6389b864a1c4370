/*
 * Shows a modal text prompt built in code and hands the entered text back through the ref
 * parameter.
 */
using System;
using System.Windows.Forms;

namespace SOLVORO.DBAdmin.Tools
{
    class InputBox
    {
        /// <summary>
        /// Returns OK for the OK button or Enter, and Cancel for the Cancel button or Escape. value
        /// is overwritten with the box's text in both cases, so callers check the result first.
        /// AsPassword masks the input with '*'.
        /// </summary>
        public static DialogResult Show(string title, string promptText, ref string value, bool AsPassword = false)
        {
            Form form = new Form();
            Label label = new Label();
            TextBox textBox = new TextBox();
            Button buttonOk = new Button();
            Button buttonCancel = new Button();

            form.Text = title;
            label.Text = promptText;
            textBox.Text = value;

            buttonOk.Text = "OK";
            buttonCancel.Text = "Cancel";
            buttonOk.DialogResult = DialogResult.OK;
            buttonCancel.DialogResult = DialogResult.Cancel;

            label.SetBounds(9, 20, 372, 13);
            textBox.SetBounds(12, 36, 372, 20);

            if (AsPassword)
                textBox.PasswordChar = '*';

            buttonOk.SetBounds(228, 72, 75, 23);
            buttonCancel.SetBounds(309, 72, 75, 23);

            label.AutoSize = true;
            // Anchoring to the right keeps the text box and the buttons aligned with the right
            // edge when the width is changed below.
            textBox.Anchor |= AnchorStyles.Right;
            buttonOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

            form.ClientSize = new System.Drawing.Size(396, 107);
            form.Controls.AddRange(new Control[] { label, textBox, buttonOk, buttonCancel });
            // The width follows the auto-sized label: the label's right edge plus 10, but at least
            // 300. E.g. a label ending at 450 gives 460.
            form.ClientSize = new System.Drawing.Size(Math.Max(300, label.Right + 10), form.ClientSize.Height);
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.StartPosition = FormStartPosition.CenterScreen;
            form.MinimizeBox = false;
            form.MaximizeBox = false;
            form.AcceptButton = buttonOk;
            form.CancelButton = buttonCancel;

            DialogResult dialogResult = form.ShowDialog();
            value = textBox.Text;
            // The form is disposed only after the text has been read from the box.
            form.Dispose();
            return dialogResult;
        }
    }
}
