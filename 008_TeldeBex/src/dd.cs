namespace TeldeBex
{
    /// <summary>
    /// A value with its shown text, for combo boxes bound with ValueMember "Value" and DisplayMember "Description".
    /// </summary>
    public class dd<TValue, TDescription>
    {
        public dd(TValue value, TDescription description)
        {
            Value = value;
            Description = description;
        }

        public TValue Value { get; set; }
        public TDescription Description { get; set; }
    }
}
