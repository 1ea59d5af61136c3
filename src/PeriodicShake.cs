/*
 * Shakes the main camera around its rest position for duration seconds. The offset follows a sine
 * and a cosine curve with random starting phases, and it fades out over the last quarter of the
 * shake. PlayShake or the test toggle starts a shake. The shaking flag shares state between
 * overlapping runs so the rest position is captured once.
 */
using UnityEngine;
using System.Collections;

public class PeriodicShake : MonoBehaviour
{
    public float duration = .5f;
    public float speed = 3.0f;
    public float magnitude = .1f;

    public bool test;

    Vector3 originalCamPos;
    bool shaking;

    /// <summary>
    /// Stopping every coroutine before starting a new one means at most one shake moves the camera
    /// at a time.
    /// </summary>
    public void PlayShake()
     {
         StopAllCoroutines();
         StartCoroutine("Shake");
    }

    void Update()
    {
        if(test)
        {
            test = false;
            PlayShake();
        }
    }

    IEnumerator Shake()
    {
        float elapsed = 0.0f;

        // Random phases in ±1000 radians make each shake start at a different point on the wave.
        float randomStartX = Random.Range(-1000.0f, 1000.0f);
        float randomStartY = Random.Range(-1000.0f, 1000.0f);

        // A shake that cancels a running one keeps that one's start, so the camera still returns.
        if (!shaking)
        {
            originalCamPos = Camera.main.transform.position;
        }
        shaking = true;

        while (elapsed < duration)
        {
            elapsed += Time.deltaTime;

            float percentComplete = elapsed / duration;
            // The damper stays 1 until 75% of the duration, then falls linearly to 0. At 87.5%,
            // for example, 4 × 0.875 − 3 = 0.5, which gives a damper of 0.5.
            float damper = 1.0f - Mathf.Clamp(4.0f * percentComplete - 3.0f, 0.0f, 1.0f);

            // map noise to [-1, 1]
            float x = Mathf.Sin(randomStartX + percentComplete * speed); 
            float y = Mathf.Cos(randomStartY + percentComplete * speed);

            x *= magnitude * damper; 
            y *= magnitude * damper; 

            Camera.main.transform.position = new Vector3(originalCamPos.x + x, originalCamPos.y + y, originalCamPos.z);

            yield return null;
        }

        // Snaps the camera back to the exact rest position once the loop ends.
        Camera.main.transform.position = originalCamPos;
        shaking = false;
    }
}
