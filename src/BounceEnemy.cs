/*
 * Moves an enemy up and down between points 2.3 units above and below where it starts. Update
 * flips atTop near either end, and FixedUpdate eases the enemy toward the other end each physics
 * step.
 */
using UnityEngine;

public class BounceEnemy : EnemyParent
{
    private float distance = 2.3f;
    private Rigidbody2D rb;
    private Vector2 top;
    private Vector2 bottom;

    [SerializeField] private bool atTop = false;
    private void Awake()
    {
        top = new Vector2(transform.position.x, transform.position.y + distance);
        bottom = new Vector2(transform.position.x, transform.position.y - distance);
    }
    private void Start()
    {
        rb = GetComponent<Rigidbody2D>();
    }
    private void Update()
    {
        // Lerp by a fraction only approaches its target, so the 0.1 margin lets the flag flip.
        if (transform.position.y >= top.y - 0.1)
        {
            atTop = true;
        }
        else if (transform.position.y <= bottom.y + 0.1)
        {
            atTop = false;
        }
    }
    private void FixedUpdate()
    {
        if (atTop)
        {
            transform.position = Vector2.Lerp(transform.position, bottom,Time.deltaTime);
        }
        else if (!atTop)
        {
            transform.position = Vector2.Lerp(transform.position, top, Time.deltaTime);
        }
    }
}
