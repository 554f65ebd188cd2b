// Stand-in for the host program's API: a plain node that the example and the tests build a tree with.
using System;
using System.Collections.Generic;

namespace IPETRONIK.IPEmotion.Acquisition.MalApi
{
    /// <summary>
    /// A node with a name, its children, its extensions and the errors logged on it. It is active
    /// until set otherwise.
    /// </summary>
    public class PlainMalNode : IMalNode
    {
        public PlainMalNode(string name)
        {
            Name = name;
            ChildMalNodeList = new List<IMalNode>();
            Active = true;
            Extensions = new List<IMalNodeExtension>();
            LoggingErrors = new List<string>();
        }

        public string Name { get; private set; }

        public List<IMalNode> ChildMalNodeList { get; private set; }

        public bool Active { get; set; }

        public MalDescription MalDescription { get; set; }

        public List<IMalNodeExtension> Extensions { get; private set; }

        public List<string> LoggingErrors { get; private set; }

        public void AddLoggingError(DateTime time, string message)
        {
            LoggingErrors.Add(message);
        }
    }
}
