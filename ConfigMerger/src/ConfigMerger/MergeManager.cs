using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.IO;

namespace ConfigMerger
{
    /// <summary>
    /// Builds the output as a copy of the master, then applies each rule in name order to take the
    /// master's or the customer's node at the rule's XPath.
    /// </summary>
    public class MergeManager
    {
        #region Fields
        // create primary objects
        private XmlDocument _Master;
        private XmlDocument _Mergee;
        private XmlDocument _Output = new XmlDocument();
        private List<Rule> _Rules;
        internal List<XmlNode> _NodeInsertions;
        private string _RuleFile;
        #endregion

        #region Constructor
        public MergeManager(string ruleFilePath)
        {
            _RuleFile = ruleFilePath;
            // initialize the object
            _Master = new XmlDocument();
            _Mergee = new XmlDocument();
            // do not resolve external entities
            _Master.XmlResolver = null;
            _Mergee.XmlResolver = null;
            _Output.XmlResolver = null;
            _Rules = new List<Rule>();
            
            // Throws from the constructor if the rule file is missing, so no MergeManager exists
            // without rules.
            InitRules();
        }
        #endregion

        #region Properties
        public string RuleFile
        {
            get { return _RuleFile; }
            set { _RuleFile = value; }
        }
        #endregion

        #region Methods
        private void InitRules()
        {
            IRuleRepository ruleRepo = RuleRepository.GetRulesFromExternalSource(_RuleFile);
            // right now, a single source, a file, is used.
            ruleRepo.Rules.ForEach((Rule rule) => _Rules.Add(rule));
            // the file is an .xml file that is serialized
            // to the repo object. When expanding to DB,
            // a new class Repo needs to be written.

            _Rules.Sort(delegate(Rule firstRule, Rule secondRule)
            {
                // Rules run in this order, so a rule that recreates a parent element should sort
                // before rules whose XPath lies beneath it. A null Name throws here.
                return firstRule.Name.CompareTo(secondRule.Name);
            });

            // sort the rules by name
        }

        /// <summary>
        /// A missing file is skipped silently; the document stays empty and Merge then fails on its
        /// empty OuterXml.
        /// </summary>
        public void LoadMaster(string doc)
        {
            FileInfo file = new FileInfo(doc);
            // confirm the document exists
            if (file.Exists)
            {
                _Master.Load(doc);
            }
        }

        public void LoadMergee(string doc)
        {
            FileInfo file = new FileInfo(doc);
            // confirm the mergee documents exists.
            if (file.Exists)
            {
                _Mergee.Load(doc);
            }
        }

        /// <summary>
        /// Reloading from the master on each call starts every merge from a fresh copy, so calling
        /// Merge twice does not stack changes.
        /// </summary>
        public XmlDocument Merge()
        {
            // load output document (to extend from master file)
            _Output.LoadXml(_Master.OuterXml);

            _Rules.ForEach(ApplyRule);
            return _Output;
        }

        /// <summary>
        /// Rules with MergeMode None match neither branch and leave the output unchanged. Only the
        /// first node matching the XPath is handled.
        /// </summary>
        private void ApplyRule(Rule rule)
        {
            // select the nodes for the applicable rule
            var Out = _Output.SelectSingleNode(rule.XPath);
            var Mgee = _Mergee.SelectSingleNode(rule.XPath);

            if (rule.MergeMode == OverwriteOption.DORREZO)
            {
                // For DORREZO rules the master value wins, but it is read from the master again
                // because an earlier rule may have replaced the node in the output.
                var dorrezo = _Master.SelectSingleNode(rule.XPath);
                if (dorrezo != null)
                {
                    // The node is missing from the output, so it is rebuilt from the master along
                    // the rule's path.
                    if (Out == null)
                    {
                        //If the dorrezo node doesn't exist in the master ie the tag has been deleted by dorrezo accidentally, need the next block to add the node back in.

                        InsertNewNode(dorrezo, rule);
                    }
                    else
                    {
                        var parent = Out.ParentNode;
                        if (parent != null)
                        {
                            var imported = _Output.ImportNode(dorrezo, true);
                            parent.ReplaceChild(imported, Out);
                        }
                        if (Out is XmlAttribute)
                        {
                            string newXpath = rule.XPath;
                            // create an element xpath from an
                            // attribute xpath
                            newXpath = newXpath.Substring(0, 
                                newXpath.LastIndexOf('@') - 1);
                            // For "a/b/@c", LastIndexOf('@') is 4, and Substring(0, 3) gives
                            // "a/b", the owning element; the minus one drops the slash before '@'.
                            var attributedNode = _Output.SelectSingleNode(newXpath);
                            if(attributedNode.Attributes != null) attributedNode.Attributes.Append((XmlAttribute)_Output.ImportNode(dorrezo, true));
                        }
                    }
                }
            }
            else if(Out == null && rule.MergeMode == OverwriteOption.Customer && Mgee != null)
            {
                // The customer node is rebuilt only when the customer has it; if neither output
                // nor mergee has it, nothing changes.
                InsertNewNode(Mgee,rule);
            }
            else if (rule.MergeMode == OverwriteOption.Customer && Mgee != null)
            {
                // Reached only when Out is not null, because the previous branch handled Out ==
                // null with a non-null Mgee.
                var parent = Out.ParentNode;
                if (parent != null)
                {
                    var imported = _Output.ImportNode(Mgee, true);
                    parent.ReplaceChild(imported, Out);
                }
                if (Out is XmlAttribute)
                {
                    string newXpath = rule.XPath;
                    newXpath = newXpath.Substring(0, newXpath.LastIndexOf('@') - 1);
                    var attributedNode = _Output.SelectSingleNode(newXpath);
                    if (attributedNode.Attributes != null) attributedNode.Attributes.Append((XmlAttribute)_Output.ImportNode(Mgee, true));
                }
            }
        }

        /// <summary>
        /// Climbs the XPath from longest to shortest prefix until one exists in the output, then
        /// creates the missing steps below it and appends the imported node.
        /// </summary>
        internal void InsertNewNode(XmlNode mergee, Rule rule)
        {

            if (rule == null || string.IsNullOrEmpty(rule.XPath) || mergee == null)
                //If the rule does not exist or the mergee XPath is empty or mergee is null then there is nothing to do. 
                //Rules with no mergee nodes can be inserted from the master so no need to create those rules
                //It is possible that when customisation override is set to Customer, the mergee XPath may not exist in the Mergee - eg legacy systems with moved .configs one level up. 
                return; 
            _NodeInsertions = new List<XmlNode>();

            // ImportNode gives a copy owned by the output document; a node from the mergee or
            // master cannot be appended to the output directly.
            var newNode = _Output.ImportNode(mergee, true);

           
            string[] xpathTrail = rule.XPath.Split(new char[] { '/' });

            for (int i = 0; i < xpathTrail.Length; i++)
            {
                // With i = 0 this asks for the full path, which is absent here, so the first hit
                // is normally a true ancestor.
                XmlNode parent = _Output.SelectSingleNode(ConstructedXPath(xpathTrail, xpathTrail.Length - i));
                if (parent != null)
                {
                    XmlNode root = _Output.SelectSingleNode("configuration");
                    // Only a document node has a declaration as first child, so a match on the
                    // document itself is redirected to the configuration element.
                    if (parent.FirstChild is XmlDeclaration)
                        parent = _Output.SelectSingleNode("configuration");
                     // Creates the steps from the one after the existing ancestor up to, but not
                     // including, the last; the last step is newNode itself.
                     for(int j= (xpathTrail.Length-i); j< (xpathTrail.Length-1); j++)
                    {
                        //insert the missing nodes along the path upto the last one 
                        //This is dodgy changing the parent reference. Needed to insert the last node after setting the missing intermediate parent.

                        if (xpathTrail[j].Contains("["))
                        {
                            string s = xpathTrail[j];
                            // For a step "add[@key='x']" the bracket text is "@key='x'"; ptr is 4,
                            // rhs becomes "x" by dropping the quotes and lhs becomes "key" by
                            // dropping '@'. Without '=', the bracket text without '@' is used as the
                            // attribute name with an empty value.
                            string lhs = s.Substring(s.IndexOf('[') + 1, s.IndexOf(']') - s.IndexOf('[') - 1);
                            string rhs = "";
                            int ptr = lhs.IndexOf('=');
                            if (ptr > 0  )
                            {
                                rhs = lhs.Substring(ptr + 2, lhs.Length - ptr - 3);
                                lhs = lhs.Substring(1, ptr - 1);
                            }
                            else lhs = lhs.TrimStart('@');

                            string node_name = s.Substring(0, s.IndexOf('['));

                            parent = parent.AppendChild(_Output.CreateElement(node_name));

                            XmlAttribute att_create = parent.Attributes.Append(_Output.CreateAttribute(lhs));

                            att_create.Value = rhs;
                        }
                        else
                        {
                            parent = parent.AppendChild(_Output.CreateElement(xpathTrail[j]));
                        }
                    }
                    if (newNode is XmlAttribute)
                    {
                        parent.Attributes.Append((XmlAttribute)newNode);
                    }
                    else
                    {
                        parent.AppendChild(newNode);
                    }

                   
                    return;
                }

            }

        }
        /// <summary>
        /// Joins the first numberOfParts steps with '/'; for ["a","b","c"] and 2 this gives "a/b".
        /// numberOfParts must be at least 1 or Substring gets a negative length.
        /// </summary>
        private string ConstructedXPath(string[] parts, int numberOfParts)
        {
            StringBuilder temp = new StringBuilder();

            for (int i = 0; i < numberOfParts; i++)
            {
                temp.Append(parts[i] + "/");
            }
            string temp_out = temp.ToString();
            return temp_out.Substring(0,temp_out.Length-1);
        }

        public void SaveTo(string filePath)
        {
            _Output.Save(filePath);
        }
        #endregion
    }
}
