/*
 * Data contracts for association data, serialized through the DataContract and DataMember
 * attributes. AssociationMaster_DC bundles parameter, game and parent-mapping lists with a Status
 * flag and Message reporting the outcome. Only members marked DataMember are serialized, so a new
 * property needs the attribute to be sent.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ALRILIX.DataContract
{
    [DataContract]
   public class AssociationMaster_DC
    {
        [DataMember]
        public List<AssociationParameter> lstAssociationParameter { get; set; }
        [DataMember]
        public List<AssociationGame> lstAssociationGame { get; set; }
        [DataMember]
        public List<Parentmapping> lstParentmapping { get; set; }

        [DataMember]
        public Boolean Status { get; set; }
        [DataMember]
        public string Message { get; set; }

    }

    [DataContract]
    public class AssociationGame
    {
        [DataMember]
        public string AssociationGameCode { get; set; }
        [DataMember]
        public string AssociationGameDesc { get; set; }
        /// <summary>
        /// The explicit Name fixes the serialized key as "ischecked", so renaming the property
        /// would not change the key clients read.
        /// </summary>
        [DataMember(Name = "ischecked")]
        public Boolean ischecked { get; set; }

    }

    [DataContract]
    public class Parentmapping
    {
        [DataMember]
        public string ParentmappingCode { get; set; }
        [DataMember]
        public string ParentmappingName { get; set; }

    }

}
