/*
 * Extends the workflow schema WF so that time lines can hold records for seven more levels,
 * numbered 4 through 10. Up runs in three steps. It adds one status-kind catalog row per new
 * level, then creates one table per level with an identical shape, then indexes both foreign-key
 * columns of every new table. Each level table links to WF.time_line and WF.catalog_wf_stage, so
 * both of those tables must already exist when Up runs. The level number ties the steps together:
 * catalog Id N, Kind "LevelN", table time_line_levelNs, and its keys and indexes all carry it.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Migrations.Workflow.Migrations
{
    /// <summary>
    /// Добавление рулежки
    /// </summary>
    [DbContext(typeof(DAL.Workflow.ApplicationContext.WorkflowContext))]
    [Migration("20230123111623_AddWfTrackLevel")]
    public partial class AddWfTrackLevel : Migration
    {
        /// <summary>
        /// Магия
        /// </summary>
        /// <param name="migrationBuilder"></param>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Seven rows are inserted with Ids 4 to 10 supplied by the migration rather than
            // generated, so they must not collide with Ids already in this catalog. If Id is a key
            // there, a clash makes the insert and the whole migration fail. Every row shares the
            // same CatalogCode, and the other strings follow the level number. For row 7, Kind is
            // "Level7", the two NStackMC_Use columns get "Level7_Name" and "Level7_ShortName", and
            // Name and ShortName hold the same text ending in 7. Each row's values must stay in
            // the same order as the columns array.
            migrationBuilder.InsertData(
                schema: "WF",
                table: "catalog_wf_time_line_status_kind",
                columns: new[] { "Id",
                    "CatalogCode",
                    "Kind",
                    "Name",
                    "ShortName",
                    "NStackMC_UseName",
                    "NStackMC_UseShortName"},
                values: new object[,]
                {
                    {4,"CATALOG_WF_TIME_LINE_STATUS_KIND","Level4","Уровень 4","Уровень 4","Level4_Name","Level4_ShortName" },
                    { 5, "CATALOG_WF_TIME_LINE_STATUS_KIND", "Level5", "Уровень 5", "Уровень 5", "Level5_Name", "Level5_ShortName" },
                    { 6, "CATALOG_WF_TIME_LINE_STATUS_KIND", "Level6", "Уровень 6", "Уровень 6", "Level6_Name", "Level6_ShortName" },
                    { 7, "CATALOG_WF_TIME_LINE_STATUS_KIND", "Level7", "Уровень 7", "Уровень 7", "Level7_Name", "Level7_ShortName" },
                    { 8, "CATALOG_WF_TIME_LINE_STATUS_KIND", "Level8", "Уровень 8", "Уровень 8", "Level8_Name", "Level8_ShortName" },
                    { 9, "CATALOG_WF_TIME_LINE_STATUS_KIND", "Level9", "Уровень 9", "Уровень 9", "Level9_Name", "Level9_ShortName" },
                    { 10, "CATALOG_WF_TIME_LINE_STATUS_KIND", "Level10", "Уровень 10", "Уровень 10", "Level10_Name", "Level10_ShortName" }
                }
                );

            // This is the first of seven tables built from one template, so a change to the level
            // schema has to be made alike in all seven blocks. id is a SQL Server identity that
            // starts at 1 and steps by 1, so inserts leave it out. created and updated are
            // nullable ints, is_active is required, and time_line_id and act_stage_id are required
            // links to the two parent tables.
            migrationBuilder.CreateTable(
                name: "time_line_level4s",
                schema: "WF",
                columns: table => new
                {
                    id = table.Column<int>(nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    created = table.Column<int>(nullable: true),
                    updated = table.Column<int>(nullable: true),
                    is_active = table.Column<bool>(nullable: false),
                    stage_data = table.Column<string>(nullable: true),
                    time_line_id = table.Column<int>(nullable: false),
                    act_stage_id = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    // The primary key is the identity id. Its constraint name embeds the table
                    // name because constraint names must be unique within the schema, and seven
                    // sibling tables are created here.
                    table.PrimaryKey("PK_time_line_level4s", x => x.id);
                    // act_stage_id must match an id in WF.catalog_wf_stage. Because the delete
                    // cascades, removing a stage row also removes every level-4 row that points at
                    // it.
                    table.ForeignKey(
                        name: "FK_time_line_level4s_catalog_wf_stage_act_stage_id",
                        column: x => x.act_stage_id,
                        principalSchema: "WF",
                        principalTable: "catalog_wf_stage",
                        principalColumn: "id",
                        onDelete: ReferentialAction.Cascade);
                    // time_line_id must match an id in WF.time_line. With the cascade, deleting a
                    // time line deletes its level-4 rows, so these rows never outlive their
                    // parent.
                    table.ForeignKey(
                        name: "FK_time_line_level4s_time_line_time_line_id",
                        column: x => x.time_line_id,
                        principalSchema: "WF",
                        principalTable: "time_line",
                        principalColumn: "id",
                        onDelete: ReferentialAction.Cascade);
                });

            // The level-5 table has the same columns as level 4. No column links one level table
            // to another, so level-5 rows stand independently of level-4 rows and are tied only to
            // their time line and stage.
            migrationBuilder.CreateTable(
                name: "time_line_level5s",
                schema: "WF",
                columns: table => new
                {
                    id = table.Column<int>(nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    created = table.Column<int>(nullable: true),
                    updated = table.Column<int>(nullable: true),
                    is_active = table.Column<bool>(nullable: false),
                    stage_data = table.Column<string>(nullable: true),
                    time_line_id = table.Column<int>(nullable: false),
                    act_stage_id = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    // The key is named after time_line_level5s. Reusing the level-4 name here
                    // would make table creation fail on a duplicate constraint name.
                    table.PrimaryKey("PK_time_line_level5s", x => x.id);
                    // This uses the same stage link and cascade as level 4, so a deleted stage
                    // takes its level-5 rows with it.
                    table.ForeignKey(
                        name: "FK_time_line_level5s_catalog_wf_stage_act_stage_id",
                        column: x => x.act_stage_id,
                        principalSchema: "WF",
                        principalTable: "catalog_wf_stage",
                        principalColumn: "id",
                        onDelete: ReferentialAction.Cascade);
                    // Deleting a WF.time_line row removes its level-5 rows as well.
                    table.ForeignKey(
                        name: "FK_time_line_level5s_time_line_time_line_id",
                        column: x => x.time_line_id,
                        principalSchema: "WF",
                        principalTable: "time_line",
                        principalColumn: "id",
                        onDelete: ReferentialAction.Cascade);
                });

            // The level-6 table repeats the template. stage_data is a string column with no
            // maximum length given, which on SQL Server maps to nvarchar(max), and it may be null.
            migrationBuilder.CreateTable(
                name: "time_line_level6s",
                schema: "WF",
                columns: table => new
                {
                    id = table.Column<int>(nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    created = table.Column<int>(nullable: true),
                    updated = table.Column<int>(nullable: true),
                    is_active = table.Column<bool>(nullable: false),
                    stage_data = table.Column<string>(nullable: true),
                    time_line_id = table.Column<int>(nullable: false),
                    act_stage_id = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    // The level-6 primary key is on the identity id.
                    table.PrimaryKey("PK_time_line_level6s", x => x.id);
                    // A level-6 row cannot reference a stage id that is missing from
                    // WF.catalog_wf_stage, and it is deleted along with that stage.
                    table.ForeignKey(
                        name: "FK_time_line_level6s_catalog_wf_stage_act_stage_id",
                        column: x => x.act_stage_id,
                        principalSchema: "WF",
                        principalTable: "catalog_wf_stage",
                        principalColumn: "id",
                        onDelete: ReferentialAction.Cascade);
                    // Each level-6 row belongs to exactly one time line and disappears when that
                    // time line is deleted.
                    table.ForeignKey(
                        name: "FK_time_line_level6s_time_line_time_line_id",
                        column: x => x.time_line_id,
                        principalSchema: "WF",
                        principalTable: "time_line",
                        principalColumn: "id",
                        onDelete: ReferentialAction.Cascade);
                });

            // The level-7 table repeats the template. created and updated hold integers and may be
            // null, so a row can be inserted without them.
            migrationBuilder.CreateTable(
                name: "time_line_level7s",
                schema: "WF",
                columns: table => new
                {
                    id = table.Column<int>(nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    created = table.Column<int>(nullable: true),
                    updated = table.Column<int>(nullable: true),
                    is_active = table.Column<bool>(nullable: false),
                    stage_data = table.Column<string>(nullable: true),
                    time_line_id = table.Column<int>(nullable: false),
                    act_stage_id = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    // The level-7 primary key follows the same naming pattern, with the level
                    // number in the table name.
                    table.PrimaryKey("PK_time_line_level7s", x => x.id);
                    // This links level-7 rows to their stage, and deleting the stage deletes them.
                    table.ForeignKey(
                        name: "FK_time_line_level7s_catalog_wf_stage_act_stage_id",
                        column: x => x.act_stage_id,
                        principalSchema: "WF",
                        principalTable: "catalog_wf_stage",
                        principalColumn: "id",
                        onDelete: ReferentialAction.Cascade);
                    // This links level-7 rows to their time line, and deleting the time line
                    // deletes them.
                    table.ForeignKey(
                        name: "FK_time_line_level7s_time_line_time_line_id",
                        column: x => x.time_line_id,
                        principalSchema: "WF",
                        principalTable: "time_line",
                        principalColumn: "id",
                        onDelete: ReferentialAction.Cascade);
                });

            // The level-8 table repeats the template. is_active is NOT NULL and this migration
            // gives it no default, so a raw SQL insert that omits it fails.
            migrationBuilder.CreateTable(
                name: "time_line_level8s",
                schema: "WF",
                columns: table => new
                {
                    id = table.Column<int>(nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    created = table.Column<int>(nullable: true),
                    updated = table.Column<int>(nullable: true),
                    is_active = table.Column<bool>(nullable: false),
                    stage_data = table.Column<string>(nullable: true),
                    time_line_id = table.Column<int>(nullable: false),
                    act_stage_id = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    // The level-8 primary key is on id.
                    table.PrimaryKey("PK_time_line_level8s", x => x.id);
                    // A level-8 row is removed when its stage is removed.
                    table.ForeignKey(
                        name: "FK_time_line_level8s_catalog_wf_stage_act_stage_id",
                        column: x => x.act_stage_id,
                        principalSchema: "WF",
                        principalTable: "catalog_wf_stage",
                        principalColumn: "id",
                        onDelete: ReferentialAction.Cascade);
                    // A level-8 row is removed when its time line is removed.
                    table.ForeignKey(
                        name: "FK_time_line_level8s_time_line_time_line_id",
                        column: x => x.time_line_id,
                        principalSchema: "WF",
                        principalTable: "time_line",
                        principalColumn: "id",
                        onDelete: ReferentialAction.Cascade);
                });

            // The level-9 table is the same template again. Only the table, key and index names
            // change from level to level.
            migrationBuilder.CreateTable(
                name: "time_line_level9s",
                schema: "WF",
                columns: table => new
                {
                    id = table.Column<int>(nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    created = table.Column<int>(nullable: true),
                    updated = table.Column<int>(nullable: true),
                    is_active = table.Column<bool>(nullable: false),
                    stage_data = table.Column<string>(nullable: true),
                    time_line_id = table.Column<int>(nullable: false),
                    act_stage_id = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    // The level-9 primary key is on id.
                    table.PrimaryKey("PK_time_line_level9s", x => x.id);
                    // This is the stage link for level 9, and its delete cascades from
                    // WF.catalog_wf_stage.
                    table.ForeignKey(
                        name: "FK_time_line_level9s_catalog_wf_stage_act_stage_id",
                        column: x => x.act_stage_id,
                        principalSchema: "WF",
                        principalTable: "catalog_wf_stage",
                        principalColumn: "id",
                        onDelete: ReferentialAction.Cascade);
                    // This is the time line link for level 9, and its delete cascades from
                    // WF.time_line.
                    table.ForeignKey(
                        name: "FK_time_line_level9s_time_line_time_line_id",
                        column: x => x.time_line_id,
                        principalSchema: "WF",
                        principalTable: "time_line",
                        principalColumn: "id",
                        onDelete: ReferentialAction.Cascade);
                });

            // The level-10 table is the last of the seven and matches the catalog row with Id 10,
            // the highest level added here.
            migrationBuilder.CreateTable(
                name: "time_line_level10s",
                schema: "WF",
                columns: table => new
                {
                    id = table.Column<int>(nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    created = table.Column<int>(nullable: true),
                    updated = table.Column<int>(nullable: true),
                    is_active = table.Column<bool>(nullable: false),
                    stage_data = table.Column<string>(nullable: true),
                    time_line_id = table.Column<int>(nullable: false),
                    act_stage_id = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    // The level-10 primary key is on id.
                    table.PrimaryKey("PK_time_line_level10s", x => x.id);
                    // This is the stage link for level 10, and deleting the stage deletes its
                    // rows.
                    table.ForeignKey(
                        name: "FK_time_line_level10s_catalog_wf_stage_act_stage_id",
                        column: x => x.act_stage_id,
                        principalSchema: "WF",
                        principalTable: "catalog_wf_stage",
                        principalColumn: "id",
                        onDelete: ReferentialAction.Cascade);
                    // This is the time line link for level 10, and deleting the time line deletes
                    // its rows.
                    table.ForeignKey(
                        name: "FK_time_line_level10s_time_line_time_line_id",
                        column: x => x.time_line_id,
                        principalSchema: "WF",
                        principalTable: "time_line",
                        principalColumn: "id",
                        onDelete: ReferentialAction.Cascade);
                });

            // The indexes come after all seven tables because CreateIndex needs its table to
            // exist. SQL Server does not index foreign-key columns on its own, so these non-unique
            // indexes speed up lookups by stage and the row searches that cascading deletes
            // perform. Many level-4 rows may share one stage.
            migrationBuilder.CreateIndex(
                name: "IX_time_line_level4s_act_stage_id",
                schema: "WF",
                table: "time_line_level4s",
                column: "act_stage_id");

            // This index lets a time line's level-4 rows be found without scanning the table, both
            // for reads and for the cascade when the time line is deleted.
            migrationBuilder.CreateIndex(
                name: "IX_time_line_level4s_time_line_id",
                schema: "WF",
                table: "time_line_level4s",
                column: "time_line_id");

            // This is the stage index for level 5, and it is non-unique.
            migrationBuilder.CreateIndex(
                name: "IX_time_line_level5s_act_stage_id",
                schema: "WF",
                table: "time_line_level5s",
                column: "act_stage_id");

            // This is the time line index for level 5.
            migrationBuilder.CreateIndex(
                name: "IX_time_line_level5s_time_line_id",
                schema: "WF",
                table: "time_line_level5s",
                column: "time_line_id");

            // This is the stage index for level 6.
            migrationBuilder.CreateIndex(
                name: "IX_time_line_level6s_act_stage_id",
                schema: "WF",
                table: "time_line_level6s",
                column: "act_stage_id");

            // This is the time line index for level 6.
            migrationBuilder.CreateIndex(
                name: "IX_time_line_level6s_time_line_id",
                schema: "WF",
                table: "time_line_level6s",
                column: "time_line_id");

            // This is the stage index for level 7.
            migrationBuilder.CreateIndex(
                name: "IX_time_line_level7s_act_stage_id",
                schema: "WF",
                table: "time_line_level7s",
                column: "act_stage_id");

            // This is the time line index for level 7.
            migrationBuilder.CreateIndex(
                name: "IX_time_line_level7s_time_line_id",
                schema: "WF",
                table: "time_line_level7s",
                column: "time_line_id");

            // This is the stage index for level 8.
            migrationBuilder.CreateIndex(
                name: "IX_time_line_level8s_act_stage_id",
                schema: "WF",
                table: "time_line_level8s",
                column: "act_stage_id");

            // This is the time line index for level 8.
            migrationBuilder.CreateIndex(
                name: "IX_time_line_level8s_time_line_id",
                schema: "WF",
                table: "time_line_level8s",
                column: "time_line_id");

            // This is the stage index for level 9.
            migrationBuilder.CreateIndex(
                name: "IX_time_line_level9s_act_stage_id",
                schema: "WF",
                table: "time_line_level9s",
                column: "act_stage_id");

            // This is the time line index for level 9.
            migrationBuilder.CreateIndex(
                name: "IX_time_line_level9s_time_line_id",
                schema: "WF",
                table: "time_line_level9s",
                column: "time_line_id");

            // This is the stage index for level 10. Each index name follows IX_<table>_<column>,
            // so the names stay unique across all seven tables.
            migrationBuilder.CreateIndex(
                name: "IX_time_line_level10s_act_stage_id",
                schema: "WF",
                table: "time_line_level10s",
                column: "act_stage_id");

            // The time line index for level 10 is the last step of Up, which leaves each new table
            // with both foreign-key columns indexed.
            migrationBuilder.CreateIndex(
                name: "IX_time_line_level10s_time_line_id",
                schema: "WF",
                table: "time_line_level10s",
                column: "time_line_id");
        }
    }
}
