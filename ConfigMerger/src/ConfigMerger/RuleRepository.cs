/*
 * Reads merge rules from an XML rule file into a list, which MergeManager copies and sorts by
 * name. One XmlReader pass fills a single Rule across events: an element's Id and Target
 * attributes give its name and mode, CDATA text gives its XPath, and each closing tag other than
 * MergeRules stores a copy and starts over.
 */
using System;
using System.Collections.Generic;
using System.Xml;
namespace ConfigMerger
{
    public class RuleRepository : IRuleRepository
    {
        #region Fields
        private List<Rule> _Rules = new List<Rule>();
        #endregion

        #region Properties
        public List<Rule> Rules 
        { 
            get 
            { 
                return _Rules; 
            } 
            set 
            { 
                _Rules = value; 
            } 
        }
        #endregion

        /// <summary>
        /// A missing file raises ApplicationException before any reading; otherwise the collected
        /// rules are returned in file order behind the interface.
        /// </summary>
        public static IRuleRepository GetRulesFromExternalSource(string source)
        {
            RuleRepository repo = new RuleRepository();
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.IgnoreComments = true;
            settings.IgnoreProcessingInstructions = true;
            settings.IgnoreWhitespace = true;
  
            // instantiate a new rule
            Rule newRule = new Rule();

            // if the file doesn't exist, throw an exception
            if (!System.IO.File.Exists(source)) throw new ApplicationException("No Rules found");
            // create the reader object
            using (XmlReader reader = XmlReader.Create(source))
            {

            // move the reader to the content
            reader.MoveToContent();
            // while we have new nodes to read
            while (reader.Read())
            {
                // for each node
                switch (reader.NodeType)
                {
                    // MoveToContent stops on the root element and the first Read steps past it, so
                    // the root's attributes are never parsed here. Enum.Parse ignores case, so
                    // "customer" gives Customer; a missing or unknown Target throws.
                    case XmlNodeType.Element:
                        
                        // sets the name of the rule
                        newRule.Name = reader.GetAttribute("Id");
                        // sets the MergeMode
                        newRule.MergeMode = (OverwriteOption) Enum.Parse(typeof(OverwriteOption),
                            reader.GetAttribute("Target"), true);
                        break;
                    case XmlNodeType.CDATA:
                        // sets the xpath
                        if (reader.Value != null) newRule.XPath = reader.Value;                      
                        break;
                    // A self-closing element raises no EndElement in XmlReader, so a rule is
                    // stored only when it is written with separate open and close tags.
                    case XmlNodeType.EndElement:
                        // finishes the rule set
                        if (!reader.Name.Equals("MergeRules"))
                        {
                            repo._Rules.Add(new Rule()
                            {
                                Name = newRule.Name,
                                MergeMode = newRule.MergeMode,
                                XPath = newRule.XPath
                            });
                            // Starting fresh means a following rule with no CDATA keeps a null
                            // XPath instead of taking the previous rule's.
                            newRule = new Rule();
                        }
                        break;
                    default:
                        break;

                }
            }
            }
            return repo;
        }
    }
}
