/*
 * Entity Framework mappings: each class is bound by its Table attribute to one BS_ table, with ID
 * as its key. WelvanixMatching carries a type and three code columns; the other five classes map
 * only the key, so no other columns of their tables are read or written through them.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TeldeBex
{
    /// <summary>
    /// The program's own tables (BS_...), keyed by ID.
    /// </summary>
    [Table("BS_EXPRESS_MATCHING")]
    public class WelvanixMatching
    {
        [Key]
        public int ID { get; set; }
        /// <summary>
        /// Properties map to columns of the same name by convention.
        /// </summary>
        public short TYP { get; set; }
        public string PARTYCODE { get; set; }
        public string COMMONCODE { get; set; }
        public string CODEINTHELOGO { get; set; }
    }

    [Table("BS_SUSPEND")]
    public class BsSuspend
    {
        [Key]
        public int ID { get; set; }
    }

    [Table("BS_STORETRANSFER")]
    public class BsStoreTransfer
    {
        [Key]
        public int ID { get; set; }
    }

    [Table("BS_TERMINAL_MENU")]
    public class TerminalMenu
    {
        [Key]
        public int ID { get; set; }
    }

    [Table("BS_PACKET_MENU")]
    public class PacketMenu
    {
        [Key]
        public int ID { get; set; }
    }

    [Table("BS_NOTIFICATIONS")]
    public class Notifications
    {
        [Key]
        public int ID { get; set; }
    }

    [Table("BS_LOGS")]
    public class Logs
    {
        [Key]
        public int ID { get; set; }
    }
}
