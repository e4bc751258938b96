using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace antimalware
{
    /// <summary>
    /// The main window of the larger program is not part of this code. Only its rounded-frame
    /// helper, which Form6 and FormGuide paint with, is here.
    /// </summary>
    public class Form1 : Form
    {
        public static GraphicsPath GetRoundedPath(Rectangle rect, int radius)
        {
            return GradientButton.GetRoundedPath(rect, radius);
        }
    }
}
