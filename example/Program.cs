// Plays the engine's part for one level: builds its scene, tries each feature once and prints the outcome.
using System;
using System.Linq;
using UnityEngine;
using Object = UnityEngine.Object;

// The first argument is the level; the second is the customer count, 3 when it is left out.
Scene.Build(int.Parse(args[0]), args.Length > 1 ? int.Parse(args[1]) : 3);
Ref_Controller managers = Singleton<Ref_Controller>.Instance;
BoxesController boxes = managers.boxesController_Ref;
PositionManager positions = managers.positionManager_Ref;
CarControllerV2 car = Object.FindObjectOfType<CarControllerV2>();
Console.WriteLine($"Registered: {managers.gameManager_Ref}, {positions}, {managers.uiManager_Ref}, {boxes}, {managers.vehicleSelection_Ref}");
GameObject[] shown = boxes.totalAssetList.Where(b => b.activeSelf).ToArray();
Console.WriteLine($"Boxes shown: {shown.Length}, in {string.Join(", ", shown.Select(b => b.renderer.material).Distinct())}; "
    + $"asset panel shown: {boxes.ListOfAssets[0].activeSelf}; remaining: {boxes.GetRemainingBox()}");
Console.WriteLine("Shown: " + string.Join(", ", positions.CustomerDestination_PositionList.Select(t => t.gameObject)
    .Concat(positions.CustomerDestination_Building_List).Where(o => o.activeSelf)));
Console.WriteLine("Customer spots: " + string.Join(", ", positions.GetCustomersPos().Select(t => t.gameObject)));
// The arrow is read both before and after GetCarAppearPos; the tests expect 0 first, then the
// index of the chosen car spot.
Console.WriteLine($"Arrow: {positions.StartingPointArrow()}; car at {positions.GetCarAppearPos().gameObject}; arrow: {positions.StartingPointArrow()}");
// Both flags stay false until a steering mode is saved, which the car reads as buttons.
Console.WriteLine($"Car starts with tilt {car.useAccelerometerForSteer}, wheel {car.steeringWheelControl}");

int before = boxes.GetRemainingBox();
// The tests expect 51 Road steps to hide a box and lower the remaining count by one.
Scene.Touch(shown[0], "Road", 51);
Console.WriteLine($"{shown[0]} on the road 51 steps: boxes left {before} -> {boxes.GetRemainingBox()}, shown: {shown[0].activeSelf}");

// The car is disabled so the output shows the steering choice turning it back on.
car.enabled = false;
GameObject pause = new GameObject("PausePanel");
pause.AddComponent<PausePanel>();
pause.SendMessage("Start");
Console.WriteLine("Paused: time scale " + Time.timeScale);
// The third argument builds the method name, so Steering gives SteeringControl; a name with no
// such method does nothing.
pause.SendMessage((args.Length > 2 ? args[2] : "Steering") + "Control");
Console.WriteLine($"Car: tilt {car.useAccelerometerForSteer}, wheel {car.steeringWheelControl}, enabled {car.enabled}");

GameObject popUp = new GameObject("PopUp");
popUp.AddComponent<TweenPosition>();
popUp.AddComponent<PopAnimation>();
popUp.SendMessage("Start");
// The pop-up's waits run in real time, so they fall due even while the time scale is 0.
Time.Advance(4);
Console.WriteLine($"4 s on: time scale {Time.timeScale}, pop-up destroyed: {popUp.destroyed}");
Time.Advance(2);
Console.WriteLine($"2 s more: pop-up destroyed: {popUp.destroyed}");

GameObject copy = new GameObject("SoundController copy");
copy.AddComponent<SoundController>();
// The tests expect a second sound player to go away, leaving the first one.
copy.SendMessage("Awake");
Console.WriteLine($"Second sound player destroyed: {copy.destroyed}; music: {Constants.isMusicOn()}, sound: {Constants.isSoundOn()}");
foreach (string play in new[] { "MenuMusicPlay", "IngameMusicPlay", "StopMusicCheck", "ButtonSoundPlay", "ShortTimeBeep", "LevelCompleteSound", "GameOverSound", "RocksFallingSound" })
{
    Console.WriteLine(play + ":");
    // Each message reaches the first player; clips print under the names of the fields that hold
    // them.
    Object.FindObjectOfType<SoundController>().gameObject.SendMessage(play);
}
