/*
 * Bundles three MetaData lists (ParticipantType, EventTypes and EventStatus) into one data
 * contract. Each MetaData item carries only a MetaSubCode and a MetaDataTypeCode string.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ALRILIX.AndroidDataContract
{
    [DataContract]
    public class EventAndParticipantPlanner
    {
        [DataMember]
        public List<MetaData> ParticipantType { get; set; }

        [DataMember]
        public List<MetaData> EventTypes { get; set; }

        [DataMember]
        public List<MetaData> EventStatus { get; set; }
    }

    [DataContract]
    public class MetaData
    {
        [DataMember]
        public string MetaSubCode { get; set; }

        [DataMember]
        public string MetaDataTypeCode { get; set; }
    }
}
