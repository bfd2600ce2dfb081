/*
 * Database initializer for DBEntities that creates the database only when missing, running
 * InitializeRuntime whenever an instance is constructed.
 */
using System.Data.Entity;

namespace TeldeBex
{
    public class EntitiesContextInitializer : CreateDatabaseIfNotExists<DBEntities>
    {
        public EntitiesContextInitializer()
    {
                InitializeRuntime();
    }

    internal static bool AlwaysTrue()
    {
        return true;
    }

    internal static bool AlwaysFalse()
    {
        return false;
    }

    internal static void InitializeRuntime()
    {
                YC8OC9ybnMTkLRMSm4.sa.M1uEIwRzgnqxW();
    }
        /// <summary>
        /// Runs only when the database has just been created; adds no data beyond the base seed.
        /// </summary>
        protected override void Seed(DBEntities context)
        {
            base.Seed(context);
        }
    }
}
