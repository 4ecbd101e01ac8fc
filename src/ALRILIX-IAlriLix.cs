using System.IO;
using System.ServiceModel;
using System.ServiceModel.Web;
using ALRILIX.DataContract;

namespace ALRILIX
{
    /// <summary>
    /// Interface IAlriLix.
    /// </summary>
    [ServiceContract]
    public interface IAlriLix
    {
        #region Match Statistics Webservices

        /// <summary>
        /// Gets the grid information.
        /// get grid competitions based on the Match format and competition Code
        /// </summary>
        /// <param name="Parm">The parm.</param>
        /// <returns>Stream.</returns>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream GETSTATSGRIDDETAILS(BattingMatchStats Parm);

        /// <summary>
        /// Updates the batting stats.
        /// Update the Batting for statistics for a match
        /// </summary>
        /// <param name="Parm">The parm.</param>
        /// <returns>Stream.</returns>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream UPDATEBATTINGSTATS(BattingMatchStats Parm);

        /// <summary>
        /// Updates the bowling stats.
        /// Update the Bowling for statistics for a match
        /// </summary>
        /// <param name="Parm">The parm.</param>
        /// <returns>Stream.</returns>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream UPDATEBOWLINGSTATS(BowlingMatchStats Parm);

        #endregion

        
        [OperationContract]
		[WebInvoke(Method = "POST", UriTemplate = "MOBILE_DOCUMENTFILEUPLOADSAVE", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json)]
		Stream MOBILE_DOCUMENTFILEUPLOADSAVE(Stream documentFileUploadSave);

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream LOADSESSIONSUMMARYSINGLEDAYALLDETAILS(string MATCHCODE, string MATCHTYPE, string SESSIONNO, string INNINGSNO);

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream PAGEVIEWCOUNTINSERT(ScreenPermissions pageViewCount);

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream APT_FETCHSUPPORTSTAFF_MAP(CricketPlayers Pram);

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json)]
        Stream APT_INSERTSUPPORTSTAFF_MAP(CricketPlayers Pram);
    }
}
