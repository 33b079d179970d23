using System;
using System.IO;

namespace Logger
{
    /// <summary>
    /// Class for logging error messages
    /// </summary>
    public class WriteLog
    {
        private string _logFilePath;
        StreamWriter _streamWriter;

        /// <summary>
        /// Initializes a new instance of the <see cref="WriteLog"/> class.
        /// </summary>
        /// <param name="logFilePath">The log file path.</param>
        public WriteLog(string logFilePath)
        {
            _logFilePath = logFilePath;
        }
        /// <summary>
        ///  Add log text and close the file.
        /// </summary>
        /// <param name="sMessage">The message.</param>
        public void AddLog(string sMessage)
        {
            // Any I/O failure is swallowed, so logging never throws to the caller.
            try
            {
                if (string.IsNullOrEmpty(sMessage))
                {
                    return ;
                }
                // If the data path is missing, log file cannot be written.
                if (!Directory.Exists(_logFilePath))
                {
                    return ;
                }
                // The directory path is joined without a separator, so it must end with one; each
                // day writes to a new file named yyyyMMdd.log.
                string logFile = _logFilePath + string.Format("{0}.log", DateTime.Now.ToString("yyyyMMdd"));
                if (_streamWriter == null)
                {
                    if (!File.Exists(logFile))
                    {
                        _streamWriter = File.CreateText(logFile);
                    }
                    else
                    {
                        // append to the file
                        _streamWriter = File.AppendText(logFile);
                    }
                }
                _streamWriter.WriteLine("********************************************************************************");
                _streamWriter.WriteLine(DateTime.Now.ToString("HH:mm:ss"));
                _streamWriter.WriteLine(sMessage);
                return;
            }
            catch
            {
                return;
            }
            finally
            {
                // The writer is closed after every call, so each message reopens the file and no
                // handle stays open between calls.
                if (_streamWriter != null)
                {
                    _streamWriter.Dispose();
                    _streamWriter = null;
                }
            }
            
        }
    }
}
