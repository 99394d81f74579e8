/*
 * Drives TouchControls frame by frame as the engine would. The constructor builds the pointer,
 * player and label, resets the static input, timing and pause values and sends Start, and Frame
 * sets the mouse position before sending Update. xUnit builds a new instance for each test, so the
 * objects are fresh per test, while the static values are reset here.
 */
using UnityEngine;
using Xunit;

public class PlayTests {

	GameObject pointer = new GameObject("Pointer");
	AudioClip swing = new AudioClip { length = 0.2f };
	GameObject player = new GameObject("Player");
	UILabel label = new GameObject("Label").AddComponent<UILabel>();

	// The swipe's objects as a scene holds them, sent Start; the mouse is present and nothing is touched.
	public PlayTests() {
		Camera.main = new GameObject("Main Camera").AddComponent<Camera>();
		Camera.main.transform.localPosition = new Vector3(0, 0, -10);
		pointer.AddComponent<LineRenderer>();
		pointer.AddComponent<BoxCollider>();
		player.AddComponent<AudioSource>();
		TouchControls controls = player.AddComponent<TouchControls>();
		controls.pointer = pointer;
		controls.swingSfx = swing;
		controls.pointsLabel = label;
		LanguageDataConnector.pause = false;
		Application.isWebPlayer = false;
		Input.touches = new Touch[0];
		Input.mousePresent = true;
		// At 0.25 s a frame, two frames add up to the 0.5 s after which the trail is cleared.
		Time.deltaTime = 0.25f;
		player.SendMessage("Start");
	}

	/// <summary>
	/// Touches and mousePresent stay as the test last set them; only the position changes.
	/// </summary>
	void Frame(float x, float y) {
		Input.mousePosition = new Vector3(x, y, 0);
		player.SendMessage("Update");
	}

	LineRenderer Trail { get { return pointer.GetComponent<LineRenderer>(); } }

	[Fact]
	public void SwipeMovesThePointerPlaysTheSwingAndShowsThePoints() {
		TouchControls.points = 7;
		Frame(1280, 720);

		Vector3 position = pointer.transform.localPosition;
		// These values match a depth of 10 from the camera at z -10. There halfHeight is 10·tan
		// 30°, about 5.77, so x = (1280−640)/360·5.77 ≈ 10.26, y = 5.77 and z = 0.
		Assert.Equal(10.26f, position.x, 0.01f);
		Assert.Equal(5.77f, position.y, 0.01f);
		Assert.Equal(0f, position.z, 0.01f);
		Assert.True(pointer.GetComponent<BoxCollider>().enabled);
		Assert.Single(Trail.positions);
		Assert.Equal(new[] { swing }, player.GetComponent<AudioSource>().played);
		Assert.Equal("Points: 7", label.text);
		Assert.Equal(7, LanguageDataConnector.actualScore);
	}

	[Fact]
	public void SwipeRules() {
		TouchControls.points = 5;
		pointer.GetComponent<BoxCollider>().enabled = true;
		// Start is sent a second time to show that it resets the points and the collider by
		// itself.
		player.SendMessage("Start");
		Assert.Equal(0, TouchControls.points);
		Assert.False(pointer.GetComponent<BoxCollider>().enabled);

		// The trail's colours carry the alpha, which fades by deltaTime once input stops.
		Frame(640, 360);
		Assert.Equal(new Color(1, 1, 0, 1), Trail.startColor);
		Assert.Equal(new Color(1, 0, 0, 1), Trail.endColor);
		Input.mousePresent = false;
		Frame(640, 360);
		// After one frame with no input, the alpha is 1 − 0.25 = 0.75.
		Assert.Equal(0.75f, Trail.startColor.a);
		Assert.Equal(0.75f, Trail.endColor.a);

		// Every 0.5 s of frames the trail is cleared.
		Assert.Empty(Trail.positions);

		// While paused the mouse does not move the pointer.
		Input.mousePresent = true;
		LanguageDataConnector.pause = true;
		Frame(0, 0);
		// x stays at 0, where the screen centre 640,360 put it.
		Assert.Equal(0f, pointer.transform.localPosition.x, 0.01f);

		// A touch that begins moves the pointer; one that ends turns its collider off.
		Input.mousePresent = false;
		Input.touches = new[] { new Touch { phase = TouchPhase.Began } };
		Frame(1280, 360);
		Assert.Equal(10.26f, pointer.transform.localPosition.x, 0.01f);
		Assert.True(pointer.GetComponent<BoxCollider>().enabled);
		Input.touches = new[] { new Touch { phase = TouchPhase.Ended } };
		Frame(0, 0);
		// An ended touch leaves the pointer where the began touch put it.
		Assert.Equal(10.26f, pointer.transform.localPosition.x, 0.01f);
		Assert.False(pointer.GetComponent<BoxCollider>().enabled);
	}

	[Fact]
	public void CompletedFollowsLastStars() {
		GameObject data = new GameObject("Data");
		data.AddComponent<LanguageDataConnector>();
		LanguageDataConnector.lastStars = 2;
		data.SendMessage("Update");
		Assert.True(LanguageDataConnector.completed);
		LanguageDataConnector.lastStars = 0;
		data.SendMessage("Update");
		Assert.False(LanguageDataConnector.completed);
	}
}
