// Stand-in for System.Deployment (ClickOnce), which Mono does not ship: the program is never a network
// (ClickOnce) deployment here, so the version comes from the assembly as the callers' other branch reads it.
using System;

namespace System.Deployment.Application
{
    public class ApplicationDeployment
    {
        public static bool IsNetworkDeployed
        {
            get { return false; }
        }

        public static ApplicationDeployment CurrentDeployment
        {
            get { throw new InvalidOperationException("La aplicación no se instaló con ClickOnce."); }
        }

        public Version CurrentVersion
        {
            get { return null; }
        }
    }
}
