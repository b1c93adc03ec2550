/*
 * An Entity Framework 6 code-first migration that adds four standalone tables and removes the
 * CompanyID column from dbo.UnitModels. Down reverses Up. The designer half of this partial class
 * supplies the migration Id and the Target model snapshot read from resources, which the
 * migrations runner uses to order and compare migrations.
 */
namespace Telvalia.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class UnitModel : DbMigration
    {

        /// <summary>
        /// None of the new tables declares a foreign key, so they can be created in any order. Each
        /// table is keyed on an identity integer.
        /// </summary>
        public override void Up()
        {
            // ArticleModels and NewsModels have identical columns apart from the key name.
            CreateTable(
                "dbo.ArticleModels",
                c => new
                    {
                        ArticleID = c.Int(nullable: false, identity: true),
                        CreationDate = c.DateTime(nullable: false),
                        TextTitle = c.String(),
                        TextTitleEN = c.String(),
                        TextHTML = c.String(),
                        TextHTML_EN = c.String(),
                        PhotoPath = c.Boolean(nullable: false),
                    })
                .PrimaryKey(t => t.ArticleID);
            
            CreateTable(
                "dbo.NewsModels",
                c => new
                    {
                        NewsID = c.Int(nullable: false, identity: true),
                        CreationDate = c.DateTime(nullable: false),
                        TextTitle = c.String(),
                        TextTitleEN = c.String(),
                        TextHTML = c.String(),
                        TextHTML_EN = c.String(),
                        PhotoPath = c.Boolean(nullable: false),
                    })
                .PrimaryKey(t => t.NewsID);
            
            // Only SectionName is required here. Strings without a maxLength map to nvarchar(max)
            // on SQL Server.
            CreateTable(
                "dbo.SectionModels",
                c => new
                    {
                        SectionID = c.Int(nullable: false, identity: true),
                        SectionName = c.String(nullable: false),
                        TextHTML = c.String(),
                    })
                .PrimaryKey(t => t.SectionID);
            
            // LoginName and LoginName_1 are both required and capped at 10 characters, so inserts
            // with longer or missing values fail at the database.
            CreateTable(
                "dbo.UserModels",
                c => new
                    {
                        UserID = c.Int(nullable: false, identity: true),
                        LoginName = c.String(nullable: false, maxLength: 10),
                        Password = c.String(nullable: false),
                        Phone = c.String(),
                        BlockID_1 = c.String(),
                        LoginName_1 = c.String(nullable: false, maxLength: 10),
                        BlockID_2 = c.String(),
                        Admin = c.Boolean(nullable: false),
                        Administrator = c.Boolean(nullable: false),
                        Account = c.Boolean(nullable: false),
                        Sale = c.Boolean(nullable: false),
                        IsSell_1 = c.String(),
                        IsSell_2 = c.String(),
                    })
                .PrimaryKey(t => t.UserID);
            
            // Dropping the column discards its stored values.
            DropColumn("dbo.UnitModels", "CompanyID");
        }
        
        public override void Down()
        {
            // Down restores only the column's shape, not the values Up removed.
            AddColumn("dbo.UnitModels", "CompanyID", c => c.Int(nullable: false));
            DropTable("dbo.UserModels");
            DropTable("dbo.SectionModels");
            DropTable("dbo.NewsModels");
            DropTable("dbo.ArticleModels");
        }
    }
}
