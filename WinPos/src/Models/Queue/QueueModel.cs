/*
 * Declares QueueModel, an empty class that carries no data.
 */
namespace WinPos.Models.Queue
{
    public class QueueModel
    {
    }
}
