/*
 * Shows a dialogue box with given text and hides it while Submit is held.
 */
using UnityEngine;
using UnityEngine.UI;

public class Interaction : MonoBehaviour
{
    public GameObject dBox;
    public Text dText;
    public bool dActive;

    // Update is called once per frame
    void Update()
    {
       // dActive gates input so Submit only closes an open box.
       if (dActive == true && Input.GetButton("Submit"))
        {
            dBox.SetActive(false);
            dActive = false;
        }
    }

    public void showBox(string dial)
    {
        dText.text = dial;
        dActive = true;
        dBox.SetActive(true);
    }
}
