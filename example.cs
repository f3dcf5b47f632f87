/*
 * Opens a serial device at a fixed path, writes a capture value to the motor address given by the
 * first argument, then reads it back and prints the results.
 */
#:project src
using System.IO.Ports;
using Command.CaptureCommandsImpl;
using Command.Interface;

// ReadLine gives up after 1000 ms, which Execute reports as false.
var port = new Port { ReadTimeout = 1000 };
port.Open();
var command = new CaptureSPosCommandImpl(int.Parse(args[0])) { CaptureValue = int.Parse(args[1]) };
bool written = command.write(port);
// Cleared so the printed value is not just the one written.
command.CaptureValue = 0;
bool read = command.read(port);
Console.WriteLine($"{written} {read} {command.CaptureValue}");

class Port() : SerialPort("/tmp/ttyMotor"), ISerialPortSetting
{
  public SerialPort GetSerialPort() => this;
}
