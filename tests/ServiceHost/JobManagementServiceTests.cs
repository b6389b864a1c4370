using System;
using System.Threading;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Services.BackgroundProcess.Contract;
using Dorrezo.Evlerio.Tests.Security;
using Xunit;

namespace Dorrezo.Evlerio.Tests.ServiceHost
{
    /// <summary>034's JobManagementServiceProxy against the host's job queue.</summary>
    public class JobManagementServiceTests : IClassFixture<HostFixture>
    {
        private readonly HostFixture _Host;

        public JobManagementServiceTests(HostFixture host)
        {
            _Host = host;
            SecurityServiceTests.AddTestUser();
            AppRuntime.SetContextData(SecurityServiceTests.Login, "geheim", 0);
        }

        /// <summary>Queries the job until it is completed, for ten seconds at most.</summary>
        private static Job Completed(JobManagementServiceProxy proxy, long jobId)
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            Job job = proxy.QueryJobStatus(jobId);
            while (job.Status != JobStatus.Completed && DateTime.Now < end)
            {
                Thread.Sleep(100);
                job = proxy.QueryJobStatus(jobId);
            }
            return job;
        }

        [Fact]
        public void AQueuedJobRunsItsDelegateAndKeepsItsReturn()
        {
            using (JobManagementServiceProxy proxy = _Host.Address(new JobManagementServiceProxy(), "JobManagementService"))
            {
                long jobId = proxy.Process(new Job { Name = "Maximum", Delegate = new JobDelegate("System.Math", "Max", 3, 7) });
                Job job = Completed(proxy, jobId);
                Assert.Equal(JobCompletion.Successfull, job.CompletionStatus);
                Assert.Equal(7, job.Return.Deserialize());
                Assert.True(job.CompletedDate >= job.ProgressStartDate && job.ProgressStartDate >= job.QueuedDate);
            }
        }

        [Fact]
        public void AFailingOrTerminatedJobCompletesAsSuch()
        {
            using (JobManagementServiceProxy proxy = _Host.Address(new JobManagementServiceProxy(), "JobManagementService"))
            {
                Job failed = Completed(proxy, proxy.Process(new Job { Delegate = new JobDelegate("Evlerio.NoSuchClass", "Run") }));
                Assert.Equal(JobCompletion.Failure, failed.CompletionStatus);
                Assert.Contains("NoSuchClass", (string)failed.OccurredException.Deserialize());

                long waiting = proxy.Process(new Job { Delegate = new JobDelegate("System.Math", "Max", 3, 7), StartAfterDate = DateTime.Now.AddHours(1) });
                Assert.Contains(proxy.ListJobs(JobStatus.Queued), j => j.JobId == waiting);
                Assert.True(proxy.TerminateJob(waiting));
                Assert.Equal(JobCompletion.ClientAbort, proxy.QueryJobStatus(waiting).CompletionStatus);
                Assert.False(proxy.TerminateJob(waiting));
            }
        }
    }
}
