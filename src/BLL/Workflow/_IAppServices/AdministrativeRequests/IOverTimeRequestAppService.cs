/*
 * Declares the call the endpoint uses to get one page of overtime grid rows and their count.
 */
using System.Threading.Tasks;
using Models.Workflow.AdministrativeRequests.Dto;
using SST.ExtensionMethods.Paging;

namespace BLL.Workflow._IAppServices.AdministrativeRequests
{
    public interface IOverTimeRequestAppService
    {
        Task<PagingResult<OverTimeRequestGridDto>> GetAllWithPaging(PagingRequest request);
    }
}
