/*
 * Keeps named groups of laser settings in memory and in an XML file in the program's folder,
 * falling back to an XML resource built into the assembly when that file is missing. Each group
 * maps a lowercased setting name to its value as text. Load fills the groups and the default group
 * name, and must run first because the constructor starts with no groups. Saving a group and
 * deleting one rewrite the whole file through Save, while SetDefault changes only memory.
 * ApplyParam turns one group into a fixed-size binary file of 32-bit integers in a working folder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace toEngraver
{
    /// <summary>
    /// 레이져 옵션을 관리하는 클래스
    /// </summary>
    class LaserParameters
    {
        /// <summary>
        /// This file name is used both under the program's base directory and, prefixed with the
        /// namespace, as the embedded resource name.
        /// </summary>
        const string DefaultLaserFile = "LaserDefault.xml";

        static LaserParameters _Laser = null;
        /// <summary>
        /// Maps a setting name to its 32-bit slot in the buffer ApplyParam writes. The byte
        /// position is the slot times 4, so feed_t1 at slot 29 lands at bytes 116–119.
        /// </summary>
        static Dictionary<string, ParamPosition> _IndexParam = new Dictionary<string, ParamPosition>()
        {
            {"max_laser_power_watt", new ParamPosition(){ offset=2, defaultValue=100}},
            {"hole_power", new ParamPosition(){offset=10, defaultValue=50}},
            {"hole_delay", new ParamPosition(){offset=11, defaultValue=10}},
            {"sharp_power", new ParamPosition(){offset=12, defaultValue=50}},
            {"sharp_feed", new ParamPosition(){offset=13, defaultValue=20}},
            {"waitthc_on_delay", new ParamPosition(){offset=9, defaultValue=10}},
            {"closelaser_delay", new ParamPosition(){offset=8, defaultValue=10}},
            {"openlaser_delay", new ParamPosition(){offset=7, defaultValue=10}},
            {"thc_on_enable", new ParamPosition(){offset=4, defaultValue=0}},
            {"thc_enable", new ParamPosition(){offset=3, defaultValue=0}},
            {"air_enable", new ParamPosition(){offset=5, defaultValue=1}},
            {"optical_shutter", new ParamPosition(){offset=6, defaultValue=0}},

            {"power_t1", new ParamPosition(){offset=20, defaultValue=50}},
            {"power_t2", new ParamPosition(){offset=21, defaultValue=50}},
            {"power_t3", new ParamPosition(){offset=22, defaultValue=50}},
            {"power_t4", new ParamPosition(){offset=23, defaultValue=50}},
            {"power_t5", new ParamPosition(){offset=24, defaultValue=50}},
            {"power_t6", new ParamPosition(){offset=25, defaultValue=50}},
            {"power_t7", new ParamPosition(){offset=26, defaultValue=50}},
            {"power_t8", new ParamPosition(){offset=27, defaultValue=50}},

            {"feed_t1", new ParamPosition(){offset=29, defaultValue=20}},
            {"feed_t2", new ParamPosition(){offset=30, defaultValue=20}},
            {"feed_t3", new ParamPosition(){offset=31, defaultValue=20}},
            {"feed_t4", new ParamPosition(){offset=32, defaultValue=20}},
            {"feed_t5", new ParamPosition(){offset=33, defaultValue=20}},
            {"feed_t6", new ParamPosition(){offset=34, defaultValue=20}},
            {"feed_t7", new ParamPosition(){offset=35, defaultValue=20}},
            {"feed_t8", new ParamPosition(){offset=36, defaultValue=20}},
        };
        /// <summary>
        /// Load reads this path and Save writes it by default; Load replaces it with any path it is
        /// given.
        /// </summary>
        private string _XmlFile = null;
        /// <summary>
        /// When read from the file this is kept as written (trimmed, not lowercased), while
        /// SetDefault and Save store it lowercased.
        /// </summary>
        private string _DefaultGroupName;
        /// <summary>
        /// Maps each lowercased group name to that group's settings, whose keys are also lowercased
        /// and whose values stay text.
        /// </summary>
        Dictionary<string, Dictionary<string, string>> _LaserParams;

        /// <summary>
        /// Creates the shared instance on first call and returns it afterwards. The constructor is
        /// public, so other instances with their own state can still be made.
        /// </summary>
        public static LaserParameters getInstance()
        {
            if (_Laser == null)
            {
                _Laser = new LaserParameters();
            }
            return _Laser;
        }
        public LaserParameters()
        {
            _XmlFile = System.AppDomain.CurrentDomain.BaseDirectory + DefaultLaserFile;
            _DefaultGroupName = "";
            _LaserParams = new Dictionary<string, Dictionary<string, string>>();
        }

        /// <summary>
        /// 리소스에 내장된 XML파일의 내용을 읽어온다.
        /// </summary>
        /// <returns>내장된 XML파일의 내용</returns>
        public static string GetEmbeddedXml()
        {
            try
            {
                var assembly = System.Reflection.Assembly.GetExecutingAssembly();
                // The resource name is the namespace prefix plus the file name, giving
                // "toEngraver.LaserDefault.xml".
                string resourceName = "toEngraver." + DefaultLaserFile;

                // A missing resource yields a null stream, and the reader's constructor then
                // throws. The catch turns that, and any read failure, into a null result.
                using (System.IO.Stream stream = assembly.GetManifestResourceStream(resourceName))
                {
                    using (System.IO.StreamReader reader = new System.IO.StreamReader(stream))
                    {
                        string result = reader.ReadToEnd();
                        return result;
                    }
                }
            }
            catch (Exception)
            {
            }

            return null;
        }

        /// <summary>
        /// XML설정파일을 읽어온다
        /// </summary>
        /// <param name="xmlFile">읽어들일 XML설정파일의 경로</param>
        public void Load(string xmlFile = "")
        {
            // This is set when the content came from the resource, so it is written to disk at the
            // end and found as a file by the next Load.
            bool bReload = false;
            // No path means the current one: the default path until a file has been loaded.
            if (string.IsNullOrEmpty(xmlFile))
                xmlFile = _XmlFile;
            _XmlFile = xmlFile;

            // Groups are cleared before reading, so if neither file nor resource is available the
            // instance ends with no groups but keeps the old default name.
            _LaserParams.Clear();

            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            // With no resolver, external DTDs and entities referenced by the file are not fetched.
            doc.XmlResolver = null;
            if (System.IO.File.Exists(xmlFile))
            {
                // A malformed file throws here, leaving Load with its groups already cleared.
                doc.Load(xmlFile);
                _XmlFile = xmlFile;
            }
            else
            {
                var xml = GetEmbeddedXml();
                if (string.IsNullOrEmpty(xml))
                    return;
                doc.LoadXml(xml);
                bReload = true;
            }

            System.Xml.XmlNode nodeDefaultGroup = doc.SelectSingleNode("/LaserSettingsGroups/DefaultGroup");
            // Groups are read only when a DefaultGroup element exists; without it no group is
            // loaded.
            if (nodeDefaultGroup != null)
            {
                _DefaultGroupName = nodeDefaultGroup.InnerText.Trim();
                System.Xml.XmlNodeList parms = doc.SelectNodes("/LaserSettingsGroups/LaserSettingsGroup");
                for (int i = 0; i < parms.Count; i++)
                {
                    System.Xml.XmlNode node = parms[i];
                    var attr = node.Attributes;
                    if (attr != null)
                    {
                        for (int n = 0; n < attr.Count; n++)
                        {
                            // The name attribute matches in any letter case. If two names are
                            // equal after lowercasing, the later group replaces the earlier one.
                            if (attr[n].Name.Equals("name", StringComparison.InvariantCultureIgnoreCase))
                            {
                                string name = attr[n].Value.Trim();
                                var param = ReadGroup(node);
                                _LaserParams[name.ToLower()] = param;
                            }
                        }
                    }
                }
            }

            // Writes the embedded defaults to the current path, creating the file that later loads
            // will find.
            if (bReload)
                Save("");
        }

        /// <summary>
        /// parameter group를 읽어온다
        /// </summary>
        private Dictionary<string, string> ReadGroup(System.Xml.XmlNode group)
        {
            // Each child node becomes one entry keyed by its lowercased name; a repeated element
            // keeps its last value.
            var values = new Dictionary<string, string>();
            for (int i = 0; i < group.ChildNodes.Count; i++)
            {
                string key = group.ChildNodes[i].Name.Trim();
                string value = group.ChildNodes[i].InnerText.Trim();
                values[key.ToLower()] = value;
            }

            return values;
        }

        /// <summary>
        /// 등록된 세팅 그룹중 하나를 기본세팅으로 설정한다.
        /// </summary>
        public void SetDefault(string groupName)
        {
            // An unknown name is ignored and the default stays as it was.
            if (_LaserParams.ContainsKey(groupName.ToLower()))
            {
                _DefaultGroupName = groupName.ToLower();
            }
        }

        /// <summary>
        /// 레이져 설정그룹을 변경하여 저장한다
        /// </summary>
        public void Save(string groupName, Dictionary<string, string> group)
        {
            // The group is replaced in memory, so the file is written once, below. If it was the
            // default, it stays the default.
            bool bDefault = _DefaultGroupName.Equals(groupName, StringComparison.InvariantCultureIgnoreCase);
            // Settings absent from the new dictionary are dropped. Keys that differ only in case
            // collapse to the one enumerated last.
            _LaserParams[groupName.ToLower()] = new Dictionary<string, string>();
            foreach(var key in group.Keys)
                _LaserParams[groupName.ToLower()][key.ToLower()] = group[key];
            if (bDefault)
                _DefaultGroupName = groupName.ToLower();
            Save("");
        }
        

        /// <summary>
        /// 기본 설정그룹의 이름을 가져온다
        /// </summary>
        public string GetDefaultGroupName()
        {
            return _DefaultGroupName;
        }

        /// <summary>
        /// 설정 그룹의 이름 목록을 구한다.
        /// </summary>
        /// <returns>그룹이름목록</returns>
        public List<string> GetGroupNameList()
        {
            // Names come back lowercased, in the dictionary's enumeration order.
            var result = new List<string>();
            foreach(string key in _LaserParams.Keys)
            {
                result.Add(key);
            }

            return result;
        }

        /// <summary>
        /// 이름으로 설정그룹값을 구한다.
        /// </summary>
        public Dictionary<string, string> GetGroupByName(string name)
        {
            // The result is a separate dictionary, so changing it does not touch the stored group.
            // An unknown name gives an empty dictionary, which ApplyParam treats as nothing to do.
            Dictionary<string, string> result = new Dictionary<string, string>();
            foreach(string key in _LaserParams.Keys)
            {
                if(key.Equals(name, StringComparison.InvariantCultureIgnoreCase))
                {
                    foreach(var subKey in _LaserParams[key].Keys)
                        result[subKey.ToLower()] = _LaserParams[key][subKey];
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// 설정그룹을 삭제한다.
        /// </summary>
        public void DeleteGroupByName(string name)
        {
            if (_LaserParams.ContainsKey(name.ToLower()))
            {
                _LaserParams.Remove(name.ToLower());
                if(_DefaultGroupName.Equals(name, StringComparison.InvariantCultureIgnoreCase))
                {
                    _DefaultGroupName = "";
                    // If the default was removed, the first remaining group in enumeration order
                    // becomes the default, or none if no groups remain.
                    if(_LaserParams.Count > 0)
                    {
                        _DefaultGroupName = _LaserParams.Keys.First();
                    }
                }
            }

            // The file is rewritten even when no group matched.
            Save("");
        }

        /// <summary>
        /// XML파일의 설정을 그대로 저장한다.
        /// </summary>
        /// <param name="xmlFile">저장할 파일의 경로</param>
        public void Save(string xmlFile = "")
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<?xml version=\"1.0\" encoding=\"utf-8\" ?>");
            sb.AppendLine("<LaserSettingsGroups>");
            
            // An empty default is filled with the first group, and that choice is kept in memory
            // as well as written.
            if(string.IsNullOrEmpty(_DefaultGroupName) && _LaserParams.Count > 0)
            {
                _DefaultGroupName = _LaserParams.Keys.First();
            }

            // Names and values are escaped, so characters that XML reserves read back as written.
            // Element names are written as they are.
            sb.AppendLine(string.Format("  <DefaultGroup>{0}</DefaultGroup>", System.Security.SecurityElement.Escape(_DefaultGroupName)));
            foreach (var key in _LaserParams.Keys)
            {
                var group = _LaserParams[key];
                sb.AppendLine(string.Format("  <LaserSettingsGroup name=\"{0}\">", System.Security.SecurityElement.Escape(key)));
                foreach(var subKey in group.Keys)
                {
                    sb.AppendLine(string.Format("    <{0}>{1}</{0}>", subKey.ToLower(), System.Security.SecurityElement.Escape(group[subKey])));
                }
                sb.AppendLine("  </LaserSettingsGroup>");
            }
            sb.AppendLine("</LaserSettingsGroups>");

            // A given path is written once but does not become the current path, so later saves
            // still go to the loaded file.
            if(!string.IsNullOrEmpty(xmlFile))
            {
                System.IO.File.WriteAllText(xmlFile, sb.ToString());
            }
            else
            {
                System.IO.File.WriteAllText(_XmlFile, sb.ToString());
            }
        }
        /// <summary>
        /// Holds one setting's slot index (in 4-byte units) and a default value.
        /// </summary>
        class ParamPosition
        {
            public int offset { get; set; }
            public int defaultValue { get; set; }
        }

        /// <summary>
        /// Writes the value's low 32 bits at the byte offset in the machine's byte order; the cast
        /// drops higher bits, so 4294967346 becomes 50. An offset of buffer.Length − 4 or more is
        /// skipped silently.
        /// </summary>
        public void ConvertInt32(byte[] buffer, int offset, long value)
        {
            if (offset < buffer.Length - 4)
            {
                byte[] valBytes = BitConverter.GetBytes((int)value);
                Buffer.BlockCopy(valBytes, 0, buffer, offset, 4);
            }
        }

        /// <summary>
        /// Zeroes maxLen bytes and copies at most maxLen − 2 ASCII bytes, so at least two zero
        /// bytes follow the text. With maxLen 8, "ABCDEFGHIJ" stores "ABCDEF" and two zeros, and
        /// non-ASCII characters become '?'.
        /// </summary>
        public void ConvertString(byte[] buffer, int offset, int maxLen, string value)
        {
            if(offset < buffer.Length - maxLen)
            {
                Array.Clear(buffer, offset, maxLen);
                byte[] valBytes = Encoding.ASCII.GetBytes(value);
                Buffer.BlockCopy(valBytes, 0, buffer, offset, Math.Min(valBytes.Length, maxLen - 2));
            }
        }

        /// <summary>
        /// 설정파라미터를 적용한다.
        /// </summary>
        public void ApplyParam(string name, string workingFolder)
        {
            var setting = GetGroupByName(name);
            if (setting.Count <= 0)
                return;

            // The buffer holds 39 slots of 4 bytes (156 bytes), all zero at first. Slots the group
            // gives no value for stay zero.
            byte[] buffer = new byte[39 * 4];
            foreach (string key in setting.Keys)
            {
                if (_IndexParam.ContainsKey(key.ToLower()))
                {
                    var info = _IndexParam[key.ToLower()];
                    // Shifting left by 2 turns the slot into a byte offset, so power_t3 at slot 22
                    // writes "50" to bytes 88–91. Convert.ToInt32 throws on text that is not a
                    // whole number, such as "50.5", and then no file is written.
                    ConvertInt32(buffer, info.offset << 2, Convert.ToInt32( setting[key]));
                }                
            }

            // The folder is joined by plain concatenation, so it must end with a path separator.
            System.IO.File.WriteAllBytes(workingFolder + "LaserParam.bin", buffer);
        }
    }
}
