// Plain stand-in for X-Rite's Capricorn instrument driver commands and error handling (outside code, a device):
// constructors IntelliTraxEditorMain calls.
namespace ATSIICore.Driver.Commands
{
    public interface ICapricornCommandFactory
    {
    }

    public class CapricornCommandFactory : ICapricornCommandFactory
    {
    }

    public interface ICommandEncoderFactory
    {
    }

    public class CommandEncoderFactory : ICommandEncoderFactory
    {
    }
}

namespace ATSIICore.Errors
{
    public interface IErrorBroadcaster
    {
    }

    public interface IUserErrorAdder
    {
    }

    public interface IErrorChecker
    {
    }

    public class ReceiverUserError : IErrorBroadcaster, IUserErrorAdder
    {
    }

    public class SimpleResultErrorChecker : IErrorChecker
    {
    }
}
