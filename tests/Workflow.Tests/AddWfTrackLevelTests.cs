/*
 * Checks, on a freshly migrated workflow database, that status kinds 4 to 10 are named Level4 to
 * Level10 and that deleting a time line removes its level-7 rows.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using Xunit;

namespace Workflow.Tests
{
    public class AddWfTrackLevelTests
    {
        [Fact]
        public void Start_AddsLevelKindsAndCascadingLevelTables()
        {
            using (WorkflowFactory factory = new WorkflowFactory())
            {
                factory.WithContext(context =>
                {
                    // The status-kind columns are quoted because of their mixed case, and the
                    // scalar result is aliased Value, as SqlQuery of a plain type expects. The
                    // interpolated bounds are sent as parameters.
                    List<string> kinds = context.Database
                        .SqlQuery<string>($"SELECT \"Kind\" AS \"Value\" FROM \"WF\".catalog_wf_time_line_status_kind WHERE \"Id\" BETWEEN {4} AND {10} ORDER BY \"Id\"")
                        .ToList();
                    // Range(4, 7) yields 4 through 10, so the expected list runs from Level4 to
                    // Level10.
                    Assert.Equal(Enumerable.Range(4, 7).Select(level => "Level" + level), kinds);

                    context.Database.ExecuteSql($"INSERT INTO \"WF\".time_line (id) VALUES ({1}), ({2})");
                    context.Database.ExecuteSql($"INSERT INTO \"WF\".catalog_wf_stage (id) VALUES ({1})");
                    context.Database.ExecuteSql($"INSERT INTO \"WF\".time_line_level7s (id, is_active, time_line_id, act_stage_id) VALUES ({1}, {true}, {1}, {1}), ({2}, {true}, {2}, {1})");
                    context.Database.ExecuteSql($"DELETE FROM \"WF\".time_line WHERE id = {1}");
                    List<int> left = context.Database
                        .SqlQuery<int>($"SELECT time_line_id AS \"Value\" FROM \"WF\".time_line_level7s")
                        .ToList();
                    Assert.Equal(new[] { 2 }, left);
                });
            }
        }
    }
}
