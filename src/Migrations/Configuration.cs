/*
 * Configures Entity Framework migrations for dbContext, requiring explicit migrations instead of
 * automatic ones and adding no seed data.
 */
namespace Telvalia.Migrations
{
    using System.Data.Entity;
    using System.Data.Entity.Migrations;

    internal sealed class Configuration : DbMigrationsConfiguration<dbContext>
    {
        public Configuration()
        {
            AutomaticMigrationsEnabled = false;
        }

        protected override void Seed(dbContext context)
        {
        }
    }
}
