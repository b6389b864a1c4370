/*
 * Defines JobStatus, the stages a job passes through plus an extra Any value, and JobCompletion,
 * how a job ended, whose first value, Uncompleted, is also its default.
 */
using System;
using System.Web;
using System.Xml.Serialization;


namespace Dorrezo.Evlerio.Services.BackgroundProcess.Contract
{
    [Serializable]
    public enum JobStatus
    {
        New,
        Queued,
        InProgress,
        Completed,
        Cleanup,
        Any
    }


    [Serializable]
    public enum JobCompletion
    {
        Uncompleted,
        Successfull,
        Failure,
        Timeout,
        ClientAbort
    }
}
