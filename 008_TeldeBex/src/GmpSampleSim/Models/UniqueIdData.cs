/*
 * Holds one stored UniqueId string and its RecordTime, keyed by the integer Id that carries the
 * [Key] attribute.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace GmpSampleSim.Models
{
  public class UniqueIdData
  {
    [Key]
    public int Id { get; set; }
    public string UniqueId { get; set; }
    public DateTime RecordTime { get; set; }
  }
}
