/*
 * Wraps a list of EventDetailsEntity objects with a boolean result as a data contract; the list is
 * null and result is false until set.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;


namespace ALRILIX.DataContract
{
    [DataContract]
    public class ResponseEventDetailsEntity
    {
        private List<EventDetailsEntity> _lstEventDetailsEntity;
        [DataMember]
        public List<EventDetailsEntity> lstEventDetailsEntity
        {
            get { return _lstEventDetailsEntity; }
            set { _lstEventDetailsEntity = value; }
        }

        private bool _result;
        [DataMember]
        public bool result
        {
            get { return _result; }
            set { _result = value; }
        }
    }
}
