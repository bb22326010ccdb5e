/*
 * Declares an empty class with no members, so it holds no state or behaviour.
 */
namespace MivaLio
{
    public class CustomStringLocalizer
    {
    }
}
