/*
 * Wires the overtime back end together: the PostgreSQL workflow context, an AutoMapper map from
 * overtime entities to grid rows, and the paging service. It then applies migrations and exposes
 * one POST endpoint that hands the body's paging request to that service.
 */
using BLL.Workflow._IAppServices.AdministrativeRequests;
using BLL.Workflow.AppServices.AdministrativeRequests;
using DAL.Workflow.ApplicationContext;
using DAL.Workflow.Entities.AdministrativeRequests;
using Microsoft.AspNetCore.Builder;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Models.Workflow.AdministrativeRequests.Dto;
using SST.ExtensionMethods.Paging;

WebApplicationBuilder builder = WebApplication.CreateBuilder(args);
builder.Services.AddDbContext<WorkflowContext>(options => options.UseNpgsql(builder.Configuration.GetConnectionString("Workflow")));
builder.Services.AddAutoMapper(config => config.CreateMap<OverTimeRequest, OverTimeRequestGridDto>());
builder.Services.AddScoped<IOverTimeRequestAppService, OverTimeRequestAppService>();

WebApplication app = builder.Build();
using (IServiceScope scope = app.Services.CreateScope())
{
    // Runs inside a scope because the context is registered as scoped. It creates or upgrades the
    // database before the app takes any request.
    scope.ServiceProvider.GetRequiredService<WorkflowContext>().Database.Migrate();
}
app.MapPost("/api/OverTimeRequest/GetAllWithPaging",
    (PagingRequest request, IOverTimeRequestAppService service) => service.GetAllWithPaging(request));
app.Run();
