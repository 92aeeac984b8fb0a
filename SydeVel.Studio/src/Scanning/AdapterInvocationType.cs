/*
 * Two kinds of adapter invocation: getting or setting user parameters.
 */
using System.Workflow.Runtime.Hosting;
using System.Workflow.Runtime;

namespace SydeVel.Studio.Scanning
{
    public enum AdapterInvocationType
    {
        GetUserParams,
        SetUserParams
    }
}
