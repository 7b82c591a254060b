/*
 * Loads the application's saved state from XML files under ConfigManager.Instance.DataPath and
 * writes it back: window layout, the customer/project tree, saved connections, command history,
 * keyword help, task orders and two 20-value calculation arrays. One shared instance is created on
 * first access, and its constructor runs every loader in a fixed order. Forms read and change the
 * public properties and lists, then call the matching Write method to save them. Each Write method
 * rebuilds its whole file from memory, so whatever is in the lists at that moment replaces the
 * file's previous content.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Globalization;
using AsConfig;

namespace ZalriTec
{
    class InitManager
    {
        /// <summary>
        /// Holds the single shared instance; it stays null until Instance is first read.
        /// </summary>
        private static InitManager instance;

        /// <summary>
        /// Paths of tree nodes that should open expanded. They are built by joining node names with
        /// no separator, for example "G1C1". LoadMainFormAttributes fills this list and the tree
        /// loaders check it.
        /// </summary>
        public List<string> OpenCustomerNodes { get; set; }
        /// <summary>
        /// Keyword help text keyed by upper-case keyword name, so lookups must use upper-case keys.
        /// </summary>
        public Dictionary<string, string> HelpList = new Dictionary<string, string>();
        /// <summary>
        /// Task orders keyed by their NumTasks value. When two entries share a key, only the first
        /// one read is kept.
        /// </summary>
        public Dictionary<int, TaskOrder> TOrderList = new Dictionary<int, TaskOrder>();
        private List<TreeNode> treeNodes = new List<TreeNode>();
        /// <summary>
        /// Each entry packs three fields as "name\nip_port\nport_rate". WriteConnections splits on
        /// '\n' and needs all three parts.
        /// </summary>
        private List<string> savedConnections = new List<string>();
        private List<string> _CmdHistory = new List<string>();
        private int splitterDistanceNormal;
        private int splitterDistanceMaximized;
        private bool windowMaximized;

        /// <summary>
        /// Position and size are kept as raw "x;y" and "w;h" strings. These defaults stay in place
        /// when Initialisierungen.xml has no matching element.
        /// </summary>
        private string formPosition = "0;0";
        private string formSize = "634;344";
        private int logWindowHeight = 150;
        private string projektpfad = "";
        private string projekttitel = "";
        public string LastTemplate;
        private string tabs = "";
        private string wins = "";

        /// <summary>
        /// Fixed en-US culture for reading and writing the calculation values, so CalcPnt.xml uses
        /// '.' as the decimal mark whatever the user's locale.
        /// </summary>
        public CultureInfo ASNumCulture = new CultureInfo("en-US");

        /// <summary>
        /// Both arrays hold exactly 20 values. Every loop over them here uses the literal 20, so
        /// changing the length means changing all of those loops.
        /// </summary>
        double[] _CalcJoint = new double[20];
        double[] _CalcTrans = new double[20];

        /// <summary>
        /// Defaults to 500. LoadMainFormAttributes falls back to 500 when the stored text is
        /// missing or is not an integer.
        /// </summary>
        public int LastInspectTimerValue = 500;

        InitManager()
        {
            // This must exist before the loaders run, because LoadMainFormAttributes calls Clear
            // on it and would throw on null.
            OpenCustomerNodes = new List<string>();

            // Form attributes are loaded before the customer tree because they fill
            // OpenCustomerNodes, which LoadKunden uses to decide which nodes to expand.
            LoadMainFormAttributes();
            LoadKunden();
            LoadSavedConnections();
            LoadCmdHistory();
            LoadKeywordHelp();
            LoadCalc();
        }

        /// <summary>
        /// The first read builds the instance, and that reads six files. A missing or unreadable
        /// file can show a message box at this point.
        /// </summary>
        public static InitManager Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new InitManager();
                }
                return instance;
            }
        }

        public string FormPosition
        {
            get { return formPosition; }
            set { formPosition = value; }
        }

        public string FormSize
        {
            get { return formSize; }
            set { formSize = value; }
        }

        public int LogWindowHeight
        {
            get { return logWindowHeight; }
            set { logWindowHeight = value; }
        }

        public string Projektpfad
        {
            get { return projektpfad; }
            set { projektpfad = value; }
        }

        public string Projekttitel
        {
            get { return projekttitel; }
            set { projekttitel = value; }
        }

        public string Tabs
        {
            get { return tabs; }
            set { tabs = value; }
        }

        public string Wins
        {
            get { return wins; }
            set { wins = value; }
        }

        public List<string> CmdHistory
        {
            get { return _CmdHistory; }
            set { _CmdHistory = value; }
        }

        /// <summary>
        /// Exposes the top-level tree nodes built by LoadKunden. There is no setter, so callers
        /// change the list in place.
        /// </summary>
        public List<TreeNode> Kundenstamm
        {
            get { return treeNodes; }
        }

        public List<string> SavedConnections
        {
            get { return savedConnections; }
            set { savedConnections = value; }
        }

        public int SplitterDistanceNormal
        {
            get { return splitterDistanceNormal; }
            set { splitterDistanceNormal = value; }
        }

        public int SplitterDistanceMaximized
        {
            get { return splitterDistanceMaximized; }
            set { splitterDistanceMaximized = value; }
        }

        public bool WindowMaximized
        {
            get { return windowMaximized; }
            set { windowMaximized = value; }
        }

        /// <summary>
        /// Builds the customer tree from Projects.xml under the root element KundenStamm. Each
        /// top-level node starts with an empty path, and the helper methods fill in its children
        /// recursively. Any exception, including a missing file or a missing name or comment
        /// attribute, is caught here and shown in a message box. Nodes added before the failure
        /// remain in the list.
        /// </summary>
        private void LoadKunden()
        {
            string pfad = "";

            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(ConfigManager.Instance.DataPath + "Projects.xml");

                TreeNode node;
                XmlNode xnode = doc.SelectSingleNode("KundenStamm");
                if (xnode == null)
                {
                    return;
                }

                // Only children named Kunde or Kundengruppe become nodes; any other child element
                // is skipped.
                foreach (XmlNode knd in xnode)
                {
                    pfad = "";
                    switch (knd.Name)
                    {
                        case "Kunde":
                            node = new TreeNode();
                            LoadKnd(knd, node, pfad);
                            treeNodes.Add(node);
                            break;
                        case "Kundengruppe":
                            node = new TreeNode();
                            LoadKndGrp(knd, node, pfad);
                            treeNodes.Add(node);
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error:\n " + ex.Message, "Error", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Builds a customer-group node and its customers. The name and comment attributes are
        /// required, and the Tag records the node type that the Write methods switch on later.
        /// </summary>
        private void LoadKndGrp(XmlNode xnode, TreeNode pnode, string pfad)
        {
            pnode.Text = xnode.Attributes["name"].Value;
            pnode.ImageIndex = pnode.SelectedImageIndex = (int)ClientTreeImage.ClientDir;
            pnode.ToolTipText = xnode.Attributes["comment"].Value;
            pnode.Tag = As_Datei.PrjKndTyp.KndGroup;

            // The group path is the incoming path plus this node's name. A group "G1" gets path
            // "G1", and a customer "C1" under it gets "G1C1".
            pfad += pnode.Text;

            TreeNode node;
            foreach (XmlNode knd in xnode)
            {
                if (knd.Name == "Kunde")
                {
                    node = new TreeNode();
                    LoadKnd(knd, node, pfad);
                    pnode.Nodes.Add(node);
                }
            }

            // The group opens only if its joined path appears in OpenCustomerNodes.
            if (OpenCustomerNodes.Contains(pfad))
            {
                pnode.Expand();
            }
        }

        /// <summary>
        /// Builds a customer node whose children are projects or project groups. It passes the
        /// extended path down, so a project "P1" under "G1C1" gets path "G1C1P1".
        /// </summary>
        private void LoadKnd(XmlNode xnode, TreeNode pnode, string pfad)
        {
            pnode.Text = xnode.Attributes["name"].Value;
            pnode.ImageIndex = pnode.SelectedImageIndex = (int)ClientTreeImage.Client;
            pnode.ToolTipText = xnode.Attributes["comment"].Value;
            pnode.Tag = As_Datei.PrjKndTyp.Knd;

            pfad += pnode.Text;

            TreeNode node;
            foreach (XmlNode knd in xnode)
            {
                switch (knd.Name)
                {
                    case "Projekt":
                        node = new TreeNode();
                        LoadPrj(knd, node, pfad);
                        pnode.Nodes.Add(node);
                        break;
                    case "Projektgruppe":
                        node = new TreeNode();
                        LoadPrjGrp(knd, node, pfad);
                        pnode.Nodes.Add(node);
                        break;
                }

                if (OpenCustomerNodes.Contains(pfad))
                {
                    pnode.Expand();
                }
            }
        }

        /// <summary>
        /// Builds a project-group node; only Projekt children are read, and each one receives this
        /// group's path.
        /// </summary>
        private void LoadPrjGrp(XmlNode xnode, TreeNode pnode, string pfad)
        {
            pnode.Text = xnode.Attributes["name"].Value;
            pnode.ImageIndex = pnode.SelectedImageIndex = (int)ClientTreeImage.FactoryDir;
            pnode.ToolTipText = xnode.Attributes["comment"].Value;
            pnode.Tag = As_Datei.PrjKndTyp.PrjGroup;

            pfad += pnode.Text;

            TreeNode node;
            foreach (XmlNode prj in xnode)
            {
                if (prj.Name == "Projekt")
                {
                    node = new TreeNode();
                    LoadPrj(prj, node, pfad);
                    pnode.Nodes.Add(node);
                }
            }

            if (OpenCustomerNodes.Contains(pfad))
            {
                pnode.Expand();
            }
        }

        /// <summary>
        /// Builds a project node from its Projektdatei children. Expansion is decided by the same
        /// path lookup used for groups and customers.
        /// </summary>
        private void LoadPrj(XmlNode xnode, TreeNode pnode, string pfad)
        {
            pnode.Text = xnode.Attributes["name"].Value;
            pnode.ImageIndex = pnode.SelectedImageIndex = (int)ClientTreeImage.Factory;
            pnode.ToolTipText = xnode.Attributes["comment"].Value;
            pnode.Tag = As_Datei.PrjKndTyp.Prj;

            pfad += pnode.Text;

            TreeNode node;
            foreach (XmlNode prdDatei in xnode)
            {
                if (prdDatei.Name == "Projektdatei")
                {
                    node = new TreeNode();
                    LoadPrjFile(prdDatei, node, pfad);
                    pnode.Nodes.Add(node);
                }
            }

            if (OpenCustomerNodes.Contains(pfad))
            {
                pnode.Expand();
            }
        }

        /// <summary>
        /// Builds a file leaf. It is tagged File and marked red when the file it names cannot be
        /// found.
        /// </summary>
        private void LoadPrjFile(XmlNode xnode, TreeNode pnode, string pfad)
        {
            string path;
            string root = ConfigManager.Instance.GetProjectPath();
            pnode.Text = xnode.Attributes["name"].Value;
            path = xnode.Attributes["path"].Value;
            pnode.ImageIndex = pnode.SelectedImageIndex = (int)ASFileImage.FileNode;
            pnode.ToolTipText = xnode.Attributes["comment"].Value;
            // The tooltip holds the comment and the stored path joined by "\r\n". WritePrj later
            // splits it at the last "\r\n" to recover both attributes.
            pnode.ToolTipText = pnode.ToolTipText + "\r\n" + path;
            pnode.Tag = As_Datei.PrjKndTyp.File;

            pfad = pnode.Text;

            // A path without a drive part ":\\" (or a leading '/' under Mono) is taken as relative
            // to the project root. With root "D:\\Work" and path "cell\\main.as", the file checked
            // is "D:\\Work\\cell\\main.as". This happens after the tooltip is set, so the relative
            // form is what gets saved again.
            if (!path.Contains(":\\") && !path.StartsWith("/"))
            {
                if (root != "")
                    path = root + "\\" + path;
            }

            try
            {
                // A missing file, or an exception while checking for it, turns the node text red;
                // the node is still added to the tree.
                if (!System.IO.File.Exists(path))
                {
                    pnode.ForeColor = System.Drawing.Color.Red;
                }
            }
            catch (Exception)
            {
                pnode.ForeColor = System.Drawing.Color.Red;
            }
        }

        /// <summary>
        /// Reads Connections.xml into savedConnections. A load failure shows a message and leaves
        /// the list empty. Each child element needs all three attributes.
        /// </summary>
        private void LoadSavedConnections()
        {
            XmlDocument doc = new XmlDocument();
            try
            {
                doc.Load(ConfigManager.Instance.DataPath + "Connections.xml");
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error:\n " + ex.Message, "Error", MessageBoxButtons.OK);
                return;
            }

            XmlNode xml = doc.SelectSingleNode("ConnectionListe");

            if (xml == null) return;

            foreach (XmlNode node in xml)
            {
                string pfad = "";
                pfad = node.Attributes["name"].Value + "\n";
                pfad = pfad + node.Attributes["ip_port"].Value + "\n";
                pfad += node.Attributes["port_rate"].Value;
                savedConnections.Add(pfad);
            }
        }

        /// <summary>
        /// Reads each child's Command attribute into the history list in file order; the child
        /// element's name is not checked.
        /// </summary>
        private void LoadCmdHistory()
        {
            XmlDocument doc = new XmlDocument();
            try
            {
                doc.Load(ConfigManager.Instance.DataPath + "CommandHistory.xml");
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error:\n " + ex.Message, "Error", MessageBoxButtons.OK);
                return;
            }

            XmlNode xml = doc.SelectSingleNode("CommandList");

            if (xml == null) return;

            foreach (XmlNode node in xml)
            {
                string pfad = "";
                pfad = node.Attributes["Command"].Value;
                _CmdHistory.Add(pfad);
            }
        }

        /// <summary>
        /// Fills HelpList from KeywordHelp.xml. The key is the name attribute in upper case and the
        /// value is the element's inner text.
        /// </summary>
        private void LoadKeywordHelp()
        {
            XmlDocument doc = new XmlDocument();
            try
            {
                doc.Load(ConfigManager.Instance.DataPath + "KeywordHelp.xml");
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error:\n " + ex.Message, "Error", MessageBoxButtons.OK);
                return;
            }

            XmlNode xml = doc.SelectSingleNode("KeywordHelp");

            if (xml == null) return;

            foreach (XmlNode node in xml.ChildNodes)
            {
                // Because keys are upper-cased before the check, "move" and "MOVE" collide, and
                // only the first one read is kept.
                if (!HelpList.ContainsKey(node.Attributes.GetNamedItem("name").InnerText.ToUpper()))
                {
                    HelpList.Add(node.Attributes.GetNamedItem("name").InnerText.ToUpper(), node.InnerText);
                }
            }
        }

        /// <summary>
        /// Reads window layout and session state from Initialisierungen.xml under the root element
        /// Zustände. Each element is optional, and a missing one leaves the current value or
        /// default in place. Only the document load is inside the try.
        /// </summary>
        private void LoadMainFormAttributes()
        {
            XmlDocument doc = new XmlDocument();
            XmlNode node;

            try
            {
                doc.Load(ConfigManager.Instance.DataPath + "Initialisierungen.xml");
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error:\n " + ex.Message, "Error", MessageBoxButtons.OK);
                return;
            }

            node = doc.SelectSingleNode("/Zustände/SplitterDistanceNormal");
            if (node != null)
            {
                // Int32.Parse throws on non-integer text and nothing here catches it, so the
                // stored value must be a plain integer.
                splitterDistanceNormal = Int32.Parse(node.InnerText);
            }

            node = doc.SelectSingleNode("/Zustände/SplitterDistanceMaximized");
            if (node != null)
            {
                splitterDistanceMaximized = Int32.Parse(node.InnerText);
            }

            node = doc.SelectSingleNode("/Zustände/Maximized");
            if (node != null)
            {
                // The comparison ignores case, which matches the "True" or "False" that WriteToXml
                // produces from bool.ToString.
                windowMaximized = (node.InnerText.ToUpper() == "TRUE");
            }

            node = doc.SelectSingleNode("/Zustände/FormPosition");
            if (node != null)
            {
                FormPosition = (node.InnerText);
            }

            node = doc.SelectSingleNode("/Zustände/FormSize");
            if (node != null)
            {
                FormSize = (node.InnerText);
            }

            node = doc.SelectSingleNode("/Zustände/ProjektTabs");
            if (node != null)
            {
                // These four attributes must be present on ProjektTabs; a missing one throws.
                projektpfad = node.Attributes["Projektpfad"].Value;
                projekttitel = node.Attributes["Projekttitel"].Value;
                LastTemplate = node.Attributes["LastTemplate"].Value;
                tabs = node.Attributes["Tabs"].Value;

                // Wins is looked up with GetNamedItem, so it may be absent and wins then keeps its
                // current value.
                var node1 = node.Attributes.GetNamedItem("Wins");
                if (node1 != null)
                {
                    wins = node1.InnerText;
                }
            }

            node = doc.SelectSingleNode("/Zustände/LogWindowHeight");
            if (node != null)
            {
                logWindowHeight = Int32.Parse(node.InnerText);
            }

            // Cleared first, so with no OpenCustomerNodes element in the file every tree node
            // starts collapsed.
            OpenCustomerNodes.Clear();
            node = doc.SelectSingleNode("/Zustände/OpenCustomerNodes");
            if (node != null)
            {
                // Example: "G1;G1C1;" splits into "G1" and "G1C1". The empty entry after the
                // trailing ';' is dropped.
                OpenCustomerNodes = node.InnerText.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries).ToList();
            }

            node = doc.SelectSingleNode("/Zustände/TaskOrder");
            if (node != null)
            {
                foreach (XmlNode node1 in node)
                {
                    // Only the inner text is passed to TaskOrder; the child element's own name is
                    // not read here.
                    var to = new TaskOrder(node1.InnerText);
                    if (!TOrderList.ContainsKey(to.NumTasks))
                    {
                        TOrderList.Add(to.NumTasks, to);
                    }
                }
            }

            // TryParse sets val to 0 on failure, so it is reset to 500 to keep the default.
            int val = 500;
            node = doc.SelectSingleNode("/Zustände/LastInspectTimerValue");
            if (node != null)
            {
                if (!int.TryParse(node.InnerText, out val))
                {
                    val = 500;
                }
            }

            LastInspectTimerValue = val;
        }

        /// <summary>
        /// Reads both calculation arrays from CalcPnt.xml. A missing or unloadable file returns
        /// silently and leaves the arrays as they are, which is all zeros on first load.
        /// </summary>
        private void LoadCalc()
        {
            XmlNode node, node1, attr;
            XmlDocument doc = new XmlDocument();

            try
            {
                // A missing file is normal here: no message is shown, unlike the other loaders.
                if (System.IO.File.Exists(ConfigManager.Instance.DataPath + "CalcPnt.xml"))
                {
                    doc.Load(ConfigManager.Instance.DataPath + "CalcPnt.xml");
                }
                else
                {
                    return;
                }
            }
            catch (Exception) { return; }

            node1 = doc.SelectSingleNode("CalcPnt");
            if (node1 == null) return;

            node = node1.SelectSingleNode("CalcJoint");
            if (node == null)
            {
                for (int i = 0; i < 20; i++)
                {
                    _CalcJoint[0] = 0.0;
                }
            }
            else
            {
                double dbl;
                for (int i = 0; i < 20; i++)
                {
                    XmlNode n = node.Attributes.GetNamedItem(string.Format("Value{0}", i));
                    attr = n;
                    // Attributes are named Value0 to Value19 and parsed with en-US rules. A
                    // missing attribute or unparsable text leaves that element unchanged, so "1.5"
                    // is read as 1.5 while "1,5" is not.
                    if (n != null && double.TryParse(attr.InnerText, NumberStyles.Number, ASNumCulture, out dbl))
                    {
                        _CalcJoint[i] = dbl;
                    }
                }
            }

            node = node1.SelectSingleNode("CalcTrans");
            if (node == null)
            {
                for (int i = 0; i < 20; i++)
                {
                    _CalcTrans[0] = 0.0;
                }
            }
            else
            {
                double dbl;
                for (int i = 0; i < 20; i++)
                {
                    XmlNode n = node.Attributes.GetNamedItem(string.Format("Value{0}", i));
                    attr = n;
                    if (n != null && double.TryParse(attr.InnerText, NumberStyles.Number, ASNumCulture, out dbl))
                    {
                        _CalcTrans[i] = dbl;
                    }
                }
            }
        }

        /// <summary>
        /// Rewrites Projects.xml from the TreeView. Only top-level nodes tagged KndGroup or Knd are
        /// written, and each recursive helper handles one level of the hierarchy. Any exception is
        /// swallowed.
        /// </summary>
        public void WriteProjects(TreeView tv)
        {
            var settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.NewLineOnAttributes = true;

            try
            {
                var xmlWriter = System.Xml.XmlWriter.Create(ConfigManager.Instance.DataPath + "Projects.xml", settings);
                xmlWriter.WriteStartElement("KundenStamm");

                As_Datei.PrjKndTyp pKnd;

                foreach (TreeNode node in tv.Nodes)
                {
                    pKnd = (As_Datei.PrjKndTyp)node.Tag;

                    switch (pKnd)
                    {
                        case As_Datei.PrjKndTyp.KndGroup:
                            xmlWriter.WriteStartElement("Kundengruppe");
                            xmlWriter.WriteAttributeString("name", node.Text);
                            xmlWriter.WriteAttributeString("comment", node.ToolTipText);
                            // The expanded attribute is written, but the loaders here do not read
                            // it; expansion is restored from OpenCustomerNodes.
                            if (node.IsExpanded)
                                xmlWriter.WriteAttributeString("expanded", "yes");
                            else
                                xmlWriter.WriteAttributeString("expanded", "no");

                            WriteKndGrp(xmlWriter, node);

                            xmlWriter.WriteEndElement();
                            break;
                        case As_Datei.PrjKndTyp.Knd:
                            xmlWriter.WriteStartElement("Kunde");
                            xmlWriter.WriteAttributeString("name", node.Text);
                            xmlWriter.WriteAttributeString("comment", node.ToolTipText);
                            if (node.IsExpanded)
                                xmlWriter.WriteAttributeString("expanded", "yes");
                            else
                                xmlWriter.WriteAttributeString("expanded", "no");

                            WriteKnd(xmlWriter, node);

                            xmlWriter.WriteEndElement();
                            break;
                    }
                }
                xmlWriter.WriteEndElement();
                xmlWriter.Close();
                xmlWriter.Dispose();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Rewrites Connections.xml as one Verbindung element per saved entry. This is the reverse
        /// of LoadSavedConnections.
        /// </summary>
        public void WriteConnections()
        {
            var settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.NewLineOnAttributes = true;

            try
            {
                var xmlWriter = System.Xml.XmlWriter.Create(ConfigManager.Instance.DataPath + "Connections.xml", settings);
                xmlWriter.WriteStartElement("ConnectionListe");

                foreach (string pfad in savedConnections)
                {
                    // Each entry must split into at least three parts. Otherwise indexing vals
                    // throws, and the empty catch ends the write.
                    string[] vals = pfad.Split(new char[] { '\n' });
                    xmlWriter.WriteStartElement("Verbindung");
                    xmlWriter.WriteAttributeString("name", vals[0]);
                    xmlWriter.WriteAttributeString("ip_port", vals[1]);
                    xmlWriter.WriteAttributeString("port_rate", vals[2]);
                    xmlWriter.WriteEndElement();
                }
                xmlWriter.WriteEndElement();
                xmlWriter.Close();
                xmlWriter.Dispose();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Rewrites CommandHistory.xml with one Command_ element per entry, in list order.
        /// </summary>
        public void WriteCommandHist()
        {
            var settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.NewLineOnAttributes = true;

            try
            {
                var xmlWriter = System.Xml.XmlWriter.Create(ConfigManager.Instance.DataPath + "CommandHistory.xml", settings);
                xmlWriter.WriteStartElement("CommandList");

                foreach (string cmd in _CmdHistory)
                {
                    xmlWriter.WriteStartElement("Command_");
                    xmlWriter.WriteAttributeString("Command", cmd);
                    xmlWriter.WriteEndElement();
                }
                xmlWriter.WriteEndElement();
                xmlWriter.Close();
                xmlWriter.Dispose();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Rewrites KeywordHelp.xml from HelpList. Keys are written in their stored upper case, and
        /// the help text becomes element text.
        /// </summary>
        public void WriteKeywordHelp()
        {
            var settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.NewLineOnAttributes = true;

            try
            {
                var xmlWriter = System.Xml.XmlWriter.Create(ConfigManager.Instance.DataPath + "KeywordHelp.xml", settings);
                xmlWriter.WriteStartElement("KeywordHelp");

                foreach (var help in HelpList)
                {
                    xmlWriter.WriteStartElement("Keyword");
                    xmlWriter.WriteAttributeString("name", help.Key);
                    xmlWriter.WriteString(help.Value);
                    xmlWriter.WriteEndElement();
                }
                xmlWriter.WriteEndElement();
                xmlWriter.Close();
                xmlWriter.Dispose();
            }
            catch (Exception) { }
        }


        /// <summary>
        /// Rewrites CalcPnt.xml with both arrays as attributes Value0 to Value19, the same layout
        /// LoadCalc reads.
        /// </summary>
        public void WriteCalc()
        {
            var settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.NewLineOnAttributes = true;

            try
            {
                var xmlWriter = System.Xml.XmlWriter.Create(ConfigManager.Instance.DataPath + "CalcPnt.xml", settings);
                xmlWriter.WriteStartElement("CalcPnt");

                xmlWriter.WriteStartElement("CalcJoint");
                for (int i = 0; i < 20; i++)
                {
                    // Formatting with ASNumCulture keeps the values readable by LoadCalc's en-US
                    // parse; for example 2.25 is written as "2.25".
                    xmlWriter.WriteAttributeString(string.Format("Value{0}", i), _CalcJoint[i].ToString(ASNumCulture));
                }
                xmlWriter.WriteEndElement();

                xmlWriter.WriteStartElement("CalcTrans");
                for (int i = 0; i < 20; i++)
                {
                    xmlWriter.WriteAttributeString(string.Format("Value{0}", i), _CalcTrans[i].ToString(ASNumCulture));
                }
                xmlWriter.WriteEndElement();
                xmlWriter.WriteEndElement();

                xmlWriter.Close();
                xmlWriter.Dispose();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Rewrites Initialisierungen.xml with every value that LoadMainFormAttributes reads back,
        /// under the same element and attribute names.
        /// </summary>
        public void WriteToXml()
        {
            var settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.NewLineOnAttributes = true;

            try
            {
                var xmlWriter = System.Xml.XmlWriter.Create(ConfigManager.Instance.DataPath + "Initialisierungen.xml", settings);
                xmlWriter.WriteStartElement("Zustände");

                xmlWriter.WriteStartElement("ProjektTabs");
                xmlWriter.WriteAttributeString("Projektpfad", Projektpfad);
                xmlWriter.WriteAttributeString("Projekttitel", Projekttitel);
                xmlWriter.WriteAttributeString("LastTemplate", LastTemplate);
                xmlWriter.WriteAttributeString("Tabs", tabs);
                xmlWriter.WriteAttributeString("Wins", wins);
                xmlWriter.WriteEndElement();

                xmlWriter.WriteStartElement("SplitterDistanceNormal");
                xmlWriter.WriteString(splitterDistanceNormal.ToString());
                xmlWriter.WriteEndElement();

                xmlWriter.WriteStartElement("SplitterDistanceMaximized");
                xmlWriter.WriteString(splitterDistanceMaximized.ToString());
                xmlWriter.WriteEndElement();

                xmlWriter.WriteStartElement("Maximized");
                // bool.ToString gives "True" or "False", and the loader's upper-case comparison
                // accepts either.
                xmlWriter.WriteString(windowMaximized.ToString());
                xmlWriter.WriteEndElement();

                xmlWriter.WriteStartElement("FormPosition");
                xmlWriter.WriteString(formPosition);
                xmlWriter.WriteEndElement();

                xmlWriter.WriteStartElement("FormSize");
                xmlWriter.WriteString(formSize);
                xmlWriter.WriteEndElement();

                xmlWriter.WriteStartElement("LogWindowHeight");
                xmlWriter.WriteValue(logWindowHeight);
                xmlWriter.WriteEndElement();

                xmlWriter.WriteStartElement("OpenCustomerNodes");
                // Each path gets a trailing ';', so the list "G1" and "G1C1" is stored as
                // "G1;G1C1;", which the loader splits back apart.
                foreach (var openNode in OpenCustomerNodes)
                {
                    xmlWriter.WriteValue(openNode + ";");
                }
                xmlWriter.WriteEndElement();

                xmlWriter.WriteStartElement("LastInspectTimerValue");
                xmlWriter.WriteValue(LastInspectTimerValue);
                xmlWriter.WriteEndElement();

                // The TaskOrder element is written only when there are entries. Each child is
                // named after the entry's Name and holds its Data as text.
                if (TOrderList.Count > 0)
                {
                    xmlWriter.WriteStartElement("TaskOrder");
                    foreach (var to in TOrderList)
                    {
                        xmlWriter.WriteStartElement(to.Value.Name);
                        xmlWriter.WriteString(to.Value.Data);
                        xmlWriter.WriteEndElement();
                    }
                    xmlWriter.WriteEndElement();
                }

                xmlWriter.WriteEndElement();
                xmlWriter.Close();
                xmlWriter.Dispose();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Writes the customers inside a group; children with any other tag are skipped.
        /// </summary>
        private void WriteKndGrp(System.Xml.XmlWriter xmlWriter, TreeNode pnode)
        {
            As_Datei.PrjKndTyp pKnd;

            foreach (TreeNode node in pnode.Nodes)
            {
                pKnd = (As_Datei.PrjKndTyp)node.Tag;
                if (pKnd == As_Datei.PrjKndTyp.Knd)
                {
                    xmlWriter.WriteStartElement("Kunde");
                    xmlWriter.WriteAttributeString("name", node.Text);
                    xmlWriter.WriteAttributeString("comment", node.ToolTipText);
                    if (node.IsExpanded)
                        xmlWriter.WriteAttributeString("expanded", "yes");
                    else
                        xmlWriter.WriteAttributeString("expanded", "no");

                    WriteKnd(xmlWriter, node);

                    xmlWriter.WriteEndElement();
                }
            }
        }

        /// <summary>
        /// Writes a customer's children, which are projects and project groups. Each one is passed
        /// to the helper for its own level.
        /// </summary>
        private void WriteKnd(System.Xml.XmlWriter xmlWriter, TreeNode pnode)
        {
            As_Datei.PrjKndTyp pKnd;

            foreach (TreeNode node in pnode.Nodes)
            {
                pKnd = (As_Datei.PrjKndTyp)node.Tag;
                switch (pKnd)
                {
                    case As_Datei.PrjKndTyp.Prj:
                        xmlWriter.WriteStartElement("Projekt");
                        xmlWriter.WriteAttributeString("name", node.Text);
                        xmlWriter.WriteAttributeString("comment", node.ToolTipText);
                        if (node.IsExpanded)
                            xmlWriter.WriteAttributeString("expanded", "yes");
                        else
                            xmlWriter.WriteAttributeString("expanded", "no");

                        WritePrj(xmlWriter, node);

                        xmlWriter.WriteEndElement();
                        break;
                    case As_Datei.PrjKndTyp.PrjGroup:
                        xmlWriter.WriteStartElement("Projektgruppe");
                        xmlWriter.WriteAttributeString("name", node.Text);
                        xmlWriter.WriteAttributeString("comment", node.ToolTipText);
                        if (node.IsExpanded)
                            xmlWriter.WriteAttributeString("expanded", "yes");
                        else
                            xmlWriter.WriteAttributeString("expanded", "no");

                        WritePrjGrp(xmlWriter, node);

                        xmlWriter.WriteEndElement();
                        break;
                }
            }
        }

        /// <summary>
        /// Writes the projects inside a project group; only children tagged Prj are written.
        /// </summary>
        private void WritePrjGrp(System.Xml.XmlWriter xmlWriter, TreeNode pnode)
        {
            As_Datei.PrjKndTyp pKnd;

            foreach (TreeNode node in pnode.Nodes)
            {
                pKnd = (As_Datei.PrjKndTyp)node.Tag;
                if (pKnd == As_Datei.PrjKndTyp.Prj)
                {
                    xmlWriter.WriteStartElement("Projekt");
                    xmlWriter.WriteAttributeString("name", node.Text);
                    xmlWriter.WriteAttributeString("comment", node.ToolTipText);
                    if (node.IsExpanded)
                        xmlWriter.WriteAttributeString("expanded", "yes");
                    else
                        xmlWriter.WriteAttributeString("expanded", "no");

                    WritePrj(xmlWriter, node);
                    xmlWriter.WriteEndElement();
                }
            }
        }

        /// <summary>
        /// Writes the file leaves of a project. It splits each tooltip back into the comment and
        /// path attributes.
        /// </summary>
        private void WritePrj(System.Xml.XmlWriter xmlWriter, TreeNode pnode)
        {
            As_Datei.PrjKndTyp pKnd;

            foreach (TreeNode node in pnode.Nodes)
            {
                pKnd = (As_Datei.PrjKndTyp)node.Tag;
                if (pKnd == As_Datei.PrjKndTyp.File)
                {
                    string tmp;
                    int pos;

                    xmlWriter.WriteStartElement("Projektdatei");
                    xmlWriter.WriteAttributeString("name", node.Text);
                    tmp = node.ToolTipText;
                    // Example: "main cell\r\ncell\\main.as" has its last "\r\n" at 9, which gives
                    // comment "main cell" and path "cell\\main.as". A tooltip with no "\r\n" is
                    // saved as the comment with an empty path.
                    pos = tmp.LastIndexOf("\r\n");
                    if (pos > -1)
                    {
                        xmlWriter.WriteAttributeString("comment", tmp.Remove(pos));
                        xmlWriter.WriteAttributeString("path", tmp.Substring(pos + 2, tmp.Length - pos - 2));
                    }
                    else
                    {
                        xmlWriter.WriteAttributeString("comment", tmp);
                        xmlWriter.WriteAttributeString("path", "");
                    }
                    xmlWriter.WriteEndElement();
                }
            }
        }

        /// <summary>
        /// Copies up to 20 leading values and saves to disk at once. A 3-element input changes only
        /// indices 0 to 2, and values past 20 are ignored.
        /// </summary>
        public void SetCalcJoint(double[] val)
        {
            for (int i = 0; i < 20 && i < val.Count(); i++)
            {
                _CalcJoint[i] = val[i];
            }
            WriteCalc();
        }

        /// <summary>
        /// Returns a new 20-element copy, so changes the caller makes do not reach the stored
        /// array.
        /// </summary>
        public void GetCalcJoint(out double[] val)
        {
            val = new double[20];
            for (int i = 0; i < 20; i++)
            {
                val[i] = _CalcJoint[i];
            }
        }

        /// <summary>
        /// Same as SetCalcJoint but for the translation array; the write saves both arrays
        /// together.
        /// </summary>
        public void SetCalcTrans(double[] val)
        {
            for (int i = 0; i < 20 && i < val.Count(); i++)
            {
                _CalcTrans[i] = val[i];
            }
            WriteCalc();
        }

        /// <summary>
        /// Returns a new 20-element copy of the translation values.
        /// </summary>
        public void GetCalcTrans(out double[] val)
        {
            val = new double[20];
            for (int i = 0; i < 20; i++)
            {
                val[i] = _CalcTrans[i];
            }
        }
    }
}
