/*
 * Carries one game as a code and a name, serialized under the keys gameCode and gameName taken
 * from the property names.
 */
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Web;

namespace ALRILIX.AndroidDataContract
{
    [DataContract]
    public class FetchGame
    {
        private string gameCode_m;
        private string gameName_m;

        /// <summary>
        /// Neither setter validates, so empty or null values pass through unchanged.
        /// </summary>
        [DataMember]
        public string gameCode
        {
            get { return gameCode_m; }
            set { gameCode_m = value; }
        }

        [DataMember]
        public string gameName
        {
            get { return gameName_m; }
            set { gameName_m = value; }
        }

    }
}
