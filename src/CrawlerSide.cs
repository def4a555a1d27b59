/*
 * Enumerates four sides, top, bottom, left and right, in capitals.
 */
namespace MarioSprint0
{
    public enum CrawlerSide
    {
        TOP,
        BOTTOM,
        LEFT,
        RIGHT
    }
}
