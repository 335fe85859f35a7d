/*
 * Base for the device tree rows: a colored panel filled by a white label and placed by its row
 * number. It turns gray when selected and passes a left click to the subclass's OnSelect.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ElteRio
{
    /// <summary>
    /// One 59-pixel row of the device tree; a left click selects it through the host.
    /// </summary>
    public abstract class UCTreeRow : UserControl
    {
        protected readonly I_WindowInterface m_iparent;
        private readonly Label m_lblText;
        /// <summary>
        /// Kept so that myUnselect can restore the row's own color after the gray selection color.
        /// </summary>
        private readonly Color m_colorBack;

        protected UCTreeRow(int nRow, string strText, Color colorBack, I_WindowInterface iparent)
        {
            m_iparent = iparent;
            m_colorBack = colorBack;
            m_lblText = new Label();
            m_lblText.Dock = DockStyle.Fill;
            m_lblText.TextAlign = ContentAlignment.MiddleLeft;
            m_lblText.ForeColor = Color.White;
            m_lblText.Text = strText;
            // The label fills the whole row, so the label rather than the UserControl receives the
            // mouse, and the handler is attached to it.
            m_lblText.MouseUp += Row_MouseUp;
            Controls.Add(m_lblText);
            BackColor = colorBack;
            Size = new Size(179, 59);
            // Rows stack 59 pixels apart, so row 3 starts at y = 177. SetLocation and SetSize can
            // replace these defaults.
            Location = new Point(0, nRow * 59);
        }

        public void SetSize(int nWidth, int nHeight)
        {
            Size = new Size(nWidth, nHeight);
        }

        public void SetLocation(int x, int y)
        {
            Location = new Point(x, y);
        }

        public void mySelect()
        {
            BackColor = Color.FromArgb(102, 102, 102);
        }

        public void myUnselect()
        {
            BackColor = m_colorBack;
        }

        private void Row_MouseUp(object sender, MouseEventArgs e)
        {
            // Only a left-button release selects the row; right and middle clicks do nothing.
            if (e.Button == MouseButtons.Left)
                OnSelect();
        }

        protected abstract void OnSelect();
    }
}
