using System.Drawing;
using System.Windows.Forms;

namespace ElteRio
{
    /// <summary>
    /// Places the controls of the panels and dialogs that are laid out in code: a white label
    /// and its control on one row.
    /// </summary>
    public static class FormLayout
    {
        public static T Row<T>(Control parent, string strLabel, T ctrl, int x, int y, int nLabelWidth, int nWidth) where T : Control
        {
            Label lbl = new Label { Text = strLabel, Location = new Point(x, y + 3), Size = new Size(nLabelWidth, 20), ForeColor = Color.White };
            ctrl.Location = new Point(x + nLabelWidth, y);
            ctrl.Width = nWidth;
            parent.Controls.Add(lbl);
            parent.Controls.Add(ctrl);
            return ctrl;
        }

        /// <summary>
        /// A drop-down list of the messages String{nFirst} to String{nLast}, then the more ones,
        /// the first chosen.
        /// </summary>
        public static ComboBox List(int nFirst, int nLast, params int[] more)
        {
            ComboBox cbox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            for (int i = nFirst; i <= nLast; i++)
                cbox.Items.Add(ShowBoxLanguage.GetString("String" + i));
            foreach (int i in more)
                cbox.Items.Add(ShowBoxLanguage.GetString("String" + i));
            cbox.SelectedIndex = 0;
            return cbox;
        }

        public static NumericUpDown Number(int nMax)
        {
            return new NumericUpDown { Maximum = nMax };
        }

        public static Button Button(Control parent, string strText, int x, int y, int nWidth)
        {
            Button btn = new Button { Text = strText, Location = new Point(x, y), Size = new Size(nWidth, 26), UseVisualStyleBackColor = true };
            parent.Controls.Add(btn);
            return btn;
        }
    }
}
