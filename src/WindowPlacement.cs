/// <summary>
/// Window placement within the screen
/// </summary>
internal enum WindowPlacement
{
    LeftHalf,
    RightHalf,
    TopHalf,
    BottomHalf,
    FullScreen,
}
