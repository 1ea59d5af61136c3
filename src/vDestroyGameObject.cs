/*
 * Destroys its own GameObject delay seconds after Start begins, using a coroutine.
 */
using UnityEngine;
using System.Collections;

public class vDestroyGameObject : MonoBehaviour
{
    public float delay;

    IEnumerator Start()
    {
        yield return new WaitForSeconds(this.delay);
        Destroy(this.gameObject);
    }
}
