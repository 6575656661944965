// Plays the engine's part: builds one scene in code, sets input, runs frames and prints what the scripts did.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.SceneManagement;

POP tank = new GameObject().AddComponent<POP>();
tank.Tower = new GameObject();

BotShooter shooter = new GameObject().AddComponent<BotShooter>();
shooter.transform.position = new Vector3(20, 0, 0);
shooter.player = tank.transform;
shooter.projectile = new GameObject();
shooter.projectile.AddComponent<Rigidbody>();
shooter.projectile.AddComponent<ProjectileHit>();
shooter.gameObject.AddComponent<Bot>();
NavMeshAgent agent = shooter.gameObject.AddComponent<NavMeshAgent>();

LevelGenerator level = new GameObject().AddComponent<LevelGenerator>();
// Fills every slot of the prefabs array the generator already holds with a prop-tagged object,
// before any frame runs.
for (int i = 0; i < level.prefabs.Length; i++)
{
    level.prefabs[i] = new GameObject { tag = "prop" }.transform;
}

Input.axes["Vertical"] = 1;
Input.axes["Horizontal"] = 0.25f;
Input.axes["Mouse X"] = 2;
// 50 frames of 0.02 s advance one second of game time.
for (int frame = 0; frame < 50; frame++)
{
    Engine.Frame(0.02f);
}

Console.WriteLine($"Tank at {tank.transform.position}, its front (-X) facing {tank.transform.rotation * new Vector3(-1, 0, 0)}");
Console.WriteLine($"Bot heading for {agent.destination}");
// The template carries ProjectileHit as well, so it is left out and only fired copies are listed.
foreach (GameObject shot in Engine.scene.Where(go => go.GetComponent<ProjectileHit>() && go != shooter.projectile))
{
    // Distance from the zero vector is the speed.
    Console.WriteLine($"Projectile flying at {Vector3.Distance(shot.GetComponent<Rigidbody>().velocity, default)} units a second");
}
// Copies keep the prop tag, so the prefabs themselves are subtracted to count only placed ones.
Console.WriteLine($"Props placed: {Engine.scene.Count(go => go.CompareTag("prop")) - level.prefabs.Length}");
new GameObject().AddComponent<Menu>().STARTGAME();
Console.WriteLine($"Scene asked for: {SceneManager.loadedScene}");
