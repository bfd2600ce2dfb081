/*
 * Plain field holder pairing a number with a string value, defaulting to zero and empty.
 */
namespace FP300Service.UserControls
{
    public class ProgramOption
    {
        public int No = 0;
        public string Value = "";
    }
}
