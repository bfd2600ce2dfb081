/*
 * Plain field holder for an id, name and password; new instances start with zero and empty
 * strings.
 */
namespace FP300Service.UserControls
{
    public class Cashier
    {
        public int Id = 0;
        public string Name = "";
        public string Password = "";
    }
}
