using System;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using System.Collections.ObjectModel;
using System.Text;
using System.IO;
using System.Diagnostics;

namespace StartPowershell
{
    class Program
    {
        static void Main(string[] args)
        {
            RunPowerShell();
        }

        private static void RunPowerShell()
        {
            EventLog.WriteEntry("CalreRa", "StartPowerShell - Start");

            if (!File.Exists(@"C:\CalreRa\done.txt"))
            {

                // Create a runspace.
                Runspace runspace = RunspaceFactory.CreateRunspace();

                // Open the runspace.
                runspace.Open();

                // Allow scripts to run.
                RunspaceInvoke scriptInvoker = new RunspaceInvoke(runspace);
                scriptInvoker.Invoke("Set-ExecutionPolicy Unrestricted");

                // Add the script as a command to a new pipeline.
                Command myCommand = new Command(@"C:\CalreRa\RunLocalClient.ps1", true);
                Pipeline pipeline = runspace.CreatePipeline();
                pipeline.Commands.Add(myCommand);
                pipeline.Commands.Add("Out-String");


                // Execute PowerShell script.
                Collection<PSObject> Results = pipeline.Invoke();

                // Close the runspace.
                runspace.Close();

                // convert the script result into a single string
                StringBuilder stringBuilder = new StringBuilder();
                foreach (PSObject obj in Results)
                {
                    stringBuilder.AppendLine(obj.ToString());
                }
                File.WriteAllText(@"C:\CalreRa\StartPowerShell.log", stringBuilder.ToString());
                EventLog.WriteEntry("CalreRa", "StartPowerShell - End");
            }
            else
            {
                EventLog.WriteEntry("CalreRa", "StartPowerShell - Done File Found");
            }
        }
    }
}
