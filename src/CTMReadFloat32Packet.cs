/*
 * Attaches to an IMalNode as an IMalNodeExtension. It keeps the node in one field, and each hook
 * method returns without doing anything.
 */
using IPETRONIK.IPEmotion.Acquisition.MalApi;

namespace ZalroNex
{
    public class CTMReadFloat32Packet : IMalNodeExtension
    {
        private IMalNode malNode = null;

        public void InitAfterUserCreate()
        {
        }

        public void InitAfterLoad()
        {
        }

        public void CleanupBeforeUserDelete()
        {
        }

        public IMalNode MalNode
        {
            // Stored unchanged; the getter returns whatever was last set, which is null until
            // then.
            set { malNode = value; }
            get { return malNode; }
        }
    }
}
