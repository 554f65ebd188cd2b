using System;
using System.IO;
using System.Linq;
using IPETRONIK.IPEmotion.Acquisition.MalApi;
using Microsoft.Win32;
using Xunit;
using ZalroNex.Example;

namespace ZalroNex.Tests
{
    /// <summary>
    /// CTMModbusSystem keeps the first node handed to any instance and the expiry flag in static
    /// state, so every test that hands it nodes lives here and shares one system node.
    /// </summary>
    public class CTMModbusSystemTests
    {
        private static readonly PlainMalNode systemNode;

        static CTMModbusSystemTests()
        {
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Path.GetTempPath(), "ctmmodbus-tests-registry-" + Guid.NewGuid()));
            systemNode = Program.CreateSystemNode(new[] { "Pump", "Valve" });
        }

        private static PlainMalNode Device(int i)
        {
            return (PlainMalNode)systemNode.ChildMalNodeList[i];
        }

        [Fact]
        public void InitAfterUserCreate_WithoutDescription_LogsErrorAndKeepsDevicesActive()
        {
            systemNode.MalDescription = null;
            systemNode.LoggingErrors.Clear();

            systemNode.Extensions.OfType<CTMModbusMasterSystem>().Single().InitAfterUserCreate();

            Assert.True(Device(0).Active);
            Assert.True(Device(1).Active);
            Assert.Single(systemNode.LoggingErrors);
        }
    }
}
