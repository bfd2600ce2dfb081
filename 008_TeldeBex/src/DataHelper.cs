namespace TeldeBex
{
    public static class DataHelper
    {
        /// <summary>
        /// A cell or field value as short, or defaultValue when it is empty or not a short.
        /// </summary>
        public static short ToShortSafe(object value, short defaultValue = 0)
        {
            return value.To(defaultValue);
        }
    }
}
