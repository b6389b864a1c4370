/*
 * Traffic statistics with Start and Stop, int counters for sessions, requests, responses and
 * bytes, and start and last tracking times.
 */
using System;

namespace Dorrezo.Communication
{
	public interface IThroughput
	{
		void Start();
		void Stop();
		int UnusedSessions { get; }
		double AverageRequestsPerSession { get; }
		int OpenSessions { get; }
		int BytesOut { get; }
		int BytesIn { get; }
		int BytesTotal { get; }
		int NumberOfRequests { get; }
		int NumberOfResponses { get; }
		DateTime StartTracking { get; }
		DateTime LastTracking { get; }
	}
}
