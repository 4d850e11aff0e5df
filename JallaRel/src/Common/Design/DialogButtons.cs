using System;
using System.Windows.Forms;

namespace JallaRel.Common.Design
{
    /// <summary>
    /// The bottom row of the design-time dialogs: a Cancel button and buttons that run an action,
    /// then set the dialog's result, or show the action's error and keep the dialog open.
    /// </summary>
    internal static class DialogButtons
    {
        internal static FlowLayoutPanel Create(Form form)
        {
            Button cancel = new Button();
            cancel.Text = "Cancel";
            cancel.DialogResult = DialogResult.Cancel;
            FlowLayoutPanel buttons = new FlowLayoutPanel();
            buttons.FlowDirection = FlowDirection.RightToLeft;
            buttons.Dock = DockStyle.Bottom;
            buttons.AutoSize = true;
            buttons.Controls.Add(cancel);
            form.Controls.Add(buttons);
            form.CancelButton = cancel;
            return buttons;
        }

        internal static Button Add(FlowLayoutPanel buttons, string text, Action action, DialogResult result)
        {
            Form form = (Form)buttons.Parent;
            Button button = new Button();
            button.Text = text;
            button.Click += delegate
            {
                try
                {
                    action();
                    form.DialogResult = result;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, form.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            };
            buttons.Controls.Add(button);
            return button;
        }
    }
}
