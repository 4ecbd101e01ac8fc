/*
 * Defines flat serializable records that a service layer fills and sends out: event schedules,
 * recent test results, upcoming competitions, weekly login counts per role, a player profile,
 * dated load values and injury counts. Each class keeps one private field per property, and each
 * property just reads or writes that field. There is no validation, conversion or shared state
 * between instances, and no call order to respect. The [DataMember] attributes on the properties
 * decide what is serialized, and each Name repeats the property name, so the wire key stays fixed
 * even if a C# property is renamed.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.IO;
using System.Net.Mail;
using System.Security.Cryptography;
using System.Web.Script.Serialization;
using System.Dynamic;
using System.Transactions;
using System.Data.SqlTypes;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using System.Web.Configuration;
using System.Runtime.Serialization;

namespace ALRILIX.DataContract
{
    /// <summary>
    /// Carries one scheduled event row. Every value is a string, including the start and end
    /// timestamps and their date-only counterparts. Nothing here checks that StartDateTime precedes
    /// EndDateTime or that StartDate agrees with StartDateTime, so the client receives whatever
    /// format the producer wrote. An unset member is serialized as null rather than dropped,
    /// because EmitDefaultValue keeps its default of true.
    /// </summary>
    [DataContract]
    public class AdminEventSchedule
    {
        /// <summary>
        /// These backing fields carry no [DataMember], and [DataContract] is opt-in, so they are
        /// never serialized themselves. Only the properties below are, and renaming a field changes
        /// nothing on the wire.
        /// </summary>
        string Type_EventCode;
        string Type_EventName;
        string Type_EventType;
        string Type_StartDateTime;
        string Type_EndDateTime;
        string Type_EventTypeName;
        string Type_EventTypeColor;
        string Type_EventStatus;
        string Type_EventStatusName;
        string Type_CurrentDate;
        /// <summary>
        /// Held as a string rather than a bool, so a client must compare text. Any value the
        /// producer writes, null included, passes through unchanged.
        /// </summary>
        string Type_IsCreater;
        string Type_StartDate;
        string Type_EndDate;

        /// <summary>
        /// The Name argument, not the property name, fixes the key as EventCode. Editing this
        /// string breaks every client that reads the old key.
        /// </summary>
        [DataMember(Name = "EventCode")]
        public string EventCode
        {
            get { return Type_EventCode; }
            set { Type_EventCode = value; }
        }

        [DataMember(Name = "EventName")]
        public string EventName
        {
            get { return Type_EventName; }
            set { Type_EventName = value; }
        }

        [DataMember(Name = "EventType")]
        public string EventType
        {
            get { return Type_EventType; }
            set { Type_EventType = value; }
        }

        [DataMember(Name = "StartDateTime")]
        public string StartDateTime
        {
            get { return Type_StartDateTime; }
            set { Type_StartDateTime = value; }
        }

        [DataMember(Name = "EndDateTime")]
        public string EndDateTime
        {
            get { return Type_EndDateTime; }
            set { Type_EndDateTime = value; }
        }
        [DataMember(Name = "EventTypeName")]
        public string EventTypeName
        {
            get { return Type_EventTypeName; }
            set { Type_EventTypeName = value; }
        }

        [DataMember(Name = "EventTypeColor")]
        public string EventTypeColor
        {
            get { return Type_EventTypeColor; }
            set { Type_EventTypeColor = value; }
        }

        [DataMember(Name = "EventStatus")]
        public string EventStatus
        {
            get { return Type_EventStatus; }
            set { Type_EventStatus = value; }
        }

        [DataMember(Name = "EventStatusName")]
        public string EventStatusName
        {
            get { return Type_EventStatusName; }
            set { Type_EventStatusName = value; }
        }

        /// <summary>
        /// Each row carries its own CurrentDate. Nothing here keeps that value equal across the
        /// rows of one list or ties it to the row's start or end dates.
        /// </summary>
        [DataMember(Name = "CurrentDate")]
        public string CurrentDate
        {
            get { return Type_CurrentDate; }
            set { Type_CurrentDate = value; }
        }

        [DataMember(Name = "IsCreater")]
        public string IsCreater
        {
            get { return Type_IsCreater; }
            set { Type_IsCreater = value; }
        }

        [DataMember(Name = "StartDate")]
        public string StartDate
        {
            get { return Type_StartDate; }
            set { Type_StartDate = value; }
        }

        [DataMember(Name = "EndDate")]
        public string EndDate
        {
            get { return Type_EndDate; }
            set { Type_EndDate = value; }
        }
    }

    /// <summary>
    /// Holds one point of a recent-performance series with a numeric x and a textual y. These types
    /// are the reverse of PlayerRecentPerformance and TeamRecentPerformance, where x is a string
    /// and y a double, so one client reader can't treat both alike. An unset x is serialized as 0,
    /// never null, because long is a value type.
    /// </summary>
    [DataContract]
    public class AdminRecentPerformance
    {
        string Type_Test;
        long Type_x;
        string Type_y;

        [DataMember(Name = "Test")]
        public string Test
        {
            get { return Type_Test; }
            set { Type_Test = value; }
        }

        /// <summary>
        /// Member names are case-sensitive, so the key is the lowercase x and a client looking for
        /// X finds nothing.
        /// </summary>
        [DataMember(Name = "x")]
        public long x
        {
            get { return Type_x; }
            set { Type_x = value; }
        }

        [DataMember(Name = "y")]
        public string y
        {
            get { return Type_y; }
            set { Type_y = value; }
        }
    }

    /// <summary>
    /// Has the same members and types as PlayerUpcomingCompetition, so their JSON keys match. The
    /// data contract names differ, because each defaults to its own class name. An XML root element
    /// written for one type therefore won't be read as the other.
    /// </summary>
    [DataContract]
    public class AdminUpcomingCompetition
    {
        string Type_ID;
        string Type_Competition;
        /// <summary>
        /// Unlike the string dates in the schedule classes, Date is a long. A record built without
        /// assigning it sends 0, which a client can't tell apart from a real zero.
        /// </summary>
        long Type_Date;
        string Type_MatchType;

        [DataMember(Name = "ID")]
        public string ID
        {
            get { return Type_ID; }
            set { Type_ID = value; }
        }

        [DataMember(Name = "Competition")]
        public string Competition
        {
            get { return Type_Competition; }
            set { Type_Competition = value; }
        }

        [DataMember(Name = "Date")]
        public long Date
        {
            get { return Type_Date; }
            set { Type_Date = value; }
        }

        [DataMember(Name = "MatchType")]
        public string MatchType
        {
            get { return Type_MatchType; }
            set { Type_MatchType = value; }
        }
    }

    /// <summary>
    /// Holds one row per role with three week values and a count, all as strings. Nothing here
    /// requires RoleCount to match the week values. A client must parse each one before doing
    /// arithmetic, and a null or non-numeric value reaches it unchanged.
    /// </summary>
    [DataContract]
    public class AdminLoginDetails
    {
        string Type_Role;
        string Type_FirstWeek;
        string Type_SecondWeek;
        string Type_ThirdWeek;
        string Type_RoleCount;

        [DataMember(Name = "Role")]
        public string Role
        {
            get { return Type_Role; }
            set { Type_Role = value; }
        }

        [DataMember(Name = "FirstWeek")]
        public string FirstWeek
        {
            get { return Type_FirstWeek; }
            set { Type_FirstWeek = value; }
        }

        [DataMember(Name = "SecondWeek")]
        public string SecondWeek
        {
            get { return Type_SecondWeek; }
            set { Type_SecondWeek = value; }
        }

        [DataMember(Name = "ThirdWeek")]
        public string ThirdWeek
        {
            get { return Type_ThirdWeek; }
            set { Type_ThirdWeek = value; }
        }

        [DataMember(Name = "RoleCount")]
        public string RoleCount
        {
            get { return Type_RoleCount; }
            set { Type_RoleCount = value; }
        }
    }

    /// <summary>
    /// Every profile attribute is text, including date of birth, weight and height, so units and
    /// formats are whatever the producer wrote. PlayerPhoto and PlayerImage are separate members
    /// with separate fields. Setting one leaves the other untouched, so a client has to know which
    /// of them is filled.
    /// </summary>
    [DataContract]
    public class PlayerProfile
    {
        string Type_PlayerUser;
        string Type_PlayerDOB;
        string Type_PlayerCountry;
        string Type_PlayerNationality;
        string Type_PlayerBirthPlace;
        string Type_PlayerPhoto;       
        string Type_PlayerTeam;
        string Type_PlayerSpec;
        string Type_PlayerGame;
        string Type_PlayerWeight;
        string Type_PlayerHeight;
        string Type_PlayerImage;
        /// <summary>
        /// Its key keeps the exact spelling Playeruserref. A client reading a differently cased key
        /// such as PlayerUserRef gets nothing, because member names match case-sensitively.
        /// </summary>
        string Type_Playeruserref;

        [DataMember(Name = "PlayerUser")]
        public string PlayerUser
        {
            get { return Type_PlayerUser; }
            set { Type_PlayerUser = value; }
        }

        [DataMember(Name = "PlayerDOB")]
        public string PlayerDOB
        {
            get { return Type_PlayerDOB; }
            set { Type_PlayerDOB = value; }
        }

        [DataMember(Name = "PlayerCountry")]
        public string PlayerCountry
        {
            get { return Type_PlayerCountry; }
            set { Type_PlayerCountry = value; }
        }

        [DataMember(Name = "PlayerNationality")]
        public string PlayerNationality
        {
            get { return Type_PlayerNationality; }
            set { Type_PlayerNationality = value; }
        }

        [DataMember(Name = "PlayerBirthPlace")]
        public string PlayerBirthPlace
        {
            get { return Type_PlayerBirthPlace; }
            set { Type_PlayerBirthPlace = value; }
        }

        [DataMember(Name = "PlayerPhoto")]
        public string PlayerPhoto
        {
            get { return Type_PlayerPhoto; }
            set { Type_PlayerPhoto = value; }
        }              

        [DataMember(Name = "PlayerTeam")]
        public string PlayerTeam
        {
            get { return Type_PlayerTeam; }
            set { Type_PlayerTeam = value; }
        }

        [DataMember(Name = "PlayerSpec")]
        public string PlayerSpec
        {
            get { return Type_PlayerSpec; }
            set { Type_PlayerSpec = value; }
        }

        [DataMember(Name = "PlayerGame")]
        public string PlayerGame
        {
            get { return Type_PlayerGame; }
            set { Type_PlayerGame = value; }
        }

        [DataMember(Name = "PlayerWeight")]
        public string PlayerWeight
        {
            get { return Type_PlayerWeight; }
            set { Type_PlayerWeight = value; }
        }

        [DataMember(Name = "PlayerHeight")]
        public string PlayerHeight
        {
            get { return Type_PlayerHeight; }
            set { Type_PlayerHeight = value; }
        }

        [DataMember(Name = "PlayerImage")]
        public string PlayerImage
        {
            get { return Type_PlayerImage; }
            set { Type_PlayerImage = value; }
        }

        [DataMember(Name = "Playeruserref")]
        public string Playeruserref
        {
            get { return Type_Playeruserref; }
            set { Type_Playeruserref = value; }
        }
        
    }

    /// <summary>
    /// Copies AdminEventSchedule field for field, with the same keys and string types. The two are
    /// unrelated types, so adding or renaming a member in one does not change the other. Clients
    /// that parse both with one reader rely on the two staying aligned by hand.
    /// </summary>
    [DataContract]
    public class PlayerEventSchedule
    {
        string Type_EventCode;
        string Type_EventName;
        string Type_EventType;
        string Type_StartDateTime;
        string Type_EndDateTime;
        string Type_EventTypeName;
        string Type_EventTypeColor;
        string Type_EventStatus;
        string Type_EventStatusName;
        string Type_CurrentDate;
        string Type_IsCreater;
        string Type_StartDate;
        string Type_EndDate;

        [DataMember(Name = "EventCode")]
        public string EventCode
        {
            get { return Type_EventCode; }
            set { Type_EventCode = value; }
        }

        [DataMember(Name = "EventName")]
        public string EventName
        {
            get { return Type_EventName; }
            set { Type_EventName = value; }
        }

        [DataMember(Name = "EventType")]
        public string EventType
        {
            get { return Type_EventType; }
            set { Type_EventType = value; }
        }

        [DataMember(Name = "StartDateTime")]
        public string StartDateTime
        {
            get { return Type_StartDateTime; }
            set { Type_StartDateTime = value; }
        }

        [DataMember(Name = "EndDateTime")]
        public string EndDateTime
        {
            get { return Type_EndDateTime; }
            set { Type_EndDateTime = value; }
        }
        [DataMember(Name = "EventTypeName")]
        public string EventTypeName
        {
            get { return Type_EventTypeName; }
            set { Type_EventTypeName = value; }
        }

        [DataMember(Name = "EventTypeColor")]
        public string EventTypeColor
        {
            get { return Type_EventTypeColor; }
            set { Type_EventTypeColor = value; }
        }

        [DataMember(Name = "EventStatus")]
        public string EventStatus
        {
            get { return Type_EventStatus; }
            set { Type_EventStatus = value; }
        }

        [DataMember(Name = "EventStatusName")]
        public string EventStatusName
        {
            get { return Type_EventStatusName; }
            set { Type_EventStatusName = value; }
        }

        [DataMember(Name = "CurrentDate")]
        public string CurrentDate
        {
            get { return Type_CurrentDate; }
            set { Type_CurrentDate = value; }
        }

        [DataMember(Name = "IsCreater")]
        public string IsCreater
        {
            get { return Type_IsCreater; }
            set { Type_IsCreater = value; }
        }

        [DataMember(Name = "StartDate")]
        public string StartDate
        {
            get { return Type_StartDate; }
            set { Type_StartDate = value; }
        }

        [DataMember(Name = "EndDate")]
        public string EndDate
        {
            get { return Type_EndDate; }
            set { Type_EndDate = value; }
        }
    }

    /// <summary>
    /// A dated row with a current value plus two values named for 7-day and 28-day periods. All of
    /// them are strings except the numeric Date. Nothing here computes or checks how the three
    /// values relate; they arrive precomputed and pass straight through.
    /// </summary>
    [DataContract]
    public class PlayerAtlorCtl
    {
        /// <summary>
        /// DataContractSerializer does not run constructors when deserializing. A received object
        /// therefore has null strings and a zero Date wherever the payload lacked that member.
        /// </summary>
        string Type_ActualRow;
        string Type_Value;
        long Type_Date;
        string Type_SevenDaysValue;
        string Type_TwentyEightDaysValue; 

        [DataMember(Name = "ActualRow")]
        public string ActualRow
        {
            get { return Type_ActualRow; }
            set { Type_ActualRow = value; }
        }

        [DataMember(Name = "Value")]
        public string Value
        {
            get { return Type_Value; }
            set { Type_Value = value; }
        }

        [DataMember(Name = "Date")]
        public long Date
        {
            get { return Type_Date; }
            set { Type_Date = value; }
        }

        [DataMember(Name = "SevenDaysValue")]
        public string SevenDaysValue
        {
            get { return Type_SevenDaysValue; }
            set { Type_SevenDaysValue = value; }
        }

        [DataMember(Name = "TwentyEightDaysValue")]
        public string TwentyEightDaysValue
        {
            get { return Type_TwentyEightDaysValue; }
            set { Type_TwentyEightDaysValue = value; }
        }
    }

    /// <summary>
    /// Pairs a Name and a text Value with a decimal Total. Because Total is a value type, a row
    /// built without setting it is serialized as 0. Value, a string, comes across as null in that
    /// same case.
    /// </summary>
    [DataContract]
    public class PlayerTrainingandWellness
    {
        string Type_Name;
        string Type_Value;
        /// <summary>
        /// Decimal keeps exact base-10 amounts, so a Total of 0.1 plus 0.2 stays 0.3 here. A client
        /// that parses it into a binary floating type may lose that exactness.
        /// </summary>
        decimal Type_Total;

        [DataMember(Name = "Name")]
        public string Name
        {
            get { return Type_Name; }
            set { Type_Name = value; }
        }

        [DataMember(Name = "Value")]
        public string Value
        {
            get { return Type_Value; }
            set { Type_Value = value; }
        }

        [DataMember(Name = "Total")]
        public decimal Total
        {
            get { return Type_Total; }
            set { Type_Total = value; }
        }    
    }

    /// <summary>
    /// Same shape as AdminUpcomingCompetition: string ID, Competition and MatchType, plus a long
    /// Date that defaults to 0 when unset.
    /// </summary>
    [DataContract]
    public class PlayerUpcomingCompetition
    {
        string Type_ID;
        string Type_Competition;
        long Type_Date;
        string Type_MatchType;

        [DataMember(Name = "ID")]
        public string ID
        {
            get { return Type_ID; }
            set { Type_ID = value; }
        }

        [DataMember(Name = "Competition")]
        public string Competition
        {
            get { return Type_Competition; }
            set { Type_Competition = value; }
        }

        [DataMember(Name = "Date")]
        public long Date
        {
            get { return Type_Date; }
            set { Type_Date = value; }
        }

        [DataMember(Name = "MatchType")]
        public string MatchType
        {
            get { return Type_MatchType; }
            set { Type_MatchType = value; }
        }
    }

    /// <summary>
    /// One point of a per-player test series. x is text, y a double and z another string, while
    /// TestCode, PlayerCode and PlayerName identify the series. With no Order set on any
    /// [DataMember], DataContractSerializer writes the members sorted by name, not in the order
    /// listed here.
    /// </summary>
    [DataContract]
    public class PlayerRecentPerformance
    {
        string Type_Test;
        string Type_x;
        double Type_y;
        string Type_z;
        string Type_TestCode;
        string Type_PlayerCode;
        string Type_PlayerName;

        [DataMember(Name = "Test")]
        public string Test
        {
            get { return Type_Test; }
            set { Type_Test = value; }
        }

        [DataMember(Name = "x")]
        public string x
        {
            get { return Type_x; }
            set { Type_x = value; }
        }

        /// <summary>
        /// y is a double here but a string in AdminRecentPerformance. The JSON serializer therefore
        /// emits a number for this class and a quoted string for that one under the same key.
        /// </summary>
        [DataMember(Name = "y")]
        public double y
        {
            get { return Type_y; }
            set { Type_y = value; }
        }

        [DataMember(Name = "z")]
        public string z
        {
            get { return Type_z; }
            set { Type_z = value; }
        }

        [DataMember(Name = "TestCode")]
        public string TestCode
        {
            get { return Type_TestCode; }
            set { Type_TestCode = value; }
        }

        [DataMember(Name = "PlayerCode")]
        public string PlayerCode
        {
            get { return Type_PlayerCode; }
            set { Type_PlayerCode = value; }
        }

        [DataMember(Name = "PlayerName")]
        public string PlayerName
        {
            get { return Type_PlayerName; }
            set { Type_PlayerName = value; }
        }
    }

    /// <summary>
    /// The team counterpart of PlayerRecentPerformance. Test, TestCode, x, y and z have the same
    /// types, and TeamCode takes the place of PlayerCode and PlayerName. With identical keys and
    /// types, a client can read x, y and z from both classes the same way.
    /// </summary>
    [DataContract]
    public class TeamRecentPerformance
    {
        string Type_Test;
        string Type_TestCode;
        string Type_x;
        double Type_y;
        string Type_z;
        string Type_TeamCode;        

        [DataMember(Name = "Test")]
        public string Test
        {
            get { return Type_Test; }
            set { Type_Test = value; }
        }

        [DataMember(Name = "TestCode")]
        public string TestCode
        {
            get { return Type_TestCode; }
            set { Type_TestCode = value; }
        }

        [DataMember(Name = "x")]
        public string x
        {
            get { return Type_x; }
            set { Type_x = value; }
        }

        [DataMember(Name = "y")]
        public double y
        {
            get { return Type_y; }
            set { Type_y = value; }
        }

        [DataMember(Name = "z")]
        public string z
        {
            get { return Type_z; }
            set { Type_z = value; }
        }
        
        [DataMember(Name = "TeamCode")]
        public string TeamCode
        {
            get { return Type_TeamCode; }
            set { Type_TeamCode = value; }
        }      
    }

    /// <summary>
    /// Here y is the string and x the long, the reverse of PlayerRecentPerformance. InjuryCount is
    /// text, so a client must parse it before adding counts. An unset x still comes across as 0,
    /// while an unset InjuryCount comes across as null.
    /// </summary>
    [DataContract]
    public class PlayerInjuries
    {
        string Type_y;
        long Type_x;
        string Type_InjuryCount;

        [DataMember(Name = "y")]
        public string y
        {
            get { return Type_y; }
            set { Type_y = value; }
        }

        [DataMember(Name = "x")]
        public long x
        {
            get { return Type_x; }
            set { Type_x = value; }
        }

        [DataMember(Name = "InjuryCount")]
        public string InjuryCount
        {
            get { return Type_InjuryCount; }
            set { Type_InjuryCount = value; }
        }
    }
}
