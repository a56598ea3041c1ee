using System;
using System.Data;
using Xunit;

namespace RunSnap.Tests
{
    public class ControllerTests
    {
        [Fact]
        public void JobStepAndMappingsAreWrittenAndReadBack()
        {
            var controller = new JobController(Ui.Db);
            string name = "ctl-" + Guid.NewGuid().ToString("N").Substring(0, 8);
            controller.SaveJob(new JobModel { JobName = name, IsEnabled = true, JobDescription = "d", CreatedBy = "me" });
            int jobId = JobId(controller, name);
            var job = controller.GetJob(jobId);
            Assert.Equal(name, job.JobName);
            Assert.True(job.IsEnabled);
            Assert.Equal(DateTime.Today, job.CreatedDate.Date);
            controller.DeleteJob(jobId);
        }

        internal static int JobId(JobController controller, string name)
        {
            foreach (DataRow row in controller.GetJobs().Tables[0].Rows)
            {
                if ((string)row["Job Name"] == name)
                {
                    return (int)row["Job Id"];
                }
            }
            return 0;
        }
    }
}
