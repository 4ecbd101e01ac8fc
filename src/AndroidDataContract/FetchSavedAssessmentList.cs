/*
 * Groups saved assessment results into one response object. FetchSavedAssessmentList holds ten
 * typed lists, one per kind of saved record, and each record class beneath it is a flat set of
 * string properties. A caller fills whichever lists apply and hands the object to a DataContract
 * serializer, which walks each list and writes every element's [DataMember] properties under their
 * property names. Nothing here validates, links or orders records, so codes, names and
 * numeric-looking values such as ranges all travel as text exactly as assigned.
 */
using System.Collections.Generic;
using System.Web;
using System.Runtime.Serialization;

namespace ALRILIX.AndroidDataContract
{
    /// <summary>
    /// No constructor or initializer creates the lists, so a list that is never assigned is
    /// serialized as null rather than as an empty collection.
    /// </summary>
    [DataContract]
    public class FetchSavedAssessmentList
    {
        /// <summary>
        /// Each list field backs one serialized property; the serializer reads and writes through
        /// the property, so the field name itself never appears on the wire.
        /// </summary>
        List<FetchSavedAssessmentTest> _fetchSavedAssessment;
        List<FetchSavedSpecialTest> _fetchSavedSpecialTest;
        /// <summary>
        /// This field is exposed as fetchResult, which is the name clients see, not one matching
        /// the field.
        /// </summary>
        List<FetchSavedSpecialTestResult> _resultList;
        List<FetchSavedMmtTest> _fetchMmtTest;
        List<FetchSavedGaitTest> _fetchGaitTest;
        List<FetchSavedResultGaitTest> _fetchResultGaitTest;
        List<FetchSavedPostureTest> _fetchPostureTest;
        List<FetchSavedSCTest> _fetchSCTest;
        List<FetchSavedCoachingTest> _fetchCoachTest;
        List<FetchSavedCoachingDescTest> _fetchCoachDescriptionTest;
        /// <summary>
        /// The getters hand back the list instance itself, so code that reads a list and adds to it
        /// changes what this object will serialize.
        /// </summary>
        [DataMember]
        public List<FetchSavedAssessmentTest> fetchSavedAssessment
        {
            get { return _fetchSavedAssessment; }
            set { _fetchSavedAssessment = value; }
        }
        [DataMember]
        public List<FetchSavedSpecialTest> fetchSavedSpecialTest
        {
            get { return _fetchSavedSpecialTest; }
            set { _fetchSavedSpecialTest = value; }
        }
        /// <summary>
        /// Elements are FetchSavedSpecialTestResult code/name pairs, a different shape from the
        /// FetchSavedSpecialTest records held in fetchSavedSpecialTest.
        /// </summary>
        [DataMember]
        public List<FetchSavedSpecialTestResult> fetchResult
        {
            get { return _resultList; }
            set { _resultList = value; }
        }
        [DataMember]
        public List<FetchSavedMmtTest> fetchMmtTest
        {
            get { return _fetchMmtTest; }
            set { _fetchMmtTest = value; }
        }
        [DataMember]
        public List<FetchSavedGaitTest> fetchGaitTest
        {
            get { return _fetchGaitTest; }
            set { _fetchGaitTest = value; }
        }
        /// <summary>
        /// Like fetchResult, this list carries code/name pairs, here of type
        /// FetchSavedResultGaitTest, alongside the full gait records in fetchGaitTest.
        /// </summary>
        [DataMember]
        public List<FetchSavedResultGaitTest> fetchResultGaitTest
        {
            get { return _fetchResultGaitTest; }
            set { _fetchResultGaitTest = value; }
        }
        [DataMember]
        public List<FetchSavedPostureTest> fetchPostureTest
        {
            get { return _fetchPostureTest; }
            set { _fetchPostureTest = value; }
        }
        [DataMember]
        public List<FetchSavedSCTest> fetchSCTest
        {
            get { return _fetchSCTest; }
            set { _fetchSCTest = value; }
        }
        /// <summary>
        /// fetchCoachTest and fetchCoachDescriptionTest carry different record types: the first
        /// keyed by clientCode, the second by testCode, both holding a kpi string.
        /// </summary>
        [DataMember]
        public List<FetchSavedCoachingTest> fetchCoachTest
        {
            get { return _fetchCoachTest; }
            set { _fetchCoachTest = value; }
        }
        [DataMember]
        public List<FetchSavedCoachingDescTest> fetchCoachDescriptionTest
        {
            get { return _fetchCoachDescriptionTest; }
            set { _fetchCoachDescriptionTest = value; }
        }
    }
    /// <summary>
    /// One saved range record; clientCode and testCode are plain strings, and nothing here ties the
    /// record to an entry in any other list.
    /// </summary>
    [DataContract]
    public class FetchSavedAssessmentTest
    {
        string _clientCode;
        string _testCode;
        string _joint;
        string _movement;
        string _side;
        string _minimumRange;
        string _maximumRange;
        string _unit;
        string _sideName;
        string _unitName;

        /// <summary>
        /// With no Order set on any member, the DataContract serializers emit members in
        /// alphabetical order of name, not in the order declared here, so moving a property does
        /// not change the serialized layout.
        /// </summary>
        [DataMember]
        public string clientCode
        {
            get { return _clientCode; }
            set { _clientCode = value; }
        }

        [DataMember]
        public string testCode
        {
            get { return _testCode; }
            set { _testCode = value; }
        }
        [DataMember]
        public string joint
        {
            get { return _joint; }
            set { _joint = value; }
        }
        [DataMember]
        public string movement
        {
            get { return _movement; }
            set { _movement = value; }
        }
        /// <summary>
        /// side and sideName are separate members that are set and serialized independently, so a
        /// record can carry either, both or neither.
        /// </summary>
        [DataMember]
        public string side
        {
            get { return _side; }
            set { _side = value; }
        }
        /// <summary>
        /// Both range bounds are strings, so the class neither parses them nor checks that the
        /// minimum is not above the maximum. For example, bounds of 10 and 170 travel as the text
        /// "10" and "170".
        /// </summary>
        [DataMember]
        public string minimumRange
        {
            get { return _minimumRange; }
            set { _minimumRange = value; }
        }
        [DataMember]
        public string maximumRange
        {
            get { return _maximumRange; }
            set { _maximumRange = value; }
        }
        /// <summary>
        /// unit and unitName are independent members; setting one never updates the other.
        /// </summary>
        [DataMember]
        public string unit
        {
            get { return _unit; }
            set { _unit = value; }
        }
        [DataMember]
        public string sideName
        {
            get { return _sideName; }
            set { _sideName = value; }
        }
        [DataMember]
        public string unitName
        {
            get { return _unitName; }
            set { _unitName = value; }
        }
    }

    /// <summary>
    /// One saved special test record; result holds a value and resultName a separate name, and
    /// neither is checked against the fetchResult entries.
    /// </summary>
    [DataContract]
    public class FetchSavedSpecialTest
    {
        string _clientCode;
        string _testCode;
        string _region;
        string _testName;
        string _side;
        string _result;
        string _sideName;
        string _resultName;
        [DataMember]
        public string clientCode
        {
            get { return _clientCode; }
            set { _clientCode = value; }
        }
        [DataMember]
        public string testCode
        {
            get { return _testCode; }
            set { _testCode = value; }
        }
        [DataMember]
        public string region
        {
            get { return _region; }
            set { _region = value; }
        }
        [DataMember]
        public string testName
        {
            get { return _testName; }
            set { _testName = value; }
        }
        [DataMember]
        public string side
        {
            get { return _side; }
            set { _side = value; }
        }
        [DataMember]
        public string result
        {
            get { return _result; }
            set { _result = value; }
        }
        [DataMember]
        public string sideName
        {
            get { return _sideName; }
            set { _sideName = value; }
        }
        [DataMember]
        public string resultName
        {
            get { return _resultName; }
            set { _resultName = value; }
        }
    }

    /// <summary>
    /// A code/name pair used as the element type of fetchResult; both members stay null when not
    /// set.
    /// </summary>
    [DataContract]
    public class FetchSavedSpecialTestResult
    {
        string _resultCode;
        string _resultName;
        [DataMember]
        public string resultCode
        {
            get { return _resultCode; }
            set { _resultCode = value; }
        }
        [DataMember]
        public string resultName
        {
            get { return _resultName; }
            set { _resultName = value; }
        }
    }

    /// <summary>
    /// One saved record keyed by client and test code, with joint, motion and muscle as free text
    /// and result/resultName and side/sideName as independent pairs.
    /// </summary>
    [DataContract]
    public class FetchSavedMmtTest
    {
        string _clientCode;
        string _testCode;
        string _joint;
        string _motion;
        string _muscle;
        string _side;
        string _result;
        string _sideName;
        string _resultName;
        [DataMember]
        public string clientCode
        {
            get { return _clientCode; }
            set { _clientCode = value; }
        }
        [DataMember]
        public string testCode
        {
            get { return _testCode; }
            set { _testCode = value; }
        }
        [DataMember]
        public string joint
        {
            get { return _joint; }
            set { _joint = value; }
        }
        [DataMember]
        public string motion
        {
            get { return _motion; }
            set { _motion = value; }
        }
        [DataMember]
        public string muscle
        {
            get { return _muscle; }
            set { _muscle = value; }
        }
        [DataMember]
        public string side
        {
            get { return _side; }
            set { _side = value; }
        }
        [DataMember]
        public string result
        {
            get { return _result; }
            set { _result = value; }
        }
        [DataMember]
        public string sideName
        {
            get { return _sideName; }
            set { _sideName = value; }
        }
        [DataMember]
        public string resultName
        {
            get { return _resultName; }
            set { _resultName = value; }
        }
    }

    /// <summary>
    /// One saved gait record; units, result and side each come with a separate name member, and
    /// none of the six is derived from another.
    /// </summary>
    [DataContract]
    public class FetchSavedGaitTest
    {
        /// <summary>
        /// Every field starts null and stays so unless its setter is called. The DataContract
        /// serializers do not run constructors when reading, so any field initializers added here
        /// would not run on deserialized instances.
        /// </summary>
        string _clientCode;
        string _testCode;
        string _plan;
        string _testName;
        string _side;
        string _units;
        string _result;
        string _sideName;
        string _unitsName;
        string _resultName;

        [DataMember]
        public string clientCode
        {
            get { return _clientCode; }
            set { _clientCode = value; }
        }
        [DataMember]
        public string testCode
        {
            get { return _testCode; }
            set { _testCode = value; }
        }
        [DataMember]
        public string plan
        {
            get { return _plan; }
            set { _plan = value; }
        }
        [DataMember]
        public string testName
        {
            get { return _testName; }
            set { _testName = value; }
        }
        [DataMember]
        public string side
        {
            get { return _side; }
            set { _side = value; }
        }
        [DataMember]
        public string units
        {
            get { return _units; }
            set { _units = value; }
        }
        [DataMember]
        public string result
        {
            get { return _result; }
            set { _result = value; }
        }
        [DataMember]
        public string sideName
        {
            get { return _sideName; }
            set { _sideName = value; }
        }
        [DataMember]
        public string unitsName
        {
            get { return _unitsName; }
            set { _unitsName = value; }
        }
        [DataMember]
        public string resultName
        {
            get { return _resultName; }
            set { _resultName = value; }
        }
    }

    /// <summary>
    /// Same shape as FetchSavedSpecialTestResult but a distinct type, so its data contract name
    /// defaults to a different class name and the two lists cannot be mixed.
    /// </summary>
    [DataContract]
    public class FetchSavedResultGaitTest
    {
        string _resultCode;
        string _resultName;
        [DataMember]
        public string resultCode
        {
            get { return _resultCode; }
            set { _resultCode = value; }
        }
        [DataMember]
        public string resultName
        {
            get { return _resultName; }
            set { _resultName = value; }
        }
    }

    /// <summary>
    /// One saved posture record, with view and region as text and three code/name pairs for side,
    /// units and result, all unchecked strings.
    /// </summary>
    [DataContract]
    public class FetchSavedPostureTest
    {
        string _clientCode;
        string _testCode;
        string _view;
        string _region;
        string _side;
        string _units;
        string _result;
        string _sideName;
        string _unitsName;
        string _resultName;

        [DataMember]
        public string clientCode
        {
            get { return _clientCode; }
            set { _clientCode = value; }
        }
        [DataMember]
        public string testCode
        {
            get { return _testCode; }
            set { _testCode = value; }
        }
        [DataMember]
        public string view
        {
            get { return _view; }
            set { _view = value; }
        }
        [DataMember]
        public string region
        {
            get { return _region; }
            set { _region = value; }
        }
        [DataMember]
        public string side
        {
            get { return _side; }
            set { _side = value; }
        }
        [DataMember]
        public string units
        {
            get { return _units; }
            set { _units = value; }
        }
        [DataMember]
        public string result
        {
            get { return _result; }
            set { _result = value; }
        }
        [DataMember]
        public string sideName
        {
            get { return _sideName; }
            set { _sideName = value; }
        }
        [DataMember]
        public string unitsName
        {
            get { return _unitsName; }
            set { _unitsName = value; }
        }
        [DataMember]
        public string resultName
        {
            get { return _resultName; }
            set { _resultName = value; }
        }
    }

    /// <summary>
    /// One saved record with component, trial count and score fields. The count in noorTrails is a
    /// string, so a value such as 3 arrives as "3" and is never range-checked.
    /// </summary>
    [DataContract]
    public class FetchSavedSCTest
    {
        string _clientCode;
        string _testCode;
        string _component;
        string _testName;
        string _side;
        string _noOrTrails;
        string _units;
        string _scoreEvaluation;
        string _sideName;
        string _scoreEvaluationName;

        [DataMember]
        public string clientCode
        {
            get { return _clientCode; }
            set { _clientCode = value; }
        }
        [DataMember]
        public string testCode
        {
            get { return _testCode; }
            set { _testCode = value; }
        }
        [DataMember]
        public string component
        {
            get { return _component; }
            set { _component = value; }
        }
        [DataMember]
        public string testName
        {
            get { return _testName; }
            set { _testName = value; }
        }
        [DataMember]
        public string side
        {
            get { return _side; }
            set { _side = value; }
        }
        /// <summary>
        /// The wire name is noorTrails as spelled here, while the field is _noOrTrails. Since
        /// serialization uses the property name, renaming this property would change the member
        /// clients currently read.
        /// </summary>
        [DataMember]
        public string noorTrails
        {
            get { return _noOrTrails; }
            set { _noOrTrails = value; }
        }
        [DataMember]
        public string units
        {
            get { return _units; }
            set { _units = value; }
        }
        /// <summary>
        /// scoreEvaluation and scoreEvaluationName are separate members, with no link enforced
        /// between them.
        /// </summary>
        [DataMember]
        public string scoreEvaluation
        {
            get { return _scoreEvaluation; }
            set { _scoreEvaluation = value; }
        }
        [DataMember]
        public string sideName
        {
            get { return _sideName; }
            set { _sideName = value; }
        }
        [DataMember]
        public string scoreEvaluationName
        {
            get { return _scoreEvaluationName; }
            set { _scoreEvaluationName = value; }
        }
    }

    /// <summary>
    /// Pairs a client code with a kpi string and carries no test code, unlike
    /// FetchSavedCoachingDescTest.
    /// </summary>
    [DataContract]
    public class FetchSavedCoachingTest
    {
        string _clientCode;
        string _kpi;
        [DataMember]
        public string clientCode
        {
            get { return _clientCode; }
            set { _clientCode = value; }
        }
        [DataMember]
        public string kpi
        {
            get { return _kpi; }
            set { _kpi = value; }
        }
    }

    /// <summary>
    /// Keyed by testCode rather than clientCode, holding a description and a kpi string.
    /// </summary>
    [DataContract]
    public class FetchSavedCoachingDescTest
    {
        string _testCode;
        string _desc;
        string _kpi;

        [DataMember]
        public string testCode
        {
            get { return _testCode; }
            set { _testCode = value; }
        }
        /// <summary>
        /// Serialized as description although the backing field is _desc, because the property name
        /// decides the wire name.
        /// </summary>
        [DataMember]
        public string description
        {
            get { return _desc; }
            set { _desc = value; }
        }
        [DataMember]
        public string kpi
        {
            get { return _kpi; }
            set { _kpi = value; }
        }
    }
}
