/*
 * Two property bags with no validation or behavior; every string stays null and every number zero
 * until a caller sets it.
 */
namespace GmpSampleSim
{
  public class ST_Gider_Pusulasi
  {
    public string AliciAdiSoyadi { get; set; }
    public string AliciAdres { get; set; }
    public string AliciUnvan { get; set; }
    public string SaticiAdiSoyadi { get; set; }
    public string FaturaSeri { get; set; }
    public string FaturaSira { get; set; }
    public string FaturaTarih { get; set; }
    /// <summary>
    /// This rate is a ushort, so it can't be negative, unlike the int StopajOrani in ST_SMMData.
    /// </summary>
    public ushort StopajOrani { get; set; }
    public bool KDVDahil { get; set; }
  }

  public class ST_SMMData
  {
    public string AdiSoyadi { get; set; }
    public string Adres { get; set; }
    public string VergiDairesi { get; set; }
    public string Unvan { get; set; }
    public string VknTckn { get; set; }
    public int StopajOrani { get; set; }
    public int TevkifatOrani { get; set; }
  }
}
