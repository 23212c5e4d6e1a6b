/*
 * Tests Xml_info by writing a one-row Win32_ComputerSystem machine file through Machine.Rows, then
 * checking how modelname maps the raw model and what final returns; dtCrd and the three model
 * streams are checked by their content.
 */
using System;
using System.IO;

using drup_info;
using Xunit;

namespace tests
{
    public class Xml_info_tests
    {
        /// <summary>
        /// Writes the row before creating the Xml_info, so each call reads only the model given.
        /// </summary>
        static string Model(string model)
        {
            Machine.Rows("<Win32_ComputerSystem Model=\"" + model + "\" />");
            return new Xml_info().modelname();
        }

        /// <summary>
        /// Reads the stream to its end as text so that Contains can search the document.
        /// </summary>
        static string Read(Stream stream)
        {
            return new StreamReader(stream).ReadToEnd();
        }

        [Fact]
        public void modelname_maps_raw_models_to_their_family()
        {
            Assert.Equal("X7", Model("X7Y4"));
            Assert.Equal("X5", Model("X5X6"));
            Assert.Equal("AORUS7", Model("AORUS 7-WA"));
            Assert.Equal("AORUS5", Model("AORUS 5 SB"));
            Assert.Equal("P57", Model("P57"));
        }

        [Fact]
        public void final_gives_the_family_document()
        {
            Model("AORUS 5 MB");
            Assert.Contains("model=\"AORUS5\"", new Xml_info().final());
        }

        [Fact]
        public void final_throws_for_an_unlisted_model()
        {
            Model("P57");
            // P57 comes back from modelname unchanged, yet final is expected to throw
            // ArgumentNullException for it.
            Assert.Throws<ArgumentNullException>(() => new Xml_info().final());
        }

        [Fact]
        public void dtCrd_and_the_model_streams_give_their_own_documents()
        {
            Xml_info x_info = new Xml_info();
            Assert.Contains("<card>", x_info.dtCrd());
            Assert.Contains("model=\"X3\"", Read(x_info.X3()));
            Assert.Contains("model=\"X5\"", Read(x_info.X5()));
            Assert.Contains("model=\"X7\"", Read(x_info.X7()));
        }
    }
}
