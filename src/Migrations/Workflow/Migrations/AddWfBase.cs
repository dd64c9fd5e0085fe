/*
 * Creates the WF schema and four tables, each with an identity primary key. Two of the tables hold
 * only an id at this point. The over_time_request table carries exactly the columns that
 * BaseEntity and OverTimeRequest map, so the context's queries match it. Each identity column has
 * annotations for both SQL Server and Npgsql; each provider reads only its own, so on PostgreSQL
 * the Npgsql one decides.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;

namespace Migrations.Workflow.Migrations
{
    /// <summary>
    /// The WF schema and the tables that AddWfTrackLevel and the overtime requests rest on.
    /// </summary>
    [DbContext(typeof(DAL.Workflow.ApplicationContext.WorkflowContext))]
    [Migration("20230101000000_AddWfBase")]
    public partial class AddWfBase : Migration
    {
        /// <summary>
        /// Creates schema WF, the time-line status catalog, the stage catalog, the time line and
        /// the overtime requests.
        /// </summary>
        /// <param name="migrationBuilder"></param>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // EnsureSchema makes the WF schema if it is absent. It must run first because every
            // table below is created inside that schema.
            migrationBuilder.EnsureSchema(
                name: "WF");

            // This catalog's columns keep their PascalCase names, so SQL against it must quote
            // them, as in "Id" and "Kind".
            migrationBuilder.CreateTable(
                name: "catalog_wf_time_line_status_kind",
                schema: "WF",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1")
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    CatalogCode = table.Column<string>(nullable: true),
                    Kind = table.Column<string>(nullable: true),
                    Name = table.Column<string>(nullable: true),
                    ShortName = table.Column<string>(nullable: true),
                    NStackMC_UseName = table.Column<string>(nullable: true),
                    NStackMC_UseShortName = table.Column<string>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_catalog_wf_time_line_status_kind", x => x.Id);
                });

            // Holds only an id column. The identity is generated by default, so explicit ids can
            // still be inserted, as the tests do with id 1.
            migrationBuilder.CreateTable(
                name: "catalog_wf_stage",
                schema: "WF",
                columns: table => new
                {
                    id = table.Column<int>(nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1")
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_catalog_wf_stage", x => x.id);
                });

            migrationBuilder.CreateTable(
                name: "time_line",
                schema: "WF",
                columns: table => new
                {
                    id = table.Column<int>(nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1")
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_time_line", x => x.id);
                });

            // Column names and nullability follow the entity: created and updated are nullable
            // ints, while is_active, over_time_date and hours are required.
            migrationBuilder.CreateTable(
                name: "over_time_request",
                schema: "WF",
                columns: table => new
                {
                    id = table.Column<int>(nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1")
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    created = table.Column<int>(nullable: true),
                    updated = table.Column<int>(nullable: true),
                    is_active = table.Column<bool>(nullable: false),
                    over_time_date = table.Column<DateTime>(nullable: false),
                    hours = table.Column<decimal>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_over_time_request", x => x.id);
                });
        }
    }
}
