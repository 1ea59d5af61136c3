using UnityEngine;

public class LoadOnActivation : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// OnEnable also runs when the object starts active, so an active instance loads the next level
    /// immediately.
    /// </summary>
    private void OnEnable()
    {
        GameManager.gameManager.LoadNextLevel();
    }
}
