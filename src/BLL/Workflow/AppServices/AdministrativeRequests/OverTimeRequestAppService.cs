/*
 * Serves the paged overtime request grid by handing the paging request to a shared paged-query
 * method and returning its result unchanged.
 */
using System;
using System.Threading.Tasks;
using AutoMapper;
using Microsoft.EntityFrameworkCore;
using Models.Workflow.AdministrativeRequests.Dto;
using SST.ExtensionMethods.Paging;
using System.ComponentModel.DataAnnotations;
using BLL.Workflow._IAppServices.AdministrativeRequests;
using BLL.Workflow._IAppServices;
using BLL.Workflow.AppServices.Base;
using DAL.Workflow.Entities.Base;
using BLL.Workflow._IAppServices.SharedServices;
using DAL.Workflow.Entities.AdministrativeRequests;
using System.Linq.Dynamic.Core;

namespace BLL.Workflow.AppServices.AdministrativeRequests
{
    public partial class OverTimeRequestAppService : WFCommonRequestFunctions, IOverTimeRequestAppService, ILogData, ISendMailData
    {
        /// <summary>
        /// Filters, sorting and page size are passed through as given, with no checks here.
        /// </summary>
        public async Task<PagingResult<OverTimeRequestGridDto>> GetAllWithPaging(PagingRequest request)
        {
            // Awaiting keeps this method in the call stack when the shared query throws.
            return await GetAllReqWithPaging(request);
        }
    }
}
