/*
 * Plain field holder pairing a category number with a name, defaulting to zero and empty.
 */
namespace FP300Service.UserControls
{
    public class MainCategory
    {
        public int CatNo = 0;
        public string Name = "";
    }
}
