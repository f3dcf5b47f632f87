/*
 * Reads and writes one motor's captured step position over a serial port, using the Capture_SPos
 * command through the closed-loop base command. read stores the integer reply only when execution
 * succeeds, and write sends the current CaptureValue as packet data.
 */
namespace Command.CaptureCommandsImpl
{
  using Command.BaseCommands;
  using Command.Constants;
  using Command.Interface;

  // <summary>
  // Capture SPos Command ( Capture the step position in the encoder ) In Encoder closed loop mode
  // </summary>
  public class CaptureSPosCommandImpl : ClosedLoopSoftwareCommand, ICaptureCommand, ICommand
  {
    /// <summary>
    /// Holds the last successfully read value, or the value to send on the next write.
    /// </summary>
    private int captureValue;

    public CaptureSPosCommandImpl(int motorAddress)
      : base(motorAddress)
    {
    }

    public int CaptureValue
    {
      get
      {
        return this.captureValue;
      }

      set
      {
        this.captureValue = value;
      }
    }

    public override bool read(ISerialPortSetting serialPortSettings)
    {
      this.newCommunikation();
      dataPacket.setCommand(IntToCharByteArray.StringToCharByteArray(CaptureCommand.Capture_SPos));
      bool isSuccessfulRead = this.Execute(serialPortSettings.GetSerialPort());
      if (isSuccessfulRead)
      {
        // After a failed read the previous value stays, so callers must check the returned flag.
        this.captureValue = this.GetResponseInt();
      }
      return isSuccessfulRead;
    }

    public override bool write(ISerialPortSetting serialPortSettings)
    {
      // The data is filled before the command is set, using the same command string as read.
      dataPacket.Data = IntToCharByteArray.Int32ToCharByteArray(this.CaptureValue);
      dataPacket.setCommand(IntToCharByteArray.StringToCharByteArray(CaptureCommand.Capture_SPos));
      return this.Execute(serialPortSettings.GetSerialPort());
    }
  }
}
