/*
 * Loads a configuration from an XML file on the BackgroundWorker thread and puts the parsed
 * Storage in e.Result. The result is null when no argument or file name is given. OnDoWork reads
 * the file into an XDocument, takes a StorageParser from the library's Ninject kernel and blocks
 * on its Parse task.
 */
using System;
using System.ComponentModel;
using System.Xml;
using System.Xml.Linq;
using InfoLib.ConfigStorage;
using Ninject;

namespace Info
{
    public class ConfigOpenWorker : BackgroundWorker
    {
        public class OpenWorkerRunArg
        {
            public String FileName
            {
                get;
                set;
            }
        }

        public class OpenWorkerProgressChangedArg
        {
        }

        public ConfigOpenWorker()
        {
            WorkerReportsProgress = true;
            WorkerSupportsCancellation = true;
        }

        protected override void OnDoWork(DoWorkEventArgs e)
        {
            OpenWorkerRunArg runArg = (OpenWorkerRunArg)e.Argument;
            if (runArg == null)
            {
                e.Result = null;
                return;
            }

            String fileName = runArg.FileName;
            if (String.IsNullOrEmpty(fileName))
            {
                e.Result = null;
                return;
            }

            // DTDs are skipped and no resolver is set, so no external entities or documents are
            // fetched. Whitespace-only nodes are dropped.
            XmlReaderSettings readerSettings = new XmlReaderSettings
            {
                DtdProcessing = DtdProcessing.Ignore,
                XmlResolver = null,
                IgnoreWhitespace = true
            };
            XDocument doc;
            // A missing or malformed file throws here and reaches RunWorkerCompleted as Error.
            using (XmlReader reader = XmlReader.Create(fileName, readerSettings))
                doc = XDocument.Load(reader);
            if (doc == null)
            {
                e.Result = null;
                return;
            }

            // The library's shared kernel creates the StorageParser together with its
            // dependencies, so no kernel is left behind by each run.
            var kernel = InfoLib.NinjectConfigKernel.Kernel;
            StorageParser parser = kernel.Get<StorageParser>();


            // Result blocks the worker thread until parsing finishes. A parse exception arrives
            // wrapped in AggregateException.
            Storage storage = parser.Parse(doc).Result;
            e.Result = storage;
        }
    }
}
