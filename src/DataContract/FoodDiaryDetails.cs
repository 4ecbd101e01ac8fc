/*
 * Defines the serializable shapes exchanged for food diary data. FoodDiaryDetails is a response
 * envelope that carries status flags, messages and lists of teams, games, players, meals, meal
 * items and diary entries. Meal, MealDetails and FoodDiary all carry MEALCODE, which links meal
 * items and diary entries to a meal. Dates, times, quantities and units travel as plain strings,
 * and nothing here parses or checks them.
 */
using System.Collections.Generic;
using System.Dynamic;
using System.Net.Mail;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.Transactions;

namespace ALRILIX.DataContract
{
    // Other Diary Details
    [DataContract]
    public class FoodDiaryDetails
    {
        /// <summary>
        /// Inside a [DataContract] class, a member is serialized only if it is marked [DataMember],
        /// and it is serialized under its property name.
        /// </summary>
        [DataMember]
        public bool STATUS { get; set; }
        [DataMember]
        public string MESSAGE { get; set; }
        [DataMember]
        public List<FoodTeam> TEAMS { get; set; }
        [DataMember]
        public List<FoodGame> GAMES { get; set; }
        [DataMember]
        public List<FoodPlayer> PLAYERS { get; set; }
        [DataMember]
        public List<Meal> MEALS { get; set; }
        [DataMember]
        public List<FoodDiary> FOODDIARYS { get; set; }
        [DataMember]
        public List<FoodDiary> FOODDIARYFORDAY { get; set; }
        /// <summary>
        /// Data member names are case-sensitive, so Status and Message are serialized as separate
        /// members next to STATUS and MESSAGE. Setting one member of a pair leaves the other at its
        /// default.
        /// </summary>
        [DataMember]
        public bool Status { get; set; }
        [DataMember]
        public string Message { get; set; }
        /// <summary>
        /// Each entry names its meal through MEALCODE, so a reader can group these items under the
        /// MEALS list by that code.
        /// </summary>
        [DataMember]
        public List<MealDetails> FOODDETAILS { get; set; }


    }

    [DataContract]
    public class Meal
    {
        [DataMember]
        public string MEALCODE { get; set; }
        [DataMember]
        public string MEALNAME { get; set; }
    }

    [DataContract]
    public class MealDetails
    {
        [DataMember]
        public string MEALCODE { get; set; }
        /// <summary>
        /// Identifies one item within the meal given by MEALCODE. UNITS is free text with no fixed
        /// set of values.
        /// </summary>
        [DataMember]
        public string MEALDETAILCODE { get; set; }
         [DataMember]
        public string MEALDETAILNAME { get; set; }
         [DataMember]
        public string UNITS { get; set; }
    }

    public class FoodDiary
    {
        [DataMember]
        public string FOODDIARYCODE { get; set; }
        /// <summary>
        /// DATE, STARTTIME and ENDTIME are stored as strings, so this type enforces no format, and
        /// comparing or ordering them needs parsing by the caller.
        /// </summary>
        [DataMember]
        public string DATE { get; set; }
        [DataMember]
        public string STARTTIME { get; set; }
        [DataMember]
        public string ENDTIME { get; set; }
        [DataMember]
        public string WEBSTARTTIME { get; set; }
        [DataMember]
        public string WEBENDTIME { get; set; }
        [DataMember]
        public string MEALCODE { get; set; }
        [DataMember]
        public string MEALNAME { get; set; }
        [DataMember]
        public string FOOD { get; set; }
        [DataMember]
        public string LOCATION { get; set; }
        [DataMember]
        public string PLAYERCODE { get; set; }
        [DataMember]
        public string CLIENTCODE { get; set; }
        [DataMember]
        public string CREATEDBY { get; set; }
        [DataMember]
        public string ROLECODE { get; set; }
        [DataMember]
        public string MODIFIEDBY { get; set; }
        /// <summary>
        /// The quantity is a string kept apart from UNIT, so no arithmetic or unit conversion
        /// happens at this level.
        /// </summary>
        [DataMember]
        public string  FOODQUANTITY { get; set; }
        [DataMember]
        public string UNIT { get; set; }
        /// <summary>
        /// Each FOODLIST row carries its own FOODDIARYCODE, which ties the row back to a diary
        /// entry.
        /// </summary>
        public List<FoodDetails> FOODLIST { get; set; }
        public List<MealDetails> FOODDETAILS { get; set; }
    }

    /// <summary>
    /// One food row with its quantity and the code of the diary entry it belongs to.
    /// </summary>
    public class FoodDetails
    {
        [DataMember]
         public string FOOD { get; set; }
        public string FOODQUANTITY { get; set; }
        public string FOODDIARYCODE { get; set; }

    }

    [DataContract]
    public class FoodGame
    {
        [DataMember]
        public string GAMECODE { get; set; }
        [DataMember]
        public string GAMENAME { get; set; }
    }
}
