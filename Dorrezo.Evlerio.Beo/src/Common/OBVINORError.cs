using System;
using System.Collections.Generic;
using System.Text;
using Dorrezo.Evlerio.Beo.Phr;

namespace Dorrezo.Evlerio.Beo.Common
{
    /// <summary>
    /// Base of the OBVINOR results (documents, certificates, participation checks): collects the
    /// errors, warnings and hints reported while talking to the OBVINOR service.
    /// </summary>
    [Serializable]
    public abstract class OBVINORError : AbstractPatientRecordEntryDetail
    {
        public enum MsgType
        {
            Information,
            Warning,
            Error,
            error = Error,
        }

        /// <summary>One reported message with its kind (its XML name is not the analyses' Message).</summary>
        [Serializable]
        [System.Xml.Serialization.XmlType("OBVINORMessage")]
        public class Message
        {
            public MsgType Type { get; set; }

            public string Text { get; set; }
        }

        private readonly List<Message> _Errors = new List<Message>();
        private long _IdDetail;
        private SystemEntryType _SystemEntryType;

        /// <summary>Every message reported, in order; clearing it clears all kinds.</summary>
        public List<Message> Errors
        {
            get { return _Errors; }
        }

        public bool HasErrors { get { return _Errors.Exists(m => m.Type == MsgType.Error); } }

        public bool HasWarnings { get { return _Errors.Exists(m => m.Type == MsgType.Warning); } }

        public bool HasInfos { get { return _Errors.Exists(m => m.Type == MsgType.Information); } }

        /// <summary>
        /// The error messages, one a line. Setting it replaces the error messages by the text;
        /// null removes them.
        /// </summary>
        public string ErrorMessage
        {
            get { return Text(MsgType.Error); }
            set
            {
                _Errors.RemoveAll(m => m.Type == MsgType.Error);
                if (!string.IsNullOrEmpty(value))
                    AddMsg(value, MsgType.Error);
            }
        }

        public string WarningMessage
        {
            get { return Text(MsgType.Warning); }
        }

        public string InfoMessage
        {
            get { return Text(MsgType.Information); }
        }

        /// <summary>Adds an error message.</summary>
        public void AddMsg(string message)
        {
            AddMsg(message, MsgType.Error);
        }

        public void AddMsg(string message, MsgType type)
        {
            _Errors.Add(new Message { Type = type, Text = message });
        }

        private string Text(MsgType type)
        {
            StringBuilder text = new StringBuilder();
            foreach (Message message in _Errors)
            {
                if (message.Type != type)
                    continue;
                if (text.Length > 0)
                    text.AppendLine();
                text.Append(message.Text);
            }
            return text.ToString();
        }

        public override long IdDetail
        {
            get { return _IdDetail; }
            set { _IdDetail = value; }
        }

        public override SystemEntryType SystemEntryType
        {
            get { return _SystemEntryType; }
            set { _SystemEntryType = value; }
        }

        public override string ToPatientRecordString()
        {
            return ErrorMessage;
        }

        public override string ToPatientRecordStringShort()
        {
            return ErrorMessage;
        }

        public override void ShowAndEdit()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override AbstractPatientRecordEntryDetail ParseText(string text)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override bool IsModified
        {
            get { return false; }
        }

        public override bool Editable
        {
            get { return false; }
        }
    }
}
