/*
 * Drives a paddle from an input action. The vector is read every frame and applied as velocity on
 * each physics step.
 */
using UnityEngine;
using UnityEngine.InputSystem;

public class movement : MonoBehaviour
{
    public Rigidbody2D rb;
    public float speed;
    private Vector2 _movedirection;
    public InputActionReference move;

    // Update is called once per frame
    void Update()
    {
        _movedirection = move.action.ReadValue<Vector2>();
    }

    void FixedUpdate()
    {
        // Only the y input is used, so the paddle moves strictly vertically.
        rb.linearVelocity = new Vector2(0, _movedirection.y * speed);
    }
}
