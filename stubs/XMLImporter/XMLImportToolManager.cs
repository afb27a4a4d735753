// Stand-in for the census import tool (XMLImporter), a host program that is not rebuilt here: Run
// records the job it was asked to run as a line of XMLImport.log in the working folder, and completes.
using System;
using System.IO;
using System.Threading.Tasks;

namespace XMLImporter
{
    public class XMLImportToolManager
    {
        public Task Run(string job)
        {
            File.AppendAllText("XMLImport.log", job + Environment.NewLine);
            return Task.FromResult(0);
        }
    }
}
