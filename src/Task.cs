/*
 * A scheduled task: when to call, what to play or send, to which numbers, and its state and log.
 * A task that completes with recall set becomes active once more, RecallHours later.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace CallAndPlayForSkype
{
    public class Task
    {
        private int state = 0;
        private bool Recall;
        private int RecallHours;
        private string Culture;

        public DateTime CallDateTime;
        public bool Audio;
        public string AudioFile;
        public bool Message;
        public string MessageText;
        public List<string> Numbers;
        public string Log = String.Empty;

        public Task(DateTime callDateTime, bool recall, int recallHours, bool audio, string audioFile, bool message, string messageText, List<string> numbers, string culture)
        {
            CallDateTime = callDateTime;
            Recall = recall;
            RecallHours = recallHours;
            Audio = audio;
            AudioFile = audioFile;
            Message = message;
            MessageText = messageText;
            Numbers = numbers;
            Culture = culture;
        }

        // 0 - active, 1 - canceled, 2 - completed
        public int State
        {
            get { return state; }
            set
            {
                state = value;
                if ((value == 2) && Recall)
                {
                    Recall = false;
                    CallDateTime = DateTime.Now.AddHours(RecallHours);
                    state = 0;
                }
            }
        }

        public void AddToLog(string text)
        {
            Log += "[" + DateTime.Now.ToString(new CultureInfo(Culture)) + "] " + text + "\n";
        }
    }
}
