// Plays the Unity player's part: builds the level and plays keys typed on standard input.
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Builds scene 0 from Level, adds a GameController object carrying DontDestroy and a DeathCount
// whose deathText is its own Text, then drives the game from standard input. Each line names
// KeyCodes to hold and may end with a frame count, and those keys are held for that many frames.
// After each line, every active object not tagged Untagged is printed with its tag, position,
// rotation and Text.
SceneManager.scenes = [Level, () => { }];
SceneManager.LoadScene(0);
var controller = new GameObject { tag = "GameController" };
controller.AddComponent<DontDestroy>();
controller.AddComponent<DeathCount>().deathText = controller.AddComponent<Text>();
for (string line; (line = Console.ReadLine()) != null;)
{
	var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	// An empty line, or one like "RightArrow Space", plays one frame; "RightArrow 10" holds
	// RightArrow for ten frames.
	if (!int.TryParse(words.LastOrDefault(), out var frames))
		frames = 1;
	var keys = words.Where(word => !char.IsDigit(word[0])).Select(Enum.Parse<KeyCode>).ToArray();
	for (var frame = 0; frame < frames; frame++)
	{
		Input.Hold(keys);
		GameObject.Frame();
	}
	foreach (var tagged in GameObject.scene.Where(tagged => tagged.activeSelf && tagged.tag != "Untagged"))
		Console.WriteLine($"{tagged.tag}, {tagged.transform.position}, {tagged.transform.eulerAngles}, {tagged.GetComponent<Text>()?.text}");
}

GameObject Box(string tag, float x, float y)
{
	var box = new GameObject { tag = tag };
	box.transform.position = new(x, y, 0);
	// Untagged boxes are solid; tagged ones are triggers, which Rigidbody movement passes through.
	box.AddComponent<Collider>().isTrigger = tag != "Untagged";
	return box;
}

void Level()
{
	for (var x = -8; x <= 12; x++)
		Box("Untagged", x, -1);
	for (var y = 0; y <= 1; y++)
	{
		Box("Untagged", -8, y);
		Box("Untagged", 12, y);
	}
	var player = new GameObject { tag = "Player" };
	player.AddComponent<Rigidbody>();
	var blinker = player.AddComponent<Blinker>();
	blinker.speed = 20;
	blinker.jumpheight = 5;
	var collector = player.AddComponent<CollectorController>();
	collector.objGoal = 2;
	collector.deathScreen = new GameObject { tag = "Respawn" };
	collector.deathText = collector.deathScreen.AddComponent<Text>();
	collector.portal1 = Box("Port1", -2, 0);
	collector.portal2 = Box("Port2", -6.5f, 0);
	Box("Hazard", -4.5f, 0);
	Box("Pickup", 2, 0).AddComponent<Rotator>();
	Box("Pickup", 6, 0).AddComponent<Rotator>();
	Box("Finish", 4, 0);
	new GameObject().AddComponent<ResetController>();
}
