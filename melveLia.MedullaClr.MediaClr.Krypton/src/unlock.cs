/*
 * Holds purchase texts and links and reads or writes them as XML with XmlSerializer, which maps
 * each public read/write property to an element. LoadFromFile finds the file, deserializes it
 * through NewFromFile, then fills blank display texts with localized defaults via AutoComplete.
 * Any failure along that path is passed to Medulla.VerboseException, and the method returns null.
 */
using ComponentFactory.Krypton.Toolkit;
using System;
using System.IO;
using System.Xml.Serialization;
using melveLia.MedullaClr.MediaClr;

namespace melveLia.MedullaClr.MediaClr.Krypton
{
    public class Unlock
    {
        public string PurchaseTitle { get; set; }
        public string PurchaseInfoText { get; set; }
        public string PurchaseLinkText { get; set; }
        public string PurchaseLink { get; set; }
        public string ExtendPurchaseLink { get; set; }
        public string DemoDownloadURL { get; set; }

        /// <summary>
        /// Only the three display texts get defaults, and only when null or empty; the link and
        /// download properties stay as loaded.
        /// </summary>
        public void AutoComplete()
        {
            if (String.IsNullOrEmpty(PurchaseTitle))
            {
                PurchaseTitle = Localize.Title_PurchaseFullVersion_2343FD030C87485CB8E23D3C5EF03CD3;
            }

            if (String.IsNullOrEmpty(PurchaseInfoText))
            {
                PurchaseInfoText = Localize.Info_ActivationUnlocksDemo_2B30D7B2A18D434CBFE70750B3A5A68F;
            }

            if (String.IsNullOrEmpty(PurchaseLinkText))
            {
                PurchaseLinkText = Localize.Button_ClickEnterShop_B5D75A34529E47648D51453DE2D23DCA;
            }
        }

        public void SaveXmlFile(string fileName)
        {
            // The writer is opened before the try, so a bad path throws out of this method; once
            // it is open, finally closes it even if serialization fails. An existing file is
            // overwritten.
            var writer = new StreamWriter(fileName);
            try
            {
                var serializer = new XmlSerializer(typeof(Unlock));
                serializer.Serialize(writer, this);
            }
            finally
            {
                writer.Close();
            }
        }

        public static Unlock NewFromFile(string fileName)
        {
            // Unlike LoadFromFile, this catches nothing: a missing file or malformed XML throws to
            // the caller.
            var reader = new StreamReader(fileName);
            Unlock value = null;
            try
            {
                var serializer = new XmlSerializer(typeof(Unlock));
                value = (Unlock)serializer.Deserialize(reader);
            }
            finally
            {
                reader.Close();
            }

            return value;
        }

        public static Unlock LoadFromFile(string fileName)
        {
            Unlock result = null;
            try
            {
                if (String.IsNullOrEmpty(fileName))
                {
                    fileName = "unlock.xml";
                }

                // Example: if "cfg/unlock.xml" is not found relative to the working directory, it
                // is retried as "unlock.xml" in the folder of the executing assembly.
                var jpath = Path.GetFileName(fileName);
                if (!File.Exists(fileName))
                {
                    fileName = Path.Combine(Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location), jpath);
                }

                // If neither location exists, result stays null and no exception is raised.
                if (File.Exists(fileName))
                {
                    result = Unlock.NewFromFile(fileName);
                }

                if (result != null) result.AutoComplete();
            }
            catch (Exception ex)
            {
                Medulla.VerboseException(ex);
            }

            return result;
        }

        public static Unlock LoadFromFile()
        {
            return LoadFromFile(null);
        }

    }
}
