/*
 * Gives the overtime request service its constructor and a typed shortcut into the generic paging
 * query.
 */
using System.Threading.Tasks;
using AutoMapper;
using DAL.Workflow.ApplicationContext;
using DAL.Workflow.Entities.AdministrativeRequests;
using Models.Workflow.AdministrativeRequests.Dto;
using SST.ExtensionMethods.Paging;

namespace BLL.Workflow.AppServices.AdministrativeRequests
{
    public partial class OverTimeRequestAppService
    {
        public OverTimeRequestAppService(WorkflowContext context, IMapper mapper) : base(context, mapper)
        {
        }

        /// <summary>
        /// Fixes the generic paging query to OverTimeRequest rows projected as
        /// OverTimeRequestGridDto, which relies on the map registered at startup.
        /// </summary>
        private Task<PagingResult<OverTimeRequestGridDto>> GetAllReqWithPaging(PagingRequest request) => GetAllReqWithPaging<OverTimeRequest, OverTimeRequestGridDto>(request);
    }
}
