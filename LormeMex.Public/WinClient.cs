/*
 * Client subclass that passes the config and state data to ClientBase. It overrides ConfigInfo and
 * StateData with properties that read and write this class's own private fields.
 */
using System.Data;
using LormeMex.Public.AsyncTask;

namespace LormeMex.Public
{
    public class WinClient : ClientBase
    {
        private ConfigInfo FConfigInfo;
        private DataSet FStateData;
        private DataSet FElementCallStateData;

        public WinClient(ConfigInfo AInfo, DataSet AStateData):base(AInfo, AStateData)
        {
        }
        
        public override ConfigInfo ConfigInfo
        {
            get
            {
                return FConfigInfo;
            }
            set
            {
                FConfigInfo = value;
            }
        }

        public override DataSet StateData
        {
            get
            {
                return FStateData;
            }
            set
            {
                FStateData = value;
            }
        }
    }
}
