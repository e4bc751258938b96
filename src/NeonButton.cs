using System.Drawing;

namespace antimalware
{
    /// <summary>
    /// The main action button: a GradientButton in the forms' green accent.
    /// </summary>
    public class NeonButton : GradientButton
    {
        public NeonButton()
        {
            this.Color1 = Color.FromArgb(35, 110, 90);
            this.Color2 = Color.FromArgb(20, 70, 60);
        }
    }
}
