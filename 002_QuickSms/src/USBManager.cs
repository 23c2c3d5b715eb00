/*
 * Turns window messages into two events: the owning form passes each message from its own WndProc
 * to WndProc here, which ignores everything but device-change messages and raises DeviceArrived or
 * DeviceRemoved according to the event code carried in WParam.
 */
using System;
using System.Windows.Forms;

namespace QuickSms
{
    public delegate void DriveDetectorEventHandler(object sender);

    /// <summary>
    /// Raises DeviceArrived and DeviceRemoved from the WM_DEVICECHANGE messages that its form
    /// hands on from WndProc.
    /// </summary>
    public class USBManager
    {
        private const int WM_DEVICECHANGE = 0x0219;
        private const int DBT_DEVICEARRIVAL = 0x8000;
        private const int DBT_DEVICEREMOVECOMPLETE = 0x8004;

        public event DriveDetectorEventHandler DeviceArrived;
        public event DriveDetectorEventHandler DeviceRemoved;

        public void WndProc(ref Message m)
        {
            if (m.Msg == WM_DEVICECHANGE)
            {
                // Any other code in WParam raises nothing, and an event with no subscriber is
                // skipped, since calling a null delegate would throw.
                int lEvent = m.WParam.ToInt32();

                if (lEvent == DBT_DEVICEARRIVAL && DeviceArrived != null)
                {
                    DeviceArrived(this);
                }
                else if (lEvent == DBT_DEVICEREMOVECOMPLETE && DeviceRemoved != null)
                {
                    DeviceRemoved(this);
                }
            }
        }
    }
}
