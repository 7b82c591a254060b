/*
 * Declares a callback type that reports progress as completed items out of a total.
 */
namespace IxnoTec
{
    public delegate void Progress (int done, int total);
}
