/*
 * Defines the generic handler delegate for CRPC events and one argument class per event, each
 * deriving from CrpcEventArgs. Every constructor fills EventParameters, the object that is handed
 * on as the event's parameters. The state and directory events pass the caller's Dictionary
 * through unchanged. The other events build a new Dictionary<string, object> from their
 * constructor arguments.
 */
using System.Collections.Generic;

namespace Crestron.CRPC.Common
{
    /// <summary>
    /// Handler type of every CRPC event; CRPC forwards args.EventParameters to the subscribers.
    /// </summary>
    public delegate void CrpcEventHandler<T>(object sender, T args) where T : CrpcEventArgs;

    /// <summary>
    /// Base of every CRPC event's arguments. EventParameters is what goes to the client as the
    /// event's "parameters", and is the one public property, so Crpc.GetMembers can describe it.
    /// </summary>
    public class CrpcEventArgs
    {
        /// <summary>
        /// Only derived classes can set it, so its value is fixed by whichever constructor built
        /// the arguments.
        /// </summary>
        public object EventParameters { get; protected set; }
    }

    public class ObjectDirectoryChangedEventArgs : CrpcEventArgs
    {
        public ObjectDirectoryChangedEventArgs(Dictionary<string, object> parameters)
        {
            // The caller's dictionary is kept by reference, so any change the caller makes to it
            // later shows up here.
            EventParameters = parameters;
        }
    }

    public class MediaPlayerStateChangedEventArgs : CrpcEventArgs
    {
        public MediaPlayerStateChangedEventArgs(Dictionary<string, object> state)
        {
            EventParameters = state;
        }
    }

    public class MediaPlayerStatusMsgEventArgs : CrpcEventArgs
    {
        public MediaPlayerStatusMsgEventArgs(string text, int timeoutSec, string userInputRequired, string initialUserInput,
            bool show, string[] textForItems, bool localExit)
        {
            // Keys copy the constructor's parameter names, casing included. textForItems is stored
            // as the array itself, so a null array becomes a null value under its key.
            EventParameters = new Dictionary<string, object>
            {
                { "text", text }, { "timeoutSec", timeoutSec }, { "userInputRequired", userInputRequired },
                { "initialUserInput", initialUserInput }, { "show", show }, { "textForItems", textForItems },
                { "localExit", localExit }
            };
        }
    }

    public class MediaPlayerBusyEventArgs : CrpcEventArgs
    {
        public MediaPlayerBusyEventArgs(bool on, int timeoutSec)
        {
            EventParameters = new Dictionary<string, object> { { "on", on }, { "timeoutSec", timeoutSec } };
        }
    }

    public class MediaPlayerStateChangedByBrowseContextEventArgs : CrpcEventArgs
    {
        public MediaPlayerStateChangedByBrowseContextEventArgs(int instance)
        {
            EventParameters = new Dictionary<string, object> { { "instance", instance } };
        }
    }

    public class MenuStateChangedEventArgs : CrpcEventArgs
    {
        public MenuStateChangedEventArgs(Dictionary<string, object> state)
        {
            EventParameters = state;
        }
    }

    public class MenuBusyEventArgs : CrpcEventArgs
    {
        public MenuBusyEventArgs(bool on, int timeoutSec)
        {
            EventParameters = new Dictionary<string, object> { { "on", on }, { "timeoutSec", timeoutSec } };
        }
    }

    public class MenuUpdateEventArgs : CrpcEventArgs
    {
        public MenuUpdateEventArgs(int item, int count)
        {
            // item and count are stored exactly as passed, with no range check.
            EventParameters = new Dictionary<string, object> { { "item", item }, { "count", count } };
        }
    }

    public class MenuClearEventArgs : CrpcEventArgs
    {
        public MenuClearEventArgs()
        {
            // An empty dictionary rather than null, so the event still carries a parameters object
            // with no entries.
            EventParameters = new Dictionary<string, object>();
        }
    }
}
