using System;
using System.IO.Ports;

namespace QuickSms
{
    /// <summary>
    /// A mobile phone that answers AT commands on an open serial port.
    /// </summary>
    public class Modem
    {
        public SerialPort ComPort;
        public string Name;

        private const int CommandTimeout = 1000;
        private const int SendTimeout = 20000;
        private const char CtrlZ = (char)26;

        public Modem(SerialPort aPort)
        {
            ComPort = aPort;
            Name = "Mobile phone";
        }

        /// <summary>
        /// True when the phone answers AT; Name then takes the model that it reports.
        /// </summary>
        public bool Identify()
        {
            if (!Answers())
            {
                return false;
            }

            string lLog = "";
            // The model is the reply line that is neither the echoed command nor the final OK.
            foreach (string lLine in Command("AT+CGMM", ref lLog).Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (lLine.Trim() != "AT+CGMM" && lLine.Trim() != "OK" && lLine.Trim() != "ERROR")
                {
                    Name = lLine.Trim();
                    break;
                }
            }

            return true;
        }

        public bool Answers()
        {
            string lLog = "";
            try
            {
                return Command("AT", ref lLog).Contains("OK");
            }
            catch (Exception)
            {
                // The port went away with the phone
                return false;
            }
        }

        /// <summary>
        /// Sends one SMS in text mode and returns "OK" when the phone confirms it, else "Fail".
        /// The exchange with the phone is appended to aLog.
        /// </summary>
        public string SendSms(string aMobileNo, string aText, ref string aLog)
        {
            try
            {
                ComPort.DiscardInBuffer();
                if (!Command("AT+CMGF=1", ref aLog).Contains("OK"))
                {
                    return "Fail";
                }
                if (!Send("AT+CMGS=\"" + aMobileNo + "\"\r", CommandTimeout, ref aLog, "> ", "ERROR").Contains("> "))
                {
                    return "Fail";
                }

                string lReply = Send(aText + CtrlZ, SendTimeout, ref aLog, "OK\r\n", "ERROR");
                return (lReply.Contains("+CMGS") && lReply.Contains("OK\r\n")) ? "OK" : "Fail";
            }
            catch (Exception Ex)
            {
                aLog += Ex.Message + "\r\n";
                return "Fail";
            }
        }

        public void Close()
        {
            try
            {
                ComPort.Close();
            }
            catch (Exception)
            {
                // Already gone with the phone
            }
        }

        private string Command(string aCommand, ref string aLog)
        {
            return Send(aCommand + "\r", CommandTimeout, ref aLog, "OK\r\n", "ERROR");
        }

        /// <summary>
        /// Writes aText and reads the reply until it holds one of aEnds or aTimeout ms have passed.
        /// </summary>
        private string Send(string aText, int aTimeout, ref string aLog, params string[] aEnds)
        {
            ComPort.Write(aText);
            aLog += aText.Replace(CtrlZ, '\n');

            string lReply = "";
            DateTime lUntil = DateTime.Now.AddMilliseconds(aTimeout);
            while (DateTime.Now < lUntil && !Array.Exists(aEnds, lEnd => lReply.Contains(lEnd)))
            {
                try
                {
                    lReply += (char)ComPort.ReadByte();
                }
                catch (TimeoutException)
                {
                }
            }

            aLog += lReply;
            return lReply;
        }
    }
}
