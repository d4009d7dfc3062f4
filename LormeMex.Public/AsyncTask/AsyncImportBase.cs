/*
 * Declares an import task base class that has only an empty constructor.
 */
namespace LormeMex.Public.AsyncTask
{
    public class AsyncImportBase
    {
        public AsyncImportBase()
        {
        }
    }
}
