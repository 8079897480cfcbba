/*
 * Five load stages in order; the default zero value is Uninitialized.
 */
namespace SeldaFen
{
    public enum ReadyState
    {
        Uninitialized,
        Loading,
        Loaded,
        Interactive,
        Complete
    }
}
