using System.Windows.Forms;
using IPETRONIK.IPEmotion.Acquisition.MalApi;


namespace ZalroNex
{
    /// <summary>
    /// Modbus System implementing the Modbus protocol. Basically encapsulates
    /// auxiliary methods to be executed before mal function calls.
    /// </summary>
    public class CTMModbusMasterValue : IMalNodeExtension
    {
        /// <summary>
        /// The node this extension is attached to. The host sets it through MalNode, and it is null
        /// until then. All lifecycle hooks here are empty.
        /// </summary>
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
            get
            {
                return malNode;
            }
            set
            {
                malNode = value;
            }
        }
    }
}
