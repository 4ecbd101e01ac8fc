/*
 * Declares menu data contracts. MenuMaster describes one menu, submenu or screen entry together
 * with audit fields and an action string, and MenuMaster_DC groups several lists of such entries.
 * Entries can also nest through MenuMaster.lstSubmenu, so a menu can travel as flat lists or as a
 * tree; nothing here builds or checks either form.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.ServiceModel.Activation;
using System.Web.SessionState;
using System.Web;
using System.Runtime.Serialization;
using System.Data.SqlClient;
using System.Net.Mail;
using System.Data.SqlTypes;
using System.Web.Security;
using System.Transactions;
using System.Web.Configuration;
using System.Data.Common;


namespace ALRILIX.DataContract
{
    /// <summary>
    /// All six lists share MenuMaster as element type and start null; an entry's level comes from
    /// the list holding it and from which ID fields are set.
    /// </summary>
    public class MenuMaster_DC
    {
        [DataMember(Name = "lstmenu")]
        public List<MenuMaster> lstmenu;

        [DataMember(Name = "lstSubmenu")]
        public List<MenuMaster> lstSubmenu;

        [DataMember(Name = "lstScreen")]
        public List<MenuMaster> lstScreen;

        [DataMember(Name = "lstSubmenugrid")]
        public List<MenuMaster> lstSubmenugrid;

        [DataMember(Name = "lstmenugrid")]
        public List<MenuMaster> lstmenugrid;
        [DataMember(Name = "result")]
        public List<MenuMaster> result;

    }

    /// <summary>
    /// Every member gets an explicit Name matching its property name, except RegisterDate.
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class MenuMaster
    {
        string _ClientCode;
        [DataMember(Name = "ClientCode")]
        public string ClientCode { get { return _ClientCode; } set { _ClientCode = value; } }
        string _menuID;
        [DataMember(Name = "menuID")]
        public string menuID { get { return _menuID; } set { _menuID = value; } }
        string _menuName;
        [DataMember(Name = "menuName")]
        public string menuName { get { return _menuName; } set { _menuName = value; } }
        string _submenuID;
        [DataMember(Name = "submenuID")]
        public string submenuID { get { return _submenuID; } set { _submenuID = value; } }
        string _submenuName;
        [DataMember(Name = "submenuName")]
        public string submenuName { get { return _submenuName; } set { _submenuName = value; } }
        string _screenID;
        [DataMember(Name = "screenID")]
        public string screenID { get { return _screenID; } set { _screenID = value; } }
        string _screenName;
        [DataMember(Name = "screenName")]
        public string screenName { get { return _screenName; } set { _screenName = value; } }
        /// <summary>
        /// RegisterDate is serialized as CreatedDate, so clients read and write that name; changing
        /// either the property or the Name alters only one side of that mapping.
        /// </summary>
        string _RegisterDate;
        [DataMember(Name = "CreatedDate")]
        public string RegisterDate { get { return _RegisterDate; } set { _RegisterDate = value; } }
        string _Createdby;
        [DataMember(Name = "Createdby")]
        public string Createdby { get { return _Createdby; } set { _Createdby = value; } }
        string _Modifiedby;
        [DataMember(Name = "Modifiedby")]
        public string Modifiedby { get { return _Modifiedby; } set { _Modifiedby = value; } }
        string _ModifiedDate;
        [DataMember(Name = "ModifiedDate")]
        public string ModifiedDate { get { return _ModifiedDate; } set { _ModifiedDate = value; } }

        /// <summary>
        /// parentmenuID refers to another entry's ID as a string; no code here checks that the
        /// parent exists.
        /// </summary>
        string _parentmenuID;
        [DataMember(Name = "parentmenuID")]
        public string parentmenuID { get { return _parentmenuID; } set { _parentmenuID = value; } }
        string _action;
        [DataMember(Name = "action")]
        public string action { get { return _action; } set { _action = value; } }

        /// <summary>
        /// The contract does not preserve object references, so each nested child is written out in
        /// full under every parent, and a menu reachable from its own lstSubmenu chain cannot be
        /// serialized.
        /// </summary>
        [DataMember(Name = "lstSubmenu")]
        public List<MenuMaster> lstSubmenu;

    }
}
