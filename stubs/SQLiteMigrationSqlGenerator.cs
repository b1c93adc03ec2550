// Stand-in, not a served package: System.Data.SQLite.EF6 has no SQL generator for EF6 migrations.
// This one writes SQLite's SQL for only the operations that the project's migrations and EF's
// history table use. SQLiteConfiguration registers it; EF finds that class beside dbContext.
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Infrastructure.DependencyResolution;
using System.Data.Entity.Migrations.Model;
using System.Data.Entity.Migrations.Sql;
using System.Globalization;
using System.Linq;

namespace Telvalia
{
    public class SQLiteConfiguration : DbConfiguration
    {
        public SQLiteConfiguration()
        {
            SetMigrationSqlGenerator("System.Data.SQLite", () => new SQLiteMigrationSqlGenerator());
        }
    }

    public class SQLiteMigrationSqlGenerator : MigrationSqlGenerator
    {
        /// <summary>
        /// Only operation types with a Sql overload below get SQL; any other, such as
        /// CreateIndexOperation or RenameTableOperation, makes the dynamic call throw a
        /// RuntimeBinderException, while EF's SqlServerMigrationSqlGenerator writes SQL for those.
        /// </summary>
        public override IEnumerable<MigrationStatement> Generate(IEnumerable<MigrationOperation> migrationOperations, string providerManifestToken)
        {
            ProviderManifest = DbConfiguration.DependencyResolver.GetService<DbProviderServices>("System.Data.SQLite").GetProviderManifest(providerManifestToken);
            return migrationOperations.Select(operation => new MigrationStatement { Sql = Sql((dynamic)operation) }).ToList();
        }

        string Sql(CreateTableOperation operation) =>
            $"CREATE TABLE {Name(operation.Name)} ({string.Join(", ", operation.Columns.Select(Column))}, PRIMARY KEY ({string.Join(", ", operation.PrimaryKey.Columns.Select(Name))}))";

        string Sql(AddColumnOperation operation) => $"ALTER TABLE {Name(operation.Table)} ADD COLUMN {Column(operation.Column)}"
            + (operation.Column.IsNullable == false ? " DEFAULT " + Literal(operation.Column.DefaultValue ?? operation.Column.ClrDefaultValue) : "");

        string Sql(DropColumnOperation operation) => $"ALTER TABLE {Name(operation.Table)} DROP COLUMN {Name(operation.Name)}";

        string Sql(DropTableOperation operation) => $"DROP TABLE {Name(operation.Name)}";

        /// <summary>
        /// Only insert and delete command trees have a Sql overload, so any other tree in a history
        /// operation makes the dynamic call throw.
        /// </summary>
        string Sql(HistoryOperation operation) => string.Join(";\n", operation.CommandTrees.Select(tree => Sql((dynamic)tree)));

        string Sql(DbInsertCommandTree tree)
        {
            var clauses = tree.SetClauses.Cast<DbSetClause>().ToList();
            return $"INSERT INTO {Table(tree)} ({string.Join(", ", clauses.Select(c => Expression(c.Property)))}) VALUES ({string.Join(", ", clauses.Select(c => Expression(c.Value)))})";
        }

        string Sql(DbDeleteCommandTree tree) => $"DELETE FROM {Table(tree)} WHERE {Expression(tree.Predicate)}";

        string Column(ColumnModel column) =>
            $"{Name(column.Name)} {column.StoreType ?? ProviderManifest.GetStoreType(column.TypeUsage).EdmType.Name}{(column.IsNullable == false ? " NOT NULL" : "")}";

        static string Table(DbModificationCommandTree tree) => Name(((DbScanExpression)tree.Target.Expression).Target.Table);

        static string Expression(DbExpression expression) =>
            expression is DbAndExpression and ? $"{Expression(and.Left)} AND {Expression(and.Right)}"
            : expression is DbComparisonExpression comparison ? $"{Expression(comparison.Left)} = {Expression(comparison.Right)}"
            : expression is DbPropertyExpression property ? Name(property.Property.Name)
            : Literal(((DbConstantExpression)expression).Value);

        static string Literal(object value) =>
            value is byte[] bytes ? $"X'{BitConverter.ToString(bytes).Replace("-", "")}'"
            : value is string text ? $"'{text.Replace("'", "''")}'"
            : Convert.ToString(value, CultureInfo.InvariantCulture);

        // SQLite has no schemas: "dbo.UnitModels" is the table "UnitModels".
        static string Name(string name) => $"\"{name.Substring(name.LastIndexOf('.') + 1)}\"";
    }
}
