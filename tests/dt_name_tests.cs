using System.Collections;
using System.IO;

using GarroVik;
using Xunit;

namespace tests
{
    public class dt_name_tests
    {
        /// <summary>
        /// Each device ID carries a VEN_ and a DEV_ field, and the vendor and card matches below
        /// follow those fields.
        /// </summary>
        const string Intel = @"PCI\VEN_8086&DEV_3E9B&SUBSYS_12341458&REV_00\3&11583659&0&10";
        const string Rx580 = @"PCI\VEN_1002&DEV_67DF&SUBSYS_E3531DA2&REV_E7\6&2A4D8E5B&0&00000019";
        const string Gtx1080 = @"PCI\VEN_10DE&DEV_1B80&SUBSYS_119E10DE&REV_A1\4&1C3D25BB&0&0019";

        static string Vendor()
        {
            string _ven;
            dt_name.dockvendor(out _ven);
            return _ven;
        }

        [Fact]
        public void dockvendor_finds_an_amd_card_in_the_dock()
        {
            // The row with the other vendor comes first, so this checks that dockvendor does not
            // stop at the first display device.
            Machine.Rows(Machine.Device(Intel, "Display", "Intel UHD") + Machine.Device(Rx580, "Display", "RX 580"));
            Assert.Equal("1002", Vendor());
        }

        [Fact]
        public void dockvendor_falls_back_to_10DE_without_an_amd_display_device()
        {
            Machine.Rows(Machine.Device(Gtx1080, "Display", "GTX 1080"));
            Assert.Equal("10DE", Vendor());
            // A 1002 device whose PNPClass is not Display still gives 10DE, so only display
            // devices count.
            Machine.Rows(Machine.Device(Rx580, "AudioEndpoint", "AMD HD Audio"));
            Assert.Equal("10DE", Vendor());
        }

        [Fact]
        public void create_dtlist_off_reads_the_embedded_card_list()
        {
            string _netStatus = "off";
            string _dtXML = null;
            string _vendor = "1002";
            Queue _list;
            dt_name.create_dtlist(ref _netStatus, ref _dtXML, ref _vendor, out _list);
            Assert.Contains("67DF", _list.ToArray());
            // 1B80 is the DEV field of Gtx1080, which the 1002 list is expected to leave out.
            Assert.DoesNotContain("1B80", _list.ToArray());
        }

        [Fact]
        public void create_dtlist_on_reads_the_card_document_at_the_path()
        {
            string _dtXML = Path.GetTempFileName();
            // Vendors are v elements named by ID, with d children; the list keeps document order
            // and holds only the chosen vendor's entries, so CCCC is left out.
            File.WriteAllText(_dtXML, "<card><v name=\"10DE\"><d>AAAA</d><d>BBBB</d></v><v name=\"1002\"><d>CCCC</d></v></card>");
            string _netStatus = "on";
            string _vendor = "10DE";
            Queue _list;
            dt_name.create_dtlist(ref _netStatus, ref _dtXML, ref _vendor, out _list);
            Assert.Equal(new object[] { "AAAA", "BBBB" }, _list.ToArray());
        }

        [Fact]
        public void deviceName_names_the_listed_card_of_the_vendor_or_gives_null()
        {
            // The match on DEV_67DF is expected to return the Name with its outer spaces trimmed.
            Machine.Rows(Machine.Device(Intel, "Display", "Intel UHD") + Machine.Device(Rx580, "Display", "  Radeon RX 580 Series "));
            string _vid = "1002";
            Queue _list = new Queue(new string[] { "687F", "67DF" });
            string _dtCrd;
            dt_name.deviceName(ref _vid, ref _list, out _dtCrd);
            Assert.Equal("Radeon RX 580 Series", _dtCrd);

            _list = new Queue(new string[] { "731F" });
            dt_name.deviceName(ref _vid, ref _list, out _dtCrd);
            Assert.Null(_dtCrd);
        }
    }
}
