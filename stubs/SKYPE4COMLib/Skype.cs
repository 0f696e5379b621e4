/*
 * Stands in for the Skype client's COM API (SKYPE4COMLib): the Skype object that the program
 * attaches to, with its events. It acts out the world file named by SKYPE_WORLD and prints one line
 * to standard output for each thing it is asked to do. Events are posted to the
 * SynchronizationContext of the thread that created it.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace SKYPE4COMLib
{
    public delegate void _ISkypeEvents_AttachmentStatusEventHandler(TAttachmentStatus Status);
    public delegate void _ISkypeEvents_ConnectionStatusEventHandler(TConnectionStatus Status);
    public delegate void _ISkypeEvents_CallStatusEventHandler(Call pCall, TCallStatus Status);
    public delegate void _ISkypeEvents_ErrorEventHandler(Command pCommand, int Number, string Description);

    public interface _ISkypeEvents_Event
    {
        event _ISkypeEvents_AttachmentStatusEventHandler AttachmentStatus;
        event _ISkypeEvents_ConnectionStatusEventHandler ConnectionStatus;
        event _ISkypeEvents_CallStatusEventHandler CallStatus;
        event _ISkypeEvents_ErrorEventHandler Error;
    }

    public class Skype : _ISkypeEvents_Event
    {
        readonly SynchronizationContext context = SynchronizationContext.Current ?? new SynchronizationContext();
        internal readonly World World = World.Load(Environment.GetEnvironmentVariable("SKYPE_WORLD"));

        _ISkypeEvents_AttachmentStatusEventHandler onAttachmentStatus;
        _ISkypeEvents_ConnectionStatusEventHandler onConnectionStatus;
        internal _ISkypeEvents_CallStatusEventHandler OnCallStatus;
        _ISkypeEvents_ErrorEventHandler onError;

        event _ISkypeEvents_AttachmentStatusEventHandler _ISkypeEvents_Event.AttachmentStatus { add { onAttachmentStatus += value; } remove { onAttachmentStatus -= value; } }
        event _ISkypeEvents_ConnectionStatusEventHandler _ISkypeEvents_Event.ConnectionStatus { add { onConnectionStatus += value; } remove { onConnectionStatus -= value; } }
        event _ISkypeEvents_CallStatusEventHandler _ISkypeEvents_Event.CallStatus { add { OnCallStatus += value; } remove { OnCallStatus -= value; } }
        event _ISkypeEvents_ErrorEventHandler _ISkypeEvents_Event.Error { add { onError += value; } remove { onError -= value; } }

        public Skype()
        {
            AttachmentStatus = TAttachmentStatus.apiAttachUnknown;
            ConnectionStatus = TConnectionStatus.conUnknown;
        }

        public TAttachmentStatus AttachmentStatus { get; private set; }
        public TConnectionStatus ConnectionStatus { get; private set; }

        public string CurrentUserHandle
        {
            get { return World.Me; }
        }

        public UserCollection Friends
        {
            get { return new UserCollection(World.Users.FindAll(u => u.Friend)); }
        }

        public ChatCollection BookmarkedChats
        {
            get { return new ChatCollection(World.Chats); }
        }

        internal void Post(Action action)
        {
            context.Post(delegate { action(); }, null);
        }

        /// <summary>
        /// Takes both statuses from the world file and ignores Protocol and Wait, unlike the Skype
        /// client, where the program attaches to a running client that its user must allow.
        /// </summary>
        public void Attach(int Protocol, bool Wait)
        {
            AttachmentStatus = World.Attach;
            ConnectionStatus = AttachmentStatus == TAttachmentStatus.apiAttachSuccess ? World.Connection : TConnectionStatus.conUnknown;
            Console.WriteLine("skype: attach " + AttachmentStatus);
            Post(delegate
            {
                if (onAttachmentStatus != null) onAttachmentStatus(AttachmentStatus);
                if (onConnectionStatus != null) onConnectionStatus(ConnectionStatus);
            });
        }

        public User get_User(string Username)
        {
            return World.GetUser(Username);
        }

        public Call PlaceCall(string Target, string Target2, string Target3, string Target4)
        {
            Console.WriteLine("skype: call " + Target);
            return new Call(this, Target);
        }

        /// <summary>
        /// Only prints the command, unlike the Skype client, which carries it out.
        /// </summary>
        public void SendCommand(Command pCommand)
        {
            Console.WriteLine("skype: command " + pCommand.Command);
        }

        /// <summary>
        /// Ignores MessageType and only records the number for printing.
        /// </summary>
        public ISmsMessage CreateSms(TSmsMessageType MessageType, string TargetNumbers)
        {
            return new SmsMessage { Number = TargetNumbers };
        }

        public void SendMessage(string Username, string Text)
        {
            Console.WriteLine("skype: chat " + Username + ": " + Text);
        }
    }
}
