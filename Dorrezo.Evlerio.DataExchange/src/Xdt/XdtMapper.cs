using System;
using System.Collections.Generic;
using Dorrezo.Evlerio.DataExchange.Xdt.Enums;

namespace Dorrezo.Evlerio.DataExchange.Xdt
{
    /// <summary>
    /// Class for mapping a Source
    /// </summary>
    internal class XdtMapper
    {
        #region members
        // root element of structured xdt source
        private StructuredDataCollection _Root;
        /// <summary>
        /// The most recently added node; new fields search upwards from here for their parent.
        /// </summary>
        private StructuredDataCollection _Current;
        // unknown fields
        private StructuredDataCollection _UnknownFields;
        // Mapping Def File
        private MappingDefinition _MapDef;
        // current source
        private FieldStream _FieldStream;

        #endregion

        #region constructor

        /// <summary>
        /// Initializes the Xml Mapper.
        /// </summary>
        /// <param name="sourceFile">The xml data</param>
        /// <param name="mapDef">The mapping definition</param>
        /// <param name="delete">delete</param>
        internal XdtMapper(string sourceFile, MappingDefinition mapDef, bool delete)
        {
            _FieldStream = new FieldStream(sourceFile, mapDef, delete);
            _MapDef = mapDef;
        }
        #endregion


        #region properties
        internal double ProgressInfo
        {
            get
            {
                return _FieldStream.ProgressInfo;
            }
        }
        #endregion

        #region methods
        /// <summary>
        /// Finding the next structured block of source dates.
        /// </summary>
        /// <returns>A structured block of source dates</returns>
        internal StructuredDataCollection GetNext()
        {
            while (true)
            {
                // A record is only complete when the next opening brace, a closing brace or the
                // end of the stream is seen, so this loop may read many fields before returning.
                SourceDataPair sdp = _FieldStream.Next();
                MappingInfo mappingInf = null;
                if (sdp == null)
                {
                    // At end of stream the unfinished record is returned and cleared, with any
                    // collected unknown fields attached; a second call then returns null.
                    StructuredDataCollection result = _Root;
                    if (_UnknownFields != null)
                    {
                        if (result != null)
                        {
                            result.AddChild(_UnknownFields);
                        }
                        else
                        {
                            result = _UnknownFields;
                        }
                        _UnknownFields = null;
                    }
                    _Root = null;
                    return result;
                }
                try
                {
                    // A field key missing from the mapping throws KeyNotFoundException, which is
                    // used below as the signal for an unknown field.
                    mappingInf = _MapDef.Mappings[sdp.Field];
                    if (_Current != null && mappingInf.AsSubPackageInfo.Count > 0)
                    {
                        // Check for Parrents
                        foreach (string s in GetAllParentNames())
                        {
                            if (mappingInf.AsSubPackageInfo.ContainsKey(s))
                            {
                                // create a new MappingInfo with new s Informations
                                MappingInfo newmappingInf = (MappingInfo)mappingInf.Clone();
                                newmappingInf.AppendAfternodeName = mappingInf.AsSubPackageInfo[s].AppendAfternodeName;
                                newmappingInf.NodeName = mappingInf.AsSubPackageInfo[s].NodeName;
                                newmappingInf.ParentNodeName = mappingInf.AsSubPackageInfo[s].ParentNodeName;
                                mappingInf = newmappingInf;

                                // Continue with first MatchFound
                                break;
                            }
                        }
                    }

                }
                catch (KeyNotFoundException)
                {
                    if (_MapDef.ActionUnknownFields == UnknownFieldAction.Ignore)
                    {
                        continue;
                    }
                    // Unknown fields are all gathered under one node, created on the first unknown
                    // field of the record and attached when the record is returned.
                    mappingInf = _MapDef.Mappings[_MapDef.UnknownNodeName];
                    if (_UnknownFields == null)
                    {
                        StructuredDataCollection parentNode = FindParentNode(mappingInf.ParentNodeName, _Current);
                        _UnknownFields = new StructuredDataCollection(mappingInf.NodeName, String.Empty, parentNode, sdp.LineNumber, false);
                    }
                    sdp.Modify(mappingInf.Modification);
                    StructuredDataCollection sdt = new StructuredDataCollection(sdp.Field, sdp.Value, _UnknownFields, sdp.LineNumber, false);
                    sdt.OriginalFieldKey = sdp.OriginalFieldKey;
                    _UnknownFields.AddChild(sdt);
                    continue;
                }
                if (mappingInf.IsBrace)
                {
                    // Set when an opening brace starts the first record or a closing brace comes
                    // with no record open; there is nothing to return yet, so reading continues.
                    bool openedFirstRoot = false;
                    foreach (BraceInfo braceInfo in mappingInf.PackageBraces)
                    {
                        // is open brace?
                        if (braceInfo.OpenBrace.Equals(sdp.Value, StringComparison.InvariantCultureIgnoreCase))
                        {
                            // A new opening brace ends the previous record, which is returned,
                            // while the new root stays ready for the following fields.
                            StructuredDataCollection result = _Root;
                            _Root = new StructuredDataCollection(braceInfo.DisplayName, String.Empty, null, sdp.LineNumber, mappingInf.IsCustom);
                            _Root.OriginalFieldKey = sdp.OriginalFieldKey;
                            _Current = _Root;
                            if (result == null)
                            {
                                openedFirstRoot = true;
                                break;
                            }
                            if (_UnknownFields != null)
                            {
                                result.AddChild(_UnknownFields);
                                _UnknownFields = null;
                            }
                            return result;
                        }
                        // is close brace?
                        else if (braceInfo.CloseBrace.Equals(sdp.Value, StringComparison.InvariantCultureIgnoreCase))
                        {
                            // A closing brace returns the current record and clears the root, so
                            // the next record needs a new opening brace.
                            StructuredDataCollection result = _Root;
                            if (result == null)
                            {
                                openedFirstRoot = true;
                                break;
                            }
                            if (_UnknownFields != null)
                            {
                                result.AddChild(_UnknownFields);
                                _UnknownFields = null;
                            }
                            _Root = null;
                            return result;
                        }
                    }
                    if (openedFirstRoot)
                    {
                        continue;
                    }
                    // A brace value matching no defined brace still opens a record, named by
                    // UnknownBraceName and keeping the value.
                    StructuredDataCollection r = _Root;
                    _Root = new StructuredDataCollection(mappingInf.UnknownBraceName, sdp.Value, null, sdp.LineNumber, mappingInf.IsCustom);
                    _Root.OriginalFieldKey = sdp.OriginalFieldKey;
                    _Current = _Root;
                    if (r == null)
                    {
                        continue;
                    }
                    if (_UnknownFields != null)
                    {
                        r.AddChild(_UnknownFields);
                        _UnknownFields = null;
                    }
                    return r;
                }
                // Ordinary fields are placed under the nearest matching ancestor and, if given,
                // after the first child with the AppendAfter name; otherwise they go at the end.
                sdp.Modify(mappingInf.Modification);
                // find parent node
                StructuredDataCollection sdcParentNode = FindParentNode(mappingInf.ParentNodeName, _Current);
                // find predecessor
                StructuredDataCollection predecessor = FindPredecessor(sdcParentNode, mappingInf.AppendAfternodeName);
                // add to list
                StructuredDataCollection newSDT = new StructuredDataCollection(mappingInf.NodeName, sdp.Value, sdcParentNode, sdp.LineNumber, mappingInf.IsCustom);
                newSDT.OriginalFieldKey = sdp.OriginalFieldKey;
                if (predecessor != null)
                    sdcParentNode.AddChild(predecessor, newSDT);
                else
                {
                    sdcParentNode.AddChild(newSDT);
                }
                // The new node becomes current, so a following field can be nested under it.
                _Current = newSDT;
            }
        }

        /// <summary>
        /// Retreive all Parents of current node
        /// </summary>
        /// <returns>List of all Parents</returns>
        private ICollection<string> GetAllParentNames()
        {
            ICollection<string> parentNames = new List<string>();
            StructuredDataCollection current = _Current;
            while (current != null)
            {
                parentNames.Add(current.Name);
                current = current.Parent;
            }
            return parentNames;
        }

        /// <summary>
        /// Finds a parent node for the specified child testNode.
        /// </summary>
        /// <param name="parentNodeName">The name of the parent node.</param>
        /// <param name="current">The current node which was add recently.</param>
        /// <returns>The parent node of current node</returns>
        private StructuredDataCollection FindParentNode(string parentNodeName, StructuredDataCollection current)
        {
            // Stops at the root, so the root itself is returned when no ancestor matches,
            // including when the name is null.
            while (current != _Root)
            {
                if (current.Name.Equals(parentNodeName, StringComparison.InvariantCultureIgnoreCase))
                {
                    return current;
                }
                current = current.Parent;
            }
            return _Root;
        }


        /// <summary>
        /// Finds a preccesor node for the specified child testNode.
        /// Search for a node with a specified node name in all child nodes of the actual parent node.
        /// </summary>
        /// <param name="parentNode">The parent node.</param>
        /// <param name="predNodeName">The predecessor node name.</param>
        /// <returns>The node if available</returns>
        private static StructuredDataCollection FindPredecessor(
            StructuredDataCollection parentNode, string predNodeName)
        {
            if (!String.IsNullOrEmpty(predNodeName))
            {
                // Only the first match is used; later children with the same name are ignored.
                foreach (StructuredDataCollection sdt in parentNode.SearchChilds(predNodeName))
                {
                    return sdt;
                }
            }
            return null;
        }

        /// <summary>
        /// Close the XdtFileImport
        /// </summary>
        internal void Finish()
        {
            _FieldStream.Finish();
        }

        #endregion
    }
}
