/*
 * Builds the example's object tree in code. Node, Add and Plane are the building blocks: each
 * makes a GameObject under a parent at a local position, and Plane adds an FUIPlane showing the
 * atlas's one sprite at a given size. Build makes the atlas first, then the game logic with the
 * lifter, the texts and the settings panel, then the scale, the shadow and the UI root with its
 * camera and button. Pointer writes the pointer into Input and runs one frame.
 */
using UnityEngine;

/// <summary>
/// The game's scene, built in code as the engine would load it, on a 640 x 960 screen whose pixels
/// are world units, (0, 0) at its centre. Every sprite is a blank placeholder on one atlas.
/// </summary>
public class CExampleScene
{
	// Where the settings button lies on the screen, in pixels.
	public static readonly Vector3 _SettingsButtonOnScreen = new Vector3(580f, 900f);

	public CGameLogic _GameLogic;
	public FUIButton _SettingsButton;
	public CScale _Scale;
	public CGuyShadow _Shadow;

	/// <summary>
	/// Each Plane call stores this reference in its plane, so Build sets it before its first Plane
	/// call.
	/// </summary>
	static FUIAtlas _Atlas;

	public static CExampleScene Build()
	{
		// With the camera's orthographicSize of 480 below, this gives one world unit per pixel: a
		// view 960 units high and 2 x 480 x 640 / 960 = 640 wide.
		Screen.width = 640;
		Screen.height = 960;

		_Atlas = Add<FUIAtlas>("Atlas", null);
		_Atlas._TextureWidth = _Atlas._TextureHeight = 4;
		// The atlas finds sprites by this GUID, which must match the one Plane sets.
		_Atlas._Sprites.Add(new CSpriteInfo { _GUID = "blank", _Dimensions = new Vector2(4f, 4f) });

		var scene = new CExampleScene();
		scene._GameLogic = Add<CGameLogic>("GameLogic", null);
		scene._GameLogic._Guy = BuildGuy();
		scene._GameLogic._LogoText = Plane("LogoText", null, 0f, 300f, 400f, 80f);
		scene._GameLogic._TapToPlay = Plane("TapToPlay", null, 0f, -400f, 300f, 40f);
		scene._GameLogic._Settings = BuildSettings(scene._GameLogic);
		scene._Scale = BuildScale();

		// The shadow sits at the scene's root, not under the lifter, so his transforms do not
		// carry it.
		scene._Shadow = Plane("Shadow", null, 8f, -245f, 80f, 10f).gameObject.AddComponent<CGuyShadow>();
		scene._Shadow._GameLogic = scene._GameLogic;

		var root = Add<FUIRoot>("Root", null);
		root._Camera = Add<Camera>("Camera", root.transform);
		root._Camera.orthographicSize = 480f;
		root._Camera.transform.position = new Vector3(0f, 0f, -10f);

		scene._SettingsButton = Add<FUIButton>("SettingsButton", root.transform);
		// The trace for the pointer: (580, 900) on 640 x 960 is viewport (0.90625, 0.9375), which
		// gives world x = 0.8125 x 320 = 260 and y = 0.875 x 480 = 420, the button's position.
		scene._SettingsButton.transform.position = new Vector3(260f, 420f);
		// The collider sits on the button's own object, because FUIRoot looks up the widget with
		// GetComponent on the collider it hits.
		scene._SettingsButton.gameObject.AddComponent<BoxCollider2D>().size = new Vector2(60f, 60f);
		scene._SettingsButton._Sprite = Plane("SettingsIcon", scene._SettingsButton.transform, 0f, 0f, 60f, 60f);
		// SendMessage finds the method by its name at send time, so renaming CGameLogic.OnSettings
		// breaks this link without a compile error.
		scene._SettingsButton._OnClick = new FUIEventHandler { _Target = scene._GameLogic.gameObject, _Method = "OnSettings" };
		return scene;
	}

	/// <summary>
	/// Sets the pointer as the device would report it, and runs a frame.
	/// </summary>
	public static void Pointer(Vector3 screenPosition, bool held)
	{
		// Both values are set before the frame runs, so that frame reads the new pointer and
		// button.
		Input.mousePosition = screenPosition;
		Input.mouseButtonHeld = held;
		FrameDriver.Run();
	}

	static CGuy BuildGuy()
	{
		var guy = Add<CGuy>("Guy", null);
		guy._BodyPositionRotationRange = 20f;
		guy._BodyRotationRange = 25f;
		guy._BobAmount = new Vector2(0f, 6f);
		guy._AngleRatio = 90f;
		guy._BodyDropAmount = 10f;
		guy._ArmDropAmount = 12f;
		guy._LegLiftRatio = Rising();
		guy._LegLiftRotationRadius = 6f;
		guy._LegLiftRotationPeriod = 0.5f;
		guy._ArmDropRatio = Rising();
		guy._BodyDropImpulse = new CAnimatedImpulse { _Curve = Bump(), _Duration = 0.5f };
		guy._ArmLeftDropImpulse = MultiImpulse();
		guy._ArmRightDropImpulse = MultiImpulse();
		guy._BarbellLeftPopImpulse = MultiImpulse();
		guy._BarbellRightPopImpulse = MultiImpulse();

		guy._BodyPivot = Node("BodyPivot", guy.transform, 0f, -200f);
		guy._Body = Plane("Body", guy._BodyPivot, 0f, 120f, 60f, 100f).transform;
		guy._Face = BuildFace(guy._Body);

		// Each hand ends at body-local (±55, 105). The bent joints give CSimplestIK.Init a
		// non-zero side: for the left arm, reach (-20, 75) and upper (-20, 35) give -20 x 35 - 75
		// x -20 = 800.
		Transform handLeft = Limb("ArmLeft", guy._Body, -35f, 30f, -20f, 35f, 0f, 40f);
		Transform handRight = Limb("ArmRight", guy._Body, 35f, 30f, 20f, 35f, 0f, 40f);
		Transform ankleLeft = Limb("LegLeft", guy._Body, -20f, -50f, -5f, -55f, 5f, -55f);
		Transform ankleRight = Limb("LegRight", guy._Body, 20f, -50f, 5f, -55f, -5f, -55f);
		guy._LeftGrip = Node("LeftGrip", handLeft, 0f, 0f);
		guy._RightGrip = Node("RightGrip", handRight, 0f, 0f);
		guy._ShoulderLeftIK = IK(guy.transform, handLeft);
		guy._ShoulderRightIK = IK(guy.transform, handRight);
		guy._HipLeftIK = IK(guy.transform, ankleLeft);
		guy._HipRightIK = IK(guy.transform, ankleRight);
		guy._AnkleLeftLift = Node("AnkleLeftLift", guy.transform, -25f, -215f);
		guy._AnkleRightLift = Node("AnkleRightLift", guy.transform, 25f, -215f);
		guy._ArmLeftLookAt = new CBoneLookAt { _Bone = handLeft, _Target = handRight };
		guy._ArmRightLookAt = new CBoneLookAt { _Bone = handRight, _Target = handLeft };
		guy._AnkleLeftLookAt = new CBoneLookAt { _Bone = ankleLeft, _Target = ankleRight };
		guy._AnkleRightLookAt = new CBoneLookAt { _Bone = ankleRight, _Target = ankleLeft };

		// The fall poses turn the whole lifter over, about his feet, to the side he falls to.
		guy._FallLeftPose = new CGuyPose { _Bones = new[] { guy._BodyPivot }, _Angles = new[] { 80f }, _Duration = 0.5f };
		// -80 degrees is clockwise, so it swings the body's centre, 120 above the pivot, to about
		// (118, 21) from it, on the right. The +80 above mirrors this to the left.
		guy._FallRightPose = new CGuyPose { _Bones = new[] { guy._BodyPivot }, _Angles = new[] { -80f }, _Duration = 0.5f };

		guy._Barbell = Add<CBarbell>("Barbell", null);
		guy._Barbell._MinSize = 30f;
		guy._Barbell._MaxSize = 70f;
		guy._Barbell._BricksForMaxSize = 10;
		Plane("Bar", guy._Barbell.transform, 5f, 0f, 300f, 8f);
		// The weights lie 300 apart, the bar's width. They are the same two planes on both the
		// barbell and the lifter.
		guy._Barbell._LeftWeight = guy._BarbellWeightLeft = Plane("LeftWeight", guy._Barbell.transform, -145f, 0f, 30f, 30f);
		guy._Barbell._RightWeight = guy._BarbellWeightRight = Plane("RightWeight", guy._Barbell.transform, 155f, 0f, 30f, 30f);
		return guy;
	}

	static CGuyFace BuildFace(Transform body)
	{
		var face = Add<CGuyFace>("Face", body);
		face.transform.localPosition = new Vector3(0f, 40f);
		face._NormalFace = Plane("NormalFace", face.transform, 0f, 0f, 30f, 30f).gameObject;
		face._FallFace = Plane("FallFace", face.transform, 0f, 0f, 30f, 30f).gameObject;
		face._LeftSide = Plane("LeftCheek", face.transform, -15f, 0f, 10f, 10f);
		face._RightSide = Plane("RightCheek", face.transform, 15f, 0f, 10f, 10f);
		face._LeftPop = new CAnimatedImpulse { _Curve = Bump(), _Duration = 0.3f };
		face._RightPop = new CAnimatedImpulse { _Curve = Bump(), _Duration = 0.3f };
		// Bump peaks at 0.3 of the 0.3 s run, 0.09 s after an impulse. There a 10 x 10 cheek is
		// 1.5 times its size, 15 x 15.
		face._PopAmount = 0.5f;
		return face;
	}

	/// <summary>
	/// A limb of two bones from its root on the body, each placed from the one before; gives its end.
	/// </summary>
	static Transform Limb(string name, Transform body, float rootX, float rootY, float jointX, float jointY, float endX, float endY)
	{
		Transform root = Node(name + "Root", body, rootX, rootY);
		Transform joint = Node(name + "Joint", root, jointX, jointY);
		return Node(name + "End", joint, endX, endY);
	}

	/// <summary>
	/// The IK of the chain that ends in end, with its target on the lifter where the end rests.
	/// </summary>
	static CSimplestIK IK(Transform guy, Transform end)
	{
		// The target hangs on the lifter, not the limb, so the bones bending toward it never carry
		// it. Setting its world position after parenting puts it on the end, and the chain starts
		// at rest.
		Transform target = Node(end.name + "Target", guy, 0f, 0f);
		target.position = end.position;
		// end must come from Limb, whose end's parent is the joint and whose joint's parent is the
		// root.
		return new CSimplestIK { _Root = end.parent.parent, _Joint = end.parent, _End = end, _Target = target };
	}

	/// <summary>
	/// The panel is laid out as it shows, the text and strings down; its Init raises them.
	/// </summary>
	static CSettingsAnimation BuildSettings(CGameLogic gameLogic)
	{
		var settings = Add<CSettingsAnimation>("Settings", null);
		settings._GameLogic = gameLogic;
		settings._PeriodVisible = settings._PeriodInvisible = 0.5f;
		settings._FlightAnimation = Rising();
		settings._Flight = new Vector2(600f, 100f);
		settings._Text = Plane("SettingsText", settings.transform, 0f, 100f, 300f, 200f);
		settings._SoundString = BuildString(settings.transform, -150f);
		settings._MusicString = BuildString(settings.transform, -50f);
		settings._RateString = BuildString(settings.transform, 50f);
		settings._MailString = BuildString(settings.transform, 150f);
		return settings;
	}

	static CStringAnimation BuildString(Transform settings, float x)
	{
		var line = Plane("String", settings, x, 300f, 2f, 400f).gameObject.AddComponent<CStringAnimation>();
		line._PeriodDrop = line._PeriodPull = 0.5f;
		line._DropAnimation = Rising();
		// Init moves each string to y 700, where its 400-high plane spans 500 to 900, above the
		// view's top edge at 480. Drop brings it to 300, spanning 100 to 500.
		line._Heights = new Vector2(700f, 300f);
		return line;
	}

	static CScale BuildScale()
	{
		var scale = Add<CScale>("Scale", null);
		scale._Damping = 5f;
		scale._AngleRatio = 60f;
		scale._PointerBody = Plane("Pointer", scale.transform, 0f, -300f, 4f, 40f);
		scale._ShoulderPivot = Node("ScaleShoulder", scale.transform, 0f, -280f);
		scale._LeftPivot = Node("ScaleLeft", scale._ShoulderPivot, -60f, 0f);
		scale._RightPivot = Node("ScaleRight", scale._ShoulderPivot, 60f, 0f);
		scale._LeftTarget = Plane("LeftPan", scale._LeftPivot, 0f, -20f, 40f, 4f).gameObject;
		scale._RightTarget = Plane("RightPan", scale._RightPivot, 0f, -20f, 40f, 4f).gameObject;
		return scale;
	}

	static T Add<T>(string name, Transform parent) where T : Component
	{
		return Node(name, parent, 0f, 0f).gameObject.AddComponent<T>();
	}

	/// <summary>
	/// The parent is set before localPosition, so (x, y) counts from the parent and not from the
	/// world.
	/// </summary>
	static Transform Node(string name, Transform parent, float x, float y)
	{
		Transform node = new GameObject(name).transform;
		node.parent = parent;
		node.localPosition = new Vector3(x, y);
		return node;
	}

	static FUIPlane Plane(string name, Transform parent, float x, float y, float width, float height)
	{
		var plane = Node(name, parent, x, y).gameObject.AddComponent<FUIPlane>();
		plane._Atlas = _Atlas;
		plane._SpriteGUID = "blank";
		plane._Width = width;
		plane._Height = height;
		plane._Anchor = EAnchor.CENTER;
		return plane;
	}

	static AnimationCurve Rising()
	{
		return new AnimationCurve(new Keyframe(0f, 0f), new Keyframe(1f, 1f));
	}

	static AnimationCurve Bump()
	{
		return new AnimationCurve(new Keyframe(0f, 0f), new Keyframe(0.3f, 1f), new Keyframe(1f, 0f));
	}

	static CAnimatedMultiImpulse MultiImpulse()
	{
		// Each call returns a new object and a new curve, so the four impulses keep separate lists
		// of runs.
		return new CAnimatedMultiImpulse { _Curve = Bump(), _Duration = 0.5f };
	}
}
