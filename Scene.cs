// Does the editor's part: lays out the scene, serializes the inspector's values, then plays it.
using UnityEngine;

var movement = new PlayerMovement();
var attacking = new PlayerAttacking();
var bubble = new GameObject("Bubble", new Rigidbody2D(), new CircleCollider2D());
PlayerLoop.Serialize(attacking, new { playerMovement = movement, bubble, speed = 5f, lifespan = 1.5f });
PlayerLoop.Add(new GameObject("Player", movement, attacking));
PlayerLoop.Add(new GameObject("Tiles") { position = new(4, 0) });
PlayerLoop.Add(new GameObject("Enemy", new Rigidbody2D(), new BounceEnemy()) { position = new(-3, 0) });
PlayerLoop.Run();
