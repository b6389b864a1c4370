using System.Web.Services;
using Microsoft.Web.Services3;
using Dorrezo.Evlerio.Services.BackgroundProcess.Contract;

namespace Dorrezo.Evlerio.ServerModule.BackgroundProcess
{
    /// <summary>
    /// The job management service (034's JobManagementServiceProxy, served as
    /// "JobManagementService"): queues background jobs in the host's job queue, lists and reports
    /// them, terminates them and reports the queue's workload. The jobs live in the host's memory.
    /// </summary>
    [WebService(Name = "JobManagementService", Namespace = "http://dorrezo.de/p4m")]
    [Policy("ServerPolicy")]
    public class JobManagementService : IJobManagementService
    {
        [WebMethod]
        public long Process(Job job)
        {
            return JobQueue.Add(job);
        }

        [WebMethod]
        public Job[] ListJobs(JobStatus status)
        {
            return JobQueue.List(status);
        }

        [WebMethod]
        public Job QueryJobStatus(long jobId)
        {
            return JobQueue.Find(jobId);
        }

        [WebMethod]
        public bool TerminateJob(long jobId)
        {
            return JobQueue.Terminate(jobId);
        }

        [WebMethod]
        public Workload GetWorkload()
        {
            return JobQueue.GetWorkload();
        }

        public void Dispose()
        {
        }
    }
}
