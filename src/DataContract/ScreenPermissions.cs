/*
 * Carries one screen permission entry: client, role, page, screen, menu and user identifiers,
 * followed by View, Save, Edit, Delete and Device values. Every member is a string serialized
 * under its property name, and the class holds no logic.
 */
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Web;
using System.Web;

namespace ALRILIX.DataContract
{
    [DataContract]
    public class ScreenPermissions
    {
        string ClientCode_m;
        string RoleID_m;
        string RoleName_m;
        string pageName_m;
        string ScreenId_m;
        string Menuname_m;
        string UserCode_m;
        /// <summary>
        /// View, Save, Edit and Delete are strings rather than bools, so their values pass through
        /// as text with no conversion or check in this class.
        /// </summary>
        string View_m;
        string Save_m;
        string Edit_m;
        string Delete_m;
        string Device_m;

        [DataMember]
        public string ClientCode
        {
            get { return ClientCode_m; }
            set { ClientCode_m = value; }
        }

        [DataMember]
        public string RoleID
        {
            get { return RoleID_m; }
            set { RoleID_m = value; }
        }

        [DataMember]
        public string RoleName
        {
            get { return RoleName_m; }
            set { RoleName_m = value; }
        }

        [DataMember]
        public string pageName
        {
            get { return pageName_m; }
            set { pageName_m = value; }
        }

        /// <summary>
        /// ScreenId here and ScreenID in ScreenAccess differ in case, and since keys come from
        /// property names, the two types send different keys for the screen id.
        /// </summary>
        [DataMember]
        public string ScreenId
        {
            get { return ScreenId_m; }
            set { ScreenId_m = value; }
        }

        [DataMember]
        public string Menuname
        {
            get { return Menuname_m; }
            set { Menuname_m = value; }
        }

        [DataMember]
        public string UserCode
        {
            get { return UserCode_m; }
            set { UserCode_m = value; }
        }

        [DataMember]
        public string View
        {
            get { return View_m; }
            set { View_m = value; }
        }

        [DataMember]
        public string Save
        {
            get { return Save_m; }
            set { Save_m = value; }
        }

        [DataMember]
        public string Edit
        {
            get { return Edit_m; }
            set { Edit_m = value; }
        }

        [DataMember]
        public string Delete
        {
            get { return Delete_m; }
            set { Delete_m = value; }
        }

        /// <summary>
        /// Device is declared last, but with no Order set the serializer writes members in
        /// alphabetical order, not in declaration order.
        /// </summary>
        [DataMember]
        public string Device
        {
            get { return Device_m; }
            set { Device_m = value; }
        }
    }
}
