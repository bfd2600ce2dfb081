using System.Collections.Generic;
using System.Linq;
using TeldeBex.Models;

namespace TeldeBex
{
    /// <summary>
    /// The customer/supplier list in select mode (FormMatching's account pick): the account cards
    /// by code and title; SEÇ or a double-click closes it with OK and the chosen card's LOGICALREF
    /// in Result (0 when none was chosen). Only this mode is here: the other arguments are those of
    /// the list's other uses (several picks, a card type, -1: all), which nothing opens.
    /// </summary>
    public class FormCustomers : FormMultiGridSelect
    {
        public FormCustomers(bool selectMode, bool multiSelect, int cardType)
            : base(Cards(), "Cari Hesaplar")
        {
        }

        public new int Result
        {
            get { return base.Result ?? 0; }
        }

        private static List<PostData> Cards()
        {
            using (var context = new DBEntities())
            {
                return context.Clcard.AsNoTracking().OrderBy(x => x.CODE).ToList()
                    .Select(x => new PostData { Id = x.LOGICALREF, Name = x.CODE + "  " + x.DEFINITION_ }).ToList();
            }
        }
    }
}
