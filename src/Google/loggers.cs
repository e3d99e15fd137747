namespace Google {
	public class GADebugLogger : IGALogger
	{
		private string _pathToLogFile;

		public GADebugLogger ()
		{
		}
	
		public void log(string data)
		{
		}
	
		public void logStartRequest(string url)
		{
		}
	
		public void logSuccessfulRequest(string url)
		{
		}
	
		public void logFailedRequest(string url, string error)
		{
		}
	}
	
	/// <summary>
	/// Every IGALogger method here has an empty body, so this logger drops all calls.
	/// </summary>
	public class GAEmptyLogger : IGALogger
	{
		public GAEmptyLogger ()
		{
		}
		
		public void log(string data)
		{
		}
		
		public void logStartRequest(string url)
		{
		}
		
		public void logSuccessfulRequest(string url)
		{
		}
		
		public void logFailedRequest(string url, string error)
		{
		}
	}
}
