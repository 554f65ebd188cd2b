/*
 * Keeps a reference to the IMalNode it is attached to as an IMalNodeExtension; the three init and
 * cleanup hooks are empty, so MalNode is its only state.
 */
using IPETRONIK.IPEmotion.Acquisition.MalApi;

namespace ZalroNex
{
    public class CTMModbusMasterPacket : IMalNodeExtension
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
            // The value is stored as given, with no null check.
            set { malNode = value; }
            get { return malNode; }
        }
    }
}
