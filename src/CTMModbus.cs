using IPETRONIK.IPEmotion.Acquisition.MalApi;
using System.Collections.Generic;

namespace ZalroNex
{
    /// <summary>
    /// Configuration extension for the Modbus hardware. Of its hooks, only PreInitHardware does
    /// anything: it reads the shared trial flag kept by CTMModbusSystem and acts on it.
    /// </summary>
    public class CTMModbus : IMalConfigurationExtensionV2
    {
        /// <summary>
        /// The host sets this through MalNode, and it stays null until then. PreInitHardware
        /// dereferences it only when the trial flag is set.
        /// </summary>
        IMalNode malNode = null;

        public CTMModbus()
        {

        }

        public void InitAfterUserCreate()
        {

        }

        public void InitAfterLoad()
        {

        }

        public void CleanupBeforeUserDelete()
        {

        }

        /// <summary>
        /// Get or Set the MAL Node of this Extension
        /// </summary>
        public IMalNode MalNode
        {
            get {
                return malNode;
            }
            set {
                malNode = value;
            }
        }
        #region IMalConfigurationExtension Members
        /// <summary>
        /// Function is called before the MAL nodes are physically created
        /// </summary>
        public void PreDetectHardware()
        {

        }

        /// <summary>
        /// Function is called after the MAL nodes are physically created
        /// </summary>
        public void PostDetectHardware()
        {

        }

        /// <summary>
        /// Functions is called before Modbus configuration will be downloaded to hardware
        /// Set Modbus hardware to 'Inactive' if demo license is expired
        /// </summary>
        public void PreInitHardware()
        {
            // The flag is static and only CheckDemoExpiration updates it, so this reads the result
            // of the last check. If no check has run, the flag is false and nothing is disabled.
            if (CTMModbusSystem.IsLicencseExpired())
            {
                // Only direct children are visited. Nodes further down the tree keep their own
                // Active setting.
                List<IMalNode> subNodeList = MalNode.ChildMalNodeList;
                for (int i = 0; i < subNodeList.Count; i++)
                {
                    // This runs before the configuration is downloaded, so the hardware receives
                    // the nodes already marked inactive. Nothing in this class ever sets them
                    // active again.
                    subNodeList[i].Active = false;
                }
            }
        }

        /// <summary>
        /// Function is called after Modbus configuration is downloaded to hardware
        /// </summary>
        public void PostInitHardware()
        {

        }

        /// <summary>
        /// Function is called before Modbus hardware and information will be re-read
        /// </summary>
        public void PreResetHardware()
        {

        }

        /// <summary>
        /// Function is called after Modbus hardware and information have been re-read
        /// </summary>
        public void PostResetHardware()
        {

        }

        /// <summary>
        /// Function is called before Modbus hardware is synchronized
        /// </summary>
        public void PreSyncHardware()
        {

        }

        /// <summary>
        /// Function is called after Modbus hardware is synchronized
        /// </summary>
        public void PostSyncHardware()
        {

        }

        /// <summary>
        /// Function is called before Modbus process images are exchanged with hardware
        /// </summary>
        public void PreExitConfiguration()
        {

        }

        /// <summary>
        /// Function is called after Modbus process images are exchanged with hardware
        /// </summary>
        public void PostExitConfiguration()
        {

        }

        /// <summary>
        /// Function is called before IpeStreamConfiguration layer calls StartAcquisition
        /// on Modbus hardware during measurement.
        /// </summary>
        public void PreStartAcquisition()
        {

        }

        /// <summary>
        /// Function is called after IpeStreamConfiguration layer calls StartAcquisition
        /// on Modbus hardware during measurement.
        /// </summary>
        public void PostStartAcquisition()
        {

        }

        /// <summary>
        /// Function is called before IpeStreamConfiguration layer calls StopAcquisition
        /// on Modbus hardware during measurement.
        /// </summary>
        public void PreStopAcquisition()
        {

        }

        /// <summary>
        /// Function is called after IpeStreamConfiguration layer calls StopAcquisition
        /// on Modbus hardware during measurement.
        /// </summary>
        public void PostStopAcquisition()
        {

        }
        #endregion
    }
}
