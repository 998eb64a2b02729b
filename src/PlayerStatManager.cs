using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class PlayerStatManager : MonoBehaviour
{
    public int maxHlth;
    public int curHlth;

    public Slider hlthBar;

    public int curGold;
    public Text goldText;
    // Start is called before the first frame update
    void Start()
    {
        // Health restarts at maximum every time this scene starts.
        curHlth = maxHlth;
        hlthBar.value = curHlth;
    }

    // Update is called once per frame
    void Update()
    {
        hlthBar.value = curHlth;
        if (curHlth <= 0)
        {
            // Scene index 2 loads on every frame while health stays at zero or below.
            SceneManager.LoadScene(2);
        }
    }
}
