using System.Windows.Forms;

namespace TeldeBex
{
    /// <summary>
    /// The main window. Its static part holds the settings every screen and DBEntities read.
    /// </summary>
    public partial class FormMain : Form
    {
        public static GlobalParameters globalParameters = new GlobalParameters();
    }
}
