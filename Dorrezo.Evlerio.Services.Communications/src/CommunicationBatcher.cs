/*
 * Groups communications into lists that share a BatchId, ordering the lists by first appearance
 * and their members by input order; for example, BatchIds A, B, A yield [[first, third],
 * [second]].
 */
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Services.Communications
{
    /// <summary>
    /// Responsible for producing lists of communications, according to the specified batch id.
    /// </summary>
    public static class CommunicationBatcher
    {
        /// <summary>
        /// Creates the batches.
        /// </summary>
        /// <param name="communications">The communications.</param>
        public static List<List<ICommunication>> CreateBatches(IEnumerable<ICommunication> communications)
        {
            // Get batches
            List<List<ICommunication>> batches = new List<List<ICommunication>>();
            // The input is enumerated once into a list, so a lazy sequence is not re-run, and a
            // null input makes the List constructor throw ArgumentNullException.
            foreach (ICommunication communication in new List<ICommunication>(communications))
            {
                // Each lookup scans the members of every existing batch, so the work grows roughly
                // quadratically with input size.
                List<ICommunication> batch = batches.Find(
                    delegate(List<ICommunication> outer)
                    {
                        return outer.Exists(delegate(ICommunication inner)
                        {
                            return inner.BatchId == communication.BatchId;
                        });
                    });
                if (batch == null ||
                    batch.Count == 0)
                {
                    // Every stored batch starts with one member, so no list is empty.
                    batches.Add(new List<ICommunication>(new[] { communication }));
                }
                else
                {
                    batch.Add(communication);
                }
            }
            return batches;

        }
    }


}
