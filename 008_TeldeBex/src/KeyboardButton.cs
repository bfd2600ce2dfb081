using System.Windows.Forms;

namespace TeldeBex
{
    /// <summary>
    /// A button that never takes the focus, so pressing it on a touch screen leaves the caret in the
    /// field being typed into. UIHelper.ConvertAllButtons puts these in place of a form's buttons.
    /// </summary>
    public class KeyboardButton : Button
    {
        public KeyboardButton()
        {
            SetStyle(ControlStyles.Selectable, false);
        }
    }
}
