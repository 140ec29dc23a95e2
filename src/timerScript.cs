using UnityEngine;
using UnityEngine.UI;

public class timerScript : MonoBehaviour
{
    public Text timerText;
    private float start;

    // Start is called before the first frame update
    void Start()
    {
        // Elapsed time counts from this object's Start.
        start = Time.time;
    }

    // Update is called once per frame
    void Update()
    {
        float elapsed = Time.time - start;
        // Whole minutes, then seconds modulo 60: 75.5 shows 1:15.500.
        string minutes = ((int)elapsed / 60).ToString();
        string seconds = (elapsed % 60).ToString("f3");
        timerText.text = minutes + ":" + seconds;
    }
}
