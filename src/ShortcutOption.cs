/*
 * Names shortcut placements; All's value 3 equals Menu (1) plus Desktop (2).
 */
namespace Squirrel
{
    public enum ShortcutOption
    {
        None = 0,
        Menu = 1,
        Desktop = 2,
        All = 3,
    }
}
