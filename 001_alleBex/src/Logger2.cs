using Autodesk.Revit.UI;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security.Principal;
using System.Windows.Interop;

namespace alleBex
{
    /// <summary>
    /// Collects time-stamped messages in memory. The message list and both level maps are static,
    /// so every instance shares them and a flush through one instance clears them for all.
    /// </summary>
    internal sealed class Logger2
    {
        /// <summary>
        /// The session's log.
        /// </summary>
        public static Logger2 Instance => alleBex.Core.Revit.Framework.ApplicationBase.Logger;

        public Logger2()
        {
            // Enables every level except Debug. Debug is left unset here, so Write(Debug) treats
            // it as disabled until SetLevelEnabled turns it on.
            LogLevelEnabled.Value[(int)LogLevel.Info] = true;
            LogLevelEnabled.Value[(int)LogLevel.Warn] = true;
            LogLevelEnabled.Value[(int)LogLevel.Error] = true;
            LogLevelEnabled.Value[(int)LogLevel.Fatal] = true;
        }

        #region Properties
        static readonly Setting<List<string>> messages = new Setting<List<string>>(StringResource.ReadString(1107), ResourceData.ReadInt32(436) != 0, ResourceData.ReadInt32(440) != 0, null, null);

        static readonly Setting<Dictionary<int, bool>> logLevelReceived = new Setting<Dictionary<int, bool>>(StringResource.ReadString(1180), ResourceData.ReadInt32(444) != 0, ResourceData.ReadInt32(448) != 0, null, null);

        static readonly Setting<Dictionary<int, bool>> logLevelEnabled = new Setting<Dictionary<int, bool>>(StringResource.ReadString(1253), ResourceData.ReadInt32(452) != 0, ResourceData.ReadInt32(456) != 0, null, null);

        /// <summary>
        /// Per instance, unlike the shared message list; the first entry's elapsed time is measured
        /// from construction.
        /// </summary>
        DateTime lastLogTimestamp = DateTime.Now;

        static Setting<List<string>> Messages
        {
            get { return messages; }
        }

        /// <summary>
        /// Enumerates logged messages.
        /// </summary>
        public IEnumerable<string> GetMessages()
        {
            return Messages.Value;
        }

        /// <summary>
        /// The mapping for log levels that received a message.
        /// </summary>
        static Setting<Dictionary<int, bool>> LogLevelReceived
        {
            get { return logLevelReceived; }
        }

        /// <summary>
        /// The mapping for log levels enabled for logging.
        /// </summary>
        static Setting<Dictionary<int, bool>> LogLevelEnabled
        {
            get { return logLevelEnabled; }
        }

        /// <summary>
        /// Whether any log level received a message.
        /// </summary>
        public bool AnyLevelReceived { get { return LogLevelReceived.Value.Values.Any(b => b); } }

        DateTime LastLogTimestamp
        {
            get { return lastLogTimestamp; }
            set { lastLogTimestamp = value; }
        }

        #endregion

        #region Methods
        /// <summary>
        /// Clears the logged messages and resets the log level mappings.
        /// </summary>
        public void Flush()
        {
            // Messages are cleared before the maps are reset, so after a flush nothing is left
            // recorded as received.
            Messages.Value.Clear();
            ApplyReceivedLevels();
            ApplyEnabledLevels();
        }

        /// <summary>
        /// Determines whether the specified <see cref="LogLevel"/> received a message.
        /// </summary>
        /// <param name="logLevel">The log level to be checked.</param>
        /// <returns>A value indicating whether the specified <see cref="LogLevel"/> received a message.</returns>
        public bool IsLevelReceived(LogLevel logLevel)
        {
            // A level that has not yet been written or reset through ApplyReceivedLevels counts
            // as not received.
            bool received;
            return LogLevelReceived.Value.TryGetValue((int)logLevel, out received) && received;
        }

        /// <summary>
        /// Marks every LogLevel as not received, which also adds a key for each level so later
        /// lookups cannot fail.
        /// </summary>
        public void ApplyReceivedLevels()
        {
            SequenceIterators.ForEach(EnumHelper.GetValues<LogLevel>(), logLevel => LogLevelReceived.Value[(int)logLevel] = false);
        }

        public void ApplyEnabledLevels()
        {
            // Debug is turned off and every other level on. Calling this undoes any earlier
            // SetLevelEnabled choices.
            SequenceIterators.ForEach(EnumHelper.GetValues<LogLevel>(), logLevel => LogLevelEnabled.Value[(int)logLevel] = logLevel != LogLevel.Debug);
        }

        public void SetLevelEnabled(LogLevel logLevel, bool enabled)
        {
            LogLevelEnabled.Value[(int)logLevel] = enabled;
        }
        #endregion

        #region LoggeMessages
        /// <summary>
        /// Logs formatted message with specified log level.
        /// </summary>
        /// <param name="logLevel">The log level of message.</param>
        /// <param name="message">Message to log.</param>
        public void Write(LogLevel logLevel, string message)
        {
            // A disabled level is dropped before anything is recorded. It is neither marked
            // received nor does it move the elapsed-time baseline.
            bool enabled;
            if (!LogLevelEnabled.Value.TryGetValue((int)logLevel, out enabled) || !enabled)
            {
                return;
            }

            LogLevelReceived.Value[(int)logLevel] = true;

            var timestamp = DateTime.Now;

            // Time since this instance last wrote an enabled message, e.g. writes at 10:00:00.000
            // and 10:00:02.500 give 2.5 seconds.
            var elapsedTime = timestamp - LastLogTimestamp;

            string format = StringResource.ReadString(987);

            var formattedMessage = string.Format(format, timestamp, string.Format(StringResource.ReadString(1088), InstanceHolder253.Instance2(ref elapsedTime)), SingletonHolder09111.Transform(logLevel.ToString()), SingletonHolder0174.Instance2());

            // The baseline moves once per call, not per line, so every line of a multi-line
            // message shows the same elapsed time.
            LastLogTimestamp = timestamp;

            using (var sr = new StringReader(message))
            {
                string line;

                // Each line of the message becomes its own entry with the same prefix. An empty
                // message adds no entries but still counts as received, and a null message adds
                // none either.
                while ((line = sr.ReadLine()) != null)
                {
                    var formattedMessage_ = formattedMessage + line;

                    Messages.Value.Add(formattedMessage_);
                }

            }
        }

        /// <summary>
        /// Logs messsage with <see cref="LogLevel.Debug"/> log level.
        /// </summary>
        /// <param name="message">The formatted message to log.</param>
        public void LogDebug(string message)
        {
            Write(LogLevel.Debug, message);
        }

        /// <summary>
        /// Logs message with <see cref="LogLevel.Info"/> log level.
        /// </summary>
        /// <param name="ex">The exception to log.</param>
        public void LogInfo(Exception ex)
        {
            // Logs the full exception text, stack trace included, which usually spans several
            // lines.
            LogInfo(ex.ToString());
        }

        /// <summary>
        /// Logs messsage with <see cref="LogLevel.Info"/> log level.
        /// </summary>
        /// <param name="message">The formatted message to log.</param>
        public void LogInfo(string message)
        {
            Write(LogLevel.Info, message);
        }

        /// <summary>
        /// Logs a progress line of a long operation with <see cref="LogLevel.Info"/> log level.
        /// </summary>
        /// <param name="message">The formatted message to log.</param>
        public void WriteLine(string message)
        {
            LogInfo(message);
        }

        /// <summary>
        /// Logs message with <see cref="LogLevel.Warn"/> log level.
        /// </summary>
        /// <param name="ex">The exception to log.</param>
        public void LogWarn(Exception ex)
        {
            LogWarn(ex.ToString());
        }

        /// <summary>
        /// Logs messsage with <see cref="LogLevel.Warn"/> log level.
        /// </summary>
        /// <param name="message">The formatted message to log.</param>
        public void LogWarn(string message)
        {
            Write(LogLevel.Warn, message);
        }

        /// <summary>
        /// Logs message with <see cref="LogLevel.Error"/> log level.
        /// </summary>
        /// <param name="ex">The exception to log.</param>
        public void LogError(Exception ex)
        {
            LogError(ex.ToString());
        }

        /// <summary>
        /// Logs messsage with <see cref="LogLevel.Error"/> log level.
        /// </summary>
        /// <param name="message">The formatted message to log.</param>
        public void LogError(string message)
        {
            Write(LogLevel.Error, message);
        }

        /// <summary>
        /// Logs messsage with <see cref="LogLevel.Fatal"/> log level.
        /// </summary>
        /// <param name="message">The formatted message to log.</param>
        public void LogFatal(string message)
        {
            Write(LogLevel.Fatal, message);
        }
        #endregion

        #region Nested Types
        /// <summary>
        /// The numeric values are the keys of both level maps, so renumbering changes which entries
        /// each level reads and writes.
        /// </summary>
        public enum LogLevel
        {
            Debug = 0,
            Info = 1,
            Warn = 2,
            Error = 3,
            Fatal = 4
        }
        #endregion
    }
}
