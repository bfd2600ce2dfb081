using System.Collections.Generic;
using System.Linq;
using TeldeBex.Models;

namespace TeldeBex
{
    /// <summary>
    /// The item list in select mode (FormMatching's material pick): the item cards by code and
    /// name; SEÇ or a double-click closes it with OK and the chosen card's LOGICALREF in Result[0].
    /// Only this mode is here: the warehouse (-1: all) and filter arguments are those of the list's
    /// other uses, which nothing opens.
    /// </summary>
    public class FormMaterials : FormMultiGridSelect
    {
        public FormMaterials(bool multiSelect, int warehouse, object filter, bool selectMode)
            : base(Cards(), "Malzemeler")
        {
        }

        public new List<int> Result
        {
            get { return base.Result == null ? null : new List<int> { base.Result.Value }; }
        }

        private static List<PostData> Cards()
        {
            using (var context = new DBEntities())
            {
                return context.Items.AsNoTracking().OrderBy(x => x.CODE).ToList()
                    .Select(x => new PostData { Id = x.LOGICALREF, Name = x.CODE + "  " + x.NAME }).ToList();
            }
        }
    }
}
