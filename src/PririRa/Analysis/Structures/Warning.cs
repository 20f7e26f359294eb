using System;

using PririRa.Utils;

namespace PririRa.Analysis.Structures
{
    /// <summary>
    /// Represents a warning that can be discovered during analysis
    /// </summary>
    [Serializable]
    public class Warning : ICloneable
    {
        string m_message;
        int m_messageId;
        WarningSeverity m_severity = WarningSeverity.Normal;
        WarningType m_type = WarningType.Warning;

        /// <summary>
        /// Initializes a new instance of the Warning class
        /// </summary>
        public Warning()
        {
        }

        /// <summary>
        /// Initializes a new instance of the Warning class
        /// </summary>
        /// <param name="message"></param>
        public Warning(string message)
        {
            m_message = message;
        }

        /// <summary>
        /// Initializes an new instance of the Warning class
        /// </summary>
        /// <param name="message"></param>
        /// <param name="severity"></param>
        public Warning(string message, WarningSeverity severity)
        {
            m_message = message;
            m_severity = severity;
        }

        /// <summary>
        /// Initializes an new instance of the Warning class
        /// </summary>
        /// <param name="message"></param>
        /// <param name="type"></param>
        public Warning(string message, WarningType type)
        {
            m_message = message;
            m_type = type;
        }

        /// <summary>
        /// Initializes an new instance of the Warning class
        /// </summary>
        /// <param name="message"></param>
        /// <param name="type"></param>
        /// <param name="severity"></param>
        public Warning(string message, WarningType type, WarningSeverity severity)
        {
            m_message = message;
            m_type = type;
            m_severity = severity;
        }

        /// <summary>
        /// Initializes a new instance of the Warning class with the id of its message
        /// </summary>
        public Warning(string message, int messageId)
        {
            m_message = message;
            m_messageId = messageId;
        }

        /// <summary>
        /// Initializes a new instance of the Warning class with the id of its message
        /// </summary>
        public Warning(string message, int messageId, WarningType type, WarningSeverity severity)
            : this(message, type, severity)
        {
            m_messageId = messageId;
        }

        /// <summary>
        /// Computes a hash for this instance of the Warning class
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // The hash combines message, type and severity, so equal warnings hash alike.
            unchecked
            {
                int hash = m_message != null ? m_message.GetHashCode() : 0;
                hash = hash * 31 + m_type.GetHashCode();
                hash = hash * 31 + m_severity.GetHashCode();
                return hash;
            }
        }

        /// <summary>
        /// Compares an object with this Warning
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            Warning warning = obj as Warning;
            if (warning != null)
            {
                // Two warnings are equal only when message, type and severity all match. Comparing
                // with null or with another type gives false.
                if (warning.m_message == this.m_message &&
                    warning.m_type == this.m_type &&
                    warning.m_severity == this.m_severity)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Severity of the warning
        /// </summary>
        public WarningSeverity Severity
        {
            get { return m_severity; }
            set { m_severity = value; }
        }


        /// <summary>
        /// Type of warning
        /// </summary>
        public WarningType Type
        {
            get { return m_type; }
            set { m_type = value; }
        }

        /// <summary>
        /// Message of warning
        /// </summary>
        public string Message
        {
            get { return m_message; }
            set { m_message = value; }
        }


        /// <summary>
        /// Id of the warning message
        /// </summary>
        public int MessageId
        {
            get { return m_messageId; }
            set { m_messageId = value; }
        }

        #region ICloneable Members

        /// <summary>
        /// Creates a new Warning that is a copy of the current Warning instance
        /// </summary>
        /// <returns>
        /// A new Warning that is a copy of this instance.
        /// </returns>
        public object Clone()
        {
            // The copy keeps message, type and severity, so it is equal to the original under
            // Equals.
            return new Warning(this.m_message, this.m_messageId, this.m_type, this.m_severity);
        }

        #endregion
    }
}
