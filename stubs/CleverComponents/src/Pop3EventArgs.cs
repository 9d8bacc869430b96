// Stand-in for CleverComponents.InetSuite server events (outside code): the event handlers and
// event-args the POP3 server raises, with the members the project's handlers use.
using System;

namespace CleverComponents.InetSuite
{
    public delegate void ConnectionEventHandler(object sender, ConnectionEventArgs e);
    public delegate void CommandReceivedEventHandler(object sender, CommandReceivedEventArgs e);
    public delegate void ServerErrorEventHandler(object sender, ServerErrorEventArgs e);
    public delegate void GetCertificateEventHandler(object sender, GetCertificateEventArgs e);
    public delegate void Pop3AuthenticateEventHandler(object sender, Pop3AuthenticateEventArgs e);
    public delegate void Pop3MailBoxEventHandler(object sender, Pop3MailBoxEventArgs e);
    public delegate void Pop3RetrieveEventHandler(object sender, Pop3RetrieveEventArgs e);
    public delegate void Pop3DeleteEventHandler(object sender, Pop3DeleteEventArgs e);
    public delegate void Pop3ConnectionEventHandler(object sender, Pop3ConnectionEventArgs e);

    public class ConnectionEventArgs : EventArgs
    {
        public ConnectionEventArgs(UserConnection connection)
        {
            Connection = connection;
        }

        public UserConnection Connection { get; private set; }
    }

    /// <summary>A received command line: the command word as sent and the rest of the line.</summary>
    public class CommandParams
    {
        public CommandParams(string command, string parameters)
        {
            Command = command;
            Parameters = parameters;
        }

        public string Command { get; private set; }

        public string Parameters { get; private set; }
    }

    public class CommandReceivedEventArgs : ConnectionEventArgs
    {
        public CommandReceivedEventArgs(UserConnection connection, CommandParams commandParams) : base(connection)
        {
            CommandParams = commandParams;
        }

        public CommandParams CommandParams { get; private set; }
    }

    public class ServerErrorEventArgs : EventArgs
    {
        public ServerErrorEventArgs(Exception error)
        {
            Error = error;
        }

        public Exception Error { get; private set; }

        public override string ToString()
        {
            return Error == null ? "" : Error.Message;
        }
    }

    public class GetCertificateEventArgs : EventArgs
    {
        public Certificate Certificate { get; set; }

        public bool Handled { get; set; }
    }

    public class Pop3ConnectionEventArgs : EventArgs
    {
        public Pop3ConnectionEventArgs(Pop3UserConnection connection)
        {
            Connection = connection;
        }

        public Pop3UserConnection Connection { get; private set; }
    }

    /// <summary>
    /// Raised on PASS. A handler supplies the Account (the server then compares the password with
    /// Account.Password) or decides itself through IsAuthorized.
    /// </summary>
    public class Pop3AuthenticateEventArgs : Pop3ConnectionEventArgs
    {
        public Pop3AuthenticateEventArgs(Pop3UserConnection connection, string userName) : base(connection)
        {
            UserName = userName;
        }

        public string UserName { get; private set; }

        public MailUserAccountItem Account { get; set; }

        public bool IsAuthorized { get; set; }
    }

    public class Pop3MailBoxEventArgs : Pop3ConnectionEventArgs
    {
        public Pop3MailBoxEventArgs(Pop3UserConnection connection) : base(connection)
        {
        }

        public Pop3MessageList MailBox
        {
            get { return Connection.MailBox; }
        }
    }

    public class Pop3RetrieveEventArgs : Pop3ConnectionEventArgs
    {
        public Pop3RetrieveEventArgs(Pop3UserConnection connection, int messageNo) : base(connection)
        {
            MessageNo = messageNo;
            Message = new DataStringCollection();
        }

        /// <summary>1-based message number.</summary>
        public int MessageNo { get; private set; }

        public DataStringCollection Message { get; private set; }

        public bool Success { get; set; }
    }

    public class Pop3DeleteEventArgs : Pop3ConnectionEventArgs
    {
        public Pop3DeleteEventArgs(Pop3UserConnection connection, int messageNo) : base(connection)
        {
            MessageNo = messageNo;
            CanDelete = true;
        }

        public int MessageNo { get; private set; }

        public bool CanDelete { get; set; }
    }
}
