namespace TeldeBex.Models
{
    /// <summary>
    /// One choice offered by the picker dialogs (FormMultiGridSelect, FormMultiButtonSelect): Id is
    /// what the dialog returns, Name what it shows.
    /// </summary>
    public class PostData
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public object Tag { get; set; }
        public int Trcode { get; set; }
    }
}
