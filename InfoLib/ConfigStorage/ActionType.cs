/*
 * Numeric codes 1 to 13 for scenario action kinds; StorageParser gives XML tokens to all but
 * DrawPoint and None.
 */
namespace InfoLib.ConfigStorage
{
    public enum ActionType
    {
        ShowImage = 1,
        HideImage = 2,
        RotateImageLeft = 3,
        RotateImageRight = 4,
        RotateImageUp = 5,
        RotateImageDown = 6,
        Delay = 7,
        Goto = 8,
        EnableSound = 9,
        DisableSound = 10,
        ToggleSound = 11,
        DrawPoint = 12,
        None = 13
    }
}
