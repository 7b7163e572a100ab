/*
 * Moves the ball and runs scoring. Start launches it at a random angle. Any trigger contact
 * recenters the ball. A contact with "wall l" or "wall r" gives a point to the player on the far
 * side, and the ball then relaunches. When a score reaches 10, the ball stays stopped and the
 * game-over panel names the winner.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

using UnityEngine.UI;
using UnityEngine.InputSystem;

public class ball_movement : MonoBehaviour
{
    public Rigidbody2D rb;
    public float speed;
    private Vector2 _movedirection;
    public Text score1;
    public Text score2;
    public int p1 = 0;
    public int p2 = 0;
    public GameObject gameOver;
    public Text win;

    private bool plWin;

    /// <summary>
    /// plWin is never cleared in this class. Reloading the scene restores the scores, the panel and
    /// the ball, so play can resume after a win.
    /// </summary>
    public void gameReset()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }

    // Start is called before the first frame update
    void Start()
    {
        bool left = Random.value >= 0.5f;
        float moveLeft = left ? 1 : -1;
        float moveUp = Random.Range(-2f, 2f);
        // An exact zero would send the ball perfectly flat, so it is replaced with 1.
        if (moveUp == 0)
        {
            moveUp = 1;
        }

        // Horizontal speed always equals speed, and vertical speed can be up to twice that. For
        // example, speed 5 with moveUp -1.5 gives a velocity of (±5, -7.5).
        rb.linearVelocity = new Vector2(moveLeft * speed, moveUp * speed);
    }

    // Update is called once per frame
    void Update()
    {
    }

    /// <summary>
    /// Every trigger contact, from any collider, first centres and stops the ball. Only the two
    /// named walls change the score.
    /// </summary>
    public void OnTriggerEnter2D(Collider2D collision)
    {
        transform.position = new Vector3(0, 0, 0);
        rb.linearVelocity = new Vector2(0, 0);

        bool left = Random.value >= 0.5f;
        float moveLeft = left ? 1 : -1;
        float moveUp = Random.Range(-2f, 2f);

        if (collision.gameObject.name == "wall l")
        {
            p2 += 1;
            score2.text = p2.ToString();
            if (p2 == 10)
            {
                plWin = true;
            }
        }

        if (collision.gameObject.name == "wall r")
        {
            p1 += 1;
            score1.text = p1.ToString();
            if (p1 == 10)
            {
                plWin = true;
            }
        }

        // After a win, the ball keeps zero velocity at the centre.
        if (plWin == false) {
            if (moveUp == 0)
            {
                moveUp = 1;
            }
            rb.linearVelocity = new Vector2(moveLeft * speed, moveUp * speed);
        } else {
            rb.linearVelocity = new Vector2(0, 0);
        }

        if (p1 == 10)
        {
            print("p1");
            gameOver.SetActive(true);
            win.text = "player 1 has won";
        }
        if (p2 == 10)
        {

            print("p2");
            gameOver.SetActive(true);
            win.text = "player 2 has won";
        }

    }

}
