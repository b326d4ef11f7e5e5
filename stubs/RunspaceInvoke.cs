// Stand-in for Windows PowerShell's RunspaceInvoke, which PowerShell 7's SDK no longer has:
// runs script text on the given runspace through the SDK's PowerShell class.
using System.Collections.ObjectModel;
using System.Management.Automation.Runspaces;

namespace System.Management.Automation
{
    public class RunspaceInvoke
    {
        private readonly Runspace runspace;

        public RunspaceInvoke(Runspace runspace)
        {
            this.runspace = runspace;
        }

        public Collection<PSObject> Invoke(string script)
        {
            using PowerShell powerShell = PowerShell.Create(runspace);
            return powerShell.AddScript(script).Invoke();
        }
    }
}
