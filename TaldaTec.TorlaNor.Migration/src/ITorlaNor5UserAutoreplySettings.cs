/*
 * Read-only autoreply configuration: a byte enable state and frequency, a direct-reply flag,
 * subject, a DateTime window, message text and an attachment list.
 */
using System;
using System.Collections.Generic;

namespace TaldaTec.TorlaNor.Migration
{
    public interface ITorlaNor5UserAutoreplySettings
    {
        byte AutoReplyEnabled { get;}
        bool AutoReplyReplyDirect { get;}
        byte AutoReplyFrequency { get;}
        string AutoReplySubject { get;}
        DateTime AutoReplyFrom { get;}
        DateTime AutoReplyTo { get; }
        string AutoReplyMessage { get;}
        List<string> AutoReplyAttachments { get;}
    }
}
