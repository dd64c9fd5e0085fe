using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DAL.Workflow.ApplicationContext;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Npgsql;

namespace Workflow.Tests
{
    /// <summary>
    /// Starts the back end on an empty database of its own, on the server that appsettings.json
    /// names, and drops that database when disposed.
    /// </summary>
    public class WorkflowFactory : WebApplicationFactory<Program>
    {
        protected override void ConfigureWebHost(IWebHostBuilder builder)
        {
            builder.ConfigureAppConfiguration(config =>
            {
                NpgsqlConnectionStringBuilder connection = new NpgsqlConnectionStringBuilder(config.Build().GetConnectionString("Workflow"));
                connection.Database = "workflow_test_" + Guid.NewGuid().ToString("N");
                config.AddInMemoryCollection(new Dictionary<string, string> { { "ConnectionStrings:Workflow", connection.ConnectionString } });
            });
        }

        /// <summary>
        /// Runs an action on the back end's own context.
        /// </summary>
        public void WithContext(Action<WorkflowContext> action)
        {
            using (IServiceScope scope = Services.CreateScope())
            {
                action(scope.ServiceProvider.GetRequiredService<WorkflowContext>());
            }
        }

        public override async ValueTask DisposeAsync()
        {
            WithContext(context => context.Database.EnsureDeleted());
            await base.DisposeAsync();
        }
    }
}
