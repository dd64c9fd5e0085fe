using Microsoft.EntityFrameworkCore.Metadata;
using DAL.Workflow.ApplicationContext;
using Microsoft.EntityFrameworkCore.Migrations;


namespace Migrations.Workflow.Migrations
{
	public partial class AddWfTrackLevel : Migration
    {
    }
}
