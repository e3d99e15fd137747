using System.Collections.Generic;

namespace M4u
{
	/// Holds the handlers waiting for the end of a type-0 (purchase) transaction.
	public class DataPackageTransactionManager
	{
		public static DataPackageTransactionManager instance = new DataPackageTransactionManager();

		public List<EventDelegate> OnTransactionType0Done = new List<EventDelegate>();

		public static class OnTransactionType0DoneHandler
		{
			/// The action as a handler that runs it once.
			public static EventDelegate.Callback DoOnce(System.Action action)
			{
				bool done = false;
				return delegate
				{
					if (done)
						return;
					done = true;
					action();
				};
			}
		}
	}
}
