/*
 * Declares two empty marker interfaces and a provider of the serial port.
 */
namespace Command.Interface
{
  using System.IO.Ports;

  public interface ICommand
  {
  }

  public interface ICaptureCommand
  {
  }

  public interface ISerialPortSetting
  {
    SerialPort GetSerialPort();
  }
}
