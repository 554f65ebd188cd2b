/*
 * Checks CTMModbusSystem's trial-expiry logic against a registry value, using one node tree built
 * by Program.CreateSystemNode. The static constructor sets the registry location and builds the
 * tree. Each test writes INST_D with SetInstallDate and calls CheckDemoExpiration first where the
 * static flag needs a known starting value. Tests that call hooks restore the nodes with
 * ResetNodes beforehand.
 */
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
            // Mono keeps its registry in files under MONO_REGISTRY_PATH, so this must be set
            // before any registry access; the static constructor runs before the first test.
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "registry"));
            systemNode = Program.CreateSystemNode(new[] { "Pump", "Valve" });
            // Pump gets a child so a test can check that deactivation reaches the devices but not
            // the nodes below them.
            Device(0).ChildMalNodeList.Add(new PlainMalNode("Register"));
        }

        /// <summary>
        /// Writes INST_D as the installer would; null removes it.
        /// </summary>
        private static void SetInstallDate(object value)
        {
            using (RegistryKey rk = Registry.LocalMachine.CreateSubKey("SOFTWARE\\IPETRONIK\\IPEmotion\\MAL\\3354454D-0001-1507-3320-202020202020\\General"))
            {
                if (value == null)
                    rk.DeleteValue("INST_D", false);
                else
                    rk.SetValue("INST_D", value);
            }
        }

        private static string DaysAgo(int days)
        {
            // Uses the current culture's format; a negative count gives a future date, so
            // DaysAgo(-5) is five days ahead.
            return DateTime.Now.AddDays(-days).ToString();
        }

        private static PlainMalNode Device(int i)
        {
            return (PlainMalNode)systemNode.ChildMalNodeList[i];
        }

        private static void ResetNodes(MalDescription description)
        {
            // The tree is shared and xUnit fixes no test order, so the description, logged errors
            // and both devices' Active flags are restored first.
            systemNode.MalDescription = description;
            systemNode.LoggingErrors.Clear();
            Device(0).Active = true;
            Device(1).Active = true;
        }

        [Fact]
        public void InitAfterUserCreate_WithoutDescription_LogsErrorAndKeepsDevicesActive()
        {
            // The 3-day check leaves the flag unexpired, and the 40-day date comes after it. The
            // test expects InitAfterUserCreate to log a NullReferenceException with a null
            // description, and the devices to stay active, so the new date must not take effect.
            SetInstallDate(DaysAgo(3));
            CTMModbusSystem.CheckDemoExpiration();
            SetInstallDate(DaysAgo(40));
            ResetNodes(null);

            systemNode.Extensions.OfType<CTMModbusMasterSystem>().Single().InitAfterUserCreate();
            systemNode.Extensions.OfType<CTMModbus>().Single().PreInitHardware();

            Assert.True(Device(0).Active);
            Assert.True(Device(1).Active);
            string error = Assert.Single(systemNode.LoggingErrors);
            Assert.StartsWith("InitAfterUserCreate, Exception: System.NullReferenceException", error);
        }

        [Fact]
        public void InitAfterLoad_TrialOver_PreInitHardwareSwitchesDevicesInactive()
        {
            SetInstallDate(DaysAgo(40));
            // GetLicenseCode answers 0, and the date is 40 days back, so both devices should go
            // inactive. The Register node should stay active.
            ResetNodes(new MalDescription());

            systemNode.Extensions.OfType<CTMModbusMasterSystem>().Single().InitAfterLoad();
            systemNode.Extensions.OfType<CTMModbus>().Single().PreInitHardware();

            Assert.False(Device(0).Active);
            Assert.False(Device(1).Active);
            Assert.True(Device(0).ChildMalNodeList[0].Active);
            Assert.Empty(systemNode.LoggingErrors);
        }

        [Fact]
        public void CheckDemoExpiration_ExpiresOutsideTheTrialDays()
        {
            SetInstallDate(DaysAgo(3));
            Assert.False(CTMModbusSystem.CheckDemoExpiration());

            SetInstallDate(DaysAgo(40));
            Assert.True(CTMModbusSystem.CheckDemoExpiration());

            // A future date also counts as expired.
            SetInstallDate(DaysAgo(-5));
            Assert.True(CTMModbusSystem.CheckDemoExpiration());
        }

        [Fact]
        public void CheckDemoExpiration_WithoutStringDate_KeepsState()
        {
            SetInstallDate(DaysAgo(40));
            CTMModbusSystem.CheckDemoExpiration();
            // A deleted value or an integer leaves the flag as the previous call set it: true
            // after 40 days, false after 3.
            SetInstallDate(null);
            Assert.True(CTMModbusSystem.CheckDemoExpiration());

            SetInstallDate(DaysAgo(3));
            CTMModbusSystem.CheckDemoExpiration();
            SetInstallDate(5);
            Assert.False(CTMModbusSystem.CheckDemoExpiration());
        }
    }
}
