using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.ScheinManagement
{
    /// <summary>
    /// One approval of a psychotherapy (FK 4235, date of the approval notice) with the fields the
    /// KVDT record hangs under it: approved services (4244), the end of therapy (4247), the
    /// statement (4250/4251) and the approved preventive (4252-4254) and psychotherapy
    /// (4255-4257) sessions. The list is kept as XML on the Schein.
    /// </summary>
    [Serializable]
    public class FK4235
    {
        public DateTime FK4235Value { get; set; }
        public DateTime? FK4247 { get; set; }
        public List<FK4244> FK4244 { get; set; } = new List<FK4244>();
        public bool? FK4250 { get; set; }
        public List<string> FK4251 { get; set; } = new List<string>();
        public int FK4252 { get; set; }
        public List<FK4253> FK4253 { get; set; } = new List<FK4253>();
        public int FK4255 { get; set; }
        public List<FK4256> FK4256 { get; set; } = new List<FK4256>();

        /// <summary>
        /// True when a preventive service with a description is given.
        /// </summary>
        public bool Has4253()
        {
            return FK4253 != null && FK4253.Exists(p => p != null && !string.IsNullOrWhiteSpace(p.FK4253Value));
        }

        /// <summary>
        /// True when a psychotherapy service with a description is given.
        /// </summary>
        public bool Has4256()
        {
            return FK4256 != null && FK4256.Exists(p => p != null && !string.IsNullOrWhiteSpace(p.FK4256Value));
        }
    }

    /// <summary>
    /// An approved service (4244) with its approved (4245) and used (4246) sessions.
    /// </summary>
    [Serializable]
    public class FK4244
    {
        public string FK4244Value { get; set; }
        public int FK4245 { get; set; }
        public int FK4246 { get; set; }
    }

    /// <summary>
    /// An approved preventive service (4253) with its number of sessions (4254).
    /// </summary>
    [Serializable]
    public class FK4253
    {
        public string FK4253Value { get; set; }
        public int FK4254 { get; set; }
    }

    /// <summary>
    /// An approved psychotherapy service (4256) with its number of sessions (4257).
    /// </summary>
    [Serializable]
    public class FK4256
    {
        public string FK4256Value { get; set; }
        public int FK4257 { get; set; }
    }
}
