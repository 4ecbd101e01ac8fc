// Stand-in for the push notifications that FCMUtil sent through Firebase Cloud Messaging: that
// service is a host that is not rebuilt here, so each call accepts the notification and sends nothing.
using System.Collections.Generic;

namespace ALRILIX
{
    public static class FCMUtil
    {
        public static void FCMInsertEventNotification(List<string> participantCodes, string createdBy) { }

        public static void FCMInsertEventReinvite(List<string> participantCodes) { }

        public static void FCMInsertEventDeletenotification(List<string> participantCodes, string eventName) { }
    }
}
