// Stand-in for the host program's API: only the members that the plug-in calls.

namespace IPETRONIK.IPEmotion.Acquisition.MalApi
{
    /// <summary>
    /// An extension that the host attaches to a node; the host hands it the node and calls its
    /// lifecycle hooks.
    /// </summary>
    public interface IMalNodeExtension
    {
        void InitAfterUserCreate();

        void InitAfterLoad();

        void CleanupBeforeUserDelete();

        IMalNode MalNode { get; set; }
    }
}
