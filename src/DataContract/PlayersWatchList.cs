/*
 * Carries a user's watch-list request: a user code, player code, role and request type, all
 * [DataMember] strings backed by private fields.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ALRILIX.DataContract
{
    [DataContract]
    public class PlayersWatchList
    {
        private string _userCode;
        [DataMember]
        public string userCode
        {
            get { return _userCode; }
            set { _userCode = value; }
        }
        private string _playerCode;
        [DataMember]
        public string playerCode
        {
            get { return _playerCode; }
            set { _playerCode = value; }
        }

        /// <summary>
        /// Holds items of this same type, so one object can act as a container of entries; it is
        /// null unless assigned, and nested entries may hold lists of their own.
        /// </summary>
        private List<PlayersWatchList> _watchList;
        [DataMember(Name = "watchList")]
        public List<PlayersWatchList> watchList
        {
            get { return _watchList; }
            set { _watchList = value; }
        }
        private string _playerRole;
        [DataMember]
        public string playerRole
        {
            get { return _playerRole; }
            set { _playerRole = value; }
        }
        private string _requestType;
        [DataMember]
        public string requestType
        {
            get { return _requestType; }
            set { _requestType = value; }
        }
    }
}
