/*
 * Looks up a Logo user by NAME, then that user's firm defaults and salesman, all through one
 * untracked context. An unknown name throws. A missing defaults row or salesman leaves the -1 or
 * empty values already set, so callers always get an object.
 */
using System;
using System.Linq;

namespace TeldeBex
{
    /// <summary>
    /// The configured Logo user (L_CAPIUSER by NAME): the division and warehouse of its firm
    /// (L_USERSDEF; -1 when it has none, -1 division meaning all) and its salesman (LG_SLSMAN by USERID).
    /// </summary>
    public class UserInfo
    {
        public short UserNr { get; set; }
        public int UserDivnr { get; set; } = -1;
        public int UserWhnr { get; set; } = -1;
        public string SlsCode { get; set; } = "";
        public string SlsDefinition { get; set; } = "";

        public static UserInfo Load(string userName, int firmnr)
        {
            using (DBEntities db = new DBEntities())
            {
                var user = db.L_Capiuser.AsNoTracking().FirstOrDefault(x => x.NAME == userName);
                if (user == null)
                    throw new Exception("Kullanıcı bulunamadı: " + userName);
                UserInfo info = new UserInfo { UserNr = user.NR };
                // Only the row for this user and this firm counts; rows of other firms are not
                // read.
                var defaults = db.L_Usersdef.AsNoTracking().FirstOrDefault(x => x.USERNR == user.NR && x.FIRMNR == firmnr);
                if (defaults != null)
                {
                    info.UserDivnr = defaults.DIVNR;
                    info.UserWhnr = defaults.WHNR;
                }
                // A salesman row of this firm or one with FIRMNR -1 fits, with ACTIVE 0. If
                // several fit, FirstOrDefault takes one with no ordering given.
                var salesman = db.Lg_slsman.AsNoTracking().FirstOrDefault(x => x.USERID == user.NR && (x.FIRMNR == firmnr || x.FIRMNR == -1) && x.ACTIVE == 0);
                if (salesman != null)
                {
                    info.SlsCode = salesman.CODE;
                    info.SlsDefinition = salesman.DEFINITION_;
                }
                return info;
            }
        }
    }
}
