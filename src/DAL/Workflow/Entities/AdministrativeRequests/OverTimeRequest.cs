/*
 * Maps an overtime request to WF.over_time_request: the shared base columns plus the overtime day
 * and its hours, with column names set by the attributes.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using DAL.Workflow.Entities.Base;

namespace DAL.Workflow.Entities.AdministrativeRequests
{
    /// <summary>
    /// A request for overtime work.
    /// </summary>
    [Table("over_time_request", Schema = "WF")]
    public class OverTimeRequest : BaseEntity
    {
        [Column("over_time_date")]
        public DateTime OverTimeDate { get; set; }

        [Column("hours")]
        public decimal Hours { get; set; }
    }
}
