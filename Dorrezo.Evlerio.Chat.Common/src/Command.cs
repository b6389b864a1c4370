/*
 * Command carries one chat message or control request from one client to another: a CommandType,
 * sender and target endpoints, and a free-text MetaData body. Both constructors fill only the
 * type, target and body. Sender details, ClientStatus and PasswordHash stay at their defaults
 * until callers assign them through the setters. CommandEventArgs wraps a Command so it can be
 * passed through an event.
 */
using System.Net;

namespace Dorrezo.Evlerio.Chat.Common
{
    public class Command
    {
        /// <summary>
        /// Neither constructor sets the sender fields, so they read as null or 0 until assigned.
        /// </summary>
        private IPAddress senderIP;
        private int senderPort;
        private string senderName;
        private CommandType cmdType;
        private IPAddress targetIP;
        private int targetPort;
        private string commandBody;
        /// <summary>
        /// Defaults to OnlineStatus.None (0) when not assigned.
        /// </summary>
        private OnlineStatus _ClientStatus;
        private string _PasswordHash;

        // Properties

        public IPAddress SenderIP
        {
            get { return senderIP; }
            set { this.senderIP = value; }
        }

        public int SenderPort {

            get { return senderPort; }
            set{ this.senderPort = value; }

        }


        public string SenderName
        {
            get { return senderName; }
            set { this.senderName = value; }
        }


        public CommandType CommandType
        {
            get { return cmdType; }
            set { this.cmdType = value; }
        }

        public IPAddress TargetIP
        {
            get { return targetIP; }
            set { targetIP = value; }
        }

        public int TargetPort
        {
            get { return targetPort; }
            set { targetPort = value; }
        }

        /// <summary>
        /// MetaData exposes the commandBody field; the three-argument constructor leaves it empty
        /// instead of null.
        /// </summary>
        public string MetaData
        {
            get { return  commandBody; }
            set { commandBody = value; }
        }

        public OnlineStatus ClientStatus
        {
            get { return _ClientStatus; }
            set { _ClientStatus = value; }
        }

        public string PasswordHash
        {
            get { return _PasswordHash; }
            set { _PasswordHash = value; }
        }

        /// <summary>
        /// Command constructor that sets command type, target ip and port and meta data
        /// </summary>
        /// <param name="type">Command type</param>
        /// <param name="targetMachine">Target IP adrress</param>
        /// <param name="targetPort">Target port</param>
        /// <param name="metaData">Command meta data</param>
        public Command(CommandType type, IPAddress targetMachine, int targetPort,string metaData)
        {
            
            this.cmdType = type;
            this.targetIP = targetMachine;
            this.targetPort = targetPort;
            this.commandBody = metaData;
        }


        /// <summary>
        /// Command constructor that sets command type and target
        /// </summary>
        /// <param name="type"></param>
        /// <param name="targetMachine"></param>
        /// <param name="targetPort"></param>
        public Command(CommandType type, IPAddress targetMachine, int targetPort)
        {

            this.cmdType = type;
            this.targetIP = targetMachine;
            this.targetPort = targetPort;

            // Empty rather than null, so code reading MetaData can split or compare it without a
            // null check.
            this.commandBody = "";
        }

        /// <summary>
        /// Separates fields inside MetaData, as in the Join body IP:name.
        /// </summary>
        public static readonly string MetaDataFieldDelimiter = ":";
    }
}
