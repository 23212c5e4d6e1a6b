// Stand-in for WMI (System.Management), which only Windows has. It answers a WQL query from a
// machine description: the XML file named by the environment variable WMI_DATA, one element per
// WMI row, the element's name being the WMI class and its attributes the row's properties.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Xml;

namespace System.Management
{
    public class ManagementObjectSearcher : IDisposable
    {
        private string _class;

        public ManagementObjectSearcher(string queryString)
        {
            _class = Regex.Match(queryString, @"\bFROM\s+(\w+)", RegexOptions.IgnoreCase).Groups[1].Value;
        }

        public ManagementObjectCollection Get()
        {
            XmlDocument _machine = new XmlDocument();
            _machine.Load(Environment.GetEnvironmentVariable("WMI_DATA"));

            List<ManagementObject> _rows = new List<ManagementObject>();
            foreach (XmlNode _row in _machine.DocumentElement.ChildNodes)
            {
                // WMI class names are matched ignoring case.
                if (_row is XmlElement && string.Equals(_row.Name, _class, StringComparison.OrdinalIgnoreCase))
                {
                    _rows.Add(new ManagementObject(_row.Attributes));
                }
            }
            return new ManagementObjectCollection(_rows);
        }

        // The machine file is read whole in Get(), so no handle is left to release.
        public void Dispose()
        {
        }
    }

    public class ManagementObjectCollection : IEnumerable, IDisposable
    {
        private List<ManagementObject> _rows;

        internal ManagementObjectCollection(List<ManagementObject> rows)
        {
            _rows = rows;
        }

        public IEnumerator GetEnumerator()
        {
            return _rows.GetEnumerator();
        }

        public void Dispose()
        {
            _rows.Clear();
        }
    }

    public class ManagementObject
    {
        private XmlAttributeCollection _properties;

        internal ManagementObject(XmlAttributeCollection properties)
        {
            _properties = properties;
        }

        // A property that the row lacks reads as null.
        public object this[string propertyName]
        {
            get
            {
                XmlAttribute _property = _properties[propertyName];
                return _property == null ? null : _property.Value;
            }
        }
    }
}
