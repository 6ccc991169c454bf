// Stand-in for the program's mail server: mail the server would send (activation, password, invitations, shares,
// newsletter) is never sent; it is kept here and printed to the server's console, so a user of this build can read it.
using System;
using System.Collections.Generic;

namespace Server
{
    public sealed class Outbox
    {
        private readonly List<Mail> mails = new List<Mail>();

        public void Send(string to, string subject, string body)
        {
            lock (mails)
                mails.Add(new Mail { To = to, Subject = subject, Body = body });
            Console.WriteLine("Mail to " + to + ": " + subject + Environment.NewLine + body + Environment.NewLine);
        }

        /// <summary>The mail sent so far, oldest first.</summary>
        public List<Mail> Mails
        {
            get
            {
                lock (mails)
                    return new List<Mail>(mails);
            }
        }
    }

    public sealed class Mail
    {
        public string To;
        public string Subject;
        public string Body;
    }
}
