/*
 * Declares an empty class whose constructor does nothing and which holds no state.
 */
namespace LormeMex.Public.AsyncTask
{
	using System.Runtime.Remoting;
	using System.Runtime.Remoting.Channels;
	using System.Runtime.Remoting.Lifetime;
	using System.Runtime.Remoting.Messaging;

	public class AsyncExecuteSqlTask
	{ 
		public  AsyncExecuteSqlTask()
		{

		}
	}
}
