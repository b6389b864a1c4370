/*
 * Loads keyboard shortcut bindings from an XML key map under the application base directory in
 * Common\KeyMaps, choosing the file by the KeyMapping value passed to GetKeyMap. GetKeyMap opens
 * the file and hands the document to ReadMap. ReadMap turns each Binding element into a
 * ShortCutBinding and appends it to the Bindings list. That list is created once in the
 * constructor and never cleared, so repeated loads add to what earlier loads put there.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Client.Common.Keymaps
{
    using System.Xml;
    using System.IO;

    internal class KeyMapReader
    {

        #region [ Internal Vars ]

        private KeyMapping _AppType;
        /// <summary>
        /// Only ReadMap fills this list. The public setter lets callers swap in another list, and
        /// ReadMap then adds to that one.
        /// </summary>
        private List<ShortCutBinding> _Bindings;

        #region [ Constructor ]
        internal KeyMapReader(KeyMapping appType)
        {
            _AppType = appType;
            this.Bindings = new List<ShortCutBinding>();
        }
        #endregion [ Constructor ]


        #region [ Properties ]
        public List<ShortCutBinding> Bindings
        {
            get { return _Bindings; }
            set { _Bindings = value; }
        }

        #endregion [ Properties ]
        #endregion [ Internal Vars ]


        /// <summary>
        /// Returns false when the mapped file does not exist, and otherwise returns ReadMap's
        /// result. HA and Generic each have a file name. Any other value leaves the name empty, so
        /// the path ends at the KeyMaps folder itself, which File.Exists reports as missing.
        /// </summary>
        internal bool GetKeyMap(KeyMapping appType)
        {
            string fileName = "";
            switch (appType)
            {
                case KeyMapping.HA:
                    fileName = "HA_KeyMap.xml";
                    break;
                case KeyMapping.Generic:
                    fileName = "Generic_KeyMap.xml";
                    break;
                
                default:
                    break;
            }
            
            FileInfo fiKeyMap = new FileInfo(Path.Combine(System.AppDomain.CurrentDomain.SetupInformation.ApplicationBase, @"Common\KeyMaps\" + fileName));

            if (File.Exists(fiKeyMap.FullName))
            {

                XmlDocument docKeyMap = new XmlDocument();
                // With a null resolver, the load does not fetch external DTDs or entities that the
                // file refers to.
                docKeyMap.XmlResolver = null;
                docKeyMap.Load(fiKeyMap.FullName);
                return this.ReadMap(docKeyMap);
            }
            else
            {
                // folder / file not found -> whatever's appropriate...
                return false;
            }
        }



        /// <summary>
        /// Returns true when Bindings holds anything after the pass, and that count includes
        /// bindings from earlier calls. A true result therefore does not show that this document
        /// had a Binding element. Unknown child elements are ignored, and a repeated Key,
        /// Description or Value element overwrites the earlier one.
        /// </summary>
        internal bool ReadMap(XmlDocument xmlDoc)
        {
            foreach (XmlNode binding in xmlDoc.SelectNodes("//Binding"))
            {
                string id = binding.Attributes["ID"].Value;
                string appCmd = binding.Attributes["AppCmd"].Value;
                string[] keystr = new string[3];
                string description = "";
                int vlcCode = -1;
                Keys modifiers1 = Keys.None;
                Keys modifiers2 = Keys.None;
                Keys key = Keys.None;
                
                foreach (XmlNode node in binding.ChildNodes)
                {
                    if (node.Name == "Key")
                    {
                        // For example, "Strg|Shift|F5" splits into three parts, which the loop
                        // below reads as Control, Shift and F5.
                        keystr = node.InnerText.Trim().Split('|');
                    }
                    else if (node.Name == "Description")
                    {
                        description = node.InnerText.Trim();
                    }
                    else if (node.Name == "Value")
                    {
                        // A missing or unparsable Value leaves the code at -1 (TryParse sets 0 on
                        // failure, so it is set back), which picks the constructor without a code.
                        if (!Int32.TryParse(node.InnerText.Trim(), out vlcCode))
                        {
                            vlcCode = -1;
                        }
                    }
                }
                // gehe Key durch und weiß es gibt maximal 2 Modifier und 1 key... parse sie
                int i;
                // The order of modifiers in the text does not matter: the first one found fills
                // modifiers1, the second fills modifiers2, and a third throws ClientException. Any
                // part other than Strg, Shift or Alt is parsed as a Keys name, ignoring case, and
                // a later key replaces an earlier one.
                for (i = 0; i < keystr.Length; i++)
                {
                    switch (keystr[i])
                    {
                        case "Strg":
                            if (modifiers1 == Keys.None)
                            {
                                modifiers1 = Keys.Control;
                            }
                            else if (modifiers2 == Keys.None)
                            {
                                modifiers2 = Keys.Control;
                            }
                            else
                            {
                                throw new ClientException("No more than 2 Modifier Keys are allowed!");
                            }
                            break;
                        case "Shift":
                            if (modifiers1 == Keys.None)
                            {
                                modifiers1 = Keys.Shift;
                            }
                            else if (modifiers2 == Keys.None)
                            {
                                modifiers2 = Keys.Shift;
                            }
                            else
                            {
                                throw new ClientException("No more than 2 Modifier Keys are allowed!");
                            }
                            break;
                        case "Alt":
                            if (modifiers1 == Keys.None)
                            {
                                modifiers1 = Keys.Alt;
                            }
                            else if (modifiers2 == Keys.None)
                            {
                                modifiers2 = Keys.Alt;
                            }
                            else
                            {
                                throw new ClientException("No more than 2 Modifier Keys are allowed!");
                            }
                            break;
                        default:
                            // Enum.Parse throws ArgumentException for a name that is not a Keys
                            // member. That aborts the rest of the read, while bindings already
                            // added stay in the list.
                            key = (Keys)Enum.Parse(typeof(Keys), keystr[i], true);
                            break;
                    }
                }

                // The Value element picks the constructor overload: a code of 0 or more is passed
                // on, and -1 means no code.
                if (vlcCode < 0)
                {
                    Bindings.Add(new ShortCutBinding(id, modifiers1, modifiers2, key, description, appCmd));
                }
                else
                {
                    Bindings.Add(new ShortCutBinding(id, modifiers1, modifiers2, key, description, appCmd, vlcCode));
                }

            }
            return (Bindings.Count > 0);      
        }




    }
}
