/*
 * An empty placeholder: Remember has no body and does nothing.
 */
namespace Birthday
{
    class ToDo
    {
        public void Remember()
        {
        }
    }
}
