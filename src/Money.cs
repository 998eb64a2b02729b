/*
 * Gold pickup that, on player contact, adds one gold to the shared stats and refreshes the label.
 */
using UnityEngine;
using UnityEngine.UI;

public class Money : MonoBehaviour
{
    public PlayerStatManager plMan;
    public GameObject gold;
    public Text goldText;
    private bool isTrigger = false;
    public void AddGold(int goldToAdd)
    {
        if (isTrigger == true)
        {
            plMan.curGold += goldToAdd;
        }
    }
    public void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag.Contains("Player"))
        {
            isTrigger = true;
            // Destroy is deferred, so the following lines still run this frame.
            Destroy(gold);
            AddGold(1);
            goldText.text = "Gold: " + plMan.curGold;
        }
    }
}
