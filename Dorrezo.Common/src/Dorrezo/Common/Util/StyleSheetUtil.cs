/*
 * Loads XSLT stylesheets embedded as resources in this assembly, picking the file variant by a
 * suffix derived from FHIRVersion. It returns them as DTOs holding the raw bytes, or uses them to
 * transform XML into XHTML. For eAU there are three recipient sheets. Only the insurer sheet can
 * have a placeholder replaced with the file URI of a barcode image in the temp folder.
 * Transformation runs entirely on in-memory streams through XslCompiledTransform.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Xml.Xsl;
using Dorrezo.Common.Diagnostics;
using NHyphenator;

namespace Dorrezo.Common.Util
{
	 public class StyleSheetUtil
	 {
	     /// <summary>
	     /// Returns the sheets in a fixed order: insured person, employer, insurer.
	     /// StylesheetFilename holds the base name without a suffix, while the resource is found
	     /// with the suffix. For example, v120 reads "EAU_Stylesheet_V_120.xslt".
	     /// </summary>
	     public List<XSLTStylesheetDTO> Get_eAU_StyleSheets(string eAUDocumentID = null, string barcodeImageDummy = null, FHIRVersion styleSheetVersion = FHIRVersion.v110)
	     {
	         var listOfStyleSheets = new List<XSLTStylesheetDTO>();

	         var version = GetStyleSheetVersionSuffixAndExtension(styleSheetVersion);

	         var standardFilename_AG = "EAU_Stylesheet_AG";
	         var standardFilename_KK = "EAU_Stylesheet_KK";
	         var standardFilename_Versicherter = "EAU_Stylesheet_V";

	        var stream = this.GetResourceFileStream(standardFilename_Versicherter + version);
            var sheet = new XSLTStylesheetDTO();
	         sheet.Displayname = "Versicherten";
	         sheet.StylesheetFilename = standardFilename_Versicherter;

            MemoryStream memoryStream = new MemoryStream();

            // The position is reset before copying, so the whole resource is read.
            stream.Position = 0;
            stream.CopyTo(memoryStream);

            sheet.StylesheetContent = memoryStream.ToArray();

            listOfStyleSheets.Add(sheet);

            stream = this.GetResourceFileStream(standardFilename_AG + version);
            sheet = new XSLTStylesheetDTO();
            sheet.Displayname = "Arbeitgeber";
            sheet.StylesheetFilename = standardFilename_AG;

            memoryStream = new MemoryStream();

            stream.Position = 0;
            stream.CopyTo(memoryStream);

            sheet.StylesheetContent = memoryStream.ToArray();

            listOfStyleSheets.Add(sheet);

            stream = this.GetResourceFileStream(standardFilename_KK + version);
            sheet = new XSLTStylesheetDTO();
            sheet.Displayname = "Krankenkasse";
            sheet.StylesheetFilename = standardFilename_KK;

            memoryStream = new MemoryStream();

            stream.Position = 0;
            stream.CopyTo(memoryStream);

            // Only the insurer sheet gets the barcode replacement.
            sheet.StylesheetContent = this.InsertBarcodeImageIfPossible(memoryStream.ToArray(), eAUDocumentID, barcodeImageDummy);
            
            listOfStyleSheets.Add(sheet);

            return listOfStyleSheets;
        }
             
        /// <summary>
        /// Each version listed here maps to its own suffix, and any other value falls back to
        /// "_130.xslt".
        /// </summary>
        private string GetStyleSheetVersionSuffixAndExtension(FHIRVersion styleSheetVersion)
        {
            switch (styleSheetVersion)
            {
                case FHIRVersion.v102:
                    return "_102.xslt";
                case FHIRVersion.v110:
                    return "_110.xslt";
                case FHIRVersion.v120:
                    return "_120.xslt";
                case FHIRVersion.v130:
                    return "_130.xslt";
                case FHIRVersion.v140:
                    return "_140.xslt";
                default:
                    return "_130.xslt";
            }
        }

        private byte[] InsertBarcodeImageIfPossible(byte[] styleSheet, string eAUDocumentID, string barcodeImageDummy)
        {
            // The sheet is changed only when both arguments are non-empty and the temp folder
            // holds "<id>.jpg". In every other case the original bytes come back unchanged.
            if (!string.IsNullOrEmpty(eAUDocumentID) && !string.IsNullOrEmpty(barcodeImageDummy))
            {
                var barcodePhysicalFile = Path.Combine(Path.GetTempPath(), $"{eAUDocumentID}.jpg");
                if (File.Exists(barcodePhysicalFile))
                {
                    //the encoding has to be set to/from UTF8 to avoid changing the encoding (while not changed in string)
                    var encoding = new UTF8Encoding(false);
                    // GetString keeps a leading byte order mark as a character, and GetBytes
                    // writes it back, so the bytes around the replacement stay as they were.
                    var xsltContent = encoding.GetString(styleSheet);
                    var barcodeUri = new Uri(barcodePhysicalFile);
                    var stylesheetWithBarcodePathContent = xsltContent.Replace(barcodeImageDummy, barcodeUri.AbsoluteUri);
                    return encoding.GetBytes(stylesheetWithBarcodePathContent);
                }
                else
                {
                    return styleSheet;
                }
            }
            else
            {
                return styleSheet;
            }
        }
        /// <summary>
        /// Unlike the eAU sheets, StylesheetFilename here includes the version suffix and
        /// extension.
        /// </summary>
        public XSLTStylesheetDTO Get_eRP_StyleSheet(FHIRVersion styleSheetVersion = FHIRVersion.v110)
	     {
	         var version = GetStyleSheetVersionSuffixAndExtension(styleSheetVersion);

	         var standardFilename_ERP = "ERP_Stylesheet" + version;

	        var stream = this.GetResourceFileStream(standardFilename_ERP);
            var sheet = new XSLTStylesheetDTO();
	         sheet.Displayname = "n/a";
	         sheet.StylesheetFilename = standardFilename_ERP;

            MemoryStream memoryStream = new MemoryStream();

            stream.Position = 0;
            stream.CopyTo(memoryStream);

            sheet.StylesheetContent = memoryStream.ToArray();

	         return sheet;
	     }

	 	 public byte[] Transform_eAU_To_XHTML(byte[] inputXMLDocument, eAUEmpfaenger ausgabeFuer, string eAUDocumentID = null, string barcodeImageDummy = null, FHIRVersion styleSheetVersion = FHIRVersion.v110)
	 	 {
	         var version = GetStyleSheetVersionSuffixAndExtension(styleSheetVersion);
	         var stylesheetFilename = "EAU_Stylesheet_V" + version;
	         // Recipients other than insurer and employer get the insured person's sheet.
	         if (ausgabeFuer == eAUEmpfaenger.Krankenkasse)
	 	 	   stylesheetFilename = "EAU_Stylesheet_KK" + version;
            if (ausgabeFuer == eAUEmpfaenger.Arbeitgeber)
              stylesheetFilename = "EAU_Stylesheet_AG" + version;
                     
            var stream = this.GetResourceFileStream(stylesheetFilename);

            MemoryStream memoryStream = new MemoryStream();

            // No position reset is needed here, because a newly obtained resource stream starts at
            // its beginning.
            stream.CopyTo(memoryStream);

            byte[] standardStyleSheet = null;
            if (ausgabeFuer == eAUEmpfaenger.Krankenkasse)
            {
                standardStyleSheet = this.InsertBarcodeImageIfPossible(memoryStream.ToArray(), eAUDocumentID, barcodeImageDummy);
            }
            else
            {
                standardStyleSheet = memoryStream.ToArray();
            }

            return this.Transform_XML_To_XHTML(inputXMLDocument, standardStyleSheet);
	 	 }

        /// <summary>
        /// Load(XmlReader) uses the default XSLT settings, so the document() function and embedded
        /// scripts are disabled. The output bytes follow the stylesheet's own output settings.
        /// </summary>
        public byte[] Transform_XML_To_XHTML(byte[] inputXMLDocument, byte[] StyleSheet)
        {
            MemoryStream ms1 = new MemoryStream(StyleSheet);
            XmlReader styleSheetReader = XmlReader.Create(ms1);


            XslCompiledTransform transform = new XslCompiledTransform();
            transform.Load(styleSheetReader);

            MemoryStream ms2 = new MemoryStream(inputXMLDocument);
            XmlReader inputXML = XmlReader.Create(ms2);

            MemoryStream outputStream = new MemoryStream();


            // No XSLT parameters are passed, so the stylesheet's parameters keep their defaults.
            transform.Transform(inputXML, null, outputStream);


            return outputStream.ToArray();

        }

        /// <summary>
        /// Returns a list with a single cancellation sheet, whose StylesheetFilename includes the
        /// suffix.
        /// </summary>
        public List<XSLTStylesheetDTO> Get_eAU_Storno_StyleSheets(FHIRVersion styleSheetVersion = FHIRVersion.v110)
	     {
	         var listOfStyleSheets = new List<XSLTStylesheetDTO>();
	         var version = GetStyleSheetVersionSuffixAndExtension(styleSheetVersion);

	         var stylesheetFilename = "EAU_Stylesheet_Storno" + version;
	         
            var stream = this.GetResourceFileStream(stylesheetFilename);
            var sheet = new XSLTStylesheetDTO();

             sheet.Displayname = "Storno";
            sheet.StylesheetFilename = stylesheetFilename;

            MemoryStream memoryStream = new MemoryStream();

            stream.Position = 0;
            stream.CopyTo(memoryStream);

            sheet.StylesheetContent = memoryStream.ToArray();

            listOfStyleSheets.Add(sheet);

            return listOfStyleSheets;
        }

        /// <summary>
        /// Resource names are prefixed with "Dorrezo.Common.Resources.". An unknown name yields
        /// null, so callers fail when they copy the stream.
        /// </summary>
        private Stream GetResourceFileStream(string resourceFileName)
        {
            // Resources are looked up in this assembly, so the stylesheets must be embedded here
            // under the prefixed name.
            Assembly thisExe = System.Reflection.Assembly.GetExecutingAssembly();
            return thisExe.GetManifestResourceStream("Dorrezo.Common.Resources." + resourceFileName);
        }
    }
}
