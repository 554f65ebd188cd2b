using System;
using IPETRONIK.IPEmotion.Acquisition.MalApi;
using ZalroNex.Configuration;

namespace ZalroNex.Example
{
    /// <summary>
    /// Does the host program's part: builds a Modbus master system node with one device node per
    /// name, attaches the plug-in's extensions and calls their hooks in the host's order. With
    /// --select-code DIRECTION FORMAT INPUTCODE OUTPUTCODE SINGLE it shows the function-code dialog.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            if (args.Length == 6 && args[0] == "--select-code")
            {
                FormSelectCode form = new FormSelectCode();
                form.Init(int.Parse(args[1]), int.Parse(args[2]), int.Parse(args[3]), int.Parse(args[4]), bool.Parse(args[5]));
                Console.WriteLine(form.ShowDialog());
                return 0;
            }

            PlainMalNode systemNode = CreateSystemNode(args);
            systemNode.MalDescription = new MalDescription();
            InitExtensions(systemNode);
            RunConfiguration(systemNode);

            foreach (PlainMalNode deviceNode in systemNode.ChildMalNodeList)
            {
                Console.WriteLine(deviceNode.Name + ": " + (deviceNode.Active ? "active" : "inactive"));
            }
            PrintErrors(systemNode);
            return 0;
        }

        /// <summary>
        /// The master system node with its extensions, and a device node for each name; every
        /// extension is handed its node.
        /// </summary>
        public static PlainMalNode CreateSystemNode(string[] deviceNames)
        {
            PlainMalNode systemNode = new PlainMalNode("Modbus");
            Attach(systemNode, new CTMModbusMasterSystem());
            Attach(systemNode, new CTMModbus());
            foreach (string deviceName in deviceNames)
            {
                PlainMalNode deviceNode = new PlainMalNode(deviceName);
                Attach(deviceNode, new CTMModbusMasterDevice());
                systemNode.ChildMalNodeList.Add(deviceNode);
            }
            return systemNode;
        }

        /// <summary>
        /// Calls InitAfterUserCreate, then InitAfterLoad, on the extensions of the node and its
        /// children.
        /// </summary>
        public static void InitExtensions(PlainMalNode systemNode)
        {
            ForEachExtension(systemNode, extension => extension.InitAfterUserCreate());
            ForEachExtension(systemNode, extension => extension.InitAfterLoad());
        }

        /// <summary>
        /// Calls the configuration hooks of the node's configuration extensions in the host's order.
        /// </summary>
        public static void RunConfiguration(PlainMalNode systemNode)
        {
            foreach (IMalNodeExtension extension in systemNode.Extensions)
            {
                IMalConfigurationExtensionV2 configuration = extension as IMalConfigurationExtensionV2;
                if (configuration == null)
                    continue;
                configuration.PreDetectHardware();
                configuration.PostDetectHardware();
                configuration.PreInitHardware();
                configuration.PostInitHardware();
                configuration.PreSyncHardware();
                configuration.PostSyncHardware();
                configuration.PreExitConfiguration();
                configuration.PostExitConfiguration();
                configuration.PreStartAcquisition();
                configuration.PostStartAcquisition();
                configuration.PreStopAcquisition();
                configuration.PostStopAcquisition();
            }
        }

        private static void Attach(PlainMalNode node, IMalNodeExtension extension)
        {
            extension.MalNode = node;
            node.Extensions.Add(extension);
        }

        private static void ForEachExtension(PlainMalNode node, Action<IMalNodeExtension> hook)
        {
            foreach (IMalNodeExtension extension in node.Extensions)
            {
                hook(extension);
            }
            foreach (PlainMalNode childNode in node.ChildMalNodeList)
            {
                ForEachExtension(childNode, hook);
            }
        }

        private static void PrintErrors(PlainMalNode node)
        {
            foreach (string error in node.LoggingErrors)
            {
                Console.WriteLine("error on " + node.Name + ": " + error);
            }
            foreach (PlainMalNode childNode in node.ChildMalNodeList)
            {
                PrintErrors(childNode);
            }
        }
    }
}
