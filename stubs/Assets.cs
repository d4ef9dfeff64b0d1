// Stand-ins for the car controller and road assets and for the ad networks: only the members these
// scripts use. No car is driven and no ad is shown.
using System.Runtime.CompilerServices;
using UnityEngine;

namespace EasyRoads3Dv3 { }

public class RCCCarControllerV2 : MonoBehaviour { }

public class RCCAICarController : MonoBehaviour { }

public class RCCUIController : MonoBehaviour
{
	public bool pressing;
}

public class AdsManager
{
	public static readonly AdsManager Instance = new AdsManager ();

	public void ShowInterstitial () => Show ();
	public void DestroyNativeLargeTopRight () => Show ();
	public void ShownativeaddsmallTopCentre () => Show ();
	public void DestroyNativeLargeTopLeft () => Show ();
	public void DestroyNativeSmallTopCentre () => Show ();
	public void ShowHeyzappUnityAndAdmob () => Show ();
	public void ShowUnityAddAndAdmob () => Show ();

	void Show ([CallerMemberName] string name = null) => Time.Log ("ad: " + name);
}
