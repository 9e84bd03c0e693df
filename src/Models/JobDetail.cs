/*
 * One description line of a job, linked only from Job.JobDetails.
 */
namespace Recruitment.Models
{
    public class JobDetail
    {
        public int Id { get; set; }
        public string Description { get; set; }
    }
}
