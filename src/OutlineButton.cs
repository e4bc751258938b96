using System.Drawing;
using System.Windows.Forms;

namespace antimalware
{
    /// <summary>
    /// A secondary button for the dark forms, drawn as an outline: no filled face, a thin border
    /// and light-grey text.
    /// </summary>
    public class OutlineButton : Button
    {
        public OutlineButton()
        {
            this.FlatStyle = FlatStyle.Flat;
            this.FlatAppearance.BorderSize = 1;
            this.FlatAppearance.BorderColor = Color.FromArgb(80, 80, 85);
            this.BackColor = Color.Transparent;
            this.ForeColor = Color.LightGray;
            this.Cursor = Cursors.Hand;
        }
    }
}
