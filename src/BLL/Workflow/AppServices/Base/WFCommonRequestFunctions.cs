using System.Linq;
using System.Linq.Dynamic.Core;
using System.Threading.Tasks;
using AutoMapper;
using AutoMapper.QueryableExtensions;
using DAL.Workflow.ApplicationContext;
using DAL.Workflow.Entities.Base;
using Microsoft.EntityFrameworkCore;
using SST.ExtensionMethods.Paging;

namespace BLL.Workflow.AppServices.Base
{
    /// <summary>
    /// The base of the workflow request services.
    /// </summary>
    public abstract class WFCommonRequestFunctions
    {
        protected readonly WorkflowContext Context;
        protected readonly IMapper Mapper;

        protected WFCommonRequestFunctions(WorkflowContext context, IMapper mapper)
        {
            Context = context;
            Mapper = mapper;
        }

        /// <summary>
        /// Returns page PageNumber of PageSize active requests that match the filter, ordered by id,
        /// as TDto rows, with the count of all of them.
        /// </summary>
        protected async Task<PagingResult<TDto>> GetAllReqWithPaging<TEntity, TDto>(PagingRequest request)
            where TEntity : BaseEntity
        {
            IQueryable<TEntity> query = Context.Set<TEntity>().Where(x => x.IsActive);
            if (!string.IsNullOrWhiteSpace(request.Filter))
            {
                query = query.Where(request.Filter);
            }
            PagingResult<TDto> result = new PagingResult<TDto>();
            result.TotalCount = await query.CountAsync();
            result.Items = await query.OrderBy(x => x.Id)
                .Skip((request.PageNumber - 1) * request.PageSize)
                .Take(request.PageSize)
                .ProjectTo<TDto>(Mapper.ConfigurationProvider)
                .ToListAsync();
            return result;
        }
    }
}
