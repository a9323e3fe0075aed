// Stand-in for the PlayHaven ad plug-in: the manager and the scene's content requester log what
// reaches them. No ad service is reached.
using UnityEngine;

namespace PlayHaven
{
	public class PlayHavenManager
	{
		static PlayHavenManager manager = new PlayHavenManager();

		public static PlayHavenManager instance {
			get { return manager; }
		}

		public void OpenNotification()
		{
			Debug.Log("PlayHaven OpenNotification");
		}
	}

	public class PlayHavenContentRequester : MonoBehaviour
	{
		void RequestPlayHavenContent()
		{
			Debug.Log("PlayHaven RequestPlayHavenContent");
		}
	}
}
