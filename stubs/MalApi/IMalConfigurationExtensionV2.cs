// Stand-in for the host program's API: only the members that the plug-in calls.

namespace IPETRONIK.IPEmotion.Acquisition.MalApi
{
    /// <summary>
    /// A node extension whose hooks the host calls around each step of the hardware configuration.
    /// </summary>
    public interface IMalConfigurationExtensionV2 : IMalNodeExtension
    {
        void PreDetectHardware();

        void PostDetectHardware();

        void PreInitHardware();

        void PostInitHardware();

        void PreResetHardware();

        void PostResetHardware();

        void PreSyncHardware();

        void PostSyncHardware();

        void PreExitConfiguration();

        void PostExitConfiguration();

        void PreStartAcquisition();

        void PostStartAcquisition();

        void PreStopAcquisition();

        void PostStopAcquisition();
    }
}
