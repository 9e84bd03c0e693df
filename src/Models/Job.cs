/*
 * A dated job linking one company and one person through CompanyId and PersonId, with its lazily
 * loaded details; EF pairs each Id with its navigation property by naming convention.
 */
using System;
using System.Collections.Generic;

namespace Recruitment.Models
{
    public class Job
    {
        public int Id { get; set; }
        public DateTime DateOfJob { get; set; }
        public string Description { get; set; }
        public int NoOfHoursWorked { get; set; }
        public int CompanyId { get; set; }
        public virtual Company Company { get; set; }
        public int PersonId { get; set; }
        public virtual Person Person { get; set; }
        public virtual List<JobDetail> JobDetails { get; set; }
    }
}
