/*
 * Declares a Tpp class whose constructor does nothing.
 */
namespace Weldaro
{
    public class Tpp
    {
        public Tpp()
        {

        }
    }
}
