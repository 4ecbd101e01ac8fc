using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ALRILIX.DataContract
{
    [DataContract()]
    public class DocumentUpload
    {
        [DataMember(Name = "Documnetcode")]
        public string Documnetcode { get; set; }

        [DataMember(Name = "PlayerName")]
        public string PlayerName { get; set; }

        [DataMember(Name = "CategoryName")]
        public string CategoryName { get; set; }

        [DataMember(Name = "DocumentFileCode")]
        public string DocumentFileCode { get; set; }

        [DataMember(Name = "Status")]
        public bool Status { get; set; }

        [DataMember(Name = "lstDocumentGridDetails")]
        public List<DocumentUpload> lstDocumentGridDetails { get; set; }
    }
}
