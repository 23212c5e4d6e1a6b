/*
 * Picks a display vendor code from the system's Plug and Play devices, reads that vendor's device
 * codes from an XML card list into a queue, then names an installed device whose code is in that
 * queue. The vendor code from dockvendor feeds create_dtlist's vendor and deviceName's vid, and
 * create_dtlist's queue feeds deviceName.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Management;
using System.Xml;

using drup_info;

namespace GarroVik
{
    public class dt_name
    {
        public static void dockvendor(out string _ven)
        {
            bool _dock_check = false;
            string _vendor = null;

            using (ManagementObjectSearcher class_search_dock = new ManagementObjectSearcher("SELECT * FROM win32_PnPEntity"))
            using (ManagementObjectCollection dock_results = class_search_dock.Get())
            foreach (ManagementObject mo in dock_results)
            {
                // Offset 8, length 4 reads the vendor field after the "PCI\VEN_" prefix, so
                // "PCI\VEN_1002&DEV_67DF" gives "1002"; both the vendor and the Display class must
                // match.
                if (mo["PNPDeviceID"].ToString().Substring(8, 4) == "1002" && mo["PNPClass"].ToString() == "Display")
                {
                    _dock_check = true;
                }
            }
            // With no matching display device the result falls back to "10DE", so a code is always
            // returned.
            if (_dock_check)
            {
                _vendor = "1002";
            }
            else if (!_dock_check)
            {
                _vendor = "10DE";
            }

            _ven = _vendor;
        }

        public static void create_dtlist(ref string _netStatus, ref string _dtXML,ref string _vendor,out Queue _list)
        {
            Queue _dt_List = new Queue();
            XmlDocument _xmlDoc = new XmlDocument();

            // Any status other than "off", null included, loads from the given location instead of
            // the built-in string.
            if(_netStatus != "off")
            {
                _xmlDoc.Load(_dtXML);
            }
            else if (_netStatus == "off")
            {
                Xml_info x_info = new Xml_info();
                _xmlDoc.LoadXml(x_info.dtCrd());
            }
            

            // Every "card" child whose name equals the vendor adds its children's text, so
            // repeated vendor entries append in document order.
            foreach (XmlNode _c in _xmlDoc.SelectSingleNode("card").ChildNodes)
            {
                if (_c.Attributes["name"].Value == _vendor)
                {

                    foreach (XmlNode ch in _c.ChildNodes)
                    {
                        _dt_List.Enqueue(ch .InnerText);
                    }
                }
            }

            _list = _dt_List;
        } //create dt list func

        public static void deviceName(ref string vid,ref Queue _dt_list,out string dtCrd)
        {
            
            string _dtName = null;


            using (ManagementObjectSearcher searchClass = new ManagementObjectSearcher("SELECT * FROM win32_PnPEntity"))
            using (ManagementObjectCollection class_results = searchClass.Get())
            foreach (ManagementObject mo in class_results)
            {
                if(mo["PNPDeviceID"].ToString().Substring(8, 4)== vid)
                {
                    // Offset 17 reads the field after "&DEV_", so "PCI\VEN_10DE&DEV_1C82" gives
                    // "1C82"; Contains needs an exact, case-sensitive match.
                    if(_dt_list.Contains(mo["PNPDeviceID"].ToString().Substring(17,4)))
                    {
                        // Later matches overwrite earlier ones, so the last match wins, and no
                        // match leaves null.
                        _dtName = mo["Name"].ToString().Trim();
                        
                    }
                }
            }
            dtCrd = _dtName;
        }
    }
}
