/*
 * Describes one configured shift. Fixed shifts use the Baslangic and Bitis clock strings, and
 * flexible shifts use SureSaat hours.
 */
namespace TeldeBex
{
    public class Vardiya
    {
        public int Id { get; set; }
        public string Adi { get; set; }
        public string Tip { get; set; }
        public string Baslangic { get; set; }
        public string Bitis { get; set; }
        public int SureSaat { get; set; }
        public int UyariDakika { get; set; }
        public int UzatmaDakika { get; set; }
        public bool Aktif { get; set; }
    }
}
