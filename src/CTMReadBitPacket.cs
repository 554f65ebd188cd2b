/*
 * Holds its attached IMalNode as an IMalNodeExtension. The create, load and delete hooks have
 * empty bodies, so the node reference is the only state.
 */
using IPETRONIK.IPEmotion.Acquisition.MalApi;

namespace ZalroNex
{
    public class CTMReadBitPacket : IMalNodeExtension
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
