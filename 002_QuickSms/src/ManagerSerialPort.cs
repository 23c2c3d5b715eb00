using System;
using System.IO.Ports;

namespace QuickSms
{
    /// <summary>
    /// Finds the mobile phone among the serial ports.
    /// </summary>
    public static class ManagerSerialPort
    {
        /// <summary>
        /// Returns a Modem on the first port that answers AT with OK, or null when none does.
        /// </summary>
        public static Modem GetMobilePhone()
        {
            foreach (string lPortName in SerialPort.GetPortNames())
            {
                SerialPort lPort = new SerialPort(lPortName, 115200);
                lPort.ReadTimeout = 200;
                lPort.WriteTimeout = 1000;

                try
                {
                    lPort.Open();
                    Modem lModem = new Modem(lPort);
                    if (lModem.Identify())
                    {
                        return lModem;
                    }
                }
                catch (Exception)
                {
                    // In use, gone, or not a serial device: try the next port
                }

                if (lPort.IsOpen)
                {
                    lPort.Close();
                }
            }

            return null;
        }

        /// <summary>
        /// Keeps aCurrent while it still answers, else closes it and looks for a phone again.
        /// </summary>
        public static Modem MobilePhonePlug(Modem aCurrent)
        {
            if (aCurrent != null)
            {
                if (aCurrent.Answers())
                {
                    return aCurrent;
                }

                aCurrent.Close();
            }

            return GetMobilePhone();
        }
    }
}
