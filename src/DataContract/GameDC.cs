/*
 * Holds a game's code and description for the service contract. Because the class has the
 * DataContract attribute, only DataMember-marked properties are serialized, so an unmarked
 * property added later stays off the wire.
 */
using System.Runtime.Serialization;

namespace ALRILIX.DataContract
{
    [DataContract]
    public class Game
    {
        private string _gameCode;

        [DataMember]
        public string GameCode
        {
            get { return _gameCode; }
            set { _gameCode = value; }
        }
        private string _gameDesc;

        [DataMember]
        public string GameDesc
        {
            get { return _gameDesc; }
            set { _gameDesc = value; }
        }


    }
}
