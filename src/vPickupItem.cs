/*
 * Collectible that, on contact with an object tagged Player, hides itself, disables its collider
 * and plays a sound.
 */
using UnityEngine;

public class vPickupItem : MonoBehaviour
{

    AudioSource _audioSource;
    public AudioClip _audioClip;
    public GameObject _particle;

    private void Start()
    {
        _audioSource = GetComponent<AudioSource>();
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            var renderers = GetComponentsInChildren<Renderer>();

            foreach (Renderer _renderer in renderers){
                _renderer.enabled = false;
            }

            GetComponent<Collider>().enabled = false;
            _audioSource.PlayOneShot(_audioClip);
            // Destruction waits for the clip's length so the one-shot sound can finish.
            Destroy(gameObject, _audioClip.length);
        }
    }
}
