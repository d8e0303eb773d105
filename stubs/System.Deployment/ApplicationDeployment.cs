// Stand-in for ClickOnce deployment (System.Deployment.Application), a host these machines lack:
// the program is never network-deployed here.
using System;

namespace System.Deployment.Application
{
    public class ApplicationDeployment
    {
        public static bool IsNetworkDeployed => false;

        public static ApplicationDeployment CurrentDeployment => throw new InvalidOperationException("The application is not network-deployed.");

        public Version CurrentVersion { get; } = new Version(0, 0, 0, 0);
    }

}
