using UnityEngine;

public class dialogueHolder : MonoBehaviour
{
    public string dialogue;
    private Interaction interact;
    // Start is called before the first frame update
    void Start()
    {
        interact = FindObjectOfType<Interaction>();
    }

    private void OnTriggerStay2D(Collider2D other)
    {
        // Needs an object named exactly "Player" and a Submit release while overlapping.
        if (other.gameObject.name == "Player" && Input.GetButtonUp("Submit"))
        {
            interact.showBox(dialogue);
        }
    }
}
