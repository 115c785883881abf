/*
 * Scrolls this renderer's main texture at a constant velocity scaled by frame time, which makes
 * the background move.
 */
using UnityEngine;

public class BackgroundScript : MonoBehaviour
{
    private Material material;
    private Vector2 offset;

    public float xVelocity;
    public float yVelocity;

    private void Awake()
    {
        // Reading .material gives this renderer its own material instance.
        material = GetComponent<Renderer>().material;
    }

    void Start()
    {
    
    }

    void Update()
    {
        offset = new Vector2(xVelocity, yVelocity);
        material.mainTextureOffset += offset * Time.deltaTime;
    }
}
