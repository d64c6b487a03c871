// Stand-in for the CloudVoiceVideoTroops voice SDK's notification listeners (SDK not available here):
// handlers registered per event get the event's JSON text on the main thread.
using System;
using System.Collections.Generic;

namespace CloudVoiceVideoTroops
{
    public enum CvListenerEven
    {
        ReceiveTextMessageNotify,
        LoginNotify,
        LogoutNotify,
    }

    public static class CvEventListenerManager
    {
        private static readonly Dictionary<CvListenerEven, List<Action<object>>> s_listeners =
            new Dictionary<CvListenerEven, List<Action<object>>>();

        public static void AddListener(CvListenerEven listenerEvent, Action<object> listener)
        {
            List<Action<object>> list;
            if (!s_listeners.TryGetValue(listenerEvent, out list))
            {
                list = new List<Action<object>>();
                s_listeners.Add(listenerEvent, list);
            }
            list.Add(listener);
        }

        // Called on the main thread by VideoTroopsAPI.
        internal static void Notify(CvListenerEven listenerEvent, string json)
        {
            List<Action<object>> list;
            if (!s_listeners.TryGetValue(listenerEvent, out list))
            {
                return;
            }
            foreach (Action<object> listener in list.ToArray())
            {
                listener(json);
            }
        }
    }
}
