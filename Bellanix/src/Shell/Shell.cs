/*
 * Console entry point that turns a CDA document into a PDF. It checks the options and prints a
 * banner. From defaults and options it derives the form file, output name, page range and mapping
 * mode, hands them to a PDFGenerator and renders. The option handler must pass Check before any
 * value is read. Exit code 0 means success, 1 bad arguments, 2 an unknown page name and 3 a
 * rendering failure.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

using System.Diagnostics;

using Bellanix.Lib;
using Bellanix.Lib.Shell;

using Bellanix.URRMap;

namespace Bellanix.Shell
{
    class Shell
    {
        private BellanixOptionHandler optionHandler;

        public Shell(string[] args)
        {
            this.optionHandler = new BellanixOptionHandler(args);
        }

        private Shell()
        {
        }

        static int Main(string[] args)
        {
            Shell Bellanix = new Shell(args);

            Console.WriteLine(Constants.Description);
            Console.WriteLine("Version: {0}, startup path: {1}",
                               Constants.Version,Constants.BaseDirectory);

            // When the check fails, the usage text is printed with the handler's option list
            // appended through its ToString, and the program exits with 1.
            if (! Bellanix.Options.Check())
            {
                Console.WriteLine("  Usage: \n  bellanix [<options>] <CDA basename>\n"
                                  + Bellanix.Options);
                return 1;
            }

            Trace.WriteLine("--------------------------------------------------------------------------");
            Trace.WriteLine(Constants.Description + " " + String.Format("Version: {0}, startup path: {1}",
                               Constants.Version,Constants.BaseDirectory));

            string cdaDoc = Bellanix.Options.Basename();

            // Without -form, the form name defaults to mp, which resolves against the working
            // directory.
            string form = "mp";
            if (Bellanix.Options.IsSet(BellanixOption.FORM)) form = Bellanix.Options.Value(BellanixOption.FORM);

            // The directory part of the form name becomes BasePath. With a slash separator,
            // forms/mp gives forms/ and plain mp gives ./, while the XML file is the name plus
            // .xml, e.g. forms/mp.xml.
            int pIndex = form.LastIndexOf(Path.DirectorySeparatorChar);
            String basePath = (pIndex >= 0 ? form.Substring(0,pIndex) : ".") + Path.DirectorySeparatorChar;

            String formFile = form + ".xml";

            // Without -out, the target is the basename plus .pdf, e.g. report becomes report.pdf.
            string target = cdaDoc + Constants.PDF_SUFFIX;
            if (Bellanix.Options.IsSet(BellanixOption.OUT)) target = Bellanix.Options.Value(BellanixOption.OUT);

            PDFGenerator gen = new PDFGenerator();

            FormResource fr = new FormResource(formFile);
            fr.BasePath = basePath;

            Range pageRange = new Range();
            if (Bellanix.Options.IsSet(BellanixOption.RANGE)) pageRange.ParseRange(Bellanix.Options.Value(BellanixOption.RANGE));

            // The upper bound is clamped to the form's page count, so a range past the last page
            // stops there.
            if (pageRange.To > fr.PageCount) pageRange.To = fr.PageCount;

            MappingMode mode = MappingMode.NORMAL;
            if (Bellanix.Options.IsSet(BellanixOption.MODE)) mode = MappingModeFactory.FromString(Bellanix.Options.Value(BellanixOption.MODE));

            if (Bellanix.Options.IsSet(BellanixOption.PAGE))
            {
                string pageName = Bellanix.Options.Value(BellanixOption.PAGE);
                List < FormPage > pages ;
                // A page name may match several pages. The range then spans from the first match's
                // Id to the last match's Id, replacing any -range value and its clamp.
                if (fr.FindPages(pageName,out pages))
                {
                    pageRange.From = pages[0].Id;
                    pageRange.To = pages[pages.Count-1].Id;
                }
                else
                {
                    Console.WriteLine("Pagename {0} not found. Program aborted.",pageName);
                    return 2;
                }
            }

            gen.Mode = mode;
            gen.CDADoc = cdaDoc;
            gen.TargetPDF = target;
            gen.Form = fr;
            gen.PageRange = pageRange;

            Console.WriteLine("Initiating page generation.");
            // Any exception from rendering is reported on standard error with its stack trace and
            // mapped to exit code 3.
            try
            {
                gen.Render();
                Console.WriteLine("Page generation completed. Program finished.");
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e.Message);
                Console.Error.WriteLine(e.StackTrace);
                Console.WriteLine("Page generation aborted. Program finished.");
                return 3;
            }

            return 0;
        }

        public BellanixOptionHandler Options
        {
            get { return this.optionHandler; }
        }

    }

}
