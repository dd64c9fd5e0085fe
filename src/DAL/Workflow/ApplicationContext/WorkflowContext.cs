/*
 * Gives EF Core the workflow database, configured by the options passed in, with one set of
 * overtime requests.
 */
using DAL.Workflow.Entities.AdministrativeRequests;
using Microsoft.EntityFrameworkCore;

namespace DAL.Workflow.ApplicationContext
{
    /// <summary>
    /// The workflow database.
    /// </summary>
    public class WorkflowContext : DbContext
    {
        public WorkflowContext(DbContextOptions<WorkflowContext> options) : base(options)
        {
        }

        public DbSet<OverTimeRequest> OverTimeRequests { get; set; }
    }
}
