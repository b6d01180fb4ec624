// Stands in for CaptureDevice (a Windows webcam helper). This host has no capture device: GetDevices finds none
// and says so, so no instance is ever handed out.
using System;
using System.Drawing;
using System.Windows.Forms;

public class CaptureDevice
{
    CaptureDevice()
    {
    }

    public static CaptureDevice[] GetDevices()
    {
        Console.WriteLine("CaptureDevice: no devices found");
        return new CaptureDevice[0];
    }

    public void Attach(Control control)
    {
        throw new InvalidOperationException("No capture device.");
    }

    public Image Capture()
    {
        throw new InvalidOperationException("No capture device.");
    }

    public void Detach()
    {
    }
}
