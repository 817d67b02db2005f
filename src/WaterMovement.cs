/*
 * Scrolls the renderer's main texture vertically, its V offset growing with elapsed time times
 * scrollSpeed.
 */
using UnityEngine;

public class WaterMovement : MonoBehaviour
{

    public Renderer rend;
    public float scrollSpeed = 0.5f;
    void Start()
    {
        rend = GetComponent<Renderer>();
    }

    void Update()
    {
        float offset = Time.time * scrollSpeed;
        rend.material.SetTextureOffset("_MainTex", new Vector2(0, offset));
    }
}
