// Stand-in for Microsoft Word's COM automation (Microsoft.Office.Interop.Word), which can't be had
// here. It keeps the members that the two Word_To_RTF methods call: Documents.Open remembers the
// document, and SaveAs in RTF converts it with LibreOffice (soffice --headless --convert-to rtf)
// and leaves the result at the path given.
using System;
using System.Diagnostics;
using System.IO;

namespace Microsoft.Office.Interop.Word
{
    public enum WdSaveFormat
    {
        wdFormatRTF = 6
    }

    public interface _Application
    {
        void Quit(ref object saveChanges, ref object originalFormat, ref object routeDocument);
    }

    public interface _Document
    {
        void SaveAs(ref object fileName, ref object fileFormat, ref object option3, ref object option4, ref object option5,
            ref object option6, ref object option7, ref object option8, ref object option9, ref object option10,
            ref object option11, ref object option12, ref object option13, ref object option14, ref object option15,
            ref object option16);
    }

    public class Application : _Application
    {
        public Application()
        {
            Documents = new Documents(this);
        }

        public Documents Documents { get; private set; }

        public Document ActiveDocument { get; internal set; }

        /// <summary>
        /// Every argument is ignored and only ActiveDocument is cleared; Word would close its
        /// documents and end its process.
        /// </summary>
        public void Quit(ref object saveChanges, ref object originalFormat, ref object routeDocument)
        {
            ActiveDocument = null;
        }
    }

    public class Documents
    {
        private readonly Application _application;

        internal Documents(Application application)
        {
            _application = application;
        }

        public Document Open(ref object fileName, ref object confirmConversions, ref object readOnly, ref object option4,
            ref object option5, ref object option6, ref object option7, ref object option8, ref object option9,
            ref object option10, ref object option11, ref object option12, ref object option13, ref object option14,
            ref object option15, ref object option16)
        {
            string path = (string)fileName;
            if (!File.Exists(path))
            {
                // A missing file throws FileNotFoundException here, where Word's automation raises
                // a COMException.
                throw new FileNotFoundException("Word could not find the file.", path);
            }
            _application.ActiveDocument = new Document(path);
            return _application.ActiveDocument;
        }
    }

    public class Document : _Document
    {
        private readonly string _path;

        internal Document(string path)
        {
            _path = path;
        }

        public void SaveAs(ref object fileName, ref object fileFormat, ref object option3, ref object option4, ref object option5,
            ref object option6, ref object option7, ref object option8, ref object option9, ref object option10,
            ref object option11, ref object option12, ref object option13, ref object option14, ref object option15,
            ref object option16)
        {
            // Only a boxed WdSaveFormat passes; a plain int 6, which Word accepts, is refused
            // here.
            if (!(fileFormat is WdSaveFormat) || (WdSaveFormat)fileFormat != WdSaveFormat.wdFormatRTF)
            {
                throw new NotSupportedException("Only RTF is saved here.");
            }

            // LibreOffice is given a copy under a plain name in a folder of its own, since the
            // program's paths may hold backslashes and a drive letter.
            string folder = Path.Combine(Path.GetTempPath(), "word-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                string source = Path.Combine(folder, "document" + Path.GetExtension(_path));
                File.Copy(_path, source);
                ProcessStartInfo start = new ProcessStartInfo("soffice",
                    "-env:UserInstallation=file://" + Path.Combine(Path.GetTempPath(), "word-profile") + " --headless --convert-to rtf --outdir \"" + folder + "\" \"" + source + "\"");
                start.UseShellExecute = false;
                start.RedirectStandardOutput = true;
                start.RedirectStandardError = true;
                using (Process process = Process.Start(start))
                {
                    process.StandardOutput.ReadToEnd();
                    process.StandardError.ReadToEnd();
                    process.WaitForExit();
                }
                string rtf = Path.Combine(folder, "document.rtf");
                if (!File.Exists(rtf))
                {
                    throw new IOException("LibreOffice could not convert " + _path + " to RTF.");
                }
                string dest = (string)fileName;
                File.Copy(rtf, dest, true);
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }
}
