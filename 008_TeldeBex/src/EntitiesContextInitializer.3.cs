/*
 * Creates the DBEntities database only when it is missing, adding no data beyond the inherited
 * seed.
 */
using System.Data.Entity;
using System.Windows.Forms;

namespace TeldeBex
{
    public class EntitiesContextInitializer : CreateDatabaseIfNotExists<DBEntities>
    {
        /// <summary>
        /// Entity Framework calls this only right after creating a new database, never on an
        /// existing one.
        /// </summary>
        protected override void Seed(DBEntities context)
        {
            base.Seed(context);
        }

        public EntitiesContextInitializer()
        {
        }
    }
}
