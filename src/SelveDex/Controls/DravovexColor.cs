/*
 * Four named colour choices for controls: White, Blue, Red and Grey.
 */
namespace SelveDex.Controls
{
    public enum DravovexColor
    {
        White,
        Blue,
        Red,
        Grey
    }
}
