/*
 * Entity Framework context built from "byEntity", a connection string name or the connection
 * string itself, exposing one queryable and savable set per model type.
 */
using System.Web;
using System.Data.Entity;

namespace Telvalia
{
    public class dbContext : DbContext
    {
        public dbContext()
            : base("byEntity")
        {
        }
        public DbSet<UserModel> UserModels { get; set; }
        public DbSet<UnitModel> UnitModels { get; set; }
        public DbSet<SectionModel> SectionModels { get; set; }
        public DbSet<NewsModel> NewsModels { get; set; }
        public DbSet<ArticleModel> ArticleModels { get; set; }

        /// <summary>
        /// Left empty, so table and column mapping comes only from conventions and from the
        /// attributes on the model classes.
        /// </summary>
        protected override void OnModelCreating(System.Data.Entity.DbModelBuilder modelBuilder)
        {
            
        }
    }
    
}
