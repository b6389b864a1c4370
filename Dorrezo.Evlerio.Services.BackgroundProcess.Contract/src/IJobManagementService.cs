/*
 * Declares the SOAP web-service contract for background jobs: submit a Job and receive a long,
 * list jobs by JobStatus, fetch or terminate one job by ID, and read a Workload snapshot.
 */
using System;
using System.Web.Services;
using System.Xml.Serialization;


namespace Dorrezo.Evlerio.Services.BackgroundProcess.Contract
{
    [WebServiceBinding(Namespace = "http://dorrezo.de/p4m", ConformsTo = WsiProfiles.BasicProfile1_1, EmitConformanceClaims = true, Name = "JobManagementServiceBinding")]
    public interface IJobManagementService : IDisposable
    {
        [WebMethod]
        long Process(Job job);
        [WebMethod]
        Job[] ListJobs(JobStatus status);
        [WebMethod]
        Job QueryJobStatus(long jobId);
        [WebMethod]
        bool TerminateJob(long jobId);
        [WebMethod]
        Workload GetWorkload();
    }
}
