using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Sdkv;

namespace Dorrezo.Evlerio.Module.UserManagement.CacheControl
{
    /// <summary>
    /// The KV areas at one date: each valid KV number with the OKV (Ober-KV) it belongs to. A new
    /// instance is empty.
    /// </summary>
    public class KVBereiche
    {
        public KVBereiche()
        {
            OKVs = new List<long>();
            UKVs = new List<UKV2OKV>();
        }

        /// <summary>The numbers of the OKVs, each once, in the order first met.</summary>
        public List<long> OKVs { get; private set; }

        /// <summary>Every valid KV number with its OKV.</summary>
        public List<UKV2OKV> UKVs { get; private set; }

        public void Add(UKV2OKV entry)
        {
            UKVs.Add(entry);
            if (!OKVs.Contains(entry.OKV))
            {
                OKVs.Add(entry.OKV);
            }
        }

        /// <summary>Whether the two-digit KV number is a known KV or OKV.</summary>
        public bool IsKvValid(string kv)
        {
            long number;
            if (!long.TryParse(kv, out number))
            {
                return false;
            }
            return OKVs.Contains(number) || UKVs.Exists(u => u.UKV == number);
        }

        /// <summary>One node per OKV with its KVs below it; texts are the two-digit numbers.</summary>
        public TreeNode[] GetTreeNodes()
        {
            List<TreeNode> nodes = new List<TreeNode>();
            foreach (long okv in OKVs)
            {
                TreeNode okvNode = new TreeNode(okv.ToString("00"));
                foreach (UKV2OKV ukv in UKVs)
                {
                    if (ukv.OKV == okv && ukv.UKV != okv)
                    {
                        okvNode.Nodes.Add(string.IsNullOrEmpty(ukv.AbrechnungsstelleUkv)
                            ? ukv.UKV.ToString("00")
                            : ukv.UKV.ToString("00") + " " + ukv.AbrechnungsstelleUkv);
                    }
                }
                nodes.Add(okvNode);
            }
            return nodes.ToArray();
        }
    }
}
