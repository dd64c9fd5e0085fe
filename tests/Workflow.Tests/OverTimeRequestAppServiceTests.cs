/*
 * Tests the overtime paging service on five stored requests, once over HTTP and otherwise by
 * resolving the service directly. The expected ids assume a fresh database numbers the rows 1 to 5
 * in insertion order. Under that assumption the id, the hours and the day of the month agree for
 * each row, and only id 2 is inactive.
 */
using System;
using System.Linq;
using System.Linq.Dynamic.Core.Exceptions;
using System.Net.Http;
using System.Net.Http.Json;
using System.Threading.Tasks;
using BLL.Workflow._IAppServices.AdministrativeRequests;
using DAL.Workflow.Entities.AdministrativeRequests;
using Microsoft.Extensions.DependencyInjection;
using Models.Workflow.AdministrativeRequests.Dto;
using SST.ExtensionMethods.Paging;
using Xunit;

namespace Workflow.Tests
{
    public class OverTimeRequestAppServiceTests
    {
        /// <summary>
        /// Starts the back end and stores requests with ids 1 to 5 and 1 to 5 hours; id 2 is inactive.
        /// </summary>
        private static WorkflowFactory StartWithRequests()
        {
            WorkflowFactory factory = new WorkflowFactory();
            factory.WithContext(context =>
            {
                for (int hours = 1; hours <= 5; hours++)
                {
                    // Because Hours equals the counter, a filter such as Hours >= 4 picks ids 4
                    // and 5.
                    context.OverTimeRequests.Add(new OverTimeRequest
                    {
                        OverTimeDate = new DateTime(2026, 1, hours, 0, 0, 0, DateTimeKind.Utc),
                        Hours = hours,
                        IsActive = hours != 2
                    });
                }
                context.SaveChanges();
            });
            return factory;
        }

        private static async Task<PagingResult<OverTimeRequestGridDto>> GetPage(WorkflowFactory factory, int pageNumber, int pageSize, string filter)
        {
            // Each call gets a fresh scope, since the service and its context are scoped. Awaiting
            // inside the using keeps the scope open until the query finishes.
            using (IServiceScope scope = factory.Services.CreateScope())
            {
                return await scope.ServiceProvider.GetRequiredService<IOverTimeRequestAppService>()
                    .GetAllWithPaging(new PagingRequest { PageNumber = pageNumber, PageSize = pageSize, Filter = filter });
            }
        }

        [Fact]
        public async Task Endpoint_AnswersOnePageOfActiveRequests()
        {
            using (WorkflowFactory factory = StartWithRequests())
            {
                // The camelCase JSON names bind to PagingRequest's properties at the endpoint.
                HttpResponseMessage response = await factory.CreateClient().PostAsJsonAsync(
                    "/api/OverTimeRequest/GetAllWithPaging", new { pageNumber = 1, pageSize = 2, filter = "Hours > 1" });
                response.EnsureSuccessStatusCode();
                PagingResult<OverTimeRequestGridDto> page = await response.Content.ReadFromJsonAsync<PagingResult<OverTimeRequestGridDto>>();
                // Removing hours 1 from active rows 1, 3, 4 and 5 leaves 3, 4 and 5, so the count
                // is 3. Page 1 of size 2 then takes ids 3 and 4.
                Assert.Equal(3, page.TotalCount);
                Assert.Equal(new[] { 3, 4 }, page.Items.Select(item => item.Id));
                Assert.Equal(new[] { 3m, 4m }, page.Items.Select(item => item.Hours));
            }
        }

        [Fact]
        public async Task Paging_HidesInactiveRequestsAndLastPageHoldsTheRest()
        {
            using (WorkflowFactory factory = StartWithRequests())
            {
                // With four active rows, page 1 skips 0 and takes ids 1, 3 and 4. Page 2 skips (2
                // - 1) * 3 = 3 and gets id 5. TotalCount stays 4 on both pages because the count
                // ignores paging.
                PagingResult<OverTimeRequestGridDto> first = await GetPage(factory, 1, 3, null);
                PagingResult<OverTimeRequestGridDto> last = await GetPage(factory, 2, 3, null);
                Assert.Equal(4, first.TotalCount);
                Assert.Equal(new[] { 1, 3, 4 }, first.Items.Select(item => item.Id));
                Assert.Equal(4, last.TotalCount);
                Assert.Equal(new[] { 5 }, last.Items.Select(item => item.Id));
            }
        }

        [Fact]
        public async Task Filter_NarrowsItemsAndCount_BlankFilterNothing_MalformedThrows()
        {
            using (WorkflowFactory factory = StartWithRequests())
            {
                PagingResult<OverTimeRequestGridDto> filtered = await GetPage(factory, 1, 10, "Hours >= 4");
                Assert.Equal(2, filtered.TotalCount);
                Assert.Equal(new[] { 4, 5 }, filtered.Items.Select(item => item.Id));

                // A whitespace filter is skipped by the IsNullOrWhiteSpace check, so all four
                // active rows come back.
                PagingResult<OverTimeRequestGridDto> blank = await GetPage(factory, 1, 10, "  ");
                Assert.Equal(4, blank.TotalCount);
                Assert.Equal(4, blank.Items.Count);

                // The dangling operator fails in Dynamic LINQ parsing, and the ParseException
                // reaches the caller as that type.
                await Assert.ThrowsAsync<ParseException>(() => GetPage(factory, 1, 10, "Hours >"));
            }
        }
    }
}
