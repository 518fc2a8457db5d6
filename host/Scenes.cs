// The build's scene list, and the builder that lays out a scene's objects when the engine loads it,
// as a Unity scene file would: the scripts' objects, the objects their fields name, the GUI elements
// their hit tests compare, and named placeholders for art and sound. No Unity scene files.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

static class Scenes
{
	/// <summary>
	/// Index 0, Splash, is the scene Boot loads. The thirty islands 1-0 to 3-9 follow the eight
	/// menu scenes, and Coins and GameComplete end the list, forty scenes in all.
	/// </summary>
	public static readonly string[] List = new[] { "Splash", "LevelSelect", "GameStart", "Group1Intro", "Group2Intro", "Group3Intro", "MapScene", "Group2Map" }
		.Concat(Enumerable.Range(1, 3).SelectMany(g => Enumerable.Range(0, 10).Select(i => $"{g}-{i}")))
		.Concat(new[] { "Coins", "GameComplete" }).ToArray();

	/// <summary>
	/// Each scene's layout, a token an object: <c>Name:Script+Script#Tag</c> (a lone script name
	/// names its object), <c>$Name</c> a GUI text, <c>@Name</c> a GUI texture (<c>%Name</c> one hanging below its place, as at the top of the screen), <c>!</c> before a
	/// prefab, <c>~</c> before an object inactive at the start, <c>&gt;X,Y</c> after a name its viewport place (a child's from its parent's), <c>^Parent</c> after a child,
	/// <c>Field=Object</c> the object that a field of that name points at, <c>Type.Field=Value</c> a number or switch set as in the scene, and <c>Name.text=Text</c> a GUI text's starting text.
	/// </summary>
	static readonly Dictionary<string, string> Layouts = new Dictionary<string, string>
	{
		["Splash"] = "GlobalVars SplashMenu $GUIStartSignText @GUISplashLogo",
		["LevelSelect"] = "LevelSelector",
		["GameStart"] = "TitleMenu GUIStartLogo SparkleYield Seagull:SeagullYield LiteButton=Buy LiteStrip=BuyStrip ~@Buy ~@BuyStrip ~@PreviousButton ~@HomeButton GreenText.text=Continue?"
			+ " ContinueGUI>1.5,0 ConfirmGUI DifficultyGUI>1.5,0 ControlsGUI>1.5,0 TiltGUI>1.5,0 @GUINew>-0.5,0^ContinueGUI @GUIContinue>-0.5,0^ContinueGUI @GUIYes^ConfirmGUI @GUINo^ConfirmGUI"
			+ " @GUIEasy^DifficultyGUI @GUINormal^DifficultyGUI @GUIExpert^DifficultyGUI @GUIJoypad^ControlsGUI @GUITouch^ControlsGUI @GUITilt^ControlsGUI @Twitter @Web @Facebook",
		["MapScene"] = "GUIMapScene GUIMapThemes RightArrowIce=MapJungleRight LeftArrowJungle=MapIceLeft RightArrowFire=MapIceRight LeftArrowIce=MapFireLeft"
			+ " LiteButton=Buy ~@Buy ~@GameCenterButton MapJungle MapIce MapFire @MapJungleIslands>-0.5,0^MapJungle @MapIceIslands>-0.5,0^MapIce @MapFireIslands>-0.5,0^MapFire"
			+ " @MapJungleRight>-0.5,0^MapJungle @MapIceLeft>-0.5,0^MapIce @MapIceRight>-0.5,0^MapIce @MapFireLeft>-0.5,0^MapFire "
			+ string.Join(" ", Enumerable.Range(1, 3).SelectMany(g => Enumerable.Range(0, 10).Select(i => $"Icon{g}_{i}=Icon{g}-{i}"
				+ string.Concat(new[] { $"@Icon{g}-{i}", $"@Coin{g}_{i}", $"$Text{g}_{i}", $"$CoinText{g}_{i}" }.Select(t => $" {t}^Map{new[] { "", "Jungle", "Ice", "Fire" }[g]}Islands"))))),
		["Group2Map"] = "MapScreen @GUI-iOS-MapArrowRightFrost",
		["Coins"] = "GUICoins GUICoinsThemes @NextSign @ArrowNext^NextSign %HomeButton",
		["GameComplete"] = "GUIGameComplete HomeButton=PauseHomeButton MapButton=PauseMapButton @PauseHomeButton @PauseMapButton",
	};

	const string Intro = "Island_Intro OpeningScenePlayerJump";

	/// <summary>
	/// Every scene whose name has a hyphen uses this layout, which means the thirty islands. Its
	/// Ball token is what makes Build go on to BuildIsland.
	/// </summary>
	const string Island = "Ball:PlayerInputs+PlayerSwipe+GroundedJumper+JumpNudger#Player BallNoises:BallRollingNoiseFunctions GUIPauseButton DrownZone PlayerSphere=Ball player=Ball PlayerLivesGUI=PlayerLives GUILevelComplete.NextSignArrow=GUI-iOS-ArrowNext"
		+ " @NextSign @GUI-iOS-ArrowNext^NextSign GUILevelComplete.DiamondIcon=LevelCompleteDiamondIcon GUIGameOver.DiamondIcon=GameOverDiamondIcon"
		+ " Chip1Graphic=Chip1 Chip2Graphic=Chip2 Chip3Graphic=Chip3 Chip4Graphic=Chip4 Chip5Graphic=Chip5 SensitivityModule:GUISensitivity"
		+ " @Chip1^SensitivityModule @Chip2^SensitivityModule @Chip3^SensitivityModule @Chip4^SensitivityModule @Chip5^SensitivityModule"
		+ " Camera:CameraFollow+Countdown GUIHud TimeRemaining:TimeRemainingDisplay^GUIHud HudDiamonds:GUIHUDDiamondsRemaining^GUIHud HudDiamonds.text=0 $LevelDiamonds^GUIHud"
		+ " $PlayerLives^GUIHud hudball:GUIBallIcon^GUIHud @HudBallGraphic^GUIHud DiamondIcon:GUIDiamondIcon^GUIHud ClockIcon:GUIClockIcon^GUIHud GUIHudBR HudOverlay GUICountdownSignNumber"
		+ " GroundMarker LetterBoxTop:Letterbox LetterBoxBottom:Letterbox JoyStick:JoyPad+GUIJoyPad @JoystickUp^JoyStick @JoystickDown^JoyStick @JoystickLeft^JoyStick @JoystickRight^JoyStick"
		+ " @JoystickBrake^JoyStick JoyPadUp=JoystickUp JoyPadDown=JoystickDown JoyPadLeft=JoystickLeft JoyPadRight=JoystickRight Sign:DemoObjectScript#DemoSign Ground"
		+ " GUIPauseButton.HomeButton=PauseHomeButton GUIPauseButton.MapButton=PauseMapButton GUIPauseButton.AudioButton=PauseAudioButton"
		+ " GUIPauseButton.SensitivityButton=PauseSensitivityButton GUIPauseButton.SensitivityButtonPressed=PauseSensitivityButtonPressed"
		+ " PauseButton=GUI-PauseButton PauseButtonPressed=GUI-PauseButtonPressed"
		+ " GUITimesUp.HomeButton=RetryHomeButton GUITimesUp.MapButton=RetryMapButton GUITimesUp.RetrySign=GUI-iOS-RetrySign"
		+ " GUIGameOver.HomeButton=GameOverHomeButton GUIGameOver.MapButton=GameOverMapButton GUIGameOver.RetrySign=GUIGameOverRetrySign"
		+ " Diamond1:Diamond#Diamond Diamond2:Diamond#Diamond Diamond3:Diamond#Diamond Emerald:Emerald#Bonus"
		+ " !Sprinkle:DiamondParticles !SpinGUI:SpinGUIDiamonds !BonusPoints:PointSpinAway !ripple:Ripple" + Parts;

	/// <summary>The island parts: switches and what they move, movers, breakables; settings as a scene would give them.</summary>
	const string Parts = " PlayerBall=Ball HudToHide=GUIHud PauseToHide=GUI-PauseButton Button_Platform Platform Button_Platform.TargetSpeed=4 Platform.PlatformEnd=3"
		+ " Button_IceWall_Up Button_IceWall_Down IceWall Button_IceWall_Up.Top=2 Button_Lava LeverLava Lava Target=Lava LeverLava.TargetScaleX=1 LeverLava.TargetScaleY=2"
		+ " LeverLava.TargetScaleZ=1 LavaFlow:LavaFlowScale LavaFlowTrigger Button_The_Maze DropThis DropThis.Bottom=-2 LeverSmasher LeverSmasher.SpeedOfTarget=0.1"
		+ " Squasher Squasher.Speed=0 Squasher.Top=1 SquashZone^Squasher Elevator Elevator.ElevatorTop=2 Elevator.ElevatorSpeed=2 ElevatorTwoLevel"
		+ " ElevatorTwoLevel.ElevatorTop=4 ElevatorTwoLevel.ElevatorMiddle=2 ElevatorTwoLevel.ElevatorSpeed=2 SpringPad SpringPad.Forward=true SpringPad.springiness=50"
		+ " SpringPad2 SpringPad2.springiness=50 SpeederBlock#SpeederBlock SpeederBlock.IsForward=true SeeSaw PInballBumper PInballBumper.KnockBack=10"
		+ " IceCubes:IceCubeTrigger IceCube1:IceCube^IceCubes IceCube2:IceCube^IceCubes IceCube.SecsBeforeMelt=1 IceCube.SecsBeforeRefreeze=2"
		+ " UnstableBlocks:UnstableBlockTrigger UnstableBlock1:UnstableBlock^UnstableBlocks UnstableBlock2:UnstableBlock^UnstableBlocks UnstableBlock.SecsBeforeCollapse=1"
		+ " ColumnDropThis Crate:ScriptCrate#PhysicsObject EasyBarriers DoorAudio";

	/// <summary>
	/// Maps names to objects for the scene being built; each Build clears it. Later tokens and
	/// fields reuse a name already here. Make with a repeated name replaces the entry, but both
	/// objects stay in the scene.
	/// </summary>
	static Dictionary<string, GameObject> made;
	/// <summary>
	/// Holds every token with an equals sign, keyed by its left side: object names for fields,
	/// Type.Field values and Name.text texts. A later token with the same key replaces the earlier
	/// one.
	/// </summary>
	static Dictionary<string, string> aliases;
	static int cells;

	public static void Build(string scene)
	{
		made = new Dictionary<string, GameObject>();
		aliases = new Dictionary<string, string>();
		cells = 0;
		var assets = new List<GameObject>();
		// The camera comes first and takes cell 0. It carries the GUILayer whose HitTest finds GUI
		// elements by screen point.
		GameObject camera = Make("Camera", false, "MainCamera");
		camera.AddComponent<Camera>();
		camera.AddComponent<GUILayer>();
		// A named layout is used first. Otherwise names ending in Intro get Intro and names with a
		// hyphen get Island; any other scene gets only the camera.
		string layout = Layouts.TryGetValue(scene, out string l) ? l : scene.EndsWith("Intro") ? Intro : scene.Contains('-') ? Island : "";
		foreach (string token in layout.Split(' ', StringSplitOptions.RemoveEmptyEntries))
		{
			// The loop only records aliases; wiring reads them after the loop, so an alias works
			// wherever it stands in the layout.
			if (token.Contains('=')) { aliases[token.Split('=')[0]] = token.Split('=')[1]; continue; }
			// Strips a leading ! and ~ and the ^Parent and >X,Y suffixes: ~@Buy gives @Buy, and
			// @GUINew>-0.5,0^ContinueGUI gives @GUINew.
			string body = token.TrimStart('!', '~').Split('^')[0].Split('>')[0];
			GameObject go;
			if (body[0] == '$' || body[0] == '@' || body[0] == '%')
			{
				go = Make(body.Substring(1), body[0] == '$');
				// The % form keeps the cell's x but sets y to -64, so the 56 by 20 box lies 64
				// pixels below the element's viewport point.
				if (body[0] == '%') go.guiTexture.pixelInset = new Rect(go.guiTexture.pixelInset.x, -64, 56, 20);
			}
			else
			{
				string tag = body.Contains('#') ? body.Split('#')[1] : "Untagged";
				body = body.Split('#')[0];
				string name = body.Split(':')[0];
				// Sign:DemoObjectScript#DemoSign gives an object named Sign with one script and
				// tag DemoSign. A bare name gets the game's script of that name if one exists,
				// else no script.
				string[] scripts = body.Contains(':') ? body.Split(':')[1].Split('+') : ScriptType(name) != null ? new[] { name } : new string[0];
				// An object already made by an earlier token or a field is reused and keeps its
				// old tag. Only a new object can get a GUIText, and only when one of its scripts
				// shows text.
				go = made.TryGetValue(name, out GameObject found) ? found : Make(name, scripts.Any(s => TextScripts.Contains(s)), tag);
				foreach (string s in scripts) go.AddComponent(ScriptType(s));
				if (token[0] == '!') assets.Add(go);
			}
			// This reads the raw token, so ~ counts only as the first character. A name given
			// twice takes the later token's flag.
			go.active = token[0] != '~';
			if (token.Contains('>'))
			{
				float[] at = token.Split('^')[0].Split('>')[1].Split(',').Select(v => float.Parse(v, CultureInfo.InvariantCulture)).ToArray();
				go.transform.position = new Vector3(at[0], at[1], 0);
			}
			if (token.Contains('^'))
			{
				// The parent's token must come earlier, or this lookup throws. The place just set
				// becomes an offset from the parent: under ContinueGUI at (1.5, 0), GUINew at -0.5
				// ends at (1, 0). A child with no place lands on its parent.
				go.transform.parent = made[token.Split('^')[1]].transform;
				go.transform.localPosition = go.transform.position;
			}
		}
		// Wiring can make objects and components whose own fields need wiring, so passes repeat
		// until one adds nothing. Fields already set are skipped, so the loop ends once every
		// field is filled.
		for (bool more = true; more;)
		{
			more = false;
			foreach (MonoBehaviour b in made.Values.ToList().SelectMany(o => o.Components.OfType<MonoBehaviour>()).ToList())
				more |= Wire(b);
		}
		// Starting texts come after wiring, so the named object exists by then. It must carry a
		// GUIText, and setting the text prints a text line when the object is active.
		foreach (var text in aliases.Where(a => a.Key.EndsWith(".text"))) made[text.Key.Split('.')[0]].guiText.text = text.Value;
		foreach (GameObject go in made.Values)
			go.collider.isTrigger = go.Components.OfType<MonoBehaviour>().Any(b => b.GetType().GetMethods(Flags).Any(m => m.Name.StartsWith("OnTrigger")));
		// Prefabs leave the scene only after wiring, so their fields are already filled when
		// Instantiate copies them.
		assets.ForEach(Engine.MakeAsset);
		if (made.TryGetValue("Ball", out GameObject ball)) BuildIsland(scene, ball.GetComponent<PlayerInputs>());
	}

	/// <summary>The island builder: one layout for all thirty islands, named and numbered from the game's own tables.</summary>
	static void BuildIsland(string scene, PlayerInputs player)
	{
		// GlobalVars must have a static field named Name plus the scene name with '-' as '_':
		// scene 2-3 reads Name2_3.
		player.LevelName = (string)typeof(GlobalVars).GetField("Name" + scene.Replace('-', '_')).GetValue(null);
		player.LevelTime = 60;
		player.StartY = 2;
		player.speed = 100;
		player.audio.clip.name = "Music";
		player.audio.Play();
		// Destroy waits for the end of a frame, and Build runs after the current destroy list is
		// done, so the collider stays through the next frame.
		UnityEngine.Object.Destroy(made["GroundMarker"].collider); // the ball's shadow, which nothing hits
		int i = 0;
		// Only active gems are found, diamonds first and then bonus gems: Diamond1 to Diamond3 go
		// to x 10, 20 and 30 and the Emerald to x 40, all at y 1 and z 5.
		foreach (GameObject gem in GameObject.FindGameObjectsWithTag("Diamond").Concat(GameObject.FindGameObjectsWithTag("Bonus")))
			gem.transform.position = new Vector3(10 * ++i, 1, 5);
	}

	const BindingFlags Flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
	static readonly HashSet<string> TextScripts = new HashSet<string> { "GUIHUDDiamondsRemaining", "TimeRemainingDisplay" };
	/// <summary>
	/// These names get a GUIText even though they do not contain Text.
	/// </summary>
	static readonly HashSet<string> TextNames = new HashSet<string> { "BestScore", "BestScoreTitle", "Instructions1", "Instructions2", "MapName" };
	static readonly Assembly Game = typeof(GlobalVars).Assembly;

	static Type ScriptType(string name) => Game.GetType(name);

	/// <summary>A scene object with the parts a scene object of the game carries, and a GUI element in a screen cell of its own.</summary>
	static GameObject Make(string name, bool text, string tag = "Untagged")
	{
		var go = new GameObject(name) { tag = tag };
		// Every object carries audio, a renderer, an animation, a collider and a rigidbody, so
		// scripts that reach for these never get null. The clip is named after the object for the
		// sound lines.
		go.AddComponent<AudioSource>().clip = new AudioClip { name = name + " sound" };
		go.AddComponent<Renderer>();
		go.AddComponent<Animation>();
		go.AddComponent<Collider>();
		go.AddComponent<Rigidbody>();
		int cell = cells++;
		// Cells run sixteen to a row, 64 by 24 pixels each, from (8, 8): cell 17 is at (72, 32). A
		// texture's inset is the 56 by 20 box there. A text's offset of (102, 42) gives GUIText's
		// 60 by 20 box at the same (72, 32).
		float x = 8 + cell % 16 * 64, y = 8 + cell / 16 * 24;
		if (text || name.Contains("Text") && name != "PauseText" || TextNames.Contains(name)) go.AddComponent<GUIText>().pixelOffset = new Vector2(x + 30, y + 10);
		else go.AddComponent<GUITexture>().pixelInset = new Rect(x, y, 56, 20);
		made[name] = go;
		return go;
	}

	/// <summary>Points a behaviour's unset public fields at the scene's parts, as a scene file would; true when it made new objects.</summary>
	static bool Wire(MonoBehaviour b)
	{
		bool madeNew = false;
		foreach (FieldInfo f in b.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			Type t = f.FieldType;
			// Type.Field=Value settings go into number and switch fields on every pass, whatever
			// the field already held.
			if (t.IsValueType && aliases.TryGetValue($"{b.GetType().Name}.{f.Name}", out string setting))
				f.SetValue(b, Convert.ChangeType(setting, t, CultureInfo.InvariantCulture));
			// Only null reference fields declared in the game's own classes are filled. Fields of
			// engine base classes, arrays and strings are left alone.
			if (f.DeclaringType.Assembly != Game || t.IsValueType || t.IsArray || t == typeof(string) || f.GetValue(b) != null) continue;
			// A Type.Field alias wins over a bare field alias, which every behaviour with that
			// field shares. So GUITimesUp.HomeButton gets RetryHomeButton while
			// GUIPauseButton.HomeButton gets PauseHomeButton.
			string name = aliases.TryGetValue($"{b.GetType().Name}.{f.Name}", out string alias) || aliases.TryGetValue(f.Name, out alias) ? alias : f.Name;
			if (t == typeof(Transform) || t == typeof(GUIText) || t == typeof(GUITexture) || t == typeof(GameObject))
			{
				if (!made.TryGetValue(name, out GameObject go)) { go = Make(name, t == typeof(GUIText)); madeNew = true; }
				// If an object found by name lacks the wanted GUI element, it is given one, so an
				// object can end up with both a GUIText and a GUITexture.
				f.SetValue(b, t == typeof(GameObject) ? go : t == typeof(Transform) ? go.transform : (object)(go.GetComponent(t) ?? go.AddComponent(t)));
			}
			else if (typeof(Component).IsAssignableFrom(t))
			{
				// Any existing component of the type, wherever it is, fills the field, whatever
				// the field's name. Only when the scene has none is one added to the named object.
				Component c = made.Values.Select(o => o.GetComponent(t)).FirstOrDefault(x => x != null);
				if (c == null)
				{
					GameObject go = made.TryGetValue(name, out GameObject g) ? g : Make(name, TextScripts.Contains(t.Name));
					c = go.AddComponent(t);
					madeNew = true;
				}
				f.SetValue(b, c);
			}
			else if (typeof(UnityEngine.Object).IsAssignableFrom(t))
			{
				// Textures, clips and other assets are fresh objects named after the field, and
				// that is the name the sound and show lines print.
				var asset = (UnityEngine.Object)Activator.CreateInstance(t);
				asset.name = f.Name;
				f.SetValue(b, asset);
			}
			else if (t == typeof(GUIStyle)) f.SetValue(b, new GUIStyle());
		}
		return madeNew;
	}
}
