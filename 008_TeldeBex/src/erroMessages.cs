namespace TeldeBex
{
    /// <summary>
    /// The error object of a transfer server answer, as GiftVoucherApi writes it:
    /// {response_code, reference_no, message}.
    /// </summary>
    public class erroMessages<TCode, TReference, TMessage>
    {
        public TCode response_code { get; set; }
        public TReference reference_no { get; set; }
        public TMessage message { get; set; }

        public erroMessages(TCode response_code, TReference reference_no, TMessage message)
        {
            this.response_code = response_code;
            this.reference_no = reference_no;
            this.message = message;
        }
    }
}
