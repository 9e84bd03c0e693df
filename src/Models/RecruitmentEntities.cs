/*
 * Declares the Entity Framework context whose four sets give the app its company, person, job and
 * job-detail tables.
 */
using System.Data.Entity;
using System.Web;

namespace Recruitment.Models
{
    public class RecruitmentEntities : DbContext
    {
        public DbSet<Company> Companies { get; set; }
        public DbSet<Person> Persons { get; set; }
        public DbSet<Job> Jobs { get; set; }
        public DbSet<JobDetail> JobDetails { get; set; }
    }
}
