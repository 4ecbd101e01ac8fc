/*
 * Carries one athlete attribute value as six strings: the value's code and description, a game
 * type, an attribute code and description, and an input type. Each property only reads and writes
 * its backing field. Its [DataMember] Name repeats the property's own spelling, so that spelling
 * remains the serialized key even if the property is renamed.
 */
using System.Runtime.Serialization;
using System.Web;

namespace ALRILIX.DataContract
{
    public class GetAthleteAttributes
    {
        string _Attributevaluecode;
        string _Attributevaluedescription;
        string _Gametype;
        string _Attributecode;
        string _Attributedescription;
        string _Inputtype;



        [DataMember(Name = "Attributevaluecode")]
        public string Attributevaluecode
        {
            get { return _Attributevaluecode; }
            set { this._Attributevaluecode = value; }
        }

        [DataMember(Name = "Attributevaluedescription")]
        public string Attributevaluedescription
        {
            get { return _Attributevaluedescription; }
            set { this._Attributevaluedescription = value; }
        }
        [DataMember(Name = "Gametype")]
        public string Gametype
        {
            get { return _Gametype; }
            set { this._Gametype = value; }
        }
        [DataMember(Name = "Attributecode")]
        public string Attributecode
        {
            get { return _Attributecode; }
            set { this._Attributecode = value; }
        }

        [DataMember(Name = "Attributedescription")]
        public string Attributedescription
        {
            get { return _Attributedescription; }
            set { this._Attributedescription = value; }
        }

        /// <summary>
        /// Inputtype is free text, and no set of allowed values is checked here.
        /// </summary>
        [DataMember(Name = "Inputtype")]
        public string Inputtype
        {
            get { return _Inputtype; }
            set { this._Inputtype = value; }
        }
    }
}
