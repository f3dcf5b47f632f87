/*
 * Holds the command code string sent for the capture command.
 */
namespace Command.Constants
{
  public static class CaptureCommand
  {
    public const string Capture_SPos = "CS";
  }
}
