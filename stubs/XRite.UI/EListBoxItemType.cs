// Stand-in for X-Rite's XRite.UI.Enums list box item kinds (outside code): the names the project's files use.
namespace XRite.UI.Enums
{
    public enum EListBoxItemType
    {
        Regular,
        Standard,
        IconList,
        NCC_List
    }
}
