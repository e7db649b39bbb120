// Stand-in for the ad network's answer to a video shown.
namespace UnityEngine.Advertisements
{
	public enum ShowResult
	{
		Failed,
		Skipped,
		Finished
	}
}
