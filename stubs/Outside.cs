// Stand-ins for outside code that no registry serves: the vehicle physics asset's camera, and the
// Curvy and test-runner types that src/ declares against (declarations only; nothing calls them).
using UnityEngine;

namespace EVP
{
	/// <summary>The vehicle camera: each change moves it to its next view, wrapping round.</summary>
	public class VehicleCameraController : MonoBehaviour
	{
		public Transform[] views;
		public int currentView;

		public void ChangeCameraView ()
		{
			currentView = (currentView + 1) % views.Length;
			transform.position = views [currentView].position;
		}
	}
}

namespace FluffyUnderware.Curvy
{
	public interface ICurvyMetadata
	{
	}
}

namespace FluffyUnderware.Curvy.Generator
{
	public class CGData
	{
	}

	public class CGModule : MonoBehaviour
	{
	}

	public class CGModuleInputSlot
	{
	}

	public class CGModuleOutputSlot
	{
	}

	public class CGDataRequestParameter
	{
	}
}

namespace FluffyUnderware.Curvy.Utils
{
	public static class Placeholder
	{
	}
}

namespace FluffyUnderware.DevTools.Extensions
{
	public static class Placeholder
	{
	}
}

namespace UnityEngine.PlaymodeTestsRunner
{
	public class TestResult
	{
	}
}
