/*
 * Writes timestamped, level-tagged lines to the console and to one file stream that every Logger
 * instance shares through a static field. Each instance keeps its own threshold and console
 * switch; a message is written only when its level number is at or below the threshold. Exceptions
 * are split into lines and logged at the error level. Close ends the shared stream for all
 * instances.
 */
using System;
using System.IO;

namespace Lib
{
    public class Logger
    {
        /// <summary>
        /// Levels are ordered by number, and WARN (3) ranks above INFO (2), so a threshold of INFO
        /// passes errors and info but drops warnings.
        /// </summary>
        public const int NONE = 0;
        public const int EROR = 1;
        public const int INFO = 2;
        public const int WARN = 3;
        public const int DEBG = 4;

        public enum Level { None, Eror, Info, Warn, Debg };

        /// <summary>
        /// An enum's hash code is its underlying value, so the default is 4 and every level passes;
        /// the enum's order matches the constants above.
        /// </summary>
        public int LogLevel = Level.Debg.GetHashCode();
        public bool LogConsole = true;

        public static string LogDateFormat = "dd-MMM-yyyy HH:mm";
        /// <summary>
        /// Static: the first Init opens it, later instances reuse it, and Close or the stream
        /// constructor replaces it for everyone.
        /// </summary>
        public static FileStream LogStream = null;

        public Logger(int aLevel)
        {
            // The shared stream is left as it is: another logger may still be writing to it
            LogLevel = aLevel;
            LogConsole = true;
        }
        public Logger(string aFileName, int aLevel)
        {
            Init(aFileName, aLevel, true, true);
        }
        public Logger(string aFileName, int aLevel, bool aLogConsole)
        {
            Init(aFileName, aLevel, aLogConsole, true);
        }
        public Logger(string aFileName, int aLevel, bool aLogConsole, bool aAppend)
        {
            Init(aFileName, aLevel, aLogConsole, aAppend);
        }

        /// <summary>
        /// The file is opened only if no shared stream exists yet; otherwise aFileName and aAppend
        /// are ignored. Append keeps earlier content and Create truncates; FileShare.ReadWrite lets
        /// other handles open the file meanwhile.
        /// </summary>
        public void Init(string aFileName, int aLevel, bool aLogConsole, bool aAppend)
        {
            if (LogStream == null)
            {
                if (aAppend)
                {
                    LogStream = new System.IO.FileStream(aFileName, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
                }
                else
                {
                    LogStream = new System.IO.FileStream(aFileName, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);
                }
            }

            LogLevel = aLevel;
            LogConsole = aLogConsole;
        }

        /// <summary>
        /// A different stream already in use is closed first, so other instances switch to the new
        /// one.
        /// </summary>
        public Logger(FileStream aStream, int aLevel, bool aLogConsole)
        {
            if (LogStream != null && LogStream != aStream)
            {
                LogStream.Close();
            }
            LogStream = aStream;
            LogLevel = aLevel;

            LogConsole = aLogConsole;
        }
        public string LevelText(int aLevel)
        {
            // None is padded to five characters; the others already have four, so their padding
            // changes nothing. An unknown level number gives an empty tag.
            string lNone = Level.None.ToString().PadRight(5);
            string lEror = Level.Eror.ToString().PadRight(4);
            string lInfo = Level.Info.ToString().PadRight(4);
            string lWarn = Level.Warn.ToString().PadRight(4);
            string lDebg = Level.Debg.ToString().PadRight(4);

            string Text = "";

            if (aLevel == Level.None.GetHashCode())
            {
                Text = lNone;
            }
            else
            {
                if (aLevel == Level.Eror.GetHashCode())
                {
                    Text = lEror;
                }
                else
                {
                    if (aLevel == Level.Info.GetHashCode())
                    {
                        Text = lInfo;
                    }
                    else
                        if (aLevel == Level.Warn.GetHashCode())
                        {
                            Text = lWarn;
                        }
                        else
                            if (aLevel == Level.Debg.GetHashCode())
                            {
                                Text = lDebg;
                            }
                }
            }

            return Text;
        }

        public void Log(int aLevel, string aMsg)
        {
            Log("", aLevel, aMsg);
        }
        public void Log(int aLevel, string aModule, string aMsg)
        {
            string lMsgWithModule = "(" + aModule + ") " + aMsg;

            Log("", aLevel, lMsgWithModule);
        }

        public void Log(string aThread, int aLevel, string aMsg)
        {
            // Example: threshold 2 passes EROR and INFO. A written line holds the time in
            // LogDateFormat, the tag such as (Info), an optional [thread] tag, then the text.
            if (aLevel <= LogLevel)
            {
                string lTime = DateTime.Now.ToString(LogDateFormat);
                string lLevel = LevelText(aLevel);
                string lLevelStr = "(" + lLevel + ")";
                string lThread = "[" + aThread + "]";

                if (LogConsole)
                {
                    if (aThread != "")
                    {
                        System.Console.WriteLine(lTime + " " + lLevelStr + " " + lThread + " " + aMsg);
                    }
                    else
                    {
                        System.Console.WriteLine(lTime + " " + lLevelStr + " " + aMsg);
                    }
                }

                if (LogStream != null)
                {
                    if (aThread != "")
                    {
                        string lLogMsg = lTime + " " + lLevelStr + " " + lThread + " " + aMsg;

                        byte[] lBytes = ToByteArray(lLogMsg);
                        LogStream.Write(lBytes, 0, lBytes.Length);
                        // Flushed after every line so the file is complete even if the process
                        // stops without Close.
                        LogStream.Flush();
                    }
                    else
                    {
                        string lLogMsg = lTime + " " + lLevelStr + " " + aMsg;

                        byte[] lBytes = ToByteArray(lLogMsg);
                        LogStream.Write(lBytes, 0, lBytes.Length);
                        LogStream.Flush();
                    }
                }
            }
        }

        public byte[] ToByteArray(string aString)
        {
            // One extra byte holds the line feed (10), so each entry ends with LF only, not CR LF.
            byte[] aByte = new byte[System.Text.Encoding.UTF8.GetByteCount(aString) + 1];
            System.Text.Encoding.UTF8.GetBytes(aString, 0, aString.Length, aByte, 0);

            aByte[aByte.Length - 1] = 10;

            return aByte;
        }

        public void Log(Exception aEx)
        {
            Log("", "", aEx);
        }
        public void Log(String aModule, Exception aEx)
        {
            Log("", aModule, aEx);
        }

        /// <summary>
        /// Message, source with target method, and stack trace go out as separate EROR entries,
        /// each split on line breaks so every line gets its own timestamp.
        /// </summary>
        public void Log(String aThread, String aModule, Exception aEx)
        {
            PerLine(aThread, aModule, aEx.Message);
            PerLine(aThread, aModule, aEx.Source + ", " + aEx.TargetSite);
            PerLine(aThread, aModule, aEx.StackTrace);
        }

        public void PerLine(String aThread, String aModule, String aMsg)
        {
            foreach (String Line in aMsg.Split('\n'))
            {
                if (aModule.Equals(""))
                {
                    Log(aThread, Logger.EROR, Line);
                }
                else
                {
                    Log(aThread, Logger.EROR, "(" + aModule + ") " + Line);
                }
            }
        }

        /// <summary>
        /// Closes the stream shared by all instances; a later Init opens a new file.
        /// </summary>
        public void Close()
        {
            if (LogStream != null)
            {
                LogStream.Close();
                LogStream = null;
            }
        }
    }
}
