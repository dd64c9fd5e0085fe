using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata;
using DAL.Workflow.ApplicationContext;
using Microsoft.EntityFrameworkCore.Migrations;


namespace Migrations.Workflow.Migrations
{
	public partial class AddWfTrackLevel : Migration
    {
        /// <summary>
        /// The catalog that Up inserts into, so that EF Core knows the columns of its rows.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            modelBuilder.Entity("CatalogWfTimeLineStatusKind", b =>
            {
                b.Property<int>("Id");
                b.Property<string>("CatalogCode");
                b.Property<string>("Kind");
                b.Property<string>("Name");
                b.Property<string>("ShortName");
                b.Property<string>("NStackMC_UseName");
                b.Property<string>("NStackMC_UseShortName");
                b.HasKey("Id");
                b.ToTable("catalog_wf_time_line_status_kind", "WF");
            });
        }
    }
}
