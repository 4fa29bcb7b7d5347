/*
 * Each frame reads the Move action's horizontal value and keeps its sign as the player's facing,
 * which GetPlayerDirection returns; zero input leaves it unchanged.
 */
using UnityEngine;
using UnityEngine.InputSystem;

public class PlayerMovement : MonoBehaviour
{
    [SerializeField] private InputAction move;
    private int direction = 1;

    private void Awake()
    {
        move = InputSystem.actions.FindAction("Move");
    }

    private void Update()
    {
        float x = move.ReadValue<Vector2>().x;
        if (x != 0)
        {
            direction = System.Math.Sign(x);
        }
    }

    public int GetPlayerDirection()
    {
        return direction;
    }
}
