/*
 * Creates the first schema: Up makes the UnitModels table with a non-identity integer key UnitID,
 * a required UnitName and an integer CompanyID, and Down drops that table to undo Up.
 */
namespace Telvalia.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class InitialCreate : DbMigration
    {
        public override void Up()
        {
            CreateTable(
                "dbo.UnitModels",
                c => new
                    {
                        UnitID = c.Int(nullable: false),
                        UnitName = c.String(nullable: false),
                        CompanyID = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.UnitID);
            
        }
        
        public override void Down()
        {
            DropTable("dbo.UnitModels");
        }
    }
}
