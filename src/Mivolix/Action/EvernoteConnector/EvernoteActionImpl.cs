using System;
using System.Diagnostics;
using System.IO;

namespace Mivolix.Action.EvernoteConnector
{
    /// <summary>
    /// The action that sends to an Evernote notebook, through Evernote's command-line tool.
    /// </summary>
    public class EvernoteActionImpl : IAction
    {
        private string noteBook;

        /// <summary>
        /// The notebook that the action sends to.
        /// </summary>
        public string NoteBook
        {
            get
            {
                return noteBook;
            }
            set
            {
                noteBook = value;
            }
        }

        private static string ENScriptPath
        {
            get
            {
                return Path.Combine(Environment.GetEnvironmentVariable("ProgramFiles") ?? "", "Evernote", "Evernote", "ENScript.exe");
            }
        }

        /// <summary>
        /// True when Evernote's command-line tool is installed.
        /// </summary>
        public bool IsActionValid
        {
            get
            {
                return File.Exists(ENScriptPath);
            }
        }

        /// <summary>
        /// Runs "ENScript.exe listNotebooks" and returns the notebook names it prints, one a line.
        /// </summary>
        public string[] GetNotebooks()
        {
            ProcessStartInfo info = new ProcessStartInfo(ENScriptPath, "listNotebooks");
            info.UseShellExecute = false;
            info.CreateNoWindow = true;
            info.RedirectStandardOutput = true;
            using (Process process = Process.Start(info))
            {
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            }
        }
    }
}
