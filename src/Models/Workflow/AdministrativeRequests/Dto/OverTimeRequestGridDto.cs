using System;

namespace Models.Workflow.AdministrativeRequests.Dto
{
    /// <summary>
    /// An overtime request as a row of the grid.
    /// </summary>
    public class OverTimeRequestGridDto
    {
        public int Id { get; set; }

        public DateTime OverTimeDate { get; set; }

        public decimal Hours { get; set; }
    }
}
