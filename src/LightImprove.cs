using UnityEngine;

/// <summary>
/// Runs in the editor too, so setBias overrides the Light's own bias.
/// </summary>
[ExecuteInEditMode]
public class LightImprove : MonoBehaviour
{
    public float setBias = -1.0f;

    // Update is called once per frame
    void Update()
    {
        GetComponent<Light>().shadowBias = setBias;
    }
}
