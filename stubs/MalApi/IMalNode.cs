// Stand-in for the host program's API: only the members that the plug-in calls.
using System;
using System.Collections.Generic;

namespace IPETRONIK.IPEmotion.Acquisition.MalApi
{
    /// <summary>
    /// A node of the host's tree.
    /// </summary>
    public interface IMalNode
    {
        List<IMalNode> ChildMalNodeList { get; }

        bool Active { get; set; }

        MalDescription MalDescription { get; }

        void AddLoggingError(DateTime time, string message);
    }
}
