using System.Collections.Generic;

namespace ALRILIX
{
    /// <summary>
    /// What ImportEventDetails hands to the notifier of each imported event: the request and the service.
    /// </summary>
    public class EventImportContext
    {
        public DataContract.RequestEventTemplateEntity request { get; set; }
        public AlriLix Service { get; set; }
    }

    /// <summary>
    /// Tells the participants of an imported event about it, through the push notifications of FCMUtil.
    /// </summary>
    public class EventParticipantNotifier
    {
        public EventImportContext Context { get; set; }
        public List<string> particicipantCodeFCM { get; set; }

        /// <summary>
        /// Context and Context.request must be set first, or the access throws a
        /// NullReferenceException. particicipantCodeFCM goes to FCMUtil as held, together with the
        /// request's CreatedBy.
        /// </summary>
        public void Notify()
        {
            FCMUtil.FCMInsertEventNotification(particicipantCodeFCM, Context.request.CreatedBy);
        }
    }
}
