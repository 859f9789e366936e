/*
 * Drives first-person control. Each frame it moves the player by axis input times speed and delta
 * time, and toggles cursor lock on Escape. It turns body yaw and head pitch from smoothed mouse
 * input, and adds upward velocity on Space. Pitch is applied to the first child, so the camera is
 * expected there. Trigger contacts set the jumping flag that gates jumps.
 */
using UnityEngine;

public class PlayerController : MonoBehaviour
{
    private Transform player;
    [SerializeField]
    private int speed;
    private float translation;
    private float straffe;
    private Rigidbody rigidBody;

    public float sensitivity = 0.5f;
    public float smoothing = 2.0f;
    [SerializeField]
    float lookUpClamp = 90.0f;
    [SerializeField] 
    float lookDownClamp = -90.0f;
    Vector2 mouseLook;
    Vector2 smoothV;
    public bool isPaused;

    [SerializeField] 
    private bool jumping;
    public bool locked;

    private Transform child;

    // Use this for initialization
    void Awake()
    {
        player = transform;
        rigidBody = transform.GetComponent<Rigidbody>();
        child = transform.GetChild(0).transform;
    }

    private void Start()
    {
        Cursor.lockState = CursorLockMode.Locked;
        locked = true;
    }

    void Update () {
        MovePlayer();
        // EnableCursor runs before MoveHead, so an Escape press stops mouse look in the same
        // frame.
        EnableCursor();
        MoveHead();
        Jump();
	}

    void MovePlayer() {
        translation = (Input.GetAxis("Vertical") * speed);
        straffe = (Input.GetAxis("Horizontal") * speed);
        translation *= Time.deltaTime;
        straffe *= Time.deltaTime;
        player.Translate(straffe, 0, translation);
    }

    private void MoveHead() {

        if (!isPaused) {
            Vector2 mouseVector = new Vector2(Input.GetAxisRaw("Mouse X"), Input.GetAxisRaw("Mouse Y"));
            mouseVector = Vector2.Scale(mouseVector, new Vector2(sensitivity * smoothing, sensitivity * smoothing));
            // Lerping by 1/smoothing moves smoothV that fraction toward the scaled input; with
            // smoothing 2 it closes half the gap each frame.
            smoothV.x = Mathf.Lerp(smoothV.x, mouseVector.x, 1f / smoothing);
            smoothV.y = Mathf.Lerp(smoothV.y, mouseVector.y, 1f / smoothing);
            mouseLook += smoothV;

            // Only pitch is clamped; yaw in mouseLook.x keeps accumulating without bound.
            mouseLook.y = Mathf.Clamp(mouseLook.y, lookDownClamp, lookUpClamp);

            child.localRotation = Quaternion.AngleAxis(-mouseLook.y, Vector3.right);
            player.localRotation = Quaternion.AngleAxis(mouseLook.x, player.up);
        }

    }

    public void EnableCursor() {
        if(Input.GetKeyDown("escape")) {
            locked = !locked;
        }

        if (!locked) {
            Cursor.lockState = CursorLockMode.None;
            isPaused = true;
        } else {
            Cursor.lockState = CursorLockMode.Locked;
            isPaused = false;
        }
    }

    void Jump() {
        if (!jumping) {
            if (Input.GetKeyDown(KeyCode.Space)) {
                rigidBody.velocity += Vector3.up * 4;
            }
        }
    }

    private void OnTriggerEnter(Collider other) {
        // Entering any trigger counts as grounded and exiting any trigger as airborne, whatever
        // the collider is.
        jumping = false;
    }

    private void OnTriggerExit(Collider other) {
        jumping = true;
    }
}
