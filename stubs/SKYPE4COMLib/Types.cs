/*
 * Stands in for the Skype client's COM API (SKYPE4COMLib): the enums, users, chats, collections,
 * commands and SMS messages that the program uses, and nothing more.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace SKYPE4COMLib
{
    public enum TAttachmentStatus { apiAttachUnknown = -1, apiAttachSuccess = 0, apiAttachPendingAuthorization = 1, apiAttachRefused = 2 }
    public enum TConnectionStatus { conUnknown = -1, conOffline = 0, conConnecting = 1, conPausing = 2, conOnline = 3 }
    public enum TOnlineStatus { olsUnknown = -1, olsOffline = 0, olsOnline = 1, olsAway = 2 }
    public enum TCallStatus { clsRouting = 2, clsRinging = 4, clsInProgress = 5, clsFinished = 9, clsMissed = 11, clsBusy = 6, clsFailed = 8, clsRefused = 12, clsCancelled = 10 }
    public enum TCallIoDeviceType { callIoDeviceTypeSoundcard = 0, callIoDeviceTypePort = 1, callIoDeviceTypeFile = 2 }
    public enum TSmsMessageType { smsMessageTypeOutgoing = 2 }

    public interface ICommand
    {
        string Command { get; set; }
    }

    // As in COM interop: "new Command()" makes a CommandClass.
    [ComImport, Guid("B1878BFE-53D3-402E-8C86-190B19AF70D5"), CoClass(typeof(CommandClass))]
    public interface Command : ICommand
    {
    }

    public class CommandClass : Command
    {
        public string Command { get; set; }
    }

    public class User
    {
        public string Handle { get; internal set; }
        public TOnlineStatus OnlineStatus { get; internal set; }
        public bool IsSkypeOutContact { get; internal set; }
        internal bool Friend;
    }

    public class Chat
    {
        public string FriendlyName { get; internal set; }
        public UserCollection Members { get; internal set; }
    }

    // Enumerable, with a 1-based indexer as in the real library.
    public class SkypeCollection<T> : IEnumerable
    {
        internal readonly List<T> Items;

        internal SkypeCollection(List<T> items)
        {
            Items = items;
        }

        public int Count
        {
            get { return Items.Count; }
        }

        public T this[int Index]
        {
            get { return Items[Index - 1]; }
        }

        public IEnumerator GetEnumerator()
        {
            return Items.GetEnumerator();
        }
    }

    public class UserCollection : SkypeCollection<User>
    {
        internal UserCollection(List<User> items) : base(items) { }
    }

    public class ChatCollection : SkypeCollection<Chat>
    {
        internal ChatCollection(List<Chat> items) : base(items) { }
    }

    public interface ISmsMessage
    {
        string Body { get; set; }
        void Send();
    }

    class SmsMessage : ISmsMessage
    {
        internal string Number;
        public string Body { get; set; }

        /// <summary>
        /// Prints the number and body instead of sending an SMS through Skype as the real message
        /// does.
        /// </summary>
        public void Send()
        {
            Console.WriteLine("skype: sms " + Number + ": " + Body);
        }
    }
}
