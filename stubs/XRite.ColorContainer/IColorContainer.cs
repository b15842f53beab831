// Stand-in for X-Rite's XRite.ColorContainer interface (outside code): the member the project's files call.
namespace XRite.ColorContainer
{
    public interface IColorContainer
    {
        string GetColorName();
    }
}
