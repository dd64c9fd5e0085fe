/*
 * Holds the id, created, updated and active-flag columns that every WF entity inherits. The
 * generic paging query reads only rows whose is_active is true.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace DAL.Workflow.Entities.Base
{
    /// <summary>
    /// The columns that every WF table carries.
    /// </summary>
    public abstract class BaseEntity
    {
        [Column("id")]
        public int Id { get; set; }

        [Column("created")]
        public int? Created { get; set; }

        [Column("updated")]
        public int? Updated { get; set; }

        [Column("is_active")]
        public bool IsActive { get; set; }
    }
}
