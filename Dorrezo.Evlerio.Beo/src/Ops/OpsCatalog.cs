using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Ops
{
    /// <summary>A chapter of the OPS catalogue with its groups.</summary>
    [Serializable]
    public class OpsChapter
    {
        public OpsChapter()
        {
            Groups = new List<OpsGroup>();
        }

        public OpsChapter(long chapterId, string chapterName, string chapterNumber, List<OpsGroup> groups)
        {
            ChapterID = chapterId;
            ChapterName = chapterName;
            ChapterNumber = chapterNumber;
            Groups = groups;
        }

        public long ChapterID { get; set; }
        public string ChapterName { get; set; }
        public string ChapterNumber { get; set; }
        public List<OpsGroup> Groups { get; set; }
    }

    /// <summary>A group of an OPS chapter with its codes (the third-level codes, the fourth level below them).</summary>
    [Serializable]
    public class OpsGroup
    {
        public OpsGroup()
        {
            Opes = new List<Ops>();
        }

        public OpsGroup(long groupId, string key, bool official, string advice, string inclusive, string exclusive, string tableEntry, List<Ops> opes)
        {
            GroupID = groupId;
            Key = key;
            Official = official;
            Advice = advice;
            Inclusive = inclusive;
            Exclusive = exclusive;
            TableEntry = tableEntry;
            Opes = opes;
        }

        public long GroupID { get; set; }
        public string Key { get; set; }
        public bool Official { get; set; }
        public string Advice { get; set; }
        public string Inclusive { get; set; }
        public string Exclusive { get; set; }
        public string TableEntry { get; set; }
        public List<Ops> Opes { get; set; }
    }

    /// <summary>A version of the OPS catalogue loaded into the database.</summary>
    [Serializable]
    public class OpsVersion
    {
        public long VersionID { get; set; }
        public string Version { get; set; }
        public DateTime VersionDate { get; set; }
    }
}
