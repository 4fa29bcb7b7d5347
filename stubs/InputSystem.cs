// Stand-in for Unity's Input System: each frame's input is one line of standard input.
namespace UnityEngine.InputSystem;

public record InputAction(string name)
{
    public static string line = "";
    public bool WasPressedThisFrame() => line.Contains(name);
    public T ReadValue<T>() => (T)(object)new Vector2(line.Contains("Right") ? 1 : line.Contains("Left") ? -1 : 0, 0);
}

public class InputActionAsset
{
    public InputAction FindAction(string name) => new(name);
}

public static class InputSystem
{
    public static InputActionAsset actions = new();
}
