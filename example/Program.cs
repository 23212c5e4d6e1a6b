using System;
using System.Collections;

using GarroVik;
using drup_info;

namespace example
{
    class Program
    {
        /// <summary>
        /// With no argument the card list comes from the embedded document (net status "off");
        /// with one, from the card XML document at that path or address (net status "on").
        /// </summary>
        static void Main(string[] args)
        {
            string _vendor;
            dt_name.dockvendor(out _vendor);

            string _netStatus = "off";
            string _dtXML = null;
            if (args.Length > 0)
            {
                _netStatus = "on";
                _dtXML = args[0];
            }
            Queue _list;
            dt_name.create_dtlist(ref _netStatus, ref _dtXML, ref _vendor, out _list);

            string _dtName;
            dt_name.deviceName(ref _vendor, ref _list, out _dtName);

            Xml_info x_info = new Xml_info();
            Console.WriteLine("vendor: " + _vendor);
            Console.WriteLine("device IDs: " + string.Join(" ", _list.ToArray()));
            Console.WriteLine("card: " + (_dtName ?? "none found"));
            Console.WriteLine("model: " + x_info.modelname());
            Console.WriteLine(x_info.final());
        }
    }
}
