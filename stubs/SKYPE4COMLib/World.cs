/*
 * Stands in for the Skype client's COM API (SKYPE4COMLib): the "world" that the stand-in acts out,
 * read from the text file named by SKYPE_WORLD (see README.md). Without it the world is empty,
 * attached and online.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace SKYPE4COMLib
{
    /// <summary>
    /// Reads the world file line by line: text after '#' is dropped, words are split on spaces or
    /// tabs, and lines with fewer than two words or an unknown keyword are skipped. Unknown attach
    /// or connection values fall back to success or online, and a mic value other than "on" means
    /// off. Chat members go through GetUser, so a user listed after the chat comes out offline.
    /// </summary>
    class World
    {
        internal string Me = String.Empty;
        internal TAttachmentStatus Attach = TAttachmentStatus.apiAttachSuccess;
        internal TConnectionStatus Connection = TConnectionStatus.conOnline;
        internal bool Mic = true;
        internal List<User> Users = new List<User>();
        internal List<Chat> Chats = new List<Chat>();
        // target -> wav path of what the callee says, or null for silence
        internal Dictionary<string, string> Answers = new Dictionary<string, string>();
        internal List<string> Busy = new List<string>();

        internal static World Load(string path)
        {
            World world = new World();
            if (String.IsNullOrEmpty(path))
            {
                return world;
            }

            string folder = Path.GetDirectoryName(Path.GetFullPath(path));
            foreach (string line in File.ReadAllLines(path))
            {
                int hash = line.IndexOf('#');
                string[] w = (hash >= 0 ? line.Substring(0, hash) : line).Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (w.Length < 2)
                {
                    continue;
                }

                switch (w[0])
                {
                    case "me":
                        world.Me = w[1];
                        break;
                    case "attach":
                        world.Attach = w[1] == "pending" ? TAttachmentStatus.apiAttachPendingAuthorization
                            : w[1] == "refused" ? TAttachmentStatus.apiAttachRefused
                            : w[1] == "unknown" ? TAttachmentStatus.apiAttachUnknown : TAttachmentStatus.apiAttachSuccess;
                        break;
                    case "connection":
                        world.Connection = w[1] == "offline" ? TConnectionStatus.conOffline
                            : w[1] == "connecting" ? TConnectionStatus.conConnecting
                            : w[1] == "pausing" ? TConnectionStatus.conPausing
                            : w[1] == "unknown" ? TConnectionStatus.conUnknown : TConnectionStatus.conOnline;
                        break;
                    case "mic":
                        world.Mic = w[1] == "on";
                        break;
                    case "user":
                        User user = new User { Handle = w[1], OnlineStatus = TOnlineStatus.olsOnline };
                        if (w.Length > 2)
                        {
                            user.OnlineStatus = w[2] == "offline" ? TOnlineStatus.olsOffline : w[2] == "away" ? TOnlineStatus.olsAway : TOnlineStatus.olsOnline;
                        }
                        user.Friend = Array.IndexOf(w, "friend", 3) >= 0;
                        user.IsSkypeOutContact = Array.IndexOf(w, "skypeout", 3) >= 0;
                        world.Users.Add(user);
                        break;
                    case "chat":
                        List<User> members = new List<User>();
                        for (int i = 2; i < w.Length; i++)
                        {
                            members.Add(world.GetUser(w[i]));
                        }
                        world.Chats.Add(new Chat { FriendlyName = w[1], Members = new UserCollection(members) });
                        break;
                    case "answer":
                        world.Answers[w[1]] = w.Length > 2 ? Path.Combine(folder, w[2]) : null;
                        break;
                    case "busy":
                        world.Busy.Add(w[1]);
                        break;
                }
            }
            return world;
        }

        // A user who is not listed is offline.
        internal User GetUser(string handle)
        {
            User user = Users.Find(u => u.Handle == handle);
            return user ?? new User { Handle = handle, OnlineStatus = TOnlineStatus.olsOffline };
        }
    }
}
