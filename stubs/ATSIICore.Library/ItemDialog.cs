// Part of the replacement for the editors' create launchers (outside code): the one small dialog they share.
// It asks for a name and whatever rows a launcher adds (press type, ink units, colour...).
using System.Drawing;
using System.Windows.Forms;

namespace ATSIICore.Library
{
    internal class ItemDialog : Form
    {
        private readonly TextBox _name = new TextBox();
        private int _top = 12;

        internal ItemDialog(string title)
        {
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            AddRow("Name:", _name);
        }

        internal T AddRow<T>(string label, T control) where T : Control
        {
            Controls.Add(new Label { Text = label, Location = new Point(12, _top + 3), AutoSize = true });
            control.Location = new Point(130, _top);
            control.Width = 180;
            Controls.Add(control);
            _top += 32;
            return control;
        }

        /// <summary>A button showing a colour; a click picks another one.</summary>
        internal Button AddColorRow(string label, Color color)
        {
            Button button = AddRow(label, new Button { BackColor = color, FlatStyle = FlatStyle.Flat });
            button.Click += delegate
            {
                using (var dialog = new ColorDialog { Color = button.BackColor, FullOpen = true })
                {
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                        button.BackColor = dialog.Color;
                }
            };
            return button;
        }

        internal static NumericUpDown NumberBox(int minimum, int maximum, int value)
        {
            return new NumericUpDown { Minimum = minimum, Maximum = maximum, Value = value };
        }

        /// <summary>Shows the dialog; gives the trimmed name, or null on Cancel or a blank name.</summary>
        internal string Ask(IWin32Window owner)
        {
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(154, _top + 8) };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(235, _top + 8) };
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
            ClientSize = new Size(324, _top + 44);

            string name = ShowDialog(owner) == DialogResult.OK ? _name.Text.Trim() : "";
            return name.Length == 0 ? null : name;
        }
    }
}
