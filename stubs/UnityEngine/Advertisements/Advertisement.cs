// Stand-in for the rewarded-video ad network: it plays nothing and reports the video watched to the end.
using System;

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static void Show (string placementId, Action<ShowResult> resultCallback)
		{
			resultCallback (ShowResult.Finished);
		}
	}
}
