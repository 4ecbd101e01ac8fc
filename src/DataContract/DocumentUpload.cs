/*
 * Describes the JSON for the document upload calls. DocumentUpload is one flat record of module,
 * game, team and player codes and names, a file name, a status and audit strings.
 * DocumentUpload_DC bundles several lists of that record with a Status flag and a Message. Each
 * DataMember name repeats its property name, so the JSON keys are exactly the property names, case
 * included.
 */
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

        /// <summary>
        /// A request that omits Status reads as false, the bool default.
        /// </summary>
        [DataMember(Name = "Status")]
        public bool Status { get; set; }

        /// <summary>
        /// Nests DocumentUpload records inside one, so a single object can carry a whole grid; each
        /// nested record may carry its own list in turn.
        /// </summary>
        [DataMember(Name = "lstDocumentGridDetails")]
        public List<DocumentUpload> lstDocumentGridDetails { get; set; }

        [DataMember(Name = "Clientcode")]
        public string Clientcode { get; set; }

        [DataMember(Name = "Module")]
        public string Module { get; set; }

        [DataMember(Name = "Modulecode")]
        public string Modulecode { get; set; }

        [DataMember(Name = "ModuleName")]
        public string ModuleName { get; set; }

        [DataMember(Name = "GameCode")]
        public string GameCode { get; set; }

        [DataMember(Name = "GameName")]
        public string GameName { get; set; }

        [DataMember(Name = "TeamCode")]
        public string TeamCode { get; set; }

        [DataMember(Name = "TeamName")]
        public string TeamName { get; set; }

        /// <summary>
        /// PlayerCode and Playercode differ only in case, so they are two separate JSON keys, and a
        /// value sent under one never reaches the other.
        /// </summary>
        [DataMember(Name = "PlayerCode")]
        public string PlayerCode { get; set; }

        [DataMember(Name = "Playercode")]
        public string Playercode { get; set; }

        [DataMember(Name = "Filename")]
        public string Filename { get; set; }

        /// <summary>
        /// Uploaddate and the audit dates are plain strings, so no date format is enforced here.
        /// </summary>
        [DataMember(Name = "Uploaddate")]
        public string Uploaddate { get; set; }

        [DataMember(Name = "Userreferencecode")]
        public string Userreferencecode { get; set; }

        [DataMember(Name = "Recordstatus")]
        public string Recordstatus { get; set; }

        [DataMember(Name = "Createdby")]
        public string Createdby { get; set; }

        [DataMember(Name = "Createddate")]
        public string Createddate { get; set; }

        [DataMember(Name = "Modifiedby")]
        public string Modifiedby { get; set; }

        [DataMember(Name = "Modifieddate")]
        public string Modifieddate { get; set; }
    }

    [DataContract()]
    public class DocumentUpload_DC
    {
        /// <summary>
        /// Each list holds full DocumentUpload records, whatever subset of fields its entries fill.
        /// </summary>
        [DataMember(Name = "lstModule")]
        public List<DocumentUpload> lstModule { get; set; }

        [DataMember(Name = "lstGame")]
        public List<DocumentUpload> lstGame { get; set; }

        [DataMember(Name = "lstTeam")]
        public List<DocumentUpload> lstTeam { get; set; }

        [DataMember(Name = "lstPlayer")]
        public List<DocumentUpload> lstPlayer { get; set; }

        [DataMember(Name = "lstDocumentfileUpload")]
        public List<DocumentUpload> lstDocumentfileUpload { get; set; }

        [DataMember(Name = "Status")]
        public bool Status { get; set; }

        [DataMember(Name = "Message")]
        public string Message { get; set; }
    }
}
