// Stand-in for the host program's API: only the members that the plug-in calls.

namespace IPETRONIK.IPEmotion.Acquisition.MalApi
{
    /// <summary>
    /// The host's description of a node. Its licence query stands in for a licence server and
    /// always refuses.
    /// </summary>
    public sealed class MalDescription
    {
        /// <summary>
        /// Answers 0, no licence bought, for every licence identifier.
        /// </summary>
        public uint GetLicenseCode(int iLicense)
        {
            return 0;
        }
    }
}
