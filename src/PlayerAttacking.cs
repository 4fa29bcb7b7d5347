/*
 * Fires a bubble when the Attack input is pressed and removes it later. Update spawns the bubble
 * at the player and pushes it along the player's facing. A coroutine for each bubble checks it
 * every physics step and destroys it when it touches tiles or outlives lifespan.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.InputSystem;

public class PlayerAttacking : MonoBehaviour
{
    [SerializeField] private PlayerMovement playerMovement;
    [SerializeField] private GameObject bubble;
    [SerializeField] private InputAction attack;
    [SerializeField] private int direction = 1;
    [SerializeField] private float speed;
    [SerializeField] private float lifespan;

    [SerializeField] private LayerMask tileMask;
    [SerializeField] private LayerMask enemyMask;

    /// <summary>
    /// Values set here replace any assigned in the Inspector.
    /// </summary>
    private void Awake()
    {
        attack = InputSystem.actions.FindAction("Attack");
        tileMask = LayerMask.GetMask("Tiles");
        enemyMask = LayerMask.GetMask("Enemy");
    }

    private void Update()
    {
        direction = playerMovement.GetPlayerDirection();

        if (attack.WasPressedThisFrame())
        {
            GameObject projectile = Instantiate(bubble);
            projectile.transform.position = transform.position;
            // direction scales the impulse, so -1 sends the bubble left at speed.
            projectile.GetComponent<Rigidbody2D>().AddForce(Vector2.right * speed * direction, ForceMode2D.Impulse);
            StartCoroutine(DestroyProjectile(projectile));
        }
        
    }

    IEnumerator DestroyProjectile(GameObject projectile)
    {
        float lifespanTimer = 0;
        while (true)
        {
            yield return new WaitForFixedUpdate();

            // The bubble is destroyed once it touches a collider on the Tiles layer or once its
            // accumulated time reaches lifespan.
            if (projectile.GetComponent<CircleCollider2D>().IsTouchingLayers(tileMask))
            {
                Destroy(projectile);
                break;
            }
            else if (lifespanTimer >= lifespan)
            {
                Destroy(projectile);
                break;
            }

            lifespanTimer += Time.deltaTime;
        }
    }
}
