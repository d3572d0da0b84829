/*
 * Keeps program settings in an XML document under a working folder built from the root of the
 * common application data folder, shared through one lazily created instance. LoadConfig must run
 * first: it fixes the file path and loads the file, or starts an empty Configuration root in
 * memory when the file is missing. GetParam and SetParam read and write two-level elements at
 * Configuration/catalog/key, and GetParam writes a missing value back with its default. Changes
 * stay in memory until SaveConfig writes the document to the path LoadConfig set. Every public
 * operation takes the same lock and logs exceptions instead of throwing them.
 */
using System;
using System.IO;
using System.Xml;

namespace Configuration
{
    public class JobConfig
    {
        private string _xmlFile;
        /// <summary>
        /// Guards _doc and _xmlFile; a C# lock can be re-entered by the thread holding it, so
        /// GetParam can call SetParam while inside it.
        /// </summary>
        private object _lockXml;

        private XmlDocument _doc;

        /// <summary>
        /// Created on the first getInstance call and then handed to every later caller.
        /// </summary>
        static JobConfig _Config;

        static public JobConfig getInstance()
        {
            if(_Config == null)
            {
                _Config = new JobConfig();
            }
            return _Config;
        }

        private string _workingFolder = "";
        public JobConfig()
        {
            // GetPathRoot returns the root of the common application data folder: on Windows the
            // system drive with its trailing backslash, so "C:\" becomes "C:\ProgramData\ArtCut\";
            // under Mono "/".
            _workingFolder = System.IO.Path.GetPathRoot(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData));
            _workingFolder += "ProgramData\\ArtCut\\";
            // Stays empty until LoadConfig runs, and SaveConfig writes to whatever path this
            // holds.
            _xmlFile = "";

            _lockXml = new object();
            _doc = new XmlDocument(); 
        }

        public string GetWorkingFolder()
        {
            return _workingFolder;
        }

        public void LoadConfig(string strXml)
        {
            lock (_lockXml)
            {
                try
                {
                    // The name is appended to the working folder as given, so "Parameters.xml"
                    // becomes the file Parameters.xml inside the ArtCut folder.
                    _xmlFile = _workingFolder + strXml;
                    if (File.Exists(_xmlFile) == true)
                    {
                        _doc.Load(_xmlFile);
                    }
                    else
                    {
                        //--------------create---------//
                        string strRoot = "";
                        // The new root exists only in memory; no file is created until SaveConfig
                        // is called.
                        strRoot = "<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n";
                        strRoot += "<Configuration>\r\n";
                        strRoot += "</Configuration>\r\n";
                        _doc.LoadXml(strRoot);
                    }
                }
                catch (Exception ex)
                {
                    Common.Util.WriteLog(ex.StackTrace);
                }

            }
        }

        public string GetParam(string catalog, string key, string defaultValue)
        {
            lock (_lockXml)
            {
                string ret = defaultValue;
                try
                {
                    // For catalog "Culture" and key "UI" this path is Configuration/Culture/UI.
                    string strCategory = "Configuration/" + catalog + "/" + key;
                    XmlNode node = _doc.SelectSingleNode(strCategory);
                    if (node != null)
                    {
                        ret = node.InnerText;
                    }
                    else
                    {
                        // A missing key returns the default and also adds it to the document, so
                        // GetParam("Culture", "UI", "zh-cn") adds a Culture element holding UI
                        // with text zh-cn, which a later SaveConfig stores.
                        SetParam(catalog, key, ret);
                    }

                }
                catch (Exception ex)
                {
                    Common.Util.WriteLog(ex.StackTrace);
                }

                return ret;
            }
        }

        public void SetParam(string catalog, string key, string value)
        {
            lock (_lockXml)
            {
                try
                {
                    string strRoot = "Configuration";
                    XmlNode rootNode = _doc.SelectSingleNode(strRoot);
                    // Without a root there is no loaded document to add to, so nothing is written.
                    if (rootNode == null) return;

                    string strCategory = "Configuration/" + catalog;
                    XmlNode categoryNode = _doc.SelectSingleNode(strCategory);
                    if (categoryNode == null)
                    {
                        // catalog and key become element names, so a name that is not a valid XML
                        // name throws here and is only logged.
                        XmlNode newCatalog = _doc.CreateNode(System.Xml.XmlNodeType.Element, catalog, null);
                        rootNode.AppendChild(newCatalog);

                        // Selected again by path so the check and append below use the node now in
                        // the tree.
                        categoryNode = _doc.SelectSingleNode(strCategory);
                    }
                    if (categoryNode == null) return;

                    string strXmlPath = "Configuration/" + catalog + "/" + key;
                    XmlNode xmlNode = _doc.SelectSingleNode(strXmlPath);
                    if (xmlNode != null)
                    {
                        // SelectSingleNode returns the first match, so when keys are duplicated
                        // only the first one is overwritten.
                        xmlNode.InnerText = value;
                    }
                    else
                    {
                        XmlNode newNode = _doc.CreateNode(System.Xml.XmlNodeType.Element, key, null);
                        newNode.InnerText = value;
                        categoryNode.AppendChild(newNode);
                    }
                }
                catch (Exception ex)
                {
                    Common.Util.WriteLog(ex.StackTrace);
                }
            }
        }

        public void SaveConfig()
        {
            lock (_lockXml)
            {
                try
                {
                    _doc.Save(_xmlFile);
                }
                catch (Exception ex)
                {
                    Common.Util.WriteLog(ex.StackTrace);
                }
            }
        }

    }
}
