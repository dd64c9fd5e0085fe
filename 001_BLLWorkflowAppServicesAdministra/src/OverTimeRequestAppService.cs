using System;
using System.Threading.Tasks;
using AutoMapper;
using BLL.Global;
using BLL.Global.ExceptionHandeling;
using DAL.BasicData;
using DAL.Workflow.Entities.CustomModel;
using DAL.Workflow.Interfaces;
using DAL.Workflow.Interfaces.AdministrativeRequests;
using Microsoft.EntityFrameworkCore;
using Models.BasicData.Dto;
using Models.Workflow.AdministrativeRequests.Dto;
using SharedKernel.Global.Exceptions;
using SharedKernel.Global.RealTime;
using SharedKernel.Global.Session;
using SST.ExtensionMethods.Paging;
using Utilities;
using System.ComponentModel.DataAnnotations;
using BLL.Workflow._IAppServices.AdministrativeRequests;
using SharedKernel.Global.RealTime.MainTypes;
using BLL.Workflow._IAppServices;
using BLL.Workflow.AppServices.Base;
using DAL.Workflow.Entities.Base;
using BLL.Workflow.AppServices.SharedServices;
using BLL.BasicData._IAppServices;
using BLL.Workflow._IAppServices.SharedServices;
using SharedKernel.Global.Configurations;
using SST.ExtensionMethods.Query;
using DAL.Workflow.Entities.AdministrativeRequests;
using System.Linq.Dynamic.Core;

namespace BLL.Workflow.AppServices.AdministrativeRequests
{
    public partial class OverTimeRequestAppService : WFCommonRequestFunctions, IOverTimeRequestAppService, ILogData, ISendMailData
    {
        /// <summary>
        /// Returns one page of overtime requests as grid rows. All filtering, paging and visibility
        /// rules come from the inherited GetAllReqWithPaging; this method adds no checks of its
        /// own, so the request is passed through unchanged.
        /// </summary>
        public async Task<PagingResult<OverTimeRequestGridDto>> GetAllWithPaging(PagingRequest request)
        {
            PagingResult<OverTimeRequestGridDto> result;
            // Awaited here rather than returned directly, so any exception from the query surfaces
            // inside this method.
            result = await GetAllReqWithPaging(request);
            return result;
        }
    }
}
