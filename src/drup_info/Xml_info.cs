/*
 * Detects the machine's model through WMI, folds it into a family code, and reads the XML resource
 * in this assembly that belongs to that family. modelname queries the computer-system class and
 * maps each known model string to a family. final calls modelname again for each comparison, picks
 * the matching resource and returns its full text. dtCrd returns one fixed resource as text, while
 * X3, X5 and X7 hand back open resource streams that the caller must dispose. No state is kept
 * between calls, so every call to modelname runs a fresh query.
 */
using System;
using System.IO;
using System.Management;
using System.Reflection;

namespace drup_info
{
    public class Xml_info
    {
        /// <summary>
        /// For each object the query returns, model is overwritten with that object's mapped value,
        /// so the last object wins. Returns null when the query yields no objects, and the raw
        /// model string when no branch matches.
        /// </summary>
        public string modelname()
        {

            // Model 구분
            string model = null;
            using (ManagementObjectSearcher findSearcher = new ManagementObjectSearcher("SELECT * FROM win32_computersystem"))
            using (ManagementObjectCollection results = findSearcher.Get())
            foreach (ManagementObject mo in results)

            {

                // If the Model property is null, ToString throws NullReferenceException. Every
                // comparison below is exact and case-sensitive, so "x7v2" or a model with a
                // trailing space falls through unmapped.
                model = mo["Model"].ToString();
                // X7 계열
                if (model == @"X7")
                {
                    // Example: a Model of X7V2 misses this branch, hits the next one and becomes
                    // X7. A model that is already a bare family code maps to itself.
                    model = @"X7";
                }
                else if (model == @"X7V2")
                {
                    model = @"X7";
                }
                else if (model == @"X7V3")
                {
                    model = @"X7";
                }
                else if (model == @"X7V3G")
                {
                    model = @"X7";
                }
                else if (model == @"X7V4")
                {
                    model = @"X7";
                }
                else if (model == @"X7Y4")
                {
                    model = @"X7";
                }
                // X3 계열
                else if (model == @"X3")
                {
                    model = @"X3";
                }
                else if (model == @"X3V3")
                {
                    model = @"X3";
                }
                else if (model == @"X3V4")
                {
                    model = @"X3";
                }
                else if (model == @"X3V5")
                {
                    model = @"X3";
                }
                else if (model == @"X3V6")
                {
                    model = @"X3";
                }
                else if (model == @"X3V7")
                {
                    model = @"X3";
                }
                // X5 계열
                else if (model == @"X5V1" || model == "X5")
                {
                    model = @"X5";
                }
                else if (model == @"X5V5")
                {
                    model = @"X5";
                }
                else if (model == @"X5V6" || model == "X5X6")
                {
                    model = @"X5";
                }
                else if (model == @"X5K5")
                {
                    model = "X5";
                }
                // X7 계열
                else if (model == @"X7V5")
                {
                    model = @"X7";
                }
                else if (model == @"X7Y5")
                {
                    model = @"X7";
                }
                else if (model == @"X7V6")
                {
                    model = @"X7";
                }
                else if (model == @"X7Y6")
                {
                    model = @"X7";
                }
                else if (model == @"X7X7")
                {
                    model = @"X7";
                }
                else if (model == @"X7R7")
                {
                    model = @"X7";
                }
                else if (model == @"X7R7OC")
                {
                    model = @"X7";
                }
                else if (model == @"X7Y7")
                {
                    model = @"X7";
                }
                else if (model == @"X7Y8" || model == @"AORUS X7 DT V8")
                {
                    model = @"X7";
                }
                // X5 계열
                else if (model == @"X5Y7")
                {
                    model = @"X5";
                }
                else if (model == @"X5Q7")
                {
                    model = @"X5";
                }
                else if (model == @"X5P7")
                {
                    model = @"X5";
                }
                else if (model == @"X5X7")
                {
                    model = @"X5";
                }
                else if (model == @"X5X8" || model == @"AORUS X5 V8")
                {
                    model = @"X5";
                }
                // X9 계열
                else if (model == @"X9S")
                {
                    model = @"X9";
                }
                else if (model == @"X9Y8" || model == @"AORUS X9 DT")
                {
                    model = @"X9";
                }
                // X7 WA 계열
                else if (model == @"AORUS 7-WA" || model == @"AORUS 7 WA")
                {
                    // Long model names written with either a hyphen or a space before the suffix
                    // fold into the same family key.
                    model = @"AORUS7";
                }
                // X7 SA 계열
                else if (model == @"AORUS 7-SA" || model == @"AORUS 7 SA")
                {
                    model = @"AORUS7";
                }
                // X7 NA 계열
                else if (model == @"AORUS 7-NA" || model == @"AORUS 7 NA")
                {
                    model = @"AORUS7";
                }
                else if (model == @"AORUS 7-GA" || model == @"AORUS 7 GA")
                {
                    model = @"AORUS7";
                }
                // AORUS 5 KB 계열
                else if (model == @"AORUS 5 KB")
                {
                    model = @"AORUS5";
                }
                else if (model == @"AORUS 5 SB")
                {
                    model = @"AORUS5";
                }
                else if (model == @"AORUS 5 MB")
                {
                    model = @"AORUS5";
                }
                // AORUS 7 KB 계열
                else if (model == @"AORUS 7 KB")
                {
                    model = @"AORUS7";
                }
                else if (model == @"AORUS 7 SB")
                {
                    model = @"AORUS7";
                }
                else if (model == @"AORUS 7 MB")
                {
                    model = @"AORUS7";
                }

                

            }

            // The result can be a family code, an unmapped raw model string, or null, and final
            // only handles the six family codes.
            return model;
        }

    

        /// <summary>
        /// Each else-if calls modelname anew, and each call runs its own WMI query, so a model that
        /// matches no family costs six queries.
        /// </summary>
        public String final()
        {
            
            // Model에 따른 .xml 리소스 읽기
            Stream stream = null;
            if (modelname() == @"X3")
            {
                // A resource name is the assembly's default namespace, the folder and the file
                // name joined by dots. GetManifestResourceStream returns null if no resource has
                // exactly that name.
                stream = GetType().Assembly.GetManifestResourceStream("drup_info.Resource.X3.xml");
                
            }
            else if (modelname() == @"X5")
            {
                stream = GetType().Assembly.GetManifestResourceStream("drup_info.Resource.X5.xml");
                
            }
            else if (modelname() == @"X7")
            {
                stream = GetType().Assembly.GetManifestResourceStream("drup_info.Resource.X7.xml");
                
            }
            else if (modelname() == @"X9")
            {
                stream = GetType().Assembly.GetManifestResourceStream("drup_info.Resource.X9.xml");
                
            }
            else if (modelname() == @"AORUS7")
            {
                stream = GetType().Assembly.GetManifestResourceStream("drup_info.Resource.AORUS7.xml");
                
            }
            else if (modelname() == @"AORUS5")
            {
                stream = GetType().Assembly.GetManifestResourceStream("drup_info.Resource.AORUS5.xml");
                
            }
            // Disposing the reader closes the stream. The whole document is returned as one string.
            using (StreamReader reader = new StreamReader(stream))
            {
                // Reached only with a non-null stream. An unmapped model, a null model or a
                // missing resource leaves stream null, and the StreamReader constructor above then
                // throws ArgumentNullException.
                return reader.ReadToEnd();
            }

        }

        /// <summary>
        /// Always reads the dtcard.xml resource, whatever the model, and returns the whole document
        /// as one string.
        /// </summary>
        public String dtCrd()
        {
            // A missing resource makes stream null, and the reader constructor then throws
            // ArgumentNullException.
            Stream stream = GetType().Assembly.GetManifestResourceStream("drup_info.Resource.dtcard.xml");
            using (StreamReader reader = new StreamReader(stream))
            {
                return reader.ReadToEnd();
            }
        }

        /// <summary>
        /// Returns the X3 resource stream without reading it or checking the model. The caller owns
        /// the stream and must dispose it, and it is null if the resource is absent.
        /// </summary>
        public Stream X3()
        {
            return GetType().Assembly.GetManifestResourceStream("drup_info.Resource.X3.xml");
            
        }


        public Stream X5()
        {
            // Works like X3 but returns the X5 resource stream, which the caller must dispose.
            return GetType().Assembly.GetManifestResourceStream("drup_info.Resource.X5.xml");
        }

        public Stream X7()
        {
            // Works like X3 but returns the X7 resource stream, which the caller must dispose.
            return GetType().Assembly.GetManifestResourceStream("drup_info.Resource.X7.xml");
        }

    }

}
