/*
 * Base for addressed motor commands over a serial port: a subclass fills dataPacket, then Execute
 * sends one line and keeps the single reply line for GetResponseInt to parse.
 */
namespace Command.BaseCommands
{
  using System;
  using System.IO.Ports;
  using Command.Interface;

  public abstract class ClosedLoopSoftwareCommand(int motorAddress)
  {
    protected DataPacket dataPacket = new DataPacket();
    private string response;

    public abstract bool read(ISerialPortSetting serialPortSettings);

    public abstract bool write(ISerialPortSetting serialPortSettings);

    /// <summary>
    /// Starts a new exchange with an empty command and data.
    /// </summary>
    protected void newCommunikation() => this.dataPacket = new DataPacket();

    protected bool Execute(SerialPort serialPort)
    {
      // With address 3, command "CS" and data "42", this sends "#3CS42".
      serialPort.WriteLine("#" + motorAddress + new string(this.dataPacket.Command) + new string(this.dataPacket.Data));
      try
      {
        // Kept only on success, so after a timeout the earlier reply remains.
        this.response = serialPort.ReadLine();
        return true;
      }
      catch (TimeoutException)
      {
        return false;
      }
    }

    /// <summary>
    /// Throws if no reply was read or it is not an integer.
    /// </summary>
    protected int GetResponseInt() => int.Parse(this.response);
  }

  public class DataPacket
  {
    public char[] Command { get; set; } = [];

    public char[] Data { get; set; } = [];

    public void setCommand(char[] command) => this.Command = command;
  }

  public static class IntToCharByteArray
  {
    public static char[] StringToCharByteArray(string text) => text.ToCharArray();

    public static char[] Int32ToCharByteArray(int value) => value.ToString().ToCharArray();
  }
}
