/*
 * Two interchangeable IGALogger implementations: GADebugLogger writes each message and request
 * event as a line of text to a file under persistent data, while GAEmptyLogger discards every
 * call, so whoever holds the logger decides between output and silence.
 */
namespace Google {
	public class GADebugLogger : IGALogger
	{
		private string _pathToLogFile;

		/// <summary>
		/// Logs to the file GALog.txt in the game's data folder.
		/// </summary>
		public GADebugLogger ()
		{
			_pathToLogFile = System.IO.Path.Combine(UnityEngine.Application.persistentDataPath, "GALog.txt");
		}
	
		public void log(string data)
		{
			// AppendAllText creates the file on first use and reopens it on each call; the added
			// newline keeps one entry a line.
			System.IO.File.AppendAllText(_pathToLogFile, data + "\n");
		}
	
		public void logStartRequest(string url)
		{
			log("Start request: " + url);
		}
	
		public void logSuccessfulRequest(string url)
		{
			log("Request succeeded: " + url);
		}
	
		public void logFailedRequest(string url, string error)
		{
			log("Request failed: " + url + " " + error);
		}
	}
	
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
