using System;
using System.Windows.Forms;
using IPETRONIK.IPEmotion.Acquisition.MalApi;
using Microsoft.Win32;
using ZalroNex.Configuration;

namespace ZalroNex
{
    /// <summary>
    /// Modbus System related implementation class which is attached to the MAL Master node
    /// Defines the behavior of the Modbus System object
    /// </summary>
    public class CTMModbusSystem : IMalNodeExtension
    {
        #region properties of the class *.xml file
        /// <summary>
        /// Licence identifier passed to GetLicenseCode.
        /// </summary>
        private const int LIZENZ = 81;
        /// <summary>
        /// Trial length in days, counted from the installation date in the registry.
        /// </summary>
        private const int DEMOTIME = 30;
        private const bool SHOW_WINDOWS_FORM = true;
        private const bool SHOW_FULL_LICENSE_MSG = false;

        #endregion

        #region License Types
        /// <summary>
        /// Demo license
        /// </summary>
        private const int LICENSE_DEMO = 0;
        /// <summary>
        /// Distributor license
        /// </summary>
        private const int LICENSE_DISTRIBUTOR = 1;
        /// <summary>
        /// Full (purcased) license
        /// </summary>
        private const int LICENSE_FULL = 2;
        #endregion

        // private members
        #region private members
        private static bool m_bLicenceMessageAlreadyShowed = false; 
        /// <summary>
        /// Static, so every instance and CTMModbus share one expiry result. It stays false until
        /// CheckDemoExpiration finds an expired date.
        /// </summary>
        private static bool m_bDemoLicenseExpired = false;
        private static int m_iDemoDaysLeft = 0;
        /// <summary>
        /// Holds the first node assigned to any instance. Later assignments do not replace it.
        /// </summary>
        private static IMalNode m_PublicMalNode = null;

        #endregion

        #region private member

        IMalNode malNode = null;
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public CTMModbusSystem()
        {
         
        }

        /// <summary>
        /// Static Function to check if demo license is expired.
        /// If license is expired this function returns 'true'
        /// </summary>
        /// <returns>'true' if license did expire</returns>
        public static bool IsLicencseExpired()
        {
            return m_bDemoLicenseExpired;
        }

        /// <summary>
        /// Checks expiration of demo license
        /// </summary>
        /// <returns>true, if success</returns>
        public static bool CheckDemoExpiration()
        {
            // find registry entry
            String sMalSignalRegistryLocation = "SOFTWARE\\IPETRONIK\\IPEmotion\\MAL\\3354454D-0001-1507-3320-202020202020\\General";
            // If the key is absent, the previous expiry state is returned unchanged.
            RegistryKey rk = Registry.LocalMachine.OpenSubKey(sMalSignalRegistryLocation);
            
            if (rk != null)
            {
                Object regValue = rk.GetValue("INST_D");
                // A missing value also leaves the state unchanged.
                if (regValue == null)
                    return m_bDemoLicenseExpired;
                Type typeRegistryValue = regValue.GetType();
                String bla = "";

                // Only string values are evaluated. A value of any other registry type leaves the
                // flag as it was.
                if (typeRegistryValue.Equals(bla.GetType()))
                {
                    // cast to string
                    String sInstallationDate = (String)regValue;

                    DateTime dateTime = DateTime.Parse(sInstallationDate);
                    DateTime dateTimeNow = DateTime.Now;
                    TimeSpan dateTimeDifference = dateTimeNow - dateTime;

                    // look how many days are left
                    m_iDemoDaysLeft = DEMOTIME - (int) dateTimeDifference.TotalDays;

                    // A negative result means the trial is over. A result above DEMOTIME means the
                    // stored date lies in the future. Both cases count as expired.
                    if (!(m_iDemoDaysLeft > DEMOTIME || m_iDemoDaysLeft < 0))
                    {
                        m_bDemoLicenseExpired = false;
                    }
                    else
                    {
                        m_bDemoLicenseExpired = true;
                    }
                }
            }
            return m_bDemoLicenseExpired;
        }

        /// <summary>
        /// Checks the license file
        /// </summary>>
        public static void CheckLicenseKey(String strCallingMethod)
        {
            // No licence query is possible until a MalNode has been assigned to some instance.
            if (m_PublicMalNode == null) return;

            String strMessage = "";
            bool bIsDemoTime = true;
       
            if (!m_bLicenceMessageAlreadyShowed)
            {
               
                // get license from IPEmotion
                uint uiLicense = 0;
                try
                {
                    // Reads the host's licence code for LIZENZ.
                    uiLicense = m_PublicMalNode.MalDescription.GetLicenseCode(LIZENZ);
                }
                catch (Exception E1)
                {
                    strMessage = strCallingMethod;
                    strMessage += ", Exception: " + E1.ToString();
                    // On failure, the calling hook and the exception are logged on the shared node
                    // and the method returns.
                    m_PublicMalNode.AddLoggingError(System.DateTime.Now, strMessage);
                    return;
                   
                }

                // Without a licence, the trial decides.
                if (uiLicense == LICENSE_DEMO)
                    CheckDemoExpiration();
                
            }

        }
        #region IMalNodeExtension Members

        /// <summary>
        /// K3022 active: InitAfterUserCreate, measurement start/end: InitAfterLoad
        /// </summary>
        public void InitAfterUserCreate()
        {
            CheckLicenseKey("InitAfterUserCreate");
        }

        public void InitAfterLoad()
        {
            CheckLicenseKey("InitAfterLoad");
        }

        public void CleanupBeforeUserDelete()
        {

        }

        /// <summary>
        /// Get or Set the MAL Node of this Extension
        /// </summary>
        public IMalNode MalNode
        {
            get
            {
                return malNode;
            }
            set
            {
                // remember public pointer
                if (m_PublicMalNode == null)
                    m_PublicMalNode = value;
                    
                malNode = value;
            }
        }
        #endregion


    }
}
