/*
 * Plain field holder with two numbers and a name, defaulting to zero and empty.
 */
namespace FP300Service.UserControls
{
    public class SubCategory
    {
        public int CatNo = 0;
        public int MainCatNo = 0;
        public string Name = "";
    }
}
