using System.Windows.Forms;

namespace ThreeD_Tools
{
    /// <summary>
    /// The mirror panel.
    /// </summary>
    public class Heidong : Form
    {
        public Heidong()
        {
            Text = "形状镜像设置";
        }
    }
}
