/*
 * Shows its dialogue when the player, inside its trigger, releases Submit.
 */
using UnityEngine;

public class dialogueHolder : MonoBehaviour
{
    public string dialogue;
    private Interaction interact;
    private bool released, submitUp;
    // Start is called before the first frame update
    void Start()
    {
        interact = FindObjectOfType<Interaction>();
    }
    void Update()
    {
        // Accumulates releases across frames so one between physics steps isn't lost.
        released |= Input.GetButtonUp("Submit");
    }
    void FixedUpdate()
    {
        submitUp = released;
        // Clearing makes each release count for one physics step.
        released = false;
    }

    private void OnTriggerStay2D(Collider2D other)
    {
        if (other.gameObject.name == "Player" && submitUp)
        {
            interact.showBox(dialogue);
        }
    }
}
