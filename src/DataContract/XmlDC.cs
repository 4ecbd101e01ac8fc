/*
 * Declares the data contracts for uploading XML: a wrapper with user, client, module and file
 * details, lists of upload rows and templates, and grid rows pairing table names with a template.
 * The row type nests lists of itself, so a row can carry table rows and table values beneath it.
 * Because the wrapper, template and row classes carry [DataContract], only members marked
 * DataMember are serialized, so XMLID, TABLEID and xmlvalue never appear in the wire form.
 */
#region NameSpaces

using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
#endregion NameSpaces

namespace ALRILIX.DataContract
{
    #region Declarations

    #region DataContract

    /// <summary>
    /// Wrapper for an upload; its four lists of xmlupload separate table details, XML details, game
    /// entries and table entries.
    /// </summary>
    [DataContract]
    public class XmlUpload_DC
    {

        [DataMember(Name = "lsttableDetails")]
        public List<xmlupload> lsttableDetails;

        [DataMember(Name = "lstXMLDetails")]
        public List<xmlupload> lstXMLDetails;

        [DataMember(Name = "lstXmluploadEntryGame")]
        public List<xmlupload> lstXmluploadEntryGame;

        [DataMember(Name = "lstXmluploadEntryTable")]
        public List<xmlupload> lstXmluploadEntryTable;

        [DataMember(Name = "lstTemplete")]
        public List<XmlTemplete> lstTemplete;

        [DataMember(Name = "Userreferencecode")]
        public string Userreferencecode { get; set; }

        [DataMember(Name = "Clientcode")]
        public string Clientcode { get; set; }

        [DataMember(Name = "Module")]
        public string Module { get; set; }

        [DataMember(Name = "ModuleName")]
        public string ModuleName { get; set; }

        [DataMember(Name = "Createdby")]
        public string Createdby { get; set; }

        [DataMember(Name = "Filename")]
        public string Filename { get; set; }
        
        /// <summary>
        /// A property while the other lists are fields; both kinds are serialized because each
        /// carries DataMember.
        /// </summary>
        [DataMember(Name = "XmlGridDetails")]
        public List<XmlGridDetails> XmlGridDetails { get; set; }
    }

    [DataContract]
    public class XmlTemplete
    {
        [DataMember(Name = "Templete")]
        public string Templete { get; set; }
    }

    [DataContract]
    public class xmlupload
    {
        [DataMember(Name = "lstXmluploadEntryTable")]
        public List<xmlupload> lstXmluploadEntryTable;

        [DataMember(Name = "tablevalue")]
        public List<xmlupload> tablevalue;

        [DataMember(Name = "lstinsertdata")]
        public List<insertdata> lstinsertdata;

        /// <summary>
        /// DataMember with no Name uses the member name, so this travels as "tabledata"; elements
        /// are untyped objects.
        /// </summary>
        [DataMember]
        public object[] tabledata { get; set; }

        [DataMember]
        public object[] xmlfile { get; set; }

        [DataMember]
        public object[] insertdata { get; set; }

        /// <summary>
        /// No DataMember on a [DataContract] class, so this value exists only in memory and is lost
        /// on serialization.
        /// </summary>
        public string XMLID { get; set; }

        public string TABLEID { get; set; }

        public string xmlvalue { get; set; }

        [DataMember(Name = "Game")]
        public string Game { get; set; }


        [DataMember(Name = "GameName")]
        public string GameName { get; set; }


        /// <summary>
        /// The wire key is "Table", not TName, so a payload key "Table" fills TName.
        /// </summary>
        [DataMember(Name = "Table")]
        public string TName { get; set; }

        /// <summary>
        /// The wire key is "TableColumnName", which maps to TColumnName.
        /// </summary>
        [DataMember(Name = "TableColumnName")]
        public string TColumnName { get; set; }

        [DataMember(Name = "Userreferencecode")]
        public string Userreferencecode { get; set; }

        [DataMember(Name = "Clientcode")]
        public string Clientcode { get; set; }

        [DataMember(Name = "Module")]
        public string Module { get; set; }

        [DataMember(Name = "ModuleName")]
        public string ModuleName { get; set; }

        [DataMember(Name = "Createdby")]
        public string Createdby { get; set; }

        /// <summary>
        /// Without a Name the wire key is exactly "spocosy_Id", so renaming this property changes
        /// the payload.
        /// </summary>
        [DataMember]
        public string spocosy_Id { get; set; }

        [DataMember]
        public string version { get; set; }

        [DataMember]
        public string TablesColumnNames { get; set; }

        [DataMember]
        public string TablesColumnValues { get; set; }

        /// <summary>
        /// Strings rather than objects, unlike tabledata and xmlfile.
        /// </summary>
        [DataMember]
        public string[] ItemArray { get; set; }

        
    }

    #endregion DataContract

    /// <summary>
    /// Unlike the other classes in this file it has no [DataContract] attribute; it pairs a Tables
    /// value with a Templete value.
    /// </summary>
    public class XmlGridDetails
    {
        [DataMember]
        public string Tables { get; set; }

        [DataMember(Name = "Templete")]
        public string Templete { get; set; }
    }

    #endregion Declarations
}
