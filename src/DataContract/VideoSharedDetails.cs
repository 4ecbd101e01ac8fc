/*
 * Holds one shared user's name and id as two independent strings, serialized as SharedUserName and
 * SharedUserId. Both stay null until set.
 */
using System.Runtime.Serialization;
using System.Web;

namespace ALRILIX.DataContract
{
    [DataContract]
    public class VideoSharedDetails
    {
        private string _SharedUserName;
        [DataMember(Name = "SharedUserName")]
        public string SharedUserName
        {
            get { return _SharedUserName; }
            set { _SharedUserName = value; }
        }

        private string _SharedUserId;
        [DataMember(Name = "SharedUserId")]
        public string SharedUserId
        {
            get { return _SharedUserId; }
            set { _SharedUserId = value; }
        }

    }
}
