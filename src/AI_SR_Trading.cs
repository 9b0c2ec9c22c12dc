/*
 * Declares an empty public class with no fields, methods or state.
 */
namespace DrareMex
{
    public class AI_SR_Trading
    {
    }
}
