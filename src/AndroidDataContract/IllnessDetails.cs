/*
 * Carries illness lookup data as a serializable data contract. IllnessDetails groups four lists of
 * IllnessMetaData entries, and each entry holds a sub code and a type code as plain strings. The
 * classes only store values, so callers fill and read the lists.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ALRILIX.AndroidDataContract
{
    [DataContract]
    public class IllnessDetails
    {
        /// <summary>
        /// Each list stays null until it is assigned, and the serializer then writes the member as
        /// null rather than as an empty list.
        /// </summary>
        private List<IllnessMetaData> _GameType;
        [DataMember]
        public List<IllnessMetaData> GameType { get { return _GameType; } set { _GameType = value; } }

        private List<IllnessMetaData> _AffectedSystem;
        [DataMember]
        public List<IllnessMetaData> AffectedSystem { get { return _AffectedSystem; } set { _AffectedSystem = value; } }

        private List<IllnessMetaData> _MainSymptoms;
        [DataMember]
        public List<IllnessMetaData> MainSymptoms { get { return _MainSymptoms; } set { _MainSymptoms = value; } }

        private List<IllnessMetaData> _CauseOfIllness;
        [DataMember]
        public List<IllnessMetaData> CauseOfIllness { get { return _CauseOfIllness; } set { _CauseOfIllness = value; } }
    }

    [DataContract]
    public class IllnessMetaData
    {
        private string _IllnessMetaSubCode;
        [DataMember]
        public string IllnessMetaSubCode { get { return _IllnessMetaSubCode; } set { _IllnessMetaSubCode = value; } }

        private string _IlnessMetaDataTypeCode;
        public string IlnessMetaDataTypeCode { get { return _IlnessMetaDataTypeCode; } set { _IlnessMetaDataTypeCode = value; } }

    }
}
