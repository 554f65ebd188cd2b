using IPETRONIK.IPEmotion.Acquisition.MalApi;


namespace ZalroNex
{
    #region CTMModbusMasterSystem
    /// <summary>
    /// Modbus System related implementation class which is attached to the MAL Master node
    /// Defines the behavior of the Modbus System object for master
    /// </summary>
    public class CTMModbusMasterSystem : CTMModbusSystem
    {

        /// <summary>
        /// Inherits all behaviour and the shared static licence state of CTMModbusSystem.
        /// </summary>
        public CTMModbusMasterSystem()
        {

        }
    }
    #endregion

}
