/*
 * Mutable reference box for a count, so dictionary entries can be incremented in place.
 */
namespace ImageClock
{
    class IntContainer
    {
        public IntContainer( int value )
        {
            m_value = value;
        }

        public int m_value;
    }
}
