/*
 * Creates the DBEntities database only when absent; Seed adds nothing beyond base.
 */
using System.Data.Entity;

namespace TeldeBex
{
    public class EntitiesContextInitializer : CreateDatabaseIfNotExists<DBEntities>
    {
        protected override void Seed(DBEntities context)
        {
            base.Seed(context);
        }
    }
}
