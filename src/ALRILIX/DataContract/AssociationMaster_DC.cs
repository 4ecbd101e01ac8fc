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
        public List<AssociationGame> lstAssociationGame { get; set; }
        public List<Parentmapping> lstParentmapping { get; set; }

        public Boolean Status { get; set; }
        public string Message { get; set; }

    }

    [DataContract]
    public class AssociationGame
    {
        public string AssociationGameCode { get; set; }
        public string AssociationGameDesc { get; set; }
        [DataMember(Name = "ischecked")]
        public Boolean ischecked { get; set; }

    }

    [DataContract]
    public class Parentmapping
    {
        public string ParentmappingCode { get; set; }
        public string ParentmappingName { get; set; }

    }

}
